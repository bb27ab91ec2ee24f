/*
 * Controls the wicketkeeper, who ends each delivery the batsman doesn't send away. When the ball
 * enters the trigger, the keeper stops the ball and turns off his own collider. If the out camera
 * is showing, the umpire signals out. Otherwise the keeper catches and either signals a wide
 * (showScore 3) or counts a dot ball (showScore 5). reset then reads showScore: a value of 5
 * readies the bowler and, one second later, starts the next throw.
 */
using UnityEngine;

public class Keeper : MonoBehaviour
{
    public enum AnimState
    {
        idle,
        catchh
    }
    public AnimState state;
    public Animator animator;
    public Vector3 initailPosition;
    private void Awake()
    {
        animator = GetComponent<Animator>();
        state = AnimState.idle;
        initailPosition = gameObject.transform.position;
    }

    public void resetPosition()
    {
        transform.position = initailPosition;

    }

    /// <summary>
    /// Only catchh plays a clip; catchh while already catching and any idle target do nothing.
    /// </summary>
    public void playAnimation(AnimState target)
    {
        if (state == target)
        {

        }
        else
        {
            if (target == AnimState.catchh)
            {
                AnimTurnOn(animator, "action", 1);
                state = AnimState.catchh;
            }
        }

    }


    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "ball")
        {
            GameManager.instance.BallScript.state = Ball.BallState.idle;
            // Disabling the BoxCollider stops a second trigger for the same ball, so it must be
            // turned back on before the next delivery.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
            if (GameManager.instance.outcam.activeSelf)
            {
                // Puts the time scale back to 1 before the umpire scene, which matters if it had
                // been changed for the out camera.
                Time.timeScale = 1;
                GameManager.instance.outcam.SetActive(false);
                GameManager.instance.UmpireCam.SetActive(true);
                GameManager.instance.UmpireScript.playAnimation(Umpire.AnimState.outt);
            }
            else
            {
                GameManager.instance.fMangerScript.selected = null;
                GameManager.instance.swipeManager.canSwipe = false;
                GameManager.instance.BallScript.showKeeperBall();
                playAnimation(AnimState.catchh);
                if (GameManager.instance.BallScript.powerState == Ball.BallThrowPower.WIDE)
                {
                    Debug.Log("Wideeeeeeeeeeeeeeee");
                    GameManager.instance.showScore = 3;
                    GameManager.instance.UmpireCam.SetActive(true);
                    GameManager.instance.UmpireScript.playAnimation(Umpire.AnimState.wide);

                }
                else
                {
                    // After an out no ball is added, so the dismissal isn't also counted as a dot
                    // ball.
                    if (!GameManager.instance.isOut)
                    {
                    GameManager.instance.showScore = 5;
                        GameManager.instance.addBall();
                    }

                    
                }


            }


        }
    }

    public void doball()
    {
  
            GameManager.instance.activeBowler();
        
    }

    /// <summary>
    /// Only in the droptut tutorial step does the keeper slide sideways toward the ball's x. The
    /// factor deltaTime * 7 closes about 12% of the gap per frame at 60 fps.
    /// </summary>
    private void Update()
    {
        if(GameManager.instance.BallScript.state == Ball.BallState.throww && TitorialManager.instance.state == TitorialManager.TitiralState.droptut)
        {
            Vector3 target = new Vector3(GameManager.instance.ball.transform.position.x, transform.position.y, transform.position.z);
            transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime * 7);
        }
    }
    /// <summary>
    /// showScore 5 is the dot ball set in OnTriggerEnter. Invoke calls bowelrcamof by its name
    /// string, so renaming that method would stop the next throw silently.
    /// </summary>
    public void reset()
    {
        state = AnimState.idle;
        if (GameManager.instance.showScore == 5){
            GameManager.instance.bowlercam.SetActive(true);
            GameManager.instance.readyBowler();
            Invoke("bowelrcamof", 1.0f);

        }

        TurnIdleAnimation();

    }

    public void bowelrcamof() {
        GameManager.instance.BowlerScript.DoThrow();
        MenuManger.instance.changeState(MenuManger.MenuState.HUD);
        GameManager.instance.bowlercam.SetActive(false);
    
    }

    public bool isAnimOn(Animator animm, string name, float blend)
    {
        if ((animm.GetBool(name) && animm.GetFloat("Blend") == blend))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Same guard as the fielder: no restart if the clip is already on, and "action" is cleared
    /// before the named bool is set.
    /// </summary>
    public void AnimTurnOn(Animator animm, string name, float blend)
    {

        if (animm.GetBool(name) && animm.GetFloat("Blend") == blend)
        {
            return;
        }
        else
        {
            animm.SetFloat("Blend", blend);
            animm.SetBool("action", false);
            animm.SetBool(name, true);
        }


    }

    public void TurnIdleAnimation()
    {
        animator.SetFloat("Blend", 0);
        animator.SetBool("action", false);
    }



}
