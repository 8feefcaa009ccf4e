// A stand-in for Unity's UnityEngine.UI, not Unity itself: the widgets keep what is set on them.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}
