/*
 * A borderless, initially topmost popup window that paints its own gradient background and holds
 * two parts: a header panel with a right-click menu, and an entry list that fills the rest. Menu
 * clicks and commands raised by the entry list both go out through the one commandHandler
 * delegate, so a subscriber added with AddCommandHandler sees every command as a CommandEventArgs.
 * Callers supply rows with SetDataSource, then call ShowTopmost or RefreshView, which both reload
 * the list from that table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using Microsoft.VisualBasic;
using System.Drawing.Drawing2D;

public sealed class GradientMenuForm : FormBase
{
	private IContainer components;
	private GradientPanel2 headerPanel;
	private GradientPanel2 gradientPanel;
	private EntryListControl entryList;
	private DelayedToolTip toolTip;
	private ContextMenuStrip contextMenu;
	private ToolStripMenuItem menuItem1;
	private ToolStripMenuItem menuItem2;
	private ToolStripMenuItem menuItem3;
	private ToolStripMenuItem menuItem4;
	private ToolStripMenuItem menuItem5;
	private ToolStripSeparator separator1;
	private ToolStripMenuItem menuItem6;
	private ToolStripSeparator separator2;
	private ToolStripMenuItem closeMenuItem;
	private ImageList imageList;
	/// <summary>
	/// Multicast delegate shared by menu clicks and forwarded entry-list commands; null while
	/// nothing is subscribed.
	/// </summary>
	private FormEventHandler commandHandler;
	/// <summary>
	/// Same table reference last passed to SetDataSource and handed on to the entry list; null
	/// until then.
	/// </summary>
	private DataTable dataSource;
	private GradientStyle2 gradientStyle;
	private Color gradientStartColor;
	private Color gradientEndColor;
	public GradientMenuForm()
	{
		// InitializeComponent must run first because the code below reads the image list keys and
		// controls it creates.
		this.InitializeComponent();
		this.Text = ThemeCatalog.LeadingBracket;
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.Manual;
		this.TopMost = true;
		this.gradientPanel.Dock = DockStyle.Fill;
		this.entryList.Dock = DockStyle.Fill;
		this.gradientStyle = GradientStyle2.Vertical;
		this.gradientStartColor = Color.SteelBlue;
		this.gradientEndColor = Color.LightBlue;
		this.headerPanel.SetInnerBorderVisible(false);
		this.headerPanel.SetOuterBorderVisible(false);
		this.headerPanel.SetGradientStartColor(Color.LightBlue);
		this.headerPanel.SetGradientEndColor(Color.SteelBlue);
		this.headerPanel.SetCaptionText(ThemeCatalog.LeadingBracket);
		this.headerPanel.ForeColor = Color.White;
		Font font = this.headerPanel.Font;
		this.headerPanel.Font = new Font(font.Name, 12f, FontStyle.Bold);
		this.headerPanel.ContextMenuStrip = this.contextMenu;
		this.menuItem6.Text = ThemeCatalog.LeadingBracket + EmbeddedStrings.LookupString(-896233798);
		// Images are fetched by key name, and the same lookup ids are the names assigned with
		// SetKeyName in InitializeComponent (for example -896217087 is key 4 and the close item's
		// image).
		this.menuItem1.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896233611)];
		this.menuItem2.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896233626)];
		this.menuItem3.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896233648)];
		this.menuItem4.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896233664)];
		this.menuItem5.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896233673)];
		this.menuItem6.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896233696)];
		this.closeMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896217087)];
		this.menuItem1.Click += new EventHandler(this.OnMenuItemClick);
		this.menuItem2.Click += new EventHandler(this.OnMenuItemClick);
		this.menuItem3.Click += new EventHandler(this.OnMenuItemClick);
		this.menuItem4.Click += new EventHandler(this.OnMenuItemClick);
		this.menuItem5.Click += new EventHandler(this.OnMenuItemClick);
		this.menuItem6.Click += new EventHandler(this.OnMenuItemClick);
		this.closeMenuItem.Click += new EventHandler(this.OnMenuItemClick);
		this.entryList.MouseMove += new MouseEventHandler(this.OnEntryListMouseMove);
		// Hooked on both the list control and its inner item list so cursor syncing works wherever
		// the pointer is.
		this.entryList.GetItemList().MouseMove += new MouseEventHandler(this.OnEntryListMouseMove);
		this.entryList.AddCommandHandler(new FormEventHandler(this.OnEntryCommand));
		this.toolTip.SetToolTip(this.headerPanel, EmbeddedStrings.LookupString(-896235225));
		this.toolTip.SetToolTip(this.entryList.GetItemList(), EmbeddedStrings.LookupString(-896233716));
	}
	protected override void Dispose(bool disposing)
	{
		// components owns the context menu and image list, since both were constructed with it, so
		// this disposes them.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryListControl));
		this.headerPanel = new GradientPanel2();
		this.gradientPanel = new GradientPanel2();
		this.entryList = new EntryListControl();
		this.toolTip = new DelayedToolTip();
		this.contextMenu = new ContextMenuStrip(this.components);
		this.menuItem1 = new ToolStripMenuItem();
		this.menuItem2 = new ToolStripMenuItem();
		this.menuItem3 = new ToolStripMenuItem();
		this.menuItem4 = new ToolStripMenuItem();
		this.menuItem5 = new ToolStripMenuItem();
		this.separator1 = new ToolStripSeparator();
		this.menuItem6 = new ToolStripMenuItem();
		this.separator2 = new ToolStripSeparator();
		this.closeMenuItem = new ToolStripMenuItem();
		this.imageList = new ImageList(this.components);
		this.gradientPanel.SuspendLayout();
		this.contextMenu.SuspendLayout();
		this.SuspendLayout();
		this.headerPanel.Dock = DockStyle.Top;
		this.headerPanel.Size = new Size(292, 32);
		this.gradientPanel.Controls.Add(this.entryList);
		this.gradientPanel.Location = new Point(4, 36);
		this.gradientPanel.Name = EmbeddedStrings.LookupString(-896209432);
		this.gradientPanel.Size = new Size(200, 143);
		this.gradientPanel.TabIndex = 7;
		this.entryList.Location = new Point(8, 8);
		this.entryList.Name = EmbeddedStrings.LookupString(-896233545);
		this.entryList.Size = new Size(172, 84);
		this.entryList.TabIndex = 5;
		this.toolTip.AutoPopDelay = 5000;
		this.toolTip.InitialDelay = 500;
		this.toolTip.ReshowDelay = 100;
		this.contextMenu.Items.AddRange(new ToolStripItem[]
		{
			this.menuItem1,
			this.menuItem2,
			this.menuItem3,
			this.menuItem4,
			this.menuItem5,
			this.separator1,
			this.menuItem6,
			this.separator2,
			this.closeMenuItem
		});
		this.contextMenu.Name = EmbeddedStrings.LookupString(-896233560);
		this.contextMenu.Size = new Size(159, 170);
		this.menuItem1.Name = EmbeddedStrings.LookupString(-896234422);
		this.menuItem1.Size = new Size(158, 22);
		this.menuItem1.Text = EmbeddedStrings.LookupString(-896234433);
		this.menuItem2.Name = EmbeddedStrings.LookupString(-896234470);
		this.menuItem2.Size = new Size(158, 22);
		this.menuItem2.Text = EmbeddedStrings.LookupString(-896234488);
		this.menuItem3.Name = EmbeddedStrings.LookupString(-896234261);
		this.menuItem3.Size = new Size(158, 22);
		this.menuItem3.Text = EmbeddedStrings.LookupString(-896234273);
		this.menuItem4.Name = EmbeddedStrings.LookupString(-896234310);
		this.menuItem4.Size = new Size(158, 22);
		this.menuItem4.Text = EmbeddedStrings.LookupString(-896234323);
		this.menuItem5.Name = EmbeddedStrings.LookupString(-896234360);
		this.menuItem5.Size = new Size(158, 22);
		this.menuItem5.Text = EmbeddedStrings.LookupString(-896234115);
		this.separator1.Name = EmbeddedStrings.LookupString(-896234146);
		this.separator1.Size = new Size(155, 6);
		this.menuItem6.Name = EmbeddedStrings.LookupString(-896234180);
		this.menuItem6.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896234195);
		this.menuItem6.Size = new Size(158, 22);
		this.menuItem6.Text = EmbeddedStrings.LookupString(-896234220);
		this.separator2.Name = EmbeddedStrings.LookupString(-896207749);
		this.separator2.Size = new Size(155, 6);
		this.closeMenuItem.Name = EmbeddedStrings.LookupString(-896234227);
		this.closeMenuItem.ShortcutKeys = (Keys.Alt | Keys.F4);
		this.closeMenuItem.Size = new Size(158, 22);
		this.closeMenuItem.Text = EmbeddedStrings.LookupString(-896233986);
		this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896235022));
		this.imageList.TransparentColor = Color.Transparent;
		this.imageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896234102));
		this.imageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896234892));
		this.imageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896234908));
		this.imageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896234924));
		this.imageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896217087));
		this.imageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896233696));
		this.imageList.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896233626));
		this.imageList.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896233664));
		this.imageList.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896233611));
		this.imageList.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896233673));
		this.imageList.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896233648));
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(292, 266);
		base.Controls.Add(this.gradientPanel);
		base.Controls.Add(this.headerPanel);
		base.Name = EmbeddedStrings.LookupString(-896235055);
		this.Text = EmbeddedStrings.LookupString(-896235063);
		base.Controls.SetChildIndex(this.headerPanel, 0);
		base.Controls.SetChildIndex(this.gradientPanel, 0);
		this.gradientPanel.ResumeLayout(false);
		this.contextMenu.ResumeLayout(false);
		base.ResumeLayout(false);
	}
	internal void AddCommandHandler(FormEventHandler handler)
	{
		// Lock-free add: re-reads and retries whenever another thread changed the field between
		// the read and the CompareExchange, so no concurrent subscription is lost.
		FormEventHandler current = this.commandHandler;
		FormEventHandler previous;
		do
		{
			previous = current;
			FormEventHandler value = (FormEventHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<FormEventHandler>(ref this.commandHandler, value, previous);
		}
		while (current != previous);
	}
	internal void RemoveCommandHandler(FormEventHandler handler)
	{
		FormEventHandler current = this.commandHandler;
		FormEventHandler previous;
		do
		{
			previous = current;
			// Delegate.Remove leaves the list unchanged if the handler was never added, so
			// removing an unknown handler is harmless.
			FormEventHandler value = (FormEventHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<FormEventHandler>(ref this.commandHandler, value, previous);
		}
		while (current != previous);
	}
	internal DataTable GetDataSource()
	{
		return this.dataSource;
	}
	internal void SetDataSource(DataTable table)
	{
		this.dataSource = table;
		// The list only gets the table here; rows appear once ReloadEntries runs in ShowTopmost or
		// RefreshView.
		this.entryList.SetTable(this.dataSource);
	}
	internal void ShowTopmost()
	{
		this.entryList.ReloadEntries();
		// Setting TopMost on, showing, then clearing it brings the window to the front once
		// without keeping it above other windows afterwards.
		this.TopMost = true;
		base.Show();
		this.TopMost = false;
	}
	internal void RefreshView()
	{
		this.entryList.ReloadEntries();
	}
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
	}
	protected override void OnPaint(PaintEventArgs e)
	{
		this.PaintGradient(e);
	}
	private void PaintGradient(PaintEventArgs e)
	{
		Graphics graphics = e.Graphics;
		Rectangle clientRectangle = base.ClientRectangle;
		// A zero-width or zero-height client area is skipped because LinearGradientBrush rejects
		// an empty rectangle.
		if (clientRectangle.Width <= 0 || clientRectangle.Height <= 0)
		{
			return;
		}
		// Vertical is the default, so GradientStyle2.Vertical and any value not matched below both
		// paint top to bottom.
		LinearGradientMode mode = LinearGradientMode.Vertical;
		switch (this.gradientStyle)
		{
		case GradientStyle2.BackwardDiagonal:
			mode = LinearGradientMode.BackwardDiagonal;
			break;
		case GradientStyle2.ForwardDiagonal:
			mode = LinearGradientMode.ForwardDiagonal;
			break;
		case GradientStyle2.Horizontal:
			mode = LinearGradientMode.Horizontal;
			break;
		}
		Color color = this.gradientStartColor;
		Color color2 = this.gradientEndColor;
		Rectangle rectangle = base.ClientRectangle;
		System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rectangle, color, color2, mode);
		linearGradientBrush.GammaCorrection = true;
		graphics.FillRectangle(linearGradientBrush, rectangle);
		linearGradientBrush.Dispose();
	}
	private void OnEntryListMouseMove(object sender, MouseEventArgs e)
	{
		try
		{
			// The form copies the list's cursor, except that the four resize cursors are reset to
			// Default so the form never appears resizable from inside the list; any exception is
			// ignored.
			base.Cursor = this.entryList.Cursor;
			if (this.Cursor.Equals(Cursors.SizeWE) || this.Cursor.Equals(Cursors.SizeNS) || this.Cursor.Equals(Cursors.SizeNWSE) || this.Cursor.Equals(Cursors.SizeNESW))
			{
				this.Cursor = Cursors.Default;
			}
		}
		catch
		{
		}
	}
	private void OnMenuItemClick(object sender, EventArgs e)
	{
		// Each if is tested in turn; a sender that matches no item leaves text empty, and the
		// command is still raised with that empty string.
		string text = string.Empty;
		if (sender == this.menuItem1)
		{
			text = EmbeddedStrings.LookupString(-896234873);
		}
		if (sender == this.menuItem2)
		{
			text = EmbeddedStrings.LookupString(-896234640);
		}
		if (sender == this.menuItem3)
		{
			text = EmbeddedStrings.LookupString(-896234654);
		}
		if (sender == this.menuItem4)
		{
			text = EmbeddedStrings.LookupString(-896234670);
		}
		if (sender == this.menuItem5)
		{
			text = EmbeddedStrings.LookupString(-896234687);
		}
		if (sender == this.menuItem6)
		{
			text = EmbeddedStrings.LookupString(-896234702);
		}
		if (sender == this.closeMenuItem)
		{
			text = EmbeddedStrings.LookupString(-896234689);
		}
		if (this.commandHandler != null)
		{
			// Menu commands use this form as the sender, while OnEntryCommand keeps the entry
			// list's original sender.
			this.commandHandler(this, new CommandEventArgs(text));
		}
	}
	private void OnEntryCommand(object sender, CommandEventArgs e)
	{
		// Entry-list commands are only forwarded when at least one handler is subscribed;
		// otherwise they are dropped.
		if (this.commandHandler != null)
		{
			this.commandHandler(sender, e);
		}
	}
}
