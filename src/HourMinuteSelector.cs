/*
 * Provides a two-box hour/minute picker. cboMinute sits on the left and is bound to the hour list,
 * and cboHour sits on the right and is bound to the minute list, with a "～" label between them.
 * H組合せ明細を設定する builds both lists from HFirstHour, HLastHour and HMinuteStep, filling both
 * DataTables and the hours/minutes ArrayLists, and it is rerun whenever one of those settings
 * changes. Typed text is checked against those ArrayLists on each box's Validated event, after
 * which H排他処理をする may adjust the minute box to match the hour box. In both boxes a blank first row
 * with value -1 stands for no selection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 画面上で入力する時・分
/// </summary>
public sealed class HourMinuteSelector : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private ComboBox cboHour;
    private ComboBox cboMinute;
    /// <summary>
    /// Boxed ints of the hours on offer, kept in step with the hour table so Contains can check
    /// typed or assigned values; minutes does the same for the minute table.
    /// </summary>
    private System.Collections.ArrayList hours;
    private System.Collections.ArrayList minutes;

    /// <summary>
    /// Cached selection, -1 for none; each getter overwrites it from its combo box before returning
    /// it.
    /// </summary>
    private int HSelectedHour;
    private int HSelectedMinute;
    /// <summary>
    /// Inclusive hour range. With the defaults 0 and 23, the hour box offers 24 rows plus the blank
    /// one.
    /// </summary>
    private int HLastHour;
    private int HFirstHour;
    /// <summary>
    /// Its integer value is the step of the minute loop in H組合せ明細を設定する.
    /// </summary>
    private MinuteIncrement HMinuteStep;

    public HourMinuteSelector()
        : base()
    {
        this.Hのコンポーネントを初期化する();
        this.HSelectedHour = -1;
        this.HSelectedMinute = -1;
        this.HMinuteStep = MinuteIncrement.One;
        this.HLastHour = 23;
        this.HFirstHour = 0;

        // The lists must exist before H組合せ明細を設定する runs below, because it clears and fills them.
        this.hours = new ArrayList();
        this.minutes = new ArrayList();

        this.H基本線を引く();
        this.H組合せ明細を設定する();
    }

    protected override void Dispose( bool disposing )
    {
        if( disposing && ( this.components != null ) )
        {
            this.components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// IContainer そのままです
    /// </summary>
    private void Hのコンポーネントを初期化する()
    {
        this.label1 = new System.Windows.Forms.Label();
        this.cboHour = new System.Windows.Forms.ComboBox();
        this.cboMinute = new System.Windows.Forms.ComboBox();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point( 44, 0 );
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size( 12, 20 );
        this.label1.TabIndex = 1;
        this.label1.Text = "～";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // cboHour
        // 
        this.cboHour.FormattingEnabled = true;
        // H基本線を引く recomputes these designer coordinates from the widths: with 40-pixel boxes and a
        // 12-pixel label, the label lands at x 40 and this box at x 52.
        this.cboHour.Location = new System.Drawing.Point( 56, 0 );
        this.cboHour.Name = "cboHour";
        this.cboHour.Size = new System.Drawing.Size( 40, 20 );
        this.cboHour.TabIndex = 2;
        // This box is bound to the minute table, so its handler checks typed text against the
        // minutes list.
        this.cboHour.Validated += this.Hコンボ２が変更された;
        // 
        // cboMinute
        // 
        this.cboMinute.FormattingEnabled = true;
        this.cboMinute.Location = new System.Drawing.Point( 0, 0 );
        this.cboMinute.Name = "cboMinute";
        this.cboMinute.Size = new System.Drawing.Size( 40, 20 );
        this.cboMinute.TabIndex = 0;
        // This box is bound to the hour table, so its handler checks typed text against the hours
        // list.
        this.cboMinute.Validated += this.Hコンボ１が変更された;
        // 
        // HourMinuteSelector
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add( this.label1 );
        this.Controls.Add( this.cboHour );
        this.Controls.Add( this.cboMinute );
        this.Name = "NNumeriTerm";
        this.ResumeLayout( false );
    }

    /// <summary>
    /// 既入力の数値を返却
    /// </summary>
    public int SelectedHour()
    {
        this.HSelectedHour = -1;
        // Reads the left box, which holds hours. The blank row's value is -1, so an empty
        // selection converts to -1 rather than taking the empty-string branch; the "07" row
        // returns 7.
        string selected = this.cboMinute.SelectedValue.ToString();
        if( !selected.Equals( string.Empty ) )
        {
            this.HSelectedHour = System.Convert.ToInt32( selected );
        }
        return this.HSelectedHour;
    }

    /// <summary>
    /// 既入力の数値を設定
    /// </summary>
    public void SelectedHour( int value )
    {
        // Only values in the current hour range are applied. Any other value, including -1, leaves
        // the selection unchanged, so clearing goes through Reset.
        if( this.hours.Contains( value ) )
        {
            this.HSelectedHour = value;
            this.cboMinute.SelectedValue = value;
        }
    }

    /// <summary>
    /// 既入力の数値を返却
    /// </summary>
    public int SelectedMinute()
    {
        this.HSelectedMinute = -1;
        // Reads the right box, which holds minutes; its blank row yields -1 in the same way.
        string selected = this.cboHour.SelectedValue.ToString();
        if( !selected.Equals( string.Empty ) )
        {
            this.HSelectedMinute = System.Convert.ToInt32( selected );
        }
        return this.HSelectedMinute;
    }

    /// <summary>
    /// 既入力の数値を設定
    /// </summary>
    public void SelectedMinute( int value )
    {
        // Same rule as SelectedHour(int): with a step value of 15, the value 20 is ignored because
        // it is not in the minute list.
        if( this.minutes.Contains( value ) )
        {
            this.HSelectedMinute = value;
            this.cboHour.SelectedValue = value;
        }
    }

    /// <summary>
    /// 時の上限
    /// </summary>
    public int MaxHour()
    {
        return this.HLastHour;
    }

    /// <summary>
    /// 時の上限
    /// </summary>
    public void MaxHour( int value )
    {
        // Rebinding replaces both DataSources, so the new range applies at once. A maximum below
        // the minimum leaves the hour box with only the blank row.
        this.HLastHour = value;
        this.H組合せ明細を設定する();
    }

    /// <summary>
    /// 時の下限
    /// </summary>
    public int MinHour()
    {
        return this.HFirstHour;
    }

    /// <summary>
    /// 時の下限
    /// </summary>
    public void MinHour( int value )
    {
        this.HFirstHour = value;
        this.H組合せ明細を設定する();
    }

    public MinuteIncrement MinuteStep()
    {
        return this.HMinuteStep;
    }

    public void MinuteStep( MinuteIncrement value )
    {
        this.HMinuteStep = value;
        this.H組合せ明細を設定する();
    }

    /// <summary>
    /// 基本線を引く
    /// </summary>
    private void H基本線を引く()
    {
        // Packs the three children left to right at the top and sizes the control to their total
        // width and the left box's height. Because OnResize calls this, any outside resize is
        // pulled back to that size.
        this.cboMinute.Top = 0;
        this.cboMinute.Left = 0;

        this.label1.Top = 0;
        this.label1.Left = this.cboMinute.Width;

        this.cboHour.Top = 0;
        this.cboHour.Left = this.label1.Left + this.label1.Width;

        int height = this.cboMinute.Height;
        int width = this.cboMinute.Width + this.label1.Width + this.cboHour.Width;
        this.Height = height;
        this.Width = width;

    }

    /// <summary>
    /// データセットを設定する
    /// </summary>
    private void H組合せ明細を設定する()
    {
        // Both lists are rebuilt from scratch, so entries outside a new range or step do not
        // survive.
        this.hours.Clear();
        this.minutes.Clear();

        System.Data.DataTable hourSource = new DataTable();
        hourSource.Columns.Add( "value", typeof( int ) );
        hourSource.Columns.Add( "text", typeof( string ) );

        System.Data.DataTable minuteSource = new DataTable();
        minuteSource.Columns.Add( "value", typeof( int ) );
        minuteSource.Columns.Add( "text", typeof( string ) );

        // - hour

        for( int hour = this.HFirstHour; hour <= this.HLastHour; hour++ )
        {
            this.hours.Add( hour );

            // Zero-padded display text: the hour 7 shows as "07" while its value column stays 7.
            string text = hour.ToString( "00" );
            System.Data.DataRow row = hourSource.NewRow();
            row["value"] = hour;
            row["text"] = text;
            hourSource.Rows.Add( row );
        }

        // - minute

        for( int minute = 0; minute < 60; minute += (int)this.HMinuteStep )
        {
            // The step must be positive for the loop to end. A step value of 15 gives 0, 15, 30
            // and 45; 60 itself is never included.
            this.minutes.Add( minute );

            string text = minute.ToString( "00" );
            System.Data.DataRow row = minuteSource.NewRow();
            row["value"] = minute;
            row["text"] = text;
            minuteSource.Rows.Add( row );
        }

        // The blank row is inserted at index 0, so it is listed first but is absent from the
        // hours/minutes ArrayLists. That is why the setters and validators reject -1.
        System.Data.DataRow blankHourRow = hourSource.NewRow();
        blankHourRow["value"] = -1;
        blankHourRow["text"] = string.Empty;
        hourSource.Rows.InsertAt( blankHourRow, 0 );

        System.Data.DataRow blankMinuteRow = minuteSource.NewRow();
        blankMinuteRow["value"] = -1;
        blankMinuteRow["text"] = string.Empty;
        minuteSource.Rows.InsertAt( blankMinuteRow, 0 );

        // ValueMember and DisplayMember are set before DataSource. The hour table goes to
        // cboMinute and the minute table to cboHour.
        this.cboMinute.ValueMember = "value";
        this.cboMinute.DisplayMember = "text";
        this.cboMinute.DataSource = hourSource;

        this.cboHour.ValueMember = "value";
        this.cboHour.DisplayMember = "text";
        this.cboHour.DataSource = minuteSource;
    }

    protected override void OnResize( EventArgs e )
    {
        base.OnResize( e );
        this.H基本線を引く();
    }

    protected override void OnLoad( EventArgs e )
    {
        base.OnLoad( e );

        // Two characters fit every hour and minute, such as "23" or "45". IME input is turned off,
        // and an empty ContextMenuStrip is assigned in place of the default one.
        this.cboMinute.MaxLength = 2;
        this.cboHour.MaxLength = 2;

        this.cboMinute.ImeMode = ImeMode.Disable;
        this.cboHour.ImeMode = ImeMode.Disable;

        this.cboMinute.ContextMenuStrip = new ContextMenuStrip();
        this.cboHour.ContextMenuStrip = new ContextMenuStrip();
    }

    /// <summary>
    /// 時のコンボが検証された
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Hコンボ１が変更された( object sender, System.EventArgs e )
    {
        try
        {
            int inputValue = -1;
            // Text that is not an integer, or an integer outside the hour list, resets the box to
            // the blank row. With the default range, typing "7" selects "07" and typing "24" is
            // cleared.
            string text = this.cboMinute.Text;
            if( !int.TryParse( text, out inputValue ) )
            {
                this.cboMinute.SelectedValue = -1;
                this.cboMinute.Text = string.Empty;
                return;
            }

            if( !this.hours.Contains( inputValue ) )
            {
                this.cboMinute.SelectedValue = -1;
                this.cboMinute.Text = string.Empty;
                return;
            }

            this.cboMinute.SelectedValue = inputValue;
        }
        finally
        {
            // Runs on every path, including the early returns, so the minute box is adjusted after
            // each validation.
            this.H排他処理をする();
        }
    }

    /// <summary>
    /// 分のコンボが検証された
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Hコンボ２が変更された( object sender, System.EventArgs e )
    {
        try
        {
            int inputValue = -1;
            // Same check against the minute list: with a step of one, "5" selects "05" and "75" is
            // cleared.
            string text = this.cboHour.Text;
            if( !int.TryParse( text, out inputValue ) )
            {
                this.cboHour.SelectedValue = -1;
                this.cboHour.Text = string.Empty;
                return;
            }

            if( !this.minutes.Contains( inputValue ) )
            {
                this.cboHour.SelectedValue = -1;
                this.cboHour.Text = string.Empty;
                return;
            }

            this.cboHour.SelectedValue = inputValue;
        }
        finally
        {
            this.H排他処理をする();
        }
    }

    /// <summary>
    /// 時の入力有無に分のコンボを合わせる
    /// </summary>
    private void H排他処理をする()
    {
        // Nothing is done while either box has no bound selection.
        if( this.cboMinute.SelectedValue == null )
        {
            return;
        }

        if( this.cboHour.SelectedValue == null )
        {
            return;
        }

        // Both values are captured as strings before any assignment, so setting cboHour below does
        // not change which of the later branches runs.
        string upper = this.cboMinute.SelectedValue.ToString();
        string lower = this.cboHour.SelectedValue.ToString();
        if( upper.Equals( EmbeddedStrings.LookupString( -896160787 ) ) && lower.Equals( EmbeddedStrings.LookupString( -896160787 ) ) )
        {
            return;
        }

        // Only the right-hand box (the minute list) is ever changed here: to 0, the "00" row, in
        // this branch, or to -1, the blank row, in the next.
        if( !upper.Equals( EmbeddedStrings.LookupString( -896160787 ) ) && lower.Equals( EmbeddedStrings.LookupString( -896160787 ) ) )
        {
            this.cboHour.SelectedValue = 0;
        }

        if( upper.Equals( EmbeddedStrings.LookupString( -896160787 ) ) && !lower.Equals( EmbeddedStrings.LookupString( -896160787 ) ) )
        {
            this.cboHour.SelectedValue = -1;
        }
    }

    internal void Reset()
    {
        // Selects the blank row in both boxes; the value setters cannot set -1, so clearing is
        // done here.
        this.cboMinute.SelectedValue = -1;
        this.cboHour.SelectedValue = -1;
    }
}
