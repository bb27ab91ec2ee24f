/*
 * Starts the bowler's throw: DoThrow sets tutorial hints, then, in testing mode with no throw
 * running, locks the aim and plays the throw animation; _reset clears that state, and throww shows
 * the HUD and has GameManager launch the ball.
 */
using UnityEngine;


public class Bowler : MonoBehaviour
{
    public bool isThrowing;
    public Animator animator;
    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void DoThrow()
    {

        HudManager.instance.titorialText.SetActive(true);
        // Balls 5 and 2 during the start tutorial state get hint value 10 and the boost button;
        // all other cases get 2.
        if ((GameManager.instance.ballno == 5 && TitorialManager.instance.state == TitorialManager.TitiralState.start) || (GameManager.instance.ballno == 2 && TitorialManager.instance.state == TitorialManager.TitiralState.start))
        {
            HudManager.instance.hinter.value = 10;
            HudManager.instance.bostButton.SetActive(true);
        }
        else
        {
            HudManager.instance.hinter.value = 2;
        }
       
        // A finished tutorial refreshes its text here and starts no throw.
        if (TitorialManager.instance.state == TitorialManager.TitiralState.DONE)
        {
            HudManager.instance.titorialText.SetActive(true);
            TitorialManager.instance.setText();
        }
        else if (!isThrowing && GameManager.instance.testing)
        {
            if (TitorialManager.instance.state == TitorialManager.TitiralState.DONE || TitorialManager.instance.state == TitorialManager.TitiralState.start)
            {                
                GameManager.instance.swipeManager.canSwipe = true;
            }

            // The offset is read first so the hint moves to it before being locked in place.
            GameManager.instance.BallScript.getOffset();
            GameManager.instance.HintScript.move(GameManager.instance.BallScript.offset);
            GameManager.instance.HintScript.moveable = false;
            GameManager.instance.testing = false;
            // isThrowing blocks further throws until _reset clears it.
            isThrowing = true;
            animator.SetBool("throw", true);
        }
    }
    public void _reset()
    {
        animator.SetBool("throw", false);
        isThrowing = false;
    }

    public void throww()
    {
        HudManager.instance.fullHud.SetActive(true);
        GameManager.instance.throwBall();
    }
}
