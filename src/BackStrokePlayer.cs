/*
 * Moves the player's backstroke swimmer over the same waypoint course as the AI, with the same
 * trigger handling, but takes its speed from taps recorded in a shared static flag. Update first
 * turns that flag into two timers, one for time in the current tap and one for time since the last
 * tap. From these it picks a speed and an animator idle state, and only then moves the swimmer by
 * the four direction flags, so a speed change applies in the same frame. Triggers set the flags,
 * waypoints and the shared result counters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BackStrokePlayer : MonoBehaviour
{
    /// <summary>
    /// The trigger handler indexes this array at 2 to 8, so it needs at least nine non-null
    /// entries.
    /// </summary>
    public GameObject[] WayPoints = new GameObject[9];
    public GameObject FinishLine;
    public Animator Anim;

    public bool ForwardMovement;
    public bool BackwardMovement;
    public bool DownwardMovement;
    public bool UpwardMovement;

    /// <summary>
    /// Static, so it is shared by every instance and read through the class name. Update clears it
    /// itself about a quarter second after it turns true, so each true value acts as one tap.
    /// </summary>
    public static bool ButtonPressed;
    GameManager GM;
    /// <summary>
    /// Static fields keep their value across scene reloads, so Start sets this back to false.
    /// </summary>
    public static bool EndGame;
    public float speed;
    /// <summary>
    /// Time2 counts seconds since the current tap began and Time1 seconds since the last tap ended.
    /// Update zeroes whichever one is not counting, so after each frame at most one is non-zero.
    /// </summary>
    public float Time2;
    public float Time1;




    void Start()
    {
        Anim = GetComponent<Animator>();
        Anim.enabled = true;

        EndGame = false;
    }

    IEnumerator SwimBackward()
    {
        yield return new WaitForSeconds(1f);
        ForwardMovement = false;
        BackwardMovement = true;
    }
    void Update()
    {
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
        // Idle case: no tap for two seconds. Time2 is zero whenever the flag is off, so this runs
        // on every idle frame from then on. It only changes anything while the animator is still
        // in a stroke state; afterwards speed keeps its last value, which is 1 once a stroke state
        // was seen.
        if (Time1 >= 2 && Time2 == 0)
        {

            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-BackStroke"))
            {
                Anim.SetBool("CanForwardIdeal", true);
                speed = 1;
            }
            else if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-BackStroke"))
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
            // Reached when a tap has run past 0.25 s, or when the flag is off and fewer than two
            // idle seconds have passed. Either way speed returns to the normal 5. Clearing
            // ButtonPressed ends the tap, so Time1 starts counting on the next frame.
            Time2 = 0;
            speed = 5;
            ButtonPressed = false;
        }

        // Runs after the speed choice, so each frame moves at the speed just set. At speed 6 and a
        // 0.02 s frame, each active flag moves the swimmer 0.12 units along its local axis.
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
        // Same course logic as the AI: each tagged trigger leaves only the matching waypoint
        // active. A collider has one tag, so at most one branch runs.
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
            DownwardMovement = false;
            ForwardMovement = false;
            Anim.SetFloat("Swim", 2.0f);
            // Forward and downward travel stop now, and one second later SwimBackward turns on
            // backward travel for the return length.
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

        if (Other.gameObject.tag == "9")
        {
            Debug.Log("#9 ");
            // Reveals the finish line without stopping movement; the result is recorded only on
            // EndLine.
            FinishLine.SetActive(true);
        }

        if (Other.gameObject.tag == "EndLine")
        {
            // The AI writes 2 to these same counters; the first swimmer to enter EndLine wins.
            if (StylePanelOn.panelCounter == 0) StylePanelOn.panelCounter = 1;
            if (ChannelCount.channelCounter == 0) ChannelCount.channelCounter = 1;
        }
    }



}
