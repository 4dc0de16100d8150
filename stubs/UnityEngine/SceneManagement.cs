// Stand-in for the Unity engine: scene loads are recorded, and the host builds the scene asked for.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The build index asked for since the last load; -1 when none.
        public static int requestedIndex = -1;

        public static void LoadScene(int sceneBuildIndex)
        {
            requestedIndex = sceneBuildIndex;
        }

        public static void LoadSceneAsync(int sceneBuildIndex)
        {
            requestedIndex = sceneBuildIndex;
        }
    }
}
