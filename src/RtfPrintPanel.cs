/*
 * Panel that pairs a rich-text editor with a formatting toolbar and prints the editor's content.
 * The constructor binds the toolbar to the editor and hooks the editor's applied event. When that
 * event fires, HPrintRtf loads the current title, RTF and editor font into the shared
 * PrintOptions, and its print dialog is shown. Rtf() and Rtf(string) read and write the editor
 * directly, so the rtf field is only a copy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

public sealed class RtfPrintPanel : System.Windows.Forms.UserControl
{
    private string documentTitle;
    private string rtf;
    private PrintOptions report;

    private IContainer components;
    private FormattingToolStrip tsb;
    private RichTextEditor4 rtb;

    public RtfPrintPanel()
        : base()
    {
        this.InitializeComponent();

        // Docking here overrides the fixed location and size set in InitializeComponent.
        this.rtb.Dock = DockStyle.Fill;
        this.rtb.BindToolbar( this.tsb );
        // Created once and reused for every print; HPrintRtf overwrites each setting before every
        // dialog.
        this.report = new PrintOptions();

        this.rtb.AddApplied( new EventHandler( this.HEditorApplied ) );
    }

    /// <summary>
    /// 文書タイトル
    /// </summary>
    internal string DocumentTitle()
    {
        return this.documentTitle;
    }
    /// <summary>
    /// 文書タイトル
    /// </summary>
    internal void DocumentTitle( string source )
    {
        this.documentTitle = source;
    }
    /// <summary>
    /// 表示ＲＴＦ
    /// </summary>
    internal string Rtf()
    {
        this.rtf = this.rtb.GetEditor().Rtf;
        return this.rtf;
    }
    /// <summary>
    /// 表示ＲＴＦ
    /// </summary>
    internal void Rtf( string target )
    {
        this.rtf = target;
        this.rtb.GetEditor().Rtf = this.rtf;
    }

    /// <summary>
    /// 印刷
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void HEditorApplied( object sender, EventArgs e )
    {
        try
        {
            // The wait cursor is restored in finally even when configuring or showing the dialog
            // throws. Any exception is shown through AppUtilities.ShowError instead of
            // propagating.
            this.Cursor = Cursors.WaitCursor;

            // documentTitle is null until DocumentTitle(string) has been called, and it is passed
            // to SetCaption as it stands.
            HPrintRtf( this.documentTitle, this.rtb.GetEditor().Rtf, this.rtb.Font );
            this.report.ShowPrintDialog( this );
        }
        catch( Exception error )
        {
            AppUtilities.ShowError( this, error );
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 印刷設定
    /// </summary>
    /// <param name="rtfTitle"></param>
    /// <param name="rtfText"></param>
    /// <param name="rtfFont"></param>
    private void HPrintRtf( string rtfTitle, string rtfText, Font rtfFont )
    {
        if( this.report == null )
        {
            this.report = new PrintOptions();
        }

        this.report.SetContentFormat( ContentFormat.Rtf );
        this.report.SetHeaderFont( rtfFont );
        this.report.SetContentRtf( rtfText );
        this.report.SetCaption( rtfTitle );
        this.report.SetFooter( EmbeddedStrings.LookupString( -896246962 ) );
        this.report.SetAlignment( PrintAlignment.BottomLeft );
        // All four paddings share one ThemeCatalog value, and all four page margins share another.
        this.report.SetTopPadding( ThemeCatalog.DefaultOpacity );
        this.report.SetRightPadding( ThemeCatalog.DefaultOpacity );
        this.report.SetFooterPadding( ThemeCatalog.DefaultOpacity );
        this.report.SetBottomPadding( ThemeCatalog.DefaultOpacity );
        this.report.SetLeftPadding( ThemeCatalog.DefaultOpacity );
        this.report.SetMargins( new Margins( ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout ) );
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
    private void InitializeComponent()
    {
        this.tsb = new FormattingToolStrip();
        this.rtb = new RichTextEditor4();
        this.SuspendLayout();
        // 
        // tsb
        // 
        this.tsb.SetFont( new System.Drawing.Font( "Ｍｓ ゴシック", 9F ) );
        this.tsb.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tsb.Location = new System.Drawing.Point( 0, 0 );
        this.tsb.Name = "tsb";
        this.tsb.SetEditor( null );
        this.tsb.Size = new System.Drawing.Size( 568, 25 );
        this.tsb.TabIndex = 0;
        this.tsb.Text = "mToolStrip1";
        // 
        // rtb
        // 
        this.rtb.BackColor = System.Drawing.SystemColors.Window;
        this.rtb.SetBottomBorderColor( System.Drawing.Color.SlateGray );
        this.rtb.SetLeftBorderColor( System.Drawing.Color.SlateGray );
        this.rtb.Location = new System.Drawing.Point( 12, 36 );
        this.rtb.Name = "rtb";
        this.rtb.Padding = new System.Windows.Forms.Padding( 2 );
        this.rtb.SetReadOnly( false );
        this.rtb.SetRightBorderColor( System.Drawing.Color.SlateGray );
        this.rtb.SetFramed( true );
        this.rtb.Size = new System.Drawing.Size( 150, 150 );
        this.rtb.TabIndex = 1;
        this.rtb.SetTopBorderColor( System.Drawing.Color.SlateGray );
        // 
        // RtfPrintPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add( this.rtb );
        this.Controls.Add( this.tsb );
        this.Name = "ReportView";
        this.Size = new System.Drawing.Size( 568, 262 );
        this.ResumeLayout( false );
        this.PerformLayout();
    }
}
