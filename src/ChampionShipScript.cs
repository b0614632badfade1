/*
 * Loads a scene chosen by the saved "SeemChanger" value when SeemChange is called, for example
 * from a UI button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChampionShipScript : MonoBehaviour
{
	/// <summary>
	/// Static, so other scripts can set it before SeemChange runs; Start overwrites it with the
	/// stored preference, which is 0 when the key was never saved.
	/// </summary>
	public static int seemChanger;
    // Use this for initialization
    void Start()
    {
		seemChanger = PlayerPrefs.GetInt ("SeemChanger");
	}

    // Update is called once per frame
    void Update()
    {

    }

	public void SeemChange()
	{
		// Values 0 to 9 load build index value plus 10 (for example 4 loads 14), values 20 to 29
		// load the same index, and any other value loads nothing.
		if (seemChanger == 0) 
		{
			Application.LoadLevel (10);
		}
		if (seemChanger == 1) 
		{
			Application.LoadLevel (11);
		}
		if (seemChanger == 2) 
		{
			Application.LoadLevel (12);
		}
		if (seemChanger == 3) 
		{
			Application.LoadLevel (13);
		}
		if (seemChanger == 4) 
		{
			Application.LoadLevel (14);
		}
		if (seemChanger == 5) 
		{
			Application.LoadLevel (15);
		}
		if (seemChanger == 6) 
		{
			Application.LoadLevel (16);
		}
		if (seemChanger == 7) 
		{
			Application.LoadLevel (17);
		}
		if (seemChanger == 8) 
		{
			Application.LoadLevel (18);
		}
		if (seemChanger == 9) 
		{
			Application.LoadLevel (19);
		}
		if (seemChanger == 20) 
		{
			Application.LoadLevel (20);
		}
		if (seemChanger == 21) 
		{
			Application.LoadLevel (21);
		}
		if (seemChanger == 22) 
		{
			Application.LoadLevel (22);
		}
		if (seemChanger == 23) 
		{
			Application.LoadLevel (23);
		}
		if (seemChanger == 24) 
		{
			Application.LoadLevel (24);
		}
		if (seemChanger == 25) 
		{
			Application.LoadLevel (25);
		}
		if (seemChanger == 26) 
		{
			Application.LoadLevel (26);
		}
		if (seemChanger == 27) 
		{
			Application.LoadLevel (27);
		}
		if (seemChanger == 28) 
		{
			Application.LoadLevel (28);
		}
		if (seemChanger == 29) 
		{
			Application.LoadLevel (29);
		}
	}
}
