/*
 * Shows the win panel when the static channelCounter is 1 and the lose panel when it is 2; Start
 * resets the counter to 0 and hides all three panels. PauseOn and PauseOff toggle a flag that
 * Update turns into the pause panel and Time.timeScale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ChannelCount : MonoBehaviour
{

    public static int channelCounter;

    public GameObject winpanel;
    public GameObject losePanel;
    public GameObject pausePanel;

    bool pause;
    // Use this for initialization
    void Start()
    {
        channelCounter = 0;
        winpanel.SetActive(false);
        losePanel.SetActive(false);
        pausePanel.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {

        if (channelCounter == 1)
        {

            winpanel.SetActive(true);
        }

       if (channelCounter == 2)
        {
            
            losePanel.SetActive(true);

        }
        if (pause)
        {
            pausePanel.SetActive(true);
            Time.timeScale = 0;

        }
        else
        {

            // Rewritten every unpaused frame. At a timeScale of 0, movement scaled by deltaTime
            // stops.
            Time.timeScale = 1;
            pausePanel.SetActive(false);
            
        }

    }
  
    public void PauseOn()
    {
        pause = true;
    }

    public void PauseOff()
    {
        pause = false;
    }
}
