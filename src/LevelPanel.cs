/*
 * Shows one of eight swim-stroke panels chosen by two saved integers: take picks the stroke and
 * countSett picks the standard or custom set. Start hides all eight and reads both values once,
 * then Update keeps the chosen panel active.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelPanel : MonoBehaviour
{
    private int take;

    public GameObject
        freeStyle,
        butterFlyStyle,
        breastStrokeStyle,
        backStrokeStyle;

    public GameObject
        CustomFreeStyle,
        CustomButterFlyStyle,
        CustomBreastStrokeStyle,
        CustomBackStrokeStyle;

    int countSett;

    void Start()
    {
        // GetInt yields 0 for a missing key, so no panel shows unless take is 1 to 4.
        take = PlayerPrefs.GetInt("Takeer");
        freeStyle.SetActive(false);
        butterFlyStyle.SetActive(false);
        breastStrokeStyle.SetActive(false);
        backStrokeStyle.SetActive(false);

        CustomFreeStyle.SetActive(false);
        CustomButterFlyStyle.SetActive(false);
        CustomBreastStrokeStyle.SetActive(false);
        CustomBackStrokeStyle.SetActive(false);

        countSett = PlayerPrefs.GetInt("CountSett");
    }
    /// <summary>
    /// Only ever activates panels; both values were read in Start, so the choice never changes
    /// afterward.
    /// </summary>
    void Update()
    {
        // Zero, including a missing key, selects the standard panels; any other value selects the
        // custom ones.
        if (countSett == 0) {
            if (take == 1) {
                freeStyle.SetActive(true);
            }
            if (take == 2) {
                butterFlyStyle.SetActive(true);
            }
            if (take == 3) {
                breastStrokeStyle.SetActive(true);
            }
            if (take == 4) {
                backStrokeStyle.SetActive(true);
            }
        } else {
            if (take == 1) {
                CustomFreeStyle.SetActive(true);
            }
            if (take == 2) {
                CustomButterFlyStyle.SetActive(true);
            }
            if (take == 3) {
                CustomBreastStrokeStyle.SetActive(true);
            }
            if (take == 4) {
                CustomBackStrokeStyle.SetActive(true);
            }
        }
    }
}
