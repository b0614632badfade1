using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one process-wide scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine and builds its scene in code, as a scene file would.</summary>
public abstract class Scene
{
    protected const float Frame = 1 / 60f;

    protected Scene() { Engine.Reset(); }

    protected static GameObject Obj(string name, string tag = "Untagged")
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        return go;
    }

    protected static T Add<T>(string name = "Script", string tag = "Untagged") where T : Component, new()
    {
        return Obj(name, tag).AddComponent<T>();
    }

    /// <summary>Adds a script chosen at run time, as the scene file names it.</summary>
    protected static dynamic AddScript(GameObject go, Type type)
    {
        return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
    }

    protected static Behaviour Script(GameObject go, Type type)
    {
        return (Behaviour)typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(go, null);
    }

    protected static GameObject ButtonObj(string name)
    {
        GameObject go = Obj(name);
        go.AddComponent<Button>();
        return go;
    }

    protected static bool Enabled(GameObject button) { return button.GetComponent<Button>().enabled; }

    protected static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += Frame) Engine.Frame(Frame);
    }

    /// <summary>An object with a trigger box at a place.</summary>
    protected static GameObject Box(string name, string tag, Vector3 position)
    {
        GameObject go = Obj(name, tag);
        go.transform.position = position;
        go.AddComponent<Collider>();
        return go;
    }

    /// <summary>Moves an object onto a trigger and runs the frame in which they meet.</summary>
    protected static void Visit(GameObject swimmer, GameObject target)
    {
        swimmer.transform.position = target.transform.position;
        Engine.Frame(Frame);
    }

    /// <summary>
    /// The race panel scene: StylePanelOn with its panels, the player in lane 0 and three rivals in
    /// lanes 2, 4 and 6, each with an Animator and a Collider, in the mode CountSett gives.
    /// </summary>
    protected static StylePanelOn Panels(int countSett, int opponents = 3)
    {
        PlayerPrefs.SetInt("CountSett", countSett);
        PlayerPrefs.SetInt("OpponentCounter", opponents);
        StylePanelOn panels = Add<StylePanelOn>("StylePanel");
        panels.panelWin = Obj("Win");
        panels.panelLose = Obj("Lose");
        panels.panelPause = Obj("Pause");
        panels.name = "FreeLev";
        panels.name2 = "FreeLevel";
        panels.plyr = Box("Player", "Player", new Vector3(0, 0, 0));
        panels.opponentPlayer1 = Box("Rival 1", "AI", new Vector3(2, 0, 0));
        panels.opponentPlayer2 = Box("Rival 2", "AI", new Vector3(4, 0, 0));
        panels.opponentPlayer3 = Box("Rival 3", "AI", new Vector3(6, 0, 0));
        foreach (GameObject go in new[] { panels.plyr, panels.opponentPlayer1, panels.opponentPlayer2, panels.opponentPlayer3 })
        {
            go.AddComponent<Animator>();
        }
        return panels;
    }

    /// <summary>
    /// Puts a swimmer script on a swimmer, with its own nine waypoints tagged "1" to "9" along its
    /// lane (only "2" armed, as at the dive), the shared finish line, and the dive started.
    /// </summary>
    protected static dynamic Swimmer(GameObject go, Type type, GameObject finishLine)
    {
        dynamic script = AddScript(go, type);
        GameObject[] points = new GameObject[9];
        for (int i = 0; i < 9; i++)
        {
            points[i] = Box(go.name + " " + (i + 1), (i + 1).ToString(), new Vector3(go.transform.position.x, 0, 10 * (i + 1)));
            points[i].SetActive(i == 1);
        }
        script.WayPoints = points;
        script.FinishLine = finishLine;
        script.ForwardMovement = true;
        script.DownwardMovement = true;
        return script;
    }

    /// <summary>The finish line across all lanes behind the start, hidden until a "9" shows it.</summary>
    protected static GameObject FinishLine()
    {
        GameObject line = Box("FinishLine", "EndLine", new Vector3(3, 0, -10));
        line.GetComponent<Collider>().size = new Vector3(20, 1, 1);
        line.SetActive(false);
        return line;
    }
}
