/*
 * Sets up a RichTextBox as a notes editor. It accepts Tab as input, starts with a looked-up font
 * at 9 points, applies tab stops, and enables automatic drag and drop. Clicked links are passed to
 * AppUtilities.TryOpenPath.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

sealed class NotesEditor2 : RichTextBox
{
    //---------------------------------
    // フィールド
    //---------------------------------

    #region フィールド
    private System.ComponentModel.IContainer components = null;
    #endregion

    //---------------------------------
    // コンストラクタ
    //---------------------------------

    #region コンストラクタ
    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public NotesEditor2()
    {
        InitializeComponent();

        this.AcceptsTab = true;     // タブキー入力
        // Selecting everything first makes SelectionFont apply to the whole content, so the empty
        // box starts typing in that font.
        this.SelectAll();           // 文字をすべて選択
        // The face name comes from EmbeddedStrings.LookupString; the size is 9 points.
        SelectionFont = new Font(EmbeddedStrings.LookupString(-896220833), 9);
                                    // フォント設定
        EnableAutoDragDrop = true;  // ドラッグアンドドロップ

        // Tab stops are applied through the shared helper, with 16 as its argument.
        UndoTextBox.ApplyTabStops(this, 16); // タブストップ設定

        // リンククリック時の日本語サポート
        this.LanguageOption = RichTextBoxLanguageOptions.UIFonts;

        this.LinkClicked += OnLinkClicked;
    }
    #endregion

    private void OnLinkClicked(object sender, LinkClickedEventArgs e)
    {
        try
        {
            // クリックされたURLを開く
            string linkText = e.LinkText;
            // Any exception from opening the link is swallowed, so a link that fails to open does
            // not escape the event handler.
            AppUtilities.TryOpenPath(linkText);
        }
        catch
        {
        }
    }

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。 
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // components is disposed only on an explicit Dispose, before the base RichTextBox releases
        // its own resources.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード 

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }

    #endregion
}
