//マスタリストビュー
//---------------------------------------------------------

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Resources;

/// <summary>
/// Three owner-drawn drop-down lists side by side. Left and right are filled from the main table
/// and the middle from the secondary table. Each item's secondary text is its value: selections are
/// set and read through that value, and user changes are passed on through selectionChanged.
/// </summary>
public sealed class SelectorPanel : UserControl
{
	private IContainer components = null;
	private ImageComboBox leftCombo = null;
	private ImageComboBox middleCombo = null;
	private ImageComboBox rightCombo = null;

	private ImageList imageList;

	private DataTable mainTable = null;
	private DataTable secondaryTable = null;
	/// <summary>
	/// Caches only: each getter overwrites its field with the current selection before returning
	/// it.
	/// </summary>
	private string leftValue,middleValue,rightValue;
	private Color selectionColor = Color.Empty;

	/// <summary>
	/// Holds the subscribers added through AddSelectionChanged and RemoveSelectionChanged; it is
	/// raised from combo_SelectedIndexChanged.
	/// </summary>
	private EventHandler selectionChanged = null;
	/// <summary>
	/// True while code changes a selection, so those changes are not passed on to selectionChanged.
	/// </summary>
	private bool suppressEvents;


	//構築---------------------------------------------------

	public SelectorPanel()
	{
		InitializeComponent();

		//イメージリスト
		leftCombo.SetImageList(imageList);
		// The middle combo gets no image list; its items are built without an image key.
		rightCombo.SetImageList(imageList);

		//配置
		LayoutControls();

		//検索文字列の入っているコンボボックスの値が変更されたとき(この計算は最後にするよう)
		leftCombo.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);
		middleCombo.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);
		rightCombo.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);

		//-------
		// ユーザーインターフェイス周辺
		//-------

		this.Load += new EventHandler(SelectorPanel_Load);
		// Resize re-runs LayoutControls, so the panel size always follows the combo sizes.
		this.Resize += new EventHandler(SelectorPanel_Resize);

		//-------
		// フラグ
		//-------

		suppressEvents = false;		//コンボボックス変更イベントフラグ
	}


	//破棄---------------------------------------------------

	protected override void Dispose(bool disposing)
	{
		if (disposing) {
			if( components != null ){
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}


	//コンポーネント初期化
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectorPanel));
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.rightCombo = new ImageComboBox();
		this.middleCombo = new ImageComboBox();
		this.leftCombo = new ImageComboBox();
		this.SuspendLayout();
		// 
		// imageList1
		// 
		this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.SetKeyName(0, "SiyouJouKensaku_Tana.png");
		this.imageList.Images.SetKeyName(1, "SiyouJouKensaku_Hako.png");
		this.imageList.Images.SetKeyName(2, "SiyouJouKensaku_Color.png");
		this.imageList.Images.SetKeyName(3, "SiyouJouKensaku_Neiro.png");
		this.imageList.Images.SetKeyName(4, "SiyouJouKensaku_NeiroColor.png");
		this.imageList.Images.SetKeyName(5, "SiyouJouKensaku_Kyoku.png");
		this.imageList.Images.SetKeyName(6, "uv_block_transluscent.png");
		// 
		// comboBox3
		//(オーナードローステートを、固定にするのと可変にするの２種類あります)
		// 
		this.rightCombo.DrawMode = DrawMode.OwnerDrawFixed;
		this.rightCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.rightCombo.FormattingEnabled = true;
		this.rightCombo.ItemHeight = 18;
		this.rightCombo.Location = new System.Drawing.Point(144, 0);
		this.rightCombo.Name = "MasterView_comboBox3";
		this.rightCombo.Size = new System.Drawing.Size(80, 24);
		this.rightCombo.TabIndex = 2;
		// 
		// comboBox1
		// 
		this.middleCombo.DrawMode = DrawMode.OwnerDrawFixed;
		this.middleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.middleCombo.FormattingEnabled = true;
		this.middleCombo.ItemHeight = 18;
		this.middleCombo.Location = new System.Drawing.Point(80, 0);
		this.middleCombo.Name = "MasterView_comboBox1";
		this.middleCombo.Size = new System.Drawing.Size(64, 24);
		this.middleCombo.TabIndex = 1;
		// 
		// comboBox2
		// 
		this.leftCombo.DrawMode = DrawMode.OwnerDrawFixed;
		this.leftCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.leftCombo.FormattingEnabled = true;
		this.leftCombo.ItemHeight = 18;
		this.leftCombo.Location = new System.Drawing.Point(0, 0);
		this.leftCombo.Name = "MasterView_comboBox2";
		this.leftCombo.Size = new System.Drawing.Size(80, 24);
		this.leftCombo.TabIndex = 0;
		// 
		// MasterView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.rightCombo);
		this.Controls.Add(this.middleCombo);
		this.Controls.Add(this.leftCombo);
		this.Name = "MasterView";
		this.Size = new System.Drawing.Size(230, 30);
		this.ResumeLayout(false);
	}


	//候補選択肢の設定

	//左と右
	public DataTable MainTable() {
		return this.mainTable;
	}
	/// <summary>
	/// Rebuilds the left and right lists from scratch, so earlier selections there are lost.
	/// </summary>
	public void MainTable(DataTable table) {
		this.mainTable = table;
		this.FillMainCombos();
	}

	//中央
	public DataTable SecondaryTable()
	{
		return secondaryTable;
	}
	public void SecondaryTable(DataTable table)
	{
		secondaryTable = table;
		FillSecondaryCombo();
	}


	//検索文字の設定

	//左
	public string LeftValue() {
		this.leftValue = this.GetSelectedValue(this.leftCombo);
		return leftValue;
	}
	/// <summary>
	/// Selects the item whose value matches, or falls back to the first item; either way no
	/// selectionChanged is raised.
	/// </summary>
	public void LeftValue(string value) {
		this.leftValue = value;
		this.SelectByValue(this.leftCombo, this.leftValue);
	}

	//中央
	public string MiddleValue()
	{
		middleValue = GetSelectedValue(middleCombo);
		return middleValue;
	}
	public void MiddleValue(string value)
	{
		middleValue = value;
		SelectByValue(middleCombo, middleValue);
	}

	//右
	public string RightValue()
	{
		rightValue = this.GetSelectedValue(this.rightCombo);
		return rightValue;
	}
	public void RightValue(string value)
	{
		rightValue = value;
		SelectByValue(rightCombo, rightValue);
	}




	public ImageComboBox LeftCombo() {
		return leftCombo;
	}

	public ImageComboBox MiddleCombo()
	{
		return middleCombo;
	}

	public ImageComboBox RightCombo() {
		return rightCombo;
	}


	public Color SelectionColor() {
		// Reads the panel's BackColor, so a colour set on the panel by other means is also
		// reported.
		this.selectionColor = this.BackColor;
		return selectionColor;
	}
	/// <summary>
	/// Applies one colour to the panel and to all three combos so they look like one strip.
	/// </summary>
	public void SelectionColor(Color color) {
		selectionColor = color;
		this.BackColor = selectionColor;
		leftCombo.BackColor = selectionColor;
		middleCombo.BackColor = selectionColor;
		rightCombo.BackColor = selectionColor;
	}



	/// <summary>
	/// Lock-free add: reads the delegate, combines, then CompareExchange writes only if no other
	/// thread changed it meanwhile; otherwise it retries with the newer value.
	/// </summary>
	internal void AddSelectionChanged(EventHandler handler)
	{
		EventHandler store = this.selectionChanged;
		EventHandler previous;
		do {
			previous = store;
			EventHandler newEventHandler = (EventHandler)Delegate.Combine(previous, handler);
			store = System.Threading.Interlocked.CompareExchange(ref this.selectionChanged, newEventHandler, previous);
		} while (store != previous);
	}
	/// <summary>
	/// Same retry loop as the add; removing a handler that is not subscribed leaves the list as it
	/// was.
	/// </summary>
	internal void RemoveSelectionChanged(EventHandler handler)
	{
		EventHandler store = this.selectionChanged;
		EventHandler previous;
		do {
			previous = store;
			EventHandler newEventHandler = (EventHandler)Delegate.Remove(previous, handler);
			store = System.Threading.Interlocked.CompareExchange(ref this.selectionChanged, newEventHandler, previous);
		} while (store != previous);
	}


	// リセット

	internal void ResetSelection()
	{
		// Needs every combo to hold at least one item, meaning the tables were set; on an empty
		// combo, setting index 0 throws. The finally block clears the flag even then.
		try {
			suppressEvents = true;
			//コンボボックスを初期化
			leftCombo.SelectedIndex = 0;
			middleCombo.SelectedIndex = 0;
			rightCombo.SelectedIndex = 0;
		}
		finally {
			suppressEvents = false;
		}
	}




	//コントロール--------------------------


	//初期化
	private void SelectorPanel_Load(object sender, EventArgs e)
	{
	}

	//リサイズ
	private void SelectorPanel_Resize(object sender, EventArgs e)
	{
		LayoutControls();
	}

	//ドロップダウンリストで項目が選択されたとき
	private void combo_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Programmatic changes made under the flag stop here; only user changes reach subscribers.
		if (suppressEvents) return;
		try {
			// An exception thrown by a subscriber is shown to the user instead of propagating into
			// the combo's event.
			if (selectionChanged != null) {
				selectionChanged(this, e);
			}
		}
		catch(System.Exception ex) {
			AppUtilities.ShowError( this, ex );
		}
	}



	//座標設定
	private void LayoutControls()
	{
		//サイズ
		this.Height = leftCombo.Height;
		// With the designer widths, 80 + 64 + 80 gives a width of 224 in place of the designed
		// 230.
		this.Width = leftCombo.Width + middleCombo.Width + rightCombo.Width;
	}


	//左右のドロップダウンへ項目を設定する
	private void FillMainCombos()
	{
		// The lists are cleared before the null check, so passing null leaves both lists empty.
		leftCombo.Items.Clear();
		rightCombo.Items.Clear();

		if(mainTable==null) return;

		//ドロップダウンの第一項目(空)
		ImageItem item0 = new ImageItem( string.Empty, "uv_block_transluscent.png" );
		// Each list starts with a blank item whose value is empty; selecting by an empty string
		// lands on it, which is what ClearSelections relies on.
		ImageItem item1 = new ImageItem( string.Empty, "uv_block_transluscent.png" );
		item0.SetSecondaryText(string.Empty);
		item1.SetSecondaryText(string.Empty);

		//リストにアイテムを追加する
		leftCombo.Items.Add(item0);
		rightCombo.Items.Add(item1);

		//クエリ１行ごとに、左のボックスと右のボックスに項目を加える。
		for (int i1 = 0; i1 < mainTable.Rows.Count; i1++) {
			DataRow dr1 = mainTable.Rows[i1];

			//------
			// 左
			//------

			//クエリ1行ごとの値を抜き出す。
			string indexNostr = dr1[ LookupSchema.DescriptionColumn ].ToString();
			// The ValueColumn text is what the item shows, while the DescriptionColumn text
			// becomes its value for matching and reading back.
			string itemText = dr1[ LookupSchema.ValueColumn ].ToString();
			string imageKey = dr1[ LookupSchema.ExtraColumn ].ToString();	//イメージキー

			ImageItem leftItem = new ImageItem( itemText, imageKey );
			// A separate item is built for each list from the same row's values.
			ImageItem rightItem = new ImageItem( itemText, imageKey );

			//各項目には、値を持たせたい(ToStringでの表示とは別に)
			leftItem.SetSecondaryText( indexNostr );
			rightItem.SetSecondaryText( indexNostr );
		
			//ボックスへ追加
			leftCombo.Items.Add(leftItem);
			rightCombo.Items.Add(rightItem);
		}
	}

	private void FillSecondaryCombo()
	{
		middleCombo.Items.Clear();
		// As with the main lists, null leaves the middle list empty.
		if (secondaryTable == null) return;

		// A blank first item with an empty value, matching the left and right lists but without an
		// image.
		ImageItem item0 = new ImageItem( string.Empty );
		item0.SetSecondaryText(string.Empty);
		middleCombo.Items.Add(item0);

		for (int i1 = 0; i1 < secondaryTable.Rows.Count; i1++) {
			DataRow dr1 = secondaryTable.Rows[i1];

			//クエリ1行ごとの値を抜き出してく
			string indexNostr = dr1[ LookupSchema.DescriptionColumn ].ToString();
			string str = dr1[ LookupSchema.ValueColumn ].ToString();

			//中央のボックスへ追加
			ImageItem leftItem = new ImageItem( str );
			leftItem.SetSecondaryText(indexNostr);
			middleCombo.Items.Add(leftItem);
		}
	}



	//文字列(nullは非対応)
	private void SelectByValue(ImageComboBox combo, string value)
	{
		// Setting the flag keeps the selection set here from raising selectionChanged. Example:
		// value "3" on items whose values are "", "1", "3" selects index 2; an unknown value
		// selects index 0.
		try {
			suppressEvents = true;
			for (int i = 0; i < combo.Items.Count; i++) {
				// The cast expects every item to be an ImageItem, as the fill methods add.
				ImageItem item = (ImageItem)combo.Items[i];
				string itemstr = item.GetSecondaryText();

				if (value == itemstr) {
					combo.SelectedIndex = i;
					return;
				}			
			}

			// On an empty combo nothing is selected and no exception is thrown.
			if (0 < combo.Items.Count) combo.SelectedIndex = 0;
		}
		finally {
			suppressEvents = false;
		}
	}



	internal string GetSelectedValue(ImageComboBox combo)
	{
		string ret = string.Empty;

		// With nothing selected, the result is an empty string rather than null.
		if (combo.SelectedItem != null) {
			ImageItem item = (ImageItem)combo.SelectedItem;
			ret = item.GetSecondaryText();
		}

		return ret;
	}



	//リフレッシュ(リセット)
	internal void ClearSelections()
	{
		// Unlike ResetSelection, this matches by the empty value and also works on combos that
		// hold no items.
		SelectByValue(leftCombo, string.Empty);
		SelectByValue(middleCombo, string.Empty);
		SelectByValue(rightCombo, string.Empty);
	}
}
