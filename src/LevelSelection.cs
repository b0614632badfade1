/*
 * Unlocks level slots by destroying lock objects, with progress kept in PlayerPrefs. Start loads
 * every counter once. Each Update then checks slots 2 to 5 of four groups (free, butt, brea,
 * back): a slot is marked as taken when its group's current level equals that slot number, the
 * mark is saved, and the lock object of every taken slot is destroyed. The CountSett value read in
 * Start picks one of two separate sets. When it is at least 1, the Custom keys and CustomLock
 * objects are used; otherwise the plain Take keys and Lock objects are used.
 */
using UnityEngine;



/// <summary>
/// The class holds no scene references; every lock is found by its object name, so a lock object
/// must keep that exact name for this class to remove it.
/// </summary>
public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Per-group levels for the plain set, loaded in Start from FreeLev, ButtLev, BreaLev and
    /// BackLev. Because they are public static, any later write to them is seen by the next Update,
    /// which compares them against 2 to 5.
    /// </summary>
    public static int freeLev;
    public static int buttLev;
    public static int breaLev;
    public static int backLev;

    /// <summary>
    /// Per-group levels for the custom set, loaded from the keys ending in Level and compared the
    /// same way when CountSett is at least 1.
    /// </summary>
    public static int freeLevel;
    public static int buttLevel;
    public static int breaLevel;
    public static int backLevel;

    /// <summary>
    /// Plain-set taken flags for slots 2 to 5 of each group; a value of 1 or more gets the slot's
    /// Lock object destroyed. This class only ever raises them to 1, so once saved, a slot stays
    /// unlocked across sessions.
    /// </summary>
    int freeTake2;
    int freeTake3;
    int freeTake4;
    int freeTake5;

    int buttTake2;
    int buttTake3;
    int buttTake4;
    int buttTake5;

    int breaTake2;
    int breaTake3;
    int breaTake4;
    int breaTake5;

    int backTake2;
    int backTake3;
    int backTake4;
    int backTake5;

    /// <summary>
    /// Custom-set counterparts of the taken flags, stored under keys prefixed with Custom and tied
    /// to the CustomLock objects.
    /// </summary>
    int customFreeTake2;
    int customFreeTake3;
    int customFreeTake4;
    int customFreeTake5;

    int customButtTake2;
    int customButtTake3;
    int customButtTake4;
    int customButtTake5;

    int customBreaTake2;
    int customBreaTake3;
    int customBreaTake4;
    int customBreaTake5;

    int customBackTake2;
    int customBackTake3;
    int customBackTake4;
    int customBackTake5;

    /// <summary>
    /// Loaded only in Start, so the choice between the custom and plain branch is fixed for the
    /// life of this component; a later change to the CountSett key only matters the next time Start
    /// runs.
    /// </summary>
    int countSett;

    /// <summary>
    /// Reads all forty-one keys once; Update never reads PlayerPrefs again, so values saved
    /// elsewhere during the scene reach it only through the public static level fields.
    /// </summary>
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run every level and flag
        // is 0 and every lock stays in place.
        freeLev = PlayerPrefs.GetInt("FreeLev");

        freeTake2 = PlayerPrefs.GetInt("FreeTake2");
        freeTake3 = PlayerPrefs.GetInt("FreeTake3");
        freeTake4 = PlayerPrefs.GetInt("FreeTake4");
        freeTake5 = PlayerPrefs.GetInt("FreeTake5");

        freeLevel = PlayerPrefs.GetInt("FreeLevel");

        customFreeTake2 = PlayerPrefs.GetInt("CustomFreeTake2");
        customFreeTake3 = PlayerPrefs.GetInt("CustomFreeTake3");
        customFreeTake4 = PlayerPrefs.GetInt("CustomFreeTake4");
        customFreeTake5 = PlayerPrefs.GetInt("CustomFreeTake5");

        buttLev = PlayerPrefs.GetInt("ButtLev");

        buttTake2 = PlayerPrefs.GetInt("ButtTake2");
        buttTake3 = PlayerPrefs.GetInt("ButtTake3");
        buttTake4 = PlayerPrefs.GetInt("ButtTake4");
        buttTake5 = PlayerPrefs.GetInt("ButtTake5");

        buttLevel = PlayerPrefs.GetInt("ButtLevel");

        customButtTake2 = PlayerPrefs.GetInt("CustomButtTake2");
        customButtTake3 = PlayerPrefs.GetInt("CustomButtTake3");
        customButtTake4 = PlayerPrefs.GetInt("CustomButtTake4");
        customButtTake5 = PlayerPrefs.GetInt("CustomButtTake5");

        breaLev = PlayerPrefs.GetInt("BreaLev");

        breaTake2 = PlayerPrefs.GetInt("BreaTake2");
        breaTake3 = PlayerPrefs.GetInt("BreaTake3");
        breaTake4 = PlayerPrefs.GetInt("BreaTake4");
        breaTake5 = PlayerPrefs.GetInt("BreaTake5");

        breaLevel = PlayerPrefs.GetInt("BreaLevel");

        customBreaTake2 = PlayerPrefs.GetInt("CustomBreaTake2");
        customBreaTake3 = PlayerPrefs.GetInt("CustomBreaTake3");
        customBreaTake4 = PlayerPrefs.GetInt("CustomBreaTake4");
        customBreaTake5 = PlayerPrefs.GetInt("CustomBreaTake5");

        backLev = PlayerPrefs.GetInt("BackLev");

        backTake2 = PlayerPrefs.GetInt("BackTake2");
        backTake3 = PlayerPrefs.GetInt("BackTake3");
        backTake4 = PlayerPrefs.GetInt("BackTake4");
        backTake5 = PlayerPrefs.GetInt("BackTake5");

        backLevel = PlayerPrefs.GetInt("BackLevel");

        customBackTake2 = PlayerPrefs.GetInt("CustomBackTake2");
        customBackTake3 = PlayerPrefs.GetInt("CustomBackTake3");
        customBackTake4 = PlayerPrefs.GetInt("CustomBackTake4");
        customBackTake5 = PlayerPrefs.GetInt("CustomBackTake5");

        countSett = PlayerPrefs.GetInt("CountSett");
    }

    // Update is called once per frame
    void Update()
    {
        // Only one branch runs per frame, and the other set's flags and locks are left alone, so
        // plain and custom progress never affect each other here.
        if (countSett >= 1)
        {
            // Marking comes before the destroy checks, so a slot reached this frame loses its lock
            // in the same frame. Example: freeLevel 3 sets customFreeTake3 to 1, saves
            // CustomFreeTake3, and CustomLockFS3 is destroyed below. A level of 0, 1 or above 5
            // matches no slot and marks nothing. The SetInt call repeats every frame while the
            // level stays at 3.
            if (freeLevel == 2)
            {
                customFreeTake2 = 1;
                PlayerPrefs.SetInt("CustomFreeTake2", customFreeTake2);
            }
            if (freeLevel == 3)
            {
                customFreeTake3 = 1;
                PlayerPrefs.SetInt("CustomFreeTake3", customFreeTake3);
            }
            if (freeLevel == 4)
            {
                customFreeTake4 = 1;
                PlayerPrefs.SetInt("CustomFreeTake4", customFreeTake4);
            }
            if (freeLevel == 5)
            {
                customFreeTake5 = 1;
                PlayerPrefs.SetInt("CustomFreeTake5", customFreeTake5);
            }

            // Each flag is checked on its own, so slots saved in past sessions are unlocked too:
            // with CustomFreeTake2 already 1 from storage and freeLevel now 3, both CustomLockFS2
            // and CustomLockFS3 are destroyed.
            if (customFreeTake2 >= 1)
            {
                Destroy(GameObject.Find("CustomLockFS2"));
            }
            if (customFreeTake3 >= 1)
            {
                Destroy(GameObject.Find("CustomLockFS3"));
            }
            if (customFreeTake4 >= 1)
            {
                Destroy(GameObject.Find("CustomLockFS4"));
            }
            if (customFreeTake5 >= 1)
            {
                Destroy(GameObject.Find("CustomLockFS5"));
            }

            // Same marking for the butt group, tied to the CustomLockBS objects.
            if (buttLevel == 2)
            {
                customButtTake2 = 1;
                PlayerPrefs.SetInt("CustomButtTake2", customButtTake2);
            }
            if (buttLevel == 3)
            {
                customButtTake3 = 1;
                PlayerPrefs.SetInt("CustomButtTake3", customButtTake3);
            }
            if (buttLevel == 4)
            {
                customButtTake4 = 1;
                PlayerPrefs.SetInt("CustomButtTake4", customButtTake4);
            }
            if (buttLevel == 5)
            {
                customButtTake5 = 1;
                PlayerPrefs.SetInt("CustomButtTake5", customButtTake5);
            }

            if (customButtTake2 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBS2"));
            }
            if (customButtTake3 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBS3"));
            }
            if (customButtTake4 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBS4"));
            }
            if (customButtTake5 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBS5"));
            }

            // Same pattern for the brea group and the CustomLockBT objects.
            if (breaLevel == 2)
            {
                customBreaTake2 = 1;
                PlayerPrefs.SetInt("CustomBreaTake2", customBreaTake2);
            }
            if (breaLevel == 3)
            {
                customBreaTake3 = 1;
                PlayerPrefs.SetInt("CustomBreaTake3", customBreaTake3);
            }
            if (breaLevel == 4)
            {
                customBreaTake4 = 1;
                PlayerPrefs.SetInt("CustomBreaTake4", customBreaTake4);
            }
            if (breaLevel == 5)
            {
                customBreaTake5 = 1;
                PlayerPrefs.SetInt("CustomBreaTake5", customBreaTake5);
            }

            if (customBreaTake2 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBT2"));
            }
            if (customBreaTake3 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBT3"));
            }
            if (customBreaTake4 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBT4"));
            }
            if (customBreaTake5 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBT5"));
            }

            // Same pattern for the back group and the CustomLockBK objects.
            if (backLevel == 2)
            {
                customBackTake2 = 1;
                PlayerPrefs.SetInt("CustomBackTake2", customBackTake2);
            }
            if (backLevel == 3)
            {
                customBackTake3 = 1;
                PlayerPrefs.SetInt("CustomBackTake3", customBackTake3);
            }
            if (backLevel == 4)
            {
                customBackTake4 = 1;
                PlayerPrefs.SetInt("CustomBackTake4", customBackTake4);
            }
            if (backLevel == 5)
            {
                customBackTake5 = 1;
                PlayerPrefs.SetInt("CustomBackTake5", customBackTake5);
            }

            if (customBackTake2 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBK2"));
            }
            if (customBackTake3 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBK3"));
            }
            if (customBackTake4 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBK4"));
            }
            if (customBackTake5 >= 1)
            {
                Destroy(GameObject.Find("CustomLockBK5"));
            }
        }
        else
        {
            // Plain branch, taken when CountSett is 0 or missing: freeLev drives FreeTake2 to
            // FreeTake5 and the LockFS objects in the same way. Example: freeLev 5 saves FreeTake5
            // as 1 and LockFS5 is destroyed, while FreeTake2 to FreeTake4 keep their stored
            // values.
            if (freeLev == 2)
            {
                freeTake2 = 1;
                PlayerPrefs.SetInt("FreeTake2", freeTake2);
            }
            if (freeLev == 3)
            {
                freeTake3 = 1;
                PlayerPrefs.SetInt("FreeTake3", freeTake3);
            }
            if (freeLev == 4)
            {
                freeTake4 = 1;
                PlayerPrefs.SetInt("FreeTake4", freeTake4);
            }
            if (freeLev == 5)
            {
                freeTake5 = 1;
                PlayerPrefs.SetInt("FreeTake5", freeTake5);
            }

            // Locks are looked up by name every frame; once a lock has been destroyed, later
            // frames find nothing under that name.
            if (freeTake2 >= 1)
            {
                Destroy(GameObject.Find("LockFS2"));
            }
            if (freeTake3 >= 1)
            {
                Destroy(GameObject.Find("LockFS3"));
            }
            if (freeTake4 >= 1)
            {
                Destroy(GameObject.Find("LockFS4"));
            }
            if (freeTake5 >= 1)
            {
                Destroy(GameObject.Find("LockFS5"));
            }

            // Butt group in the plain set, tied to the LockBS objects.
            if (buttLev == 2)
            {
                buttTake2 = 1;
                PlayerPrefs.SetInt("ButtTake2", buttTake2);
            }
            if (buttLev == 3)
            {
                buttTake3 = 1;
                PlayerPrefs.SetInt("ButtTake3", buttTake3);
            }
            if (buttLev == 4)
            {
                buttTake4 = 1;
                PlayerPrefs.SetInt("ButtTake4", buttTake4);
            }
            if (buttLev == 5)
            {
                buttTake5 = 1;
                PlayerPrefs.SetInt("ButtTake5", buttTake5);
            }

            if (buttTake2 >= 1)
            {
                Destroy(GameObject.Find("LockBS2"));
            }
            if (buttTake3 >= 1)
            {
                Destroy(GameObject.Find("LockBS3"));
            }
            if (buttTake4 >= 1)
            {
                Destroy(GameObject.Find("LockBS4"));
            }
            if (buttTake5 >= 1)
            {
                Destroy(GameObject.Find("LockBS5"));
            }

            // Brea group, tied to the LockBT objects.
            if (breaLev == 2)
            {
                breaTake2 = 1;
                PlayerPrefs.SetInt("BreaTake2", breaTake2);
            }
            if (breaLev == 3)
            {
                breaTake3 = 1;
                PlayerPrefs.SetInt("BreaTake3", breaTake3);
            }
            if (breaLev == 4)
            {
                breaTake4 = 1;
                PlayerPrefs.SetInt("BreaTake4", breaTake4);
            }
            if (breaLev == 5)
            {
                breaTake5 = 1;
                PlayerPrefs.SetInt("BreaTake5", breaTake5);
            }

            if (breaTake2 >= 1)
            {
                Destroy(GameObject.Find("LockBT2"));
            }
            if (breaTake3 >= 1)
            {
                Destroy(GameObject.Find("LockBT3"));
            }
            if (breaTake4 >= 1)
            {
                Destroy(GameObject.Find("LockBT4"));
            }
            if (breaTake5 >= 1)
            {
                Destroy(GameObject.Find("LockBT5"));
            }

            // Back group, tied to the LockBK objects; after this group, every plain lock whose
            // flag is set has been handled for the frame.
            if (backLev == 2)
            {
                backTake2 = 1;
                PlayerPrefs.SetInt("BackTake2", backTake2);
            }
            if (backLev == 3)
            {
                backTake3 = 1;
                PlayerPrefs.SetInt("BackTake3", backTake3);
            }
            if (backLev == 4)
            {
                backTake4 = 1;
                PlayerPrefs.SetInt("BackTake4", backTake4);
            }
            if (backLev == 5)
            {
                backTake5 = 1;
                PlayerPrefs.SetInt("BackTake5", backTake5);
            }

            if (backTake2 >= 1)
            {
                Destroy(GameObject.Find("LockBK2"));
            }
            if (backTake3 >= 1)
            {
                Destroy(GameObject.Find("LockBK3"));
            }
            if (backTake4 >= 1)
            {
                Destroy(GameObject.Find("LockBK4"));
            }
            if (backTake5 >= 1)
            {
                Destroy(GameObject.Find("LockBK5"));
            }
        }
    }
}
