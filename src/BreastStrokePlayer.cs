/*
 * Moves the player's swimmer over one length of tagged trigger waypoints, with speed set by how
 * the static ButtonPressed flag is tapped. Update turns that flag into a speed of 6, 5 or 1
 * through two timers, then translates along whichever movement flags are on. OnTriggerEnter walks
 * the route from tag "2" to "9", flipping flags, setting the animator's Swim value and keeping one
 * waypoint active. At "EndLine" it records 1 in two static counters if they are still empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class BreastStrokePlayer : MonoBehaviour
{

    /// <summary>
    /// At least nine non-null entries are required, because tags "2" to "8" activate entries 2 to 8
    /// and switch all the others off by index.
    /// </summary>
    public GameObject[] WayPoints = new GameObject[9];
    public GameObject FinishLine;
    public Animator Anim;
    public bool ForwardMovement;
    public bool BackwardMovement;
    public bool DownwardMovement;
    public bool UpwardMovement;
    /// <summary>
    /// Static, so every instance reads the same flag. Outside code sets it through the class name,
    /// and Update clears it when a burst ends.
    /// </summary>
    public static bool ButtonPressed;
    public static bool EndGame;
    GameManager GM;
    public float speed;
    /// <summary>
    /// Length of the current press; any unpressed frame sets it back to 0.
    /// </summary>
    public float Time2;
    /// <summary>
    /// Unpressed time; every pressed frame clears it.
    /// </summary>
    public float Time1;

    // Start is called before the first frame update
    void Start()
    {
        // The Animator must be on this object, since Update queries its state each frame without a
        // check.
        Anim = GetComponent<Animator>();
        Anim.enabled = true;
        EndGame = false;
    }
    /*For Breast Stroke (Backward)*/
    IEnumerator SwimBackward()
    {
        // Started at tag "6", which has already cleared ForwardMovement, so the swimmer stops
        // horizontally for one second while the turn plays.
        yield return new WaitForSeconds(1);
        ForwardMovement = false;
        BackwardMovement = true;
    }

    // Update is called once per frame
    void Update()
    {
        /*refers to the player script, Affect the player speed*/
        if (ButtonPressed)
        {
            Time2 += Time.deltaTime;
            Time1 = 0;
        }
        else
        {
            Time1 += Time.deltaTime;
            // Resetting Time2 on each unpressed frame makes every new press start a fresh 0.25 s
            // burst window.
            Time2 = 0;
        }
        // Two unpressed seconds lead to idle: speed 1 and the idle bool are set. This happens only
        // while layer 0 is in "Forward-Breast" or "Backward-Breast".
        if (Time1 >= 2 && Time2 == 0)
        {
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-Breast"))
            {
                Anim.SetBool("CanForwardIdeal", true);
                speed = 1.0f;
            }
            else if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-Breast"))
            {
                Anim.SetBool("CanBackwardIdeal", true);
                speed = 1.0f;
            }
        }
        else if (Time2 <= 0.25 && Time2 != 0)
        {
            // A press gives speed 6 for its first 0.25 s, about 15 frames at 60 fps. It also
            // clears whichever idle bool matches the current idle state.
            speed = 6f;
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-Ideal"))
                Anim.SetBool("CanForwardIdeal", false);
            else if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-Ideal"))
                Anim.SetBool("CanBackwardIdeal", false);
        }
        else
        {
            // Covers both the end of a burst and ordinary unpressed frames under 2 s, so cruising
            // speed is 5. Trace: a tap at t = 0 gives speed 6 until Time2 passes 0.25, then 5 and
            // the flag is cleared. With no further tap, Time1 reaches 2 at about t = 2.25 and
            // speed falls to 1.
            Time2 = 0;
            speed = 5f;
            ButtonPressed = false;
        }

        /* Logic for the movements of the player */

        if (ForwardMovement) { transform.Translate(Vector3.forward * Time.deltaTime * speed); }
        // The flags combine in local space. For example, at speed 5 and a 0.02 s frame, each
        // active flag moves the object 0.1 units.
        if (BackwardMovement) { transform.Translate(Vector3.back * Time.deltaTime * speed); }
        if (DownwardMovement) { transform.Translate(Vector3.down * Time.deltaTime * speed); }
        if (UpwardMovement) { transform.Translate(Vector3.up * Time.deltaTime * speed); }
    }

    void OnTriggerEnter(Collider Other)
    {
        // Each branch tests a different tag, so one collision triggers at most one route step.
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
            // Begins a rise with Swim 1, which tag "4" ends.
            Anim.SetFloat("Swim", 1);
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
            // Begins a descent, which tag "6" ends.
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
            Anim.SetFloat("Swim", 2);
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
            Anim.SetFloat("Swim", 3);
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
            // Shows FinishLine and leaves the flags and waypoints unchanged.
            FinishLine.SetActive(true);
        }
        if (Other.gameObject.tag == "EndLine")
        {
            // Writes 1 only while a counter is still 0, so the first swimmer to reach EndLine
            // fixes the value. BreastStrokeAI writes 2 under the same rule.
            if (StylePanelOn.panelCounter == 0) StylePanelOn.panelCounter = 1;
            if (ChannelCount.channelCounter == 0) ChannelCount.channelCounter = 1;
        }
    }
}
