/*
 * Extends key event data with the list entry the key applies to; the entry starts null and can be
 * set only from within the assembly.
 */
using System.Windows.Forms;
internal sealed class ItemKeyEventArgs : KeyEventArgs
{
	internal ListEntry sourceItem;
	public ItemKeyEventArgs(Keys keyData) : base(keyData)
	{
		this.sourceItem = null;
	}
	public ListEntry SourceItem()
	{
		return this.sourceItem;
	}
}
