// Stand-in for the Unity engine's UnityEngine.UI (Text, Image) and UnityEngine.SceneManagement
// (only imported by src/, nothing of it is used).
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    public class Image : MonoBehaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    internal static class SceneManagementPlaceholder
    {
    }
}
