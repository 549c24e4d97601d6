// Stand-in for Unity's UI module (UnityEngine.UI): Text and Image, which the start prints as the
// screen.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
        public Font font;
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
}
