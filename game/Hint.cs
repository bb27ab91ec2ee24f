/*
 * Places the aiming marker and its arrows for the current delivery. Awake stores the start
 * position and the first five children as the arrows. move reads the ball's powerState and does
 * two things: it shows one arrow, or none, through setHInt, and it puts the marker at a fixed x
 * and z for that delivery while keeping the starting height. The ball entering the trigger clears
 * moveable.
 */
using UnityEngine;

public class Hint : MonoBehaviour
{
    public Vector3 initialPosition;
    public bool moveable;
    public GameObject arrow1, arrow2, arrow3, arrow4, arrow5;

    /// <summary>
    /// Needs at least five children, in arrow order. GetChild throws if fewer exist.
    /// </summary>
    private void Awake()
    {
        initialPosition = gameObject.transform.position;
        arrow1 = gameObject.transform.GetChild(0).gameObject;
        arrow2 = gameObject.transform.GetChild(1).gameObject;
        arrow3 = gameObject.transform.GetChild(2).gameObject;
        arrow4 = gameObject.transform.GetChild(3).gameObject;
        arrow5 = gameObject.transform.GetChild(4).gameObject;
    }

    /// <summary>
    /// Hides all five arrows and then shows the one numbered 1 to 5. Any other value, such as the 0
    /// used for yorker and full toss, leaves every arrow hidden.
    /// </summary>
    public void setHInt(int i)
    {
        arrow1.SetActive(false);
        arrow2.SetActive(false);
        arrow3.SetActive(false);
        arrow4.SetActive(false);

        arrow5.SetActive(false);



        if(i == 1)
        {
            arrow1.SetActive(true);
        }

        if (i == 2)
        {
            arrow2.SetActive(true);
        }

        if (i == 3)
        {
            arrow3.SetActive(true);
        }


        if (i == 4)
        {
            arrow4.SetActive(true);
        }

        if (i == 5)
        {
            arrow5.SetActive(true);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void move(float offset)
    {

        // Resets to the start position first, so a power state that matches no branch leaves the
        // marker there with the arrows unchanged.
        gameObject.transform.position = initialPosition;

        if(GameManager.instance.BallScript.powerState == Ball.BallThrowPower.ZERO)
        {
            setHInt(1);
            // Only x and z change; y stays at the Awake height so the marker sits on the same
            // plane for each delivery.
            transform.position = new Vector3(0.23f, initialPosition.y, -2.707f);
        }


        else if(GameManager.instance.BallScript.powerState == Ball.BallThrowPower.ONE)
        {
            setHInt(1);
            transform.position = new Vector3(0.075f, initialPosition.y, -3.34f);
        }
        else if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.TWO)
        {
            setHInt(1);
            transform.position = new Vector3(0.453f, initialPosition.y, -3.916f);
        }
        else if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.THREE)
        {
            setHInt(1);
            transform.position = new Vector3(0.836f, initialPosition.y, -4.56f);
        }


        else if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.YORKER)
        {
            // Yorker and full toss show no arrow.
            setHInt(0);
            transform.position = new Vector3(0.182f, initialPosition.y, -7.07f);
        }
        else if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.GOODLENGTH)
        {
            setHInt(1);
            transform.position = new Vector3(0.099f, initialPosition.y, -4.929f);
        }
        else if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.BOUNCER)
        {
            setHInt(1);
            transform.position = new Vector3(0.087f, initialPosition.y, -0.445f);
        }

        else if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.LEGSPIN)
        {
            // Leg spin and wide show arrow 5 and off spin shows arrow 4, while most other
            // deliveries use arrow 1.
            setHInt(5);
            transform.position = new Vector3(-0.051f, initialPosition.y, -3.35f);
        }
        else if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.OFFSPIN)
        {
            setHInt(4);
            transform.position = new Vector3(0.8f, initialPosition.y, -3.35f);
        }
        else if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.FLIPPER)
        {
            setHInt(1);
            transform.position = new Vector3(0.086f, initialPosition.y, -4.952f);
        }



        else if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.FULLTOSS)
        {
            setHInt(0);
            transform.position = new Vector3(0.094f, initialPosition.y, -7.76f);
        }


        else if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.WIDE)
        {
            setHInt(5);
            transform.position = new Vector3(0.83f, initialPosition.y, -2.51f);
        }

    }

    // Update is called once per frame
    void Update()
    {


    }

    /// <summary>
    /// Any collider tagged "ball" clears moveable. Nothing in this class sets it back to true.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "ball")
        {
            moveable = false;
        }
    }
}
