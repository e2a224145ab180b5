using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits one entry of the record browser's detail list: its title, summary, usage, source, example
/// and notes, and the category whose key gives the entry its image.
/// </summary>
internal sealed class EntryDialog3 : OkCancelDialog
{
    private static readonly string IdColumn = EmbeddedStrings.LookupString(-896206526);
    private static readonly string NameColumn = EmbeddedStrings.LookupString(-896206348);

    private LabeledTextBox titleBox;
    private LabeledTextBox summaryBox;
    private LabeledTextBox usageBox;
    private LabeledTextBox sourceBox;
    private LabeledTextBox exampleBox;
    private LabeledTextBox notesBox;
    private Label categoryLabel;
    private ComboBox categoryBox;
    private DataTable groups;

    public EntryDialog3()
    {
        this.titleBox = new LabeledTextBox();
        this.summaryBox = new LabeledTextBox();
        this.usageBox = new LabeledTextBox();
        this.sourceBox = new LabeledTextBox();
        this.exampleBox = new LabeledTextBox();
        this.notesBox = new LabeledTextBox();
        this.categoryLabel = new Label();
        this.categoryBox = new ComboBox();
        this.SuspendLayout();
        LabeledTextBox[] boxes = { this.titleBox, this.summaryBox, this.usageBox, this.sourceBox, this.exampleBox, this.notesBox };
        string[] captions = { "Title", "Summary", "Usage", "Source", "Example", "Notes" };
        for (int i = 0; i < boxes.Length; i++)
        {
            boxes[i].SetLabelText(captions[i]);
            boxes[i].Location = new Point(8, 4 + i * 48);
            boxes[i].Size = new Size(316, 43);
            boxes[i].TabIndex = i;
            this.Controls.Add(boxes[i]);
        }
        this.categoryLabel.Location = new Point(8, 296);
        this.categoryLabel.Size = new Size(316, 18);
        this.categoryLabel.Text = "Category";
        this.categoryBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.categoryBox.Location = new Point(8, 316);
        this.categoryBox.Size = new Size(316, 20);
        this.categoryBox.TabIndex = 6;
        this.divider.Location = new Point(4, 346);
        this.divider.Size = new Size(324, 2);
        this.okButton.Location = new Point(8, 354);
        this.okButton.TabIndex = 7;
        this.cancelButton.Location = new Point(244, 354);
        this.cancelButton.TabIndex = 8;
        this.Controls.Add(this.categoryLabel);
        this.Controls.Add(this.categoryBox);
        this.ClientSize = new Size(332, 386);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// The categories fill the category box, shown by name; a blank first entry stands for none.
    /// </summary>
    internal void SetCategories(DataTable value)
    {
        this.categoryBox.Items.Clear();
        this.categoryBox.Items.Add(new CategoryItem(string.Empty, string.Empty));
        if (value != null)
        {
            foreach (DataRow row in value.Rows)
            {
                this.categoryBox.Items.Add(new CategoryItem(row[IdColumn].ToString(), row[NameColumn].ToString()));
            }
        }
        this.categoryBox.SelectedIndex = 0;
    }

    /// <summary>
    /// The browser passes its groups along with the categories; the dialog keeps them as they are.
    /// </summary>
    internal void SetGroups(DataTable value)
    {
        this.groups = value;
    }

    internal string GetTitle()
    {
        return this.titleBox.Text;
    }

    internal void SetTitle(string value)
    {
        this.titleBox.Text = value;
    }

    internal string GetSummary()
    {
        return this.summaryBox.Text;
    }

    internal void SetSummary(string value)
    {
        this.summaryBox.Text = value;
    }

    internal string GetUsage()
    {
        return this.usageBox.Text;
    }

    internal void SetUsage(string value)
    {
        this.usageBox.Text = value;
    }

    internal string GetSource()
    {
        return this.sourceBox.Text;
    }

    internal void SetSource(string value)
    {
        this.sourceBox.Text = value;
    }

    internal string GetExample()
    {
        return this.exampleBox.Text;
    }

    internal void SetExample(string value)
    {
        this.exampleBox.Text = value;
    }

    internal string GetNotes()
    {
        return this.notesBox.Text;
    }

    internal void SetNotes(string value)
    {
        this.notesBox.Text = value;
    }

    internal string GetImageKey()
    {
        CategoryItem item = this.categoryBox.SelectedItem as CategoryItem;
        return item == null ? string.Empty : item.Key;
    }

    /// <summary>
    /// A key that no category has leaves the box on its blank entry.
    /// </summary>
    internal void SetImageKey(string value)
    {
        this.categoryBox.SelectedIndex = this.categoryBox.Items.Count > 0 ? 0 : -1;
        foreach (CategoryItem item in this.categoryBox.Items)
        {
            if (item.Key == value)
            {
                this.categoryBox.SelectedItem = item;
            }
        }
    }

    private sealed class CategoryItem
    {
        internal readonly string Key;
        private readonly string name;

        internal CategoryItem(string key, string name)
        {
            this.Key = key;
            this.name = name;
        }

        public override string ToString()
        {
            return this.name;
        }
    }
}
