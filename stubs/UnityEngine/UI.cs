// Part of the stand-in for the Unity engine: the UI components the scripts use (nothing is drawn).
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public Sprite overrideSprite;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}

// The scripts import these two namespaces and use nothing of them.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }
}
