using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Head of the record details: the record's name in bold, its place below it and its category at
/// the right. Collapsed, it shows nothing.
/// </summary>
internal class ItemInfoPanel : UserControl
{
    private Label firstLabel;
    private Label secondLabel;
    private Label categoryLabel;

    public ItemInfoPanel()
    {
        this.firstLabel = new Label();
        this.secondLabel = new Label();
        this.categoryLabel = new Label();
        this.SuspendLayout();
        this.firstLabel.AutoEllipsis = true;
        this.firstLabel.Font = new Font(this.Font, FontStyle.Bold);
        this.firstLabel.Location = new Point(4, 4);
        this.firstLabel.Size = new Size(180, 20);
        this.firstLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.secondLabel.AutoEllipsis = true;
        this.secondLabel.Location = new Point(4, 26);
        this.secondLabel.Size = new Size(264, 18);
        this.secondLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.categoryLabel.AutoEllipsis = true;
        this.categoryLabel.Location = new Point(188, 4);
        this.categoryLabel.Size = new Size(80, 20);
        this.categoryLabel.TextAlign = ContentAlignment.TopRight;
        this.categoryLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.Controls.Add(this.firstLabel);
        this.Controls.Add(this.secondLabel);
        this.Controls.Add(this.categoryLabel);
        this.Size = new Size(272, 48);
        this.ResumeLayout(false);
    }

    public void SetFirstValue(string value)
    {
        this.firstLabel.Text = value;
    }

    public void SetSecondValue(string value)
    {
        this.secondLabel.Text = value;
    }

    public void SetCategory(string value)
    {
        this.categoryLabel.Text = value;
    }

    public void SetCollapsed(bool value)
    {
        this.firstLabel.Visible = !value;
        this.secondLabel.Visible = !value;
        this.categoryLabel.Visible = !value;
    }
}
