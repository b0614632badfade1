/*
 * Reads a lap count from PlayerPrefs at Start. Each frame, Update turns the static ButtonPressed
 * timing into a speed of 6, 5 or 1 and moves along the set direction flags. OnTriggerEnter drives
 * a loop of tagged triggers. Tags "1" to "8" set direction flags, may set the "Swim" float and
 * keep only WayPoints[n] active for tag n. Tag "9" reopens WayPoints[0] until lapCounter reaches 1
 * and then activates FinishLine, and tag "1" starts the next length forward.
 */
using UnityEngine;
using System.Collections;

public class ButterFlyPlayerLaps : MonoBehaviour
{
	public GameObject FinishLine;
	/// <summary>
	/// OnTriggerEnter writes indexes 0 to 8 directly, so all nine inspector slots must be filled.
	/// </summary>
	public GameObject[] WayPoints = new GameObject[9]; 
	public Animator Anim;
	public bool ForwardMovement;
	public bool BackwardMovement;
	public bool DownwardMovement;
	public bool UpwardMovement;
	/// <summary>
	/// Static, so it is shared by every instance; Update clears it once a press passes 0.25 s.
	/// </summary>
	public static bool ButtonPressed;
	public static bool EndGame;
	private GameManager GM;
	public float speed;
	public float Time2;
	public float Time1;
	private int lapCounter;

	void Start ()
	{
		Anim = GetComponent<Animator> ();
		Anim.enabled = true;
		EndGame = false;
		// GetInt returns 0 for an absent key; only 3, 2 and 1 match the lap branches below.
		lapCounter = PlayerPrefs.GetInt ("LapCounter");
	}

	IEnumerator SwimBackward()
	{
		yield return new WaitForSeconds(1f);
		ForwardMovement = false;
		BackwardMovement = true;
	}

	/// <summary>
	/// Started by tag "1", it switches from backward to forward motion one second later, mirroring
	/// SwimBackward.
	/// </summary>
	IEnumerator SwimForward()
	{
		yield return new WaitForSeconds(1f);
		ForwardMovement = true;
		BackwardMovement = false;
	}

	void Update ()
	{
		if (ButtonPressed == true)
		{
			Time2 += Time.deltaTime;
			Time1 = 0f;
		}
		else
		{
			Time1 += Time.deltaTime;
			Time2 = 0f;
		}
		// The idle check matches the FreeStyle state names, so speed 1 and the idle requests apply
		// only while one of those states plays; in any other state speed stays at the 5 set on
		// earlier frames.
		if (Time1 >= 2f && Time2 == 0f)
		{
			if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-FreeStyle"))
			{
				Anim.SetBool ("CanForwardIdeal", true);
				speed = 1f;
			}
			else if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-FreeStyle"))
			{
				Anim.SetBool ("CanBackwardIdeal", true);
				speed = 1f;
			}
		}
		else if(Time2 <= 0.25f && Time2 != 0f)
		{
			// During the first 0.25 s of a press, speed is 6 and the idle request for the idle
			// state now playing is withdrawn.
			speed = 6f;
			if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-Ideal"))
			{
				Anim.SetBool ("CanForwardIdeal", false);
			}
			else if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-Ideal"))
			{
				Anim.SetBool ("CanBackwardIdeal", false);
			}
		}
		else
		{
			// Runs after a press passes 0.25 s and on each frame with no press during the first 2
			// s, so speed sits at 5 between bursts.
			Time2 = 0f;
			speed = 5f;
			ButtonPressed = false;
		}
		if (ForwardMovement == true)
			transform.Translate (Vector3.forward * Time.deltaTime * speed);

		if (BackwardMovement == true) {
			transform.Translate (Vector3.back * Time.deltaTime * speed);
		}

		if (DownwardMovement == true) {
			transform.Translate (Vector3.down * Time.deltaTime * speed);
		}
		if (UpwardMovement == true) {
			transform.Translate (Vector3.up * Time.deltaTime * speed);
		}
	}

	void OnTriggerEnter (Collider Other)
	{
		if (Other.gameObject.tag == "2") {
			Debug.Log ("#2 ");
			DownwardMovement = false;
			WayPoints [0].SetActive (false);
			WayPoints [1].SetActive (false);
			WayPoints [2].SetActive (true);
			WayPoints [3].SetActive (false);
			WayPoints [4].SetActive (false);
			WayPoints [5].SetActive (false);
			WayPoints [6].SetActive (false);
			WayPoints [7].SetActive (false);
			WayPoints [8].SetActive (false);
		}
		if (Other.gameObject.tag == "3") {
			Debug.Log ("#3 ");
			UpwardMovement = true;
			Anim.SetFloat ("Swim", 1f);
			WayPoints [0].SetActive (false);
			WayPoints [1].SetActive (false);
			WayPoints [2].SetActive (false);
			WayPoints [3].SetActive (true);
			WayPoints [4].SetActive (false);
			WayPoints [5].SetActive (false);
			WayPoints [6].SetActive (false);
			WayPoints [7].SetActive (false);
			WayPoints [8].SetActive (false);
		}
		if (Other.gameObject.tag == "4") {
			Debug.Log ("#4 ");
			UpwardMovement = false;
			WayPoints [0].SetActive (false);
			WayPoints [1].SetActive (false);
			WayPoints [2].SetActive (false);
			WayPoints [3].SetActive (false);
			WayPoints [4].SetActive (true);
			WayPoints [5].SetActive (false);
			WayPoints [6].SetActive (false);
			WayPoints [7].SetActive (false);
			WayPoints [8].SetActive (false);
		}
		if (Other.gameObject.tag == "5") {
			Debug.Log ("#5 ");
			DownwardMovement = true;
			WayPoints [0].SetActive (false);
			WayPoints [1].SetActive (false);
			WayPoints [2].SetActive (false);
			WayPoints [3].SetActive (false);
			WayPoints [4].SetActive (false);
			WayPoints [5].SetActive (true);
			WayPoints [6].SetActive (false);
			WayPoints [7].SetActive (false);
			WayPoints [8].SetActive (false);
		}
		if (Other.gameObject.tag == "6") {
			Debug.Log ("#6 ");
			// ForwardMovement is not cleared here, so forward motion continues through
			// SwimBackward's one-second wait.
			DownwardMovement = false;
			Anim.SetFloat ("Swim", 2f);
			StartCoroutine (SwimBackward ());
			WayPoints [0].SetActive (false);
			WayPoints [1].SetActive (false);
			WayPoints [2].SetActive (false);
			WayPoints [3].SetActive (false);
			WayPoints [4].SetActive (false);
			WayPoints [5].SetActive (false);
			WayPoints [6].SetActive (true);
			WayPoints [7].SetActive (false);
			WayPoints [8].SetActive (false);
		}
		if (Other.gameObject.tag == "7") {
			Debug.Log ("#7 ");
			UpwardMovement = true;
			WayPoints [0].SetActive (false);
			WayPoints [1].SetActive (false);
			WayPoints [2].SetActive (false);
			WayPoints [3].SetActive (false);
			WayPoints [4].SetActive (false);
			WayPoints [5].SetActive (false);
			WayPoints [6].SetActive (false);
			WayPoints [7].SetActive (true);
			WayPoints [8].SetActive (false);
		}
		if (Other.gameObject.tag == "8") {

			Debug.Log ("#8 ");
			UpwardMovement = false;
			Anim.SetFloat ("Swim", 3f);
			WayPoints [0].SetActive (false);
			WayPoints [1].SetActive (false);
			WayPoints [2].SetActive (false);
			WayPoints [3].SetActive (false);
			WayPoints [4].SetActive (false);
			WayPoints [5].SetActive (false);
			WayPoints [6].SetActive (false);
			WayPoints [7].SetActive (false);
			WayPoints [8].SetActive (true);
		}

		// lapCounter starts from the saved "LapCounter" and goes down one step per tag "9".
		if (lapCounter == 3) {
			// Example: a saved value of 2 skips this branch, the first tag "9" then reopens
			// WayPoints[0] and sets 1, and the second activates FinishLine; a value of 0 or above
			// 3 matches no branch.
			if (Other.gameObject.tag == "9") {
				Debug.Log ("#9 ");
				DownwardMovement = true;
				WayPoints [0].SetActive (true);
				WayPoints [1].SetActive (false);
				WayPoints [2].SetActive (false);
				WayPoints [3].SetActive (false);
				WayPoints [4].SetActive (false);
				WayPoints [5].SetActive (false);
				WayPoints [6].SetActive (false);
				WayPoints [7].SetActive (false);
				WayPoints [8].SetActive (false);
				lapCounter = 2;
			}
		}

		// Tag "9" while lapCounter is 2 re-arms waypoint 0 for another length and moves to the
		// final-lap state.
		else if (lapCounter == 2 && Other.gameObject.tag == "9") {
			Debug.Log ("#9 ");
			DownwardMovement = true;
			WayPoints [0].SetActive (true);
			WayPoints [1].SetActive (false);
			WayPoints [2].SetActive (false);
			WayPoints [3].SetActive (false);
			WayPoints [4].SetActive (false);
			WayPoints [5].SetActive (false);
			WayPoints [6].SetActive (false);
			WayPoints [7].SetActive (false);
			WayPoints [8].SetActive (false);
			lapCounter = 1;
		}

		else if (lapCounter == 1) {
			// lapCounter stays 1 here, so each later tag "9" entry activates FinishLine again.
			if (Other.gameObject.tag == "9") {
				Debug.Log ("#9 ");
				FinishLine.SetActive(true);
			}
		}

		if (Other.gameObject.tag == "1") {
			Debug.Log ("#1 ");
			DownwardMovement = false;
			Anim.SetFloat ("Swim", 4f);
			// Tag "1" is checked after the lap chain and ends the downward movement that tag "9"
			// started; forward motion resumes one second later.
			StartCoroutine (SwimForward ());
			WayPoints [0].SetActive (false);
			WayPoints [1].SetActive (true);
			WayPoints [2].SetActive (false);
			WayPoints [3].SetActive (false);
			WayPoints [4].SetActive (false);
			WayPoints [5].SetActive (false);
			WayPoints [6].SetActive (false);
			WayPoints [7].SetActive (false);
			WayPoints [8].SetActive (false);
		}
		if (Other.gameObject.tag == "EndLine") {
			// Set to 1 on every EndLine entry, without checking the current value.
			StylePanelOn.panelCounter = 1;
		}
	}
}
