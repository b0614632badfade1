/*
 * Moves a player-driven swimmer. Update turns how long the static ButtonPressed flag has been set
 * into a speed of 6 for short bursts, 5 by default and 1 after two idle seconds in a Butterfly
 * stroke state, then calls Translate for each set direction flag. OnTriggerEnter switches
 * direction flags and the "Swim" float per tag and keeps only WayPoints[n] active for tags "2" to
 * "8". It activates FinishLine on tag "9" and, on EndLine, fills the StylePanelOn and ChannelCount
 * counters if they are still 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ButterFlyPlayer : MonoBehaviour
{
	public GameObject FinishLine;
	public GameObject[] WayPoints = new GameObject[9]; 
	public Animator Anim;
	public bool ForwardMovement;
	public bool BackwardMovement;
	public bool DownwardMovement;
	public bool UpwardMovement;
	/// <summary>
	/// Static, so it is shared by every instance and can be set from other classes; Update clears
	/// it after 0.25 s of press.
	/// </summary>
	public static bool ButtonPressed;
	public static bool EndGame;
	private GameManager GM;
	public float speed;
	public float Time2;
	public float Time1;

	void Start ()
	{
		Anim = GetComponent<Animator> ();
		Anim.enabled = true;
		EndGame = false;
	}

	IEnumerator SwimBackward()
	{
		yield return new WaitForSeconds(1f);
		ForwardMovement = false;
		BackwardMovement = true;
	}

	void Update ()
	{
		// Time2 is reset on every frame without a press. Example at 60 frames per second: a held
		// press gives about 15 frames at speed 6 while Time2 climbs to 0.25, then the last branch
		// clears ButtonPressed and speed returns to 5.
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
		// Reached only after 2 s with no press; speed 1 and the idle request apply only while a
		// Butterfly stroke state plays, and otherwise speed keeps its earlier value.
		if (Time1 >= 2f && Time2 == 0f)
		{
			if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Forward-Butterfly"))
			{
				Anim.SetBool ("CanForwardIdeal", true);
				speed = 1f;
			}
			else if (Anim.GetCurrentAnimatorStateInfo(0).IsName("Backward-Butterfly"))
			{
				Anim.SetBool ("CanBackwardIdeal", true);
				speed = 1f;
			}
		}
		else if(Time2 <= 0.25f && Time2 != 0f)
		{
			// During the first 0.25 s of a press, speed is 6 and the idle request of the idle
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
			// This branch also runs on each frame with no press during the first 2 s, which holds
			// speed at 5 between bursts.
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
			DownwardMovement = false;
			// Horizontal motion stops at once and resumes, backwards, only when SwimBackward runs
			// one second later.
			ForwardMovement = false;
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
		if (Other.gameObject.tag == "9") {
			Debug.Log ("#9 ");
			FinishLine.SetActive(true);
		}
		// Each counter gets 1 only if it still holds 0.
		if (Other.gameObject.tag == "EndLine") {
			if (StylePanelOn.panelCounter == 0) StylePanelOn.panelCounter = 1;
			if (ChannelCount.channelCounter == 0) ChannelCount.channelCounter = 1;
		}
	}
}
