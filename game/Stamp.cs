/*
 * Swaps the stumps between a fake and a real mesh set: playOutAnimation shows the real set and
 * plays the out animation, and resetStamp restores the fake set and pulses the animator's reset
 * flag.
 */
using UnityEngine;

public class Stamp : MonoBehaviour
{
    public Animator animator;
    public GameObject[] real, fake;
    public bool isOut;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void playOutAnimation()
    {
        foreach (GameObject r in fake)
        {
            r.GetComponent<MeshRenderer>().enabled = false;
        }
        foreach (GameObject r in real)
        {
            r.GetComponent<MeshRenderer>().enabled = true;
        }

        isOut = true;
        animator.enabled = true;
        animator.Play("StumpAnim_02");
    }

    public void resetStamp()
    {
        foreach (GameObject r in fake)
        {
            r.GetComponent<MeshRenderer>().enabled = true;
        }
        foreach (GameObject r in real)
        {
            r.GetComponent<MeshRenderer>().enabled = false;
        }
        animator.SetBool("reset", true);
        // off runs half a second later to clear the reset flag and isOut, so isOut stays true
        // until then.
        Invoke("off", 0.5f);
    }

    public void off()
    {

        animator.SetBool("reset", false);
        isOut = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ball")
        {

        }
    }
}
