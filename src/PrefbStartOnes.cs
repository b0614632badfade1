/*
 * Shows the flowCharter overlay and disables three buttons while the saved Tol value is 0 or
 * missing, and hides the overlay and enables the buttons otherwise. Tol is read once in Start;
 * PrefbGain and PrefbLose change it and save it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefbStartOnes : MonoBehaviour
{

    public GameObject flowCharter;

    int tol;

    bool once;

    public GameObject playButton;
    public GameObject optionButton;
    public GameObject creditButton;

    void Start()
    {
        tol = 0;
        // A missing key reads as 0, so a first run shows the overlay.
        tol = PlayerPrefs.GetInt("Tol");
    }

    // Update is called once per frame
    void Update()
    {
        if (tol <= 0)
        {
            playButton.GetComponent<Button>().enabled = false;
            optionButton.GetComponent<Button>().enabled = false;
            creditButton.GetComponent<Button>().enabled = false;

            flowCharter.SetActive(true);
        }
        else
        {
            once = true;
            flowCharter.SetActive(false);

            playButton.GetComponent<Button>().enabled = true;
            optionButton.GetComponent<Button>().enabled = true;
            creditButton.GetComponent<Button>().enabled = true;
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            // Holding the key deletes every saved value each frame, but tol is not reread, so the
            // buttons keep their state until Start runs again.
            PlayerPrefs.DeleteAll();
        }
    }

    public void PrefbGain()
    {
        tol = 1;
        PlayerPrefs.SetInt("Tol", tol);
    }

    public void PrefbLose()
    {
        if (once)
        {
            flowCharter.SetActive(false);
            flowCharter.SetActive(true);
            tol = 0;
            PlayerPrefs.SetInt("Tol", tol);
            once = false;
        }
    }
}
