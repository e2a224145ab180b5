using System.Windows.Forms;

internal sealed class FilterItem
{

    internal FilterItem()
    {
    }
    /// <summary>
    /// Both fields are stored as given, with no check on null text.
    /// </summary>
    internal FilterItem(CategoryKind BoxType, string BoxNa)
    {
        this.filter = BoxType;
        this.text = BoxNa;
    }
    internal CategoryKind filter;

    internal string text;
}
