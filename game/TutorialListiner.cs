/*
 * Shows one of six tutorial panels at a time, advancing with onNext; after panel six, step seven
 * hands off to HudManager.instance.endtiroial.
 */
using UnityEngine;

public class TutorialListiner : MonoBehaviour
{
    public GameObject t1, t2, t3, t4, t5,t6;
        public int currentvalue=1;
    // Start is called before the first frame update
    void Start()
    {
        closeall();
    }
    public void closeall()
    {
        t1.SetActive(false);
        t2.SetActive(false);
        t3.SetActive(false);
        t4.SetActive(false);
        t5.SetActive(false);
                t6.SetActive(false);


    }
    /// <summary>
    /// Resetting to 0 makes the following onNext show panel 1 again.
    /// </summary>
    public void refresh() {
        currentvalue=0;
        onNext();

    }
    /// <summary>
    /// Every call first hides all panels, so numbers outside 1 to 7 leave everything hidden.
    /// </summary>
    public void turnon(int i)
    {
        closeall();
        if (i == 1)
        {
            Debug.Log("1");
            t1.SetActive(true);

        }
        if (i == 2)
        {
            t2.SetActive(true);

        }
        if (i == 3)
        {
            t3.SetActive(true);

        }
        if (i == 4)
        {
            t4.SetActive(true);

        }
        if (i == 5)
        {
            t5.SetActive(true);

        }
         if (i == 6)
        {
            t6.SetActive(true);

        }
         if (i == 7)
        {
            HudManager.instance.endtiroial();

        }
    }
    /// <summary>
    /// Increments before showing, so a first call from the starting value 1 shows panel 2.
    /// </summary>
    public void onNext() {
        currentvalue=currentvalue+1;
        turnon(currentvalue);

    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
