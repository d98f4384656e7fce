// Stand-in for TextMeshPro's text.
namespace TMPro;

public class TMP_Text
{
    /// <summary>
    /// A plain field. In TextMeshPro, setting text also redraws it.
    /// </summary>
    public string text;
}
