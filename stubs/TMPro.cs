// A stand-in for Unity's TextMeshPro (TMPro), not TextMeshPro itself: the texts keep what is set on them.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1f, 1f, 1f);
    }

    public class TextMeshProUGUI : TMP_Text { }
}
