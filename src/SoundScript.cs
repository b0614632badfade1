using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads the music toggle every frame and applies it to the AudioSource on the object named
/// "Canvas", storing 0 for on and 1 for off under "SoundI".
/// </summary>
public class SoundScript : MonoBehaviour 
{
	public GameObject toggle;
	
	int i;

	void Start () 
	{
		
	}
	
	
	void Update () 
	{
		// This read is always overwritten by the toggle state below, so the stored value never
		// drives the volume here.
		i = PlayerPrefs.GetInt ("SoundI");
		
		if (toggle.GetComponent <Toggle>().isOn)
		{
			i = 0;
		}
		else 
		{
			i = 1;
		}

		if (i == 0)
		{
			GameObject.Find("Canvas").GetComponent<AudioSource>().volume = 1;
			PlayerPrefs.SetInt ("SoundI", i);
		}
		else
		{
			GameObject.Find("Canvas").GetComponent<AudioSource>().volume = 0;
			PlayerPrefs.SetInt ("SoundI", i);
		}	

	}

}
