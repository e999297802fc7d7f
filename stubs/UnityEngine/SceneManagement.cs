// Stand-in for Unity's SceneManagement. There are no scene files: a load clears the scene, but
// for what DontDestroyOnLoad keeps, and names the new one.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static string activeScene = "";

        public static Scene GetActiveScene() => new() { name = activeScene };
        public static void LoadScene(string sceneName)
        {
            Engine.objects.Where(o => !o.transform.root.gameObject.kept).ToList().ForEach(o => o.Kill());
            activeScene = sceneName;
        }
    }
}
