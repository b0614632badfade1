// The engine's part for one race, and nothing more: builds the scene FreeStyleLevel1 in code, as
// the engine would load it from the scene file, and plays it on the engine stand-in, feeding
// rightward swipes at the rate given (swipes per second). What it prints is what the scripts set.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    const float Frame = 1 / 60f;
    const float TimeCap = 120;

    static GameObject Obj(string name, string tag, Vector3 position, Vector3 size)
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.transform.position = position;
        go.AddComponent<Collider>().size = size;
        return go;
    }

    /// <summary>
    /// One lane's nine waypoint triggers, tagged "1" to "9", along the z axis of a 50 m pool: the
    /// dive down to "2", the glide to "3", up to "4", along to "5", down to the wall at "6", the
    /// turn, back up through "7" and "8", along to "9". Only "2" is armed at the start.
    /// </summary>
    static GameObject[] Course(string lane, float x)
    {
        Vector3 across = new Vector3(1, 0.2f, 60), upright = new Vector3(1, 8, 0.2f);
        float[,] place = { { -2, 1 }, { -1.5f, 25 }, { -2, 10 }, { -0.5f, 25 }, { -2, 48 },
                           { -2, 50 }, { -2, 46 }, { -0.5f, 25 }, { -2, 5 } };
        GameObject[] points = new GameObject[9];
        for (int i = 0; i < 9; i++)
        {
            bool flat = i == 1 || i == 3 || i == 7;
            points[i] = Obj(lane + " waypoint " + (i + 1), (i + 1).ToString(),
                new Vector3(x, place[i, 0], place[i, 1]), flat ? across : upright);
            points[i].SetActive(i == 1);
        }
        return points;
    }

    static GameObject Swimmer(string name, string tag, float x)
    {
        GameObject go = Obj(name, tag, new Vector3(x, 0, 0), new Vector3(0.2f, 0.2f, 0.2f));
        go.AddComponent<Animator>().currentState = "Forward-Free";
        return go;
    }

    static int Main(string[] args)
    {
        float rate = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 2;
        Engine.Reset();
        Application.loadedLevelName = "FreeStyleLevel1";

        // The race panels and the start overlay.
        StylePanelOn panels = new GameObject("StylePanel").AddComponent<StylePanelOn>();
        panels.panelWin = new GameObject("WinPanel");
        panels.panelLose = new GameObject("LosePanel");
        panels.panelPause = new GameObject("PausePanel");
        panels.name = "FreeLev";
        panels.name2 = "FreeLevel";
        new GameObject("Click");

        // Camera, stamina bar and the swipe reader.
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        StaminaScript stamina = new GameObject("StaminaManager").AddComponent<StaminaScript>();
        stamina.StaminaImage = new GameObject("StaminaBar").AddComponent<Image>();
        SwipeDetection swipes = new GameObject("SwipeDetection").AddComponent<SwipeDetection>();
        swipes.StaminaManager = stamina.gameObject;
        swipes.minSwipeDistX = 50;

        // The finish line at the start wall, shown by the first "9".
        GameObject finishLine = Obj("FinishLine", "EndLine", new Vector3(3, -2, 0), new Vector3(10, 8, 0.2f));
        finishLine.AddComponent<FinishLineScript>();
        finishLine.SetActive(false);

        // The player, with the sprint and lap scripts that StylePanelOn chooses between.
        GameObject player = Swimmer("Player", "Player", 0);
        FreeStyleSwimScript sprint = player.AddComponent<FreeStyleSwimScript>();
        sprint.WayPoints = Course("Player", 0);
        sprint.FinishLine = finishLine;
        sprint.ForwardMovement = sprint.DownwardMovement = true;
        FreeStyleSwimScriptLaps laps = player.AddComponent<FreeStyleSwimScriptLaps>();
        laps.WayPoints = sprint.WayPoints;
        laps.FinishLine = finishLine;
        laps.ForwardMovement = laps.DownwardMovement = true;
        panels.plyr = player;

        // Three rivals at a fixed speed each.
        float[] speeds = { 5.0f, 4.8f, 4.6f };
        GameObject[] rivals = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            rivals[i] = Swimmer("Rival " + (i + 1), "AI", 2 * (i + 1));
            FreeStyleAIScript ai = rivals[i].AddComponent<FreeStyleAIScript>();
            ai.WayPoints = Course(rivals[i].name, 2 * (i + 1));
            ai.FinishLine = finishLine;
            ai.speed = speeds[i];
            ai.ForwardMovement = ai.DownwardMovement = true;
            FreeStyleSwimScriptLapsAI lapsAI = rivals[i].AddComponent<FreeStyleSwimScriptLapsAI>();
            lapsAI.WayPoints = ai.WayPoints;
            lapsAI.FinishLine = finishLine;
            lapsAI.speed = speeds[i];
            lapsAI.ForwardMovement = lapsAI.DownwardMovement = true;
        }
        panels.opponentPlayer1 = rivals[0];
        panels.opponentPlayer2 = rivals[1];
        panels.opponentPlayer3 = rivals[2];

        Console.WriteLine($"FreeStyleLevel1: {rate.ToString(CultureInfo.InvariantCulture)} swipes a second");
        Engine.Frame(Frame);
        panels.TimeOff();

        Animator anim = player.GetComponent<Animator>();
        float nextSwipe = 0;
        bool ending = false;
        for (float t = 0; t < TimeCap && !panels.panelWin.activeSelf && !panels.panelLose.activeSelf; t += Frame)
        {
            // A swipe is a touch that begins at x 100 and ends at x 300 on the next frame.
            Input.touches = new Touch[0];
            if (ending)
            {
                Input.touches = new[] { new Touch { position = new Vector2(300, 400), phase = TouchPhase.Ended } };
                ending = false;
            }
            else if (rate > 0 && t >= nextSwipe)
            {
                Input.touches = new[] { new Touch { position = new Vector2(100, 400), phase = TouchPhase.Began } };
                ending = true;
                nextSwipe += 1 / rate;
            }
            // The animator controller's part: the stroke or idle state, forward until the turn.
            bool back = anim.GetFloat("Swim") >= 2;
            bool idle = anim.GetBool(back ? "CanBackwardIdeal" : "CanForwardIdeal");
            anim.currentState = (back ? "Backward-" : "Forward-") + (idle ? "Ideal" : "Free");
            Engine.Frame(Frame);
        }

        string shown = panels.panelWin.activeSelf ? "win" : panels.panelLose.activeSelf ? "lose" : "none (time cap)";
        Console.WriteLine($"Panel shown: {shown}");
        Console.WriteLine($"Finish order count (FinishLineScript.Position): {FinishLineScript.Position}");
        Console.WriteLine($"Stamina left: {stamina.StaminaValue.ToString("0.00", CultureInfo.InvariantCulture)}");
        panels.NextButton(2);
        Console.WriteLine($"Next pressed: saved FreeLev = {PlayerPrefs.GetInt("FreeLev")}");
        panels.SeemChange();
        Console.WriteLine($"SeemChange asks for level {Application.requestedLevel}");
        return 0;
    }
}
