/*
 * Moves a swimmer at a fixed speed along whichever direction flags are set, with no button timing.
 * Tagged triggers switch those flags and the "Swim" animator float, and they set the single active
 * waypoint through ShowWayPoint. Tag "9" activates FinishLine, and EndLine fills two shared static
 * counters.
 */
using UnityEngine;
using System.Collections;

public class ButterFlyAI : MonoBehaviour
{
	public GameObject FinishLine;
	public GameObject[] WayPoints = new GameObject[9];
	public Animator Anim;
	public bool ForwardMovement;
	public bool BackwardMovement;
	public bool DownwardMovement;
	public bool UpwardMovement;
	public bool ButtonPressed;
	public static bool EndGame;
	private GameManager GM;
	/// <summary>
	/// Not assigned anywhere in this class, so Update moves at the inspector value.
	/// </summary>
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

	/// <summary>
	/// Every one of the nine entries is written, so only WayPoints[index] ends up active; an index
	/// outside 0 to 8 turns them all off, and all nine slots must be filled.
	/// </summary>
	void ShowWayPoint (int index)
	{
		for (int i = 0; i < 9; i++) {
			WayPoints [i].SetActive (i == index);
		}
	}

	void OnTriggerEnter (Collider Other)
	{
		if (Other.gameObject.tag == "2") {
			Debug.Log ("#2 ");
			DownwardMovement = false;
			ShowWayPoint (2);
		}
		if (Other.gameObject.tag == "3") {
			Debug.Log ("#3 ");
			UpwardMovement = true;
			Anim.SetFloat ("Swim", 1f);
			ShowWayPoint (3);
		}
		if (Other.gameObject.tag == "4") {
			Debug.Log ("#4 ");
			UpwardMovement = false;
			ShowWayPoint (4);
		}
		if (Other.gameObject.tag == "5") {
			Debug.Log ("#5 ");
			DownwardMovement = true;
			ShowWayPoint (5);
		}
		if (Other.gameObject.tag == "6") {
			Debug.Log ("#6 ");
			DownwardMovement = false;
			// Horizontal motion stops at once, and SwimBackward turns on backward motion one
			// second later.
			ForwardMovement = false;
			Anim.SetFloat ("Swim", 2f);
			StartCoroutine (SwimBackward ());
			ShowWayPoint (6);
		}
		if (Other.gameObject.tag == "7") {
			Debug.Log ("#7 ");
			UpwardMovement = true;
			ShowWayPoint (7);
		}
		if (Other.gameObject.tag == "8") {
			Debug.Log ("#8 ");
			UpwardMovement = false;
			Anim.SetFloat ("Swim", 3f);
			ShowWayPoint (8);
		}
		// There is no lap counting here, so the first tag "9" entry activates FinishLine.
		if (Other.gameObject.tag == "9") {
			Debug.Log ("#9 ");
			FinishLine.SetActive(true);
		}
		// These static values select panel 2 and channel 2. The player versions write 1 instead,
		// and only the first swimmer to reach EndLine sets the value.
		if (Other.gameObject.tag == "EndLine") {
			if (StylePanelOn.panelCounter == 0) StylePanelOn.panelCounter = 2;
			if (ChannelCount.channelCounter == 0) ChannelCount.channelCounter = 2;
		}
	}
}
