/*
 * Sets the volume of the AudioSource on the object named Canvas every frame: 1 when the SoundI
 * value read in Start is 0 or missing, and 0 for any other value.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	int soundOff;

	// Use this for initialization
	void Start ()
    {
        soundOff = PlayerPrefs.GetInt("SoundI");
	}

    // Update is called once per frame
    void Update()
    {
        if (soundOff == 0)
        {
            if (GameObject.Find("Canvas") != null)
            {
                GameObject.Find("Canvas").GetComponent<AudioSource>().volume = 1f;
            }
        }
        else
        {
            if (GameObject.Find("Canvas") != null)
            {
                GameObject.Find("Canvas").GetComponent<AudioSource>().volume = 0f;
            }
        }
    }
}
