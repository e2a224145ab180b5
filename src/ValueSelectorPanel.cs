/*
 * User control that puts a count drop-down and a day-of-week drop-down on one row, separated by a
 * thin splitter, and exposes their selections as integers through GetCount/SetCount and
 * GetDay/SetDay.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ValueSelectorPanel : UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel1;
    private ThinSplitter splitter;
    private DayOfWeekComboBox dayComboBox;
    private CountComboBox countComboBox;
    private int count;
    private int day;

    public ValueSelectorPanel()
    {
        InitializeComponent();
        this.Resize += new EventHandler(ValueSelectorPanel_Resize);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.panel1 = new System.Windows.Forms.Panel();
        this.dayComboBox = new DayOfWeekComboBox();
        this.splitter = new ThinSplitter();
        this.countComboBox = new CountComboBox();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.dayComboBox);
        this.panel1.Controls.Add(this.splitter);
        this.panel1.Controls.Add(this.countComboBox);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(376, 20);
        this.panel1.TabIndex = 0;
        // 
        // dayComboBox
        // 
        this.dayComboBox.SetIncludeEmpty(false);
        this.dayComboBox.DisplayMember = "Text";
        this.dayComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.dayComboBox.FormattingEnabled = true;
        this.dayComboBox.Location = new System.Drawing.Point(190, 0);
        this.dayComboBox.Name = "東土";
        this.dayComboBox.Size = new System.Drawing.Size(186, 20);
        this.dayComboBox.TabIndex = 2;
        this.dayComboBox.ValueMember = "Value";
        this.dayComboBox.SetSelectedValue(0);
        // 
        // splitter
        // 
        this.splitter.Location = new System.Drawing.Point(186, 0);
        this.splitter.Name = "東文丈数";
        this.splitter.Size = new System.Drawing.Size(4, 20);
        this.splitter.TabIndex = 1;
        this.splitter.TabStop = false;
        // 
        // countComboBox
        // 
        this.countComboBox.SetIncludeEmpty(false);
        this.countComboBox.DisplayMember = "Text";
        this.countComboBox.Dock = System.Windows.Forms.DockStyle.Left;
        this.countComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.countComboBox.FormattingEnabled = true;
        this.countComboBox.Location = new System.Drawing.Point(0, 0);
        this.countComboBox.Name = "東土限度";
        this.countComboBox.Size = new System.Drawing.Size(186, 20);
        this.countComboBox.TabIndex = 0;
        this.countComboBox.ValueMember = "Value";
        this.countComboBox.SetSelectedValue(1);
        // 
        // ValueSelectorPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panel1);
        this.Name = "西後東職選択";
        this.Size = new System.Drawing.Size(376, 44);
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private void ValueSelectorPanel_Resize(object sender, EventArgs e)
    {
        Size size = this.ClientSize;
        int 内幅 = splitter.Width;
        // The width left after the splitter is split in two. The count box, docked left, gets the
        // larger half, and the day box fills the rest; for example, width 377 with a 4-pixel
        // splitter leaves 373, giving 187 to the count box.
        int 外幅 = size.Width - 内幅;
        int 左幅 = 外幅 / 2;
        int 右幅 = 外幅 - 左幅;

        countComboBox.Width = 右幅;
    }

    public int GetCount()
    {
        count = countComboBox.GetSelectedValue();
        return count;
    }

    public void SetCount(int value)
    {
        count = value;
        countComboBox.SetSelectedValue(count);
    }

    public int GetDay()
    {
        day = dayComboBox.GetSelectedValue();
        return day;
    }

    public void SetDay(int value)
    {
        day = value;
        dayComboBox.SetSelectedValue(day);
    }
}
