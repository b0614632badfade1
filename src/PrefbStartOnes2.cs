/*
 * Gates the three buttons behind flowCharter on the saved Tol2 value. Start forces Tol2 to 1 and
 * Update rereads it every frame, so any write to the key, a full delete included, shows up on the
 * next frame. Champ is reset to 0 on start and set to 1 by CountSeem. CountSettingDown saves
 * CountSett as 0, which makes LevelSelection use its plain lock set the next time it starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefbStartOnes2 : MonoBehaviour {

    public GameObject flowCharter;

    int tol2;

    bool once;

    public GameObject championshipButton;
    public GameObject singleRunButton;
    public GameObject customRaceButton;

    int countSett;
    int champ;

    void Start()
    {
        tol2 = 1;
        PlayerPrefs.SetInt("Tol2", tol2);
        champ = PlayerPrefs.GetInt("Champ");
        champ = 0;
        PlayerPrefs.SetInt("Champ", champ);
    }

    // Update is called once per frame
    void Update()
    {
        tol2 = PlayerPrefs.GetInt("Tol2");

        if (tol2 <= 0)
        {
            championshipButton.GetComponent<Button>().enabled = false;
            singleRunButton.GetComponent<Button>().enabled = false;
            customRaceButton.GetComponent<Button>().enabled = false;

            flowCharter.SetActive(true);
        }
        else
        {
            once = true;
            flowCharter.SetActive(false);

            championshipButton.GetComponent<Button>().enabled = true;
            singleRunButton.GetComponent<Button>().enabled = true;
            customRaceButton.GetComponent<Button>().enabled = true;
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public void PrefbGain2()
    {
        tol2 = 1;
        PlayerPrefs.SetInt("Tol2", tol2);
    }

    public void PrefbLose2()
    {
        // once is set by each Update frame with Tol2 above 0, so only the first call after such a
        // frame saves 0.
        if (once)
        {
            flowCharter.SetActive(false);
            flowCharter.SetActive(true);
            tol2 = 0;
            PlayerPrefs.SetInt("Tol2", tol2);
            once = false;
        }
    }

    public void CountSettingDown()
    {
        countSett = 0;
        PlayerPrefs.SetInt("CountSett", countSett);
    }

    public void CountSeem()
    {
        champ = 1;
        PlayerPrefs.SetInt("Champ", champ);
    }
}
