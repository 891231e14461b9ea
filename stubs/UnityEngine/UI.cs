// A stand-in for the Unity engine (UnityEngine.UI, UnityEngine.SceneManagement): only the members
// that the game's scripts and its host call. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
    }

    public class RawImage : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static string active = "";

        // Ends the objects of the scene and makes the new name the active scene.
        public static void LoadScene(string sceneName)
        {
            PlayerLoop.Clear();
            active = sceneName;
        }

        public static Scene GetActiveScene() => new Scene { name = active };
    }
}
