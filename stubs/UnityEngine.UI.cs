// Stand-in for Unity's UI text (UnityEngine.UI): it holds its text and draws nothing.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
