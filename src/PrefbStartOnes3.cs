/*
 * Shows flowCharter and disables the three buttons while the saved Tol3 value is 0; otherwise it
 * hides the overlay and enables the buttons. Start stores 1, so each scene start opens unlocked.
 * Update rereads the key every frame, so PrefbLose3, PrefbGain3 or a full delete take effect on
 * the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefbStartOnes3 : MonoBehaviour {

    public GameObject flowCharter;

    int tol3;

    bool once;

    public GameObject newGameButton;
    public GameObject loadGameButton;
    public GameObject optionButton;

    void Start()
    {
        tol3 = 1;
        PlayerPrefs.SetInt("Tol3", tol3);
    }

    // Update is called once per frame
    void Update()
    {
        tol3 = PlayerPrefs.GetInt("Tol3");

        if (tol3 <= 0)
        {
            flowCharter.SetActive(true);

            newGameButton.GetComponent<Button>().enabled = false;
            loadGameButton.GetComponent<Button>().enabled = false;
            optionButton.GetComponent<Button>().enabled = false;
        }
        else
        {
            once = true;
            flowCharter.SetActive(false);

            newGameButton.GetComponent<Button>().enabled = true;
            loadGameButton.GetComponent<Button>().enabled = true;
            optionButton.GetComponent<Button>().enabled = true;
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public void PrefbGain3()
    {
        tol3 = 1;
        PlayerPrefs.SetInt("Tol3", tol3);
    }

    public void PrefbLose3()
    {
        if (once)
        {
            // Switching off before on leaves the overlay active either way; once then blocks
            // further saves until an Update sees Tol3 above 0 again.
            flowCharter.SetActive(false);
            flowCharter.SetActive(true);
            tol3 = 0;
            PlayerPrefs.SetInt("Tol3", tol3);
            once = false;
        }
    }
}
