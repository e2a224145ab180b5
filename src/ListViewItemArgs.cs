/*
 * Event data carrying one list view item, which starts null and is set and read through the paired
 * Item methods.
 */
using System;
using System.Windows.Forms;

internal sealed class ListViewItemArgs : EventArgs
{
    private System.Windows.Forms.ListViewItem item;
    internal ListViewItemArgs()
    {
        this.item = null;
    }
    internal System.Windows.Forms.ListViewItem Item()
    {
        return this.item;
    }
    internal void Item(System.Windows.Forms.ListViewItem value)
    {
        this.item = value;
    }
}
