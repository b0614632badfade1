/*
 * Moves the player's freestyle swimmer. Update turns the shared ButtonPressed flag into a speed: 6
 * just after a press, otherwise 5, and 1 after two seconds without a press while in a stroke
 * state. It then moves the object by the four direction flags. OnTriggerEnter follows course tags
 * "2" to "9": it switches direction flags, sets the animator's "Swim" float, keeps one waypoint
 * active and starts a delayed reversal at "6". Tag "9" activates FinishLine. "EndLine" writes 1 to
 * the ChannelCount and StylePanelOn counters unless they are already set, and sets EndGame.
 */
using UnityEngine;
using System.Collections;

public class FreeStyleSwimScript : MonoBehaviour
{

    public GameObject[] WayPoints = new GameObject[9];
    public GameObject FinishLine;
    public Animator Anim;
    public bool ForwardMovement;
    public bool BackwardMovement;
    public bool DownwardMovement;
    public bool UpwardMovement;

    /// <summary>
    /// Static, so it is shared across instances. Nothing in this class sets it true, and Update
    /// clears it once a press passes 0.25 seconds.
    /// </summary>
    public static bool ButtonPressed;
    public static bool EndGame;
    GameManager GM;
    public float speed;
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

        // Tag "6" clears ForwardMovement first, so for this one second neither forward nor
        // backward movement runs.
        yield return new WaitForSeconds(1.0f);
        ForwardMovement = false;
        BackwardMovement = true;

    }
    
   

    // Update is called once per frame
    void Update()
    {
         
        // Each branch zeroes the other timer, so Time2 is 0 on every unpressed frame and grows
        // only during a continuing press.
        if (ButtonPressed)
        {
            
            Time2 += Time.deltaTime;
            Time1 = 0;
        }
        else
        {
            
            Time1 += Time.deltaTime;
            Time2 = 0;
        }

        // Speed drops to 1 only while the animator is in "Forward-Free" or "Backward-Free". Once
        // it has moved to idle, this branch changes nothing and speed stays 1.
        if (Time1 >= 2 && Time2 == 0)// If button not pressed for 2 seconds the swimmer goes to its idle position
        {
            
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-Free"))
            {
                Anim.SetBool("CanForwardIdeal", true);
                speed = 1.0f;
            }
            else if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-Free"))
            {
                Anim.SetBool("CanBackwardIdeal", true);
                speed = 1.0f;
            }



        }
        else if (Time2 <= 0.25f && Time2 != 0) // If button pressed within 0.25 seconds speed goes up to 6
        {
            // Example at 60 fps: Time2 grows about 0.017 per frame, giving about 15 frames at
            // speed 6 before it passes 0.25.
            speed = 6f;


            // Clears the idle bool set by the branch above, so a press made while idling pulls the
            // animator out of idle.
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
            
            Time2 = 0; // Otherwise the swimmer swims with speed 5
            speed = 5f;
            
            // Clearing the shared flag ends a press after 0.25 seconds. A tap therefore runs at
            // speed 6, then 5, and speed can fall to 1 only after 2 seconds with no new press.
            ButtonPressed = false;
        }
        
        // Translate moves in local space and the flags add. At speed 5 and 60 fps, each set flag
        // moves the object about 0.083 units per frame.
        if(ForwardMovement)
        {
            transform.Translate(Vector3.forward* Time.deltaTime * speed);
           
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

        // Tag "N" leaves WayPoints[N] as the only active entry. With no tag "1" branch, indices 0
        // and 1 are only ever turned off.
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
            ForwardMovement = false;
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

        if (Other.gameObject.tag == "9")
        {
            Debug.Log("#9 ");
            // No lap count here: the first tag "9" activates FinishLine, and the waypoints stay as
            // tag "8" left them.
            FinishLine.SetActive(true);
        }
        if (Other.gameObject.tag == "EndLine")
        {
            
            // Writes 1 only while each counter is still 0. If FreeStyleAIScript reached EndLine
            // first, its 2 stays and ChannelCount keeps the lose panel.
            if (StylePanelOn.panelCounter == 0) StylePanelOn.panelCounter = 1;
            if (ChannelCount.channelCounter == 0) ChannelCount.channelCounter = 1;
            EndGame = true;
          
        }
    
    }
}
