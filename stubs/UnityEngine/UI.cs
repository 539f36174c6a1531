// Part of the stand-in for the Unity engine: the UI components the scripts use (nothing is drawn).
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public bool raycastTarget = true;

        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public Sprite overrideSprite;
        public float fillAmount = 1f;
    }

    public class InputField : Behaviour
    {
        public string text = "";
        public Text textComponent;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loaded;

        public static void LoadScene(string sceneName)
        {
            loaded = sceneName;
            Debug.Log("SceneManager.LoadScene: " + sceneName);
        }

    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public static EventSystem current;
    }
}
