/*
 * Gates four buttons behind flowCharter on the saved Tol6 value, the same way as the Tol4 gate but
 * on its own key, so the two gates lock independently. Start stores 1, and Update rereads the key
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefbStartOnes6 : MonoBehaviour {

    public GameObject flowCharter;

    int tol6;

    bool once;

    public GameObject freeStyleButton;
    public GameObject ButterFlyStyleButton;
    public GameObject breastStrokeButton;
    public GameObject backStrokeButton;

    void Start()
    {
        tol6 = 1;
        PlayerPrefs.SetInt("Tol6", tol6);
    }

    // Update is called once per frame
    void Update()
    {
        // Reading every frame means a write from PrefbGain6, PrefbLose6 or elsewhere is applied on
        // the next frame; a deleted key reads as 0 and shows the overlay.
        tol6 = PlayerPrefs.GetInt("Tol6");

        if (tol6 <= 0)
        {
            flowCharter.SetActive(true);

            freeStyleButton.GetComponent<Button>().enabled = false;
            ButterFlyStyleButton.GetComponent<Button>().enabled = false;
            breastStrokeButton.GetComponent<Button>().enabled = false;
            backStrokeButton.GetComponent<Button>().enabled = false;
        }
        else
        {
            // once marks that the buttons are usable, which lets PrefbLose6 act a single time
            // before the next such frame.
            once = true;
            flowCharter.SetActive(false);

            freeStyleButton.GetComponent<Button>().enabled = true;
            ButterFlyStyleButton.GetComponent<Button>().enabled = true;
            breastStrokeButton.GetComponent<Button>().enabled = true;
            backStrokeButton.GetComponent<Button>().enabled = true;
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public void PrefbGain6()
    {
        tol6 = 1;
        PlayerPrefs.SetInt("Tol6", tol6);
    }

    public void PrefbLose6()
    {
        if (once)
        {
            flowCharter.SetActive(false);
            flowCharter.SetActive(true);
            tol6 = 0;
            PlayerPrefs.SetInt("Tol6", tol6);
            once = false;
        }
    }
}
