/*
 * User control that shows a heading label above a one-column details list of ListEntry objects,
 * with each row's Tag holding its entry. The add, insert, update and remove methods map an entry
 * to a row through its label and its image index or image key. Each of these methods ends by
 * fitting the column to its content. Setting DisplayState repaints every panel from a fixed
 * palette and can hide and disable the whole control. Click and mouse events from the label and
 * the list are raised again as the control's own events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
internal sealed class ItemListPanel2 : UserControl
{
	private IContainer components;
	private Panel panel;
	private Label label;
	private Panel panelViewer;
	private SortableListView folderViewer;
	private ColumnHeader columnHeader;
	private ContextMenuStrip contextMenu;
	private ToolStripMenuItem menuiRename;
	private int mnIconID;
	private int mnIconIndex;
	private bool mnFlgGroup;
	/// <summary>
	/// The accessor pairing is not by name: HeaderForeColor reads mColorViewBack,
	/// HighlightBackColor reads mColorText, and HighlightForeColor reads mColorSelectBack.
	/// </summary>
	private Color mColorBack;
	private Color mColorViewBack;
	private Color mColorText;
	private Color mColorSelectBack;
	private bool mFlgLimitNumberic;
	private ControlState mTheme;
	private int mnValue;
	private ImageList mIconList;
	/// <summary>
	/// True while list redraw is on; false means BeginUpdate has been called and a matching
	/// EndUpdate is still owed.
	/// </summary>
	private bool itemUpdateLock;
	/// <summary>
	/// Runs the designer setup first and then overrides some of its choices: the heading text is
	/// emptied and the column header is hidden.
	/// </summary>
	public ItemListPanel2()
	{
		this.InitializeComponent();
		this.InitializeProperty();
		this.label.Text = string.Empty;
		this.folderViewer.View = View.Details;
		this.folderViewer.HeaderStyle = ColumnHeaderStyle.None;
		this.folderViewer.HideSelection = true;
		this.folderViewer.Dock = DockStyle.Fill;
		// Starts true because no BeginUpdate has been issued yet.
		this.itemUpdateLock = true;
	}
	/// <summary>
	/// Disposing the container also disposes the context menu, which was created with it; the base
	/// call disposes the child controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// The label docks at the top and the viewer panel fills the rest with 2-pixel padding. The
	/// list fills that panel with one column, a single-item context menu and in-place label
	/// editing. Layout stays suspended while children are added and resumes at the end without a
	/// forced layout pass.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		this.panel = new Panel();
		this.panelViewer = new Panel();
		this.folderViewer = new SortableListView();
		this.columnHeader = new ColumnHeader();
		this.contextMenu = new ContextMenuStrip(this.components);
		this.menuiRename = new ToolStripMenuItem();
		this.label = new Label();
		this.panel.SuspendLayout();
		this.panelViewer.SuspendLayout();
		this.contextMenu.SuspendLayout();
		base.SuspendLayout();
		this.panel.Controls.Add(this.panelViewer);
		this.panel.Controls.Add(this.label);
		this.panel.Dock = DockStyle.Fill;
		this.panel.Location = new Point(0, 0);
		this.panel.Name = EmbeddedStrings.LookupString(-896215920);
		this.panel.Size = new Size(150, 150);
		this.panel.TabIndex = 0;
		this.panelViewer.Controls.Add(this.folderViewer);
		this.panelViewer.Dock = DockStyle.Fill;
		this.panelViewer.Location = new Point(0, 16);
		this.panelViewer.Name = EmbeddedStrings.LookupString(-896215771);
		this.panelViewer.Padding = new Padding(2);
		this.panelViewer.Size = new Size(150, 134);
		this.panelViewer.TabIndex = 4;
		this.folderViewer.BorderStyle = BorderStyle.None;
		this.folderViewer.Columns.AddRange(new ColumnHeader[]
		{
			this.columnHeader
		});
		this.folderViewer.ContextMenuStrip = this.contextMenu;
		this.folderViewer.FullRowSelect = true;
		this.folderViewer.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		this.folderViewer.HideSelection = false;
		this.folderViewer.LabelEdit = true;
		this.folderViewer.Location = new Point(2, 2);
		this.folderViewer.MultiSelect = false;
		this.folderViewer.Name = EmbeddedStrings.LookupString(-896215781);
		this.folderViewer.Size = new Size(98, 86);
		this.folderViewer.TabIndex = 1;
		this.folderViewer.UseCompatibleStateImageBehavior = false;
		this.folderViewer.View = View.Details;
		this.folderViewer.Click += new EventHandler(this.ListView_MouseClick);
		this.folderViewer.DoubleClick += new EventHandler(this.ListView_MouseDoubleClick);
		this.folderViewer.MouseDown += new MouseEventHandler(this.ListView_MouseDown);
		this.folderViewer.MouseEnter += new EventHandler(this.ListView_MouseEnter);
		this.folderViewer.MouseLeave += new EventHandler(this.ListView_MouseLeave);
		this.folderViewer.MouseMove += new MouseEventHandler(this.ListView_MouseMove);
		this.folderViewer.MouseUp += new MouseEventHandler(this.ListView_MouseUp);
		this.columnHeader.Text = string.Empty;
		this.contextMenu.Items.AddRange(new ToolStripItem[]
		{
			this.menuiRename
		});
		this.contextMenu.Name = EmbeddedStrings.LookupString(-896207524);
		this.contextMenu.Size = new Size(107, 26);
		this.menuiRename.Name = EmbeddedStrings.LookupString(-896215706);
		this.menuiRename.Size = new Size(106, 22);
		this.menuiRename.Text = EmbeddedStrings.LookupString(-896205185);
		this.label.Dock = DockStyle.Top;
		this.label.Font = new Font(EmbeddedStrings.LookupString(-896205668), 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
		this.label.ForeColor = Color.Black;
		this.label.Location = new Point(0, 0);
		this.label.Name = EmbeddedStrings.LookupString(-896215924);
		this.label.Size = new Size(150, 16);
		this.label.TabIndex = 3;
		this.label.Text = EmbeddedStrings.LookupString(-896215681);
		this.label.TextAlign = ContentAlignment.MiddleRight;
		this.label.Click += new EventHandler(this.Label_MouseClick);
		this.label.DoubleClick += new EventHandler(this.Label_MouseDoubleClick);
		this.label.MouseDown += new MouseEventHandler(this.Label_MouseDown);
		this.label.MouseEnter += new EventHandler(this.Label_MouseEnter);
		this.label.MouseLeave += new EventHandler(this.Label_MouseLeave);
		this.label.MouseMove += new MouseEventHandler(this.Label_MouseMove);
		this.label.MouseUp += new MouseEventHandler(this.Label_MouseUp);
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.panel);
		base.Name = EmbeddedStrings.LookupString(-896215799);
		this.panel.ResumeLayout(false);
		this.panelViewer.ResumeLayout(false);
		this.contextMenu.ResumeLayout(false);
		base.ResumeLayout(false);
	}
	public int Level()
	{
		return this.mnIconID;
	}
	public void Level(int value)
	{
		this.mnIconID = value;
	}
	public int Offset()
	{
		return this.mnIconIndex;
	}
	public void Offset(int value)
	{
		this.mnIconIndex = value;
	}
	public bool IsLocked()
	{
		return this.mnFlgGroup;
	}
	public void IsLocked(bool value)
	{
		this.mnFlgGroup = value;
	}
	public Color HeaderBackColor()
	{
		return this.mColorBack;
	}
	public void HeaderBackColor(Color value)
	{
		this.mColorBack = value;
	}
	public Color HeaderForeColor()
	{
		return this.mColorViewBack;
	}
	public void HeaderForeColor(Color value)
	{
		this.mColorViewBack = value;
	}
	public Color HighlightBackColor()
	{
		return this.mColorText;
	}
	public void HighlightBackColor(Color value)
	{
		this.mColorText = value;
	}
	public Color HighlightForeColor()
	{
		return this.mColorSelectBack;
	}
	public void HighlightForeColor(Color value)
	{
		this.mColorSelectBack = value;
	}
	public bool UsesPadding()
	{
		return this.mFlgLimitNumberic;
	}
	/// <summary>
	/// True applies 1-pixel padding on every side and false applies none; InitializeProperty, which
	/// runs on every resize, sets the padding back to zero.
	/// </summary>
	public void UsesPadding(bool value)
	{
		this.mFlgLimitNumberic = value;
		if (value)
		{
			this.Padding = new Padding(1, 1, 1, 1);
			return;
		}
		this.Padding = new Padding(0, 0, 0, 0);
	}
	public ControlState DisplayState()
	{
		return this.mTheme;
	}
	/// <summary>
	/// Setting the state applies its colors and visibility at once.
	/// </summary>
	public void DisplayState(ControlState value)
	{
		this.mTheme = value;
		this.Theme_Changed();
	}
	public int ItemCount()
	{
		return this.mnValue;
	}
	/// <summary>
	/// A value of -1 blanks the heading label; any other number, including 0, is shown as its
	/// decimal text, so 12 shows "12".
	/// </summary>
	public void ItemCount(int value)
	{
		this.mnValue = value;
		if (value.Equals(-1))
		{
			this.label.Text = string.Empty;
			return;
		}
		this.label.Text = value.ToString();
	}
	public ImageList Images()
	{
		return this.mIconList;
	}
	public void Images(ImageList value)
	{
		this.mIconList = value;
	}
	public bool IsRedrawEnabled()
	{
		return this.itemUpdateLock;
	}
	/// <summary>
	/// False suspends list redraw with BeginUpdate and true resumes it with EndUpdate, so each
	/// false needs a later true or the list stays frozen.
	/// </summary>
	public void IsRedrawEnabled(bool value)
	{
		this.itemUpdateLock = value;
		if (value)
		{
			this.folderViewer.EndUpdate();
			return;
		}
		this.folderViewer.BeginUpdate();
	}
	/// <summary>
	/// Resets the control's padding to zero; it runs at construction and on every resize.
	/// </summary>
	private void InitializeProperty()
	{
		this.Padding = new Padding(0, 0, 0, 0);
	}
	/// <summary>
	/// Each listed state gives the outer panel, label, viewer panel and list one shared background
	/// and gives the label its own text color. Only Disable hides the label and list and disables
	/// the control, while every other listed state shows and enables them again. A state that is
	/// not listed changes nothing.
	/// </summary>
	private void Theme_Changed()
	{
		switch (this.mTheme)
		{
		case ControlState.BaseMonoB:
			this.panel.BackColor = ColorPalette.WhiteBackground;
			this.label.BackColor = ColorPalette.WhiteBackground;
			this.label.ForeColor = ColorPalette.BlackText;
			this.panelViewer.BackColor = ColorPalette.WhiteBackground;
			this.folderViewer.BackColor = ColorPalette.WhiteBackground;
			this.label.Visible = true;
			this.folderViewer.Visible = true;
			base.Enabled = true;
			return;
		case ControlState.Mono:
			this.panel.BackColor = ColorPalette.PaleBlueBackground;
			this.label.BackColor = ColorPalette.PaleBlueBackground;
			this.label.ForeColor = ColorPalette.BlueText;
			this.panelViewer.BackColor = ColorPalette.PaleBlueBackground;
			this.folderViewer.BackColor = ColorPalette.PaleBlueBackground;
			this.label.Visible = true;
			this.folderViewer.Visible = true;
			base.Enabled = true;
			return;
		case ControlState.BaseMetallicA:
			this.panel.BackColor = ColorPalette.PaleRedAltBackground;
			this.label.BackColor = ColorPalette.PaleRedAltBackground;
			this.label.ForeColor = ColorPalette.RedAltText;
			this.panelViewer.BackColor = ColorPalette.PaleRedAltBackground;
			this.folderViewer.BackColor = ColorPalette.PaleRedAltBackground;
			this.label.Visible = true;
			this.folderViewer.Visible = true;
			base.Enabled = true;
			return;
		case ControlState.BaseMetallic:
			this.panel.BackColor = ColorPalette.PaleRedBackground;
			this.label.BackColor = ColorPalette.PaleRedBackground;
			this.label.ForeColor = ColorPalette.RedText;
			this.panelViewer.BackColor = ColorPalette.PaleRedBackground;
			this.folderViewer.BackColor = ColorPalette.PaleRedBackground;
			this.label.Visible = true;
			this.folderViewer.Visible = true;
			base.Enabled = true;
			return;
		case ControlState.Disable:
			this.panel.BackColor = ColorPalette.LightGrayBackground;
			this.label.BackColor = ColorPalette.LightGrayBackground;
			this.label.ForeColor = ColorPalette.SilverGray;
			this.panelViewer.BackColor = ColorPalette.LightGrayBackground;
			this.folderViewer.BackColor = ColorPalette.LightGrayBackground;
			this.label.Visible = false;
			this.folderViewer.Visible = false;
			base.Enabled = false;
			return;
		case ControlState.Hilight:
			this.panel.BackColor = ColorPalette.PaleYellowBackground;
			this.label.BackColor = ColorPalette.PaleYellowBackground;
			this.label.ForeColor = ColorPalette.OliveShadow;
			this.panelViewer.BackColor = ColorPalette.PaleYellowBackground;
			this.folderViewer.BackColor = ColorPalette.PaleYellowBackground;
			this.label.Visible = true;
			this.folderViewer.Visible = true;
			base.Enabled = true;
			return;
		default:
			return;
		}
	}
	/// <summary>
	/// The base resize runs first so Resize handlers still fire, and then zero padding is applied
	/// again.
	/// </summary>
	protected override void OnResize(EventArgs e)
	{
		base.OnResize(e);
		this.InitializeProperty();
	}
	/// <summary>
	/// Removes all rows, and View_Changed then refits the column.
	/// </summary>
	public void ClearItems()
	{
		this.folderViewer.Items.Clear();
		this.View_Changed();
	}
	/// <summary>
	/// Adds a row labeled with Label2. A Position2 of 0 or more selects the image by index, while
	/// -1 or lower falls back to the image key from Description2. The entry is kept in Tag so the
	/// other methods can find its row.
	/// </summary>
	public void AddItem(ListEntry item)
	{
		ListViewItem listviewItem = this.folderViewer.Items.Add(item.Label2());
		if (-1 < item.Position2())
		{
			listviewItem.ImageIndex = item.Position2();
		}
		else
		{
			listviewItem.ImageKey = item.Description2();
		}
		listviewItem.Tag = item;
		this.View_Changed();
	}
	/// <summary>
	/// Uses the same mapping as AddItem but at the given position; an index outside 0 to Count
	/// throws.
	/// </summary>
	public void InsertItem(int nIndex, ListEntry item)
	{
		ListViewItem listviewItem = this.folderViewer.Items.Insert(nIndex, item.Label2());
		if (-1 < item.Position2())
		{
			listviewItem.ImageIndex = item.Position2();
		}
		else
		{
			listviewItem.ImageKey = item.Description2();
		}
		listviewItem.Tag = item;
		this.View_Changed();
	}
	/// <summary>
	/// Matches rows whose Tag equals the entry by ==. Matches are collected first so that removals
	/// do not change the Items collection while it is being enumerated. When nothing matches, the
	/// list is left unchanged.
	/// </summary>
	public void RemoveItem(ListEntry item)
	{
		ArrayList arrayList = new ArrayList();
		foreach (ListViewItem listViewItem in this.folderViewer.Items)
		{
			if (item == (ListEntry)listViewItem.Tag)
			{
				arrayList.Add(listViewItem);
			}
		}
		ListViewItem[] array = (ListViewItem[])arrayList.ToArray(typeof(ListViewItem));
		ListViewItem[] array2 = array;
		for (int i = 0; i < array2.Length; i++)
		{
			ListViewItem item2 = array2[i];
			this.folderViewer.Items.Remove(item2);
		}
		this.View_Changed();
	}
	public void RemoveItemAt(int nIndex)
	{
		this.folderViewer.Items.RemoveAt(nIndex);
		this.View_Changed();
	}
	/// <summary>
	/// Removes every row whose entry's Code2 equals name, using ordinal string comparison, with the
	/// same collect-then-remove steps as RemoveItem.
	/// </summary>
	public void RemoveItemsByName(string name)
	{
		ArrayList arrayList = new ArrayList();
		foreach (ListViewItem listViewItem in this.folderViewer.Items)
		{
			ListEntry entry = (ListEntry)listViewItem.Tag;
			if (name == entry.Code2())
			{
				arrayList.Add(listViewItem);
			}
		}
		ListViewItem[] array = (ListViewItem[])arrayList.ToArray(typeof(ListViewItem));
		ListViewItem[] array2 = array;
		for (int i = 0; i < array2.Length; i++)
		{
			ListViewItem item = array2[i];
			this.folderViewer.Items.Remove(item);
		}
		this.View_Changed();
	}
	/// <summary>
	/// Returns the entries in their current display order as a new collection on each call.
	/// </summary>
	public RecordCollection GetItems()
	{
		RecordCollection records = new RecordCollection();
		foreach (ListViewItem listViewItem in this.folderViewer.Items)
		{
			records.Add((ListEntry)listViewItem.Tag);
		}
		return records;
	}
	/// <summary>
	/// Refreshes the text and image of every row tied to this entry, using the same image rule as
	/// AddItem.
	/// </summary>
	public void UpdateItem(ListEntry item)
	{
		ArrayList arrayList = new ArrayList();
		foreach (ListViewItem listViewItem in this.folderViewer.Items)
		{
			if (item == (ListEntry)listViewItem.Tag)
			{
				arrayList.Add(listViewItem);
			}
		}
		ListViewItem[] array = (ListViewItem[])arrayList.ToArray(typeof(ListViewItem));
		ListViewItem[] array2 = array;
		for (int i = 0; i < array2.Length; i++)
		{
			ListViewItem listViewItem2 = array2[i];
			listViewItem2.Text = item.Label2();
			if (-1 < item.Position2())
			{
				listViewItem2.ImageIndex = item.Position2();
			}
			else
			{
				listViewItem2.ImageKey = item.Description2();
			}
		}
		this.View_Changed();
	}
	/// <summary>
	/// Fits column 0 to its widest item text; it is called after every change to the rows.
	/// </summary>
	private void View_Changed()
	{
		this.folderViewer.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
	}
	/// <summary>
	/// The MouseEventArgs and EventArgs are passed on unchanged, so mouse coordinates stay relative
	/// to the label or list rather than to this control.
	/// </summary>
	private void Label_MouseClick(object sender, EventArgs e)
	{
		this.OnClick(e);
	}
	private void ListView_MouseClick(object sender, EventArgs e)
	{
		this.OnClick(e);
	}
	private void Label_MouseDoubleClick(object sender, EventArgs e)
	{
		this.OnDoubleClick(e);
	}
	private void ListView_MouseDoubleClick(object sender, EventArgs e)
	{
		this.OnDoubleClick(e);
	}
	/// <summary>
	/// base and this reach the same OnMouseDown here, because the class does not override it.
	/// </summary>
	private void Label_MouseDown(object sender, MouseEventArgs e)
	{
		base.OnMouseDown(e);
	}
	private void ListView_MouseDown(object sender, MouseEventArgs e)
	{
		base.OnMouseDown(e);
	}
	private void Label_MouseUp(object sender, MouseEventArgs e)
	{
		this.OnMouseUp(e);
	}
	private void ListView_MouseUp(object sender, MouseEventArgs e)
	{
		this.OnMouseUp(e);
	}
	private void ListView_MouseEnter(object sender, EventArgs e)
	{
		this.OnMouseEnter(e);
	}
	private void Label_MouseEnter(object sender, EventArgs e)
	{
		this.OnMouseEnter(e);
	}
	private void ListView_MouseLeave(object sender, EventArgs e)
	{
		this.OnMouseLeave(e);
	}
	private void Label_MouseLeave(object sender, EventArgs e)
	{
		this.OnMouseLeave(e);
	}
	private void Label_MouseMove(object sender, MouseEventArgs e)
	{
		this.OnMouseMove(e);
	}
	/// <summary>
	/// Move events from the list are forwarded the same way as those from the label.
	/// </summary>
	private void ListView_MouseMove(object sender, MouseEventArgs e)
	{
		this.OnMouseMove(e);
	}
}
