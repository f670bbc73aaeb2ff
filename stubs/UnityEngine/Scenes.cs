/*
 * Stand-in for the Unity engine's scene management (UnityEngine.SceneManagement): loads are
 * queued and take effect at the end of the frame, when Engine asks the start's roster to build
 * the scene.
 */
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(string sceneName, LoadSceneMode mode) { Queue(sceneName, mode); }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return Queue(sceneName, LoadSceneMode.Single); }

        internal static AsyncOperation Queue(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation operation = new AsyncOperation();
            Engine.loads.Add(new Engine.Load { scene = sceneName, mode = mode, operation = operation });
            return operation;
        }
    }
}
