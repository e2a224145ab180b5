/*
 * A panel that paints its back color, a horizontal line along its top margin, and, when ShowGrid
 * is set, one-pixel tick marks just below that line every GridSpacing pixels. Resizing triggers an
 * immediate repaint so the line follows the new width.
 */
using System;
using System.Windows.Forms;

public sealed class GridPanel : Panel
{
    private bool showGrid;
    private int gridSpacing;
    private System.ComponentModel.IContainer components;

    public GridPanel()
    {
        InitializeComponent();
        this.showGrid = false;
        this.gridSpacing = 20;
        this.Resize += new System.EventHandler(this.OnPanelResize);
    }

    private void OnPanelResize(object sender, System.EventArgs e)
    {
        // Refresh invalidates and repaints at once, so the line is redrawn to the new right edge.
        this.Refresh();
    }

    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
        base.OnPaint(e);
        System.Drawing.Graphics g = e.Graphics;
        System.Drawing.Rectangle rc = e.ClipRectangle;
        System.Drawing.Brush b = new System.Drawing.SolidBrush(this.BackColor);
        System.Drawing.Pen p = new System.Drawing.Pen(this.ForeColor);
        // Only the clip rectangle is filled, which is the area Windows asked to repaint.
        g.FillRectangle(b, rc);
        int top, left, right, bottom, right2, y, y1, y2, x, x2;
        top = this.Margin.Top;
        left = this.Margin.Left;
        right = this.Margin.Right;
        bottom = this.Margin.Bottom;
        x = left;
        // With a width of 100 and a right margin of 3, the line ends at x = 97.
        right2 = (this.Width - right);
        y = top;
        y1 = top;
        y2 = (y + 1);
        g.DrawLine(p, x, y, right2, y1);
        if (this.showGrid)
        {
            // With left 3, right end 97 and spacing 20, ticks fall at 23, 43, 63 and 83; the next
            // would be 103, past 97, so painting stops.
            for (x = left; x < right2; x += gridSpacing)
            {
                x2 = (x + gridSpacing);
                if (right2 < x2)
                    return;
                g.DrawLine(p, x2, y2, x2, (y2 + 1));
            }
        }
    }

    public bool ShowGrid()
    {
        return this.showGrid;
    }

    /// <summary>
    /// Does not invalidate the panel, so the change shows on the next repaint, such as after a
    /// resize.
    /// </summary>
    public void ShowGrid(bool value)
    {
        this.showGrid = value;
    }

    public int GridSpacing()
    {
        return this.gridSpacing;
    }

    /// <summary>
    /// There is no range check here; OnPaint's tick loop advances by this value, so it relies on it
    /// being positive.
    /// </summary>
    public void GridSpacing(int value)
    {
        this.gridSpacing = value;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) { components.Dispose(); }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
}
