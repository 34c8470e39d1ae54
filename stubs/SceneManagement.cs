// Plain stand-in for Unity's SceneManagement (UnityEngine.SceneManagement), so the game's
// scripts run without Unity. There are no scene files: a load changes the active scene's build
// index from the next frame on and removes the objects of the scene that was active; the host
// builds the new scene's objects if it wants them.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadScene(sceneBuildIndex);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Engine.activeScene };
        }
    }
}
