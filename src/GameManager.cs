/*
 * Runs a race's UI: Play enables the player and AI swim scripts found by tag, Pause and Resume
 * toggle Time.timeScale, and Update shows the win or lose screen once the player script's static
 * EndGame flag is set.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameManager : MonoBehaviour
{
	public GameObject StartingObject;
	public GameObject WinScreen;
	public GameObject LoseScreen;
	public GameObject PauseScreen;
	private FreeStyleSwimScript FFPlayer;
	private FreeStyleAIScript FFAI;
	private GameObject Player;
	private GameObject[] AI;


    // Use this for initialization
    void Start()
    {
		WinScreen.SetActive (false);
		LoseScreen.SetActive (false);
		Player = GameObject.FindGameObjectWithTag ("Player");
		AI = GameObject.FindGameObjectsWithTag ("AI");
		// Time.timeScale persists across scene loads, so a pause left at 0 elsewhere is undone
		// here.
		Time.timeScale = 1;	
		// The result code is static as well, and only the first swimmer at the EndLine sets it.
		ChannelCount.channelCounter = 0;
    }

	public void PausePressed()
	{
		Time.timeScale = 0;
		PauseScreen.SetActive (true);
	}
	public void ResumePressed()
	{
		Time.timeScale = 1;
		PauseScreen.SetActive (false);
	}


	public void PlayPressed() 
	{
		StartingObject.SetActive (false);
		Player.GetComponent<FreeStyleSwimScript>().enabled = true;
		for (int i = 0; i < AI.Length; i++)
		{
			AI[i].GetComponent<FreeStyleAIScript> ().enabled = true;
		}

	}

    // Update is called once per frame
    void Update()
    {
		if (FreeStyleSwimScript.EndGame == true) 
		{
			// Code 1 shows the win screen and 2 the lose screen; any other value hides both.
			WinScreen.SetActive (ChannelCount.channelCounter == 1);
			LoseScreen.SetActive (ChannelCount.channelCounter == 2);
		}
    }

	public void ResetAfterWin() 
	{
		WinScreen.SetActive (false);
		LoseScreen.SetActive (false);
		Time.timeScale = 1;
		// Clearing EndGame stops Update from reapplying the screens on the next frame.
		FreeStyleSwimScript.EndGame = false;

	} 
}
