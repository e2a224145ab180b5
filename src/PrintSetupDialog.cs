using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The print dialog of PrintOptions: it lays the caption, the text (for RTF its plain text), the
/// watermark and the footer out on pages of the given paper and shows them page by page. Print
/// sends them to a printer, or, where no printer is installed, saves them as PNG files.
/// </summary>
internal sealed class PrintSetupDialog : Form
{
    private ContentFormat contentFormat = ContentFormat.Text;
    private string contentRtf = string.Empty;
    private Font textFont = Control.DefaultFont;
    private int tabLength = 4;
    private string bodyText = string.Empty;
    private PaperKind paperKind = PaperKind.A4;
    private bool landscape;
    private Margins margins = new Margins(100, 100, 100, 100);
    private PrintAlignment alignment = PrintAlignment.TopLeft;
    private string footer = string.Empty;
    private string caption = string.Empty;
    private string watermark = string.Empty;
    private float leftPadding;
    private float rightPadding;
    private float topPadding;
    private float bottomPadding;
    private float footerPadding;
    private PrintFrame frame = PrintFrame.None;
    private List<string> pages;
    private StringFormat textFormat = new StringFormat(StringFormatFlags.LineLimit);
    private int pageIndex;
    private ToolStrip toolStrip;
    private ToolStripButton previousButton;
    private ToolStripLabel pageLabel;
    private ToolStripButton nextButton;
    private ToolStripButton printButton;
    private ToolStripButton closeButton;
    private PictureBox pageBox;

    public PrintSetupDialog()
    {
        this.toolStrip = new ToolStrip();
        this.previousButton = new ToolStripButton("<");
        this.pageLabel = new ToolStripLabel();
        this.nextButton = new ToolStripButton(">");
        this.printButton = new ToolStripButton("Print...");
        this.closeButton = new ToolStripButton("Close");
        this.pageBox = new PictureBox();
        this.toolStrip.Items.AddRange(new ToolStripItem[] { this.previousButton, this.pageLabel, this.nextButton, new ToolStripSeparator(), this.printButton, this.closeButton });
        this.previousButton.Click += new EventHandler(this.OnPreviousClick);
        this.nextButton.Click += new EventHandler(this.OnNextClick);
        this.printButton.Click += new EventHandler(this.OnPrintClick);
        this.closeButton.Click += new EventHandler(this.OnCloseClick);
        this.pageBox.Dock = DockStyle.Fill;
        this.pageBox.SizeMode = PictureBoxSizeMode.Zoom;
        this.pageBox.BackColor = SystemColors.AppWorkspace;
        this.Controls.Add(this.pageBox);
        this.Controls.Add(this.toolStrip);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.MinimizeBox = false;
        this.Load += new EventHandler(this.OnDialogLoad);
    }

    /// <summary>Sets whether the content is RTF (SetContentRtf) or plain text (SetBodyText).</summary>
    internal void SetContentFormat(ContentFormat value)
    {
        this.contentFormat = value;
    }

    /// <summary>Sets the font of the text; the caption is drawn in it, bold and larger.</summary>
    internal void SetTextFont(Font value)
    {
        this.textFont = value;
    }

    internal void SetPaperKind(PaperKind value)
    {
        this.paperKind = value;
    }

    /// <summary>Sets landscape (true) or portrait paper.</summary>
    internal void SetLandscape(bool value)
    {
        this.landscape = value;
    }

    /// <summary>Sets the page margins, in hundredths of an inch like all lengths here.</summary>
    internal void SetMargins(Margins value)
    {
        this.margins = value;
    }

    /// <summary>Sets where the watermark stands in the text area.</summary>
    internal void SetAlignment(PrintAlignment value)
    {
        this.alignment = value;
    }

    internal void SetLeftPadding(float leftPadding)
    {
        this.leftPadding = leftPadding;
    }

    internal void SetFrame(PrintFrame value)
    {
        this.frame = value;
    }

    /// <summary>Sets the plain text to print.</summary>
    internal void SetBodyText(string text)
    {
        this.bodyText = text ?? string.Empty;
    }

    internal void SetRightPadding(float rightPadding)
    {
        this.rightPadding = rightPadding;
    }

    /// <summary>Sets the RTF to print.</summary>
    internal void SetContentRtf(string rtf)
    {
        this.contentRtf = rtf ?? string.Empty;
    }

    /// <summary>Sets how many spaces a tab of the plain text takes (PrintOptions' pages per sheet).</summary>
    internal void SetTabLength(int tabLength)
    {
        this.tabLength = tabLength;
    }

    internal void SetTopPadding(float topPadding)
    {
        this.topPadding = topPadding;
    }

    internal void SetFooter(string footer)
    {
        this.footer = footer ?? string.Empty;
    }

    internal void SetBottomPadding(float bottomPadding)
    {
        this.bottomPadding = bottomPadding;
    }

    internal void SetCaption(string caption)
    {
        this.caption = caption ?? string.Empty;
    }

    /// <summary>Sets the gap between the text area and the footer.</summary>
    internal void SetFooterPadding(float footerPadding)
    {
        this.footerPadding = footerPadding;
    }

    internal void SetWatermark(string watermark)
    {
        this.watermark = watermark ?? string.Empty;
    }

    /// <summary>
    /// Shows the pages as a preview only, without the print command.
    /// </summary>
    internal void ShowPreviewOnly()
    {
        this.printButton.Visible = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.ShowDialog();
    }

    private void OnDialogLoad(object sender, EventArgs e)
    {
        try
        {
            this.Text = this.caption;
            using (Bitmap bitmap = new Bitmap(1, 1))
            {
                bitmap.SetResolution(100, 100);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    this.pages = this.Paginate(graphics, this.GetMarginBounds(this.GetPaperSize()));
                }
            }
            this.ShowPage(0);
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, ThemeCatalog.LeadingBracket, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Paper size in hundredths of an inch, turned for landscape.
    /// </summary>
    private Size GetPaperSize()
    {
        Size size;
        switch (this.paperKind)
        {
            case PaperKind.A3:
                size = new Size(1169, 1654);
                break;
            case PaperKind.A5:
                size = new Size(583, 827);
                break;
            case PaperKind.B5:
                size = new Size(717, 1012);
                break;
            case PaperKind.Letter:
                size = new Size(850, 1100);
                break;
            default:
                size = new Size(827, 1169);
                break;
        }
        return this.landscape ? new Size(size.Height, size.Width) : size;
    }

    private Rectangle GetMarginBounds(Size paper)
    {
        return Rectangle.FromLTRB(this.margins.Left, this.margins.Top, paper.Width - this.margins.Right, paper.Height - this.margins.Bottom);
    }

    private Font CreateCaptionFont()
    {
        return new Font(this.textFont.FontFamily, this.textFont.Size + 3F, FontStyle.Bold);
    }

    /// <summary>
    /// The text as printed: the plain text of the RTF, or the text with its tabs as spaces.
    /// </summary>
    private string GetPrintText()
    {
        if (this.contentFormat == ContentFormat.Rtf)
        {
            using (RichTextBox box = new RichTextBox())
            {
                box.Rtf = this.contentRtf;
                return box.Text;
            }
        }
        return this.bodyText.Replace("\t", new string(' ', this.tabLength));
    }

    /// <summary>
    /// The text area: the margin bounds less the caption, the footer and the paddings.
    /// </summary>
    private RectangleF GetBodyBounds(Graphics graphics, Rectangle marginBounds)
    {
        float top = marginBounds.Top + this.topPadding;
        float bottom = marginBounds.Bottom - this.bottomPadding;
        if (0 < this.caption.Length)
        {
            using (Font captionFont = this.CreateCaptionFont())
            {
                top += captionFont.GetHeight(graphics);
            }
        }
        if (0 < this.footer.Length)
        {
            bottom -= this.textFont.GetHeight(graphics) + this.footerPadding;
        }
        return RectangleF.FromLTRB(marginBounds.Left + this.leftPadding, top, marginBounds.Right - this.rightPadding, bottom);
    }

    /// <summary>
    /// Splits the text into the parts that fill one text area each with whole lines. A text area
    /// too small for one line takes the whole rest, clipped, so the split always ends.
    /// </summary>
    private List<string> Paginate(Graphics graphics, Rectangle marginBounds)
    {
        List<string> result = new List<string>();
        RectangleF body = this.GetBodyBounds(graphics, marginBounds);
        string rest = this.GetPrintText();
        do
        {
            int chars = rest.Length;
            int lines;
            if (0 < body.Width && 0 < body.Height)
            {
                graphics.MeasureString(rest, this.textFont, body.Size, this.textFormat, out chars, out lines);
            }
            if (chars == 0)
            {
                chars = rest.Length;
            }
            result.Add(rest.Substring(0, chars));
            rest = rest.Substring(chars);
        }
        while (0 < rest.Length);
        return result;
    }

    private void DrawPage(Graphics graphics, Rectangle marginBounds, int index)
    {
        RectangleF body = this.GetBodyBounds(graphics, marginBounds);
        if (0 < this.caption.Length)
        {
            using (Font captionFont = this.CreateCaptionFont())
            {
                graphics.DrawString(this.caption, captionFont, Brushes.Black, marginBounds.Left, marginBounds.Top);
            }
        }
        if (this.alignment != PrintAlignment.None && 0 < this.watermark.Length)
        {
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = (this.alignment == PrintAlignment.Center || this.alignment == PrintAlignment.BottomCenter) ? StringAlignment.Center : StringAlignment.Near;
                format.LineAlignment = this.alignment == PrintAlignment.TopLeft ? StringAlignment.Near : (this.alignment == PrintAlignment.Center ? StringAlignment.Center : StringAlignment.Far);
                graphics.DrawString(this.watermark, this.textFont, Brushes.LightGray, body, format);
            }
        }
        graphics.DrawString(this.pages[index], this.textFont, Brushes.Black, body, this.textFormat);
        if (this.frame != PrintFrame.None)
        {
            graphics.DrawRectangle(Pens.Black, body.X, body.Y, body.Width, body.Height);
        }
        if (0 < this.footer.Length)
        {
            graphics.DrawString(this.footer, this.textFont, Brushes.Black, marginBounds.Left, marginBounds.Bottom - this.textFont.GetHeight(graphics));
        }
    }

    /// <summary>
    /// Draws one page on a white bitmap of the paper's size, one pixel per hundredth of an inch.
    /// </summary>
    private Bitmap RenderPage(int index)
    {
        Size paper = this.GetPaperSize();
        Bitmap bitmap = new Bitmap(paper.Width, paper.Height);
        bitmap.SetResolution(100, 100);
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            graphics.Clear(Color.White);
            this.DrawPage(graphics, this.GetMarginBounds(paper), index);
        }
        return bitmap;
    }

    private void ShowPage(int index)
    {
        this.pageIndex = index;
        Image old = this.pageBox.Image;
        this.pageBox.Image = this.RenderPage(index);
        if (old != null)
        {
            old.Dispose();
        }
        this.pageLabel.Text = (index + 1).ToString() + " / " + this.pages.Count.ToString();
        this.previousButton.Enabled = 0 < index;
        this.nextButton.Enabled = index < this.pages.Count - 1;
    }

    private void OnPreviousClick(object sender, EventArgs e)
    {
        this.ShowPage(this.pageIndex - 1);
    }

    private void OnNextClick(object sender, EventArgs e)
    {
        this.ShowPage(this.pageIndex + 1);
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        this.Close();
    }

    private void OnPrintClick(object sender, EventArgs e)
    {
        try
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                this.SavePages();
                return;
            }
            PrintDocument document = new PrintDocument();
            document.DocumentName = this.caption;
            document.DefaultPageSettings.Landscape = this.landscape;
            document.DefaultPageSettings.Margins = this.margins;
            int next = 0;
            document.PrintPage += delegate(object s, PrintPageEventArgs args)
            {
                this.DrawPage(args.Graphics, args.MarginBounds, next);
                next++;
                args.HasMorePages = next < this.pages.Count;
            };
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = document;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, ThemeCatalog.LeadingBracket, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Saves page 1 under the chosen name and page n as name-n.png beside it.
    /// </summary>
    private void SavePages()
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.Filter = "PNG (*.png)|*.png";
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string path = dialog.FileName;
            for (int index = 0; index < this.pages.Count; index++)
            {
                string file = index == 0 ? path : Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "-" + (index + 1).ToString() + ".png");
                using (Bitmap page = this.RenderPage(index))
                {
                    page.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }
    }
}
