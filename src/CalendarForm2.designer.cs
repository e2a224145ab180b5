using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// CalendarForm2のデザイン部分
/// </summary>
partial class CalendarForm2 {
	/// <summary>
	/// コンポーネントデザイナーによって使用されます。
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	
	/// <summary>
	/// 使用されているリソースをすべてクリーンアップします。
	/// </summary>
	/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
	protected override void Dispose( bool disposing )
	{
		if( disposing && ( components != null )) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}
	
	/// <summary>
	/// デザイナーサポートに必要なメソッドです。
	/// このメソッドの内容をコード エディタで変更しないでください。
	/// </summary>
	void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		ComponentResourceManager resources = new ComponentResourceManager( typeof( CalendarForm2 ));
		this.cmsRyouriList = new ContextMenuStrip( this.components );
		this.mnuPrevMonth = new ToolStripMenuItem();
		this.mnuCurrMonth = new ToolStripMenuItem();
		this.mnuNextMonth = new ToolStripMenuItem();
		this.toolStripSeparator1 = new ToolStripSeparator();
		this.mnuEdit = new ToolStripMenuItem();
		this.toolStripSeparator2 = new ToolStripSeparator();
		this.tsmiListReload = new ToolStripMenuItem();
		this.toolStripSeparator3 = new ToolStripSeparator();
		this.mnuCopy = new ToolStripMenuItem();
		this.mnuSaveFile = new ToolStripMenuItem();
		this.toolStripSeparator4 = new ToolStripSeparator();
		this.mnuPrint = new ToolStripMenuItem();
		this.mnuDispItem = new ToolStripMenuItem();
		this.imlIconList = new ImageList( this.components );
		this.imlTabIconList = new ImageList( this.components );
		this.pnlData = new Panel();
		this.lvwRyouriList = new SortableListView();
		this.colDayOfWeek = new ColumnHeader();
		this.colAsaAfter = new ColumnHeader();
		this.colAsaMaeAfter = new ColumnHeader();
		this.colAsaAhead = new ColumnHeader();
		this.colHirAfter = new ColumnHeader();
		this.colHirAhead = new ColumnHeader();
		this.colAftAfterINT = new ColumnHeader();
		this.colAftAfter = new ColumnHeader();
		this.colYugAfter = new ColumnHeader();
		this.colYugAhead = new ColumnHeader();
		this.colNetuRyouSUM = new ColumnHeader();
		this.colTanSUM = new ColumnHeader();
		this.colSuiIheKacSUM = new ColumnHeader();
		this.colKankaku = new ColumnHeader();
		this.colRmk = new ColumnHeader();
		this.colKakuninSy = new ColumnHeader();
		this.tssMonthData = new ToolStrip();
		this.tssPrevSeparator = new ToolStripSeparator();
		this.tsbPrevMonth = new ToolStripButton();
		this.tsbCurrMonth = new ToolStripButton();
		this.tsbNextMonth = new ToolStripButton();
		this.tssNextSeparator = new ToolStripSeparator();
		this.tsbEdit = new ToolStripButton();
		this.tssListReloadSeparator = new ToolStripSeparator();
		this.tsbListReload = new ToolStripButton();
		this.tssCopySeparator = new ToolStripSeparator();
		this.tsbCopy = new ToolStripButton();
		this.tsbSaveFile = new ToolStripButton();
		this.tssPrint = new ToolStripSeparator();
		this.tsbPrint = new ToolStripButton();
		this.cmsRyouriList.SuspendLayout();
		this.pnlData.SuspendLayout();
		this.tssMonthData.SuspendLayout();
		this.SuspendLayout();
		//
		//cmsRyouriList
		//
		this.cmsRyouriList.Items.AddRange( new ToolStripItem[] {
		this.mnuPrevMonth,
		this.mnuCurrMonth,
		this.mnuNextMonth,
		this.toolStripSeparator1,
		this.mnuEdit,
		this.toolStripSeparator2,
		this.tsmiListReload,
		this.toolStripSeparator3,
		this.mnuCopy,
		this.mnuSaveFile,
		this.toolStripSeparator4,
		this.mnuPrint,
		this.mnuDispItem} );
		this.cmsRyouriList.Name = EmbeddedStrings.LookupString( -896207524 );
		this.cmsRyouriList.Size = new System.Drawing.Size( 197, 226 );
		//
		//mnuPrevMonth
		//
		this.mnuPrevMonth.Name = EmbeddedStrings.LookupString( -896222102 );
		this.mnuPrevMonth.ShortcutKeys = (( Keys.LButton | Keys.MButton | Keys.Space ) | Keys.Control );
		this.mnuPrevMonth.Size = new System.Drawing.Size( 196, 22 );
		this.mnuPrevMonth.Text = EmbeddedStrings.LookupString( -896222130 );
		//
		//mnuCurrMonth
		//
		this.mnuCurrMonth.Name = EmbeddedStrings.LookupString( -896222175 );
		this.mnuCurrMonth.ShortcutKeys = ( Keys.Back | Keys.Space | Keys.Control );
		this.mnuCurrMonth.Size = new System.Drawing.Size( 196, 22 );
		this.mnuCurrMonth.Text = EmbeddedStrings.LookupString( -896222201 );
		//
		//mnuNextMonth
		//
		this.mnuNextMonth.Name = EmbeddedStrings.LookupString( -896221964 );
		this.mnuNextMonth.ShortcutKeys = (( Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space )
		            | Keys.Control );
		this.mnuNextMonth.Size = new System.Drawing.Size( 196, 22 );
		this.mnuNextMonth.Text = EmbeddedStrings.LookupString( -896221985 );
		//
		//toolStripSeparator1
		//
		this.toolStripSeparator1.Name = EmbeddedStrings.LookupString( -896225947 );
		this.toolStripSeparator1.Size = new System.Drawing.Size( 193, 6 );
		//
		//mnuEdit
		//
		this.mnuEdit.Name = EmbeddedStrings.LookupString( -896226073 );
		this.mnuEdit.ShortcutKeys = Keys.E | Keys.Control;
		this.mnuEdit.Size = new System.Drawing.Size( 196, 22 );
		this.mnuEdit.Text = EmbeddedStrings.LookupString( -896226096 );
		//
		//toolStripSeparator2
		//
		this.toolStripSeparator2.Name = EmbeddedStrings.LookupString( -896225825 );
		this.toolStripSeparator2.Size = new System.Drawing.Size( 193, 6 );
		//
		//tsmiListReload
		//
		this.tsmiListReload.Name = EmbeddedStrings.LookupString( -896226604 );
		this.tsmiListReload.ShortcutKeys = Keys.F5;
		this.tsmiListReload.Size = new System.Drawing.Size( 196, 22 );
		this.tsmiListReload.Text = EmbeddedStrings.LookupString( -896226620 );
		//
		//toolStripSeparator3
		//
		this.toolStripSeparator3.Name = EmbeddedStrings.LookupString( -896226651 );
		this.toolStripSeparator3.Size = new System.Drawing.Size( 193, 6 );
		//
		//mnuCopy
		//
		this.mnuCopy.Name = EmbeddedStrings.LookupString( -896207470 );
		this.mnuCopy.ShortcutKeys = ( Keys.C | Keys.Control );
		this.mnuCopy.Size = new System.Drawing.Size( 196, 22 );
		this.mnuCopy.Text = EmbeddedStrings.LookupString( -896209307 );
		//
		//mnuSaveFile
		//
		this.mnuSaveFile.Name = EmbeddedStrings.LookupString( -896208264 );
		this.mnuSaveFile.ShortcutKeys = ( Keys.S | Keys.Control );
		this.mnuSaveFile.Size = new System.Drawing.Size( 196, 22 );
		this.mnuSaveFile.Text = EmbeddedStrings.LookupString( -896208279 );
		//
		//toolStripSeparator4
		//
		this.toolStripSeparator4.Name = EmbeddedStrings.LookupString( -896225867 );
		this.toolStripSeparator4.Size = new System.Drawing.Size( 193, 6 );
		//
		//mnuPrint
		//
		this.mnuPrint.Name = EmbeddedStrings.LookupString( -896208346 );
		this.mnuPrint.ShortcutKeys = ( Keys.P | Keys.Control );
		this.mnuPrint.Size = new System.Drawing.Size( 196, 22 );
		this.mnuPrint.Text = EmbeddedStrings.LookupString( -896208353 );
		//
		//mnuDispItem
		//
		this.mnuDispItem.Name = EmbeddedStrings.LookupString( -896226685 );
		this.mnuDispItem.Size = new System.Drawing.Size( 196, 22 );
		this.mnuDispItem.Text = EmbeddedStrings.LookupString( -896226443 );
		//
		//imlIconList
		//
		this.imlIconList.ImageStream = ( ImageListStreamer )( resources.GetObject( EmbeddedStrings.LookupString( -896206164 )));
		this.imlIconList.TransparentColor = System.Drawing.Color.Transparent;
		this.imlIconList.Images.SetKeyName( 0, EmbeddedStrings.LookupString( -896225123 ));
		this.imlIconList.Images.SetKeyName( 1, EmbeddedStrings.LookupString( -896206228 ));
		this.imlIconList.Images.SetKeyName( 2, EmbeddedStrings.LookupString( -896206247 ));
		this.imlIconList.Images.SetKeyName( 3, EmbeddedStrings.LookupString( -896207535 ));
		this.imlIconList.Images.SetKeyName( 4, EmbeddedStrings.LookupString( -896207261 ));
		this.imlIconList.Images.SetKeyName( 5, EmbeddedStrings.LookupString( -896206444 ));
		this.imlIconList.Images.SetKeyName( 6, EmbeddedStrings.LookupString( -896206450 ));
		this.imlIconList.Images.SetKeyName( 7, EmbeddedStrings.LookupString( -896226779 ));
		this.imlIconList.Images.SetKeyName( 8, EmbeddedStrings.LookupString( -896226799 ));
		this.imlIconList.Images.SetKeyName( 9, EmbeddedStrings.LookupString( -896206463 ));
		//
		//imlTabIconList
		//
		this.imlTabIconList.ImageStream = ( ImageListStreamer )( resources.GetObject( EmbeddedStrings.LookupString( -896226466 )));
		this.imlTabIconList.TransparentColor = System.Drawing.Color.Transparent;
		this.imlTabIconList.Images.SetKeyName( 0, EmbeddedStrings.LookupString( -896211104 ));
		this.imlTabIconList.Images.SetKeyName( 1, EmbeddedStrings.LookupString( -896226809 ));
		this.imlTabIconList.Images.SetKeyName( 2, EmbeddedStrings.LookupString( -896226804 ));
		this.imlTabIconList.Images.SetKeyName( 3, EmbeddedStrings.LookupString( -896226567 ));
		//
		//pnlData
		//
		this.pnlData.Controls.Add( this.lvwRyouriList );
		this.pnlData.Controls.Add( this.tssMonthData );
		this.pnlData.Location = new System.Drawing.Point( 4, 8 );
		this.pnlData.Name = EmbeddedStrings.LookupString( -896214149 );
		this.pnlData.Size = new System.Drawing.Size( 752, 504 );
		this.pnlData.TabIndex = 0;
		//
		//lvwRyouriList
		//
		this.lvwRyouriList.Columns.AddRange( new ColumnHeader[] {
		this.colDayOfWeek,
		this.colAsaAfter,
		this.colAsaMaeAfter,
		this.colAsaAhead,
		this.colHirAfter,
		this.colHirAhead,
		this.colAftAfterINT,
		this.colAftAfter,
		this.colYugAfter,
		this.colYugAhead,
		this.colNetuRyouSUM,
		this.colTanSUM,
		this.colSuiIheKacSUM,
		this.colKankaku,
		this.colRmk,
		this.colKakuninSy} );
		this.lvwRyouriList.FullRowSelect = true;
		this.lvwRyouriList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		this.lvwRyouriList.HideSelection = false;
		this.lvwRyouriList.Location = new System.Drawing.Point( 8, 28 );
		this.lvwRyouriList.SetColumnWidth( 70 );
		this.lvwRyouriList.MultiSelect = false;
		this.lvwRyouriList.Name = EmbeddedStrings.LookupString( -896213548 );
		this.lvwRyouriList.Size = new System.Drawing.Size( 740, 472 );
		this.lvwRyouriList.TabIndex = 9;
		this.lvwRyouriList.UseCompatibleStateImageBehavior = false;
		this.lvwRyouriList.View = View.Details;
		//
		//colDayOfWeek
		//
		this.colDayOfWeek.Text = EmbeddedStrings.LookupString( -896226499 );
		//
		//colAsaAfter
		//
		this.colAsaAfter.Text = EmbeddedStrings.LookupString( -896223487 );
		this.colAsaAfter.TextAlign = HorizontalAlignment.Right;
		//
		//colAsaMaeAfter
		//
		this.colAsaMaeAfter.Text = EmbeddedStrings.LookupString( -896223474 );
		this.colAsaMaeAfter.TextAlign = HorizontalAlignment.Right;
		//
		//colAsaAhead
		//
		this.colAsaAhead.Text = EmbeddedStrings.LookupString( -896223233 );
		this.colAsaAhead.TextAlign = HorizontalAlignment.Right;
		//
		//colHirAfter
		//
		this.colHirAfter.Text = EmbeddedStrings.LookupString( -896226518 );
		this.colHirAfter.TextAlign = HorizontalAlignment.Center;
		//
		//colHirAhead
		//
		this.colHirAhead.Text = EmbeddedStrings.LookupString( -896226529 );
		this.colHirAhead.TextAlign = HorizontalAlignment.Center;
		//
		//colAftAfterINT
		//
		this.colAftAfterINT.Text = EmbeddedStrings.LookupString( -896226548 );
		this.colAftAfterINT.TextAlign = HorizontalAlignment.Center;
		//
		//colAftAfter
		//
		this.colAftAfter.Text = EmbeddedStrings.LookupString( -896226335 );
		this.colAftAfter.TextAlign = HorizontalAlignment.Center;
		//
		//colYugAfter
		//
		this.colYugAfter.Text = EmbeddedStrings.LookupString( -896226346 );
		this.colYugAfter.TextAlign = HorizontalAlignment.Center;
		//
		//colYugAhead
		//
		this.colYugAhead.Text = EmbeddedStrings.LookupString( -896226357 );
		this.colYugAhead.TextAlign = HorizontalAlignment.Center;
		//
		//colNetuRyouSUM
		//
		this.colNetuRyouSUM.Text = EmbeddedStrings.LookupString( -896226376 );
		this.colNetuRyouSUM.TextAlign = HorizontalAlignment.Center;
		//
		//colTanSUM
		//
		this.colTanSUM.Text = EmbeddedStrings.LookupString( -896226387 );
		this.colTanSUM.TextAlign = HorizontalAlignment.Center;
		//
		//colSuiIheKacSUM
		//
		this.colSuiIheKacSUM.Text = EmbeddedStrings.LookupString( -896226430 );
		this.colSuiIheKacSUM.TextAlign = HorizontalAlignment.Center;
		//
		//colKankaku
		//
		this.colKankaku.Text = EmbeddedStrings.LookupString( -896227209 );
		this.colKankaku.TextAlign = HorizontalAlignment.Center;
		//
		//colRmk
		//
		this.colRmk.Text = EmbeddedStrings.LookupString( -896227232 );
		this.colRmk.TextAlign = HorizontalAlignment.Center;
		//
		//colKakuninSy
		//
		this.colKakuninSy.Text = EmbeddedStrings.LookupString( -896227247 );
		this.colKakuninSy.TextAlign = HorizontalAlignment.Center;
		//
		//tssMonthData
		//
		this.tssMonthData.GripStyle = ToolStripGripStyle.Hidden;
		this.tssMonthData.Items.AddRange( new ToolStripItem[] {
		this.tssPrevSeparator,
		this.tsbPrevMonth,
		this.tsbCurrMonth,
		this.tsbNextMonth,
		this.tssNextSeparator,
		this.tsbEdit,
		this.tssListReloadSeparator,
		this.tsbListReload,
		this.tssCopySeparator,
		this.tsbCopy,
		this.tsbSaveFile,
		this.tssPrint,
		this.tsbPrint} );
		this.tssMonthData.Location = new System.Drawing.Point( 0, 0 );
		this.tssMonthData.Name = EmbeddedStrings.LookupString( -896207035 );
		this.tssMonthData.Size = new System.Drawing.Size( 752, 25 );
		this.tssMonthData.TabIndex = 10;
		this.tssMonthData.Text = EmbeddedStrings.LookupString( -896207051 );
		//
		//tssPrevSeparator
		//
		this.tssPrevSeparator.Name = EmbeddedStrings.LookupString( -896207068 );
		this.tssPrevSeparator.Size = new System.Drawing.Size( 6, 25 );
		//
		//tsbPrevMonth
		//
		this.tsbPrevMonth.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.tsbPrevMonth.Image = ((Image)(resources.GetObject( EmbeddedStrings.LookupString( -896222030 ))));
		this.tsbPrevMonth.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbPrevMonth.Name = EmbeddedStrings.LookupString( -896222040 );
		this.tsbPrevMonth.Size = new System.Drawing.Size( 23, 22 );
		this.tsbPrevMonth.Text = EmbeddedStrings.LookupString( -896207819 );
		//
		//tsbCurrMonth
		//
		this.tsbCurrMonth.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.tsbCurrMonth.Image = ((Image)(resources.GetObject( EmbeddedStrings.LookupString( -896217445 ))));
		this.tsbCurrMonth.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbCurrMonth.Name = EmbeddedStrings.LookupString( -896217229 );
		this.tsbCurrMonth.Size = new System.Drawing.Size( 23, 22 );
		this.tsbCurrMonth.Text = EmbeddedStrings.LookupString( -896207864 );
		//
		//tsbNextMonth
		//
		this.tsbNextMonth.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.tsbNextMonth.Image = ((Image)(resources.GetObject( EmbeddedStrings.LookupString( -896222052 ))));
		this.tsbNextMonth.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbNextMonth.Name = EmbeddedStrings.LookupString( -896221830 );
		this.tsbNextMonth.Size = new System.Drawing.Size( 23, 22 );
		this.tsbNextMonth.Text = EmbeddedStrings.LookupString( -896207655 );
		//
		//tssNextSeparator
		//
		this.tssNextSeparator.Name = EmbeddedStrings.LookupString( -896207749 );
		this.tssNextSeparator.Size = new System.Drawing.Size( 6, 25 );
		//
		//tsbEdit
		//
		this.tsbEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.tsbEdit.Image = ((Image)(resources.GetObject( EmbeddedStrings.LookupString( -896225509 ))));
		this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbEdit.Name = EmbeddedStrings.LookupString( -896225522 );
		this.tsbEdit.Size = new System.Drawing.Size( 23, 22 );
		this.tsbEdit.Text = EmbeddedStrings.LookupString( -896225281 );
		//
		//tssListReloadSeparator
		//
		this.tssListReloadSeparator.Name = EmbeddedStrings.LookupString( -896208312 );
		this.tssListReloadSeparator.Size = new System.Drawing.Size( 6, 25 );
		//
		//tsbListReload
		//
		this.tsbListReload.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.tsbListReload.Image = ((Image)(resources.GetObject( EmbeddedStrings.LookupString( -896227262 ))));
		this.tsbListReload.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbListReload.Name = EmbeddedStrings.LookupString( -896227276 );
		this.tsbListReload.Size = new System.Drawing.Size( 23, 22 );
		this.tsbListReload.Text = EmbeddedStrings.LookupString( -896227292 );
		//
		//tssCopySeparator
		//
		this.tssCopySeparator.Name = EmbeddedStrings.LookupString( -896227311 );
		this.tssCopySeparator.Size = new System.Drawing.Size( 6, 25 );
		//
		//tsbCopy
		//
		this.tsbCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.tsbCopy.Image = ((Image)(resources.GetObject( EmbeddedStrings.LookupString( -896227313 ))));
		this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbCopy.Name = EmbeddedStrings.LookupString( -896227102 );
		this.tsbCopy.Size = new System.Drawing.Size( 23, 22 );
		this.tsbCopy.Text = EmbeddedStrings.LookupString( -896227117 );
		//
		//tsbSaveFile
		//
		this.tsbSaveFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.tsbSaveFile.Image = ((Image)(resources.GetObject( EmbeddedStrings.LookupString( -896227130 ))));
		this.tsbSaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbSaveFile.Name = EmbeddedStrings.LookupString( -896227143 );
		this.tsbSaveFile.Size = new System.Drawing.Size( 23, 22 );
		this.tsbSaveFile.Text = EmbeddedStrings.LookupString( -896227158 );
		//
		//tssPrint
		//
		this.tssPrint.Name = EmbeddedStrings.LookupString( -896207436 );
		this.tssPrint.Size = new System.Drawing.Size( 6, 25 );
		//
		//tsbPrint
		//
		this.tsbPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.tsbPrint.Image = ((Image)(resources.GetObject( EmbeddedStrings.LookupString( -896227169 ))));
		this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbPrint.Name = EmbeddedStrings.LookupString( -896226950 );
		this.tsbPrint.Size = new System.Drawing.Size( 23, 22 );
		this.tsbPrint.Text = EmbeddedStrings.LookupString( -896217593 );
		//
		//CalendarForm2
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size( 764, 542 );
		this.Controls.Add( this.pnlData );
		this.Name = EmbeddedStrings.LookupString( -896226989 );
		this.Text = EmbeddedStrings.LookupString( -896221886 );
		this.Controls.SetChildIndex( this.pnlData, 0 );
		this.cmsRyouriList.ResumeLayout( false );
		this.pnlData.ResumeLayout( false );
		this.pnlData.PerformLayout();
		this.tssMonthData.ResumeLayout( false );
		this.tssMonthData.PerformLayout();
		this.ResumeLayout( false );
		this.PerformLayout();
	}
	ContextMenuStrip cmsRyouriList;
	ToolStripMenuItem mnuPrevMonth;
	ToolStripMenuItem mnuCurrMonth;
	ToolStripMenuItem mnuNextMonth;
	ToolStripSeparator toolStripSeparator1;
	ToolStripMenuItem mnuEdit;
	ToolStripSeparator toolStripSeparator2;
	ToolStripMenuItem tsmiListReload;
	ToolStripSeparator toolStripSeparator3;
	ToolStripMenuItem mnuCopy;
	ToolStripMenuItem mnuSaveFile;
	ToolStripSeparator toolStripSeparator4;
	ToolStripMenuItem mnuPrint;
	ToolStripMenuItem mnuDispItem;
	ImageList imlIconList;
	ImageList imlTabIconList;
	Panel pnlData;
	SortableListView lvwRyouriList;
	ColumnHeader colDayOfWeek;
	ColumnHeader colAsaAfter;
	ColumnHeader colAsaMaeAfter;
	ColumnHeader colAsaAhead;
	ColumnHeader colHirAfter;
	ColumnHeader colHirAhead;
	ColumnHeader colAftAfterINT;
	ColumnHeader colAftAfter;
	ColumnHeader colYugAfter;
	ColumnHeader colYugAhead;
	ColumnHeader colNetuRyouSUM;
	ColumnHeader colTanSUM;
	ColumnHeader colSuiIheKacSUM;
	ColumnHeader colKankaku;
	ColumnHeader colRmk;
	ColumnHeader colKakuninSy;
	ToolStrip tssMonthData;
	ToolStripSeparator tssPrevSeparator;
	ToolStripButton tsbPrevMonth;
	ToolStripButton tsbCurrMonth;
	ToolStripButton tsbNextMonth;
	ToolStripSeparator tssNextSeparator;
	ToolStripButton tsbEdit;
	ToolStripSeparator tssListReloadSeparator;
	ToolStripButton tsbListReload;
	ToolStripSeparator tssCopySeparator;
	ToolStripButton tsbCopy;
	ToolStripButton tsbSaveFile;
	ToolStripSeparator tssPrint;
	ToolStripButton tsbPrint;
}
