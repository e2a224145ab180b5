/*
 * Holds every print setting in private fields behind paired Get/Set methods and hands them to a
 * PrintSetupDialog on request. The constructor fills in the defaults first and then creates the
 * component container. ShowPrintDialog and ShowPreview each build a fresh dialog and copy the
 * current settings into it. ShowPrintDialog then shows the dialog modally, and ShowPreview calls
 * ShowPreviewOnly. SetPagesPerSheet is the only setter that checks its argument; the others store
 * the value or reference as given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// 印刷の設定を保持し、印刷設定ダイアログやプレビューを表示する。
/// </summary>
internal sealed class PrintOptions : Component
{
    private string header;
    private System.Drawing.Size pageSize;
    private System.Drawing.Font headerFont;
    private string contentRtf;
    private ContentFormat contentFormat;
    private int pagesPerSheet;
    private PrintAlignment alignment;
    private string footer;
    private float leftPadding;
    private string caption;
    private float rightPadding;
    private float topPadding;
    private string watermark;
    private float bottomPadding;
    private float footerPadding;
    private PaperKind paperKind;
    private bool landscape;
    private System.Drawing.Printing.Margins margins;
    private PrintFrame frame;
    /// <summary>
    /// InitializeDefaults never sets title, so GetTitle returns null until SetTitle is called.
    /// </summary>
    private string title;
    /// <summary>
    /// Created by InitializeComponent and disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// 引数なしのコンストラクタ。設定は全て初期化する。
    /// </summary>
    internal PrintOptions()
    {
        InitializeDefaults();
        InitializeComponent();
    }

    // 設定の初期値
    private void InitializeDefaults()
    {
        // Text settings start as empty strings rather than null. pagesPerSheet starts at 4, inside
        // the 2 to 16 range that SetPagesPerSheet enforces.
        header = string.Empty;
        // pageSize is later assigned to the dialog's Size, so 800 by 600 is the default window
        // size of the dialog.
        pageSize = new System.Drawing.Size( 800, 600 );
        // This font becomes the dialog's text font in both content modes.
        headerFont = new System.Drawing.Font("MS UI Gothic", 9);
        contentRtf = string.Empty;
        contentFormat = ContentFormat.Text;
        pagesPerSheet = 4;
        alignment = PrintAlignment.TopLeft;
        footer = string.Empty;
        leftPadding = 30.0f;
        caption = string.Empty;
        rightPadding = 30.0f;
        topPadding = 30.0f;
        watermark = string.Empty;
        bottomPadding = 30.0f;
        footerPadding = 30.0f;
        paperKind = PaperKind.A4;
        landscape = false;
        // Margins are in hundredths of an inch, so 100 on each side is one inch.
        margins = new System.Drawing.Printing.Margins(100,100,100,100);
        frame = PrintFrame.None;
    }

    /// <summary>
    /// ヘッダー文字列を取得する。
    /// </summary>
    internal string GetHeader()
    {
        return header;
    }
    /// <summary>
    /// ヘッダー文字列を設定する。
    /// </summary>
    internal void SetHeader(string value)
    {
        header = value;
    }
    /// <summary>
    /// 印刷ダイアログのサイズを取得する。
    /// </summary>
    internal System.Drawing.Size GetPageSize()
    {
        return pageSize;
    }
    /// <summary>
    /// 印刷ダイアログのサイズを設定する。
    /// </summary>
    internal void SetPageSize(System.Drawing.Size value)
    {
        pageSize = value;
    }
    /// <summary>
    /// 印刷に使うフォントを取得する。
    /// </summary>
    internal System.Drawing.Font GetHeaderFont()
    {
        return headerFont;
    }
    /// <summary>
    /// 印刷に使うフォントを設定する。
    /// </summary>
    internal void SetHeaderFont(System.Drawing.Font value)
    {
        // The caller's Font object itself is kept, so it must stay usable until the last
        // ShowPrintDialog or ShowPreview call.
        headerFont = value;
    }
    /// <summary>
    /// 印刷する本文の RTF を取得する。
    /// </summary>
    internal string GetContentRtf()
    {
        return contentRtf;
    }
    /// <summary>
    /// 印刷する本文の RTF を設定する。
    /// </summary>
    internal void SetContentRtf(string value)
    {
        contentRtf = value;
    }
    /// <summary>
    /// 本文の形式を取得する。
    /// </summary>
    internal ContentFormat GetContentFormat()
    {
        return contentFormat;
    }
    /// <summary>
    /// 本文の形式を設定する。
    /// </summary>
    internal void SetContentFormat(ContentFormat value)
    {
        contentFormat = value;
    }
    /// <summary>
    /// 1枚あたりのページ数を取得する。
    /// </summary>
    internal int GetPagesPerSheet()
    {
        return pagesPerSheet;
    }
    /// <summary>
    /// 1枚あたりのページ数を設定する。2 から 16 まで。
    /// </summary>
    internal void SetPagesPerSheet(int value)
    {
        // Both bounds are inclusive. 2 and 16 are accepted, while 1 or 17 throws ArgumentException
        // and leaves the previous value in place.
        if (value < 2 || 16 < value)
        {
            // The message format from the embedded string table is filled with the rejected value.
            string message = string.Format(EmbeddedStrings.LookupString(-896143002), value);
            throw new ArgumentException(message);
        }
        pagesPerSheet = value;
    }
    /// <summary>
    /// 配置を取得する。
    /// </summary>
    internal PrintAlignment GetAlignment()
    {
        return alignment;
    }
    /// <summary>
    /// 配置を設定する。
    /// </summary>
    internal void SetAlignment(PrintAlignment value)
    {
        alignment = value;
    }
    /// <summary>
    /// フッター文字列を取得する。
    /// </summary>
    internal string GetFooter()
    {
        return footer;
    }
    /// <summary>
    /// フッター文字列を設定する。
    /// </summary>
    internal void SetFooter(string value)
    {
        footer = value;
    }
    /// <summary>
    /// 左側の余白を取得する。
    /// </summary>
    internal float GetLeftPadding()
    {
        return leftPadding;
    }
    /// <summary>
    /// 左側の余白を設定する。
    /// </summary>
    internal void SetLeftPadding(float value)
    {
        leftPadding = value;
    }
    /// <summary>
    /// 見出し文字列を取得する。
    /// </summary>
    internal string GetCaption()
    {
        return caption;
    }
    /// <summary>
    /// 見出し文字列を設定する。
    /// </summary>
    internal void SetCaption(string value)
    {
        caption = value;
    }
    /// <summary>
    /// 右側の余白を取得する。
    /// </summary>
    internal float GetRightPadding()
    {
        return rightPadding;
    }
    /// <summary>
    /// 右側の余白を設定する。
    /// </summary>
    internal void SetRightPadding(float value)
    {
        rightPadding = value;
    }
    /// <summary>
    /// 上側の余白を取得する。
    /// </summary>
    internal float GetTopPadding()
    {
        return topPadding;
    }
    /// <summary>
    /// 上側の余白を設定する。
    /// </summary>
    internal void SetTopPadding(float value)
    {
        topPadding = value;
    }
    /// <summary>
    /// 透かし文字列を取得する。
    /// </summary>
    internal string GetWatermark()
    {
        return watermark;
    }
    /// <summary>
    /// 透かし文字列を設定する。
    /// </summary>
    internal void SetWatermark(string value)
    {
        watermark = value;
    }
    /// <summary>
    /// 下側の余白を取得する。
    /// </summary>
    internal float GetBottomPadding()
    {
        return bottomPadding;
    }
    /// <summary>
    /// 下側の余白を設定する。
    /// </summary>
    internal void SetBottomPadding(float value)
    {
        bottomPadding = value;
    }
    /// <summary>
    /// フッターの余白を取得する。
    /// </summary>
    internal float GetFooterPadding()
    {
        return footerPadding;
    }
    /// <summary>
    /// フッターの余白を設定する。
    /// </summary>
    internal void SetFooterPadding(float value)
    {
        footerPadding = value;
    }
    /// <summary>
    /// 印刷用紙の規格を取得する。
    /// </summary>
    internal PaperKind GetPaperKind()
    {
        return paperKind;
    }
    /// <summary>
    /// 印刷用紙の規格を設定する。
    /// </summary>
    internal void SetPaperKind(PaperKind value)
    {
        paperKind = value;
    }
    /// <summary>
    /// 用紙の向き (横向きの印刷は true) を取得する。
    /// </summary>
    internal bool GetLandscape()
    {
        return landscape;
    }
    /// <summary>
    /// 用紙の向き (横向きの印刷は true) を設定する。
    /// </summary>
    internal void SetLandscape(bool value)
    {
        landscape = value;
    }
    /// <summary>
    /// 印刷用の余白を取得する。
    /// </summary>
    internal System.Drawing.Printing.Margins GetMargins()
    {
        return margins;
    }
    /// <summary>
    /// 印刷用の余白を設定する。
    /// </summary>
    internal void SetMargins(System.Drawing.Printing.Margins value)
    {
        // The Margins object is stored by reference, so changes the caller makes to it later also
        // reach the next dialog.
        margins = value;
    }
    /// <summary>
    /// 枠の設定を取得する。
    /// </summary>
    internal PrintFrame GetFrame()
    {
        return frame;
    }
    /// <summary>
    /// 枠の設定を設定する。
    /// </summary>
    internal void SetFrame(PrintFrame value)
    {
        frame = value;
    }
    /// <summary>
    /// タイトルを取得する。
    /// </summary>
    internal string GetTitle()
    {
        return title;
    }
    /// <summary>
    /// タイトルを設定する。
    /// </summary>
    internal void SetTitle(string value)
    {
        title = value;
    }

    /// <summary>
    /// オーナーなしで印刷設定ダイアログを表示する。
    /// </summary>
    internal void Print()
    {
        // Passing null makes ShowPrintDialog use the ShowDialog overload without an owner.
        ShowPrintDialog(null);
    }

    /// <summary>
    /// 現在の設定で印刷設定ダイアログを表示する。
    /// </summary>
    /// <param name="owner">ダイアログのオーナー。null の場合はオーナーなし</param>
    internal void ShowPrintDialog(IWin32Window owner)
    {
        // A new dialog is built on every call, so it reflects the settings as they are at the
        // moment of the call.
        PrintSetupDialog dialog = new PrintSetupDialog();
        dialog.SetContentFormat(contentFormat);
        // In Rtf mode only the RTF and the font describe the body. Otherwise the font,
        // pagesPerSheet as the tab length and header as the body text are passed, and the RTF is
        // not sent.
        if (contentFormat == ContentFormat.Rtf)
        {
            dialog.SetContentRtf(contentRtf);
            dialog.SetTextFont(headerFont);
        }
        else
        {
            dialog.SetTextFont(headerFont);
            dialog.SetTabLength(pagesPerSheet);
            dialog.SetBodyText(header);
        }
        dialog.SetPaperKind(paperKind);
        dialog.SetLandscape(landscape);
        dialog.SetMargins(margins);
        // pageSize sets the size of the dialog window; the paper comes from paperKind and
        // landscape.
        dialog.Size = pageSize;
        dialog.SetAlignment(alignment);
        dialog.SetFooter(footer);
        dialog.SetLeftPadding(leftPadding);
        dialog.SetCaption(caption);
        dialog.SetRightPadding(rightPadding);
        dialog.SetTopPadding(topPadding);
        dialog.SetWatermark(watermark);
        dialog.SetBottomPadding(bottomPadding);
        dialog.SetFooterPadding(footerPadding);
        dialog.SetFrame(frame);
        dialog.StartPosition = FormStartPosition.CenterScreen;
        // With an owner, the dialog is modal to that window. The early return stops it from being
        // shown a second time without an owner.
        if (owner != null)
        {
            dialog.ShowDialog(owner);
            return;
        }
        dialog.ShowDialog();
    }

    /// <summary>
    /// 現在の設定でプレビューを表示する。
    /// </summary>
    internal void ShowPreview()
    {
        // Fills a dialog the same way as ShowPrintDialog except that frame and start position are
        // not set, then calls ShowPreviewOnly instead of ShowDialog.
        PrintSetupDialog dialog = new PrintSetupDialog();
        dialog.SetContentFormat(contentFormat);
        if (contentFormat == ContentFormat.Rtf)
        {
            dialog.SetContentRtf(contentRtf);
            dialog.SetTextFont(headerFont);
        }
        else
        {
            dialog.SetTextFont(headerFont);
            dialog.SetTabLength(pagesPerSheet);
            dialog.SetBodyText(header);
        }
        dialog.SetPaperKind(paperKind);
        dialog.SetLandscape(landscape);
        dialog.SetMargins(margins);
        dialog.Size = pageSize;
        dialog.SetAlignment(alignment);
        dialog.SetFooter(footer);
        dialog.SetLeftPadding(leftPadding);
        dialog.SetCaption(caption);
        dialog.SetRightPadding(rightPadding);
        dialog.SetTopPadding(topPadding);
        dialog.SetWatermark(watermark);
        dialog.SetBottomPadding(bottomPadding);
        dialog.SetFooterPadding(footerPadding);
        dialog.ShowPreviewOnly();
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // Only the container is disposed here; the font and margins held in fields are not.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }
}
