/*
 * Tracks a stamina bar from 1 toward 0: each stroke costs 0.04 and flags the current level's
 * player script, while Update refills it and changes camera and colour at low stamina.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StaminaScript : MonoBehaviour
{
	public Image StaminaImage;

	public float StaminaValue;

    // Use this for initialization
    void Start()
    {
		StaminaValue = 1;
		UpdateStaminaImage ();
    }

    void UpdateStaminaImage()
    {
        StaminaImage.fillAmount = StaminaValue;
    }

    public void DecStamina()
    {
        StaminaValue -= 0.04f;
        UpdateStaminaImage();
		if (Application.loadedLevelName == "FreeStyleLevel1" || Application.loadedLevelName == "FreeStyleLevel2" || Application.loadedLevelName == "FreeStyleLevel3" || Application.loadedLevelName == "FreeStyleLevel4" || Application.loadedLevelName == "FreeStyleLevel5") 
		{
			FreeStyleSwimScript.ButtonPressed = true;
		}
		if (Application.loadedLevelName == "FreeStyleUserLevel") 
		{
			FreeStyleSwimScriptLaps.ButtonPressed = true;

		}

    }

    // Update is called once per frame
    void Update()
    {
		if (StaminaValue < 1) 
		{
			// Refill is per frame, not per second: at 60 fps about 0.06 a second, so one stroke's
			// 0.04 returns in about 40 frames.
			StaminaValue += 0.001f;
		}
        UpdateStaminaImage(); 
		// Values from 0.01 to 0.2 zoom the camera to 30 and turn the bar red; below 0.01,
		// including 0 and negatives, it shows green at 60.
		if (StaminaValue <= 0.2f && StaminaValue >= 0.01f) 
		{
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ().fieldOfView = 30;
			StaminaImage.GetComponent<Image> ().color = Color.red;
		}
		else 
		{
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ().fieldOfView = 60;
			StaminaImage.GetComponent<Image> ().color = Color.green;
		}
		if (StaminaValue <= 0) 
		{
			StylePanelOn.panelCounter = 2;
		}
    }
}
