/*
 * Two owner-drawn drop-down lists sit side by side in a header panel and act as one choice,
 * because selecting an entry in either list clears the other. LoadData fills both lists from
 * DataTables sorted by TYPE_NAME, then picks a default through ApplySelection and SelectItem.
 * GetSelection reads back which list holds the choice and that entry's image key. Each list's
 * context menu item opens a picker dialog over the same items and writes the chosen index back to
 * that list. While AutoSize is on, the control's height follows the header panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class DataSourceSelector : UserControl
{
	/// <summary>
	/// Sort expression handed to DataTable.Select, so combo entries appear in ascending order of
	/// this column.
	/// </summary>
	private static readonly string SortColumn = "TYPE_NAME";

	private IContainer components = null;
	private ImageComboBox cmbPrimary;
	private ImageComboBox cmbSecondary;
	private Label lblPrimary;
	private Label lblSecondary;
	private ContextMenuStrip primaryMenu;
	private ToolStripMenuItem primaryExpandItem;
	private ImageList imageList;
	private ContextMenuStrip secondaryMenu;
	private ToolStripMenuItem secondaryExpandItem;
	private Panel headerPanel;
	private Panel secondaryPanel;
	private ThinSplitter splitter;
	private Panel primaryPanel;

	public DataSourceSelector()
	{
		//--------------------------------------------------
		// コントロール初期化
		//--------------------------------------------------
		InitializeComponent();
		
		//--------------------------------------------------
		// コントロール属性初期化
		//--------------------------------------------------
		secondaryPanel.Dock = DockStyle.Fill;

		cmbPrimary.ContextMenuStrip = primaryMenu;
		cmbSecondary.ContextMenuStrip = secondaryMenu;
		// The header is one label plus one combo tall, and UpdateHeight copies this height onto
		// the control.
		headerPanel.Height = lblPrimary.Height + cmbPrimary.Height;
		cmbPrimary.MaxDropDownItems = 25;
		cmbSecondary.MaxDropDownItems = 25;

		//--------------------------------------------------
		// イベント登録
		//--------------------------------------------------
		cmbPrimary.SelectedIndexChanged += this.cmbPrimary_SelectedIndexChanged;
		cmbSecondary.SelectedIndexChanged += this.cmbSecondary_SelectedIndexChanged;

		primaryExpandItem.Click += this.ExpandItem_Click;
		secondaryExpandItem.Click += this.ExpandItem_Click;

		this.Resize += this.Size_Resize;
		Load += this.Type_Load;

		// This assignment goes through the overridden setter, so UpdateHeight runs here too.
		AutoSize = true;
		splitter.BackColor = headerPanel.BackColor;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceSelector));
		primaryMenu = new System.Windows.Forms.ContextMenuStrip(components);
		primaryExpandItem = new System.Windows.Forms.ToolStripMenuItem();
		imageList = new System.Windows.Forms.ImageList(components);
		secondaryMenu = new System.Windows.Forms.ContextMenuStrip(components);
		secondaryExpandItem = new System.Windows.Forms.ToolStripMenuItem();
		lblPrimary = new System.Windows.Forms.Label();
		lblSecondary = new System.Windows.Forms.Label();
		headerPanel = new System.Windows.Forms.Panel();
		secondaryPanel = new System.Windows.Forms.Panel();
		cmbSecondary = new ImageComboBox();
		splitter = new ThinSplitter();
		primaryPanel = new System.Windows.Forms.Panel();
		cmbPrimary = new ImageComboBox();
		primaryMenu.SuspendLayout();
		secondaryMenu.SuspendLayout();
		headerPanel.SuspendLayout();
		secondaryPanel.SuspendLayout();
		primaryPanel.SuspendLayout();
		SuspendLayout();
		// 
		// primaryMenu
		// 
		primaryMenu.Items.AddRange(new ToolStripItem[] {
        primaryExpandItem});
		primaryMenu.Name = "CM_KEIYAKU";
		primaryMenu.Size = new System.Drawing.Size(191, 26);
		// 
		// primaryExpandItem
		// 
		primaryExpandItem.Name = "ItemExpand";
		primaryExpandItem.Size = new System.Drawing.Size(190, 22);
		primaryExpandItem.Text = "項目一覧を展開(&O)";
		// 
		// imageList
		// 
		imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
		imageList.TransparentColor = System.Drawing.Color.Transparent;
		imageList.Images.SetKeyName(0, "DWND");
		// 
		// secondaryMenu
		// 
		secondaryMenu.Items.AddRange(new ToolStripItem[] {
        secondaryExpandItem});
		secondaryMenu.Name = "CM_KEIYAKU";
		secondaryMenu.Size = new System.Drawing.Size(191, 26);
		// 
		// secondaryExpandItem
		// 
		secondaryExpandItem.Name = "ItemExpand";
		secondaryExpandItem.Size = new System.Drawing.Size(190, 22);
		secondaryExpandItem.Text = "項目一覧を展開(&O)";
		// 
		// lblPrimary
		// 
		lblPrimary.Dock = System.Windows.Forms.DockStyle.Top;
		lblPrimary.Location = new System.Drawing.Point(0, 0);
		lblPrimary.Name = "lblPrimary";
		lblPrimary.Size = new System.Drawing.Size(198, 24);
		lblPrimary.TabIndex = 0;
		lblPrimary.Text = "契約種類：";
		lblPrimary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblSecondary
		// 
		lblSecondary.Dock = System.Windows.Forms.DockStyle.Top;
		lblSecondary.Location = new System.Drawing.Point(0, 0);
		lblSecondary.Name = "lblSecondary";
		lblSecondary.Size = new System.Drawing.Size(180, 24);
		lblSecondary.TabIndex = 0;
		lblSecondary.Text = "打切種類：";
		lblSecondary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// headerPanel
		// 
		headerPanel.Controls.Add(secondaryPanel);
		headerPanel.Controls.Add(splitter);
		headerPanel.Controls.Add(primaryPanel);
		headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
		headerPanel.Location = new System.Drawing.Point(0, 0);
		headerPanel.Name = "headerPanel";
		headerPanel.Size = new System.Drawing.Size(400, 60);
		headerPanel.TabIndex = 0;
		// 
		// secondaryPanel
		// 
		secondaryPanel.Controls.Add(cmbSecondary);
		secondaryPanel.Controls.Add(lblSecondary);
		secondaryPanel.Dock = System.Windows.Forms.DockStyle.Left;
		secondaryPanel.Location = new System.Drawing.Point(201, 0);
		secondaryPanel.Name = "secondaryPanel";
		secondaryPanel.Size = new System.Drawing.Size(180, 60);
		secondaryPanel.TabIndex = 1;
		// 
		// cmbSecondary
		// 
		cmbSecondary.Dock = System.Windows.Forms.DockStyle.Top;
		cmbSecondary.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		cmbSecondary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbSecondary.FormattingEnabled = true;
		cmbSecondary.ItemHeight = 18;
		cmbSecondary.Location = new System.Drawing.Point(0, 24);
		cmbSecondary.Name = "cmbSecondary";
		cmbSecondary.Size = new System.Drawing.Size(180, 24);
		cmbSecondary.TabIndex = 1;
		// 
		// splitter
		// 
		splitter.Location = new System.Drawing.Point(198, 0);
		splitter.Name = "splitter";
		splitter.Size = new System.Drawing.Size(3, 60);
		splitter.TabIndex = 7;
		splitter.TabStop = false;
		// 
		// primaryPanel
		// 
		primaryPanel.Controls.Add(cmbPrimary);
		primaryPanel.Controls.Add(lblPrimary);
		primaryPanel.Dock = System.Windows.Forms.DockStyle.Left;
		primaryPanel.Location = new System.Drawing.Point(0, 0);
		primaryPanel.Name = "primaryPanel";
		primaryPanel.Size = new System.Drawing.Size(198, 60);
		primaryPanel.TabIndex = 0;
		// 
		// cmbPrimary
		// 
		cmbPrimary.Dock = System.Windows.Forms.DockStyle.Top;
		cmbPrimary.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		cmbPrimary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbPrimary.FormattingEnabled = true;
		cmbPrimary.ItemHeight = 18;
		cmbPrimary.Location = new System.Drawing.Point(0, 24);
		cmbPrimary.Name = "cmbPrimary";
		cmbPrimary.Size = new System.Drawing.Size(198, 24);
		cmbPrimary.TabIndex = 1;
		// 
		// cmbType
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(headerPanel);
		Name = "Type";
		Size = new System.Drawing.Size(400, 80);
		primaryMenu.ResumeLayout(false);
		secondaryMenu.ResumeLayout(false);
		headerPanel.ResumeLayout(false);
		secondaryPanel.ResumeLayout(false);
		primaryPanel.ResumeLayout(false);
		ResumeLayout(false);

	}

	public override bool AutoSize
	{
		get
		{
			return base.AutoSize;
		}
		set
		{
			base.AutoSize = value;
			// Re-syncing at once makes turning AutoSize on shrink the control to the header
			// without waiting for a resize.
			UpdateHeight();
		}
	}

	private void Type_Load(object sender, EventArgs e)
	{
		primaryExpandItem.Image = imageList.Images["DWND"];
		secondaryExpandItem.Image = imageList.Images["DWND"];
	}

	private void Size_Resize(object sender, EventArgs e)
	{
		UpdateHeight();
	}

	private void cmbPrimary_SelectedIndexChanged(object sender, EventArgs e)
	{
		int index = cmbPrimary.SelectedIndex;
		// A negative index arrives when the other handler clears this list, and returning here
		// stops the two handlers from clearing each other back and forth.
		if (index < 0) return;
		cmbSecondary.SelectedIndex = -1;
	}

	private void cmbSecondary_SelectedIndexChanged(object sender, EventArgs e)
	{
		int index = cmbSecondary.SelectedIndex;
		if (index < 0) return;
		cmbPrimary.SelectedIndex = -1;
	}

	/// <summary>
	/// Both menu items share this handler, and the sender decides which list the picker edits; any
	/// exception is shown through AppUtilities.ShowError and the cursor is restored in finally.
	/// </summary>
	private void ExpandItem_Click(object sender, EventArgs e)
	{
		try
		{
			Cursor = Cursors.WaitCursor;
			if (primaryExpandItem == sender)
			{
				ShowPrimaryPicker();
			}
			else
			{
				ShowSecondaryPicker();
			}
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			Cursor = Cursors.Default;
		}
	}

	private void UpdateHeight()
	{
		if (AutoSize)
		{
			this.Height = headerPanel.Height;
		}
	}

	internal void LoadData(DataTable primaryTable, ImageList primaryImages, DataTable secondaryTable, ImageList secondaryImages)
	{
		// The lists are refilled only when all four arguments are non-null; otherwise the existing
		// entries stay and only the default selection below is applied.
		if (primaryTable != null && secondaryTable != null && primaryImages != null && secondaryImages != null)
		{
			FillCombo(primaryTable, primaryImages, cmbPrimary);
			FillCombo(secondaryTable, secondaryImages, cmbSecondary);
		}
		FilterItem item = new FilterItem();
		item.filter = CategoryKind.Primary;
		item.text = StringResources.ResourceGroup.DetailStrings.TitleText;
		ApplySelection(item);
	}

	private void FillCombo(DataTable table, ImageList images, ImageComboBox combo)
	{
		combo.Items.Clear();
		combo.SetImageList(images);

		string sort = SortColumn;
		// An empty filter returns every row, ordered by SortColumn. Entries are later matched by
		// image key, not by title.
		foreach (DataRow row in table.Select(string.Empty, sort))
		{
			string title = row[FileListView2.TitleColumn].ToString();
			string id = row[FileListView2.IdColumn].ToString();
			string imageKey = row[FileListView2.ImageKeyColumn].ToString();

			ImageItem entry = new ImageItem(title, imageKey);
			combo.Items.Add(entry);
		}
	}

	internal void ApplySelection(FilterItem item)
	{
		SelectItem(item.filter, item.text);
	}

	internal void SelectItem(CategoryKind kind, string key)
	{
		// For a kind that matches no case, both variables stay on cmbPrimary, so the primary list
		// is cleared and then searched.
		ImageComboBox target = cmbPrimary;
		ImageComboBox other = cmbPrimary;
		switch (kind)
		{
			case CategoryKind.Primary:
				target = cmbPrimary;other = cmbSecondary;
				break;
			case CategoryKind.Secondary:
				target = cmbSecondary;other = cmbPrimary;
				break;
		}

		// Clearing the other list first keeps at most one list selected.
		other.SelectedIndex = -1;

		bool found = false;
		if (0 < target.Items.Count)
		{
			for (int i = 0; i < target.Items.Count; i++)
			{
				ImageItem entry = (ImageItem)target.Items[i];
				string entryKey = entry.GetImageKey();
				if (key == entryKey)
				{
					target.SelectedIndex = i;
					found = true;
					break;
				}
			}
		}

		// When the key is not in the target list, the primary entry whose image key equals
		// ErrorText is selected and the secondary list is cleared; if no primary entry matches,
		// primary keeps its current index.
		if (!found && 0 < cmbPrimary.Items.Count)
		{
			for (int j = 0; j < cmbPrimary.Items.Count; j++)
			{
				ImageItem fallback = (ImageItem)cmbPrimary.Items[j];
				string fallbackKey = fallback.GetImageKey();
				if (StringResources.ResourceGroup.DetailStrings.ErrorText == fallbackKey)
				{
					cmbPrimary.SelectedIndex = j;
					break;
				}
			}
			cmbSecondary.SelectedIndex = -1;
		}
	}

	internal FilterItem GetSelection()
	{
		FilterItem result = new FilterItem();

		int primaryIndex = cmbPrimary.SelectedIndex;
		int secondaryIndex = cmbSecondary.SelectedIndex;
		CategoryKind kind = CategoryKind.Primary;
		// Primary wins when both lists have a selection, and Secondary is reported whenever
		// primary has none, even if secondary is empty too.
		if (primaryIndex < 0)
		{
			kind = CategoryKind.Secondary;
		}

		result.filter = kind;
		try
		{
			if (kind == CategoryKind.Primary)
			{
				ImageItem primaryItem = (ImageItem)cmbPrimary.SelectedItem;
				result.text = primaryItem.GetImageKey();
			}
			else
			{
				ImageItem secondaryItem = (ImageItem)cmbSecondary.SelectedItem;
				result.text = secondaryItem.GetImageKey();
			}
		}
		catch
		{
			// Reached when the chosen list has no selected item, since the null SelectedItem makes
			// the key lookup throw; the result then falls back to the first primary entry, or null
			// if that list is empty.
			if (0 < cmbPrimary.Items.Count)
			{
				result.filter = CategoryKind.Primary;
				ImageItem firstItem = (ImageItem)cmbPrimary.Items[0];
				result.text = firstItem.GetImageKey();
			}
			else
			{
				return null;
			}
		}

		return result;
	}

	private void ShowPrimaryPicker()
	{
		// The picker gets this combo's own items and image list, so its index maps directly onto
		// cmbPrimary, and setting it fires the handler that clears the secondary list.
		ComboBox.ObjectCollection items = cmbPrimary.Items;

		using (ItemPickerDialog2 dialog = new ItemPickerDialog2())
		{
			dialog.Text = EmbeddedStrings.LookupString(-896249110);
			dialog.SetItemsSource(items);
			dialog.SetImageList(cmbPrimary.GetImageList());

			if (DialogResult.Cancel == dialog.ShowDialog(this))
			{
				return;
			}

			// Cancel returns earlier and leaves the current selection untouched.
			int index = dialog.GetSelectedIndex();
			cmbPrimary.SelectedIndex = index;
		}
	}

	private void ShowSecondaryPicker()
	{
		// Same flow as ShowPrimaryPicker, applied to the secondary list.
		ComboBox.ObjectCollection items = cmbSecondary.Items;

		using (ItemPickerDialog2 dialog = new ItemPickerDialog2())
		{
			dialog.Text = EmbeddedStrings.LookupString(-896249110);
			dialog.SetItemsSource(items);
			dialog.SetImageList(cmbSecondary.GetImageList());

			if (DialogResult.Cancel == dialog.ShowDialog(this))
			{
				return;
			}

			int index = dialog.GetSelectedIndex();
			cmbSecondary.SelectedIndex = index;
		}
	}
}
