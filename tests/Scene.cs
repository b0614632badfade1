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
}
