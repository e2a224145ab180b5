/*
 * A user control that shows an optional number in a strip docked across the top and a text label
 * filling the rest, both inside a panel that fills the control. SetState recolours the panel and
 * number strip from a fixed palette. It also shows or hides the number and enables or disables the
 * tile. When bordered, a padding of one pixel lets the control's own BackColor show as a frame
 * around the panel. Mouse and click events on either label are passed on to the tile's own events,
 * so handlers attached to the tile see them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class StatusTile : System.Windows.Forms.UserControl
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel panel;
	private System.Windows.Forms.Label numberLabel;
	private System.Windows.Forms.ContextMenuStrip contextMenu;
	private System.Windows.Forms.ToolStripMenuItem menuItem;
	private System.Windows.Forms.Label textLabel;
	private int gap;
	private int spacing;
	private System.Drawing.Color primaryColor;
	private System.Drawing.Color secondaryColor;
	private System.Drawing.Color tertiaryColor;
	private System.Drawing.Color quaternaryColor;
	private bool isBordered;
	/// <summary>
	/// Changed through SetState so that ApplyState recolours the child controls at once.
	/// </summary>
	private ControlState state;
	/// <summary>
	/// A value of -1 is stored as is but shown as an empty number strip.
	/// </summary>
	private int number;
	private System.Windows.Forms.ImageList images;
	private System.Drawing.Color textColor;
	private System.Drawing.Color fillColor;
	/// <summary>
	/// Kept in step with textLabel.Text by SetText; GetText returns this field, not the label's
	/// text.
	/// </summary>
	private string text;
	public StatusTile()
	{
		// Must run first, since it creates the panel and labels that the lines below configure.
		InitializeComponent();
		// The tile starts unbordered, with zero padding.
		ResetPadding();
		numberLabel.Text = string.Empty;
		numberLabel.Dock = System.Windows.Forms.DockStyle.Top;
		numberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		textLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// With the panel docked to fill, this colour is only visible through the padding, so it
		// forms the one-pixel border.
		this.BackColor = System.Drawing.Color.FromArgb(127, 157, 185);
		// Without these forwards, clicks on a label would reach only the label, and handlers on
		// the tile would not fire.
		numberLabel.Click += new System.EventHandler(this.NumberLabel_Click);
		textLabel.Click += new System.EventHandler(this.TextLabel_Click);
		numberLabel.DoubleClick += new System.EventHandler(this.NumberLabel_DoubleClick);
		textLabel.DoubleClick += new System.EventHandler(this.TextLabel_DoubleClick);
		numberLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NumberLabel_MouseDown);
		textLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextLabel_MouseDown);
		numberLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NumberLabel_MouseUp);
		textLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TextLabel_MouseUp);
		numberLabel.MouseEnter += new System.EventHandler(this.NumberLabel_MouseEnter);
		textLabel.MouseEnter += new System.EventHandler(this.TextLabel_MouseEnter);
		numberLabel.MouseLeave += new System.EventHandler(this.NumberLabel_MouseLeave);
		textLabel.MouseLeave += new System.EventHandler(this.TextLabel_MouseLeave);
		numberLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NumberLabel_MouseMove);
		textLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TextLabel_MouseMove);
	}
	protected override void Dispose(bool disposing)
	{
		// The context menu was created with this container, so disposing the container disposes
		// the menu too.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Child controls are added with layout suspended and resumed only at the end, so docking runs
	/// once on the finished tree. textLabel is added before numberLabel, so the top-docked number
	/// strip takes its height first and the fill label gets the rest.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.panel = new System.Windows.Forms.Panel();
		this.textLabel = new System.Windows.Forms.Label();
		this.numberLabel = new System.Windows.Forms.Label();
		this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.menuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.panel.SuspendLayout();
		this.contextMenu.SuspendLayout();
		base.SuspendLayout();
		this.panel.Controls.Add(this.textLabel);
		this.panel.Controls.Add(this.numberLabel);
		this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel.Location = new System.Drawing.Point(0, 0);
		this.panel.Name = EmbeddedStrings.LookupString(-896215920);
		this.panel.Size = new System.Drawing.Size(150, 150);
		this.panel.TabIndex = 0;
		this.textLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.textLabel.Location = new System.Drawing.Point(0, 16);
		this.textLabel.Name = EmbeddedStrings.LookupString(-896215934);
		this.textLabel.Size = new System.Drawing.Size(150, 134);
		this.textLabel.TabIndex = 4;
		this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.numberLabel.Dock = System.Windows.Forms.DockStyle.Top;
		this.numberLabel.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
		this.numberLabel.ForeColor = System.Drawing.Color.Black;
		this.numberLabel.Location = new System.Drawing.Point(0, 0);
		this.numberLabel.Name = EmbeddedStrings.LookupString(-896215924);
		this.numberLabel.Size = new System.Drawing.Size(150, 16);
		this.numberLabel.TabIndex = 3;
		this.numberLabel.TabStop = true;
		this.numberLabel.Text = EmbeddedStrings.LookupString(-896215681);
		this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuItem });
		this.contextMenu.Name = EmbeddedStrings.LookupString(-896207524);
		this.contextMenu.Size = new System.Drawing.Size(107, 26);
		this.menuItem.Name = EmbeddedStrings.LookupString(-896215706);
		this.menuItem.Size = new System.Drawing.Size(106, 22);
		this.menuItem.Text = EmbeddedStrings.LookupString(-896205185);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.panel);
		base.Name = EmbeddedStrings.LookupString(-896215722);
		this.panel.ResumeLayout(false);
		this.contextMenu.ResumeLayout(false);
		base.ResumeLayout(false);
	}
	public int GetGap()
	{
		return this.gap;
	}
	public void SetGap(int value)
	{
		this.gap = value;
	}
	public int GetSpacing()
	{
		return this.spacing;
	}
	public void SetSpacing(int value)
	{
		this.spacing = value;
	}
	public System.Drawing.Color GetPrimaryColor()
	{
		return this.primaryColor;
	}
	public void SetPrimaryColor(System.Drawing.Color value)
	{
		this.primaryColor = value;
	}
	public System.Drawing.Color GetSecondaryColor()
	{
		return this.secondaryColor;
	}
	public void SetSecondaryColor(System.Drawing.Color value)
	{
		this.secondaryColor = value;
	}
	public System.Drawing.Color GetTertiaryColor()
	{
		return this.tertiaryColor;
	}
	public void SetTertiaryColor(System.Drawing.Color value)
	{
		this.tertiaryColor = value;
	}
	public System.Drawing.Color GetQuaternaryColor()
	{
		return this.quaternaryColor;
	}
	public void SetQuaternaryColor(System.Drawing.Color value)
	{
		this.quaternaryColor = value;
	}
	public bool GetIsBordered()
	{
		return this.isBordered;
	}
	/// <summary>
	/// The padding becomes 1 on every side when true and 0 when false. OnResize calls this again
	/// with the stored flag.
	/// </summary>
	public void SetIsBordered(bool value)
	{
		this.isBordered = value;
		if (value)
		{
			this.ApplyPadding(1, 1);
			return;
		}
		this.ApplyPadding(0, 0);
	}
	public ControlState GetState()
	{
		return this.state;
	}
	public void SetState(ControlState value)
	{
		this.state = value;
		this.ApplyState();
	}
	public int GetNumber()
	{
		return this.number;
	}
	/// <summary>
	/// For example, 12 shows "12" and -1 shows nothing; any other negative number is shown with its
	/// sign.
	/// </summary>
	public void SetNumber(int value)
	{
		this.number = value;
		if (value.Equals(-1))
		{
			this.numberLabel.Text = string.Empty;
			return;
		}
		this.numberLabel.Text = value.ToString();
	}
	public System.Windows.Forms.ImageList GetImages()
	{
		return this.images;
	}
	public void SetImages(System.Windows.Forms.ImageList value)
	{
		this.images = value;
	}
	/// <summary>
	/// The field is refreshed from the label before returning, so the result matches the label's
	/// current ForeColor even if it was set without this method.
	/// </summary>
	public System.Drawing.Color GetTextColor()
	{
		this.textColor = this.textLabel.ForeColor;
		return this.textColor;
	}
	public void SetTextColor(System.Drawing.Color value)
	{
		this.textColor = value;
		this.textLabel.ForeColor = this.textColor;
	}
	/// <summary>
	/// Like GetTextColor, the background is read back from textLabel, not just returned from the
	/// field.
	/// </summary>
	public System.Drawing.Color GetFillColor()
	{
		this.fillColor = this.textLabel.BackColor;
		return this.fillColor;
	}
	public void SetFillColor(System.Drawing.Color value)
	{
		this.fillColor = value;
		this.textLabel.BackColor = this.fillColor;
	}
	public string GetText()
	{
		return this.text;
	}
	public void SetText(string value)
	{
		this.text = value;
		this.textLabel.Text = this.text;
	}
	private void ResetPadding()
	{
		this.ApplyPadding(0, 0);
	}
	/// <summary>
	/// The panel is docked to fill, so it is inset by the padding on all four sides.
	/// </summary>
	private void ApplyPadding(int all, int reserved)
	{
		this.Padding = new System.Windows.Forms.Padding(all);
	}
	/// <summary>
	/// Each known state gives the panel and number strip the same palette background and picks a
	/// text colour for the number. Only Disabled hides the number and disables the tile. The text
	/// label's colours are left alone here, and are set only through SetTextColor and SetFillColor.
	/// </summary>
	private void ApplyState()
	{
		switch (this.state)
		{
			case ControlState.Normal:
				this.panel.BackColor = ColorPalette.WhiteBackground;
				this.numberLabel.BackColor = ColorPalette.WhiteBackground;
				this.numberLabel.ForeColor = ColorPalette.BlackText;
				this.numberLabel.Visible = true;
				base.Enabled = true;
				return;
			case ControlState.Selected:
				this.panel.BackColor = ColorPalette.PaleBlueBackground;
				this.numberLabel.BackColor = ColorPalette.PaleBlueBackground;
				this.numberLabel.ForeColor = ColorPalette.BlueText;
				this.numberLabel.Visible = true;
				base.Enabled = true;
				return;
			case ControlState.Booked:
				this.panel.BackColor = ColorPalette.PaleRedAltBackground;
				this.numberLabel.BackColor = ColorPalette.PaleRedAltBackground;
				this.numberLabel.ForeColor = ColorPalette.RedAltText;
				this.numberLabel.Visible = true;
				base.Enabled = true;
				return;
			case ControlState.Occupied:
				this.panel.BackColor = ColorPalette.PaleRedBackground;
				this.numberLabel.BackColor = ColorPalette.PaleRedBackground;
				this.numberLabel.ForeColor = ColorPalette.RedText;
				this.numberLabel.Visible = true;
				base.Enabled = true;
				return;
			case ControlState.Disabled:
				this.panel.BackColor = ColorPalette.LightGrayBackground;
				this.numberLabel.BackColor = ColorPalette.LightGrayBackground;
				this.numberLabel.ForeColor = ColorPalette.SilverGray;
				this.numberLabel.Visible = false;
				// A disabled tile and its labels take no mouse input, so none of the forwarded
				// events fire while in this state.
				base.Enabled = false;
				return;
			case ControlState.Reserved:
				this.panel.BackColor = ColorPalette.PaleYellowBackground;
				this.numberLabel.BackColor = ColorPalette.PaleYellowBackground;
				this.numberLabel.ForeColor = ColorPalette.OliveShadow;
				this.numberLabel.Visible = true;
				base.Enabled = true;
				return;
			default:
				// An undefined state value leaves the colours, visibility and Enabled as they
				// were.
				return;
		}
	}
	/// <summary>
	/// Every resize sets the padding again from the bordered flag, so a border set by
	/// SetIsBordered(true) stays.
	/// </summary>
	protected override void OnResize(System.EventArgs e)
	{
		base.OnResize(e);
		this.SetIsBordered(this.isBordered);
	}
	private void NumberLabel_Click(object sender, System.EventArgs e)
	{
		this.OnClick(e);
	}
	private void TextLabel_Click(object sender, System.EventArgs e)
	{
		this.OnClick(e);
	}
	private void NumberLabel_DoubleClick(object sender, System.EventArgs e)
	{
		this.OnDoubleClick(e);
	}
	private void TextLabel_DoubleClick(object sender, System.EventArgs e)
	{
		this.OnDoubleClick(e);
	}
	/// <summary>
	/// The arguments are passed on unchanged, so the mouse coordinates are relative to the label
	/// that raised the event, not to the tile.
	/// </summary>
	private void NumberLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		this.OnMouseDown(e);
	}
	private void TextLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		this.OnMouseDown(e);
	}
	private void NumberLabel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		this.OnMouseUp(e);
	}
	private void TextLabel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		this.OnMouseUp(e);
	}
	private void NumberLabel_MouseEnter(object sender, System.EventArgs e)
	{
		this.OnMouseEnter(e);
	}
	private void TextLabel_MouseEnter(object sender, System.EventArgs e)
	{
		this.OnMouseEnter(e);
	}
	private void NumberLabel_MouseLeave(object sender, System.EventArgs e)
	{
		this.OnMouseLeave(e);
	}
	private void TextLabel_MouseLeave(object sender, System.EventArgs e)
	{
		this.OnMouseLeave(e);
	}
	private void NumberLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		this.OnMouseMove(e);
	}
	private void TextLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		this.OnMouseMove(e);
	}
}
