/*
 * Edits one filter value set through four child editors stacked in a fill-docked panel, with the
 * current FilterMode choosing which one is shown. SetMode stores the mode and calls
 * UpdateVisibility, which hides every child and then shows the one that matches. Each Set method
 * writes its value to every child that can display it. Each Get method reads the value back from
 * the child chosen by the mode. The date, day, hour, minute and second fields are only caches,
 * refreshed on every set and read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class FilterPanel : UserControl
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel basePanel;
	private ValueSelectorControl valueSelector;
	private ValueSelectorControl2 valueSelector2;
	private ThreeRowSettingsControl settingsControl;
	private DateRangePanel dateRangePanel;
	/// <summary>
	/// Decides which child UpdateVisibility shows and which child the hour, minute and second
	/// getters read; it is changed only through SetMode.
	/// </summary>
	private FilterMode mode;
	/// <summary>
	/// These caches never serve a read, because each getter overwrites its field from a child
	/// control before returning it.
	/// </summary>
	private DateTime? startDate;
	private DateTime? endDate;
	private int day;
	private int hour;
	private int minute;
	private int second;

	public FilterPanel()
	{
		InitializeComponent();

		// 一回こっきりしか呼ばれないので、コンストラクタで良いと思う
		basePanel.Dock = DockStyle.Fill;
		dateRangePanel.Dock = DockStyle.Top;
		settingsControl.Dock = DockStyle.Top;
		valueSelector2.Dock = DockStyle.Top;
		valueSelector.Dock = DockStyle.Top;
		// Starting in Label mode means only dateRangePanel is visible until a caller picks another
		// mode.
		SetMode(FilterMode.Label);
	}

	/// <summary>
	///  使用されているリソースに後処理を実行します。
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region コンポーネント デザイナで生成されたコード
	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.basePanel = new System.Windows.Forms.Panel();
		this.valueSelector = new ValueSelectorControl();
		this.valueSelector2 = new ValueSelectorControl2();
		this.settingsControl = new ThreeRowSettingsControl();
		this.dateRangePanel = new DateRangePanel();
		this.basePanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// basePanel
		// 
		this.basePanel.Controls.Add(this.valueSelector);
		this.basePanel.Controls.Add(this.valueSelector2);
		this.basePanel.Controls.Add(this.settingsControl);
		this.basePanel.Controls.Add(this.dateRangePanel);
		this.basePanel.Location = new System.Drawing.Point(4, 4);
		this.basePanel.Name = "basePanel";
		this.basePanel.Size = new System.Drawing.Size(412, 252);
		this.basePanel.TabIndex = 4;
		// 
		// valueSelector
		// 
		this.valueSelector.Location = new System.Drawing.Point(4, 196);
		this.valueSelector.Name = "valueSelector";
		this.valueSelector.Size = new System.Drawing.Size(400, 44);
		this.valueSelector.TabIndex = 7;
		this.valueSelector.SelectedValue(0);
		// 
		// valueSelector2
		// 
		this.valueSelector2.ChoiceIndex = 1;
		this.valueSelector2.Location = new System.Drawing.Point(4, 148);
		this.valueSelector2.Name = "valueSelector2";
		this.valueSelector2.Size = new System.Drawing.Size(400, 44);
		this.valueSelector2.TabIndex = 6;
		this.valueSelector2.NumericMinimum = 0;
		this.valueSelector2.NumericMaximum = 0;
		// 
		// settingsControl
		// 
		this.settingsControl.SecondSelection(1);
		this.settingsControl.Location = new System.Drawing.Point(4, 56);
		this.settingsControl.FirstSelection(1);
		this.settingsControl.Name = "settingsControl";
		this.settingsControl.Size = new System.Drawing.Size(400, 88);
		this.settingsControl.TabIndex = 4;
		this.settingsControl.FourthSelection(0);
		this.settingsControl.ThirdSelection(0);
		// 
		// dateRangePanel
		// 
		this.dateRangePanel.Location = new System.Drawing.Point(4, 8);
		this.dateRangePanel.Name = "dateRangePanel";
		this.dateRangePanel.Size = new System.Drawing.Size(400, 44);
		this.dateRangePanel.TabIndex = 3;
		// 
		// LayoutItemPropertyControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.basePanel);
		this.Name = "LayoutItemPropertyControl";
		this.Size = new System.Drawing.Size(427, 266);
		this.basePanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion

	public FilterMode GetMode()
	{
		// 値の取得
		return mode;
	}
	public void SetMode(FilterMode value)
	{
		// The field must be stored before UpdateVisibility runs, because UpdateVisibility switches
		// on it.
		mode = value;

		// 処置
		// まず見えない
		UpdateVisibility();
	}
	internal DateTime? GetStartDate()
	{
		// Reading the child instead of the field picks up any date the user has edited.
		startDate = dateRangePanel.StartDate();
		return startDate;
	}
	internal void SetStartDate(DateTime? value)
	{
		startDate = value;

		// 処置
		dateRangePanel.SetStartDate(startDate);
	}
	internal DateTime? GetEndDate()
	{
		endDate = dateRangePanel.EndDate();
		return endDate;
	}
	internal void SetEndDate(DateTime? value)
	{
		endDate = value;

		// 処置
		dateRangePanel.SetEndDate(endDate);
	}
	public int GetDay()
	{
		// Day has one source in every mode: the first selection of settingsControl.
		day = settingsControl.ReadFirstSelection();
		return day;
	}
	public void SetDay(int value)
	{
		day = value;

		// 処置
		settingsControl.FirstSelection(day);
	}
	/// <summary>
	/// Only PictureBox mode reads valueSelector2.ChoiceIndex; MenuItem, ComboBoxDrawItem and any
	/// other mode read the second selection of settingsControl.
	/// </summary>
	public int GetHour()
	{
		// 値の取得
		switch (mode)
		{
			case FilterMode.MenuItem:
				hour = settingsControl.SecondSelection();
				break;
			case FilterMode.PictureBox:
				hour = valueSelector2.ChoiceIndex;
				break;
			case FilterMode.ComboBoxDrawItem:
			default:
				hour = settingsControl.SecondSelection();
				break;
		}
		return hour;
	}
	public void SetHour(int value)
	{
		hour = value;

		// 処置
		settingsControl.SecondSelection(hour);
		// Writing to both children lets GetHour return this value whichever child the current mode
		// reads.
		valueSelector2.ChoiceIndex = hour;
	}
	/// <summary>
	/// Horizontal mode reads valueSelector2.NumericMaximum; every other mode reads the third
	/// selection of settingsControl.
	/// </summary>
	public int GetMinute()
	{
		// 値の取得
		switch (mode)
		{
			case FilterMode.ComboBoxDrawItem:
				minute = settingsControl.ThirdSelection();
				break;
			case FilterMode.Horizontal:
				minute = valueSelector2.NumericMaximum;
				break;
			case FilterMode.PictureBox:
			default:
				minute = settingsControl.ThirdSelection();
				break;
		}
		return minute;
	}
	public void SetMinute(int value)
	{
		minute = value;

		// 処置
		settingsControl.ThirdSelection(minute);
		valueSelector2.NumericMaximum = minute;
	}
	/// <summary>
	/// Horizontal mode reads NumericMinimum and Vertical mode reads valueSelector; other modes read
	/// the fourth selection. For example, SetSecond(5) followed by SetMode(Vertical) makes
	/// GetSecond return 5 until the user changes valueSelector.
	/// </summary>
	public int GetSecond()
	{
		// 値の取得
		switch (mode)
		{
			case FilterMode.ComboBoxDrawItem:
				second = settingsControl.FourthSelection();
				break;
			case FilterMode.Horizontal:
				second = valueSelector2.NumericMinimum;
				break;
			case FilterMode.Vertical:
				second = valueSelector.SelectedValue();
				break;
			default:
				second = settingsControl.FourthSelection();
				break;
		}
		return second;
	}
	public void SetSecond(int value)
	{
		second = value;

		// 処置
		settingsControl.FourthSelection(second);
		valueSelector2.NumericMinimum = second;
		valueSelector.SelectedValue(second);
	}
	private void UpdateVisibility()
	{
		// All four children are hidden first, so each listed mode shows one child and any other
		// mode value shows none.
		dateRangePanel.Visible = false;
		settingsControl.Visible = false;
		valueSelector2.Visible = false;
		valueSelector.Visible = false;
		switch (mode)
		{
			case FilterMode.Label:
				dateRangePanel.Visible = true;
				// Label and Separator share dateRangePanel and differ only in caption placement;
				// the pairs below follow the same scheme for the other two controls.
				dateRangePanel.SetMode(DateRangeKind.CaptionLeft);
				break;
			case FilterMode.Separator:
				dateRangePanel.Visible = true;
				dateRangePanel.SetMode(DateRangeKind.CaptionRight);
				break;
			case FilterMode.MenuItem:
				settingsControl.Visible = true;
				settingsControl.Mode(UnitKind.CaptionLeft);
				break;
			case FilterMode.ComboBoxDrawItem:
				settingsControl.Visible = true;
				settingsControl.Mode(UnitKind.CaptionRight);
				break;
			case FilterMode.PictureBox:
				valueSelector2.Visible = true;
				valueSelector2.EditMode = UnitKind.CaptionLeft;
				break;
			case FilterMode.Horizontal:
				valueSelector2.Visible = true;
				valueSelector2.EditMode = UnitKind.CaptionRight;
				break;
			case FilterMode.Vertical:
				valueSelector.Visible = true;
				break;
			default:
				break;
		}
	}
}
