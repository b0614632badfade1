/*
 * Moves a swimmer along a looping multi-lap route. Update turns a shared button flag into a swim
 * speed and an idle animation, then moves the object along whichever of four local directions are
 * flagged. OnTriggerEnter reacts to tagged trigger colliders by switching those direction flags,
 * setting the animator's "Swim" value and leaving one entry of WayPoints active. The lap count is
 * read from PlayerPrefs in Start and counted down on each trigger tagged "9" until the finish line
 * object is shown. Two coroutines delay the forward/backward reversals by one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class FreeStyleSwimScriptLaps : MonoBehaviour

{
    public GameObject FinishLine; //Only for one time
    public Animator Anim; 

    public bool ForwardMovement, BackwardMovement, DownwardMovement, UpwardMovement;
    /// <summary>
    /// Every trigger branch below indexes entries 0 to 8, so the array needs at least nine assigned
    /// objects or those branches throw.
    /// </summary>
    public GameObject[] WayPoints = new GameObject[9];





    //Buttons

    public static bool ButtonPressed;
    /// <summary>
    /// Static, so one value is shared by every instance, and each instance's Start resets it to
    /// false.
    /// </summary>
    public static bool EndGame;

    //Variables

    GameManager GM;

    void Start()
    {
        Anim = GetComponent<Animator>();
        Anim.enabled = true;
        EndGame = false;
        // PlayerPrefs.GetInt returns 0 for a missing key, and a lapCounter of 0 (or anything
        // outside 1 to 3) matches no tag "9" branch, so the lap logic stays inert.
        countSett = PlayerPrefs.GetInt("CountSett");
        lapCounter = PlayerPrefs.GetInt("LapCounter");
    }
    IEnumerator SwimBackward()
    {
        // The tag "6" handler clears ForwardMovement before starting this, so the swimmer has no
        // forward or backward motion during the one-second wait.
        yield return new WaitForSeconds(1);
        ForwardMovement = false;
        BackwardMovement = true;
    }
    IEnumerator SwimForward()
    {
        // The tag "1" handler does not clear BackwardMovement first, so backward motion continues
        // through this one-second wait until both flags flip.
        yield return new WaitForSeconds(1);
        ForwardMovement = true;
        BackwardMovement = false;
    }
    //Buttons   
    public float speed;
    public float Time2, Time1;
    int countSett;
    int lapCounter;
    void Update()
    {

        print(lapCounter);

        //First buttons 
        if (ButtonPressed == true)

        {

            // Time2 measures how long the press flag has been set and Time1 how long it has been
            // clear; each resets the other, so at most one of them is nonzero after this step.
            Time2 += Time.deltaTime;
            Time1 = 0;

        }

        else

        {

            Time1 += Time.deltaTime;
            Time2 = 0;

        }
         
        // Two seconds without a press drops to idle. The speed only changes when the animator is
        // in one of the two named states; otherwise it keeps its previous value.
        if (Time1 >= 2 && Time2 == 0)

        {

            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-Free"))
            {

                Anim.SetBool("CanForwardIdeal", true);
                speed = 1;
            }
            else if(Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-Free"))
            {
                    Anim.SetBool("CanBackwardIdeal", true);
                    speed = 1;
            }

        }

        else if (Time2 <= 0.25f && Time2 != 0)

        {

            // This is the first quarter second after the press flag is set. Leaving the idle bools
            // false lets the animator move out of the idle states.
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
            // This branch runs both when a press has lasted past 0.25 s and when idle time is
            // still under 2 s. Example: press at t=0 gives speed 6 until Time2 passes 0.25; then
            // ButtonPressed is cleared, Time1 counts up from 0 at speed 5, and after 2 s the speed
            // drops to 1.
            Time2 = 0; 
            speed = 5;
            ButtonPressed = false; 
        }

        //Second buttons
        if (ForwardMovement == true)
        {
            // Translate moves in local space by default. The flags are independent, so forward and
            // upward can both apply in one frame and give a diagonal path.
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

    //Waypoints
    private void OnTriggerEnter(Collider Other) //Interactable Objects 
    {
        //Go UP

        if (Other.gameObject.tag == "2")
        {


            Debug.Log("#2");
            DownwardMovement = false;


            // Each tag handler switches off eight waypoints and enables one, so only the next
            // target in the array stays active.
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

        //Go a Little Forward

        if (Other.gameObject.tag == "3")
        {

            Debug.Log("#3 ");


            UpwardMovement = true;
            // The "Swim" values 1, 2, 3 and 4 are set at tags "3", "6", "8" and "1" in route
            // order.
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

        //Stop Near Bottom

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

        //Go Downer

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

        //Go To Start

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

        //Go Top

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

        //Stop At The Top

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

        // The lap branches are chained with else-if so one trigger entry lowers lapCounter only
        // once. With separate ifs, a counter of 3 would fall through to 2, then 1, and show the
        // finish line in the same call.
        if (lapCounter == 3 && Other.gameObject.tag == "9")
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
            // Starting from 3, the first two tag "9" entries restart the descent and lower the
            // count to 2 and then 1, and the third entry shows the finish line.
            lapCounter = 2;

        }
       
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

        else if (lapCounter == 1 && Other.gameObject.tag == "9" )
        {

            Debug.Log("#9 ");
            // This branch sets no movement flag and leaves lapCounter at 1, so each later tag "9"
            // entry only sets FinishLine active again.
            FinishLine.SetActive(true);

        }


        //Back At The Start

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




        //Check New Style 

        if (Other.gameObject.tag == "EndLine")
        {
            // Writes a static counter on StylePanelOn. This handler never reads or resets it.
            StylePanelOn.panelCounter = 1;
        }




    }




}
