// A stand-in for the Unity engine: the UI components the scripts use.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Type type;

        public enum Type
        {
            Simple,
            Sliced
        }
    }
}
