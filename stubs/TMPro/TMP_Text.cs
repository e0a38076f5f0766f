// Stand-in for TextMesh Pro's text components (outside code): a small working replacement
// that only keeps the text string; its colour comes from UnityEngine.UI.Graphic.
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// A text label: holds the string it shows (rich-text tags are kept as written).
    /// </summary>
    public class TMP_Text : Graphic
    {
        public string text { get; set; } = string.Empty;
    }
}
