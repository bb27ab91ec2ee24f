/*
 * Runs one fielder's animation and its response when the ball reaches it. Clips are picked with
 * the Animator's "Blend" float and the "action" bool. A moving ball that enters the trigger after
 * hitting the ground is stopped, sent back by GameManager's automatic throw and scores 2. A ball
 * that enters before hitting the ground is a catch: the ball is hidden, child 2 is shown and the
 * catch clip plays. The later _reset checks child 2 to count the wicket and hand over to the
 * umpire camera, so the catch must come before that reset.
 */
using UnityEngine;
public class Fielder : MonoBehaviour
{
    /// <summary>
    /// Maps to Blend values: run is 0 and catchh is 1; idle is shown by Blend 0 with "action"
    /// cleared.
    /// </summary>
    public enum AnimState
    {
        idle,
        run,
        catchh
       

    }
    public AnimState state;
    public Animator animator;
    public Vector3 initailPosition;
    private void Awake()
    {
        animator = GetComponent<Animator>();
        state = AnimState.idle;
        initailPosition = transform.position;
    }


    /// <summary>
    /// Asking for the current state again resets first and then plays that state, so the fielder
    /// snaps back to its start point and, if child 2 is showing, a wicket is counted. An idle
    /// target from run or catchh matches no branch and changes nothing.
    /// </summary>
    public void playAnimation(AnimState target)
    {
        if (state == target)
        {

            _reset();
            playAnimation(target);

        }
        else
        {



            if (target == AnimState.run)
            {
                AnimTurnOn(animator, "action", 0);
                state = AnimState.run;
            }
            if (target == AnimState.catchh)
            {
                AnimTurnOn(animator, "action", 1);
                state = AnimState.catchh;
            }

        }

    }

    /// <summary>
    /// Child 2 is switched on only by the air-catch branch of OnTriggerEnter, so this reset is
    /// where that catch becomes a wicket and the umpire signals out.
    /// </summary>
    public void _reset()
    {
        state = AnimState.idle;
        TurnIdleAnimation();
        transform.position = initailPosition;

        if (gameObject.transform.GetChild(2).gameObject.activeSelf)
        {
            GameManager.instance.wiketno += 1;
            GameManager.instance.fieldCam.SetActive(false);
            GameManager.instance.UmpireCam.SetActive(true);
            GameManager.instance.UmpireScript.playAnimation(Umpire.AnimState.outt);
         
        }
        GameManager.instance.hideAllFake();


       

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
    /// Returns early when the clip is already on, so calling it every frame doesn't restart it.
    /// "action" is cleared before the named bool is set, so with name "action" it ends true.
    /// </summary>
    public void AnimTurnOn(Animator animm, string name, float blend)
    {

        if(animm.GetBool(name) && animm.GetFloat("Blend") == blend)
        {
            return ;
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


    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ball")
        {
            if (GameManager.instance.BallScript.state== Ball.BallState.moving)
            {

                // The ball has touched the ground, so it is fielded rather than caught. It is
                // frozen (kinematic, zero velocity), the chase ends, GameManager throws it in and
                // 2 is scored.
                if (GameManager.instance.BallScript.groundHit)
                {
                    gameObject.transform.LookAt(GameManager.instance.stamp.transform);
                    GameManager.instance.BallScript.gotHit = false;

                    GameManager.instance.BallScript.rb.isKinematic = true;

                    TurnIdleAnimation();
                    GameManager.instance.fMangerScript.selected = null;
                    GameManager.instance.automaticThroww();
                    GameManager.instance.UpdateScore(2);
                  
                    GameManager.instance.BallScript.rb.velocity = Vector3.zero;
                }
                else
                {
                    // No ground contact means a catch: scoring is set to 0, the ball is hidden and
                    // child 2 is shown for _reset to find.
                    GameManager.instance.BallScript.gotHit = false;
                    GameManager.instance.BallScript.rb.isKinematic = true;
                    GameManager.instance.showScore = 0;

                  
                    GameManager.instance.BallScript.rb.velocity = Vector3.zero;

                    other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    gameObject.transform.GetChild(2).gameObject.SetActive(true);
                    gameObject.GetComponent<Fielder>().playAnimation(AnimState.catchh);
                }


            } 
        }
    }

    /// <summary>
    /// A fielder who hits the boundary ends the chase. It faces the stumps and goes idle so
    /// FielderManager stops moving it.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "boundary")
        {
            transform.LookAt(GameManager.instance.stamp.transform);
            GameManager.instance.BallScript.gotHit = false;
            GameManager.instance.fMangerScript.selected = null;
            TurnIdleAnimation();
        }
    }


    /// <summary>
    /// Plays the sound and shows each fake ball whose name is "Ball" followed by this fielder's
    /// name. For example, a fielder named "F3" shows "BallF3".
    /// </summary>
    public void showBall()
    {
        SoundManager.instance.playsound(SoundManager.instance.effect2, SoundManager.instance.bowledeffect2, 1);

        foreach (GameObject b in GameManager.instance.fakeballs)
        {
            if(b.name == "Ball" + gameObject.name)
            {
                b.SetActive(true);
            }
        }
    }
    private void Update()
    {
        
    }



}
