/*
 * Drives the batsman. A shot name from a swipe becomes a Blend value on the "bating" parameter,
 * and the name is also written to the HUD. Each frame during a throw, outside training, the
 * batsman drifts sideways to follow the ball. Playing the same shot twice goes through _reset,
 * which returns him to the crease. When showScore is 5, _reset also brings up the bowler camera
 * and schedules the next throw. _move passes the current shot to the ball's newMove, so the ball
 * depends on state being set.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public enum AnimState
    {
        idle,
        pull,
        straight,
        sweep,
        cover,
        cut,
        front,
        reverse,
        hock,
        helicoptor,
        defence,
        flick,
        uper
        ,
        square,
        drive,
        leave,


        gotHit
    }


    public AnimState state;
    public Animator animator;
    public Vector3 initailPosition;
    /// <summary>
    /// Sets the time scale to 1 and switches to the HUD when the batsman is created, so a new scene
    /// starts at normal speed.
    /// </summary>
    private void Awake()
    {
        Time.timeScale = 1;
        MenuManger.instance.changeState(MenuManger.MenuState.HUD);

        animator = GetComponent<Animator>();
        state = AnimState.idle;
        initailPosition = transform.position;
    }


    // Start is called before the first frame update
    void Start()
    {
        
    }


    /// <summary>
    /// Follows a point 0.7 units left of the ball's x; lerping by deltaTime closes roughly 1.7% of
    /// the gap per frame at 60 fps.
    /// </summary>
    private void Update()
    {
        if (GameManager.instance.BallScript.state == Ball.BallState.throww && !GameManager.instance.inTraining)
        {
            Vector3 target = new Vector3(GameManager.instance.ball.transform.position.x - 0.7f, transform.position.y, transform.position.z);
            transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime);
        }
    }

    /// <summary>
    /// Asking for the current shot again resets first, which returns the batsman to the crease and
    /// may ready the bowler, and then plays the shot again. idle, which the reset itself sets, is
    /// only recorded again.
    /// </summary>
    public void playAnimation(AnimState target)
    {
        // A repeated non-idle shot resets and replays; repeating idle falls to the else branch and
        // only rewrites the HUD text and state.
        if (state == target && target != AnimState.idle)
        {

            _reset();
            playAnimation(target);

        }
        else
        {

            // Blend values run from pull 0 to leave 14, with gotHit at 6. idle sets no clip and
            // changes only the state and text.
            HudManager.instance.bating.text = target.ToString();
            if(target == AnimState.pull)
            {
                AnimTurnOn(animator, "bating", 0);
            }

            if(target == AnimState.straight)
            {
                AnimTurnOn(animator, "bating", 1);
            }
            if(target == AnimState.sweep) {
                AnimTurnOn(animator, "bating", 2);
            }

            if (target == AnimState.cover)
            {
                AnimTurnOn(animator, "bating", 3);
            }

            if (target == AnimState.cut)
            {
                AnimTurnOn(animator, "bating", 4);
            }

            if (target == AnimState.front)
            {
                AnimTurnOn(animator, "bating", 5);
            }

            if (target == AnimState.gotHit)
            {
                AnimTurnOn(animator, "bating", 6);
            }

            if (target == AnimState.reverse)
            {
                AnimTurnOn(animator, "bating", 7);
            }
            if (target == AnimState.hock)
            {
                AnimTurnOn(animator, "bating", 8);
            }
            if (target == AnimState.helicoptor)
            {
                AnimTurnOn(animator, "bating", 9);
            }
            if (target == AnimState.defence)
            {
                AnimTurnOn(animator, "bating", 10);
            }
            if (target == AnimState.flick)
            {
                AnimTurnOn(animator, "bating", 11);
            }
            if (target == AnimState.uper)
            {
                AnimTurnOn(animator, "bating", 12);
            }
            if (target == AnimState.drive)
            {
                AnimTurnOn(animator, "bating", 13);
            }
            if (target == AnimState.leave)
            {
                AnimTurnOn(animator, "bating", 14);
            }
          
            
            // state is set before the square branch, so square is recorded as square but plays
            // Blend 13, the drive clip.
            state = target;

            if (target == AnimState.square)
            {
                AnimTurnOn(animator, "bating", 13);
            }
        }

    }

    /// <summary>
    /// Runs the bowler hand-off only when showScore is 5. The batsman goes idle and back to the
    /// crease in every case.
    /// </summary>
    public void _reset()
    {
        state = AnimState.idle;
        if (GameManager.instance.showScore == 5)
        {
            GameManager.instance.bowlercam.SetActive(true);
            GameManager.instance.readyBowler();
            Invoke("bowelrcamof", 1.0f);

        }

        TurnIdleAnimation();
            transform.position = initailPosition;



    }

    /// <summary>
    /// Runs one second after _reset: the bowler throws, the HUD comes back and the bowler camera is
    /// hidden.
    /// </summary>
    public void bowelrcamof()
    {
        GameManager.instance.BowlerScript.DoThrow();
        MenuManger.instance.changeState(MenuManger.MenuState.HUD);
        GameManager.instance.bowlercam.SetActive(false);
    }


    public bool isAnimOn(Animator animm , string name , float blend)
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
    /// An unchanged clip is left running. Otherwise Blend is set and "bating" is cleared and then
    /// set, so with name "bating" it ends true.
    /// </summary>
    public void AnimTurnOn(Animator animm, string name ,float blend) {
        
        if (animm.GetBool(name) && animm.GetFloat("Blend") == blend)
        {
            return;
        }
        else {
            animm.SetFloat("Blend", blend);
            animm.SetBool("bating", false);
            animm.SetBool(name, true);
        }
    }

    public void TurnIdleAnimation() {
      
            animator.SetFloat("Blend" , 0);
            animator.SetBool("bating", false);
    }

    public void _tap()
    {
    }
    public void _hit() {
    }
    public void _sweep()
    {

    }
    public void _cover()
    {

    }
    public void _cut()
    {

    }
    public void _front()
    {

    }

    /// <summary>
    /// Hands the shot held in state to the ball, so it must be called after playAnimation has set
    /// that state.
    /// </summary>
    public void _move()
    {
        GameManager.instance.BallScript.newMove(state);
    }
}
