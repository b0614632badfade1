/*
 * Runs the player's swimmer over several pool lengths, with the same tap-driven speed control and
 * waypoint triggers as the single-length player. The number of lengths comes from saved
 * preferences at start. Each tag "9" entry either sends the course back to waypoint 0 for another
 * length or, on the last length, reveals the finish line. Tag "1" turns the swimmer forward again
 * after a one-second delay, as tag "6" turns it backward, so the two coroutines alternate the
 * direction of travel between lengths. Entering EndLine always writes 1 to one shared counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BackStrokePlayerLaps : MonoBehaviour
{
    /// <summary>
    /// Every index from 0 to 8 is enabled somewhere in the handler, so all nine entries must be
    /// assigned.
    /// </summary>
    public GameObject[] WayPoints = new GameObject[9];
    public GameObject FinishLine;
    public Animator Anim;

    public bool ForwardMovement;
    public bool BackwardMovement;
    public bool DownwardMovement;
    public bool UpwardMovement;

    public static bool ButtonPressed;
    GameManager GM;
    public static bool EndGame;
    public float speed;
    public float Time2;
    public float Time1;

    /// <summary>
    /// Lengths still to swim, counted down by tag "9": 3 becomes 2, then 1. For any value outside 1
    /// to 3, tag "9" does nothing and the finish line never appears.
    /// </summary>
    int lapCounter;


    void Start()
    {
        Anim = GetComponent<Animator>();
        Anim.enabled = true;

        EndGame = false;
        // PlayerPrefs.GetInt returns 0 when the key is missing, which falls in the do-nothing
        // range of lapCounter.
        lapCounter = PlayerPrefs.GetInt("LapCounter");
    }

    IEnumerator SwimBackward()
    {
        yield return new WaitForSeconds(1f);
        ForwardMovement = false;
        BackwardMovement = true;
    }

    /// <summary>
    /// Started by tag "1": after one second it restores forward travel and stops backward travel,
    /// undoing SwimBackward for the next length.
    /// </summary>
    IEnumerator SwimForward()
    {
        yield return new WaitForSeconds(1f);
        ForwardMovement = true;
        BackwardMovement = false;
    }
    void Update()
    {
        // Same tap timing as BackStrokePlayer: a tap gives speed 6 for up to 0.25 s, the normal
        // speed is 5, and after two seconds without a tap the swimmer idles at speed 1.
        if (ButtonPressed == true)
        {
            Time2 += Time.deltaTime;
            Time1 = 0;
        }
        else
        {

            Time1 += Time.deltaTime;
            Time2 = 0;

        }

        if (Time1 >= 2 && Time2 == 0)
        {

            // Idling here depends on the animator being in the FreeStyle stroke states named
            // below; in any other state the two-second check leaves speed unchanged.
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-FreeStyle"))
            {
                Anim.SetBool("CanForwardIdeal", true);
                speed = 1;
            }
            else if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-FreeStyle"))
            {
                Anim.SetBool("CanBackwardIdeal", true);
                speed = 1;
            }
        }
        else if (Time2 <= 0.25f && Time2 != 0)
        {
            speed = 6;
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-Ideal"))
            {
                Anim.SetBool("CanForwardIdeal", false);
            }
            else if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-Ideal"))
            {
                Anim.SetBool("CanBackwardIdeal", false);
            }
        }
        else
        {
            Time2 = 0;
            speed = 5;
            ButtonPressed = false;
        }

        // Movement runs after the speed choice, so a new speed takes effect this frame.
        if (ForwardMovement == true)
        {

            transform.Translate(Vector3.forward * Time.deltaTime * speed);
        }
        if (BackwardMovement == true)
        {

            transform.Translate(Vector3.back * Time.deltaTime * speed);
        }
        if (DownwardMovement == true)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);
        }
        if (UpwardMovement == true)
        {
            transform.Translate(Vector3.up * Time.deltaTime * speed);
        }


    }
    void OnTriggerEnter(Collider Other)
    {
        // As in the other swimmers, each tag enables only its own waypoint. A collider has one
        // tag, so at most one branch runs.
        if (Other.gameObject.tag == "2")
        {
            Debug.Log("#2 ");
            DownwardMovement = false;

            WayPoints[0].SetActive(false);
            WayPoints[1].SetActive(false);
            WayPoints[2].SetActive(true);
            WayPoints[3].SetActive(false);
            WayPoints[4].SetActive(false);
            WayPoints[5].SetActive(false);
            WayPoints[6].SetActive(false);
            WayPoints[7].SetActive(false);
            WayPoints[8].SetActive(false);


        }

        if (Other.gameObject.tag == "3")
        {
            Debug.Log("#3 ");
            UpwardMovement = true;
            Anim.SetFloat("Swim", 1.0f);

            WayPoints[0].SetActive(false);
            WayPoints[1].SetActive(false);
            WayPoints[2].SetActive(false);
            WayPoints[3].SetActive(true);
            WayPoints[4].SetActive(false);
            WayPoints[5].SetActive(false);
            WayPoints[6].SetActive(false);
            WayPoints[7].SetActive(false);
            WayPoints[8].SetActive(false);

        }

        if (Other.gameObject.tag == "4")
        {
            Debug.Log("#4 ");
            UpwardMovement = false;

            WayPoints[0].SetActive(false);
            WayPoints[1].SetActive(false);
            WayPoints[2].SetActive(false);
            WayPoints[3].SetActive(false);
            WayPoints[4].SetActive(true);
            WayPoints[5].SetActive(false);
            WayPoints[6].SetActive(false);
            WayPoints[7].SetActive(false);
            WayPoints[8].SetActive(false);

        }
        if (Other.gameObject.tag == "5")
        {
            Debug.Log("#5 ");
            DownwardMovement = true;

            WayPoints[0].SetActive(false);
            WayPoints[1].SetActive(false);
            WayPoints[2].SetActive(false);
            WayPoints[3].SetActive(false);
            WayPoints[4].SetActive(false);
            WayPoints[5].SetActive(true);
            WayPoints[6].SetActive(false);
            WayPoints[7].SetActive(false);
            WayPoints[8].SetActive(false);

        }

        if (Other.gameObject.tag == "6")
        {
            Debug.Log("#6 ");
            // Forward travel is not cleared here. It stays on until SwimBackward runs one second
            // later and switches it off as backward travel starts.
            DownwardMovement = false;
            Anim.SetFloat("Swim", 2.0f);
            StartCoroutine(SwimBackward());

            WayPoints[0].SetActive(false);
            WayPoints[1].SetActive(false);
            WayPoints[2].SetActive(false);
            WayPoints[3].SetActive(false);
            WayPoints[4].SetActive(false);
            WayPoints[5].SetActive(false);
            WayPoints[6].SetActive(true);
            WayPoints[7].SetActive(false);
            WayPoints[8].SetActive(false);

        }

        if (Other.gameObject.tag == "7")
        {
            Debug.Log("#7 ");
            UpwardMovement = true;

            WayPoints[0].SetActive(false);
            WayPoints[1].SetActive(false);
            WayPoints[2].SetActive(false);
            WayPoints[3].SetActive(false);
            WayPoints[4].SetActive(false);
            WayPoints[5].SetActive(false);
            WayPoints[6].SetActive(false);
            WayPoints[7].SetActive(true);
            WayPoints[8].SetActive(false);

        }

        if (Other.gameObject.tag == "8")
        {
            Debug.Log("#8 ");
            UpwardMovement = false;
            Anim.SetFloat("Swim", 3.0f);

            WayPoints[0].SetActive(false);
            WayPoints[1].SetActive(false);
            WayPoints[2].SetActive(false);
            WayPoints[3].SetActive(false);
            WayPoints[4].SetActive(false);
            WayPoints[5].SetActive(false);
            WayPoints[6].SetActive(false);
            WayPoints[7].SetActive(false);
            WayPoints[8].SetActive(true);

        }

        // The lap checks form one chain, so each tag "9" takes one step.
        if (lapCounter == 3)
        {
            if (Other.gameObject.tag == "9")
            {
                Debug.Log("#9 ");
                // Dives again and makes waypoint 0 the only target, so the course restarts for the
                // next length.
                DownwardMovement = true;

                WayPoints[0].SetActive(true);
                WayPoints[1].SetActive(false);
                WayPoints[2].SetActive(false);
                WayPoints[3].SetActive(false);
                WayPoints[4].SetActive(false);
                WayPoints[5].SetActive(false);
                WayPoints[6].SetActive(false);
                WayPoints[7].SetActive(false);
                WayPoints[8].SetActive(false);
                lapCounter = 2;

            }

        }

        // Tag "9" while lapCounter is 2 re-arms waypoint 0 for another length.
        else if (lapCounter == 2 && Other.gameObject.tag == "9")
        {
            Debug.Log("#9 ");
            DownwardMovement = true;

            WayPoints[0].SetActive(true);
            WayPoints[1].SetActive(false);
            WayPoints[2].SetActive(false);
            WayPoints[3].SetActive(false);
            WayPoints[4].SetActive(false);
            WayPoints[5].SetActive(false);
            WayPoints[6].SetActive(false);
            WayPoints[7].SetActive(false);
            WayPoints[8].SetActive(false);
            // The chain of else-ifs stops a single entry from running both this step and the one
            // below.
            lapCounter = 1;

        }
        else if (lapCounter == 1)
        {
            if (Other.gameObject.tag == "9")
            {
                Debug.Log("#9 ");
                // lapCounter stays 1, so any later tag "9" entry reveals the finish line again.
                FinishLine.SetActive(true);
            }
        }



        // A restarted length begins here: the dive from tag "9" ends, the animator gets Swim 4,
        // and forward travel resumes one second later through SwimForward.
        if (Other.gameObject.tag == "1")
        {
            Debug.Log("#1 ");
            DownwardMovement = false;
            Anim.SetFloat("Swim", 4.0f);
            StartCoroutine(SwimForward());

            WayPoints[0].SetActive(false);
            WayPoints[1].SetActive(true);
            WayPoints[2].SetActive(false);
            WayPoints[3].SetActive(false);
            WayPoints[4].SetActive(false);
            WayPoints[5].SetActive(false);
            WayPoints[6].SetActive(false);
            WayPoints[7].SetActive(false);
            WayPoints[8].SetActive(false);

        }

        if (Other.gameObject.tag == "EndLine")
        {
            // Written unconditionally, with no first-arrival check, and channelCounter is left
            // unchanged.
            StylePanelOn.panelCounter = 1;


        }
    }



}
