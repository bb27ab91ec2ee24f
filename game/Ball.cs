/*
 * Runs one cricket ball through a delivery and the shot that follows. getOffset picks a delivery
 * type and its offsets, and throwBall reads them, so getOffset must run first. throwBall then
 * launches the ball from initialPosition. Every frame, Update measures how far the ball is from
 * the stumps; newMove (driven by the batter's animation) and moveBall (driven by a target state)
 * use that distance to accept or refuse a shot and to scale its speed. Collisions change the
 * bounce, score boundaries and hits on the batter. Delayed Invoke calls to shift, showballCam,
 * hideballercam and stopTime switch cameras, play sounds, add score and pause the tutorial.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{

    /// <summary>
    /// Phase of the ball: idle after Start, reset or a boundary, throww while a delivery is in
    /// flight, moving after newMove accepts a shot, or the target state passed to moveBall.
    /// </summary>
    public BallState state;
    /// <summary>
    /// Delivery type chosen by getOffset; throwBall checks it for FULLTOSS, and each bounce on the
    /// pitch applies a different velocity change for it.
    /// </summary>
    public BallThrowPower powerState;
    /// <summary>
    /// Shot grade, which is not assigned in this file; WORSE makes newMove refuse the shot, and the
    /// other grades pick the exit velocity for each animation.
    /// </summary>
    public BallHitCase casee;
    /// <summary>
    /// fakeball, keepball and fieldBall are separate ball models; show, Hide, showKeeperBall and
    /// showfieldBall each leave exactly one of them, or this ball, visible.
    /// </summary>
    public GameObject fakeball;
    public GameObject keepball;
    public GameObject fieldBall;
    /// <summary>
    /// Its BoxCollider is enabled only on moveBall's lofted-catch branch and is disabled again by
    /// newMove and by the real hit.
    /// </summary>
    public GameObject specialKeeper;
    /// <summary>
    /// tap, hit, sweep, cover, cut and front are the targets moveBall accepts; throww is the
    /// delivery in flight, and Update's bowled and boundary checks depend on it.
    /// </summary>
    public enum BallState
    {
        idle,
        throww,
        bowling,
        bathit,
        moving,
        tap,
        hit,
        sweep,
        cover,
        cut,
        front
    }

    /// <summary>
    /// getOffset maps rand 0 to 3 onto ZERO to THREE, and 4 to 11 onto LEGSPIN, OFFSPIN,
    /// GOODLENGTH, FLIPPER, BOUNCER, YORKER, FULLTOSS and WIDE, which is not the order they are
    /// declared in.
    /// </summary>
    public enum BallThrowPower
    {
        ZERO,
        ONE,
        TWO,
        THREE,
        YORKER,
        GOODLENGTH,
        BOUNCER,
        LEGSPIN,
        OFFSPIN,
        FLIPPER,
        FULLTOSS,
        WIDE
    }

    public enum BallHitCase
    {
        RESET,
        BEST,
        BETTER,
        GOOD,
        AVG,
        BAD,
        WORSE
    }

    /// <summary>
    /// Captured once in Start; throwBall and reset both move the ball back to it.
    /// </summary>
    public Vector3 initialPosition;
    /// <summary>
    /// moveBall accepts a normal shot only while this is true, and clears it on every accepted
    /// shot; this file never sets it to true.
    /// </summary>
    public bool hitEnable = false;
    /// <summary>
    /// Launch velocities are multiplied by 1000 or 500 and then by this, which gives factors of
    /// about 16.55 and 8.28.
    /// </summary>
    public float timefactor = 0.01655383f;
    public Rigidbody rb;
    /// <summary>
    /// Distance from the stumps, recomputed each frame; shot speeds use factors such as (13 -
    /// distance), so a ball struck closer goes faster.
    /// </summary>
    public float distance;
    /// <summary>
    /// Distance from the bat, recomputed each frame in Update.
    /// </summary>
    public float d;
    public bool free = false;
    public bool wide = false;
    /// <summary>
    /// Sideways drift drawn at the end of getOffset.
    /// </summary>
    public float offset = 0f;
    /// <summary>
    /// offsetz is subtracted from the forward speed in throwBall and scaled again on the pitch
    /// bounce; offsety is added to the sideways (x) speed, not the vertical one.
    /// </summary>
    public float offsetz = 0f;
    public float offsety = 0f;
    public GameObject bat;
    /// <summary>
    /// Decides four or six at the boundary: any touch of the ground sets it, a touch of the pitch
    /// sets it only outside the PULL tutorial, and each new throw or shot clears it.
    /// </summary>
    public bool groundHit = false;
    /// <summary>
    /// True once a shot connects; Update clears it when the slowed ball triggers the scoring
    /// camera, and a boundary clears it too.
    /// </summary>
    public bool gotHit = false;
    /// <summary>
    /// Marks moveBall's lofted shot that the keeper trigger can catch; OnTriggerEnter consumes it.
    /// </summary>
    public bool fake = false;
    public bool bathit = false;
    private int rand;


    // Start is called before the first frame update
    void Start()
    {
        // Read before Hide makes the body kinematic, so the stored position is wherever the ball
        // was placed in the scene.
        initialPosition = this.gameObject.transform.position;
        rb = this.gameObject.GetComponent<Rigidbody>();
        state = BallState.idle;
        // Keeps the ball frozen and shows only fakeball until show is called.
        Hide();
        groundHit = false;
    }

    public void throwBall()
    {
        GetComponent<TrailRenderer>().enabled = true;
        groundHit = false;
        wide = false;
        // Velocity is zeroed before the teleport so the previous shot's motion does not carry over
        // into the throw.
        rb.velocity = Vector3.zero;
        transform.position = initialPosition;
        // Trace for ZERO: (-0.035, 0.08, -0.9) * 16.55 is about (-0.58, 1.32, -14.9). For
        // FULLTOSS, offsetz 0.35 and offsety -0.03 give about (-1.08, 2.40, -22.35): flatter,
        // faster and higher.
        if (powerState == BallThrowPower.FULLTOSS)
        {
            rb.velocity = new Vector3(-0.035f + offsety, 0.145f, -1f - offsetz) * 1000f * timefactor;
        }
        else
        {
            rb.velocity = new Vector3(-0.035f + offsety, 0.08f, -0.9f - offsetz) * 1000f * timefactor;
        }

        // Both Update's bowled check and newMove's shot window require throww, so this arms them
        // for the delivery.
        state = BallState.throww;
        bathit = false;
        SoundManager.instance.playsound(SoundManager.instance.effect, SoundManager.instance.throwingeffect);
        free = true;
    }

    public void getOffset()
    {
        // The upper bound of Random.Range for ints is exclusive. Over 0 draws 0 to 3, over 1 draws
        // 0 to 5, over 2 draws 0 to 7, and later overs draw 0 to 11 through myRandomNumber.
        if(GameManager.instance.overno < 1)
        {
            rand = Random.Range(0, 4);
        }
        else if(GameManager.instance.overno >= 1 && GameManager.instance.overno < 2)
        {
            rand = Random.Range(0, 6);
        }
        else if (GameManager.instance.overno >= 2 && GameManager.instance.overno < 3)
        {
            rand = Random.Range(0, 8);
        }
        else
        {
            rand = myRandomNumber();
        }

        // Tutorial stages fix the delivery: TAP, SWEEP and DRIVE always get ZERO, and PULL, COVER
        // and CUT always get TWO, whatever the over drew.
        if((TitorialManager.instance.state == TitorialManager.TitiralState.TAP ||
            TitorialManager.instance.state == TitorialManager.TitiralState.SWEEP ||
            TitorialManager.instance.state == TitorialManager.TitiralState.DRIVE))
        {
            rand = 0;
        }
        else if ((TitorialManager.instance.state == TitorialManager.TitiralState.PULL ||
            TitorialManager.instance.state == TitorialManager.TitiralState.COVER ||
            TitorialManager.instance.state == TitorialManager.TitiralState.CUT))
        {
            rand = 2;
        }

        // Branches 0 to 3 leave HudManager.instance.bowling.text untouched; from 4 upward each
        // type also writes its name to that label.
        if (rand == 0)
        {

            powerState = BallThrowPower.ZERO;
            offsetz = 0f;
            offsety = 0f;

        }
        else if (rand == 1)
        {

            powerState = BallThrowPower.ONE;
            offsetz = 0.05f;
            offsety = -0.01f;

        }
        else if (rand == 2)
        {

            powerState = BallThrowPower.TWO;
            offsetz = 0.1f;
            offsety = 0.02f;

        }
        else if (rand == 3)
        {

            powerState = BallThrowPower.THREE;
            offsetz = 0.15f;
            offsety = 0.05f;

        }
        else if (rand == 4)
        {

            HudManager.instance.bowling.text = "LEGSPIN";
            powerState = BallThrowPower.LEGSPIN;
            offsetz = 0.05f;
            offsety = -0.02f;

        }
        else if (rand == 5)
        {

            HudManager.instance.bowling.text = "OFFSPIN";
            powerState = BallThrowPower.OFFSPIN;
            offsetz = 0.05f;
            offsety = 0.05f;

        }
        else if (rand == 6)
        {

            HudManager.instance.bowling.text = "GOODLENGTH";
            powerState = BallThrowPower.GOODLENGTH;
            // GOODLENGTH and FLIPPER share the same offsets here; they differ only in the bounce
            // change applied in OnCollisionEnter.
            offsetz = 0.18f;
            offsety = -0.01f;

        }
        else if (rand == 7)
        {

            HudManager.instance.bowling.text = "FLIPPER";
            powerState = BallThrowPower.FLIPPER;
            offsetz = 0.18f;
            offsety = -0.01f;

        }
        else if (rand == 8)
        {

            HudManager.instance.bowling.text = "BOUNCER";
            powerState = BallThrowPower.BOUNCER;
            // The negative offsetz slows the throw to a forward speed of about -0.7 * 16.55 =
            // -11.6; on the bounce, offsetz * 16 adds -3.2 to the forward speed.
            offsetz = -0.2f;
            offsety = -0.01f;

        }
        else if (rand == 9)
        {

            HudManager.instance.bowling.text = "YORKER";
            powerState = BallThrowPower.YORKER;
            // Forward speed becomes (-0.9 - 0.35) * 16.55, about -20.7, the fastest of the
            // non-full-toss types.
            offsetz = 0.35f;
            offsety = 0f;

        }
        else if (rand == 10)
        {

            HudManager.instance.bowling.text = "FULLTOSS";
            powerState = BallThrowPower.FULLTOSS;
            offsetz = 0.35f;
            offsety = -0.03f;

        }
        else if (rand == 11)
        {

            HudManager.instance.bowling.text = "WIDE";
            powerState = BallThrowPower.WIDE;
            offsetz = 0f;
            offsety = 0.05f;

        }
        else
        {
            // Unreachable for the values drawn above; offsety keeps whatever the previous delivery
            // set.
            powerState = BallThrowPower.ZERO;
            offsetz = 0f;
        }

        // Uniform in [-0.01, 0.05), compared against 0.03.
        offset = Random.Range(-0.01f, 0.05f);
        if(offset >= 0.03)
        {
            wide = true;
        }
        wide = true;
    }

    /// <summary>
    /// Shot triggered by the batter's animation state. Tutorial stages come first and ignore the
    /// distance window. Otherwise the shot is accepted only inside the window, and casee grades it.
    /// A shot that sets no velocity leaves the ball on its delivery path.
    /// </summary>
    public void newMove(Player.AnimState current)
    {
        // Turns the catch trigger off so that only moveBall's lofted branch can produce a keeper
        // catch.
        specialKeeper.GetComponent<BoxCollider>().enabled = false;
        // Random sideways component added to some shot directions, between -1.8 and 1.8.
        float spread = Random.Range(-1.8f, 1.8f);
        groundHit = false;
        fake = false;
        // Reports hit value 1 but does not return, so the shot can still be accepted below.
        if (!hitEnable)
        {
            HudManager.instance.sethitValue(1);
        }

        // PULL does not advance the tutorial here; the six branch of the boundary collision moves
        // it from PULL to SWEEP.
        if(TitorialManager.instance.state == TitorialManager.TitiralState.PULL && current == Player.AnimState.hock)
        {
            state = BallState.moving;
            gotHit = true;
            SoundManager.instance.playsound(SoundManager.instance.effect2, SoundManager.instance.sixeffect3);
            // Example: at distance 2 the factor is 17, giving a vertical speed of 22.1 and a
            // forward speed of 37.4, plus a scaled random sideways speed.
            rb.velocity = new Vector3(-2.2f + spread, 1.3f, 2.2f) * (19f - distance);
            // shift runs after half a second, by which time the ball has left the bat, and hands
            // the camera to the look-at view.
            Invoke("shift", 0.5f);
           
        }

        else if (TitorialManager.instance.state == TitorialManager.TitiralState.SWEEP && current == Player.AnimState.sweep)
        {
            state = BallState.moving;
            gotHit = true;
            rb.velocity = new Vector3(-1.8f + spread, 0f, -1.9f) * (19f - distance);
            Invoke("shift", 0.5f);
            TitorialManager.instance.state = TitorialManager.TitiralState.COVER;

        }

        else if (TitorialManager.instance.state == TitorialManager.TitiralState.COVER && current == Player.AnimState.cover)
        {
            state = BallState.moving;
            gotHit = true;
            rb.velocity = new Vector3(5f, 0f, 2.2f) * (19f - distance);
            Invoke("shift", 0.5f);
            TitorialManager.instance.state = TitorialManager.TitiralState.CUT;
        }

        else if (TitorialManager.instance.state == TitorialManager.TitiralState.CUT && current == Player.AnimState.cut)
        {
            state = BallState.moving;
            gotHit = true;
            rb.velocity = new Vector3(3f, 0f, 2.2f) * (19f - distance);
            Invoke("shift", 0.5f);
            TitorialManager.instance.state = TitorialManager.TitiralState.DONE;
        }

        else if (TitorialManager.instance.state == TitorialManager.TitiralState.DRIVE && current == Player.AnimState.drive)
        {
            state = BallState.moving;
            gotHit = true;
            rb.velocity = new Vector3(-2f, 0f, 2.2f) * (19f - distance);
            Invoke("shift", 0.5f);
            TitorialManager.instance.state = TitorialManager.TitiralState.DONE;
        }

        else if (distance < (2.5f + GameManager.instance.difficulty + GameConstants.getDifficulty()) && state == BallState.throww && casee != BallHitCase.WORSE)
        {
            // Leaving throww at once stops Update's bowled check from firing while the shot plays
            // out.
            state = BallState.moving;

            HudManager.instance.sethitValue(2);

            // Each animation has its own if; current can match at most one of them, and gotHit is
            // set even when the grade assigns no new velocity.
            if (current == Player.AnimState.pull)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST || casee == BallHitCase.GOOD)
                {
                    SoundManager.instance.playsound(SoundManager.instance.effect2, SoundManager.instance.sixeffect3);
                    // (17 - distance + 1) equals 18 - distance; at distance 1.5 the lofted pull is
                    // scaled by 16.5.
                    rb.velocity = new Vector3(-1.5f + spread, 1.3f, 2.2f) * (17f - distance + 1f);
                }
                Invoke("shift", 0.5f);
            }

            if (current == Player.AnimState.straight)
            {
                gotHit = true;
                // Fixed push of about (-1.66, 2.48, 2.48) whatever the distance, with no shift, so
                // the camera is not switched.
                rb.velocity = new Vector3(-0.2f, 0.3f, 0.3f) * 500f * timefactor;
            }

            if (current == Player.AnimState.sweep)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST || casee == BallHitCase.GOOD)
                {
                    // A good sweep goes backward (negative z) and flat; a BAD one at the fixed
                    // scale 13 gains lift.
                    rb.velocity = new Vector3(-1.8f + spread, 0f, -1.9f) * (15f - distance);
                }
                else if(casee == BallHitCase.BAD)
                {
                    rb.velocity = new Vector3(-1.8f, 1f, -1.9f) * 13f; //high
                }
                Invoke("shift", 0.5f);
                
            }

            if (current == Player.AnimState.cover)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST)
                {
                    // At distance 2, BEST scales by 11 and GOOD by 9, giving sideways speeds of 55
                    // and 45.
                    rb.velocity = new Vector3(5f, 0f, 2.2f) * (13f - distance); //perfect
                }
                if (casee == BallHitCase.GOOD)
                {
                    rb.velocity = new Vector3(5f, 0f, 2.2f) * (13f - distance - 2f); //good
                }
                if (casee == BallHitCase.BAD)
                {
                    // A BAD cover drive is sent backward with lift instead of square.
                    rb.velocity = new Vector3(0.8f , 1f, -2.2f)*13f; //high
                }
                Invoke("shift", 0.5f);
                
            }

            // The final else covers every grade other than BEST, GOOD and AVG, which means RESET,
            // BETTER and BAD.
            if (current == Player.AnimState.cut)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST)
                {
                    rb.velocity = new Vector3(4f, 1f, 2.2f) * (13f - distance); //perfect
                }
                else if (casee == BallHitCase.GOOD)
                {
                    rb.velocity = new Vector3(3f, 0f, 2.2f) * (13f - distance - 2f); //good
                }
                else if (casee == BallHitCase.AVG)
                {
                    rb.velocity = new Vector3(3f, 0f, 2.2f) * 10f;
                }
                else
                {
                    rb.velocity = new Vector3(2.5f, 1f, 2.2f) * (13f - distance);
                }
                Invoke("shift", 0.5f);
                
            }


            if (current == Player.AnimState.drive)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST)
                {
                    // BEST, GOOD and AVG share one direction with factors 13, 11 and 9 minus
                    // distance; BAD is sent backward with lift at a fixed scale of 10.
                    rb.velocity = new Vector3(-2f, 0f, 2.2f) * (13f - distance); //perfect
                }
                if (casee == BallHitCase.GOOD)
                {
                    rb.velocity = new Vector3(-2f, 0f, 2.2f) * (13f - distance - 2f); //good
                }
                else if (casee == BallHitCase.AVG)
                {
                    rb.velocity = new Vector3(-2f, 0f, 2.2f) * (13f - distance - 4f);
                }
                if (casee == BallHitCase.BAD)
                {
                    rb.velocity = new Vector3(3f, 1f, -2.2f) * 10f;
                }
                Invoke("shift", 0.5f);
                
            }


            if (current == Player.AnimState.reverse)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST)
                {
                    // Only a BEST reverse sweep changes the velocity.
                    rb.velocity = new Vector3(0.8f, 0f, -2.2f) * (18f - distance); //perfect
                }
                Invoke("shift", 0.5f);
               
            }

            if (current == Player.AnimState.hock)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST)
                {
                    SoundManager.instance.playsound(SoundManager.instance.effect2, SoundManager.instance.sixeffect3);
                    rb.velocity = new Vector3(-2.2f + spread, 1.3f, 2.2f) * (17f - distance + 1f);
                }
                Invoke("shift", 0.5f);
            }

            if (current == Player.AnimState.helicoptor)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST)
                {
                    SoundManager.instance.playsound(SoundManager.instance.effect2, SoundManager.instance.sixeffect3);
                    // BEST lofts straight down the ground; GOOD and AVG stay flat with factors
                    // (18.5 - distance) and (20.5 - distance).
                    rb.velocity = new Vector3(0f, 1.5f, 2.9f) * (18f - distance); //perfect
                }
                else if (casee == BallHitCase.GOOD)
                {
                    rb.velocity = new Vector3(0f, 0f, 2.9f) * (18f - distance + 0.5f); //good
                }
                else if (casee == BallHitCase.AVG)
                {
                    rb.velocity = new Vector3(0f, 0f, 2.9f) * (18f - distance + 2.5f);
                }
                Invoke("shift", 0.5f);
                
            }
            

            // Defence never schedules shift, so the camera stays as it is.
            if (current == Player.AnimState.defence)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST)
                {
                    rb.velocity = new Vector3(1.2f, 0.3f, 0.3f) * 500f * timefactor; //perfect
                }
                
            }

            if (current == Player.AnimState.flick)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST)
                {
                    rb.velocity = new Vector3(0f, 0f, 2.9f) * (18f - distance); //perfect
                }
                else if (casee == BallHitCase.GOOD)
                {
                    rb.velocity = new Vector3(0f, 0f, 2.9f) * (18f - distance - 1f); //good
                }
                else if (casee == BallHitCase.AVG)
                {
                    rb.velocity = new Vector3(0f, 0f, 2.9f) * (18f - distance - 2f); //lower
                }
                Invoke("shift", 0.5f);
                
            }

            // The uppercut needs distance under 3 on top of the general window.
            if (current == Player.AnimState.uper && distance < 3f)
            {
                gotHit = true;
                if (casee == BallHitCase.BEST)
                {
                    rb.velocity = new Vector3(0.8f, 2f, -2.2f) * 18f; //perfect
                }
                Invoke("shift", 0.5f);
            }

            // A connected shot hides the full HUD and plays the hit sound; otherwise the HUD is
            // shown again.
            if (gotHit)
            {
                HudManager.instance.fullHud.SetActive(false);
                SoundManager.instance.playsound(SoundManager.instance.effect, SoundManager.instance.hiteffect);
            }
            else
            {
                HudManager.instance.fullHud.SetActive(true);
            }
        }

        else
        {
            // Value 3 means the ball was outside the window, was not a delivery in flight, or was
            // graded WORSE.
            HudManager.instance.sethitValue(3);
        }
    }

    private void Update()
    {
        d = Vector3.Distance(bat.transform.position, transform.position);
        distance = Vector3.Distance(GameManager.instance.stamp.transform.position, transform.position);
        // Bowled: the ball enters the 0.5 to 1 band around the stumps during a delivery with no
        // shot and no dismissal yet. Time slows to 0.2 before the out is played.
        if (distance < 1f && distance > 0.5f && state == BallState.throww && !GameManager.instance.isOut && !gotHit)
        {
            SoundManager.instance.playsound(SoundManager.instance.effect, SoundManager.instance.bowledeffect);
            Time.timeScale = 0.2f;
            GameManager.instance.playOut();

        }

        else if (distance > 30.5f && state != BallState.throww && state != BallState.idle && gotHit)
        {
            if(casee != BallHitCase.BAD)
            {
                GameManager.instance.fMangerScript.activeNearPlayer();
            }
            // This runs every frame, so checking that effect is not already playing stops the
            // boundary sound from restarting each frame; only BEST and GOOD shots pick one of two
            // sounds.
            if (!SoundManager.instance.effect.isPlaying && state != BallState.hit && !rb.isKinematic)
            {
                if(casee == BallHitCase.BEST || casee == BallHitCase.GOOD)
                {
                    int pick = Random.Range(0, 2);
                    if(pick == 0)
                    {
                        SoundManager.instance.playsound(SoundManager.instance.effect, SoundManager.instance.foureffect);
                    }
                    else
                    {
                        SoundManager.instance.playsound(SoundManager.instance.effect, SoundManager.instance.foureffect2);
                    }
                }
                
            }
        }

        else if(distance > 3f && distance < 30.5f && state != BallState.throww && state != BallState.idle)
        {
            if(rb.velocity.magnitude < 15f && gotHit)
            {
                gotHit = false;
                Invoke("showballCam", 1f);
            }
        }
    }

    /// <summary>
    /// Starts a chain: the bowler camera shows for 1.8 s, then hideballercam restores the HUD and
    /// adds 1, so the run is scored about 2.8 s after the ball slowed.
    /// </summary>
    public void showballCam()
    {
        GameManager.instance.bowlercam.SetActive(true);
        Invoke("hideballercam", 1.8f);
    }

    public void hideballercam()
    {
        MenuManger.instance.changeState(MenuManger.MenuState.HUD);
        GameManager.instance.bowlercam.SetActive(false);
        GameManager.instance.UpdateScore(1);
    }

    /// <summary>
    /// Returns the ball to its start point and idle state without touching gotHit, bathit, fake or
    /// the kinematic flag.
    /// </summary>
    public void reset()
    {
        GetComponent<TrailRenderer>().enabled = false;
        groundHit = false;
        rb.velocity = Vector3.zero;
        transform.position = initialPosition;
        state = BallState.idle;
    }

    /// <summary>
    /// Runs after a delay, so it checks the state as it is then. The six sounds need state hit,
    /// which only moveBall sets (newMove sets moving). The catch sound needs fake.
    /// </summary>
    public void shift()
    {
        if (state == BallState.hit && gotHit)
        {
            int pick = Random.Range(0, 2);
            if(pick == 0)
            {
                SoundManager.instance.playsound(SoundManager.instance.effect, SoundManager.instance.sixeffect2);
            }
            else
            {
                SoundManager.instance.playsound(SoundManager.instance.effect, SoundManager.instance.sixeffect);
            }

        }
        else if(state == BallState.hit && fake)
        {
            gotHit = false;
            SoundManager.instance.playsound(SoundManager.instance.effect, SoundManager.instance.catcheffect);
        }

        else
        {

        }
        // Any live shot state hands the main camera from following to the look-at view; Find
        // searches by object name on each call.
        if (state != BallState.idle && state != BallState.throww)
        {

            GameObject.Find("Main Camera").GetComponent<CameraFollow>().enabled = false;
            GameObject.Find("Main Camera").GetComponent<CameraLookAt>().enabled = true;

        }

    }

    private void OnCollisionEnter(Collision collision)
    {

        // && binds tighter than ||, so the ground always sets groundHit, while the pitch sets it
        // only outside the PULL tutorial; a PULL shot that bounced only on the pitch is still
        // scored as a six.
        if (collision.gameObject.tag == "ground" || collision.gameObject.tag == "pitch" && TitorialManager.instance.state != TitorialManager.TitiralState.PULL)
        {
            groundHit = true;
        }

        if (collision.gameObject.tag == "ground")
        {
            // Damps high bounces off the outfield: an upward speed of 6 becomes 2, while one of 1
            // or less is kept.
            if (GetComponent<Rigidbody>().velocity.y > 1f)
            {
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, GetComponent<Rigidbody>().velocity.y - 4f, GetComponent<Rigidbody>().velocity.z);
            }
        }

        if (collision.gameObject.tag == "pitch")
        {
            // During a tutorial stage, before the bat has struck, the ball's bounce on the pitch
            // leads to a pause 0.2 s later.
            if(TitorialManager.instance.state != TitorialManager.TitiralState.NONE && !bathit && TitorialManager.instance.state != TitorialManager.TitiralState.DONE)
            {
                Invoke("stopTime", 0.2f);
            }
            // The bounce change depends on the type and applies on every pitch contact. BOUNCER
            // adds 1 up and offsetz * 16 = -3.2 forward; FLIPPER adds 0.18 * 16 = 2.88, which
            // slows it, and 1 down.
            if (powerState == BallThrowPower.BOUNCER)
            {
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, GetComponent<Rigidbody>().velocity.y + 1f, GetComponent<Rigidbody>().velocity.z + offsetz * 16f);
            }
            else if (powerState == BallThrowPower.LEGSPIN)
            {
                // Spin types push sideways in opposite directions: LEGSPIN +1.5 and OFFSPIN -1.2
                // on x. Subtracting offsetz * 2 or * 3 makes the negative forward speed faster.
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x + 1.5f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z - offsetz * 2f);
            }
            else if (powerState == BallThrowPower.OFFSPIN)
            {
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x - 1.2f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z - offsetz * 3f);
            }
            else if (powerState == BallThrowPower.WIDE)
            {
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x + 1.5f, GetComponent<Rigidbody>().velocity.y + 1f, GetComponent<Rigidbody>().velocity.z - offsetz * 5f);
            }
            else if (powerState == BallThrowPower.FLIPPER)
            {
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x - 0.2f, GetComponent<Rigidbody>().velocity.y - 1f, GetComponent<Rigidbody>().velocity.z + offsetz * 16f);
            }
            else
            {
                // Every other type, FULLTOSS included, only gains forward speed: for YORKER, 0.35
                // * 2 = 0.7.
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z - offsetz*2f);
            }
        }

        if (collision.gameObject.tag == "boundary")
        {
            // The reset goes through GameManager.instance.BallScript and the fielder manager, and
            // the umpire camera is switched on before the signal is chosen.
            GameManager.instance.BallScript.state = BallState.idle;
            GameManager.instance.BallScript.gotHit = false;
            GameManager.instance.fMangerScript.selected = null;
            GameManager.instance.fMangerScript.resetAllFielders();
            GameManager.instance.UmpireCam.SetActive(true);

            
            if(groundHit)
            {
                // A ball that touched the ground (or the pitch outside PULL) scores four;
                // otherwise it scores six, and in the PULL tutorial the six moves the stage on to
                // SWEEP.
                GameManager.instance.showScore = 4;
                SoundManager.instance.playsound(SoundManager.instance.effect2, SoundManager.instance.sixeffect3);
                GameManager.instance.UmpireScript.playAnimation(Umpire.AnimState.four);
            }
            else
            {
                if (TitorialManager.instance.state == TitorialManager.TitiralState.PULL)
                {
                    TitorialManager.instance.state = TitorialManager.TitiralState.SWEEP;
                }
                GameManager.instance.showScore = 6;
                GameManager.instance.UmpireScript.playAnimation(Umpire.AnimState.six);
            }
            
        }

        // The ball struck the batter's left shoulder joint, matched by object name. The batter
        // plays the hit animation, showScore is set to 5, a ball is added, and the vertical speed
        // is removed.
        if (collision.gameObject.name == "D_L_Shoulder_Jnt")
        {
            state = BallState.moving;

            GameManager.instance.BatScript.playAnimation(Player.AnimState.gotHit);
            GameManager.instance.showScore = 5;
            GameManager.instance.addBall();
            
            GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, 0f, GetComponent<Rigidbody>().velocity.z - offsetz*16f);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        // Only a ball flagged fake can be caught by a fielder's "six" trigger. Freezing the body
        // keeps the ball in the hands, and showScore 0 marks no runs.
        if (other.gameObject.tag == "six" && fake)
        {
            fake = false;

            GameManager.instance.showScore = 0;
            GameManager.instance.fieldCam.SetActive(true);
            other.transform.parent.gameObject.GetComponent<Fielder>().playAnimation(Fielder.AnimState.catchh);
            rb.isKinematic = true;
        }
    }

    /// <summary>
    /// Only show makes the physics live again; the other three visibility methods freeze the body
    /// and swap which model is drawn.
    /// </summary>
    public void show()
    {
        rb.isKinematic = false;
        fakeball.GetComponent<MeshRenderer>().enabled = false;
        keepball.GetComponent<MeshRenderer>().enabled = false;
        fieldBall.GetComponent<MeshRenderer>().enabled = false;
        GetComponent<MeshRenderer>().enabled = true;
    }

    public void Hide()
    {
        rb.isKinematic = true;
        fakeball.GetComponent<MeshRenderer>().enabled = true;
        keepball.GetComponent<MeshRenderer>().enabled = false;
        fieldBall.GetComponent<MeshRenderer>().enabled = false;
        GetComponent<MeshRenderer>().enabled = false;
    }

    public void showKeeperBall()
    {
        rb.isKinematic = true;
        fakeball.GetComponent<MeshRenderer>().enabled = false;
        keepball.GetComponent<MeshRenderer>().enabled = true;
        fieldBall.GetComponent<MeshRenderer>().enabled = false;
        GetComponent<MeshRenderer>().enabled = false;
    }

    public void showfieldBall()
    {
        rb.isKinematic = true;
        fakeball.GetComponent<MeshRenderer>().enabled = false;
        keepball.GetComponent<MeshRenderer>().enabled = false;
        fieldBall.GetComponent<MeshRenderer>().enabled = true;
        GetComponent<MeshRenderer>().enabled = false;
    }

    /// <summary>
    /// Shot triggered by a target state. Any tutorial stage other than NONE takes the scripted
    /// path, which ignores distance and hitEnable. Otherwise the shot needs hitEnable and the
    /// distance window.
    /// </summary>
    public void moveBall(BallState target)
    {
        // Here spread is only positive, between 0 and 1.8, except in the PULL and hit branches,
        // which draw again between -1.8 and 1.8.
        float spread = Random.Range(0f, 1.8f);

        if(TitorialManager.instance.state != TitorialManager.TitiralState.NONE)
        {

            groundHit = false;
            // TAP is the first stage: a gentle push, training number 2, and the tutorial moves on
            // to PULL.
            if (TitorialManager.instance.state == TitorialManager.TitiralState.TAP && target == BallState.tap)
            {
                GameManager.instance.swipeManager.canSwipe = false;
                hitEnable = false;
                rb.velocity = Vector3.zero;
                bathit = true;
                SoundManager.instance.playsound(SoundManager.instance.effect, SoundManager.instance.hiteffect);
                gotHit = true;
                bathit = true;
                rb.velocity = new Vector3(-0.2f + spread, 0.3f, 0.3f) * 500f * timefactor;

                state = target;
                GameManager.instance.trainingno = 2;
                TitorialManager.instance.state = TitorialManager.TitiralState.PULL;
                HudManager.instance.titorialText.SetActive(false);

            }

            else if (TitorialManager.instance.state == TitorialManager.TitiralState.PULL && target == BallState.hit)
            {
                GameManager.instance.swipeManager.canSwipe = false;
                hitEnable = false;
                gotHit = true;
                SoundManager.instance.playsound(SoundManager.instance.effect2, SoundManager.instance.sixeffect3);
                spread = Random.Range(-1.8f, 1.8f);
                specialKeeper.GetComponent<BoxCollider>().enabled = false;
                // The scripted PULL uses a fixed scale of 17 whatever the distance, and the stage
                // advances only when the ball reaches the boundary.
                rb.velocity = new Vector3(-1.2f + spread, 1.5f, 2.2f) * 17f;

                HudManager.instance.titorialText.SetActive(false);
                Invoke("shift", 0.2f);
            }

            else if (TitorialManager.instance.state == TitorialManager.TitiralState.SWEEP && target == BallState.sweep)
            {
                GameManager.instance.swipeManager.canSwipe = false;
                hitEnable = false;
                gotHit = true;
                rb.velocity = new Vector3(-1.8f + spread, 0f, -1.9f) * 15f;

                HudManager.instance.titorialText.SetActive(false);

                TitorialManager.instance.state = TitorialManager.TitiralState.COVER;
                Invoke("shift", 0.2f);
            }

            else if (TitorialManager.instance.state == TitorialManager.TitiralState.COVER && target == BallState.cover)
            {
                GameManager.instance.swipeManager.canSwipe = false;
                hitEnable = false;
                // The scripted cover shot does not set gotHit.
                rb.velocity = new Vector3(1.8f + spread, 0f, -1.5f) * 10f;

                HudManager.instance.titorialText.SetActive(false);

                TitorialManager.instance.state = TitorialManager.TitiralState.CUT;
                Invoke("shift", 0.2f);
            }

            else if (TitorialManager.instance.state == TitorialManager.TitiralState.CUT && target == BallState.cut)
            {
                GameManager.instance.swipeManager.canSwipe = false;
                hitEnable = false;
                rb.velocity = new Vector3(1f + spread, 0f, 1.8f) * 15f;

                HudManager.instance.titorialText.SetActive(false);
                TitorialManager.instance.state = TitorialManager.TitiralState.DRIVE;
                Invoke("shift", 0.2f);
            }

            else if (TitorialManager.instance.state == TitorialManager.TitiralState.DRIVE && target == BallState.front)
            {
                GameManager.instance.swipeManager.canSwipe = false;
                hitEnable = false;
                gotHit = true;
                bathit = true;
                rb.velocity = new Vector3(-1f + spread, 0f, 1.9f) * 19f;
                Invoke("shift", 0.5f);
                HudManager.instance.titorialText.SetActive(false);
                TitorialManager.instance.state = TitorialManager.TitiralState.DONE;

                Invoke("shift", 0.2f);
            }

            // state takes the target even if no tutorial branch matched.
            state = target;
        }

        else if (!hitEnable)
        {
            // Without hitEnable the only effect is reporting hit value 1.
            HudManager.instance.sethitValue(1);
        }
        else if (hitEnable && distance < (3f + GameManager.instance.difficulty + GameConstants.getDifficulty()))
        {
            if(distance <= 2f)
            {
                HudManager.instance.sethitValue(2);
            }
            // The incoming delivery velocity is cleared first, so a target that matches no branch
            // leaves the ball stopped.
            rb.velocity = Vector3.zero;
            groundHit = false;
            hitEnable = false;
            bathit = true;
            SoundManager.instance.playsound(SoundManager.instance.effect, SoundManager.instance.hiteffect);
            if (target == BallState.tap)
            {
                gotHit = true;
                rb.velocity = new Vector3(-0.2f, 0.3f, 0.3f) * 500f * timefactor;
            }
            if (target == BallState.hit)
            {
                int pick = Random.Range(0, 2);

                // Half the time, when struck beyond 2 units and not on ball 6, the shot becomes a
                // catchable lofted ball of about (-2.6, 16.9, 28.6) with the keeper trigger armed.
                if(pick == 0 && distance > 2f && GameManager.instance.ballno != 6)
                {
                    specialKeeper.GetComponent<BoxCollider>().enabled = true;
                    fake = true;

                    rb.velocity = new Vector3(-0.20000005f, 1.3f, 2.2f) * 13f;

                }
                else
                {
                    gotHit = true;
                    SoundManager.instance.playsound(SoundManager.instance.effect2, SoundManager.instance.sixeffect3);
                    spread = Random.Range(-1.8f, 1.8f);
                    specialKeeper.GetComponent<BoxCollider>().enabled = false;
                    // Real lofted hit: at distance 1.5 the factor is 15.5, giving a vertical speed
                    // of about 20.2.
                    rb.velocity = new Vector3(-1.2f + spread, 1.3f, 2.2f) * (17f - distance);
                }
                Invoke("shift", 0.5f);
            }
            if (target == BallState.sweep)
            {
                gotHit = true;
                rb.velocity = new Vector3(-1.8f + spread, 0f, -1.9f) * (15f - distance);
                Invoke("shift", 0.5f);
            }
            if (target == BallState.cover)
            {
                gotHit = true;

                // option 1 sends the cover shot wider with a random sideways spread; any other
                // option uses a fixed direction. Both are scaled by (10 - distance).
                if(GameManager.instance.option == 1){
                    rb.velocity = new Vector3(1.8f + spread, 0f, -2.5f) * (10f - distance);
                }
                else{
                    rb.velocity = new Vector3(0.8f, 0f, -3f) * (10f - distance);
                }
                Invoke("shift", 0.5f);
            }
            if (target == BallState.cut)
            {
                gotHit = true;
                rb.velocity = new Vector3(1f + spread, 0f, 1.8f) * (15f - distance);
                Invoke("shift", 0.5f);
            }

            if (target == BallState.front)
            {
                gotHit = true;
                rb.velocity = new Vector3(-1f + spread, 0f, 1.9f) * (15f - distance);
                Invoke("shift", 0.5f);
            }

            // Setting the target state last lets shift, run later, see hit and play a six sound.
            state = target;
        }
        else
        {
            HudManager.instance.sethitValue(3);
        }
    }

    /// <summary>
    /// Draws 0 to 11. 6 and 11 survive only on ball 4, split evenly between them, and otherwise
    /// become 1. 10 survives only on ball 2 and otherwise becomes 2. So on other balls, ONE has a 3
    /// in 12 chance and TWO a 3 in 12 chance.
    /// </summary>
    public int myRandomNumber()
    {
        int number = Random.Range(0, 12);
        if(number == 11 || number == 6)
        {
            if(GameManager.instance.ballno == 4)
            {
                int pick = Random.Range(0, 2);
                if(pick == 1)
                {
                    number = 6;
                }
                else
                {
                    number = 11;
                }
            }
            else
            {
                number = 1;
            }
        }
        else if(number == 10)
        {
            if (GameManager.instance.ballno != 2)
            {
                number = 2;
            }
        }
        return number;
    }

    /// <summary>
    /// Freezes the tutorial after the bounce: the velocity is zeroed, time stops, and the stage
    /// text is shown with swiping enabled. Skipped once the tutorial is DONE.
    /// </summary>
    private void stopTime()
    {
        if (TitorialManager.instance.state != TitorialManager.TitiralState.DONE)
        {
            GameManager.instance.swipeManager.canSwipe = true;
            rb.velocity = Vector3.zero;
            Time.timeScale = 0f;
            HudManager.instance.titorialText.SetActive(true);
            TitorialManager.instance.setText();


        }
    }
}
