/*
 * Draws a DataTable as a grid of text cells onto a Graphics surface. First, CreateLayout measures
 * every cell with MeasureString and builds a CellGrid with one shared row height, a width per
 * column and the cell values. Then Draw(CellGrid) walks that grid row by row from the origin,
 * filling backgrounds and drawing border lines and text. The DataSet and DataTable overloads only
 * pick a table and chain these two steps. The graphics and font must be set before CreateLayout or
 * any table overload of Draw is called.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

internal sealed class TableRenderer
{
    /// <summary>
    /// This surface is used for measuring in CreateLayout and for drawing in Draw. The caller
    /// supplies it; this class never creates it.
    /// </summary>
    private Graphics graphics;
    private Font font;
    /// <summary>
    /// Together with originX, this is the table's top-left corner in the surface's coordinates.
    /// </summary>
    private float originY;
    private float originX;
    /// <summary>
    /// This is the bottom color of the first row's vertical gradient. The constructor leaves it
    /// Empty.
    /// </summary>
    private Color headerColor;
    /// <summary>
    /// While this stays Empty, borders use the stock black pen.
    /// </summary>
    private Color gridColor;
    /// <summary>
    /// When true, a horizontal line is drawn under every row. When false, only the top line, the
    /// line under the first row and the bottom line are drawn.
    /// </summary>
    private bool drawFullGrid;

    public TableRenderer()
    {
        this.headerColor = Color.Empty;
        this.gridColor = Color.Empty;
        this.drawFullGrid = true;
    }

    public Graphics GetGraphics()
    {
        return graphics;
    }

    public void SetGraphics(Graphics dataGrap)
    {
        graphics = dataGrap;
    }

    public Font GetFont()
    {
        return font;
    }

    public void SetFont(Font dataFont)
    {
        font = dataFont;
    }

    public float GetOriginY()
    {
        return originY;
    }

    public void SetOriginY(float value)
    {
        originY = value;
    }

    public float GetOriginX()
    {
        return originX;
    }

    public void SetOriginX(float value)
    {
        originX = value;
    }

    public Color GetHeaderColor()
    {
        return headerColor;
    }

    public void SetHeaderColor(Color value)
    {
        headerColor = value;
    }

    public Color GetGridColor()
    {
        return gridColor;
    }

    public void SetGridColor(Color value)
    {
        gridColor = value;
    }

    public bool GetDrawFullGrid()
    {
        return drawFullGrid;
    }

    public void SetDrawFullGrid(bool value)
    {
        drawFullGrid = value;
    }

    /// <summary>
    /// This draws the table at index 0 of the set.
    /// </summary>
    public void Draw(DataSet sourceData)
    {
        Draw(sourceData.Tables[0]);
    }

    public void Draw(DataSet sourceData, float cellSpacing)
    {
        Draw(sourceData.Tables[0], cellSpacing);
    }

    /// <summary>
    /// The table is looked up by name in the DataSet's table collection.
    /// </summary>
    public void Draw(DataSet sourceData, string tableName)
    {
        Draw(sourceData.Tables[tableName]);
    }

    public void Draw(DataSet sourceData, string tableName, float cellSpacing)
    {
        Draw(sourceData.Tables[tableName], cellSpacing);
    }

    /// <summary>
    /// With zero spacing, each text rectangle is exactly its cell.
    /// </summary>
    public void Draw(DataTable dataTable)
    {
        Draw(dataTable, 0f);
    }

    public void Draw(DataTable dataTable, float cellSpacing)
    {
        // The layout is rebuilt on every call, so each draw measures all cells again.
        CellGrid tableData = CreateLayout(dataTable, cellSpacing);
        Draw(tableData);
    }

    public void Draw(CellGrid tableData)
    {
        // Gap is the padding inside each cell edge that the text rectangle keeps clear.
        float newCellSpacing = tableData.Gap();
        float rowOrigin = originY;
        float colOrigin = originX;
        Brush niceBrush = Brushes.Black;
        Brush tempBrush = Brushes.White;

        Pen borderPen = Pens.Black;

        if (Color.Empty != gridColor)
        {
            borderPen = new Pen(gridColor);
        }
        // colOrigin returns to originX at the start of each row, and rowOrigin moves down by each
        // row's height.
        for (int rowPtr = 0; rowPtr < tableData.Rows().Count; rowPtr++)
        {
            DisplaySettings tempTableRow = tableData.Rows().GetItem(rowPtr);
            colOrigin = originX;
            // GetThreshold serves as the row height, and GetMode picks the vertical text
            // alignment.
            float tempRowHeight = tempTableRow.GetThreshold();
            DisplayMode3 tempRowAligh = tempTableRow.GetMode();
            for (int columnPtr = 0; columnPtr < tableData.Columns().Count; columnPtr++)
            {
                Column columnData = tableData.Columns().GetColumn(columnPtr);
                float columnWidth = columnData.Width();
                string cellData = tableData.GetCell(rowPtr, columnPtr).Text();
                TextAlignment tempColumnAligh = columnData.Alignment();
                StringFormat cellFormat = new StringFormat();

                // A mode other than Top, Middle or Bottom leaves StringFormat's default Near line
                // alignment.
                switch (tempRowAligh)
                {
                    case DisplayMode3.Top:
                        {
                            cellFormat.LineAlignment = StringAlignment.Near;
                            break;
                        }
                    case DisplayMode3.Middle:
                        {
                            cellFormat.LineAlignment = StringAlignment.Center;
                            break;
                        }
                    case DisplayMode3.Bottom:
                        {
                            cellFormat.LineAlignment = StringAlignment.Far;
                            break;
                        }
                }
                // Column alignment sets the horizontal placement. A value that is not listed keeps
                // the default Near.
                switch (tempColumnAligh)
                {
                    case (TextAlignment.Left):
                        {
                            cellFormat.Alignment = StringAlignment.Near;
                            break;
                        }
                    case (TextAlignment.Center):
                        {
                            cellFormat.Alignment = StringAlignment.Center;
                            break;
                        }
                    case (TextAlignment.Right):
                        {
                            cellFormat.Alignment = StringAlignment.Far;
                            break;
                        }
                }
                // Row 0 is the first data row. It is painted as a header with a vertical gradient
                // from white to headerColor, and every other row is filled white.
                if (rowPtr == 0)
                {
                    RectangleF rectangleF1 = new RectangleF(colOrigin, rowOrigin, columnWidth, tempRowHeight);
                    LinearGradientBrush brushH = new LinearGradientBrush(
                                                   rectangleF1,
                                                   Color.White,
                                                   headerColor,
                                                   LinearGradientMode.Vertical);
                    graphics.FillRectangle(brushH, rectangleF1);
                }
                else
                {
                    graphics.FillRectangle(tempBrush, colOrigin, rowOrigin, columnWidth, tempRowHeight);
                }
                float rightBorderPos = colOrigin + columnWidth;
                float bottomBorderPos = rowOrigin + tempRowHeight;
                bool drawTopBorder = true;
                bool drawBottomBorder = true;
                bool drawLeftBorder = true;
                bool drawRightBorder = true;
                // Each row draws its bottom line and only row 0 draws its top, so a shared edge is
                // drawn once. Without the full grid, middle rows also skip the bottom line, so a
                // one-row or two-row table looks the same in both modes.
                if (!drawFullGrid)
                {
                    if (rowPtr == 0)
                    {
                        drawTopBorder = true;
                        drawBottomBorder = true;
                    }
                    else if (tableData.Rows().Count - 1 == rowPtr)
                    {
                        drawTopBorder = false;
                        drawBottomBorder = true;
                    }
                    else
                    {
                        drawTopBorder = false;
                        drawBottomBorder = false;
                    }
                }
                else if (rowPtr == 0)
                {
                    drawTopBorder = true;
                    drawBottomBorder = true;
                }
                else if (tableData.Rows().Count - 1 == rowPtr)
                {
                    drawTopBorder = false;
                    drawBottomBorder = true;
                }
                else
                {
                    drawTopBorder = false;
                    drawBottomBorder = true;
                }
                // Vertical lines do not depend on drawFullGrid. The first column draws both sides
                // and every other column draws only its right side, because its left edge is the
                // previous column's right edge.
                if (columnPtr == 0)
                {
                    drawLeftBorder = true;
                    drawRightBorder = true;
                }
                else if (tableData.Columns().Count - 1 == columnPtr)
                {
                    drawLeftBorder = false;
                    drawRightBorder = true;
                }
                else
                {
                    drawLeftBorder = false;
                    drawRightBorder = true;
                }
                if (drawLeftBorder)
                {
                    graphics.DrawLine(borderPen, colOrigin, rowOrigin, colOrigin, bottomBorderPos);
                }
                if (drawTopBorder)
                {
                    graphics.DrawLine(borderPen, colOrigin, rowOrigin, rightBorderPos, rowOrigin);
                }
                if (drawRightBorder)
                {
                    graphics.DrawLine(borderPen, rightBorderPos, rowOrigin, rightBorderPos, bottomBorderPos);
                }
                if (drawBottomBorder)
                {
                    graphics.DrawLine(borderPen, colOrigin, bottomBorderPos, rightBorderPos, bottomBorderPos);
                }
                // The text box is the cell inset by the gap on every side. For example, width 60
                // and gap 2 give a box 56 wide that starts 2 units in.
                RectangleF tempRectangleF = new RectangleF(
                                              colOrigin + newCellSpacing,
                                              rowOrigin + newCellSpacing,
                                              columnWidth - (newCellSpacing * 2),
                                              tempRowHeight - (newCellSpacing * 2));
                graphics.DrawString(cellData, font, niceBrush, tempRectangleF, cellFormat);
                // Columns sit side by side, so the next cell starts at this cell's right edge.
                colOrigin += columnWidth;
            }
            rowOrigin += tempRowHeight;
        }
    }

    public CellGrid CreateLayout(DataTable dataTable)
    {
        return CreateLayout(dataTable, 0f);
    }

    /// <summary>
    /// This works in two passes. The first pass measures every cell's text to find the sizes, and
    /// the second writes those sizes and the raw values into a new grid.
    /// </summary>
    public CellGrid CreateLayout(DataTable dataTable, float cellSpacing)
    {
        DataTable tempTable = dataTable;
        CellGrid tempTableStyle = new CellGrid(tempTable.Rows.Count, tempTable.Columns.Count);
        tempTableStyle.Gap(cellSpacing);
        // One height is shared by all rows: the tallest cell in the whole table plus twice the
        // spacing.
        float maxRowHeight = 0f;
        float[] maxColumnWidth = new float[tempTable.Columns.Count];
        for (int rowPtr = 0; rowPtr < tempTable.Rows.Count; rowPtr++)
        {
            DataRow rowData = tempTable.Rows[rowPtr];

            for (int columnPtr = 0; columnPtr < tempTable.Columns.Count; columnPtr++)
            {
                DataColumn columnData = tempTable.Columns[columnPtr];
                // Values are measured through ToString, so a DBNull cell measures as an empty
                // string.
                string cellData = rowData[columnData].ToString();
                SizeF tempSizeF = graphics.MeasureString(cellData, font);
                // Spacing pads both sides of a cell. With spacing 2, a cell measuring 40 by 14
                // needs width 44 and height 18, and its column takes the widest such value.
                float tempRowHeight = tempSizeF.Height + (cellSpacing * 2f);
                if (maxRowHeight < tempRowHeight)
                {
                    maxRowHeight = tempRowHeight;
                }
                float tempColoumnWidth = tempSizeF.Width + (cellSpacing * 2f);
                if (maxColumnWidth[columnPtr] < tempColoumnWidth)
                {
                    maxColumnWidth[columnPtr] = tempColoumnWidth;
                }
            }
        }
        for (int rowPtr = 0; rowPtr < tempTable.Rows.Count; rowPtr++)
        {
            DataRow rowData = tempTable.Rows[rowPtr];
            DisplaySettings tableRowStyle = tempTableStyle.Rows().GetItem(rowPtr);
            // Every row receives the same maximum height found in the first pass.
            tableRowStyle.SetThreshold(maxRowHeight);

            for (int columnPtr = 0; columnPtr < tempTable.Columns.Count; columnPtr++)
            {
                DataColumn columnData = tempTable.Columns[columnPtr];
                Column tableColumnStyle = tempTableStyle.Columns().GetColumn(columnPtr);
                // The same width is written again for each row. When the table has no rows, no
                // column width is set.
                tableColumnStyle.Width(maxColumnWidth[columnPtr]);
                Cell tableCellStyle = tempTableStyle.GetCell(rowPtr, columnPtr);
                // The cell stores the raw value object; Draw later reads it back through Text().
                tableCellStyle.Value(rowData[columnData]);
            }
        }
        return tempTableStyle;
    }
}
