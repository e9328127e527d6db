// Part of the plain stand-in for the Unity engine (see Engine.cs beside it): the UI components,
// button events, scene loading and the event system that the game's scripts use.
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction calls;

        public void AddListener(UnityAction call) => calls += call;

        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public Color color = Color.white;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    /// <summary>The host runs onClick when it clicks the button while the button is enabled.</summary>
    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>
    /// Scene names match whatever their case. A load ends every object but those kept with
    /// DontDestroyOnLoad and has the scene's builder (Engine.scenes) put in its objects. Both
    /// loads complete before the next frame, as at the end of Unity's frame.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Request(sceneName);

        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.Request(sceneName);

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }
        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;

        void OnEnable() => current = this;
    }
}
