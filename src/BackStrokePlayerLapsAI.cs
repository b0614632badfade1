/*
 * Moves a swimmer along a lane of tagged trigger waypoints for a saved number of laps, with a
 * speed burst from taps. Update turns the static ButtonPressed flag into a speed through two
 * timers, then translates the object along whichever of the four movement flags are set.
 * OnTriggerEnter holds the route: each numbered tag flips movement flags, sets the animator's Swim
 * value and usually leaves a single waypoint active. The lap count is read from PlayerPrefs in
 * Start and counted down each time the tag "9" trigger is reached, until the finish line is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class BackStrokePlayerLapsAI : MonoBehaviour
{

    /// <summary>
    /// Must hold at least nine non-null entries, because OnTriggerEnter indexes 0 to 8 directly.
    /// Tag "n" activates entry n for tags 1 to 8, and tag "9" wraps back to entry 0. A serialized
    /// array set in the inspector replaces this nine-slot default.
    /// </summary>
    public GameObject[] WayPoints = new GameObject[9];
    public GameObject FinishLine;
    public Animator Anim;
    public bool ForwardMovement;
    public bool BackwardMovement;
    public bool DownwardMovement;
    public bool UpwardMovement;
    /// <summary>
    /// Static, so there is one flag for every instance and any script can set it through the class
    /// name. Update clears it once a press has run past the 0.25 s burst window.
    /// </summary>
    public static bool ButtonPressed;
    public static bool EndGame;
    GameManager GM;
    public float speed;
    /// <summary>
    /// Seconds the current press has lasted. It drives the 0.25 s burst and returns to 0 only in
    /// the last branch of the speed logic.
    /// </summary>
    public float Time2;
    /// <summary>
    /// Seconds since the last press. Every pressed frame resets it, and it is compared with 2 to
    /// fall back to idle speed.
    /// </summary>
    public float Time1;
    /// <summary>
    /// Remaining passes of the tag "9" trigger. A value of 3 or 2 loops back to waypoint 0, and 1
    /// shows the finish line. Any other value makes tag "9" do nothing.
    /// </summary>
    int lapCounter;

    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Animator assigned in the inspector with the one on this object. Update and
        // OnTriggerEnter use Anim without a null check, so the component must be present.
        Anim = GetComponent<Animator>();
        Anim.enabled = true;
        EndGame = false;
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, and 0 matches none of the
        // lap branches.
        lapCounter = PlayerPrefs.GetInt("LapCounter");
    }

    /// <summary>
    /// Started at tag "6". The one-second wait lets the turn animation begin while forward motion
    /// continues, because that branch does not clear ForwardMovement. Setting both flags together
    /// stops the two directions from cancelling each other out.
    /// </summary>
    IEnumerator SwimBackward()
    {
        yield return new WaitForSeconds(1);
        ForwardMovement = false;
        BackwardMovement = true;
    }

    /// <summary>
    /// Same as SwimBackward in the other direction, started by the tag "1" trigger at the start of
    /// each new lap.
    /// </summary>
    IEnumerator SwimForward()
    {
        yield return new WaitForSeconds(1);
        ForwardMovement = true;
        BackwardMovement = false;
    }

    // Update is called once per frame
    void Update()
    {
        /*refers to the player script, Affect the player speed*/

        if (ButtonPressed)
        {
            // While the button is pressed, Time2 grows and Time1 restarts, so idling needs two
            // full seconds after the last pressed frame.
            Time2 += Time.deltaTime;
            Time1 = 0;
        }
        else
        {
            // Time2 is left alone here. It is cleared only in the final else below.
            Time1 += Time.deltaTime;
        }
        // Idle branch: two unpressed seconds with no press in progress, which is about 120 frames
        // at 60 fps. Speed drops to 1 only while animator layer 0 is in one of the two named
        // states; otherwise speed keeps its value.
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
            // Burst branch: for the first 0.25 s of a press (about 15 frames at 60 fps) speed is
            // 6. The matching idle bool is cleared so the animator can leave its idle state.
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
            // Reached once a press passes 0.25 s, or on unpressed frames before the 2 s idle mark.
            // Clearing ButtonPressed means a held button gives only one burst.
            Time2 = 0;
            // Speed keeps its current value, so a 6 left by the last burst stays in force until
            // the idle branch lowers it to 1.
            speed = speed;

            ButtonPressed = false;
        }

        /* Logic for the movements of the player */

        if (ForwardMovement) { transform.Translate(Vector3.forward * Time.deltaTime * speed); }
        // Translate works in local space and the flags add up. For example, with Backward and
        // Downward both set, speed 6 and a 0.02 s frame, the object moves 0.12 units along each of
        // the two axes.
        if (BackwardMovement) { transform.Translate(Vector3.back * Time.deltaTime * speed); }
        if (DownwardMovement) { transform.Translate(Vector3.down * Time.deltaTime * speed); }
        if (UpwardMovement) { transform.Translate(Vector3.up * Time.deltaTime * speed); }
    }

    /// <summary>
    /// The tags are checked one by one and each branch compares a different value, so a single
    /// collision runs at most one numbered branch.
    /// </summary>
    void OnTriggerEnter(Collider Other)
    {
        if (Other.gameObject.tag == "2")
        {
            Debug.Log("#2 ");
            // Ends the descent that tag "9" starts when a lap loops.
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
            // Starts a rise and sets Swim to 1; tag "4" ends the rise.
            UpwardMovement = true;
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
            // Starts a descent, which tag "6" ends.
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
            // Swim becomes 2 at once, but the switch to BackwardMovement waits one second inside
            // SwimBackward.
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
            // Second rise, ended at tag "8", which also sets Swim to 3.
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
            // The three tag "9" branches are chained with else if, so one collision lowers the
            // count by one step. With a saved value of 3, the first hit goes 3 to 2 and the second
            // goes 2 to 1; each restarts at waypoint 0 while sinking. The third hit shows
            // FinishLine.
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


        // Tag "9" while lapCounter is 2 reactivates waypoint 0 and moves the count to 1.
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
            // On the last lap only FinishLine is switched on, and the waypoints and movement flags
            // stay as tag "8" left them.
            FinishLine.SetActive(true);

        }

        if (Other.gameObject.tag == "1")
        {

            // Ends the sink from the tag "9" branch and sets Swim to 4. After one second,
            // SwimForward swaps the motion back to forward and the next lap begins at waypoint 1.
            Debug.Log("#1 ");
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
            // Writes 2 into the static StylePanelOn.panelCounter unconditionally, overwriting
            // whatever value is already there.
            StylePanelOn.panelCounter = 2;
        }
    }
}
