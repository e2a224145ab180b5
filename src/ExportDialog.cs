/*
 * Lets the user pick records and columns, then shows them in a grid, in a print preview, or writes
 * them to a text file. The caller passes rows in through SetRecords before the form loads. The
 * Load handler then fills the record list with one item per row, tagged with that row, and the
 * column list with one item per caption, tagged with its column name. Every output path first
 * checks that at least one record and one column are checked. CreateExportTable then copies the
 * checked columns of the checked rows into a new DataTable of strings. The font and color pickers
 * affect the sample panels and the print preview.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>出力画面
/// </summary>
public sealed class ExportDialog: OkCancelDialog
{
	/// <summary>
	/// Container that owns non-control components such as imageList1; Dispose releases it.
	/// </summary>
	private System.ComponentModel.IContainer components;

	#region 定数
	/// <summary>列一覧に表示する名称
	/// </summary>
	private static string[] ColumnCaptions= new string[] {
		EmbeddedStrings.LookupString(-896210432),
		EmbeddedStrings.LookupString(-896211935),
		EmbeddedStrings.LookupString(-896211952),
		EmbeddedStrings.LookupString(-896210177),
		EmbeddedStrings.LookupString(-896211961),
		EmbeddedStrings.LookupString(-896211718),
		EmbeddedStrings.LookupString(-896211731),
		EmbeddedStrings.LookupString(-896211766),
		EmbeddedStrings.LookupString(-896211797),
		EmbeddedStrings.LookupString(-896211836),
		EmbeddedStrings.LookupString(-896210565),
		EmbeddedStrings.LookupString(-896211595),
		EmbeddedStrings.LookupString(-896211610),
		EmbeddedStrings.LookupString(-896211625),
		EmbeddedStrings.LookupString(-896211642),
		EmbeddedStrings.LookupString(-896211657),
		EmbeddedStrings.LookupString(-896211680)
	};

	/// <summary>列一覧に対応するカラム名
	/// </summary>
	private static string[] ColumnNames= new string[] {
		RecordBrowser.DisplayNameColumn,
		RecordBrowser.GivenNameColumn,
		RecordBrowser.FamilyNameColumn,
		RecordBrowser.ReferenceColumn,
		RecordBrowser.CityColumn,
		RecordBrowser.RegionColumn,
		RecordBrowser.KindColumn,
		RecordBrowser.NotesColumn,
		RecordBrowser.PhoneColumn,
		RecordBrowser.CodeColumn,
		RecordBrowser.ExtraTextColumn,
		RecordBrowser.EndDateColumn,
		RecordBrowser.TagsColumn,
		RecordBrowser.StatusColumn,
		RecordBrowser.FaxColumn,
		RecordBrowser.EmailColumn,
		RecordBrowser.WebsiteColumn
	};
	#endregion

	public ExportDialog()
	{
		// Must run first, because every control used below is created inside InitializeComponent.
		InitializeComponent();
		this.Text= EmbeddedStrings.LookupString(-896211877);
		this.fontSampleLabel.Text= EmbeddedStrings.LookupString(-896211896);
		// Each list gets its own context menu, and TargetList binds that menu to its list;
		// CreateRecordList later uses recordContextMenu to check every record.
		this.recordList.ContextMenuStrip= this.recordContextMenu;
		this.columnList.ContextMenuStrip= this.columnContextMenu;
		this.recordContextMenu.TargetList(this.recordList);
		this.columnContextMenu.TargetList(this.columnList);

		this.colorPicker.SetPreset(ColorPreset.Standard);
		// A color change only repaints the sample; painting and printing read the color back from
		// the picker.
		this.colorPicker.AddColorChangedHandler(new ExportEventHandler(this.colorPicker_ColorChanged));
		this.fontPicker.AddFontChangedHandler(new MessageEventHandler(this.fontPicker_FontChanged));
		this.colorSamplePanel.Paint+= colorSamplePanel_Paint;

		this.checkAllButton.Click+= checkAllButton_Click;
		this.uncheckAllButton.Click+= uncheckAllButton_Click;
		this.previewButton.Click+= previewButton_Click;
		this.printButton.Click+= printButton_Click;
		// The lists are filled in Load rather than here, so records passed through SetRecords
		// after construction are already in place.
		Load+= ExportDialog_Load;

		// Both bulk-check buttons are hidden, so their Click handlers wired above are not
		// reachable from the form.
		this.checkAllButton.Visible= false;
		this.uncheckAllButton.Visible= false;
	}

	#region Dispose
	/// <summary>
	/// 使用されているリソースに後処理を実行します
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	#endregion

	/// <summary>
	/// Creates every control, places it at fixed pixel positions and adds it to the form; the
	/// inherited okButton, cancelButton and divider are only repositioned and labelled here.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDialog));
		this.columnList = new SortableListView();
		this.columnName = new System.Windows.Forms.ColumnHeader();
		this.label6 = new System.Windows.Forms.Label();
		this.previewButton = new System.Windows.Forms.Button();
		this.checkAllButton = new System.Windows.Forms.Button();
		this.uncheckAllButton = new System.Windows.Forms.Button();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.recordList = new DataListView();
		this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
		this.label5 = new System.Windows.Forms.Label();
		this.recordContextMenu = new ListViewContextMenu();
		this.columnContextMenu = new ListViewContextMenu();
		this.printButton = new System.Windows.Forms.Button();
		this.colorGroupBox = new System.Windows.Forms.GroupBox();
		this.colorBorderPanel = new BorderPanel();
		this.colorSamplePanel = new System.Windows.Forms.Panel();
		this.colorLabel = new System.Windows.Forms.Label();
		this.colorPicker = new ColorPicker();
		this.fontLabel = new System.Windows.Forms.Label();
		this.fontGroupBox = new System.Windows.Forms.GroupBox();
		this.fontBorderPanel = new BorderPanel();
		this.fontSampleLabel = new System.Windows.Forms.Label();
		this.fontPicker = new FontPicker();
		this.colorGroupBox.SuspendLayout();
		this.colorBorderPanel.SuspendLayout();
		this.fontGroupBox.SuspendLayout();
		this.fontBorderPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(440, 380);
		this.cancelButton.TabIndex = 14;
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(8, 380);
		this.okButton.TabIndex = 11;
		this.okButton.Text = EmbeddedStrings.LookupString(-896211691);
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point(4, 372);
		this.divider.Size = new System.Drawing.Size(520, 2);
		this.divider.TabIndex = 10;
		// 
		// columnList
		// 
		this.columnList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName});
		this.columnList.FullRowSelect = true;
		this.columnList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.columnList.HideSelection = false;
		this.columnList.Location = new System.Drawing.Point(268, 28);
		this.columnList.SetColumnWidth(70);
		this.columnList.MultiSelect = false;
		this.columnList.Name = EmbeddedStrings.LookupString(-896211700);
		this.columnList.Size = new System.Drawing.Size(252, 179);
		this.columnList.TabIndex = 3;
		this.columnList.UseCompatibleStateImageBehavior = false;
		this.columnList.View = System.Windows.Forms.View.Details;
		// 
		// columnName
		// 
		this.columnName.Text = EmbeddedStrings.LookupString(-896211485);
		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(268, 4);
		this.label6.Name = EmbeddedStrings.LookupString(-896211478);
		this.label6.Size = new System.Drawing.Size(236, 24);
		this.label6.TabIndex = 2;
		this.label6.Text = EmbeddedStrings.LookupString(-896211495);
		this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// previewButton
		// 
		this.previewButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.previewButton.Location = new System.Drawing.Point(104, 380);
		this.previewButton.Name = EmbeddedStrings.LookupString(-896211532);
		this.previewButton.Size = new System.Drawing.Size(96, 28);
		this.previewButton.TabIndex = 12;
		this.previewButton.Text = EmbeddedStrings.LookupString(-896211541);
		this.previewButton.UseVisualStyleBackColor = true;
		// 
		// checkAllButton
		// 
		this.checkAllButton.Location = new System.Drawing.Point(340, 116);
		this.checkAllButton.Name = EmbeddedStrings.LookupString(-896211580);
		this.checkAllButton.Size = new System.Drawing.Size(96, 28);
		this.checkAllButton.TabIndex = 15;
		this.checkAllButton.Text = EmbeddedStrings.LookupString(-896212359);
		this.checkAllButton.UseVisualStyleBackColor = true;
		// 
		// uncheckAllButton
		// 
		this.uncheckAllButton.Location = new System.Drawing.Point(348, 148);
		this.uncheckAllButton.Name = EmbeddedStrings.LookupString(-896212400);
		this.uncheckAllButton.Size = new System.Drawing.Size(88, 28);
		this.uncheckAllButton.TabIndex = 16;
		this.uncheckAllButton.Text = EmbeddedStrings.LookupString(-896212411);
		this.uncheckAllButton.UseVisualStyleBackColor = true;
		// 
		// imageList1
		// 
		this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList1.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896212420));
		this.imageList1.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896212434));
		// 
		// recordList
		// 
		this.recordList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
		this.recordList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.recordList.HideSelection = false;
		this.recordList.LabelEdit = true;
		this.recordList.Location = new System.Drawing.Point(8, 28);
		this.recordList.MultiSelect = false;
		this.recordList.Name = EmbeddedStrings.LookupString(-896208211);
		this.recordList.Size = new System.Drawing.Size(252, 179);
		this.recordList.TabIndex = 1;
		this.recordList.UseCompatibleStateImageBehavior = false;
		this.recordList.View = System.Windows.Forms.View.Details;
		// 
		// columnHeader2
		// 
		this.columnHeader2.Text = EmbeddedStrings.LookupString(-896210432);
		// 
		// label5
		// 
		this.label5.Location = new System.Drawing.Point(8, 4);
		this.label5.Name = EmbeddedStrings.LookupString(-896205841);
		this.label5.Size = new System.Drawing.Size(224, 24);
		this.label5.TabIndex = 0;
		this.label5.Text = EmbeddedStrings.LookupString(-896212450);
		this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// recordContextMenu
		// 
		this.recordContextMenu.Name = EmbeddedStrings.LookupString(-896212225);
		this.recordContextMenu.Size = new System.Drawing.Size(140, 48);
		// 
		// columnContextMenu
		// 
		this.columnContextMenu.Name = EmbeddedStrings.LookupString(-896212268);
		this.columnContextMenu.Size = new System.Drawing.Size(140, 48);
		// 
		// printButton
		// 
		this.printButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.printButton.Location = new System.Drawing.Point(216, 380);
		this.printButton.Name = EmbeddedStrings.LookupString(-896212298);
		this.printButton.Size = new System.Drawing.Size(120, 28);
		this.printButton.TabIndex = 13;
		this.printButton.Text = EmbeddedStrings.LookupString(-896208353);
		this.printButton.UseVisualStyleBackColor = true;
		// 
		// colorGroupBox
		// 
		this.colorGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.colorGroupBox.Controls.Add(this.colorBorderPanel);
		this.colorGroupBox.Location = new System.Drawing.Point(384, 267);
		this.colorGroupBox.Name = EmbeddedStrings.LookupString(-896212312);
		this.colorGroupBox.Size = new System.Drawing.Size(136, 96);
		this.colorGroupBox.TabIndex = 9;
		this.colorGroupBox.TabStop = false;
		this.colorGroupBox.Text = EmbeddedStrings.LookupString(-896212328);
		// 
		// colorBorderPanel
		// 
		this.colorBorderPanel.BackColor = System.Drawing.Color.White;
		this.colorBorderPanel.SetBorderColor(System.Drawing.Color.LightSlateGray);
		this.colorBorderPanel.Controls.Add(this.colorSamplePanel);
		this.colorBorderPanel.Location = new System.Drawing.Point(8, 16);
		this.colorBorderPanel.Name = EmbeddedStrings.LookupString(-896212337);
		this.colorBorderPanel.Size = new System.Drawing.Size(120, 72);
		this.colorBorderPanel.TabIndex = 0;
		// 
		// colorSamplePanel
		// 
		this.colorSamplePanel.Location = new System.Drawing.Point(28, 24);
		this.colorSamplePanel.Name = EmbeddedStrings.LookupString(-896212099);
		this.colorSamplePanel.Size = new System.Drawing.Size(64, 24);
		this.colorSamplePanel.TabIndex = 0;
		// 
		// colorLabel
		// 
		this.colorLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.colorLabel.Location = new System.Drawing.Point(384, 211);
		this.colorLabel.Name = EmbeddedStrings.LookupString(-896206634);
		this.colorLabel.Size = new System.Drawing.Size(128, 24);
		this.colorLabel.TabIndex = 6;
		this.colorLabel.Text = EmbeddedStrings.LookupString(-896212116);
		this.colorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// colorPicker
		// 
		this.colorPicker.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.colorPicker.BackColor = System.Drawing.SystemColors.Window;
		this.colorPicker.SetEditable(false);
		this.colorPicker.ForeColor = System.Drawing.SystemColors.WindowText;
		this.colorPicker.Location = new System.Drawing.Point(384, 235);
		this.colorPicker.Name = EmbeddedStrings.LookupString(-896212155);
		this.colorPicker.SetColor(System.Drawing.Color.Empty);
		this.colorPicker.Size = new System.Drawing.Size(136, 28);
		this.colorPicker.TabIndex = 7;
		// 
		// fontLabel
		// 
		this.fontLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.fontLabel.Location = new System.Drawing.Point(8, 211);
		this.fontLabel.Name = EmbeddedStrings.LookupString(-896206730);
		this.fontLabel.Size = new System.Drawing.Size(120, 24);
		this.fontLabel.TabIndex = 4;
		this.fontLabel.Text = EmbeddedStrings.LookupString(-896212190);
		this.fontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// fontGroupBox
		// 
		this.fontGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.fontGroupBox.Controls.Add(this.fontBorderPanel);
		this.fontGroupBox.Location = new System.Drawing.Point(8, 267);
		this.fontGroupBox.Name = EmbeddedStrings.LookupString(-896209979);
		this.fontGroupBox.Size = new System.Drawing.Size(368, 96);
		this.fontGroupBox.TabIndex = 8;
		this.fontGroupBox.TabStop = false;
		this.fontGroupBox.Text = EmbeddedStrings.LookupString(-896212328);
		// 
		// fontBorderPanel
		// 
		this.fontBorderPanel.SetBorderColor(System.Drawing.Color.LightSlateGray);
		this.fontBorderPanel.Controls.Add(this.fontSampleLabel);
		this.fontBorderPanel.Location = new System.Drawing.Point(8, 16);
		this.fontBorderPanel.Name = EmbeddedStrings.LookupString(-896212199);
		this.fontBorderPanel.Size = new System.Drawing.Size(352, 72);
		this.fontBorderPanel.TabIndex = 0;
		// 
		// fontSampleLabel
		// 
		this.fontSampleLabel.BackColor = System.Drawing.Color.White;
		this.fontSampleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.fontSampleLabel.ForeColor = System.Drawing.Color.Black;
		this.fontSampleLabel.Location = new System.Drawing.Point(0, 0);
		this.fontSampleLabel.Name = EmbeddedStrings.LookupString(-896212209);
		this.fontSampleLabel.Size = new System.Drawing.Size(352, 72);
		this.fontSampleLabel.TabIndex = 0;
		this.fontSampleLabel.Text = EmbeddedStrings.LookupString(-896211975);
		this.fontSampleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// fontPicker
		// 
		this.fontPicker.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.fontPicker.ForeColor = System.Drawing.SystemColors.WindowText;
		this.fontPicker.Location = new System.Drawing.Point(8, 235);
		this.fontPicker.Name = EmbeddedStrings.LookupString(-896211990);
		this.fontPicker.SetSelectedFontName(EmbeddedStrings.LookupString(-896205668));
		this.fontPicker.SetSelectedSize(9F);
		this.fontPicker.Size = new System.Drawing.Size(368, 28);
		this.fontPicker.TabIndex = 5;
		// 
		// ExportDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(528, 416);
		this.Controls.Add(this.uncheckAllButton);
		this.Controls.Add(this.checkAllButton);
		this.Controls.Add(this.colorGroupBox);
		this.Controls.Add(this.colorLabel);
		this.Controls.Add(this.colorPicker);
		this.Controls.Add(this.fontLabel);
		this.Controls.Add(this.fontGroupBox);
		this.Controls.Add(this.fontPicker);
		this.Controls.Add(this.printButton);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.recordList);
		this.Controls.Add(this.previewButton);
		this.Controls.Add(this.columnList);
		this.Controls.Add(this.label6);
		this.Name = EmbeddedStrings.LookupString(-896212032);
		this.Text = EmbeddedStrings.LookupString(-896212032);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.Controls.SetChildIndex(this.label6, 0);
		this.Controls.SetChildIndex(this.columnList, 0);
		this.Controls.SetChildIndex(this.previewButton, 0);
		this.Controls.SetChildIndex(this.recordList, 0);
		this.Controls.SetChildIndex(this.label5, 0);
		this.Controls.SetChildIndex(this.printButton, 0);
		this.Controls.SetChildIndex(this.fontPicker, 0);
		this.Controls.SetChildIndex(this.fontGroupBox, 0);
		this.Controls.SetChildIndex(this.fontLabel, 0);
		this.Controls.SetChildIndex(this.colorPicker, 0);
		this.Controls.SetChildIndex(this.colorLabel, 0);
		this.Controls.SetChildIndex(this.colorGroupBox, 0);
		this.Controls.SetChildIndex(this.checkAllButton, 0);
		this.Controls.SetChildIndex(this.uncheckAllButton, 0);
		this.colorGroupBox.ResumeLayout(false);
		this.colorBorderPanel.ResumeLayout(false);
		this.fontGroupBox.ResumeLayout(false);
		this.fontBorderPanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Each item's Tag is the DataRow column name that CreateExportTable copies, and its Text
	/// becomes the output header.
	/// </summary>
	private SortableListView columnList;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Button previewButton;
	private System.Windows.Forms.Button checkAllButton;
	private System.Windows.Forms.Button uncheckAllButton;
	private System.Windows.Forms.ColumnHeader columnName;
	private System.Windows.Forms.ImageList imageList1;
	/// <summary>
	/// Item i carries records[i] in its Tag, and CreateExportTable relies on that index match.
	/// </summary>
	private DataListView recordList;
	private System.Windows.Forms.ColumnHeader columnHeader2;
	private System.Windows.Forms.Label label5;
	private ListViewContextMenu recordContextMenu;
	private ListViewContextMenu columnContextMenu;
	private System.Windows.Forms.Button printButton;
	private System.Windows.Forms.GroupBox colorGroupBox;
	private BorderPanel colorBorderPanel;
	private System.Windows.Forms.Panel colorSamplePanel;
	private System.Windows.Forms.Label colorLabel;
	private ColorPicker colorPicker;
	private System.Windows.Forms.Label fontLabel;
	private System.Windows.Forms.GroupBox fontGroupBox;
	private BorderPanel fontBorderPanel;
	private System.Windows.Forms.Label fontSampleLabel;
	private FontPicker fontPicker;

	#region pri:メソッド(変数)
	#region dat:出力対象のレコード
	/// <summary>出力対象のレコード
	/// </summary>
	DataRow[] records;

	//[Getter]
	internal DataRow[] GetRecords()
	{
		return this.records;
	}

	//[Setter]
	internal void SetRecords(DataRow[] records)
	{
		// Load reads this array to build the record list, so set it before the form is shown;
		// CreateExportTable reads it again by index at output time.
		this.records = records;
	}
	#endregion
	#endregion

	#region Load
	/// <summary>フォーム読み込み
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	void ExportDialog_Load(object sender, EventArgs e)
	{
		try {
			this.Cursor= Cursors.WaitCursor;
			// If records is null the record list stays empty, so every output later stops at
			// HasCheckedRecords.
			this.CreateRecordList();
			this.CreateColumnList();
			// Default header color for the color sample and the print preview.
			this.colorPicker.SetColor(Color.Silver);
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor= Cursors.Default;
		}
	}
	#endregion

	#region ボタン
	private void checkAllButton_Click(object sender, EventArgs e)
	{
		this.columnList.SetAllItemsChecked(true);
	}

	private void uncheckAllButton_Click(object sender, EventArgs e)
	{
		this.columnList.SetAllItemsChecked(false);
	}

	/// <summary>選択内容を一覧表示します
	/// </summary>
	private void previewButton_Click(object sender, EventArgs e)
	{
		try {
			this.Cursor= Cursors.WaitCursor;
			if (!this.HasCheckedRecords()) {
				return;
			}
			if (!this.HasCheckedColumns()) {
				return;
			}
			string[] headers;
			// headers comes back in the same order as the table's columns.
			DataTable table= this.CreateExportTable(out headers);
			using (DataGridForm gridForm= new DataGridForm()) {
				gridForm.SetDataTable6(table);
				gridForm.SetColumnHeaders(headers);
				gridForm.ShowDialog(this);
			}
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor= Cursors.Default;
		}
	}

	/// <summary>選択内容を印刷プレビューします
	/// </summary>
	private void printButton_Click(object sender, EventArgs e)
	{
		try {
			this.Cursor= Cursors.WaitCursor;
			if (!this.HasCheckedRecords()) {
				return;
			}
			if (!this.HasCheckedColumns()) {
				return;
			}
			string[] headers;
			DataTable table= this.CreateExportTable(out headers);
			// The preview receives only the table, so the captions are inserted as row 0. All
			// columns are string-typed, so they accept the captions. For example, headers {A, B}
			// become a first row A, B above the copied records.
			DataRow headerRow= table.NewRow();
			for (int i= 0; i < headers.Length; i++) {
				headerRow[i]= headers[i];
			}
			table.Rows.InsertAt(headerRow, 0);
			using (PrintPreviewDialog previewDialog= new PrintPreviewDialog()) {
				Color headerColor= this.colorPicker.GetColor();
				Font printFont= this.fontPicker.GetSelectedFont();
				previewDialog.SetFitToWidth(true);
				previewDialog.SetDataSource(table);
				previewDialog.SetPaperKind(PaperKind.A4);
				previewDialog.SetLandscape(true);
				previewDialog.SetHeaderColor(headerColor);
				previewDialog.SetLineColor(Color.DimGray);
				previewDialog.SetBorderless(true);
				previewDialog.SetTitle(EmbeddedStrings.LookupString(-896212038));
				previewDialog.SetBodyFont(printFont);
				// All four margins take the same value.
				previewDialog.SetMargins(new Margins(ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout));
				previewDialog.SetHeaderFont(printFont);
				previewDialog.SetLineSpacing(2F);
				previewDialog.StartPosition= FormStartPosition.CenterScreen;
				previewDialog.ShowDialog(this);
			}
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor= Cursors.Default;
		}
	}
	#endregion

	#region 見本表示
	/// <summary>フォント変更時に見本のフォントを更新します
	/// </summary>
	void fontPicker_FontChanged(object sender, FontChangedEventArgs e)
	{
		try {
			this.Cursor= Cursors.WaitCursor;
			this.fontSampleLabel.Font= e.GetSelectedFont();
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor= Cursors.Default;
		}
	}

	/// <summary>色変更時に見本を再描画します
	/// </summary>
	void colorPicker_ColorChanged(object sender, ColorEventArgs e)
	{
		try {
			this.Cursor= Cursors.WaitCursor;
			this.colorSamplePanel.Refresh();
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor= Cursors.Default;
		}
	}

	/// <summary>色見本を描画します
	/// </summary>
	void colorSamplePanel_Paint(object sender, PaintEventArgs e)
	{
		if(this.DesignMode){
			return;
		}

		try {
			this.Cursor= Cursors.WaitCursor;
			Color gradationEnd= this.colorPicker.GetColor();
			Color borderColor= Color.DimGray;
			Color textColor= Color.Black;
			RectangleF area= new RectangleF(0F, 0F, this.colorSamplePanel.Width, this.colorSamplePanel.Height);
			// Inset by one pixel on each side so the centered text stays inside the border.
			RectangleF textArea= new RectangleF(1F, 1F, this.colorSamplePanel.Width - 2, this.colorSamplePanel.Height - 2);
			Graphics g= e.Graphics;

			// Vertical gradient that fades from white at the top edge to the picked color at the
			// bottom.
			LinearGradientBrush brush= new LinearGradientBrush(area, Color.White, gradationEnd, LinearGradientMode.Vertical);
			Pen borderPen= new Pen(borderColor);
			Brush textBrush= new SolidBrush(textColor);
			StringFormat format= new StringFormat();

			format.Alignment= StringAlignment.Center;
			format.LineAlignment= StringAlignment.Center;

			try {
				g.FillRectangle(brush, area);
				// Width and height minus one keep the pen's right and bottom lines inside the
				// panel; a 64x24 panel gets an outline from (0,0) to (63,23).
				g.DrawRectangle(borderPen, 0, 0, this.colorSamplePanel.Width - 1, this.colorSamplePanel.Height - 1);
				g.DrawString(EmbeddedStrings.LookupString(-896211975), this.colorSamplePanel.Font, textBrush, textArea, format);
			} finally {
				// Disposed in an inner finally, so the brushes and pen are released even if a draw
				// call throws.
				brush.Dispose();
				borderPen.Dispose();
				textBrush.Dispose();
			}
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor= Cursors.Default;
		}
	}
	#endregion

	#region 一覧生成
	/// <summary>レコード一覧を生成します
	/// </summary>
	private void CreateRecordList()
	{
		// Without records the method returns before clearing or checking anything.
		if (this.records == null) {
			return;
		}
		try {
			this.recordList.Items.Clear();
			this.recordList.CheckBoxes= true;
			this.recordList.HeaderStyle= ColumnHeaderStyle.None;
			for (int i= 0; i < this.records.Length; i++) {
				DataRow row= this.records[i];
				string displayName= row[RecordBrowser.DisplayNameColumn].ToString();
				// Items are added in array order, so item index i always matches records[i].
				ListViewItem item= this.recordList.AddItem(false, new string[] { displayName });
				item.Tag= row;
			}
			this.recordList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			// Every record starts out checked.
			this.recordContextMenu.SetAllChecked(true);
		} finally {
			this.recordList.EndUpdate();
		}
	}

	/// <summary>列一覧を生成します
	/// </summary>
	private void CreateColumnList()
	{
		this.columnList.Items.Clear();
		this.columnList.CheckBoxes= true;
		this.columnList.HeaderStyle= ColumnHeaderStyle.None;
		// ColumnCaptions and ColumnNames are parallel arrays of 17 entries each. Index i of one
		// must describe index i of the other. If captions outgrow names this loop throws, and
		// extra names are ignored.
		for (int i= 0; i < ColumnCaptions.Length; i++) {
			string caption= ColumnCaptions[i];
			string columnName= ColumnNames[i];
			ListViewItem item= this.columnList.AddRow(false, new string[] { caption });
			item.Tag= columnName;
		}
		this.columnList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		// By default the first entry and index 6, which maps to KindColumn, are checked;
		// reordering the arrays changes these defaults.
		this.columnList.Items[0].Checked= true;
		this.columnList.Items[6].Checked= true;
		this.columnList.Items[0].EnsureVisible();
	}
	#endregion

	#region 入力チェック
	/// <summary>レコードが選択されているか確認します
	/// </summary>
	private bool HasCheckedRecords()
	{
		int count= this.recordList.CheckedItems.Count;
		if (count == 0) {
			AppUtilities.ShowWarning(EmbeddedStrings.LookupString(-896212051));
			// Moves focus to the list so the user can check an item right after the warning.
			this.recordList.Focus();
			return false;
		}
		return true;
	}

	/// <summary>列が選択されているか確認します
	/// </summary>
	private bool HasCheckedColumns()
	{
		int count= this.columnList.CheckedItems.Count;
		if (count == 0) {
			AppUtilities.ShowWarning(EmbeddedStrings.LookupString(-896212876));
			this.columnList.Focus();
			return false;
		}
		return true;
	}
	#endregion

	#region 出力
	/// <summary>保存先のファイル名を選択します
	/// </summary>
	/// <returns>ファイル名。キャンセル時は空文字</returns>
	private string SelectSaveFileName()
	{
		SaveFileDialog dialog= new SaveFileDialog();
		dialog.Filter= ThemeCatalog.ExtensionText;
		dialog.Title= ThemeCatalog.FontStyle;
		// Only Cancel gives an empty string; Validate treats a zero-length result as abort.
		if (DialogResult.Cancel == dialog.ShowDialog(this)) {
			return string.Empty;
		}
		string fileName= dialog.FileName;
		return fileName;
	}

	/// <summary>選択されたレコードと列から出力用のテーブルを生成します
	/// </summary>
	/// <param name="headers">見出し</param>
	private DataTable CreateExportTable(out string[] headers)
	{
		headers= null;
		ArrayList columnNameList= new ArrayList();
		ArrayList headerList= new ArrayList();
		// CheckedItems follows list order, so table columns follow the list order, not the order
		// in which items were checked.
		for (int i= 0; i < this.columnList.CheckedItems.Count; i++) {
			ListViewItem item= this.columnList.CheckedItems[i];
			string columnName= item.Tag.ToString();
			string header= item.Text;
			// Repeated names and repeated captions are skipped independently.
			if (!columnNameList.Contains(columnName)) {
				columnNameList.Add(columnName);
			}
			if (!headerList.Contains(header)) {
				headerList.Add(header);
			}
		}
		string[] columnNames= (string[])columnNameList.ToArray(typeof(string));
		headers= (string[])headerList.ToArray(typeof(string));

		DataTable table= new DataTable();
		for (int i= 0; i < columnNames.Length; i++) {
			table.Columns.Add(columnNames[i], typeof(string));
		}
		// Checked rows are found by index into records. For example, with three records and items
		// 0 and 2 checked, rows 0 and 2 are copied in that order.
		ListView.CheckedIndexCollection checkedIndices= this.recordList.CheckedIndices;
		for (int i= 0; i < this.records.Length; i++) {
			if (checkedIndices.Contains(i)) {
				DataRow newRow= table.NewRow();
				DataRow sourceRow= this.records[i];
				for (int j= 0; j < columnNames.Length; j++) {
					string columnName= columnNames[j];
					// ToString turns a DBNull field into an empty string, so missing values export
					// as blanks.
					string value= sourceRow[columnName].ToString();
					newRow[columnName]= value;
				}
				table.Rows.Add(newRow);
			}
		}
		return table;
	}

	/// <summary>テーブルをファイルに書き出します
	/// </summary>
	private void WriteToFile(DataTable table, string fileName, string[] headers)
	{
		// Builds the header line with one separator string after each caption and a different
		// string after the last one; headers {A, B, C} give A, separator, B, separator, C, end
		// string.
		string headerText= string.Empty;
		for (int i= 0; i < headers.Length; i++) {
			headerText+= headers[i];
			if (headers.Length - 1 == i) {
				headerText+= EmbeddedStrings.LookupString(-896212899);
			} else {
				headerText+= EmbeddedStrings.LookupString(-896212924);
			}
		}
		// Body rows are tab-separated by DataTableToText and appended directly after the header
		// text.
		string body= AppUtilities.DataTableToText(table, '\t');
		string text= headerText + body;
		// Written with code page 932; an existing file at that path is overwritten.
		File.WriteAllText(fileName, text, Encoding.GetEncoding(932));
	}

	/// <summary>入力内容を確認し、ファイルに出力します
	/// </summary>
	protected override bool Validate()
	{
		// Returns false without writing when a check fails or the save dialog is cancelled, and
		// true only after the file is written; a write failure propagates as an exception.
		if (!this.HasCheckedRecords()) {
			return false;
		}
		if (!this.HasCheckedColumns()) {
			return false;
		}
		string fileName= this.SelectSaveFileName();
		if (fileName.Length == 0) {
			return false;
		}
		string[] headers;
		DataTable table= this.CreateExportTable(out headers);
		this.WriteToFile(table, fileName, headers);
		return true;
	}
	#endregion
}
