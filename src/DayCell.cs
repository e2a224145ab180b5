/*
 * Shows one day of the calendar grid as a label filling an inner panel, with colors chosen by its
 * ControlState. The parent listens to this control's events, so each mouse event on the label is
 * raised again as this control's own event. Selection is drawn by padding the control by one
 * pixel, which lets its own BackColor show around the panel as a frame. Row, column and day number
 * are stored here so the parent can map a click back to a date.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

internal sealed class DayCell : UserControl
{
	/// <summary>
	/// Grid row and column, set by the parent's Format and read back when the cell is clicked.
	/// </summary>
	private int _daycontrowtag;
	private int _daycontolumntag;
	private bool _marked;
	private Color _fillcolor;
	private Color _bordercolor;
	private Color _textcolor;
	private Color _shadowcolor;
	private bool _selected;
	private ControlState _daystate;
	/// <summary>
	/// Day of the month shown; -1 clears the label text.
	/// </summary>
	private int _daymonthday;
	private System.Windows.Forms.ImageList _imagelistclone;
	private System.ComponentModel.IContainer components;
	private Panel _panelatborder;
	private Label _labelatday;
	private ContextMenuStrip _contextMenu;
	private ToolStripMenuItem _miScheduler;

	public DayCell()
	{
		InitializeComponent();
		SetSomeDefaults();
		_labelatday.Text = string.Empty;
		_labelatday.Dock = DockStyle.Fill;
		_labelatday.TextAlign = ContentAlignment.MiddleCenter;
		_labelatday.Cursor = Cursors.Hand;
		BackColor = Color.FromArgb(127, 157, 185);
	}

	public int GetRow()
	{
		return _daycontrowtag;
	}

	public void SetRow(int value)
	{
		_daycontrowtag = value;
	}

	public int GetColumn()
	{
		return _daycontolumntag;
	}

	public void SetColumn(int value)
	{
		_daycontolumntag = value;
	}

	public bool IsMarked()
	{
		return _marked;
	}

	public void SetMarked(bool value)
	{
		_marked = value;
	}

	public Color GetFillColor()
	{
		return _fillcolor;
	}

	public void SetFillColor(Color value)
	{
		_fillcolor = value;
	}

	public Color GetBorderColor()
	{
		return _bordercolor;
	}

	public void SetBorderColor(Color value)
	{
		_bordercolor = value;
	}

	public Color GetTextColor()
	{
		return _textcolor;
	}

	public void SetTextColor(Color value)
	{
		_textcolor = value;
	}

	public Color GetShadowColor()
	{
		return _shadowcolor;
	}

	public void SetShadowColor(Color value)
	{
		_shadowcolor = value;
	}

	public bool IsSelected()
	{
		return _selected;
	}

	public void SetSelected(bool value)
	{
		// The flag and the visible frame are set together here, but OnResize clears only the
		// frame, so the parent has to call this again after resizing.
		_selected = value;
		if (_selected)
		{
			ReFormPadding(1, 1);
		}
		else
		{
			ReFormPadding(0, 0);
		}
	}

	public ControlState GetState()
	{
		return _daystate;
	}

	public void SetState(ControlState value)
	{
		_daystate = value;
		ApplyStateColors();
	}

	public int GetDayNumber()
	{
		return _daymonthday;
	}

	public void SetDayNumber(int value)
	{
		_daymonthday = value;
		// A value of -1 leaves the label empty rather than showing "-1".
		if (_daymonthday.Equals(-1))
		{
			_labelatday.Text = string.Empty;
			return;
		}
		// set the day.
		_labelatday.Text = _daymonthday.ToString();
	}

	public ImageList GetImageList()
	{
		return _imagelistclone;
	}

	public void SetImageList(ImageList value)
	{
		_imagelistclone = value;
	}

	private void SetSomeDefaults()
	{
		// set up defaults for the button.
		ReFormPadding(0, 0);
	}

	private void ReFormPadding(int x, int y)
	{
		// Only x is used, and it is applied to all four sides. A padding of 1 shrinks the docked
		// panel and uncovers the control's BackColor as the selection frame.
		Padding = new Padding(x);
	}

	private void ApplyStateColors()
	{
		switch (_daystate)
		{
			case ControlState.CalendarWeekDay:
				_panelatborder.BackColor = ColorPalette.WhiteBackground;
				_labelatday.BackColor = ColorPalette.WhiteBackground;
				_labelatday.ForeColor = ColorPalette.BlackText;
				_labelatday.Visible = true;
				Enabled = true;
				break;
			case ControlState.CalendarSaturday:
				_panelatborder.BackColor = ColorPalette.PaleBlueBackground;
				_labelatday.BackColor = ColorPalette.PaleBlueBackground;
				_labelatday.ForeColor = ColorPalette.BlueText;
				_labelatday.Visible = true;
				Enabled = true;
				break;
			case ControlState.CalendarSunday:
				_panelatborder.BackColor = ColorPalette.PaleRedAltBackground;
				_labelatday.BackColor = ColorPalette.PaleRedAltBackground;
				_labelatday.ForeColor = ColorPalette.RedAltText;
				_labelatday.Visible = true;
				Enabled = true;
				break;
			case ControlState.CalendarHoliday:
				_panelatborder.BackColor = ColorPalette.PaleRedBackground;
				_labelatday.BackColor = ColorPalette.PaleRedBackground;
				_labelatday.ForeColor = ColorPalette.RedText;
				_labelatday.Visible = true;
				Enabled = true;
				break;
			// Adjacent-month cells hide their number and are disabled, so they stop responding to
			// input while still filling their grid slot in gray.
			case ControlState.NextMonth:
				_panelatborder.BackColor = ColorPalette.LightGrayBackground;
				_labelatday.BackColor = ColorPalette.LightGrayBackground;
				_labelatday.ForeColor = ColorPalette.SilverGray;
				_labelatday.Visible = false;
				Enabled = false;
				break;
			case ControlState.CalendarTodayHighlighted:
				_panelatborder.BackColor = ColorPalette.PaleYellowBackground;
				_labelatday.BackColor = ColorPalette.PaleYellowBackground;
				_labelatday.ForeColor = ColorPalette.OliveShadow;
				_labelatday.Visible = true;
				Enabled = true;
				// A state value without a case here leaves the colors from the previous state in
				// place.
				break;
		}
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null )
				components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this._panelatborder = new System.Windows.Forms.Panel();
		this._labelatday = new System.Windows.Forms.Label();
		this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this._miScheduler = new System.Windows.Forms.ToolStripMenuItem();
		this._panelatborder.SuspendLayout();
		this._contextMenu.SuspendLayout();
		this.SuspendLayout();
		// 
		// _panelAtBorder
		// 
		this._panelatborder.Controls.Add(this._labelatday);
		this._panelatborder.Dock = System.Windows.Forms.DockStyle.Fill;
		this._panelatborder.Location = new System.Drawing.Point(0, 0);
		this._panelatborder.Name = "_panelatborder";
		this._panelatborder.Size = new System.Drawing.Size(150, 150);
		this._panelatborder.TabIndex = 0;
		// 
		// _labelAtDay
		// 
		this._labelatday.Dock = System.Windows.Forms.DockStyle.Top;
		this._labelatday.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this._labelatday.ForeColor = System.Drawing.Color.Black;
		this._labelatday.Location = new System.Drawing.Point(0, 0);
		this._labelatday.Name = "_labelatday";
		this._labelatday.Size = new System.Drawing.Size(150, 16);
		this._labelatday.TabIndex = 3;
		this._labelatday.TabStop = true;
		this._labelatday.Text = "0";
		this._labelatday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this._labelatday.Click += new System.EventHandler(DayButton_Click);
		this._labelatday.DoubleClick += new System.EventHandler(DayButton_Doubleclick);
		this._labelatday.MouseDown += new System.Windows.Forms.MouseEventHandler(DayButton_MouseDown);
		this._labelatday.MouseEnter += new System.EventHandler(DayButton_MouseEnter);
		this._labelatday.MouseLeave += new System.EventHandler(DayButton_MouseLeave);
		this._labelatday.MouseMove += new System.Windows.Forms.MouseEventHandler(DayButton_MouseMove);
		this._labelatday.MouseUp += new System.Windows.Forms.MouseEventHandler(DayButton_MouseUp);
		// 
		// _contextMenu
		// 
		this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this._miScheduler });
		this._contextMenu.Name = "_contextMenu";
		this._contextMenu.Size = new System.Drawing.Size(107, 26);
		// 
		// _miScheduler
		// 
		this._miScheduler.Name = "_miScheduler";
		this._miScheduler.Size = new System.Drawing.Size(106, 22);
		this._miScheduler.Text = "_miScheduler";
		// 
		// DayButton
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this._panelatborder);
		this.Name = "DayButton";
		this._panelatborder.ResumeLayout(false);
		this._contextMenu.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion

	protected override void OnResize(EventArgs e)
	{
		base.OnResize (e);
		// Resetting the padding to 0 on each resize removes any selection frame, while the
		// _selected flag keeps its value.
		SetSomeDefaults();
	}

	private void DayButton_Click(object sender, EventArgs e)
	{
		// The label covers the whole control, so clicks land on the label. Raising them here lets
		// the parent's Click handler receive them with this cell as the sender.
		OnClick(e);
	}

	private void DayButton_Doubleclick(object sender, EventArgs e)
	{
		OnDoubleClick(e);
	}

	private void DayButton_MouseDown(object sender, MouseEventArgs e)
	{
		OnMouseDown(e);
	}

	private void DayButton_MouseUp(object sender, MouseEventArgs e)
	{
		OnMouseUp(e);
	}

	private void DayButton_MouseEnter(object sender, EventArgs e)
	{
		OnMouseEnter(e);
	}

	private void DayButton_MouseLeave(object sender, EventArgs e)
	{
		OnMouseLeave(e);
	}

	private void DayButton_MouseMove(object sender, MouseEventArgs e)
	{
		OnMouseMove(e);
	}
}
