// Plain stand-in for Unity's SceneManagement (UnityEngine.SceneManagement), so the game's
// scripts run without Unity. There are no scene files: at the start of the next frame a load
// removes the objects of the scene that was active and makes its build index the active one; the
// host builds the new scene's objects after that frame if it wants them.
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
