/*
 * Carries a list view item and a text string to event handlers, each read and written through a
 * matching getter and setter.
 */
using System;
using System.Windows.Forms;

internal sealed class ListItemEventArgs2 : EventArgs
{
	private ListViewItem m_Item;
	private string m_Text;

	internal ListItemEventArgs2()
	{
	}

	internal ListViewItem GetListItem()
	{
		return m_Item;
	}
	internal void SetListItem(ListViewItem item)
	{
		m_Item = item;
	}
	internal string GetText()
	{
		return m_Text;
	}
	internal void SetText(string text)
	{
		m_Text = text;
	}
}
