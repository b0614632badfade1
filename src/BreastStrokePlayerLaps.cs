/*
 * Moves the player's swimmer around a looping course of tagged trigger waypoints for a saved
 * number of laps, with speed taken from taps. Update converts the static ButtonPressed flag into a
 * speed of 6, 5 or 1 through two timers and then applies the four movement flags. OnTriggerEnter
 * steps through the route; tag "9" either loops back to waypoint 0 or, on the last lap, shows the
 * finish line. Tag "1" restarts forward swimming. The lap count comes from PlayerPrefs in Start,
 * so it must be saved before this object starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class BreastStrokePlayerLaps : MonoBehaviour
{

    /// <summary>
    /// Needs nine non-null entries. Tags "1" to "8" activate the matching index, and tag "9"
    /// returns to index 0 to begin the next lap.
    /// </summary>
    public GameObject[] WayPoints = new GameObject[9];
    public GameObject FinishLine;
    public Animator Anim;
    public bool ForwardMovement;
    public bool BackwardMovement;
    public bool DownwardMovement;
    public bool UpwardMovement;
    /// <summary>
    /// Static and shared by all instances. It is set through the class name elsewhere and cleared
    /// in Update after a burst.
    /// </summary>
    public static bool ButtonPressed;
    public static bool EndGame;
    GameManager GM;
    public float speed;
    public float Time2;
    public float Time1;
    /// <summary>
    /// Laps still to finish at the tag "9" trigger: 3 and 2 loop back, 1 ends the race. Any other
    /// value, including 0 when the key is missing, leaves tag "9" inert.
    /// </summary>
    int lapCounter;

    // Start is called before the first frame update
    void Start()
    {
        Anim = GetComponent<Animator>();
        Anim.enabled = true;
        EndGame = false;
        // PlayerPrefs.GetInt returns 0 for an unsaved key, so no tag "9" branch will match.
        lapCounter = PlayerPrefs.GetInt("LapCounter");
    }
    /*For Breast Stroke (Backward)*/
    IEnumerator SwimBackward()
    {
        // Started at tag "6", which does not clear ForwardMovement, so the swimmer keeps going
        // forward for one second before reversing.
        yield return new WaitForSeconds(1);
        ForwardMovement = false;
        BackwardMovement = true;
    }
    /*For FreeStyle (Forward)*/
    IEnumerator SwimForward()
    {
        // Started at tag "1" after a lap loop, so backward travel continues for one second before
        // forward travel resumes.
        yield return new WaitForSeconds(1);
        ForwardMovement = true;
        BackwardMovement = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (ButtonPressed)
        {
            // Holding the button grows Time2 and keeps Time1 at 0, so the idle timer starts again
            // only after release.
            Time2 += Time.deltaTime;
            Time1 = 0;
        }
        else
        {
            Time1 += Time.deltaTime;
            // Clearing Time2 here means each new press gets a fresh 0.25 s burst.
            Time2 = 0;
        }
        // Two unpressed seconds give speed 1 and set the idle bool. This happens only while layer
        // 0 is in "Forward-FreeStyle" or "Backward-FreeStyle"; in any other state speed stays at
        // its current value.
        if (Time1 >= 2 && Time2 == 0)
        {
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-FreeStyle"))
            {
                Anim.SetBool("CanForwardIdeal", true);
                speed = 1.0f;
            }
            else if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-FreeStyle"))
            {
                Anim.SetBool("CanBackwardIdeal", true);
                speed = 1.0f;
            }
        }
        else if (Time2 <= 0.25 && Time2 != 0)
        {
            // First 0.25 s of a press: speed 6 (about 15 frames at 60 fps) and the matching idle
            // bool is cleared.
            speed = 6f;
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
            // Both the end of a burst and unpressed frames under 2 s land here, giving speed 5. A
            // held button yields one burst, because the flag is cleared here.
            Time2 = 0;
            speed = 5f;
            ButtonPressed = false;
        }

        /* Logic for the movements of the player */

        if (ForwardMovement) { transform.Translate(Vector3.forward * Time.deltaTime * speed); }
        // The flag moves add together in local space. For example, with Backward and Downward set,
        // speed 5 and a 0.02 s frame, the object moves 0.1 units on each axis.
        if (BackwardMovement) { transform.Translate(Vector3.back * Time.deltaTime * speed); }
        if (DownwardMovement) { transform.Translate(Vector3.down * Time.deltaTime * speed); }
        if (UpwardMovement) { transform.Translate(Vector3.up * Time.deltaTime * speed); }
    }

    void OnTriggerEnter(Collider Other)
    {
        // Each branch tests a different tag, so one collision runs at most one numbered branch.
        if (Other.gameObject.tag == "2")
        {
            Debug.Log("#2 ");
            // Ends the sink that the lap loop or tag "5" started.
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
            // Rise with Swim 1 until tag "4".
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
            // Descent until tag "6".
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
            Anim.SetFloat("Swim", 2);
            // Swim 2 is applied now, while the reversal is deferred one second by SwimBackward.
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
            // Second rise; tag "8" ends it and sets Swim to 3.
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

        //checking if the lap counter is equal to 3 then the following statement
        if (lapCounter == 3 && Other.gameObject.tag == "9")
        {
            // The tag "9" checks form one else-if chain, so a single hit moves the count by one
            // step. With separate ifs, a 3 would run down to the finish in one collision. Trace
            // for 3: first hit goes to 2, second to 1, and each restarts at waypoint 0 while
            // sinking. The third hit shows FinishLine.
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

            lapCounter = 2;//then decreases the lap to 2 
        }


        // Tag "9" while lapCounter is 2 restarts at waypoint 0 and sets the count to 1.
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
            lapCounter = 1;
        }
        else if (lapCounter == 1 && Other.gameObject.tag == "9")
        {
            Debug.Log("#9 ");
            // Final pass: only FinishLine changes, and the waypoints and flags keep their tag "8"
            // state.
            FinishLine.SetActive(true);

        }

        if (Other.gameObject.tag == "1")
        {

            Debug.Log("#1 ");
            // Stops the loop's descent, sets Swim to 4 and, one second later, turns motion forward
            // again with waypoint 1 active.
            DownwardMovement = false;
            Anim.SetFloat("Swim", 4);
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
            // Writes 1 into StylePanelOn.panelCounter whatever its current value is.
            StylePanelOn.panelCounter = 1;
        }
    }
}
