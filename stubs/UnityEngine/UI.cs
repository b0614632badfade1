// Stand-in for the game engine's UI and scene-loading parts the scripts use. Not the engine.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Toggle : Behaviour
    {
        public bool isOn = true;
    }

    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadSceneAsync(int sceneBuildIndex) { Application.LoadLevel(sceneBuildIndex); }
    }
}
