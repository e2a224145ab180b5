using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class EntryDialog2 : OkCancelDialog
{
    private System.ComponentModel.IContainer components;
    private LabeledTextBox valueBox;
    private LabeledTextBox titleBox;
    private ComboBox groupComboBox;
    private Label groupLabel;
    private DataTable table;
    private string currentTitle;
    private string currentValue;
    private string currentGroup;

    public EntryDialog2()
    {
        InitializeComponent();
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
        this.valueBox = new LabeledTextBox();
        this.titleBox = new LabeledTextBox();
        this.groupComboBox = new System.Windows.Forms.ComboBox();
        this.groupLabel = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(269, 158);
        this.cancelButton.TabIndex = 6;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 158);
        this.okButton.TabIndex = 5;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 150);
        this.divider.Size = new System.Drawing.Size(349, 2);
        this.divider.TabIndex = 4;
        // 
        // valueBox
        // 
        this.valueBox.SetLabelText(EmbeddedStrings.LookupString(-896221149));
        this.valueBox.Location = new System.Drawing.Point(8, 52);
        this.valueBox.Name = EmbeddedStrings.LookupString(-896221158);
        this.valueBox.Size = new System.Drawing.Size(340, 43);
        this.valueBox.TabIndex = 1;
        // 
        // titleBox
        // 
        this.titleBox.SetLabelText(EmbeddedStrings.LookupString(-896213255));
        this.titleBox.Location = new System.Drawing.Point(8, 8);
        this.titleBox.Name = EmbeddedStrings.LookupString(-896205948);
        this.titleBox.Size = new System.Drawing.Size(340, 43);
        this.titleBox.TabIndex = 0;
        // 
        // groupComboBox
        // 
        this.groupComboBox.FormattingEnabled = true;
        this.groupComboBox.Location = new System.Drawing.Point(8, 120);
        this.groupComboBox.Name = EmbeddedStrings.LookupString(-896221175);
        this.groupComboBox.Size = new System.Drawing.Size(340, 20);
        this.groupComboBox.TabIndex = 3;
        // 
        // groupLabel
        // 
        this.groupLabel.Location = new System.Drawing.Point(8, 96);
        this.groupLabel.Name = EmbeddedStrings.LookupString(-896210683);
        this.groupLabel.Size = new System.Drawing.Size(340, 24);
        this.groupLabel.TabIndex = 2;
        this.groupLabel.Text = EmbeddedStrings.LookupString(-896220933);
        this.groupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // EntryDialog2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(357, 194);
        this.Controls.Add(this.groupComboBox);
        this.Controls.Add(this.groupLabel);
        this.Controls.Add(this.valueBox);
        this.Controls.Add(this.titleBox);
        this.Name = EmbeddedStrings.LookupString(-896220946);
        this.Text = EmbeddedStrings.LookupString(-896220946);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.titleBox, 0);
        this.Controls.SetChildIndex(this.valueBox, 0);
        this.Controls.SetChildIndex(this.groupLabel, 0);
        this.Controls.SetChildIndex(this.groupComboBox, 0);
        this.ResumeLayout(false);

    }

    internal DataTable GetTable()
    {
        return table;
    }

    internal void SetTable(DataTable value)
    {
        table = value;
        LoadGroups();
    }

    internal string GetTitle()
    {
        currentTitle = titleBox.Text;
        return currentTitle;
    }

    internal void SetTitle(string value)
    {
        currentTitle = value;
        titleBox.Text = currentTitle;
    }

    internal string GetValue()
    {
        currentValue = valueBox.Text;
        return currentValue;
    }

    internal void SetValue(string value)
    {
        currentValue = value;
        valueBox.Text = currentValue;
    }

    internal string GetGroup()
    {
        currentGroup = groupComboBox.Text;
        return currentGroup;
    }

    internal void SetGroup(string value)
    {
        currentGroup = value;
        groupComboBox.Text = currentGroup;
    }

    private void LoadGroups()
    {
        DataRow[] rows = table.Select(string.Empty, EmbeddedStrings.LookupString(-896220990));
        ArrayList groups = new ArrayList();

        for (int i = 0; i < rows.Length; i++)
        {
            DataRow row = rows[i];
            string group = row[EntryPanel.GroupColumn].ToString();
            if (group.Trim().Length != 0 && !groups.Contains(group))
            {
                groups.Add(group);
            }
        }
        groupComboBox.Items.Clear();
        groupComboBox.Items.Add(string.Empty);
        for (int i = 0; i < groups.Count; i++)
        {
            string name = groups[i].ToString();
            groupComboBox.Items.Add(name);
        }
        groupComboBox.SelectedIndex = 0;
    }
}
