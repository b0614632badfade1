/*
 * Drives a computer-controlled swimmer over one length of tagged trigger waypoints at a constant
 * speed. Update only translates along the four movement flags, using the speed set on the
 * component, because no code here changes it. OnTriggerEnter handles tags "2" to "9" by switching
 * flags, setting the animator's Swim value and leaving one waypoint active. Tag "9" reveals the
 * finish line, and "EndLine" records this swimmer in two static counters if they are still empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class BreastStrokeAI : MonoBehaviour
{

    /// <summary>
    /// Needs at least nine non-null entries, since the trigger branches index 0 to 8. Tag "n"
    /// activates entry n, and no branch here reactivates entry 0 or 1.
    /// </summary>
    public GameObject[] WayPoints = new GameObject[9];
    public GameObject FinishLine;
    public Animator Anim;
    public bool ForwardMovement;
    public bool BackwardMovement;
    public bool DownwardMovement;
    public bool UpwardMovement;
    bool ButtonPressed;
    public float speed;
    public float Time2;
    public float Time1;

    // Start is called before the first frame update
    void Start()
    {
        // Takes the Animator on the same object. The trigger branches call Anim.SetFloat without a
        // null check.
        Anim = GetComponent<Animator>();
        Anim.enabled = true;


    }

    /// <summary>
    /// Runs one second after tag "6". That branch has already cleared ForwardMovement and
    /// DownwardMovement, so the swimmer holds still for that second before moving backward.
    /// </summary>
    IEnumerator SwimBackward()
    {
        yield return new WaitForSeconds(1);
        ForwardMovement = false;
        BackwardMovement = true;

    }

    // Update is called once per frame
    void Update()
    {

        /* Logic for the movements of the player */

        if (ForwardMovement) { transform.Translate(Vector3.forward * Time.deltaTime * speed); }
        // Each active flag adds its own local-space move. For example, at speed 4 and a 0.02 s
        // frame, one flag moves the object 0.08 units.
        if (BackwardMovement) { transform.Translate(Vector3.back * Time.deltaTime * speed); }
        if (DownwardMovement) { transform.Translate(Vector3.down * Time.deltaTime * speed); }
        if (UpwardMovement) { transform.Translate(Vector3.up * Time.deltaTime * speed); }
    }

    void OnTriggerEnter(Collider Other)
    {
        // Each branch compares the tag with a different value, so one collision enters only one
        // branch.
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
            // Starts a rise with Swim set to 1, which tag "4" stops.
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
            // Starts a descent, which tag "6" stops.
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
            // Swim 2 takes effect immediately, while the backward movement waits for the
            // coroutine.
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
            // Second rise; tag "8" stops it and sets Swim to 3.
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
            // Only shows FinishLine. The waypoints and movement flags stay as tag "8" left them.
            FinishLine.SetActive(true);
        }
        if (Other.gameObject.tag == "EndLine")
        {
            // Writes 2 only into a counter that is still 0. BreastStrokePlayer writes 1 the same
            // way, so whichever swimmer reaches EndLine first keeps its value.
            if (StylePanelOn.panelCounter == 0) StylePanelOn.panelCounter = 2;
            if (ChannelCount.channelCounter == 0) ChannelCount.channelCounter = 2;
        }
    }
}
