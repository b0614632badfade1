using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves an AI swimmer around a lap course driven by trigger zones. Each trigger tag turns on one
/// waypoint and switches the movement flags and the Animator "Swim" value, with one-second
/// coroutines reversing direction. Update turns those flags into translation at a speed set by the
/// static ButtonPressed flag and two timers, and tag "9" crossings count down laps read from
/// PlayerPrefs.
/// </summary>
public class FreeStyleSwimScriptLapsAI : MonoBehaviour
{
	public GameObject FinishLine;

	public Animator Anim;

	public bool ForwardMovement = false;

	public bool BackwardMovement = false;

	public bool DownwardMovement = false;

	public bool UpwardMovement = false;

	/// <summary>
	/// Static and shared by every instance; while true, Update counts Time2 up, and Update clears
	/// it once a burst ends.
	/// </summary>
	public static bool ButtonPressed;

	public static bool EndGame;

	/// <summary>
	/// Indices 0 to 8 must all be assigned, since every trigger branch writes to each of them.
	/// </summary>
	public GameObject[] WayPoints = new GameObject[9];

	private GameManager GM;

	public float speed;

	/// <summary>
	/// Time2 measures how long the current burst has run; Time1 measures time since ButtonPressed
	/// was last true.
	/// </summary>
	public float Time2;

	public float Time1 = 0;

	private int countSett;

	/// <summary>
	/// Remaining laps: 3 and 2 count down on tag "9", 1 shows the finish line, and any other value,
	/// such as 0 when unsaved, makes tag "9" do nothing.
	/// </summary>
	int lapCounter;

    // Use this for initialization
    void Start()
    {
        // Replaces any Animator assigned in the inspector with the one on this object.
        Anim = GetComponent<Animator>();
		Anim.enabled = true;
		EndGame = false;
		countSett = PlayerPrefs.GetInt("CountSett");
		lapCounter = PlayerPrefs.GetInt("LapCounter");
    }

	IEnumerator SwimBackward()
	{
		yield return new WaitForSeconds (1f);

			ForwardMovement = false;
			BackwardMovement = true;

	}

	IEnumerator SwimForward()
	{
		yield return new WaitForSeconds (1f);

			ForwardMovement = true;
			BackwardMovement = false;

	}

    void Update()
	{
		if (ButtonPressed) {
			Time2 += Time.deltaTime;
			Time1 = 0;
		} else {
			Time1 += Time.deltaTime;
		}


		// After 2 seconds with no press and no burst running, the swimmer drops to speed 1 and the
		// Animator is told to go idle in whichever stroke direction it is in.
		if (Time1 >= 2.0f && Time2 == 0.0f) {
			if (Anim.GetCurrentAnimatorStateInfo (0).IsName ("Forward-FreeStyle")) {
				Anim.SetBool ("CanForwardIdeal", true);
				speed = 1;
			} else if (Anim.GetCurrentAnimatorStateInfo (0).IsName ("Backward-FreeStyle")) {
				Anim.SetBool ("CanBackwardIdeal", true);
				speed = 1;
			}
		} else if (Time2 <= 0.25f && Time2 != 0) {
			speed = 6;
			if (Anim.GetCurrentAnimatorStateInfo (0).IsName ("Forward-Ideal")) {
				Anim.SetBool ("CanForwardIdeal", false);
			} else if (Anim.GetCurrentAnimatorStateInfo (0).IsName ("Backward-Ideal")) {
				Anim.SetBool ("CanBackwardIdeal", false);
			}
		} else {
			// Also runs on idle frames with Time1 under 2; speed keeps its last value, so 6
			// carries on after a burst until the idle check lowers it to 1.
			Time2 = 0;
			speed = speed;
			ButtonPressed = false;
		}
		if (ForwardMovement) {
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
		}

		if (BackwardMovement) {
			transform.Translate (Vector3.back * Time.deltaTime * speed);
		}

		if (DownwardMovement) {
			transform.Translate (Vector3.down * Time.deltaTime * speed);
		}
		if (UpwardMovement) {
			transform.Translate (Vector3.up * Time.deltaTime * speed);
		}





    }

	private void OnTriggerEnter(Collider Other)
	{
		// Each tag from "1" to "8" activates the waypoint with the same index and deactivates the
		// rest; tag "9" reactivates index 0.
		if (Other.gameObject.tag == "2") 
		{
			Debug.Log ("#2");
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
			Debug.Log ("#3 ");
			UpwardMovement = true;
			Anim.SetFloat ("Swim", 1);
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
			Debug.Log ("#4 ");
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
			Debug.Log ("#5 ");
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
			Debug.Log ("#6 ");
			DownwardMovement = false;
			ForwardMovement = false;
			Anim.SetFloat ("Swim",2);
			// Forward motion stops at once, and backward motion starts one second later through
			// SwimBackward.
			StartCoroutine (SwimBackward ());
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
			Debug.Log ("#7 ");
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
			Debug.Log ("#8 ");
			UpwardMovement = false;
			Anim.SetFloat ("Swim", 3);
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
		// The else-if chain matters: after 3 becomes 2, the 2 branch is not also run in the same
		// call, so each crossing removes one lap.
		if (lapCounter == 3 && Other.gameObject.tag == "9") 
		{
			Debug.Log ("#9 ");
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
		else if (lapCounter == 2 && Other.gameObject.tag == "9") 
		{
			Debug.Log ("#9 ");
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
			// On the last lap only the finish line is shown; no waypoint or movement flag changes.
			Debug.Log ("#9 ");
			FinishLine.SetActive(true);
		}
		if (Other.gameObject.tag == "1") 
		{
			Debug.Log ("#1 ");
			DownwardMovement = false;
			Anim.SetFloat ("Swim",4);
			// Backward movement continues for one second, then SwimForward switches to forward.
			StartCoroutine (SwimForward ());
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
			// Sets the static panel counter to 2, the same value StaminaScript sets when stamina
			// runs out.
			StylePanelOn.panelCounter = 2;
		}
	}

}
