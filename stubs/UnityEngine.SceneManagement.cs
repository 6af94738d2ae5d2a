// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): a load is carried out at the end of
// the frame by EngineLoop, which has the host build the scene with that index.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { EngineLoop.Request(sceneBuildIndex); }
        public static void LoadScene(string sceneName)
        {
            if (EngineLoop.SceneNames.TryGetValue(sceneName, out int index)) EngineLoop.Request(index);
            else EngineLoop.Error("SceneManager", "LoadScene", "Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
        }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return EngineLoop.Request(sceneBuildIndex); }
    }
}
