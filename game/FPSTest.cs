/*
 * Shows the frame rate, averaged over half-second windows, in the UI Text on the same GameObject,
 * after asking the engine for 60 frames per second.
 */
using UnityEngine;

public class FPSTest : MonoBehaviour
{
    private float updateInterval = 0.5f;
    private float accum = 0;
    private int frames = 0;
    private float fpsRate;
    float totalTime = 0f;
    float timeleft;

    void Start()
    {
        Application.targetFrameRate = 60;
        timeleft = updateInterval;

    }

    // Update is called once per frame
    void Update()
    {
        timeleft -= Time.deltaTime;

        // Each frame adds its own instantaneous rate; for example, timeScale 1 with deltaTime 1/60
        // adds 60.
        accum += Time.timeScale / Time.deltaTime;


        ++frames;




        if (timeleft <= 0.0)
        {
            fpsRate = accum / frames;
            GetComponent<UnityEngine.UI.Text>().text = "FPS = " + fpsRate.ToString("f2") + "";
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }


    }

    void checkFPSforEveryPlay()
    {

    }
}
