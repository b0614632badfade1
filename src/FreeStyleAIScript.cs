/*
 * Drives a computer-controlled freestyle swimmer along the same tagged course as the player
 * scripts, but with no button input, so speed comes only from the Inspector. Update moves the
 * object by the four direction flags. OnTriggerEnter switches those flags, sets the animator's
 * "Swim" float and keeps one waypoint active for each of tags "2" to "8". Tag "9" activates
 * FinishLine directly with no lap count. Touching "EndLine" writes 2 to StylePanelOn and
 * ChannelCount unless a value is already there.
 */
using UnityEngine;
using System.Collections;

public class FreeStyleAIScript : MonoBehaviour
{

    /// <summary>
    /// OnTriggerEnter indexes 0 to 8, so all nine entries must be assigned. With no tag "1" branch,
    /// indices 0 and 1 are only ever turned off.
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

    void Start()
    {
        // Replaces any Inspector-assigned Animator with this object's own; tags "3", "6" and "8"
        // use it without a null check.
        Anim = GetComponent<Animator>();
        Anim.enabled = true;
        
    }

    /// <summary>
    /// Tag "6" clears ForwardMovement before starting this, so for one second the swimmer has no
    /// forward or backward motion.
    /// </summary>
    IEnumerator SwimBackward()
    {

        yield return new WaitForSeconds(1.0f);
        ForwardMovement = false;
        BackwardMovement = true;

    }
    
   

    // Update is called once per frame
    void Update()
    {
       
        // Flags add in local space at the Inspector speed. For example, speed 5 at 60 fps moves
        // the object about 0.083 units per frame for each set flag.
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
            // Tags "3", "6" and "8" set the "Swim" float to 1, 2 and 3; this script sets no other
            // value.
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

        // Nothing here sets ForwardMovement to true. Tag "9" neither reactivates a waypoint nor
        // counts laps, so the first one activates FinishLine.
        if (Other.gameObject.tag == "9")
        {
            Debug.Log("#9 ");
            FinishLine.SetActive(true);
        }
        if (Other.gameObject.tag == "EndLine")
        {
            
            // Writes 2 only while each counter is still 0, so whichever swimmer reaches EndLine
            // first decides the result. If FreeStyleSwimScript has already written 1, the win
            // panel stays; otherwise ChannelCount shows the lose panel.
            if (StylePanelOn.panelCounter == 0) StylePanelOn.panelCounter = 2;
            if (ChannelCount.channelCounter == 0) ChannelCount.channelCounter = 2;

        }

    }
}
