/*
 * Dialog built on OkCancelDialog that collects a description, an optional start and end date, a
 * notes path and two check boxes. Each value has a getter/setter method pair: the setter writes
 * both a backing field and the control, and the getter re-reads the control, so each field only
 * holds the last value passed in or read out. Dates cross the boundary as strings, which are empty
 * when the picker's check box is cleared. Validate rejects an empty description.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 説明・期間・メモ・オプションを入力するダイアログ
/// </summary>
public sealed class ReportOptionsDialog : OkCancelDialog
{
    private System.ComponentModel.IContainer components;
    private UpDownDatePicker endDatePicker;
    private System.Windows.Forms.Label lblEndDate;
    private CustomDatePicker startDatePicker;
    private System.Windows.Forms.Label lblStartDate;
    private System.Windows.Forms.TextBox txtDescription;
    private System.Windows.Forms.Label lblDescription;
    private System.Windows.Forms.GroupBox grpNotes;
    /// <summary>
    /// Hidden in InitializeComponent, as is grpFlag with chkFlag inside it, so both check boxes
    /// change only through Optional(bool) and Flag(bool).
    /// </summary>
    private System.Windows.Forms.CheckBox chkOptional;
    private PathPickerControl pathNotes;
    private System.Windows.Forms.GroupBox grpFlag;
    private System.Windows.Forms.CheckBox chkFlag;
    private System.Windows.Forms.GroupBox grpPeriod;

    private string description;
    private string startDate;
    private string endDate;
    private bool flag;
    private string notes;
    private bool optional;

    public ReportOptionsDialog()
        : base()
    {
        this.InitializeComponent();

        // Both pickers start unchecked, so StartDate() and EndDate() return empty until a date is
        // checked or assigned.
        this.startDatePicker.Checked = false;
        this.endDatePicker.Checked = false;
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
    /// ＩＣｏｎｔａｉｎｅｒなど、コンポーネント設計コード
    /// </summary>
    private void InitializeComponent()
    {
        this.endDatePicker = new UpDownDatePicker();
        this.lblEndDate = new System.Windows.Forms.Label();
        this.startDatePicker = new CustomDatePicker();
        this.lblStartDate = new System.Windows.Forms.Label();
        this.txtDescription = new System.Windows.Forms.TextBox();
        this.lblDescription = new System.Windows.Forms.Label();
        this.grpNotes = new System.Windows.Forms.GroupBox();
        this.chkOptional = new System.Windows.Forms.CheckBox();
        this.pathNotes = new PathPickerControl();
        this.grpFlag = new System.Windows.Forms.GroupBox();
        this.chkFlag = new System.Windows.Forms.CheckBox();
        this.grpPeriod = new System.Windows.Forms.GroupBox();
        this.grpNotes.SuspendLayout();
        this.grpFlag.SuspendLayout();
        this.grpPeriod.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point( 376, 254 );
        this.cancelButton.TabIndex = 7;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point( 8, 254 );
        this.okButton.TabIndex = 6;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point( 4, 246 );
        this.divider.Size = new System.Drawing.Size( 456, 2 );
        this.divider.TabIndex = 5;
        // 
        // endDatePicker
        // 
        this.endDatePicker.CustomFormat = EmbeddedStrings.LookupString( -896158595 );
        this.endDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.endDatePicker.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.endDatePicker.Location = new System.Drawing.Point( 12, 79 );
        this.endDatePicker.Name = EmbeddedStrings.LookupString( -896158616 );
        this.endDatePicker.ShowCheckBox = true;
        this.endDatePicker.ShowUpDown = true;
        this.endDatePicker.Size = new System.Drawing.Size( 428, 19 );
        this.endDatePicker.TabIndex = 3;
        // 
        // lblEndDate
        // 
        this.lblEndDate.Location = new System.Drawing.Point( 12, 59 );
        this.lblEndDate.Name = EmbeddedStrings.LookupString( -896158649 );
        this.lblEndDate.Size = new System.Drawing.Size( 428, 20 );
        this.lblEndDate.TabIndex = 2;
        this.lblEndDate.Text = EmbeddedStrings.LookupString( -896266309 );
        this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // startDatePicker
        // 
        this.startDatePicker.CustomFormat = EmbeddedStrings.LookupString( -896206066 );
        this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.startDatePicker.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.startDatePicker.Location = new System.Drawing.Point( 12, 40 );
        this.startDatePicker.Name = EmbeddedStrings.LookupString( -896158671 );
        this.startDatePicker.ShowCheckBox = true;
        this.startDatePicker.Size = new System.Drawing.Size( 428, 19 );
        this.startDatePicker.TabIndex = 1;
        // 
        // lblStartDate
        // 
        this.lblStartDate.Location = new System.Drawing.Point( 12, 20 );
        this.lblStartDate.Name = EmbeddedStrings.LookupString( -896228265 );
        this.lblStartDate.Size = new System.Drawing.Size( 428, 20 );
        this.lblStartDate.TabIndex = 0;
        this.lblStartDate.Text = EmbeddedStrings.LookupString( -896223817 );
        this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtDescription
        // 
        this.txtDescription.Location = new System.Drawing.Point( 8, 28 );
        this.txtDescription.Name = EmbeddedStrings.LookupString( -896205948 );
        this.txtDescription.Size = new System.Drawing.Size( 448, 19 );
        this.txtDescription.TabIndex = 1;
        // 
        // lblDescription
        // 
        this.lblDescription.Location = new System.Drawing.Point( 8, 4 );
        this.lblDescription.Name = EmbeddedStrings.LookupString( -896214503 );
        this.lblDescription.Size = new System.Drawing.Size( 448, 24 );
        this.lblDescription.TabIndex = 0;
        this.lblDescription.Text = EmbeddedStrings.LookupString( -896161668 );
        this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // grpNotes
        // 
        this.grpNotes.Controls.Add( this.chkOptional );
        this.grpNotes.Controls.Add( this.pathNotes );
        this.grpNotes.Location = new System.Drawing.Point( 8, 172 );
        this.grpNotes.Name = EmbeddedStrings.LookupString( -896267096 );
        this.grpNotes.Size = new System.Drawing.Size( 448, 64 );
        this.grpNotes.TabIndex = 4;
        this.grpNotes.TabStop = false;
        this.grpNotes.Text = EmbeddedStrings.LookupString( -896217744 );
        // 
        // chkOptional
        // 
        this.chkOptional.Location = new System.Drawing.Point( 16, 72 );
        this.chkOptional.Name = EmbeddedStrings.LookupString( -896267112 );
        this.chkOptional.Size = new System.Drawing.Size( 424, 24 );
        this.chkOptional.TabIndex = 1;
        this.chkOptional.Text = EmbeddedStrings.LookupString( -896161701 );
        this.chkOptional.UseVisualStyleBackColor = true;
        this.chkOptional.Visible = false;
        // 
        // pathNotes
        // 
        this.pathNotes.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right );
        this.pathNotes.SetCaption( EmbeddedStrings.LookupString( -896237036 ) );
        this.pathNotes.SetPath( string.Empty );
        this.pathNotes.Location = new System.Drawing.Point( 12, 16 );
        this.pathNotes.Name = EmbeddedStrings.LookupString( -896236813 );
        this.pathNotes.Size = new System.Drawing.Size( 428, 40 );
        this.pathNotes.TabIndex = 0;
        // 
        // grpFlag
        // 
        this.grpFlag.Controls.Add( this.chkFlag );
        this.grpFlag.Location = new System.Drawing.Point( 192, 252 );
        this.grpFlag.Name = EmbeddedStrings.LookupString( -896267200 );
        this.grpFlag.Size = new System.Drawing.Size( 64, 20 );
        this.grpFlag.TabIndex = 3;
        this.grpFlag.TabStop = false;
        this.grpFlag.Text = EmbeddedStrings.LookupString( -896267209 );
        this.grpFlag.Visible = false;
        // 
        // chkFlag
        // 
        this.chkFlag.Location = new System.Drawing.Point( 16, 16 );
        this.chkFlag.Name = EmbeddedStrings.LookupString( -896267048 );
        this.chkFlag.Size = new System.Drawing.Size( 424, 24 );
        this.chkFlag.TabIndex = 0;
        this.chkFlag.Text = EmbeddedStrings.LookupString( -896161732 );
        this.chkFlag.UseVisualStyleBackColor = true;
        // 
        // grpPeriod
        // 
        this.grpPeriod.Controls.Add( this.lblStartDate );
        this.grpPeriod.Controls.Add( this.endDatePicker );
        this.grpPeriod.Controls.Add( this.startDatePicker );
        this.grpPeriod.Controls.Add( this.lblEndDate );
        this.grpPeriod.Location = new System.Drawing.Point( 8, 56 );
        this.grpPeriod.Name = EmbeddedStrings.LookupString( -896158824 );
        this.grpPeriod.Size = new System.Drawing.Size( 448, 108 );
        this.grpPeriod.TabIndex = 2;
        this.grpPeriod.TabStop = false;
        this.grpPeriod.Text = EmbeddedStrings.LookupString( -896158834 );
        // 
        // ReportOptionsDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size( 464, 290 );
        this.Controls.Add( this.grpPeriod );
        this.Controls.Add( this.grpNotes );
        this.Controls.Add( this.txtDescription );
        this.Controls.Add( this.grpFlag );
        this.Controls.Add( this.lblDescription );
        this.Name = EmbeddedStrings.LookupString( -896161783 );
        this.Text = EmbeddedStrings.LookupString( -896161783 );
        this.Controls.SetChildIndex( this.okButton, 0 );
        this.Controls.SetChildIndex( this.cancelButton, 0 );
        this.Controls.SetChildIndex( this.divider, 0 );
        this.Controls.SetChildIndex( this.lblDescription, 0 );
        this.Controls.SetChildIndex( this.grpFlag, 0 );
        this.Controls.SetChildIndex( this.txtDescription, 0 );
        this.Controls.SetChildIndex( this.grpNotes, 0 );
        this.Controls.SetChildIndex( this.grpPeriod, 0 );
        this.grpNotes.ResumeLayout( false );
        this.grpFlag.ResumeLayout( false );
        this.grpPeriod.ResumeLayout( false );
        this.ResumeLayout( false );
        this.PerformLayout();
    }

    /// <summary>
    /// 説明
    /// </summary>
    public string Description()
    {
        this.description = this.txtDescription.Text;
        return this.description;
    }
    /// <summary>
    /// 説明
    /// </summary>
    public void Description( string value )
    {
        this.description = value;
        this.txtDescription.Text = value;
    }

    /// <summary>
    /// 開始日付
    /// </summary>
    public string StartDate()
    {
        if( this.startDatePicker.Checked )
        {
            // Formatted with ThemeCatalog.TaskQueue, while EndDate() uses ThemeCatalog.TaskTag. A
            // string round-trips only if this format is one that TryParseDateYmd accepts.
            this.startDate = this.startDatePicker.Value.ToString( ThemeCatalog.TaskQueue );
        }
        else
        {
            this.startDate = string.Empty;
        }
        return this.startDate;
    }
    /// <summary>
    /// 開始日付
    /// </summary>
    public void StartDate( string value )
    {
        this.startDate = value;
        // The raw string is kept in the field even when parsing fails. The picker is then
        // unchecked, so the getter returns empty instead of that string.
        DateTime? aDate = AppUtilities.TryParseDateYmd( this.startDate );
        if( aDate.HasValue )
        {
            this.startDatePicker.Checked = true;
            this.startDatePicker.Value = aDate.Value;
            return;
        }
        this.startDatePicker.Checked = false;
    }

    /// <summary>
    /// 終了日付
    /// </summary>
    public string EndDate()
    {
        if( this.endDatePicker.Checked )
        {
            this.endDate = this.endDatePicker.Value.ToString( ThemeCatalog.TaskTag );
        }
        else
        {
            this.endDate = string.Empty;
        }
        return this.endDate;
    }
    /// <summary>
    /// 終了日付
    /// </summary>
    public void EndDate( string value )
    {
        this.endDate = value;
        // End dates go through TryParseMonthDay rather than the year-month-day parser used for the
        // start date, with the same unchecked fallback.
        DateTime? aDate = AppUtilities.TryParseMonthDay( this.endDate );
        if( aDate.HasValue )
        {
            this.endDatePicker.Checked = true;
            this.endDatePicker.Value = aDate.Value;
            return;
        }
        this.endDatePicker.Checked = false;
    }

    /// <summary>
    /// フラグ
    /// </summary>
    public bool Flag()
    {
        this.flag = this.chkFlag.Checked;
        return this.flag;
    }
    /// <summary>
    /// フラグ
    /// </summary>
    public void Flag( bool value )
    {
        this.flag = value;
        this.chkFlag.Checked = this.flag;
    }

    /// <summary>
    /// メモ
    /// </summary>
    public string Notes()
    {
        this.notes = this.pathNotes.GetPath();
        return this.notes;
    }
    /// <summary>
    /// メモ
    /// </summary>
    public void Notes( string value )
    {
        this.notes = value;
        this.pathNotes.SetPath( this.notes );
    }

    /// <summary>
    /// オプション
    /// </summary>
    public bool Optional()
    {
        this.optional = this.chkOptional.Checked;
        return this.optional;
    }
    /// <summary>
    /// オプション
    /// </summary>
    public void Optional( bool value )
    {
        this.optional = value;
        this.chkOptional.Checked = this.optional;
    }

    /// <summary>
    /// 入力最終チェック
    /// </summary>
    protected override bool Validate()
    {
        string text = this.txtDescription.Text;
        // Only the exact empty string is rejected, so whitespace passes. On rejection the E3041
        // message is shown and focus moves to the description box before false is returned.
        if( text == string.Empty )
        {
            AppUtilities.ShowInfo( this, "E3041：先に　パスワード　を入力してください。" );
            this.txtDescription.Focus();
            return false;
        }
        return true;
    }
}
