/*
 * Holds a CategoryKind value with its text in two mutable fields, set directly or by the
 * two-argument constructor.
 */
using System.Windows.Forms;

internal sealed class FilterItem
{

    internal FilterItem()
    {
    }
    internal FilterItem(CategoryKind filter, string text)
    {
        this.filter = filter;
        this.text = text;
    }
    internal CategoryKind filter;

    internal string text;
}
