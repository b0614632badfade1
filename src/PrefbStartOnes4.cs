/*
 * Gates four buttons behind flowCharter on the saved Tol4 value. A value of 0 shows the overlay
 * and disables the buttons' Button components; anything above 0 hides it and re-enables them.
 * Start stores 1, and Update rereads Tol4 every frame, so writes by PrefbGain4, PrefbLose4 or any
 * other code appear one frame later.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefbStartOnes4 : MonoBehaviour {

    public GameObject flowCharter;

    int tol4;

    bool once;

    public GameObject freeStyleButton;
    public GameObject ButterFlyStyleButton;
    public GameObject breastStrokeButton;
    public GameObject backStrokeButton;

    void Start()
    {
        tol4 = 1;
        PlayerPrefs.SetInt("Tol4", tol4);
    }

    // Update is called once per frame
    void Update()
    {
        tol4 = PlayerPrefs.GetInt("Tol4");

        if (tol4 <= 0)
        {
            flowCharter.SetActive(true);

            freeStyleButton.GetComponent<Button>().enabled = false;
            ButterFlyStyleButton.GetComponent<Button>().enabled = false;
            breastStrokeButton.GetComponent<Button>().enabled = false;
            backStrokeButton.GetComponent<Button>().enabled = false;
        }
        else
        {
            once = true;
            flowCharter.SetActive(false);

            freeStyleButton.GetComponent<Button>().enabled = true;
            ButterFlyStyleButton.GetComponent<Button>().enabled = true;
            breastStrokeButton.GetComponent<Button>().enabled = true;
            backStrokeButton.GetComponent<Button>().enabled = true;
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            // DeleteAll clears Tol4 too, so on the next frame the missing key reads as 0 and the
            // overlay stays up until PrefbGain4 stores 1.
            PlayerPrefs.DeleteAll();
        }
    }

    public void PrefbGain4()
    {
        tol4 = 1;
        PlayerPrefs.SetInt("Tol4", tol4);
    }

    public void PrefbLose4()
    {
        if (once)
        {
            flowCharter.SetActive(false);
            flowCharter.SetActive(true);
            tol4 = 0;
            PlayerPrefs.SetInt("Tol4", tol4);
            once = false;
        }
    }
}
