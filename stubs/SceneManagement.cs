// A stand-in for Unity's UnityEngine.SceneManagement, not Unity itself: there are no scene files here,
// so the host builds a screen's objects when sceneLoaded tells it which one has loaded.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => active;

        // The objects not kept are destroyed and that index becomes the active one.
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (GameObject gameObject in GameObject.live.Where(g => !g.kept).ToArray())
                Object.Destroy(gameObject);
            active = new Scene { buildIndex = sceneBuildIndex };
            sceneLoaded?.Invoke(active);
        }
    }
}
