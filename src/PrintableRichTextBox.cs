/*
 * Extends RichTextBox with PrintPage, which draws a range of its characters onto one printed page.
 * It does this by sending message 1081 to its own window handle with a marshaled FormatRange
 * block. The nested structs lay out that block. The returned position can be passed back as the
 * start of the next page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// リッチテキストボックス
internal sealed class PrintableRichTextBox : RichTextBox
{
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// ウィンドウにメッセージを送信する。
    /// </summary>
    /// <param name="hWnd">ウィンドウハンドル</param>
    /// <param name="msg">メッセージ</param>
    /// <param name="wParam">メッセージの追加情報</param>
    /// <param name="lParam">描画に関する情報</param>
    /// <returns>メッセージの処理結果</returns>
    [DllImport("User32.dll", CharSet = CharSet.Auto)]
    internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    /// <summary>
    /// 引数なしのコンストラクタ。 
    /// </summary>
    internal PrintableRichTextBox()
    {
        InitializeComponent();
        DetectUrls = false; // URL 検出オフ
    }
    /// <summary>
    /// 使用されているリソースに、アンマネージ リソースの解放、およびオプションでマネージ リソースの解放を実行します。
    /// </summary>
    /// <param name="disposing">マネージ リソースを解放する場合は true。 アンマネージ リソースを解放し、ファイナライザをオーバーライドする場合は false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// このメンバは、デザイナ サポートに使用します。 
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
    #region 印刷処理

    // 描画範囲のRectangleStruct
    private struct PageRect
    {
        /// <summary>
        /// Field order is the marshaled order, because structs default to sequential layout;
        /// reordering changes the bytes the control receives.
        /// </summary>
        internal int Left;
        internal int Top;
        internal int Right;
        internal int Bottom;
    }
    // 描画する文字の範囲を格納する構造体。
    private struct CharRange
    {
        /// <summary>
        /// Both values are character indexes into the control's text, copied straight from
        /// PrintPage's arguments.
        /// </summary>
        internal int StartChar;
        internal int EndChar;
    }
    // RichTextBox.FormatRange に渡す情報を格納する。
    private struct FormatRange
    {
        // デバイスコンテキストへのハンドル。
        internal IntPtr Hdc;
        // プリンタのデバイスコンテキストへのハンドル。多くの場合 hdc と同じ物が入る。
        internal IntPtr HdcTarget;
        // 描画範囲領域。 左、上、右、下の各端を指定する。
        internal PageRect MarginRect;
        // ビューポート領域。 プリンタがサポートする物理ページのサイズを指定する。
        internal PageRect PageBounds;
        // 描画する文字の範囲
        internal CharRange Range;
    }
    /// <summary>
    /// 指定範囲の文字をページに描画する。
    /// </summary>
    /// <param name="iCharFrame">開始文字位置</param>
    /// <param name="endCharFrame">終了文字位置</param>
    /// <param name="pageEvent">印刷ページのイベント情報</param>
    /// <returns>描画した最後の文字の次の文字位置</returns>
    internal int PrintPage(int iCharFrame, int endCharFrame, PrintPageEventArgs pageEvent)
    {
        // Only Range is filled in here; the handles and rectangles are set after the unit
        // conversion below.
        FormatRange formatRange = new FormatRange();
        formatRange.Range.StartChar = iCharFrame;
        formatRange.Range.EndChar = endCharFrame;

        PageRect rectMargin, rectPageSize;

        // 1/100インチ単位の値を twip に換算するため14.4を掛ける
        rectMargin.Top    = Convert.ToInt32((pageEvent.MarginBounds.Top) * 14.4);
        // Example: a MarginBounds.Bottom of 1000 (ten inches) becomes 14400 twips, since one inch
        // is 1440 twips.
        rectMargin.Bottom = Convert.ToInt32((pageEvent.MarginBounds.Bottom) * 14.4);
        rectMargin.Left   = Convert.ToInt32((pageEvent.MarginBounds.Left) * 14.4);
        rectMargin.Right  = Convert.ToInt32((pageEvent.MarginBounds.Right) * 14.4);

        // ページ全体に広がる
        rectPageSize.Top    = Convert.ToInt32((pageEvent.PageBounds.Top) * 14.4);
        // PageBounds is converted the same way and covers the whole page, not only the area inside
        // the margins.
        rectPageSize.Bottom = Convert.ToInt32((pageEvent.PageBounds.Bottom) * 14.4);
        rectPageSize.Left   = Convert.ToInt32((pageEvent.PageBounds.Left) * 14.4);
        rectPageSize.Right  = Convert.ToInt32((pageEvent.PageBounds.Right) * 14.4);

        // One HDC serves as both the drawing and the target handle. It stays acquired until
        // ReleaseHdc after the message returns, and the Graphics object must not be drawn on
        // before that.
        IntPtr hdc = pageEvent.Graphics.GetHdc();
        formatRange.Hdc = hdc;
        formatRange.HdcTarget = hdc;
        formatRange.MarginRect = rectMargin;
        formatRange.PageBounds = rectPageSize;

        IntPtr lres = IntPtr.Zero;
        IntPtr wparam = IntPtr.Zero;
        wparam = new IntPtr(1);

        IntPtr lparam = IntPtr.Zero;
        // The struct is copied into unmanaged memory because the message takes a pointer. The
        // block is freed right after SendMessage, which returns only once the control has handled
        // the message.
        lparam = Marshal.AllocCoTaskMem(Marshal.SizeOf(formatRange));
        Marshal.StructureToPtr(formatRange, lparam, false);

        lres = SendMessage(base.Handle, 1081, wparam, lparam);
        Marshal.FreeCoTaskMem(lparam);

        pageEvent.Graphics.ReleaseHdc(hdc);

        // The control's result is returned as the position of the character after the last one
        // drawn.
        return lres.ToInt32();
    }
    #endregion
}
