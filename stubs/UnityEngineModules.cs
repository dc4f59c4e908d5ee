// Stand-in for Unity's UI, scene-management and advertisement modules (UnityEngine.UI,
// UnityEngine.SceneManagement, UnityEngine.Advertisements): only what the game's scripts use.
// Nothing is drawn; the host reads the values.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;

        /// <summary>
        /// Clamped to [0, 1], as Unity does.
        /// </summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp(value, 0, 1); }
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene loads at the start of the first frame in which allowSceneActivation is true.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation operation = new AsyncOperation { scene = sceneName };
            Engine.operations.Add(operation);
            return operation;
        }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// Named by a using directive only; Unity's own ads are not rebuilt.
    /// </summary>
    public class Advertisement
    {
    }
}
