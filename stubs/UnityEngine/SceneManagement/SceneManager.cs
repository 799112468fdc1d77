// Stand-in for the Unity engine's scene loading. There are no scene files: loading ends the
// current scene and names the new one, which the host then builds.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The current scene's objects are destroyed at the end of the frame, and the named scene
        /// becomes the active one.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Host.objects.ForEach(o => Object.Destroy(o));
            Host.activeScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Host.activeScene };
        }
    }
}
