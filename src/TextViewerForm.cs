/*
 * A centered window, kept off the taskbar, that shows the read-only multiline text passed to
 * SetText.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

public sealed class TextViewerForm : StatusBarForm2
{
	
	private IContainer components;
	private UndoTextBox2 textBox;

	public TextViewerForm()
		: base()
	{

		InitializeComponent();
		// Replaces the title set in InitializeComponent.
		Text = EmbeddedStrings.LookupString(-896242798);
		ShowIcon = false;
		this.ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		// Fill docking overrides the designer location of 8,12 and size of 100 by 32.
		textBox.Dock = DockStyle.Fill;
	}
	
	internal void SetText(string text)
	{
		this.textBox.Text = text;
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components is object) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		textBox = new UndoTextBox2();
		SuspendLayout();
		//
		//textBox
		//
		textBox.AcceptsReturn = true;
		textBox.AcceptsTab = true;
		textBox.BackColor = SystemColors.Window;
		textBox.ChangeImeModeDisabled(false);
		textBox.Cursor = Cursors.Default;
		textBox.Location = new System.Drawing.Point(8, 12);
		textBox.Multiline = true;
		textBox.Name = EmbeddedStrings.LookupString(-896243593);
		textBox.ReadOnly = true;
		textBox.Size = new System.Drawing.Size(100, 32);
		textBox.StartUndoRedoText = null;
		textBox.TabIndex = 0;
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(292, 266);
		this.Controls.Add(textBox);
		this.Name = EmbeddedStrings.LookupString(-896243607);
		this.Text = EmbeddedStrings.LookupString(-896243607);
		Controls.SetChildIndex(textBox, 0);
		ResumeLayout(false);
		PerformLayout();
	}
}
