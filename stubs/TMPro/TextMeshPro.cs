// Stand-in for TextMesh Pro's world-space text component (outside code): a small working
// replacement; everything it does lives in TMP_Text.
namespace TMPro
{
    /// <summary>
    /// A text label placed in the 3D world.
    /// </summary>
    public class TextMeshPro : TMP_Text
    {
    }
}
