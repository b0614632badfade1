/*
 * Gates four buttons behind flowCharter on the saved Tol5 value, which Start stores as 1 and
 * Update rereads from PlayerPrefs every frame. A value of 0 or less shows the overlay and disables
 * the buttons; above 0 hides it and enables them.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefbStartOnes5 : MonoBehaviour {

    public GameObject flowCharter;

    int tol5;

    bool once;

    public GameObject opponentsButton;
    public GameObject lapButton;
    public GameObject difficultyButton;
    public GameObject playButton;

    void Start()
    {
        tol5 = 1;
        PlayerPrefs.SetInt("Tol5", tol5);
    }

    // Update is called once per frame
    void Update()
    {
        tol5 = PlayerPrefs.GetInt("Tol5");

        if (tol5 <= 0)
        {
            flowCharter.SetActive(true);

            opponentsButton.GetComponent<Button>().enabled = false;
            lapButton.GetComponent<Button>().enabled = false;
            difficultyButton.GetComponent<Button>().enabled = false;
            playButton.GetComponent<Button>().enabled = false;
        }
        else
        {
            once = true;
            flowCharter.SetActive(false);

            opponentsButton.GetComponent<Button>().enabled = true;
            lapButton.GetComponent<Button>().enabled = true;
            difficultyButton.GetComponent<Button>().enabled = true;
            playButton.GetComponent<Button>().enabled = true;
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            PlayerPrefs.DeleteAll();
        }
    }


    public void PrefbGain5()
    {
        tol5 = 1;
        PlayerPrefs.SetInt("Tol5", tol5);
    }

    public void PrefbLose5()
    {
        // once becomes true on any frame with Tol5 above 0, so the first call afterwards shows the
        // overlay and saves 0; repeated calls are ignored until PrefbGain5 stores 1 and an Update
        // runs.
        if (once)
        {
            flowCharter.SetActive(false);
            flowCharter.SetActive(true);
            tol5 = 0;
            PlayerPrefs.SetInt("Tol5", tol5);
            once = false;
        }
    }
}
