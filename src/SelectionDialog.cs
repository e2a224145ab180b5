/*
 * Lets the user pick, from a ListView supplied by the caller, which of its columns after the first
 * and which of its rows to use, along with a font and a colour, and previews both choices live.
 * The caller sets the source list, colour and font before the dialog loads. On Load, one checkbox
 * list is filled with the source's column headers and the other with its item texts, and every row
 * starts checked. Validate refuses to close while either list has nothing checked, and only then
 * stores the checked index collections for the caller. The ListViewContextMenu class adds
 * check-all and uncheck-all commands to whichever list it is bound to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using System.ComponentModel;
using System.Resources;

public sealed class SelectionDialog : OkCancelDialog
{
	/// <summary>
	/// Must be set through PageList before the dialog loads, because FillLists reads its Columns
	/// and Items without a null check.
	/// </summary>
	private ListView sourceList;
	
	/// <summary>
	/// Both collections stay null until Validate succeeds.
	/// </summary>
	private ListView.CheckedIndexCollection checkedPages;
	private ListView.CheckedIndexCollection checkedTargets;
	/// <summary>
	/// Copied into colorPicker only during Load, so calling SetTint later does not change the
	/// picker or GetTint.
	/// </summary>
	private Color tint;
	
	private IContainer components;
	
	private SortableListView ByLocNo;
	
	private SortableListView ByLocArea;
	
	private FontPicker fontPicker;
	
	private GroupBox sampleGroup;
	
	private Label sampleLabel;
	
	private Label pagesLabel;
	
	private Label targetsLabel;
	
	private Label fontLabel;
	
	private ColorPicker colorPicker;
	
	private Label colorLabel;
	
	private GroupBox colorSampleGroup;
	
	private BorderPanel sampleBorder;
	
	private BorderPanel colorSampleBorder;
	
	private Panel colorSamplePanel;
	
	private ListViewContextMenu pagesMenu;
	
	private ListViewContextMenu targetsMenu;
	
	private ColumnHeader pagesColumn;
	
	private ColumnHeader targetsColumn;
	
	public SelectionDialog()
	{
		InitializeComponent();
		this.Text = EmbeddedStrings.LookupString(-896227000);
		sampleLabel.Text = EmbeddedStrings.LookupString(-896211896);
		// These override the designer's Nonclickable headers and turn on checkboxes; SetAllChecked
		// does nothing on a list without checkboxes.
		ByLocNo.CheckBoxes = true;
		ByLocNo.HeaderStyle = ColumnHeaderStyle.None;
		ByLocArea.CheckBoxes = true;
		ByLocArea.HeaderStyle = ColumnHeaderStyle.None;
		colorPicker.SetPreset(ColorPreset.TextAndSpectrum);
		colorPicker.AddColorChangedHandler(new ExportEventHandler(ColorPicker_ColorChanged));
		fontPicker.AddFontChangedHandler(new MessageEventHandler(FontPicker_FontChanged));
		colorSamplePanel.Paint += ColorSamplePanel_Paint;
		Load += SelectionDialog_Load;
	}
	
	internal ListView PageList()
	{
		return sourceList;
	}
	
	internal void PageList(ListView value)
	{
		sourceList = value;
	}
	
	internal ListView.CheckedIndexCollection CheckedPages()
	{
		return checkedPages;
	}
	
	internal ListView.CheckedIndexCollection CheckedTargets()
	{
		return checkedTargets;
	}
	
	internal Font GetFont()
	{
		return fontPicker.GetSelectedFont();
	}
	
	/// <summary>
	/// Only the name and size are passed on, so the font's style is not carried into the picker.
	/// </summary>
	internal void SetFont(Font value)
	{
		string fontName = value.Name;
		float fontSize = value.Size;
		fontPicker.SetSelectedFontName(fontName);
		fontPicker.SetSelectedSize(fontSize);
	}
	
	internal Color GetTint()
	{
		return colorPicker.GetColor();
	}
	
	internal void SetTint(Color value)
	{
		tint = value;
	}
	
	private void SelectionDialog_Load(object sender, EventArgs e)
	{
		if (this.DesignMode) {
			return;
		}
		try {
			// Menus are bound and rows added before SetAllChecked runs, because it only touches
			// items that already exist.
			pagesMenu.TargetList(ByLocNo);
			targetsMenu.TargetList(ByLocArea);
			ByLocNo.ContextMenuStrip = pagesMenu;
			ByLocArea.ContextMenuStrip = targetsMenu;
			colorPicker.SetColor(tint);
			FillLists();
			pagesMenu.SetAllChecked(true);
			targetsMenu.SetAllChecked(true);
		}
		catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
	}
	
	private void ColorSamplePanel_Paint(object sender, PaintEventArgs e)
	{
		if (this.DesignMode) {
			return;
		}
		try {
			try {
				this.Cursor = Cursors.WaitCursor;
				Color sampleColor = colorPicker.GetColor();
				Color frameColor = Color.DimGray;
				Color textColor = Color.Black;
				// Full panel area for the gradient, which runs from white at the top to the chosen
				// colour at the bottom.
				RectangleF bounds = new RectangleF(0f, 0f, colorSamplePanel.Width, colorSamplePanel.Height);
				// Inset e one pixel g every side so the centred text stays inside the one-pixel
				// frame drawn round the edge.
				RectangleF textBounds = new RectangleF(1f, 1f, colorSamplePanel.Width - 2, colorSamplePanel.Height - 2);
				Graphics g = e.Graphics;
				System.Drawing.Drawing2D.LinearGradientBrush fillBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, Color.White, sampleColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
				Pen framePen = new Pen(frameColor);
				Brush textBrush = new SolidBrush(textColor);
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				try {
					g.FillRectangle(fillBrush, bounds);
					// DrawRectangle covers width+1 pixels, so a 72x24 panel gets its frame from 0
					// to 71 across and 0 to 23 down.
					g.DrawRectangle(framePen, 0, 0, colorSamplePanel.Width - 1, colorSamplePanel.Height - 1);
					g.DrawString(EmbeddedStrings.LookupString(-896211975), colorSamplePanel.Font, textBrush, textBounds, format);
				}
				finally {
					fillBrush.Dispose();
					framePen.Dispose();
					textBrush.Dispose();
				}
			}
			catch (Exception ex) {
				AppUtilities.ShowError(this, ex);
			}
		}
		finally {
			// The outer finally resets the cursor even when drawing fails.
			this.Cursor = Cursors.Default;
		}
	}
	
	private void FontPicker_FontChanged(object sender, FontChangedEventArgs e)
	{
		try {
			try {
				this.Cursor = Cursors.WaitCursor;
				// The preview label takes the font carried by the event.
				sampleLabel.Font = e.GetSelectedFont();
			}
			catch (Exception ex) {
				AppUtilities.ShowError(this, ex);
			}
		}
		finally {
			this.Cursor = Cursors.Default;
		}
	}
	
	private void ColorPicker_ColorChanged(object sender, ColorEventArgs e)
	{
		try {
			try {
				this.Cursor = Cursors.WaitCursor;
				// Refresh repaints at once through ColorSamplePanel_Paint, which reads the
				// picker's current colour again.
				colorSamplePanel.Refresh();
			}
			catch (Exception ex) {
				AppUtilities.ShowError(this, ex);
			}
		}
		finally {
			this.Cursor = Cursors.Default;
		}
	}
	
	private void FillLists()
	{
		var columns = sourceList.Columns;
		var items = sourceList.Items;
		try {
			ByLocNo.BeginUpdate();
			ByLocArea.BeginUpdate();
			// Starts at 1, so the first source column is skipped: columns A, B, C give rows B and
			// C, and row i here maps to source column i+1.
			for (int i = 1; (i < columns.Count); i++) {
				var column = columns[i];
				string columnText = column.Text;
				ByLocNo.AddRow(false, new string[] { columnText });
			}
			// Rows map index-for-index to source items.
			for (int j = 0; (j < items.Count); j++) {
				var item = items[j];
				string itemText = item.Text;
				ByLocArea.AddRow(false, new string[] { itemText });
			}
			ByLocNo.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			ByLocArea.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		}
		finally {
			// EndUpdate sits in finally so drawing resumes even if filling throws.
			ByLocNo.EndUpdate();
			ByLocArea.EndUpdate();
		}
	}
	
	protected override bool Validate()
	{
		// Each check warns and focuses the first empty list; stored indices are only replaced when
		// both lists have a checked row.
		if (ByLocNo.CheckedIndices.Count == 0) {
			AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896227033));
			ByLocNo.Focus();
			return false;
		}
		if (ByLocArea.CheckedIndices.Count == 0) {
			AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896227064));
			ByLocArea.Focus();
			return false;
		}
		checkedPages = ByLocNo.CheckedIndices;
		checkedTargets = ByLocArea.CheckedIndices;
		return true;
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out a 528x398 client area; the constructor then changes some of these settings, such as
	/// the header style.
	/// </summary>
	private void InitializeComponent()
	{
		ByLocNo = new SortableListView();
		pagesColumn = new ColumnHeader();
		ByLocArea = new SortableListView();
		targetsColumn = new ColumnHeader();
		fontPicker = new FontPicker();
		sampleGroup = new GroupBox();
		sampleBorder = new BorderPanel();
		sampleLabel = new Label();
		pagesLabel = new Label();
		targetsLabel = new Label();
		fontLabel = new Label();
		colorPicker = new ColorPicker();
		colorLabel = new Label();
		colorSampleGroup = new GroupBox();
		colorSampleBorder = new BorderPanel();
		colorSamplePanel = new Panel();
		pagesMenu = new ListViewContextMenu();
		targetsMenu = new ListViewContextMenu();
		sampleGroup.SuspendLayout();
		sampleBorder.SuspendLayout();
		colorSampleGroup.SuspendLayout();
		colorSampleBorder.SuspendLayout();
		this.SuspendLayout();
		//
		//cancelButton
		//
		cancelButton.Location = new Point(440, 362);
		cancelButton.TabIndex = 12;
		//
		//okButton
		//
		okButton.Location = new Point(8, 362);
		okButton.TabIndex = 11;
		//
		//divider
		//
		divider.Location = new Point(4, 354);
		divider.Size = new Size(520, 2);
		divider.TabIndex = 10;
		//
		//ByLocNo
		//
		ByLocNo.Columns.AddRange(new ColumnHeader[] { pagesColumn });
		ByLocNo.FullRowSelect = true;
		ByLocNo.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		ByLocNo.HideSelection = false;
		ByLocNo.Location = new Point(8, 28);
		ByLocNo.SetColumnWidth(70);
		ByLocNo.MultiSelect = false;
		ByLocNo.Name = EmbeddedStrings.LookupString(-896226863);
		ByLocNo.Size = new Size(252, 160);
		ByLocNo.TabIndex = 1;
		ByLocNo.UseCompatibleStateImageBehavior = false;
		ByLocNo.View = View.Details;
		pagesColumn.Text = string.Empty;
		//
		//ByLocArea
		//
		ByLocArea.Columns.AddRange(new ColumnHeader[] { targetsColumn });
		ByLocArea.FullRowSelect = true;
		ByLocArea.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		ByLocArea.HideSelection = false;
		ByLocArea.Location = new Point(268, 28);
		ByLocArea.SetColumnWidth(70);
		ByLocArea.MultiSelect = false;
		ByLocArea.Name = EmbeddedStrings.LookupString(-896226877);
		ByLocArea.Size = new Size(252, 160);
		ByLocArea.TabIndex = 3;
		ByLocArea.UseCompatibleStateImageBehavior = false;
		ByLocArea.View = View.Details;
		targetsColumn.Text = string.Empty;
		//
		//fontPicker
		//
		fontPicker.ForeColor = SystemColors.WindowText;
		fontPicker.Location = new Point(8, 216);
		fontPicker.Name = EmbeddedStrings.LookupString(-896211990);
		fontPicker.SetSelectedFontName(EmbeddedStrings.LookupString(-896205668));
		fontPicker.SetSelectedSize((float)(9));
		fontPicker.Size = new Size(360, 28);
		fontPicker.TabIndex = 5;
		//
		//sampleGroup
		//
		sampleGroup.Controls.Add(sampleBorder);
		sampleGroup.Location = new Point(8, 248);
		sampleGroup.Name = EmbeddedStrings.LookupString(-896209979);
		sampleGroup.Size = new Size(360, 96);
		sampleGroup.TabIndex = 8;
		sampleGroup.TabStop = false;
		sampleGroup.Text = EmbeddedStrings.LookupString(-896212328);
		//
		//sampleBorder
		//
		sampleBorder.SetBorderColor(Color.LightSlateGray);
		sampleBorder.Controls.Add(sampleLabel);
		sampleBorder.Location = new Point(8, 16);
		sampleBorder.Name = EmbeddedStrings.LookupString(-896212199);
		sampleBorder.Size = new Size(344, 72);
		sampleBorder.TabIndex = 0;
		//
		//sampleLabel
		//
		sampleLabel.BackColor = Color.White;
		sampleLabel.Dock = DockStyle.Fill;
		sampleLabel.ForeColor = Color.Black;
		sampleLabel.Location = new Point(0, 0);
		sampleLabel.Name = EmbeddedStrings.LookupString(-896212209);
		sampleLabel.Size = new Size(344, 72);
		sampleLabel.TabIndex = 0;
		sampleLabel.Text = EmbeddedStrings.LookupString(-896211975);
		sampleLabel.TextAlign = ContentAlignment.MiddleCenter;
		//
		//pagesLabel
		//
		pagesLabel.Location = new Point(8, 4);
		pagesLabel.Name = EmbeddedStrings.LookupString(-896205841);
		pagesLabel.Size = new Size(120, 24);
		pagesLabel.TabIndex = 0;
		pagesLabel.Text = EmbeddedStrings.LookupString(-896226867);
		pagesLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		//targetsLabel
		//
		targetsLabel.Location = new Point(268, 4);
		targetsLabel.Name = EmbeddedStrings.LookupString(-896205901);
		targetsLabel.Size = new Size(120, 24);
		targetsLabel.TabIndex = 2;
		targetsLabel.Text = EmbeddedStrings.LookupString(-896226904);
		targetsLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		//fontLabel
		//
		fontLabel.Location = new Point(8, 192);
		fontLabel.Name = EmbeddedStrings.LookupString(-896206730);
		fontLabel.Size = new Size(120, 24);
		fontLabel.TabIndex = 4;
		fontLabel.Text = EmbeddedStrings.LookupString(-896212190);
		fontLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		//colorPicker
		//
		colorPicker.BackColor = SystemColors.Window;
		colorPicker.SetEditable(false);
		colorPicker.ForeColor = SystemColors.WindowText;
		colorPicker.Location = new Point(376, 216);
		colorPicker.Name = EmbeddedStrings.LookupString(-896212155);
		colorPicker.SetColor(Color.Empty);
		colorPicker.Size = new Size(144, 28);
		colorPicker.TabIndex = 7;
		//
		//colorLabel
		//
		colorLabel.Location = new Point(376, 192);
		colorLabel.Name = EmbeddedStrings.LookupString(-896206634);
		colorLabel.Size = new Size(120, 24);
		colorLabel.TabIndex = 6;
		colorLabel.Text = EmbeddedStrings.LookupString(-896212116);
		colorLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		//colorSampleGroup
		//
		colorSampleGroup.Controls.Add(colorSampleBorder);
		colorSampleGroup.Location = new Point(376, 248);
		colorSampleGroup.Name = EmbeddedStrings.LookupString(-896212312);
		colorSampleGroup.Size = new Size(144, 96);
		colorSampleGroup.TabIndex = 9;
		colorSampleGroup.TabStop = false;
		colorSampleGroup.Text = EmbeddedStrings.LookupString(-896212328);
		//
		//colorSampleBorder
		//
		colorSampleBorder.BackColor = Color.White;
		colorSampleBorder.SetBorderColor(Color.LightSlateGray);
		colorSampleBorder.Controls.Add(colorSamplePanel);
		colorSampleBorder.Location = new Point(8, 16);
		colorSampleBorder.Name = EmbeddedStrings.LookupString(-896212337);
		colorSampleBorder.Size = new Size(128, 72);
		colorSampleBorder.TabIndex = 0;
		//
		//colorSamplePanel
		//
		colorSamplePanel.Location = new Point(28, 24);
		colorSamplePanel.Name = EmbeddedStrings.LookupString(-896212099);
		colorSamplePanel.Size = new Size(72, 24);
		colorSamplePanel.TabIndex = 0;
		//
		//pagesMenu
		//
		pagesMenu.Name = EmbeddedStrings.LookupString(-896226933);
		pagesMenu.Size = new Size(140, 48);
		//
		//targetsMenu
		//
		targetsMenu.Name = EmbeddedStrings.LookupString(-896227730);
		targetsMenu.Size = new Size(140, 48);
		//
		//SelectionDialog
		//
		this.AutoScaleDimensions = new SizeF((float)(6), (float)(12));
		this.AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(528, 398);
		this.Controls.Add(colorSampleGroup);
		this.Controls.Add(colorLabel);
		this.Controls.Add(colorPicker);
		this.Controls.Add(fontLabel);
		this.Controls.Add(targetsLabel);
		this.Controls.Add(pagesLabel);
		this.Controls.Add(sampleGroup);
		this.Controls.Add(fontPicker);
		this.Controls.Add(ByLocArea);
		this.Controls.Add(ByLocNo);
		this.Name = EmbeddedStrings.LookupString(-896227791);
		this.Text = EmbeddedStrings.LookupString(-896227822);
		this.Controls.SetChildIndex(ByLocNo, 0);
		this.Controls.SetChildIndex(ByLocArea, 0);
		this.Controls.SetChildIndex(fontPicker, 0);
		this.Controls.SetChildIndex(sampleGroup, 0);
		this.Controls.SetChildIndex(pagesLabel, 0);
		this.Controls.SetChildIndex(targetsLabel, 0);
		this.Controls.SetChildIndex(fontLabel, 0);
		this.Controls.SetChildIndex(colorPicker, 0);
		this.Controls.SetChildIndex(colorLabel, 0);
		this.Controls.SetChildIndex(colorSampleGroup, 0);
		this.Controls.SetChildIndex(okButton, 0);
		this.Controls.SetChildIndex(cancelButton, 0);
		this.Controls.SetChildIndex(divider, 0);
		sampleGroup.ResumeLayout(false);
		sampleBorder.ResumeLayout(false);
		colorSampleGroup.ResumeLayout(false);
		colorSampleBorder.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
/// <summary>
/// Context menu that checks or unchecks every row of one bound ListView.
/// </summary>
public sealed class ListViewContextMenu : ContextMenuStrip
{
	
	private IContainer components;
	
	private ImageList images;
	
	private ToolStripMenuItem checkAllItem;
	
	private ToolStripMenuItem uncheckAllItem;
	
	private ListView targetList;
	
	public ListViewContextMenu()
	{
		// Must run first, because the item images are looked up by the key names it assigns.
		InitializeComponent();
		checkAllItem = new ToolStripMenuItem();
		uncheckAllItem = new ToolStripMenuItem();
		this.Items.AddRange(new ToolStripItem[] { checkAllItem, uncheckAllItem });
		checkAllItem.Name = EmbeddedStrings.LookupString(-896235629);
		checkAllItem.Text = EmbeddedStrings.LookupString(-896212359);
		uncheckAllItem.Name = EmbeddedStrings.LookupString(-896242706);
		uncheckAllItem.Text = EmbeddedStrings.LookupString(-896212411);
		checkAllItem.Image = images.Images[EmbeddedStrings.LookupString(-896212420)];
		uncheckAllItem.Image = images.Images[EmbeddedStrings.LookupString(-896212434)];
		this.Opening += Menu_Opening;
		checkAllItem.Click += CheckAllItem_Click;
		uncheckAllItem.Click += UncheckAllItem_Click;
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ListViewContextMenu));
		images = new ImageList(components);
		this.SuspendLayout();
		//
		//images
		//
		images.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
		images.TransparentColor = Color.Transparent;
		images.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896212420));
		images.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896212434));
		this.ResumeLayout(false);
	}
	
	internal ListView TargetList()
	{
		return targetList;
	}
	
	internal void TargetList(ListView value)
	{
		targetList = value;
	}
	
	/// <summary>
	/// Both items are disabled when no list is bound or the bound list has no rows.
	/// </summary>
	private void Menu_Opening(object sender, CancelEventArgs e)
	{
		if (targetList == null) {
			checkAllItem.Enabled = false;
			uncheckAllItem.Enabled = false;
			return;
		}
		if (targetList.Items.Count == 0) {
			checkAllItem.Enabled = false;
			uncheckAllItem.Enabled = false;
			return;
		}
		checkAllItem.Enabled = true;
		uncheckAllItem.Enabled = true;
	}
	
	private void CheckAllItem_Click(object sender, EventArgs e)
	{
		SetAllChecked(true);
	}
	
	private void UncheckAllItem_Click(object sender, EventArgs e)
	{
		SetAllChecked(false);
	}
	
	/// <summary>
	/// Does nothing when no list is bound or the list has no checkboxes; otherwise sets every item
	/// to the given value.
	/// </summary>
	internal void SetAllChecked(bool value)
	{
		if (targetList == null) {
			return;
		}
		if (!targetList.CheckBoxes) {
			return;
		}
		for (int i = 0; i < targetList.Items.Count; i++) {
			targetList.Items[i].Checked = value;
		}
	}
}
