// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting).
// Mono's assembly of that name throws NotImplementedException from most of its members, from
// Chart.BeginInit and ChartAreas.Add on, so no window holding a chart could open. Declared here under
// the same names, these classes take the place of the framework's (compiler warning CS0436); the
// enums still come from the framework. Only the members the program's charts use: column and line
// series bound to a DataTable, drawn with a title, a value axis with grid lines, category labels
// and a legend, and the chart saved as an image.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Chocolate };

        private object dataSource;

        public Chart()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
            this.ChartAreas = new Collection<ChartArea>();
            this.Legends = new Collection<Legend>();
            this.Series = new Collection<Series>();
            this.Titles = new Collection<Title>();
            this.BorderSkin = new BorderSkin();
        }

        public Collection<ChartArea> ChartAreas { get; private set; }
        public Collection<Legend> Legends { get; private set; }
        public Collection<Series> Series { get; private set; }
        public Collection<Title> Titles { get; private set; }
        public BorderSkin BorderSkin { get; private set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }

        public object DataSource
        {
            get { return this.dataSource; }
            set { this.dataSource = value; this.Invalidate(); }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        public void SaveImage(Stream imageStream, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(1, this.Width), Math.Max(1, this.Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    this.Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
                bitmap.Save(imageStream, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.Draw(e.Graphics, this.ClientRectangle);
        }

        private static void FillBack(Graphics g, Rectangle r, Color color, Color secondColor, GradientStyle style)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            if (style == GradientStyle.None || secondColor.IsEmpty)
            {
                using (Brush b = new SolidBrush(color))
                {
                    g.FillRectangle(b, r);
                }
                return;
            }
            LinearGradientMode mode = style == GradientStyle.LeftRight ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            using (Brush b = new LinearGradientBrush(r, color, secondColor, mode))
            {
                g.FillRectangle(b, r);
            }
        }

        private Color SeriesColor(int index)
        {
            Color color = this.Series[index].Color;
            return color.IsEmpty ? Palette[index % Palette.Length] : color;
        }

        /// <summary>
        /// Reads the bound table into category labels and one value list per series; a cell that is
        /// empty or not a number becomes NaN and is left out of the drawing.
        /// </summary>
        private List<string> ReadPoints(List<double[]> values)
        {
            List<string> labels = new List<string>();
            DataTable table = this.dataSource as DataTable;
            if (table == null || this.Series.Count == 0)
            {
                return labels;
            }
            string xMember = this.Series[0].XValueMember;
            foreach (DataRow row in table.Rows)
            {
                labels.Add(!string.IsNullOrEmpty(xMember) && table.Columns.Contains(xMember) ? row[xMember].ToString() : string.Empty);
            }
            foreach (Series series in this.Series)
            {
                double[] ys = new double[labels.Count];
                for (int i = 0; i < ys.Length; i++)
                {
                    ys[i] = double.NaN;
                    string yMember = series.YValueMembers;
                    if (!string.IsNullOrEmpty(yMember) && table.Columns.Contains(yMember) && !(table.Rows[i][yMember] is DBNull))
                    {
                        try
                        {
                            ys[i] = Convert.ToDouble(table.Rows[i][yMember]);
                        }
                        catch (FormatException)
                        {
                        }
                    }
                }
                values.Add(ys);
            }
            return labels;
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            FillBack(g, bounds, this.BackColor, this.BackSecondaryColor, this.BackGradientStyle);
            Rectangle area = Rectangle.Inflate(bounds, -6, -6);
            using (Font titleFont = new Font(this.Font, FontStyle.Bold))
            {
                if (this.Titles.Count > 0 && !string.IsNullOrEmpty(this.Titles[0].Text))
                {
                    int h = (int)g.MeasureString(this.Titles[0].Text, titleFont).Height + 4;
                    TextRenderer.DrawText(g, this.Titles[0].Text, titleFont, new Rectangle(area.X, area.Y, area.Width, h), this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                    area.Y += h;
                    area.Height -= h;
                }
            }
            List<double[]> values = new List<double[]>();
            List<string> labels = this.ReadPoints(values);
            this.DrawLegend(g, ref area);
            if (this.ChartAreas.Count == 0 || area.Width < 40 || area.Height < 30)
            {
                return;
            }
            ChartArea chartArea = this.ChartAreas[0];
            double min = 0;
            double max = 0;
            foreach (double[] ys in values)
            {
                foreach (double y in ys)
                {
                    if (!double.IsNaN(y))
                    {
                        min = Math.Min(min, y);
                        max = Math.Max(max, y);
                    }
                }
            }
            if (max == min)
            {
                max = min + 1;
            }
            double step = Math.Pow(10, Math.Floor(Math.Log10((max - min) / 5)));
            while ((max - min) / step > 8)
            {
                step *= 2;
            }
            min = Math.Floor(min / step) * step;
            max = Math.Ceiling(max / step) * step;
            string format = chartArea.AxisY.LabelStyle.Format;
            int labelWidth = 0;
            for (double v = min; v <= max + step / 2; v += step)
            {
                labelWidth = Math.Max(labelWidth, (int)g.MeasureString(v.ToString(format), this.Font).Width + 4);
            }
            int lineHeight = this.Font.Height;
            Rectangle plot = new Rectangle(area.X + labelWidth, area.Y + lineHeight / 2, area.Width - labelWidth, area.Height - lineHeight * 2);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }
            FillBack(g, plot, chartArea.BackColor, chartArea.BackSecondaryColor, chartArea.BackGradientStyle);
            Func<double, float> toY = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);
            using (Pen gridPen = new Pen(chartArea.AxisY.MajorGrid.LineColor.IsEmpty ? Color.Gray : chartArea.AxisY.MajorGrid.LineColor))
            {
                gridPen.DashStyle = chartArea.AxisY.MajorGrid.LineDashStyle == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
                for (double v = min; v <= max + step / 2; v += step)
                {
                    float y = toY(v);
                    g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    TextRenderer.DrawText(g, v.ToString(format), this.Font, new Rectangle(area.X, (int)y - lineHeight / 2, labelWidth - 2, lineHeight), this.ForeColor, TextFormatFlags.Right);
                }
            }
            g.DrawRectangle(Pens.Gray, plot);
            if (labels.Count == 0)
            {
                return;
            }
            float slot = (float)plot.Width / labels.Count;
            for (int i = 0; i < labels.Count; i++)
            {
                TextRenderer.DrawText(g, labels[i], this.Font, new Rectangle((int)(plot.Left + i * slot), plot.Bottom + 2, (int)slot, lineHeight), this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
            int columns = 0;
            foreach (Series series in this.Series)
            {
                if (series.ChartType != SeriesChartType.Line)
                {
                    columns++;
                }
            }
            int column = 0;
            for (int s = 0; s < this.Series.Count; s++)
            {
                Series series = this.Series[s];
                double[] ys = values[s];
                using (Brush brush = new SolidBrush(this.SeriesColor(s)))
                {
                    using (Pen pen = new Pen(this.SeriesColor(s), Math.Max(1, series.BorderWidth)))
                    {
                        if (series.ChartType == SeriesChartType.Line)
                        {
                            PointF? last = null;
                            for (int i = 0; i < ys.Length; i++)
                            {
                                if (double.IsNaN(ys[i]))
                                {
                                    last = null;
                                    continue;
                                }
                                PointF p = new PointF(plot.Left + (i + 0.5f) * slot, toY(ys[i]));
                                if (last.HasValue)
                                {
                                    g.DrawLine(pen, last.Value, p);
                                }
                                if (series.MarkerStyle != MarkerStyle.None)
                                {
                                    g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                                }
                                last = p;
                            }
                            continue;
                        }
                        float width = slot * 0.8f / columns;
                        for (int i = 0; i < ys.Length; i++)
                        {
                            if (double.IsNaN(ys[i]))
                            {
                                continue;
                            }
                            float top = toY(Math.Max(ys[i], 0));
                            float bottom = toY(Math.Min(ys[i], 0));
                            g.FillRectangle(brush, plot.Left + i * slot + slot * 0.1f + column * width, top, width, Math.Max(1, bottom - top));
                        }
                        column++;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the names of the series shown in the legend at the right of the area and narrows the
        /// area to what is left of it.
        /// </summary>
        private void DrawLegend(Graphics g, ref Rectangle area)
        {
            if (this.Legends.Count == 0)
            {
                return;
            }
            int width = 0;
            foreach (Series series in this.Series)
            {
                if (series.IsVisibleInLegend)
                {
                    width = Math.Max(width, (int)g.MeasureString(series.Name, this.Font).Width + 24);
                }
            }
            if (width == 0)
            {
                return;
            }
            int y = area.Y + 4;
            for (int s = 0; s < this.Series.Count; s++)
            {
                if (!this.Series[s].IsVisibleInLegend)
                {
                    continue;
                }
                using (Brush brush = new SolidBrush(this.SeriesColor(s)))
                {
                    g.FillRectangle(brush, area.Right - width + 4, y + 3, 10, 10);
                }
                TextRenderer.DrawText(g, this.Series[s].Name, this.Font, new Point(area.Right - width + 18, y), this.ForeColor);
                y += this.Font.Height + 2;
            }
            using (Pen pen = new Pen(this.Legends[0].BorderColor.IsEmpty ? Color.Gray : this.Legends[0].BorderColor))
            {
                g.DrawRectangle(pen, area.Right - width, area.Y, width - 1, y - area.Y + 2);
            }
            area.Width -= width + 4;
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            this.AxisX = new Axis();
            this.AxisY = new Axis();
        }

        public string Name { get; set; }
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
    }

    public class Axis
    {
        public Axis()
        {
            this.MajorGrid = new Grid();
            this.MinorGrid = new Grid();
            this.LabelStyle = new LabelStyle();
        }

        public double Interval { get; set; }
        public Grid MajorGrid { get; private set; }
        public Grid MinorGrid { get; private set; }
        public LabelStyle LabelStyle { get; private set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        public Color BorderColor { get; set; }
        public int ShadowOffset { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class BorderSkin
    {
        public Color PageColor { get; set; }
    }

    public class DataPointCustomProperties
    {
        public Color Color { get; set; }
    }

    public class Series
    {
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public Series()
        {
            this.ChartType = SeriesChartType.Column;
            this.IsVisibleInLegend = true;
            this.EmptyPointStyle = new DataPointCustomProperties();
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public int ShadowOffset { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public int BorderWidth { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color BackSecondaryColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public ChartValueType XValueType { get; set; }
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public DataPointCustomProperties EmptyPointStyle { get; private set; }

        public string this[string name]
        {
            get { string value; return this.customProperties.TryGetValue(name, out value) ? value : null; }
            set { this.customProperties[name] = value; }
        }
    }
}
