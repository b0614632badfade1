/*
 * Drives a computer swimmer down a backstroke lane. Each frame it moves along its own axes
 * according to four direction flags. Triggers tagged "2" to "8" flip those flags, change the
 * animator's Swim value and leave only the waypoint whose index matches the tag active, so the
 * next target is always the sole enabled one. Tag "6" starts a one-second delay that turns forward
 * travel into backward travel for the return length. Tag "9" reveals the finish line, and EndLine
 * records the AI in two shared static counters unless the player got there first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BackStrokeAI : MonoBehaviour
{
    /// <summary>
    /// The trigger handler indexes this array from 0 to 8, so it must hold at least nine non-null
    /// entries. A shorter array assigned in the Inspector throws on the first waypoint trigger.
    /// This class only ever enables indices 2 to 8.
    /// </summary>
    public GameObject[] WayPoints = new GameObject[9];
    public GameObject FinishLine;
    public Animator Anim;

    public bool ForwardMovement;
    public bool BackwardMovement;
    public bool DownwardMovement;
    public bool UpwardMovement;

    bool ButtonPressed;

    /// <summary>
    /// This class never changes speed, so the AI moves at its Inspector value for the whole race.
    /// </summary>
    public float speed;
    public float Time2;
    public float Time1;

    void Start()
    {
        // Replaces any Inspector value with the Animator on this GameObject; if there is none, the
        // next line throws.
        Anim = GetComponent<Animator>();
        Anim.enabled = true;
    }

    /// <summary>
    /// Started by the tag "6" trigger, which has already cleared forward and downward travel; one
    /// second later this turns on backward travel. Each entry starts its own copy, but every copy
    /// writes the same flags.
    /// </summary>
    IEnumerator SwimBackward()
    {
        yield return new WaitForSeconds(1f);
        ForwardMovement = false;
        BackwardMovement = true;
    }
    void Update()
    {

        // The flags are checked independently, so several can be on at once and their motions add.
        // Translate works in local space, so forward is the swimmer's own facing. At speed 5 and a
        // 0.02 s frame, each active flag moves it 0.1 units.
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
        // The tag checks are separate ifs, but a collider has one tag, so at most one branch runs
        // per entry.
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
            // Starts the rise that the tag "4" trigger turns off again.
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
            // Starts a downward dip that lasts until tag "6" clears it.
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
            // Swim is set at the same moment forward travel stops, so the animator changes before
            // the delayed backward switch.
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
            // Ends the second rise; waypoint 8 becomes the last target before tag "9".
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
            // Only reveals the finish line; the movement flags are left as they are.
            FinishLine.SetActive(true);
        }

        if (Other.gameObject.tag == "EndLine")
        {
            // The player's EndLine handler writes 1 to these same static counters. Whichever
            // swimmer enters EndLine first decides the values.
            if (StylePanelOn.panelCounter == 0) StylePanelOn.panelCounter = 2;
            if (ChannelCount.channelCounter == 0) ChannelCount.channelCounter = 2;
            print("@@@@@@@@@@@");
        }
    }



}
