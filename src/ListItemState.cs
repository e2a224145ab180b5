/*
 * Holds per-item list state: a selected flag, the ListViewItem it belongs to and a string key,
 * each behind a getter and setter.
 */
using System.Security.Permissions;
using System.Windows.Forms;

internal sealed class ListItemState  {
    bool selected;
    ListViewItem item;
    string key;
    /// <summary>
    /// Starts unselected with no item; the key is not set here and stays null until SetKey.
    /// </summary>
    internal ListItemState() {
        this.selected = false;
        this.item = null;
    }
    public bool GetSelected() {
        return this.selected;
    }
    public void SetSelected( bool value ) {
        this.selected = value;
    }
    internal ListViewItem GetItem() {
        return this.item;
    }
    internal void SetItem(ListViewItem value) {
        this.item = value;
    }
    internal string GetKey() {
        return this.key;
    }
    internal void SetKey(string value ) {
        this.key = value;
    }
}
