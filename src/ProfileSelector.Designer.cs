using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

public sealed partial class ProfileSelector {

  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.Panel profilePanel;
  private ImageComboBox profileCombo;
  private System.Windows.Forms.Label profileLabel;
  private LabeledTextBox codeBox;
  private LabeledTextBox nameBox;
  private System.Windows.Forms.Panel kindPanel;
  private ImageComboBox kindCombo;
  private System.Windows.Forms.Label kindLabel;
  private FilePathBox pathBox;

  private void InitializeComponent() {

    this.components = new System.ComponentModel.Container();
    this.profilePanel = new System.Windows.Forms.Panel();
    this.profileCombo = new ImageComboBox();
    this.profileLabel = new System.Windows.Forms.Label();
    this.kindPanel = new System.Windows.Forms.Panel();
    this.kindCombo = new ImageComboBox();
    this.kindLabel = new System.Windows.Forms.Label();
    this.codeBox = new LabeledTextBox();
    this.nameBox = new LabeledTextBox();
    this.pathBox = new FilePathBox();

    this.profilePanel.SuspendLayout();
    this.kindPanel.SuspendLayout();
    this.SuspendLayout();

    // 
    // Panel1
    // 
    this.profilePanel.Controls.Add(this.profileCombo);
    this.profilePanel.Controls.Add(this.profileLabel);
    this.profilePanel.Dock = System.Windows.Forms.DockStyle.Top;
    this.profilePanel.Location = new System.Drawing.Point(0, 0);
    this.profilePanel.Name = EmbeddedStrings.LookupString(-896250011);
    this.profilePanel.Size = new System.Drawing.Size(300, 52);
    this.profilePanel.TabIndex = 0;

    // 
    // ComboBox1
    // 
    this.profileCombo.Dock = System.Windows.Forms.DockStyle.Top;
    this.profileCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    this.profileCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.profileCombo.FormattingEnabled = true;
    this.profileCombo.ItemHeight = 18;
    this.profileCombo.Location = new System.Drawing.Point(0, 24);
    this.profileCombo.Name = EmbeddedStrings.LookupString(-896254698);
    this.profileCombo.Size = new System.Drawing.Size(300, 24);
    this.profileCombo.TabIndex = 1;

    // 
    // Label1
    // 
    this.profileLabel.Dock = System.Windows.Forms.DockStyle.Top;
    this.profileLabel.Location = new System.Drawing.Point(0, 0);
    this.profileLabel.Name = EmbeddedStrings.LookupString(-896254716);
    this.profileLabel.Size = new System.Drawing.Size(300, 24);
    this.profileLabel.TabIndex = 0;
    this.profileLabel.Text = EmbeddedStrings.LookupString(-896254470);
    this.profileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

    // 
    // Panel2
    // 
    this.kindPanel.Controls.Add(this.kindCombo);
    this.kindPanel.Controls.Add(this.kindLabel);
    this.kindPanel.Dock = System.Windows.Forms.DockStyle.Top;
    this.kindPanel.Location = new System.Drawing.Point(0, 52);
    this.kindPanel.Name = EmbeddedStrings.LookupString(-896254505);
    this.kindPanel.Size = new System.Drawing.Size(300, 52);
    this.kindPanel.TabIndex = 1;

    // 
    // ComboBox2
    // 
    this.kindCombo.Dock = System.Windows.Forms.DockStyle.Top;
    this.kindCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    this.kindCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.kindCombo.FormattingEnabled = true;
    this.kindCombo.ItemHeight = 18;
    this.kindCombo.Location = new System.Drawing.Point(0, 24);
    this.kindCombo.Name = EmbeddedStrings.LookupString(-896221175);
    this.kindCombo.Size = new System.Drawing.Size(300, 24);
    this.kindCombo.TabIndex = 1;
    this.kindCombo.SelectedIndexChanged += new System.EventHandler(this.kindCombo_SelectedIndexChanged);

    // 
    // Label2
    // 
    this.kindLabel.Dock = System.Windows.Forms.DockStyle.Top;
    this.kindLabel.Location = new System.Drawing.Point(0, 0);
    this.kindLabel.Name = EmbeddedStrings.LookupString(-896254527);
    this.kindLabel.Size = new System.Drawing.Size(300, 24);
    this.kindLabel.TabIndex = 0;
    this.kindLabel.Text = EmbeddedStrings.LookupString(-896220933);
    this.kindLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

    // 
    // TextBox1
    // 
    this.codeBox.SetLabelText(EmbeddedStrings.LookupString(-896254541));
    this.codeBox.Dock = System.Windows.Forms.DockStyle.Top;
    this.codeBox.Location = new System.Drawing.Point(0, 190);
    this.codeBox.Name = EmbeddedStrings.LookupString(-896254554);
    this.codeBox.Size = new System.Drawing.Size(300, 43);
    this.codeBox.TabIndex = 4;

    // 
    // TextBox2
    // 
    this.nameBox.SetLabelText(EmbeddedStrings.LookupString(-896213255));
    this.nameBox.Dock = System.Windows.Forms.DockStyle.Top;
    this.nameBox.Location = new System.Drawing.Point(0, 147);
    this.nameBox.Name = EmbeddedStrings.LookupString(-896205948);
    this.nameBox.Size = new System.Drawing.Size(300, 43);
    this.nameBox.TabIndex = 3;

    // 
    // TextBox3
    // 
    this.pathBox.SetLabelText(EmbeddedStrings.LookupString(-896253769));
    this.pathBox.Dock = System.Windows.Forms.DockStyle.Top;
    this.pathBox.SetMode(ItemKind.Program);
    this.pathBox.Location = new System.Drawing.Point(0, 104);
    this.pathBox.Name = EmbeddedStrings.LookupString(-896254567);
    this.pathBox.Size = new System.Drawing.Size(300, 43);
    this.pathBox.TabIndex = 2;
    this.pathBox.Enter += new System.EventHandler(this.pathBox_Enter);
    this.pathBox.Validated += new System.EventHandler(this.pathBox_Validated);

    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.codeBox);
    this.Controls.Add(this.nameBox);
    this.Controls.Add(this.pathBox);
    this.Controls.Add(this.kindPanel);
    this.Controls.Add(this.profilePanel);
    this.Name = EmbeddedStrings.LookupString(-896254583);
    this.Size = new System.Drawing.Size(300, 300);
    this.profilePanel.ResumeLayout(false);
    this.kindPanel.ResumeLayout(false);
    this.ResumeLayout(false);

  } // method InitializeComponent
} // class ProfileSelector
