// Stand-in for the Unity engine, which can't run here: scene loading and the UI text type, with
// only the members that src/ calls. It is not Unity.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // As in Unity, the scene changes at the end of the frame.
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.pending = sceneBuildIndex;
            Engine.Report("load scene " + sceneBuildIndex);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
    }
}
