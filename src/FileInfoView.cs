/*
 * Fills a two-column, grouped list view with the properties of one DataItem record. The
 * constructor creates six groups and two header-less columns. SetFileInfo stores the record and
 * calls PopulateItems, which clears the list and rebuilds every row on each call. With no record
 * it shows a placeholder row and one fixed row. Otherwise it adds rows for name and folder, two
 * size figures, type and extension, three timestamps and two attribute flags, places each row in a
 * group and then sizes the columns to their content.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// User control whose rows hold a label in the first column and a value in the second.
/// </summary>
public sealed class FileInfoView : UserControl {
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ImageList imageListSmall;
	private System.Windows.Forms.ListViewGroup groupHasImageItem;
	private System.Windows.Forms.ListViewGroup groupGeneral;
	private System.Windows.Forms.ListViewGroup groupFile;
	private System.Windows.Forms.ListViewGroup groupFolder;
	private System.Windows.Forms.ListViewGroup groupVersion;
	private System.Windows.Forms.ListViewGroup groupUnavailable;
	private SortableListView listView01;
	private System.Windows.Forms.ColumnHeader columnHeader1;
	private System.Windows.Forms.ColumnHeader columnHeader2;
	/// <summary>
	/// Text for the value column of the placeholder row. It is read only when PopulateItems runs
	/// with no record.
	/// </summary>
	private String _placeholder;
	/// <summary>
	/// Record currently shown. Null selects the placeholder layout in PopulateItems.
	/// </summary>
	private DataItem _fileInfo;

	public FileInfoView() {
		this.InitializeComponent();
		// Set after InitializeComponent so that it takes precedence over the fixed Location and
		// Size given there.
		this.listView01.Dock = System.Windows.Forms.DockStyle.Fill;

		groupHasImageItem = new ListViewGroup();
		groupGeneral = new ListViewGroup();
		groupFile = new ListViewGroup();
		groupFolder = new ListViewGroup();
		groupVersion = new ListViewGroup();
		groupUnavailable = new ListViewGroup();
		
		this.groupHasImageItem.Header = "基本";
		this.groupGeneral.Header = "プロパティ";
		this.groupFile.Header = "言語";
		this.groupFolder.Header = "キーボード";
		this.groupVersion.Header = "配列";
		this.groupUnavailable.Header = "記号";
		
		// Groups are added in this order, which is the order they are shown from top to bottom.
		this.listView01.Groups.Add(this.groupHasImageItem);
		this.listView01.Groups.Add(this.groupGeneral);
		this.listView01.Groups.Add(this.groupFile);
		this.listView01.Groups.Add(this.groupFolder);
		this.listView01.Groups.Add(this.groupVersion);
		this.listView01.Groups.Add(this.groupUnavailable);


		this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader1.Text = String.Empty;
		this.columnHeader2.Text = String.Empty;
		this.listView01.Columns.Add(this.columnHeader1);
		this.listView01.Columns.Add(this.columnHeader2);

		// Replaces the Nonclickable header style set in InitializeComponent.
		this.listView01.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
		this.listView01.LabelEdit = false;
		this.listView01.SmallImageList = imageListSmall;
	}

	internal String GetPlaceholder() {
		return this._placeholder;
	}
	/// <summary>
	/// Does not rebuild the list. The new text appears the next time PopulateItems runs with a null
	/// record.
	/// </summary>
	internal void SetPlaceholder(String value) {
		this._placeholder = value;
	}

	internal DataItem GetFileInfo() {
		return this._fileInfo;
	}
	/// <summary>
	/// Every call rebuilds all rows, even when the same record or null is passed again.
	/// </summary>
	internal void SetFileInfo(DataItem value) {
		this._fileInfo = value;
		this.PopulateItems();
	}

	internal void ClearItems() {
		this.listView01.Items.Clear();
	}

	/// <summary>
	/// Clears the list first, so calling it repeatedly never duplicates rows.
	/// </summary>
	internal void PopulateItems() {
		this.ClearItems();
		DataItem fileInfo = this._fileInfo;
		if (fileInfo == null) {
			// AddRow takes the cells in column order: the label first, then the value.
			ListViewItem placeholderItem = this.listView01.AddRow(false, new String[] { "基本", this._placeholder });
			placeholderItem.Group = this.groupHasImageItem;
			ListViewItem unavailableItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896214556), EmbeddedStrings.LookupString(-896251343) });
			unavailableItem.Group = this.groupUnavailable;
			// Sizes the columns to their widest cell so long values are not cut off. It runs
			// before the early return because the normal path below is skipped.
			this.listView01.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			return;
		}

		// FileListControl.CreateDataItem fills the record: the file name goes into path, the
		// creation and write times into modified and created, the type into author, the full path
		// into notes and the folder into tag.
		String fileName = fileInfo.path;
		String directoryName = fileInfo.tag;
		// Decimal, so the division below keeps its fraction instead of truncating.
		Decimal length = fileInfo.size;
		DateTime creationTime = fileInfo.modified;
		DateTime lastWriteTime = fileInfo.created;
		DateTime lastAccessTime = fileInfo.accessed;
		String typeName = fileInfo.author;
		String extension = fileInfo.notes;
		FileAttributes attributes = fileInfo.attributes;

		// 基本
		ListViewItem nameItem = this.listView01.AddRow(false, new String[] { "基本", fileName });
		ListViewItem directoryItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896251348), directoryName });
		nameItem.Group = this.groupHasImageItem;
		directoryItem.Group = this.groupHasImageItem;

		// サイズ
		ListViewItem sizeItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896251389), (length / ThemeCatalog.Threshold).ToString(ThemeCatalog.HeadingText) });
		ListViewItem byteSizeItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896251150), length.ToString(ThemeCatalog.HeadingLabel) });
		sizeItem.Group = this.groupGeneral;
		byteSizeItem.Group = this.groupGeneral;

		// 種類
		ListViewItem typeItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896241174), typeName });
		ListViewItem extensionItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896244252), extension });
		typeItem.Group = this.groupFile;
		extensionItem.Group = this.groupFile;

		// 日時
		ListViewItem creationItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896241193), creationTime.ToString(ThemeCatalog.HeadingTag) });
		ListViewItem lastWriteItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896241216), lastWriteTime.ToString(ThemeCatalog.HeadingTag) });
		ListViewItem lastAccessItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896241231), lastAccessTime.ToString(ThemeCatalog.HeadingTag) });
		creationItem.Group = this.groupFolder;
		lastWriteItem.Group = this.groupFolder;
		lastAccessItem.Group = this.groupFolder;

		// 属性
		String readOnlyText = EmbeddedStrings.LookupString(-896251139);
		String hiddenText = EmbeddedStrings.LookupString(-896251139);
		if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
			readOnlyText = EmbeddedStrings.LookupString(-896251164);
		if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
			hiddenText = EmbeddedStrings.LookupString(-896251164);
		ListViewItem readOnlyItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896251182), readOnlyText });
		ListViewItem hiddenItem = this.listView01.AddRow(false, new String[] { EmbeddedStrings.LookupString(-896251193), hiddenText });
		readOnlyItem.Group = this.groupVersion;
		hiddenItem.Group = this.groupVersion;

		this.listView01.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
	}
	/// <summary>
	/// components owns imageListSmall, which was created with that container, so disposing it
	/// releases the image list.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		this.listView01 = new SortableListView();
		this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();
		// 
		// listView01
		// 
		this.listView01.FullRowSelect = true;
		this.listView01.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.listView01.HideSelection = false;
		this.listView01.Location = new System.Drawing.Point(4, 4);
		this.listView01.SetColumnWidth(70);
		this.listView01.MultiSelect = false;
		this.listView01.Name = "listView01";
		this.listView01.Size = new System.Drawing.Size(316, 268);
		this.listView01.TabIndex = 3;
		this.listView01.UseCompatibleStateImageBehavior = false;
		this.listView01.View = System.Windows.Forms.View.Details;
		// 
		// imageListSmall
		// 
		this.imageListSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.imageListSmall.ImageSize = new System.Drawing.Size(16, 16);
		this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// PropertyPanel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.listView01);
		this.Name = "PropertyPanel";
		this.Size = new System.Drawing.Size(327, 279);
		this.ResumeLayout(false);

	}
}
