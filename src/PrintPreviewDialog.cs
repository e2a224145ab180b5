using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// The program's print preview of a table: the title, then row 0 of the table as the header row on
/// the header colour, then the other rows, page by page, repeating the header row on each page.
/// The pages are drawn on screen (no printer is needed), in hundredths of an inch.
/// </summary>
internal sealed class PrintPreviewDialog : Form
{
    private DataTable dataSource;
    private TextAlignment[] columnAlignments;
    private PaperKind paperKind = PaperKind.A4;
    private bool landscape;
    private bool fitToWidth;
    private bool borderless;
    private Color headerColor = Color.Silver;
    private Color lineColor = Color.DimGray;
    private string title = string.Empty;
    private Font bodyFont;
    private Font headerFont;
    private Margins margins = new Margins(100, 100, 100, 100);
    private float lineSpacing;
    private readonly Panel pagePanel;

    public PrintPreviewDialog()
    {
        this.bodyFont = this.Font;
        this.headerFont = this.Font;
        this.pagePanel = new Panel();
        this.pagePanel.AutoScroll = true;
        this.pagePanel.BackColor = SystemColors.AppWorkspace;
        this.pagePanel.Dock = DockStyle.Fill;
        this.Controls.Add(this.pagePanel);
        this.ClientSize = new Size(900, 700);
        this.ShowInTaskbar = false;
    }

    /// <summary>Scales the columns to the width between the margins.</summary>
    internal void SetFitToWidth(bool value)
    {
        this.fitToWidth = value;
    }

    /// <summary>The rows to print; row 0 is the header row.</summary>
    internal void SetDataSource(DataTable value)
    {
        this.dataSource = value;
    }

    internal void SetColumnAlignments(TextAlignment[] value)
    {
        this.columnAlignments = value;
    }

    internal void SetPaperKind(PaperKind value)
    {
        this.paperKind = value;
    }

    internal void SetLandscape(bool value)
    {
        this.landscape = value;
    }

    /// <summary>The back colour of the header row.</summary>
    internal void SetHeaderColor(Color value)
    {
        this.headerColor = value;
    }

    internal void SetLineColor(Color value)
    {
        this.lineColor = value;
    }

    /// <summary>Leaves out the lines between the cells; the line under the header row stays.</summary>
    internal void SetBorderless(bool value)
    {
        this.borderless = value;
    }

    internal void SetTitle(string value)
    {
        this.title = value;
    }

    internal void SetBodyFont(Font value)
    {
        this.bodyFont = value;
    }

    internal void SetMargins(Margins value)
    {
        this.margins = value;
    }

    /// <summary>The font of the title and the header row.</summary>
    internal void SetHeaderFont(Font value)
    {
        this.headerFont = value;
    }

    /// <summary>Space added above and below the text of each row.</summary>
    internal void SetLineSpacing(float value)
    {
        this.lineSpacing = value;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        int top = 10;
        foreach (Bitmap page in this.RenderPages())
        {
            PictureBox pictureBox = new PictureBox();
            pictureBox.Image = page;
            pictureBox.Size = page.Size;
            pictureBox.Location = new Point(10, top);
            this.pagePanel.Controls.Add(pictureBox);
            top += page.Height + 10;
        }
    }

    /// <summary>
    /// Draws every page. A row that does not fit below the rows already on a page starts the next
    /// page; a page always takes at least one row.
    /// </summary>
    internal List<Bitmap> RenderPages()
    {
        Size paper = GetPaperSize(this.paperKind);
        if (this.landscape)
        {
            paper = new Size(paper.Height, paper.Width);
        }
        Rectangle bounds = new Rectangle(this.margins.Left, this.margins.Top, paper.Width - this.margins.Left - this.margins.Right, paper.Height - this.margins.Top - this.margins.Bottom);
        List<Bitmap> pages = new List<Bitmap>();
        int columnCount = this.dataSource.Columns.Count;
        float[] widths = new float[columnCount];
        using (Bitmap measure = CreatePage(paper))
        using (Graphics g = Graphics.FromImage(measure))
        {
            for (int r = 0; r < this.dataSource.Rows.Count; r++)
            {
                Font font = (r == 0) ? this.headerFont : this.bodyFont;
                for (int c = 0; c < columnCount; c++)
                {
                    widths[c] = Math.Max(widths[c], g.MeasureString(this.dataSource.Rows[r][c].ToString(), font).Width + 8f);
                }
            }
        }
        float total = 0f;
        foreach (float width in widths)
        {
            total += width;
        }
        if (this.fitToWidth && 0f < total)
        {
            for (int c = 0; c < columnCount; c++)
            {
                widths[c] = widths[c] * bounds.Width / total;
            }
        }
        int row = 1;
        do
        {
            Bitmap page = CreatePage(paper);
            using (Graphics g = Graphics.FromImage(page))
            {
                float y = bounds.Top;
                if (0 < this.title.Length)
                {
                    g.DrawString(this.title, this.headerFont, Brushes.Black, bounds.Left, y);
                    y += this.headerFont.GetHeight(g) * 2f;
                }
                if (0 < this.dataSource.Rows.Count)
                {
                    y = this.DrawRow(g, this.dataSource.Rows[0], this.headerFont, this.headerColor, widths, bounds.Left, y);
                }
                bool first = true;
                while (row < this.dataSource.Rows.Count && (first || y + this.RowHeight(g, this.bodyFont) <= bounds.Bottom))
                {
                    y = this.DrawRow(g, this.dataSource.Rows[row], this.bodyFont, Color.Empty, widths, bounds.Left, y);
                    row++;
                    first = false;
                }
            }
            pages.Add(page);
        }
        while (row < this.dataSource.Rows.Count);
        return pages;
    }

    private float RowHeight(Graphics g, Font font)
    {
        return font.GetHeight(g) + this.lineSpacing * 2f;
    }

    private float DrawRow(Graphics g, DataRow dataRow, Font font, Color backColor, float[] widths, float left, float top)
    {
        float height = this.RowHeight(g, font);
        float x = left;
        using (Pen pen = new Pen(this.lineColor))
        {
            for (int c = 0; c < widths.Length; c++)
            {
                RectangleF cell = new RectangleF(x, top, widths[c], height);
                if (!backColor.IsEmpty)
                {
                    using (Brush brush = new SolidBrush(backColor))
                    {
                        g.FillRectangle(brush, cell);
                    }
                }
                using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
                {
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.Alignment = this.GetAlignment(c);
                    g.DrawString(dataRow[c].ToString(), font, Brushes.Black, RectangleF.Inflate(cell, -4f, 0f), format);
                }
                if (!this.borderless)
                {
                    g.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
                }
                x += widths[c];
            }
            if (!backColor.IsEmpty)
            {
                g.DrawLine(pen, left, top + height, x, top + height);
            }
        }
        return top + height;
    }

    private StringAlignment GetAlignment(int column)
    {
        if (this.columnAlignments == null || this.columnAlignments.Length <= column)
        {
            return StringAlignment.Near;
        }
        switch (this.columnAlignments[column])
        {
            case TextAlignment.Right:
                return StringAlignment.Far;
            case TextAlignment.Center:
                return StringAlignment.Center;
            default:
                return StringAlignment.Near;
        }
    }

    /// <summary>A blank page at 100 dots per inch, so one dot is one hundredth of an inch.</summary>
    private static Bitmap CreatePage(Size paper)
    {
        Bitmap page = new Bitmap(paper.Width, paper.Height);
        page.SetResolution(100f, 100f);
        using (Graphics g = Graphics.FromImage(page))
        {
            g.Clear(Color.White);
        }
        return page;
    }

    /// <summary>Portrait size in hundredths of an inch; a kind not listed is taken as A4.</summary>
    private static Size GetPaperSize(PaperKind kind)
    {
        switch (kind)
        {
            case PaperKind.A3:
                return new Size(1169, 1654);
            case PaperKind.A5:
                return new Size(583, 827);
            case PaperKind.B5:
                return new Size(717, 1012);
            case PaperKind.Letter:
                return new Size(850, 1100);
            default:
                return new Size(827, 1169);
        }
    }
}
