/*
 * Moves a player swimmer around a looping course of tagged triggers and counts its laps. Update
 * turns the shared ButtonPressed flag into a speed, then moves the object along whichever
 * direction flags are set. OnTriggerEnter reacts to tags "1" to "9". Each tag switches direction
 * flags, may set the animator's "Swim" float or start a one-second reversal coroutine, and leaves
 * one waypoint active. Tag "9" also steps the lap count loaded in Start and activates FinishLine
 * on the last lap.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ButterFlyPlayerLapsAI : MonoBehaviour
{
    /// <summary>
    /// OnTriggerEnter indexes 0 to 8, so all nine entries must be assigned.
    /// </summary>
    public GameObject[] WayPoints = new GameObject[9];
    public GameObject FinishLine;
    public Animator Anim;
    public bool ForwardMovement;
    public bool BackwardMovement;
    public bool DownwardMovement;
    public bool UpwardMovement;

    /// <summary>
    /// Static, so it is shared by every instance. Nothing in this class sets it true, but Update
    /// clears it once a press has lasted past 0.25 seconds.
    /// </summary>
    public static  bool ButtonPressed;    
    public static bool EndGame;
    GameManager GM;
    public float speed;
    public float Time2;
    public float Time1;
   
    /// <summary>
    /// Read from the saved "LapCounter" in Start and counted down by tag "9".
    /// </summary>
    int lapCounter;

    void Start()
    {
        // Replaces any Animator set in the Inspector with the one on this GameObject; later calls
        // use it without a null check.
        Anim = GetComponent<Animator>();
        Anim.enabled = true;
        EndGame = false;
        // PlayerPrefs.GetInt gives 0 for a missing key, and with 0 or any value outside 1 to 3 no
        // tag "9" branch matches. Example: a saved 3 activates FinishLine on the third tag "9".
        lapCounter = PlayerPrefs.GetInt("LapCounter");
    }

    /// <summary>
    /// Tag "6" here does not clear ForwardMovement, so forward movement continues through the
    /// one-second wait before backward replaces it.
    /// </summary>
    IEnumerator SwimBackward()
    {

        yield return new WaitForSeconds(1.0f);
        ForwardMovement = false;
       BackwardMovement = true;

    }

    IEnumerator SwimForward()
    {
        yield return new WaitForSeconds(1.0f);
        ForwardMovement = true;
        BackwardMovement = false;

    }

    // Update is called once per frame
    void Update()
    {

        // Time2 is how long the current press has lasted and Time1 is how long since the last one;
        // Time2 is not zeroed here but in the last branch below.
        if (ButtonPressed)
        {
            
            Time2 += Time.deltaTime;
            Time1 = 0;
        }
        else
        {
            
            Time1 += Time.deltaTime;
            
        }

        // Example: after 2 unpressed seconds Time1 reaches 2 with Time2 at 0. In the
        // "Forward-FreeStyle" or "Backward-FreeStyle" state the idle bool is set and speed drops
        // to 1; in any other state speed is left alone.
        if (Time1 >= 2 && Time2 == 0)// If button not pressed for 2 seconds the swimmer goes to its idle position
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
        else if (Time2 <= 0.25f && Time2 != 0) // If button pressed within 0.25 seconds speed goes up to 6
        {
            // Example at 60 fps: Time2 grows about 0.017 per frame, so a press holds speed at 6
            // for about 15 frames before Time2 passes 0.25.
            speed = 6f;


            // Clears the idle bool set by the branch above, so a press made while idling lets the
            // animator leave its idle state.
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

            // Reached once a press passes 0.25 seconds, or while unpressed for under 2 seconds.
            // Clearing Time2 and ButtonPressed ends the press, so Time1 counts from the next
            // frame. Speed keeps its last value, so it stays at 6 after a boost until the idle
            // branch lowers it.
            Time2 = 0; // If not pressed the swimmer keeps its current speed
            speed = speed;

            ButtonPressed = false;
        }

        // Translate moves in local space and the flags add, so forward plus downward gives a
        // diagonal. At speed 6 and 60 fps, each set flag moves the object about 0.1 units per
        // frame.
        if (ForwardMovement)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * speed);

        }

        if (BackwardMovement)
        {
            transform.Translate(Vector3.back * Time.deltaTime * speed);

        }

        if (DownwardMovement)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);

        }

        if (UpwardMovement)
        {
            transform.Translate(Vector3.up * Time.deltaTime * speed);

        }

    }

    void OnTriggerEnter(Collider Other)
    {

        // Tag "N" leaves WayPoints[N] as the only active entry, with tag "9" using index 0.
        // Touching tags 1 to 9 in order therefore steps the active waypoint through the array and
        // back.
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
            Anim.SetFloat("Swim", 1f);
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
            Anim.SetFloat("Swim", 2f);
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
            Anim.SetFloat("Swim", 3f);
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

        // The lap branches count lapCounter down 3 to 2 to 1, one step per tag "9".
        if (lapCounter == 3 && Other.gameObject.tag == "9")
        {
            // DownwardMovement turns on here and tag "1" turns it off again.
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
            lapCounter = 2;
        }

        // Tag "9" while lapCounter is 2 re-arms waypoint 0 and moves it to 1.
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
            // Unlike the two lap branches, this leaves waypoints, movement flags and lapCounter as
            // they are, so each further tag "9" only reactivates FinishLine.
            FinishLine.SetActive(true);
        }

        if (Other.gameObject.tag == "1")
        {
            Debug.Log("#1 ");
            DownwardMovement = false;
            Anim.SetFloat("Swim", 4f);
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
            
            // Assigned 2 on every touch, unlike the freestyle scripts, which write only while the
            // value is 0. ChannelCount.channelCounter is left unchanged.
            StylePanelOn.panelCounter = 2;

        }
    }
}
