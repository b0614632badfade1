using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives a custom-race menu: buttons toggle which AnimActive panel is shown, while Update reads
/// the opponent, lap and difficulty labels every frame and stores them in PlayerPrefs and static
/// fields for the race scene to read.
/// </summary>
public class CustomControlls : MonoBehaviour

{

	public GameObject customPanel;
	AnimActive customPanelAnim;

	public GameObject opponentsPanel;
	AnimActive opponentsPanelAnim;

	public GameObject lapPanel;
	AnimActive lapPanelAnim;

	public GameObject difficultyPanel;
	AnimActive difficultyPanelAnim;

	/// <summary>
	/// The static counters mirror the PlayerPrefs keys written below, so code running in the same
	/// session can read them without loading preferences.
	/// </summary>
	public static int countSett;
	public static int opponentCounter;
	public static int lapCounter;
	public static int difficultyCounter;


	// Use this for initialization
	void Start ()
	{
		customPanelAnim = customPanel.GetComponent<AnimActive> ();
		opponentsPanelAnim = opponentsPanel.GetComponent<AnimActive> ();
		lapPanelAnim = lapPanel.GetComponent<AnimActive> ();
		difficultyPanelAnim = difficultyPanel.GetComponent<AnimActive> ();
		// Only the main custom panel starts shown; AnimActive copies swiped into its Animator
		// "Act" bool on each frame.
		customPanelAnim.swiped = true;
	}

	// Update is called once per frame
	void Update ()
	{

		
		// Objects tagged OppCount, LapCount and DiffCount, each with a Text, must exist while this
		// runs; text that matches none of the listed values leaves the stored setting unchanged.
		if (GameObject.FindGameObjectWithTag ("OppCount").GetComponent<Text> ().text == "1") 
		{
			opponentCounter = 1;
			PlayerPrefs.SetInt ("OpponentCounter", opponentCounter);
		}
		if (GameObject.FindGameObjectWithTag ("OppCount").GetComponent<Text> ().text == "2") 
		{
			opponentCounter = 2;
			PlayerPrefs.SetInt ("OpponentCounter", opponentCounter);
		}
		if (GameObject.FindGameObjectWithTag ("OppCount").GetComponent<Text> ().text == "3") 
		{
			opponentCounter = 3;
			PlayerPrefs.SetInt ("OpponentCounter", opponentCounter);
		}
		if (GameObject.FindGameObjectWithTag ("LapCount").GetComponent<Text> ().text == "1") 
		{
			lapCounter = 1;
			PlayerPrefs.SetInt ("LapCounter", lapCounter);
			print ("1");
		}
		if (GameObject.FindGameObjectWithTag ("LapCount").GetComponent<Text> ().text == "2") 
		{
			lapCounter = 2;
			PlayerPrefs.SetInt ("LapCounter", lapCounter);
			print ("2");
		}
		if (GameObject.FindGameObjectWithTag ("LapCount").GetComponent<Text> ().text == "3") 
		{
			lapCounter = 3;
			PlayerPrefs.SetInt ("LapCounter", lapCounter);
			print ("3");
		}
		// Difficulty is stored as a number: "Easy" 1, "Normal" 2, "Hard" 3.
		if (GameObject.FindGameObjectWithTag ("DiffCount").GetComponent<Text> ().text == "Easy") 
		{
			difficultyCounter = 1;
			PlayerPrefs.SetInt ("DifficultyCounter", difficultyCounter);
		}
		if (GameObject.FindGameObjectWithTag ("DiffCount").GetComponent<Text> ().text == "Normal") 
		{
			difficultyCounter = 2;
			PlayerPrefs.SetInt ("DifficultyCounter", difficultyCounter);
		}
		if (GameObject.FindGameObjectWithTag ("DiffCount").GetComponent<Text> ().text == "Hard") 
		{
			difficultyCounter = 3;
			PlayerPrefs.SetInt ("DifficultyCounter", difficultyCounter);
		}

	}

	/// <summary>
	/// Each sub-panel action hides the main panel and shows one sub-panel; BackAct reverses all
	/// three.
	/// </summary>
	public void OpposeAct() 
	{
		customPanelAnim.swiped = false;	
		opponentsPanelAnim.swiped = true;
	}

	public void LapAct()
	{
		customPanelAnim.swiped = false;
		lapPanelAnim.swiped = true;

	}
	public void DiffAct()
	{
		customPanelAnim.swiped = false;
		difficultyPanelAnim.swiped = true;

	}
	public void BackAct()
	{
		opponentsPanelAnim.swiped = false;
		lapPanelAnim.swiped = false;
		difficultyPanelAnim.swiped = false;
		customPanelAnim.swiped = true;


	}
	/// <summary>
	/// Writes a fixed 1 to the "CountSett" preference, which the lap AI script reads in its Start.
	/// </summary>
	public void CountSet()
	{
		countSett = 1;
		PlayerPrefs.SetInt ("CountSett", countSett);
	}

}
