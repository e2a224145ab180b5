/*
 * Hosts an EditorControl with a FormattingToolStrip and prints the editor's text. The constructor
 * attaches ExecPrinting to the editor through AddChangedHandler. ExecPrinting turns the current
 * plain text and font into RTF, loads that RTF and the file path into a PrintOptions instance, and
 * opens its print dialog. That PrintOptions instance is reused across prints.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>
/// リッチテキストボックスコントロールを実装した印刷用コントロールです。
/// </summary>
public sealed class RichTextEditor3 : UserControl
{
    // 印刷設定
    private PrintOptions printDocument = null;
    // 編集用テキストボックス
    private UndoTextBox2 editor;
    private System.ComponentModel.IContainer components;
    private EditorControl richDocument;
    private FormattingToolStrip toolStrip;

    /// <summary>
    /// 引数なしコンストラクタ
    /// </summary>
    public RichTextEditor3()
    {
        // コントロール配置
        InitializeComponent();
        // だいたいコントロールに合わせる
        this.richDocument.Dock = DockStyle.Fill;
        // Must come after InitializeComponent, which creates richDocument. ExecPrinting uses this
        // cached editor, while GetEditor and the text methods ask richDocument again each time.
        this.editor = this.richDocument.GetEditor();
        this.richDocument.ApplyConfig(this.toolStrip);
        this.printDocument = new PrintOptions();
        this.editor.AddChangedHandler(new EventHandler(ExecPrinting));
    }
    /// <summary>
    /// ファイルパスを取得する
    /// </summary>
    /// <returns>ファイルパス</returns>
    internal String GetFilePath()
    {
        return this.filePath;
    }
    string filePath;
    /// <summary>
    /// ファイルパスを設定する
    /// </summary>
    /// <param name="filePath">ファイルパス</param>
    internal void SetFilePath(String filePath)
    {
        this.filePath = filePath;
    }
    string displayString;
    /// <summary>
    /// 印刷対象になっている本文を取得する
    /// </summary>
    /// <returns>印刷対象になっている文字列</returns>
    internal String GetEditorText()
    {
        // 取得しなおす
        this.displayString = this.richDocument.GetEditor().Text;
        // displayString is overwritten on every read, so it always matches the editor's current
        // text.
        return displayString;
    }

    /// <summary>
    /// 印刷対象になっている本文を設定する
    /// </summary>
    /// <param name="displayString">印刷対象になっている文字列</param>
    internal void SetEditorText(String displayString)
    {
        this.displayString = displayString;
        // CRLF is collapsed first so that it is not doubled. Example: "a\rb\nc\r\n" becomes
        // "a\rb\nc\n", then "a\nb\nc\n", then "a\r\nb\r\nc\r\n". A null argument throws here.
        this.displayString = this.displayString.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", "\r\n");
        this.richDocument.GetEditor().Text = this.displayString;
        // StartUndoRedoText receives the same normalized string that was just placed in the
        // editor.
        this.richDocument.GetEditor().StartUndoRedoText = this.displayString;
    }

    /// <summary>
    /// 編集用テキストボックスを取得する
    /// </summary>
    internal UndoTextBox2 GetEditor()
    {
        return this.richDocument.GetEditor();
    }

    /// <summary>
    /// 印刷要求時のイベント処理。印刷設定ダイアログを表示します。
    /// </summary>
    private void ExecPrinting(object sender, EventArgs e)
    {
        try
        {
            // The cursor is reset in finally, even if building the settings or showing the dialog
            // throws.
            Cursor = Cursors.WaitCursor;

            // 共通処理
            MycreatePrintParam(filePath, editor.Text, editor.Font);

            // 印刷設定ダイアログの表示
            printDocument.ShowPrintDialog(this);
        }
        catch (Exception ex)
        {
            // Any failure is reported through AppUtilities.ShowError instead of being passed back
            // to the event source.
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 印刷に必要な設定情報を作成する
    /// </summary>
    void MycreatePrintParam(string filepath, string displayStr, Font displayFont)
    {
        // An existing instance is reused, so settings not overwritten below, such as paper kind
        // and orientation, carry over between prints.
        if (printDocument == null)
        {
            printDocument = new PrintOptions();
        }

        // 印刷するRTF
        string contentHash = string.Empty;
        // Selecting all the text before setting SelectionFont applies the one font to the whole
        // text, so the Rtf read afterwards carries it. The temporary box is disposed in finally.
        RichTextBox rtb = new RichTextBox();
        try
        {
            rtb.Text = displayStr;
            rtb.SelectAll();
            rtb.SelectionFont = displayFont;
            contentHash = rtb.Rtf;
        }
        finally
        {
            rtb.Dispose();
        }

        // 印刷設定の作成
        printDocument.SetContentFormat(ContentFormat.Rtf);
        printDocument.SetHeaderFont(displayFont);
        printDocument.SetContentRtf(contentHash);
        printDocument.SetCaption(filepath);
        printDocument.SetFooter(EmbeddedStrings.LookupString(-896246962));
        printDocument.SetAlignment(PrintAlignment.None);
        // The five paddings take ThemeCatalog.DefaultOpacity and the four margins take
        // ThemeCatalog.DefaultTimeout, replacing the PrintOptions defaults on every print.
        printDocument.SetTopPadding(ThemeCatalog.DefaultOpacity);
        printDocument.SetRightPadding(ThemeCatalog.DefaultOpacity);
        printDocument.SetFooterPadding(ThemeCatalog.DefaultOpacity);
        printDocument.SetBottomPadding(ThemeCatalog.DefaultOpacity);
        printDocument.SetLeftPadding(ThemeCatalog.DefaultOpacity);
        printDocument.SetMargins(new System.Drawing.Printing.Margins(ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout));
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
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
        this.toolStrip = new FormattingToolStrip();
        this.richDocument = new EditorControl();

        this.SuspendLayout();
        this.toolStrip.SetFont(new System.Drawing.Font("MS UI Gothic", 9F));
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.SetEditor(null);
        this.toolStrip.Size = new System.Drawing.Size(224, 25);
        this.toolStrip.SetState(ControlMode.Simple);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = EmbeddedStrings.LookupString(-896263435);

        this.richDocument.BackColor = System.Drawing.Color.White;
        this.richDocument.SetBottomBorderColor(System.Drawing.Color.SlateGray);
        this.richDocument.SetDefaultFileName(EmbeddedStrings.LookupString(-896231172));
        this.richDocument.SetLeftBorderColor(System.Drawing.Color.SlateGray);
        this.richDocument.Location = new System.Drawing.Point(4, 28);
        this.richDocument.Name = "richDocument";
        this.richDocument.Padding = new System.Windows.Forms.Padding(2);
        this.richDocument.SetReadOnly(false);
        this.richDocument.SetRightBorderColor(System.Drawing.Color.SlateGray);
        this.richDocument.SetBordersVisible(true);
        this.richDocument.Size = new System.Drawing.Size(150, 150);
        this.richDocument.TabIndex = 1;
        this.richDocument.SetTopBorderColor(System.Drawing.Color.SlateGray);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.richDocument);
        this.Controls.Add(this.toolStrip);
        this.Name = "Content";
        this.Size = new System.Drawing.Size(224, 196);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
