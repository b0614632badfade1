/*
 * Runs one race scene's flow. Start freezes time and reads the saved "CountSett" value to enable
 * either the plain or the Laps variant of each stroke script on the player and the three
 * opponents, and to decide how many opponents appear. Update then polls the static panelCounter
 * every frame: it shows the win, lose or pause panel and freezes time, or hides all three panels
 * for any other value. The public handlers set panelCounter, restore time, save a choice to
 * PlayerPrefs or load another scene.
 */
using UnityEngine;

public class StylePanelOn : MonoBehaviour 
{
	/// <summary>
	/// Public and static, so it is shared across instances, can be written from outside this class
	/// and keeps its value across scene loads. 1 means win, 2 lose and 3 pause; any other value
	/// means no panel. Start resets it to 0 so a value left from an earlier race does not reopen a
	/// panel.
	/// </summary>
	public static int panelCounter;
	
	public GameObject panelWin;
	public GameObject panelLose;
	public GameObject panelPause;
	
	bool pause = false;
	
	/// <summary>
	/// PlayerPrefs keys that NextButton writes its argument under: name when countSett is zero or
	/// less, name2 when it is one or more.
	/// </summary>
	public string name;
	public string name2;

	/// <summary>
	/// Saved "CountSett" value, read in Start. 0, which is also the result when the key was never
	/// saved, selects the plain stroke scripts with all three opponents. Any other value selects
	/// the Laps scripts with opponentCounter opponents.
	/// </summary>
	int countSett;
	/// <summary>
	/// Number of opponents shown in the Laps branch. Only the values 1, 2 and 3 change which
	/// opponents are active.
	/// </summary>
	int opponentCounter;

	public GameObject opponentPlayer1;
	public GameObject opponentPlayer2;
	public GameObject opponentPlayer3;

	/// <summary>
	/// Player object. It may carry any subset of the stroke scripts, so every access to one is
	/// null-checked.
	/// </summary>
	public GameObject plyr;

	/// <summary>
	/// Saved "Champ" value, 0 when unsaved. A value of at least 1 sends SeemChange to scene 5
	/// instead of 7.
	/// </summary>
	int champ;
			
	void Start () 
	{
		
		// An unsaved "OpponentCounter" keeps the default of 3.
		opponentCounter = 3;
		opponentCounter = PlayerPrefs.GetInt ("OpponentCounter", opponentCounter);
		
		panelCounter = 0;
		
		// The race starts frozen. Unity still calls Update while timeScale is 0, so the panels
		// keep responding. PauseTimeOff, RestartLevel or TimeOff must set it back to 1 before
		// scaled time advances again.
		Time.timeScale = 0;

		// Read once here. NextButton and SeemChange use this cached value, so a later change to
		// the saved key during this scene is not seen.
		champ = PlayerPrefs.GetInt ("Champ");
		
		countSett = PlayerPrefs.GetInt ("CountSett");
		// Only exactly 0 takes this branch; negative values fall to the Laps branch. Here
		// opponentCounter is ignored and all three opponents are shown.
		if (countSett == 0)
		{
			
			opponentPlayer1.SetActive (true);
			opponentPlayer2.SetActive (true);
			opponentPlayer3.SetActive (true);
			
			
			// For each stroke, the plain script is switched on and its Laps counterpart off, so
			// only one of the pair drives the player. GetComponent returns null when the object
			// lacks that script, and the check skips it.
			if(plyr.GetComponent<FreeStyleSwimScript>() != null)
			{
				plyr.GetComponent<FreeStyleSwimScript>().enabled = true;
			}

			if(plyr.GetComponent<FreeStyleSwimScriptLaps>() != null)
			{
				plyr.GetComponent<FreeStyleSwimScriptLaps>().enabled = false;
			}

			
			if(plyr.GetComponent<ButterFlyPlayer>() != null)
			{
				plyr.GetComponent<ButterFlyPlayer>().enabled = true;
			}
			
			if(plyr.GetComponent<ButterFlyPlayerLaps>() != null)
			{
				plyr.GetComponent<ButterFlyPlayerLaps>().enabled = false;
			}
			
			
			if(plyr.GetComponent<BreastStrokePlayer>() != null)
			{
				plyr.GetComponent<BreastStrokePlayer>().enabled = true;
			}
			
			if(plyr.GetComponent<BreastStrokePlayerLaps>() != null)
			{
				plyr.GetComponent<BreastStrokePlayerLaps>().enabled = false;
			}
			
			if(plyr.GetComponent<BackStrokePlayer>() != null)
			{
				plyr.GetComponent<BackStrokePlayer>().enabled = true;
			}
			
			if(plyr.GetComponent<BackStrokePlayerLaps>() != null)
			{
				plyr.GetComponent<BackStrokePlayerLaps>().enabled = false;
			}
			
			
			
			// The same plain-on, Laps-off pairing is applied to each opponent's AI scripts,
			// repeated below for opponents 2 and 3.
			if(opponentPlayer1.GetComponent<FreeStyleAIScript>() != null)
			{
				opponentPlayer1.GetComponent<FreeStyleAIScript>().enabled = true;
			}
			
			if(opponentPlayer1.GetComponent<FreeStyleSwimScriptLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<FreeStyleSwimScriptLapsAI>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<ButterFlyAI>() != null)
			{
				opponentPlayer1.GetComponent<ButterFlyAI>().enabled = true;
			}
			
			if(opponentPlayer1.GetComponent<ButterFlyPlayerLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<ButterFlyPlayerLapsAI>().enabled = false;
			}
			
			
			if(opponentPlayer1.GetComponent<BreastStrokeAI>() != null)
			{
				opponentPlayer1.GetComponent<BreastStrokeAI>().enabled = true;
			}
			
			if(opponentPlayer1.GetComponent<BreastStrokePlayerLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<BreastStrokePlayerLapsAI>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<BackStrokeAI>() != null)
			{
				opponentPlayer1.GetComponent<BackStrokeAI>().enabled = true;
			}
			
			if(opponentPlayer1.GetComponent<BackStrokePlayerLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<BackStrokePlayerLapsAI>().enabled = false;
			}
			
			
			
			if(opponentPlayer2.GetComponent<FreeStyleAIScript>() != null)
			{
				opponentPlayer2.GetComponent<FreeStyleAIScript>().enabled = true;
			}
			
			if(opponentPlayer2.GetComponent<FreeStyleSwimScriptLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<FreeStyleSwimScriptLapsAI>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<ButterFlyAI>() != null)
			{
				opponentPlayer2.GetComponent<ButterFlyAI>().enabled = true;
			}
			
			if(opponentPlayer2.GetComponent<ButterFlyPlayerLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<ButterFlyPlayerLapsAI>().enabled = false;
			}
			
			
			if(opponentPlayer2.GetComponent<BreastStrokeAI>() != null)
			{
				opponentPlayer2.GetComponent<BreastStrokeAI>().enabled = true;
			}
			
			if(opponentPlayer2.GetComponent<BreastStrokePlayerLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<BreastStrokePlayerLapsAI>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<BackStrokeAI>() != null)
			{
				opponentPlayer2.GetComponent<BackStrokeAI>().enabled = true;
			}
			
			if(opponentPlayer2.GetComponent<BackStrokePlayerLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<BackStrokePlayerLapsAI>().enabled = false;
			}
			
			
			
			if(opponentPlayer3.GetComponent<FreeStyleAIScript>() != null)
			{
				opponentPlayer3.GetComponent<FreeStyleAIScript>().enabled = true;
			}
			
			if(opponentPlayer3.GetComponent<FreeStyleSwimScriptLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<FreeStyleSwimScriptLapsAI>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<ButterFlyAI>() != null)
			{
				opponentPlayer3.GetComponent<ButterFlyAI>().enabled = true;
			}
			
			if(opponentPlayer3.GetComponent<ButterFlyPlayerLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<ButterFlyPlayerLapsAI>().enabled = false;
			}
			
			
			if(opponentPlayer3.GetComponent<BreastStrokeAI>() != null)
			{
				opponentPlayer3.GetComponent<BreastStrokeAI>().enabled = true;
			}
			
			if(opponentPlayer3.GetComponent<BreastStrokePlayerLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<BreastStrokePlayerLapsAI>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<BackStrokeAI>() != null)
			{
				opponentPlayer3.GetComponent<BackStrokeAI>().enabled = true;
			}
			
			if(opponentPlayer3.GetComponent<BackStrokePlayerLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<BackStrokePlayerLapsAI>().enabled = false;
			}
			
		}
		else
		{
			
			// Values other than 1, 2 or 3 match none of these checks, which leaves the opponents
			// in whatever active state the scene gave them. Example: a saved "OpponentCounter" of
			// 2 shows opponents 1 and 2 and hides opponent 3.
			if(opponentCounter == 1)
			{
				opponentPlayer1.SetActive (true);
				opponentPlayer2.SetActive (false);
				opponentPlayer3.SetActive (false);
			}
			
			
			if(opponentCounter == 2)
			{
				opponentPlayer1.SetActive (true);
				opponentPlayer2.SetActive (true);
				opponentPlayer3.SetActive (false);
				
			}
			
			
			if(opponentCounter == 3)
			{
				opponentPlayer1.SetActive (true);
				opponentPlayer2.SetActive (true);
				opponentPlayer3.SetActive (true);
			}
			
			
			// Mirror of the branch above: plain scripts off and Laps scripts on, first for the
			// player and then for each opponent. Hidden opponents still have their scripts
			// toggled, because GetComponent also finds components on inactive objects.
			if(plyr.GetComponent<FreeStyleSwimScript>() != null)
			{
				plyr.GetComponent<FreeStyleSwimScript>().enabled = false;
			}
			
			if(plyr.GetComponent<FreeStyleSwimScriptLaps>() != null)
			{
				plyr.GetComponent<FreeStyleSwimScriptLaps>().enabled = true;
			}
			
			
			if(plyr.GetComponent<ButterFlyPlayer>() != null)
			{
				plyr.GetComponent<ButterFlyPlayer>().enabled = false;
			}
			
			if(plyr.GetComponent<ButterFlyPlayerLaps>() != null)
			{
				plyr.GetComponent<ButterFlyPlayerLaps>().enabled = true;
			}
			
			
			if(plyr.GetComponent<BreastStrokePlayer>() != null)
			{
				plyr.GetComponent<BreastStrokePlayer>().enabled = false;
			}
			
			if(plyr.GetComponent<BreastStrokePlayerLaps>() != null)
			{
				plyr.GetComponent<BreastStrokePlayerLaps>().enabled = true;
			}
			
			if(plyr.GetComponent<BackStrokePlayer>() != null)
			{
				plyr.GetComponent<BackStrokePlayer>().enabled = false;
			}
			
			if(plyr.GetComponent<BackStrokePlayerLaps>() != null)
			{
				plyr.GetComponent<BackStrokePlayerLaps>().enabled = true;
			}
			
			
			
			if(opponentPlayer1.GetComponent<FreeStyleAIScript>() != null)
			{
				opponentPlayer1.GetComponent<FreeStyleAIScript>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<FreeStyleSwimScriptLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<FreeStyleSwimScriptLapsAI>().enabled = true;
			}
			
			if(opponentPlayer1.GetComponent<ButterFlyAI>() != null)
			{
				opponentPlayer1.GetComponent<ButterFlyAI>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<ButterFlyPlayerLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<ButterFlyPlayerLapsAI>().enabled = true;
			}
			
			
			if(opponentPlayer1.GetComponent<BreastStrokeAI>() != null)
			{
				opponentPlayer1.GetComponent<BreastStrokeAI>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<BreastStrokePlayerLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<BreastStrokePlayerLapsAI>().enabled = true;
			}
			
			if(opponentPlayer1.GetComponent<BackStrokeAI>() != null)
			{
				opponentPlayer1.GetComponent<BackStrokeAI>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<BackStrokePlayerLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<BackStrokePlayerLapsAI>().enabled = true;
			}
			
			
			
			if(opponentPlayer2.GetComponent<FreeStyleAIScript>() != null)
			{
				opponentPlayer2.GetComponent<FreeStyleAIScript>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<FreeStyleSwimScriptLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<FreeStyleSwimScriptLapsAI>().enabled = true;
			}
			
			if(opponentPlayer2.GetComponent<ButterFlyAI>() != null)
			{
				opponentPlayer2.GetComponent<ButterFlyAI>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<ButterFlyPlayerLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<ButterFlyPlayerLapsAI>().enabled = true;
			}
			
			
			if(opponentPlayer2.GetComponent<BreastStrokeAI>() != null)
			{
				opponentPlayer2.GetComponent<BreastStrokeAI>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<BreastStrokePlayerLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<BreastStrokePlayerLapsAI>().enabled = true;
			}
			
			if(opponentPlayer2.GetComponent<BackStrokeAI>() != null)
			{
				opponentPlayer2.GetComponent<BackStrokeAI>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<BackStrokePlayerLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<BackStrokePlayerLapsAI>().enabled = true;
			}
			
			
			
			if(opponentPlayer3.GetComponent<FreeStyleAIScript>() != null)
			{
				opponentPlayer3.GetComponent<FreeStyleAIScript>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<FreeStyleSwimScriptLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<FreeStyleSwimScriptLapsAI>().enabled = true;
			}
			
			if(opponentPlayer3.GetComponent<ButterFlyAI>() != null)
			{
				opponentPlayer3.GetComponent<ButterFlyAI>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<ButterFlyPlayerLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<ButterFlyPlayerLapsAI>().enabled = true;
			}
			
			
			if(opponentPlayer3.GetComponent<BreastStrokeAI>() != null)
			{
				opponentPlayer3.GetComponent<BreastStrokeAI>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<BreastStrokePlayerLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<BreastStrokePlayerLapsAI>().enabled = true;
			}
			
			if(opponentPlayer3.GetComponent<BackStrokeAI>() != null)
			{
				opponentPlayer3.GetComponent<BackStrokeAI>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<BackStrokePlayerLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<BackStrokePlayerLapsAI>().enabled = true;
			}
		}
		
	}
	
	/// <summary>
	/// Runs every frame, so the chosen branch repeats all its work on each frame for as long as
	/// panelCounter keeps its value.
	/// </summary>
	void Update () 
	{	
		// Win: every opponent script, plain and Laps, is disabled so the opponents stop. The
		// player's scripts are left as they are.
		if (panelCounter == 1)
		{
			panelWin.SetActive (true);
			
			// For each of the three opponents, the plain AI scripts are handled first and then the
			// Laps AI scripts. Whichever of them are present end up disabled.
			if(opponentPlayer1.GetComponent<FreeStyleAIScript>() != null)
			{
				opponentPlayer1.GetComponent<FreeStyleAIScript>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<ButterFlyAI>() != null)
			{
				opponentPlayer1.GetComponent<ButterFlyAI>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<BreastStrokeAI>() != null)
			{
				opponentPlayer1.GetComponent<BreastStrokeAI>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<BackStrokeAI>() != null)
			{
				opponentPlayer1.GetComponent<BackStrokeAI>().enabled = false;
			}
			
			
			if(opponentPlayer1.GetComponent<FreeStyleSwimScriptLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<FreeStyleSwimScriptLapsAI>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<ButterFlyPlayerLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<ButterFlyPlayerLapsAI>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<BreastStrokePlayerLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<BreastStrokePlayerLapsAI>().enabled = false;
			}
			
			if(opponentPlayer1.GetComponent<BackStrokePlayerLapsAI>() != null)
			{
				opponentPlayer1.GetComponent<BackStrokePlayerLapsAI>().enabled = false;
			}
			
			
			
			if(opponentPlayer2.GetComponent<FreeStyleAIScript>() != null)
			{
				opponentPlayer2.GetComponent<FreeStyleAIScript>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<ButterFlyAI>() != null)
			{
				opponentPlayer2.GetComponent<ButterFlyAI>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<BreastStrokeAI>() != null)
			{
				opponentPlayer2.GetComponent<BreastStrokeAI>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<BackStrokeAI>() != null)
			{
				opponentPlayer2.GetComponent<BackStrokeAI>().enabled = false;
			}
			
			
			if(opponentPlayer2.GetComponent<FreeStyleSwimScriptLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<FreeStyleSwimScriptLapsAI>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<ButterFlyPlayerLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<ButterFlyPlayerLapsAI>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<BreastStrokePlayerLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<BreastStrokePlayerLapsAI>().enabled = false;
			}
			
			if(opponentPlayer2.GetComponent<BackStrokePlayerLapsAI>() != null)
			{
				opponentPlayer2.GetComponent<BackStrokePlayerLapsAI>().enabled = false;
			}
			
			
			
			if(opponentPlayer3.GetComponent<FreeStyleAIScript>() != null)
			{
				opponentPlayer3.GetComponent<FreeStyleAIScript>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<ButterFlyAI>() != null)
			{
				opponentPlayer3.GetComponent<ButterFlyAI>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<BreastStrokeAI>() != null)
			{
				opponentPlayer3.GetComponent<BreastStrokeAI>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<BackStrokeAI>() != null)
			{
				opponentPlayer3.GetComponent<BackStrokeAI>().enabled = false;
			}
			
			
			if(opponentPlayer3.GetComponent<FreeStyleSwimScriptLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<FreeStyleSwimScriptLapsAI>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<ButterFlyPlayerLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<ButterFlyPlayerLapsAI>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<BreastStrokePlayerLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<BreastStrokePlayerLapsAI>().enabled = false;
			}
			
			if(opponentPlayer3.GetComponent<BackStrokePlayerLapsAI>() != null)
			{
				opponentPlayer3.GetComponent<BackStrokePlayerLapsAI>().enabled = false;
			}
			
			
			
			
			
			
			// Freezes time after the panel is shown. It stays 0 until a handler sets it back to 1.
			Time.timeScale = 0;
			
		}
		
		else if (panelCounter == 2)
		{
			// Lose: the mirror case, which disables every player script and leaves the opponents'
			// scripts untouched.
			panelLose.SetActive (true);
			
			if(plyr.GetComponent<FreeStyleSwimScript>() != null)
			{
				plyr.GetComponent<FreeStyleSwimScript>().enabled = false;
			}
			
			if(plyr.GetComponent<ButterFlyPlayer>() != null)
			{
				plyr.GetComponent<ButterFlyPlayer>().enabled = false;
			}
			
			if(plyr.GetComponent<BreastStrokePlayer>() != null)
			{
				plyr.GetComponent<BreastStrokePlayer>().enabled = false;
			}
			
			if(plyr.GetComponent<BackStrokePlayer>() != null)
			{
				plyr.GetComponent<BackStrokePlayer>().enabled = false;
			}
			
			if(plyr.GetComponent<FreeStyleSwimScriptLaps>() != null)
			{
				plyr.GetComponent<FreeStyleSwimScriptLaps>().enabled = false;
			}
			
			if(plyr.GetComponent<ButterFlyPlayerLaps>() != null)
			{
				plyr.GetComponent<ButterFlyPlayerLaps>().enabled = false;
			}
			
			if(plyr.GetComponent<BreastStrokePlayerLaps>() != null)
			{
				plyr.GetComponent<BreastStrokePlayerLaps>().enabled = false;
			}
			
			if(plyr.GetComponent<BackStrokePlayerLaps>() != null)
			{
				plyr.GetComponent<BackStrokePlayerLaps>().enabled = false;
			}
			
			
			
			Time.timeScale = 0;
			
		}
		
		
		else if (panelCounter == 3)
		{
			// Pause only shows the panel and freezes time. No scripts are disabled, so clearing
			// panelCounter through PauseTimeOff lets the race carry on from where it stopped.
			panelPause.SetActive (true);
			
			Time.timeScale = 0;
			
		}
		
		else 
		{
			// Any other value, including 0 after PauseTimeOff or TimeOff, hides all three panels
			// on the next frame.
			panelWin.SetActive (false);
			panelLose.SetActive (false);
			panelPause.SetActive (false);
			
		}
	}
	
	
	/// <summary>
	/// Resumes from the pause panel by setting time back to 1 and panelCounter to 0. Update turns
	/// that into hiding the panels.
	/// </summary>
	public void PauseTimeOff ()
	{
		
		Time.timeScale = 1;
		panelCounter = 0;
		
	}

	/// <summary>
	/// Only restores time. panelCounter is not touched here; Start sets it back to 0 whenever this
	/// component starts again.
	/// </summary>
	public void RestartLevel ()
	{
		
		Time.timeScale = 1;
		
	}
	
	
	/// <summary>
	/// Sets the pause state. Update shows the panel and freezes time on its next run.
	/// </summary>
	public void PauseOn ()
	{
		panelCounter = 3;
	}
	
	
	
	/// <summary>
	/// Saves num under one of two keys chosen by countSett. Exactly one write happens, because the
	/// two checks together cover every integer.
	/// </summary>
	public void NextButton (int num)
	{
		if(champ >= 1)
		{
			print ("###");
		}
		
		if(countSett >= 1)
		{
			PlayerPrefs.SetInt (name2, num);
		}	
		if(countSett <= 0)
		{
			PlayerPrefs.SetInt (name, num);
		}
	}
	
	
	/// <summary>
	/// Like PauseTimeOff, restores time and clears the panel state. It also destroys the scene
	/// object that GameObject.Find locates by the name "Click".
	/// </summary>
	public void TimeOff ()
	{	
		Time.timeScale = 1;
		
		panelCounter = 0;
		
		Destroy (GameObject.Find ("Click"));
	}
	
	
	/// <summary>
	/// Loads a scene by build index: 5 when the cached champ value is at least 1, otherwise 7.
	/// </summary>
	public void SeemChange ()
	{
		if (champ >= 1)
		{
			Application.LoadLevel (5);
		}
		else 
		{
			Application.LoadLevel (7);
		}
	}
	
	
}
