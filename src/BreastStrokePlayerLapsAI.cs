/*
 * Moves a swimmer every frame with Translate along its local axes, using four direction flags that
 * the trigger handler and two one-second coroutines switch on and off. Update turns how long the
 * static ButtonPressed flag has been set, or left unset, into a speed and into animator idle
 * requests. OnTriggerEnter reacts to tagged trigger volumes. Tags "1" to "8" set direction flags,
 * may change the "Swim" animator float and leave only WayPoints[n] active for tag n. Tag "9"
 * counts lapCounter down and, in its last state, activates FinishLine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Swimmer that follows trigger waypoints tagged "1" to "9", with speed set by button-press timing
/// and the current animation state. lapCounter starts from the saved "LapCounter", and only this
/// class's own trigger code changes it after that.
/// </summary>
public class BreastStrokePlayerLapsAI : MonoBehaviour
{
	public GameObject FinishLine;
	/// <summary>
	/// OnTriggerEnter switches indexes 0 to 8, so all nine slots must be filled in the inspector or
	/// those calls fail; the inspector array replaces this nine-slot default.
	/// </summary>
	public GameObject[] WayPoints = new GameObject[9];
	public Animator Anim;
	public bool ForwardMovement;
	public bool BackwardMovement;
	public bool DownwardMovement;
	public bool UpwardMovement;
	/// <summary>
	/// Static, so one value is shared by every instance and can be set without a reference; Update
	/// clears it itself once a press has run past 0.25 s.
	/// </summary>
	public static bool ButtonPressed;
	public static bool EndGame;
	private GameManager GM;
	public float speed;
	/// <summary>
	/// Time2 counts seconds of the current press and is reset only by Update's last branch; Time1
	/// counts seconds without a press, and any press sets it back to 0.
	/// </summary>
	public float Time2;
	public float Time1;

	private int lapCounter;

	void Start ()
	{
		Anim = GetComponent<Animator> ();
		Anim.enabled = true;
		EndGame = false;
		// GetInt returns 0 when the key is absent, and only the values 3, 2 and 1 match the tag
		// "9" branches, so any other value makes tag "9" do nothing.
		lapCounter = PlayerPrefs.GetInt ("LapCounter");
	}

	/// <summary>
	/// ForwardMovement stays set during the one-second wait, so the swimmer keeps moving forward
	/// until the switch to backward.
	/// </summary>
	IEnumerator SwimBackward()
	{
		yield return new WaitForSeconds(1f);
		ForwardMovement = false;
		BackwardMovement = true;
	}

	IEnumerator SwimForward()
	{
		yield return new WaitForSeconds(1f);
		ForwardMovement = true;
		BackwardMovement = false;
	}

	void Update ()
	{
		// Example at 60 frames per second: each frame of a press adds about 0.0167 s to Time2, so
		// the speed of 6 below holds for about 15 frames, roughly 1.5 units, before the last
		// branch ends the burst.
		if (ButtonPressed == true) {
			Time2 += Time.deltaTime;
			Time1 = 0f;
		} else {
			Time1 += Time.deltaTime;
		}
		// After 2 s with no press, the idle animation is requested and speed drops to 1, but only
		// while the forward or backward stroke state is playing; in any other state speed keeps
		// its earlier value.
		if(Time1 >= 2f && Time2 == 0f)
		{
			if (Anim.GetCurrentAnimatorStateInfo (0).IsName ("Forward-FreeStyle")) {
				Anim.SetBool ("CanForwardIdeal", true);
				speed = 1f;
			} else if (Anim.GetCurrentAnimatorStateInfo (0).IsName ("Backward-FreeStyle")) {
				Anim.SetBool ("CanBackwardIdeal", true);
				speed = 1f;
			}
		}
		else if (Time2 <= 0.25f && Time2 != 0f) {
			// Within the first 0.25 s of a press, speed is 6 and the idle request for whichever
			// idle state is playing is withdrawn.
			speed = 6;
			if (Anim.GetCurrentAnimatorStateInfo (0).IsName ("Forward-Ideal")) {
				Anim.SetBool ("CanForwardIdeal", false);
			} else if (Anim.GetCurrentAnimatorStateInfo (0).IsName ("Backward-Ideal")) {
				Anim.SetBool ("CanBackwardIdeal", false);
			}
		} else
        {
			// Reached once Time2 passes 0.25, or when nothing is pressed and 2 s have not yet
			// passed; clearing Time2 and ButtonPressed lets the next press start a fresh burst,
			// and speed keeps its last value.
			Time2 = 0f;
			speed = speed;
			ButtonPressed = false;
		}
		if (ForwardMovement == true) {
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
		}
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

		// The three lap branches form one if/else chain, so the 3-to-2 step cannot fall through to
		// the 2-to-1 step in the same call. Example: a saved value of 3 needs three tag "9"
		// entries, the first two reopening WayPoints[0] and the third activating FinishLine.
		if (lapCounter == 3) {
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

		// Tag "9" while lapCounter is 2 re-activates waypoint 0 and drops the counter to 1.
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
			// lapCounter is not changed here, so every later tag "9" entry activates FinishLine
			// again.
			if (Other.gameObject.tag == "9") {
				Debug.Log ("#9 ");
				FinishLine.SetActive(true);
			}
		}

		if (Other.gameObject.tag == "1") {
			Debug.Log ("#1 ");
			DownwardMovement = false;
			Anim.SetFloat ("Swim", 4f);
			// Downward movement stops at once, and SwimForward swaps backward for forward motion
			// one second later.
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
			if (Other.gameObject.tag == "EndLine")
			{
			StylePanelOn.panelCounter = 2;
		}
	}
}
