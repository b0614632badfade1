/*
 * Every frame, sets the Canvas AudioSource volume from a UI toggle, 1 when on and 0 when off, and
 * saves the matching flag (0 or 1) under "SoundI".
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundScript : MonoBehaviour 
{
	public GameObject toggle;
	
	int soundOff;

	void Start () 
	{
		
	}
	
	
	void Update () 
	{
		soundOff = PlayerPrefs.GetInt ("SoundI");
		
		if (toggle.GetComponent <Toggle>().isOn)
		{
			soundOff = 0;
		}
		else 
		{
			soundOff = 1;
		}

		if (soundOff == 0)
		{
			GameObject.Find("Canvas").GetComponent<AudioSource>().volume = 1;
			PlayerPrefs.SetInt ("SoundI", soundOff);
		}
		else
		{
			GameObject.Find("Canvas").GetComponent<AudioSource>().volume = 0;
			PlayerPrefs.SetInt ("SoundI", soundOff);
		}	

	}

}
