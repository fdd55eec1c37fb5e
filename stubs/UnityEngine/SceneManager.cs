// Unity 引擎的替身（stand-in）：LoadScene 只记下场景，帧末由宿主载入。
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // 待载入的场景编号，-1 为无。
        public static int 待载入场景 = -1;

        public static void LoadScene(int sceneBuildIndex)
        {
            // Unlike Unity, there is no build-index check, so an unknown index fails only when the
            // host loads it.
            待载入场景 = sceneBuildIndex;
        }
    }
}
