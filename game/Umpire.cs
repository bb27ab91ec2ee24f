/*
 * Plays the umpire's signals (out, wide, four, six) as Blend 0 to 3 on the "action" bool. reset
 * returns the umpire to idle. If the umpire camera is showing, reset also hides it and carries out
 * the result held in showScore: 3 scores 1, 4 or 6 starts CutManager's matching sequence, and 0
 * calls UpdateScore(0).
 */
using UnityEngine;

public class Umpire : MonoBehaviour
{
    public enum AnimState
    {
        idle,
        outt,
        wide,
        four,
        six
    }
    public AnimState state;
    public Animator animator;
    private void Awake()
    {
        animator = GetComponent<Animator>();
        state = AnimState.idle;
    }

    /// <summary>
    /// Playing the signal already showing calls reset first, so the camera is hidden and the score
    /// handling runs before the signal replays.
    /// </summary>
    public void playAnimation(AnimState target)
    {
        if (state == target)
        {
            reset();
            playAnimation(target);

        }
        else
        {
            if (target == AnimState.outt)
            {
                AnimTurnOn(animator, "action", 0);
                state = AnimState.outt;
            }

            if (target == AnimState.wide)
            {
                AnimTurnOn(animator, "action", 1);
                state = AnimState.wide;
            }

            if (target == AnimState.six)
            {
                AnimTurnOn(animator, "action", 2);
                state = AnimState.six;
            }

            if (target == AnimState.four)
            {
                AnimTurnOn(animator, "action", 3);
                state = AnimState.four;
            }
        }
       
    }

    public void reset()
    {
        state = AnimState.idle;
        TurnIdleAnimation();

        // The camera check makes the score handling run once: after the camera is hidden, later
        // resets only idle the umpire.
        if (GameManager.instance.UmpireCam.activeSelf)
        {
            GameManager.instance.UmpireCam.SetActive(false);

            // showScore 3 is the wide set by Keeper, so it adds one run. 5, the dot ball, has no
            // case here.
            if (GameManager.instance.showScore == 3)
            {
                GameManager.instance.UpdateScore(1);
            }

            if (GameManager.instance.showScore == 4)
            {
                CutManager.instance.doBowlerFourDip();
            }


            if (GameManager.instance.showScore == 6)
            {
                CutManager.instance.doBowlerSixDip();
            }

            if (GameManager.instance.showScore == 0)
            {
                GameManager.instance.UpdateScore(0);
            }
        }
    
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
    /// No restart when the clip is already on. "action" is cleared before the named bool is set, so
    /// with name "action" it ends true.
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


    // Update is called once per frame
    void Update()
    {
        
    }
}
