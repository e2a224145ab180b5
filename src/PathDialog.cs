using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Recent-files dialog: lists the paths of the recent-files table (missing files in gray), Delete
/// removes the selected path from the table, OK or a double-click picks it.
/// </summary>
internal sealed class PathDialog : OkCancelDialog
{
    private ListBox pathList;
    private DataTable pathTable;

    public PathDialog()
    {
        this.pathList = new ListBox();
        this.SuspendLayout();
        this.pathList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.pathList.DrawMode = DrawMode.OwnerDrawFixed;
        this.pathList.IntegralHeight = false;
        this.pathList.Location = new Point(8, 8);
        this.pathList.Size = new Size(464, 200);
        this.pathList.DrawItem += new DrawItemEventHandler(this.PathListDrawItem);
        this.pathList.KeyDown += new KeyEventHandler(this.PathListKeyDown);
        this.pathList.DoubleClick += new EventHandler(this.PathListDoubleClick);
        this.divider.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.divider.Location = new Point(4, 216);
        this.divider.Size = new Size(472, 2);
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.okButton.Location = new Point(8, 226);
        this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.cancelButton.Location = new Point(392, 226);
        this.ClientSize = new Size(480, 258);
        this.FormBorderStyle = FormBorderStyle.Sizable;
        this.Text = ThemeCatalog.LeadingBracket;
        this.Controls.Add(this.pathList);
        this.ResumeLayout(false);
    }

    internal void SetPathTable(DataTable value)
    {
        this.pathTable = value;
        this.pathList.Items.Clear();
        foreach (DataRow row in value.Rows)
        {
            this.pathList.Items.Add(row);
        }
        if (0 < this.pathList.Items.Count)
        {
            this.pathList.SelectedIndex = 0;
        }
    }

    internal DataTable GetPathTable()
    {
        return this.pathTable;
    }

    internal string GetSelectedPath()
    {
        DataRow row = (DataRow)this.pathList.SelectedItem;
        return row[Constants.ClipboardColumnContentsName].ToString();
    }

    /// <summary>
    /// OK needs a selected path.
    /// </summary>
    protected override bool Validate()
    {
        return null != this.pathList.SelectedItem;
    }

    private void PathListDrawItem(object sender, DrawItemEventArgs e)
    {
        e.DrawBackground();
        if (0 <= e.Index)
        {
            DataRow row = (DataRow)this.pathList.Items[e.Index];
            bool exists = Convert.ToBoolean(row[Constants.ClipboardColumnExistFileName]);
            Color color = exists ? e.ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, row[Constants.ClipboardColumnContentsName].ToString(), e.Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
        e.DrawFocusRectangle();
    }

    private void PathListKeyDown(object sender, KeyEventArgs e)
    {
        int index = this.pathList.SelectedIndex;
        if (Keys.Delete != e.KeyCode || index < 0)
        {
            return;
        }
        DataRow row = (DataRow)this.pathList.SelectedItem;
        this.pathList.Items.RemoveAt(index);
        this.pathTable.Rows.Remove(row);
        this.pathList.SelectedIndex = Math.Min(index, this.pathList.Items.Count - 1);
    }

    private void PathListDoubleClick(object sender, EventArgs e)
    {
        if (null != this.pathList.SelectedItem)
        {
            this.ClickOkButton();
        }
    }
}
