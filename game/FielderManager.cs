using UnityEngine;

/// <summary>
/// Picks the fielder nearest the ball and drives that one toward it every physics step.
/// </summary>
public class FielderManager : MonoBehaviour
{
    public GameObject[] fielders;
    public GameObject selected;

    public float currentAcceleration;
    private float accelerationValue = 4f;
    private float Speed = 1.2f;

    // Start is called before the first frame update
    void Start()
    {
        selected = null;
        fielders = GameObject.FindGameObjectsWithTag("fielder");
        // The first reset of all fielders runs 0.2 s after Start, not within Start itself.
        Invoke("resetAllFielders", 0.2f);    
    }

    public void resetAllFielders()
    {
        selected = null;
        foreach (GameObject fielder in fielders)
        {
            fielder.GetComponent<Fielder>()._reset();
                fielder.transform.LookAt(GameManager.instance.stamp.transform);
        }
    }

    /// <summary>
    /// Distance is taken in the ball's local space, so the ball's scale also scales it. If no
    /// fielder is closer than 10000, fielders[0] is returned. An empty array throws.
    /// </summary>
    public GameObject neareastPlayer()
    {
        GameObject result = fielders[0];
        float nearestDistance = 10000;
        foreach (GameObject fielder in fielders)
        {
            float distance = GameManager.instance.ball.transform.InverseTransformPoint(fielder.transform.position).magnitude;
            
            
            
            if ( nearestDistance > distance)
            {
                result = fielder;
                nearestDistance = distance;
            }
        }
        return result;
    }

    public void activeNearPlayer()
    {
        GameObject newSelected = neareastPlayer();

        // The same fielder keeps chasing without its run animation being restarted.
        if(selected != null && selected == newSelected) { 
            return;
        }



        selected = newSelected;
        currentAcceleration = 0;
        selected.GetComponent<Fielder>().playAnimation(Fielder.AnimState.run);

    }

    private void FixedUpdate()
    {
        if (selected != null && GameManager.instance.BallScript.casee != Ball.BallHitCase.BAD)
        {
            // Acceleration grows linearly during a chase. After 1 s it is 4, so the speed is 1.2 *
            // 4 = 4.8 units per second. It resets to 0 as soon as nobody is selected, the hit case
            // is BAD or another fielder takes up the chase.
            currentAcceleration += accelerationValue * Time.deltaTime;
            selected.transform.position += selected.transform.forward * Time.deltaTime * Speed * currentAcceleration;


            // The fielder looks at the ball at its own height, so it turns but never tilts.
            Vector3 target = new Vector3(GameManager.instance.ball.transform.position.x, selected.transform.position.y, GameManager.instance.ball.transform.position.z);
            selected.transform.LookAt(target);

        }
        else {
            currentAcceleration = 0;
        }
    }




}
