//月別一次情報表示フォーム
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

public sealed class CalendarDialog : HideOnCloseForm2
{
	//合計用のビュー
	private DataTable primaryTable = null;
	private DataTable secondaryTable = null;
	/// <summary>
	/// Only SelectedDate(date) updates this field; the month buttons move the calendar's date
	/// directly, so the getter can differ from what the calendar shows.
	/// </summary>
	private DateTime selectedDate;

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.ToolStrip Solbelix_one_information_show_monthley_items;
	private System.Windows.Forms.ToolStripButton Solbelix_monthley_pattern对zen;
	private System.Windows.Forms.ToolStripButton Solbelix_monthley_pattern对yok;
	private System.Windows.Forms.ToolStripButton Solbelix_monthley_pattern对mod;
	private System.Windows.Forms.ToolStripButton Solbelix_monthley_pattern对sai;
	private CalendarControl2 calendarView;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ImageList imageList1;


	//構築-----------------
	public CalendarDialog()
	{
		// Must run first, because every line below uses controls that it creates.
		InitializeComponent();

		//ウインドウの設定

		this.Text = "一覧";

		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		FormBorderStyle = FormBorderStyle.SizableToolWindow;


		// Fill replaces the designer's fixed location and size, so the calendar takes the space
		// the bottom-docked toolbar leaves.
		calendarView.Dock = DockStyle.Fill;
		calendarView.SetBackColor(Color.LightGray);
		calendarView.SetForeColor(Color.Black);

		//前月ボタン
		Solbelix_monthley_pattern对zen.Image = imageList1.Images["Month_zen.png"];
		//今月ボタン
		Solbelix_monthley_pattern对yok.Image = imageList1.Images["Month_yok.png"];
		//翌月ボタン
		Solbelix_monthley_pattern对mod.Image = imageList1.Images["Month_mod.png"];
		//最新の情報へ戻るボタン
		Solbelix_monthley_pattern对sai.Image = imageList1.Images["Month_sai.png"];


		//イベント定義
		Solbelix_monthley_pattern对zen.Click += new EventHandler(this.previousMonth_Click);
		// Each handler below reads or sets the date on calendarView itself, never through the
		// selectedDate field.
		Solbelix_monthley_pattern对yok.Click += new EventHandler(this.currentMonth_Click);
		Solbelix_monthley_pattern对mod.Click += new EventHandler(this.nextMonth_Click);
		Solbelix_monthley_pattern对sai.Click += new EventHandler(this.latest_Click);


		//[最新の情報へ戻る]ボタンは使わない
		Solbelix_monthley_pattern对sai.Visible = false;
		Solbelix_monthley_pattern对sai.Enabled = false;
		// Taking the button out of Items means it uses no toolbar space at all, so its attached
		// Click handler can never be raised.
		Solbelix_one_information_show_monthley_items.Items.Remove(Solbelix_monthley_pattern对sai);

		//区切り線も消す
		toolStripSeparator1.Visible = false;
		// With the fourth button gone, the separator would only trail the next-month button, so it
		// is removed too.
		Solbelix_one_information_show_monthley_items.Items.Remove(toolStripSeparator1);
	}

	//ビューのセッター(フォーム制御)

	internal DataTable PrimaryTable(){
		return primaryTable;
	}
	/// <summary>
	/// Stores the table and hands it to the calendar at once; the getter returns the same stored
	/// reference.
	/// </summary>
	internal void PrimaryTable(DataTable table){
		primaryTable = table;
		calendarView.SetDataSource(primaryTable);
	}

	internal DataTable SecondaryTable() {
		return secondaryTable;
	}
	/// <summary>
	/// Works like PrimaryTable(table), but hands the table to the calendar's secondary data source.
	/// </summary>
	internal void SecondaryTable(DataTable table) {
		secondaryTable = table;
		calendarView.SetSecondaryDataSource(secondaryTable);
	}

	internal System.DateTime SelectedDate()
	{
		return selectedDate;
	}
	internal void SelectedDate(System.DateTime date)
	{
		selectedDate = date;
		// Also moves the calendar to the date, which decides the month it shows.
		calendarView.SetSelectedDate(selectedDate);
	}



	//前月ボタンのクリックイベント
	private void previousMonth_Click(object sender, System.EventArgs e)
	{
		try {
			//カーソルを砂時計
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Steps from the date the calendar shows, so repeated clicks keep going back a month
			// each time; AddMonths clamps the day, e.g. 31 March becomes 28 or 29 February.
			DateTime DT = calendarView.GetSelectedDate();
			DateTime yet = DT.AddMonths(-1);

			this.calendarView.SetSelectedDate(yet);
		}
		catch (Exception ex) {
			// Errors are reported through AppUtilities.ShowError instead of escaping the handler,
			// and the finally block still restores the cursor.
			AppUtilities.ShowError( this, ex );
		}
		finally {
			//カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}


	//今月ボタンのクリックイベント
	private void currentMonth_Click(object sender, System.EventArgs e)
	{
		// DateTime.Today carries no time part (00:00), so the calendar lands on today's date in
		// the current month.
		try {
			//カーソルを砂時計
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			//現在の月を指定する
			this.calendarView.SetSelectedDate(System.DateTime.Today);
		}
		catch (Exception ex) {
			AppUtilities.ShowError( this, ex );
		}
		finally {
			//カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	//翌月ボタンのクリックイベント
	private void nextMonth_Click(object sender, System.EventArgs e)
	{
		try {
			//カーソルを砂時計
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			DateTime DT = calendarView.GetSelectedDate();
			// The clamped day does not come back: 31 January goes to 28 February, and a second
			// click gives 28 March.
			DateTime yet = DT.AddMonths(1);

			this.calendarView.SetSelectedDate(yet);
		}
		catch (Exception ex) {
			AppUtilities.ShowError( this, ex );
		}
		finally {
			//カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	//最新の情報へ戻るボタンのクリックイベント
	private void latest_Click(object sender, System.EventArgs e)
	{

	}



	//閉じる--------
	protected override void Dispose(bool disposing)
	{
		if( disposing ){
			if( components != null ){
				// components owns imageList1, which was created with that container, so this also
				// releases the image list.
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}




	#region " Windows フォーム デザイナで生成されたコード "

	// コンポーネント初期化
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarDialog));
		this.Solbelix_one_information_show_monthley_items = new System.Windows.Forms.ToolStrip();
		this.Solbelix_monthley_pattern对zen = new System.Windows.Forms.ToolStripButton();
		this.Solbelix_monthley_pattern对yok = new System.Windows.Forms.ToolStripButton();
		this.Solbelix_monthley_pattern对mod = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.Solbelix_monthley_pattern对sai = new System.Windows.Forms.ToolStripButton();
		this.calendarView = new CalendarControl2();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.Solbelix_one_information_show_monthley_items.SuspendLayout();
		this.SuspendLayout();
		// 
		// Solbelix_one_information_show_monthley_items
		// 
		this.Solbelix_one_information_show_monthley_items.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.Solbelix_one_information_show_monthley_items.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.Solbelix_one_information_show_monthley_items.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.Solbelix_monthley_pattern对zen,
        this.Solbelix_monthley_pattern对yok,
        this.Solbelix_monthley_pattern对mod,
        this.toolStripSeparator1,
        this.Solbelix_monthley_pattern对sai});
		this.Solbelix_one_information_show_monthley_items.Location = new System.Drawing.Point(0, 241);
		this.Solbelix_one_information_show_monthley_items.Name = "Solbelix_one_information_show_monthley_items";
		this.Solbelix_one_information_show_monthley_items.Size = new System.Drawing.Size(266, 25);
		this.Solbelix_one_information_show_monthley_items.TabIndex = 3;
		this.Solbelix_one_information_show_monthley_items.Text = "ツバトリ吾使 1";
		// 
		// Solbelix_monthley_pattern对zen
		// 
		this.Solbelix_monthley_pattern对zen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.Solbelix_monthley_pattern对zen.Image = ((System.Drawing.Image)(resources.GetObject("Solbelix_monthley_pattern对zen.Image")));
		this.Solbelix_monthley_pattern对zen.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.Solbelix_monthley_pattern对zen.Name = "Solbelix_monthley_pattern对zen";
		this.Solbelix_monthley_pattern对zen.Size = new System.Drawing.Size(23, 22);
		this.Solbelix_monthley_pattern对zen.Text = "前月へ";
		// 
		// Solbelix_monthley_pattern对yok
		// 
		this.Solbelix_monthley_pattern对yok.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.Solbelix_monthley_pattern对yok.Image = ((System.Drawing.Image)(resources.GetObject("Solbelix_monthley_pattern对yok.Image")));
		this.Solbelix_monthley_pattern对yok.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.Solbelix_monthley_pattern对yok.Name = "Solbelix_monthley_pattern对yok";
		this.Solbelix_monthley_pattern对yok.Size = new System.Drawing.Size(23, 22);
		this.Solbelix_monthley_pattern对yok.Text = "今月へ";
		// 
		// Solbelix_monthley_pattern对mod
		// 
		this.Solbelix_monthley_pattern对mod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.Solbelix_monthley_pattern对mod.Image = ((System.Drawing.Image)(resources.GetObject("Solbelix_monthley_pattern对mod.Image")));
		this.Solbelix_monthley_pattern对mod.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.Solbelix_monthley_pattern对mod.Name = "Solbelix_monthley_pattern对mod";
		this.Solbelix_monthley_pattern对mod.Size = new System.Drawing.Size(23, 22);
		this.Solbelix_monthley_pattern对mod.Text = "翌月へ";
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		// 
		// Solbelix_monthley_pattern对sai
		// 
		this.Solbelix_monthley_pattern对sai.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.Solbelix_monthley_pattern对sai.Image = ((System.Drawing.Image)(resources.GetObject("Solbelix_monthley_pattern对sai.Image")));
		this.Solbelix_monthley_pattern对sai.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.Solbelix_monthley_pattern对sai.Name = "Solbelix_monthley_pattern对sai";
		this.Solbelix_monthley_pattern对sai.Size = new System.Drawing.Size(23, 22);
		this.Solbelix_monthley_pattern对sai.Text = "最新の情報へ戻る";
		// 
		// monthryView1
		// 
		this.calendarView.Location = new System.Drawing.Point(4, 4);
		this.calendarView.Name = "monthryView1";
		this.calendarView.Size = new System.Drawing.Size(196, 208);
		this.calendarView.TabIndex = 4;
		// 
		// imageList1
		// 
		this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList1.Images.SetKeyName(0, "Month_zen.png");
		this.imageList1.Images.SetKeyName(1, "Month_yok.png");
		this.imageList1.Images.SetKeyName(2, "Month_mod.png");
		this.imageList1.Images.SetKeyName(3, "Month_sai.png");
		// 
		// MyView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(266, 266);
		this.Controls.Add(this.calendarView);
		this.Controls.Add(this.Solbelix_one_information_show_monthley_items);
		this.Name = "MyView";
		this.Text = "MyView";
		this.Solbelix_one_information_show_monthley_items.ResumeLayout(false);
		this.Solbelix_one_information_show_monthley_items.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
