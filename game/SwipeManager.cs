/*
 * Turns a touch or mouse drag into a batting shot. swipeStart saves the start position and
 * endStart saves the end. endStart compares the screen-pixel difference and calls playBatsMan with
 * a shot. Both steps act only while canSwipe is true, and the two points are zeroed after each
 * use.
 */
using UnityEngine;

public class SwipeManager : MonoBehaviour
{

    public bool canSwipe;
    public Vector3 initial;
    public Vector3 end;
    // Start is called before the first frame update
    void Start()
    {
        initial = end = Vector3.zero;
    }

    public void swipeStart()
    {
        if (canSwipe)
        {
            initial = Input.mousePosition;
        }
    }

    public void endStart()
    {
        if (canSwipe) {
            end = Input.mousePosition;
            // A drag of 100 pixels or less is a tap and plays straight. Longer drags go through
            // the branches in order and take the first that matches.
            if ((end - initial).magnitude > 100) {

                // Example: from (100,100) to (1000,150) the difference is (900,50), so the length
                // is over 100, dx is at least 800 and dy is at most 100: hock. The same drag
                // ending at (400,150) gives dx 300 and plays pull.
                if (Mathf.Abs(end.y - initial.y) <= 100 && (end.x - initial.x) >= 800)
                {
                    GameManager.instance.playBatsMan(Player.AnimState.hock);
                }

                else if ((end.x - initial.x) > 0 && Mathf.Abs(end.y - initial.y) < 100)
                {
                    GameManager.instance.playBatsMan(Player.AnimState.pull);

                } else if ((end.x - initial.x) < 0 && Mathf.Abs(end.y - initial.y) < 100)
                {
                    GameManager.instance.playBatsMan(Player.AnimState.cover);

                }
                else if (Mathf.Abs(end.x - initial.x) < 100 && (end.y - initial.y) > 0){

                    GameManager.instance.playBatsMan(Player.AnimState.reverse);

                }
                else if ((Mathf.Abs(end.x - initial.x) < 100) && (end.y - Mathf.Abs(initial.y) )< 0)
                {

                    GameManager.instance.playBatsMan(Player.AnimState.flick);

                } else if ((end.x - initial.x) > 0 && (end.y - initial.y) > 0)
                {
                    GameManager.instance.playBatsMan(Player.AnimState.sweep);

                }
                else if ((end.x - initial.x) > 0 && (end.y - Mathf.Abs(initial.y)) < 0)
                {
                    GameManager.instance.playBatsMan(Player.AnimState.drive);

                } 
                else if ((end.x - initial.x) < 0 &&  (end.y - initial.y) > 0)
                {
                    GameManager.instance.playBatsMan(Player.AnimState.uper);

                }
                else if ((end.x - initial.x) < 0  &&( end.y - initial.y) < 0)
                {
                    GameManager.instance.playBatsMan(Player.AnimState.cut);

                }

            }
            else
            {
                GameManager.instance.playBatsMan(Player.AnimState.straight);
            }



            // Zeroing means an endStart without a matching swipeStart measures from the screen
            // origin.
            initial = end = Vector3.zero;
            // In the droptut tutorial step a single swipe is allowed, after which canSwipe stays
            // false.
            if(TitorialManager.instance.state == TitorialManager.TitiralState.droptut)
            {
                canSwipe = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
