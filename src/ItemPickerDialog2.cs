using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shows the entries of a picture combo box as a list of large icons to choose one from; a double
/// click chooses and closes.
/// </summary>
internal sealed class ItemPickerDialog2 : OkCancelDialog
{
    private ListView itemList;

    public ItemPickerDialog2()
    {
        this.itemList = new ListView();
        this.SuspendLayout();
        this.itemList.HideSelection = false;
        this.itemList.Location = new Point(8, 8);
        this.itemList.MultiSelect = false;
        this.itemList.Size = new Size(376, 248);
        this.itemList.TabIndex = 0;
        this.itemList.View = View.LargeIcon;
        this.itemList.DoubleClick += new EventHandler(this.ItemListDoubleClick);
        this.divider.Location = new Point(4, 264);
        this.divider.Size = new Size(384, 2);
        this.okButton.Location = new Point(8, 272);
        this.okButton.TabIndex = 1;
        this.cancelButton.Location = new Point(304, 272);
        this.cancelButton.TabIndex = 2;
        this.Controls.Add(this.itemList);
        this.ClientSize = new Size(392, 304);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// One list entry for each combo entry, in the same order, so a list index is a combo index.
    /// </summary>
    internal void SetItemsSource(ComboBox.ObjectCollection items)
    {
        this.itemList.Items.Clear();
        foreach (object item in items)
        {
            ListViewItem entry = this.itemList.Items.Add(item.ToString());
            ImageItem imageItem = item as ImageItem;
            if (imageItem != null)
            {
                if (!string.IsNullOrEmpty(imageItem.GetImageKey()))
                {
                    entry.ImageKey = imageItem.GetImageKey();
                }
                else
                {
                    entry.ImageIndex = imageItem.GetImageIndex();
                }
            }
        }
    }

    internal void SetImageList(ImageList value)
    {
        this.itemList.LargeImageList = value;
    }

    /// <summary>
    /// The index of the chosen entry, or -1 when none is chosen.
    /// </summary>
    internal int GetSelectedIndex()
    {
        return this.itemList.SelectedIndices.Count == 0 ? -1 : this.itemList.SelectedIndices[0];
    }

    private void ItemListDoubleClick(object sender, EventArgs e)
    {
        if (this.itemList.SelectedItems.Count > 0)
        {
            this.ClickOkButton();
        }
    }
}
