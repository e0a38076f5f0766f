// Stand-in for TextMesh Pro's UI text component (outside code): a small working replacement;
// everything it does lives in TMP_Text.
namespace TMPro
{
    /// <summary>
    /// A text label drawn on a canvas.
    /// </summary>
    public class TextMeshProUGUI : TMP_Text
    {
    }
}
