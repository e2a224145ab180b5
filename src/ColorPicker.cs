using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A drop-down of colour swatches. The preset picks the listed colours; while editable, the last
/// entry opens the colour dialog and adds the colour chosen there.
/// </summary>
public class ColorPicker : UserControl
{
    private const string MoreText = "...";
    private ComboBox comboBox;
    private bool editable;
    private int lastIndex;
    private ExportEventHandler colorChanged;

    public ColorPicker()
    {
        this.comboBox = new ComboBox();
        this.comboBox.Dock = DockStyle.Fill;
        this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox.DrawMode = DrawMode.OwnerDrawFixed;
        this.comboBox.IntegralHeight = false;
        this.comboBox.DrawItem += new DrawItemEventHandler(this.ComboBoxDrawItem);
        this.comboBox.SelectedIndexChanged += new EventHandler(this.ComboBoxSelectedIndexChanged);
        this.Controls.Add(this.comboBox);
        this.editable = true;
        this.lastIndex = -1;
        this.SetPreset(ColorPreset.Standard);
    }

    internal void AddColorChangedHandler(ExportEventHandler handler)
    {
        this.colorChanged += handler;
    }

    /// <summary>
    /// Standard lists the sixteen basic colours, TextAndSpectrum the system text colours and then
    /// the named colours by hue, Custom only the colours set or chosen later. The selection is
    /// kept where the new list holds it.
    /// </summary>
    internal void SetPreset(ColorPreset preset)
    {
        Color color = this.GetColor();
        List<Color> colors = new List<Color>();
        if (preset == ColorPreset.Standard)
        {
            colors.AddRange(new Color[] {
                Color.Black, Color.Maroon, Color.Green, Color.Olive, Color.Navy, Color.Purple, Color.Teal, Color.Gray,
                Color.Silver, Color.Red, Color.Lime, Color.Yellow, Color.Blue, Color.Fuchsia, Color.Aqua, Color.White });
        }
        else if (preset == ColorPreset.TextAndSpectrum)
        {
            colors.AddRange(new Color[] { SystemColors.WindowText, SystemColors.ControlText, SystemColors.GrayText, SystemColors.HighlightText });
            List<Color> named = new List<Color>();
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(known);
                if (!c.IsSystemColor && c.A == 255)
                {
                    named.Add(c);
                }
            }
            named.Sort(delegate(Color a, Color b) { return a.GetHue().CompareTo(b.GetHue()); });
            colors.AddRange(named);
        }
        this.comboBox.BeginUpdate();
        this.comboBox.Items.Clear();
        foreach (Color c in colors)
        {
            this.comboBox.Items.Add(c);
        }
        if (this.editable)
        {
            this.comboBox.Items.Add(MoreText);
        }
        this.comboBox.EndUpdate();
        this.SetColor(color);
    }

    /// <summary>
    /// SetPreset under the name SettingsForm calls it by.
    /// </summary>
    internal void SetColorPreset(ColorPreset preset)
    {
        this.SetPreset(preset);
    }

    internal void SetEditable(bool value)
    {
        if (this.editable == value)
        {
            return;
        }
        this.editable = value;
        if (value)
        {
            this.comboBox.Items.Add(MoreText);
        }
        else
        {
            this.comboBox.Items.Remove(MoreText);
        }
    }

    /// <summary>
    /// The empty colour clears the selection; a colour not listed is added before the dialog entry.
    /// </summary>
    internal void SetColor(Color color)
    {
        if (color.IsEmpty)
        {
            this.comboBox.SelectedIndex = -1;
            return;
        }
        for (int i = 0; i < this.comboBox.Items.Count; i++)
        {
            if (this.comboBox.Items[i] is Color && ((Color) this.comboBox.Items[i]).ToArgb() == color.ToArgb())
            {
                this.comboBox.SelectedIndex = i;
                return;
            }
        }
        int index = this.editable ? this.comboBox.Items.Count - 1 : this.comboBox.Items.Count;
        this.comboBox.Items.Insert(index, color);
        this.comboBox.SelectedIndex = index;
    }

    internal Color GetColor()
    {
        if (this.comboBox.SelectedItem is Color)
        {
            return (Color) this.comboBox.SelectedItem;
        }
        return Color.Empty;
    }

    private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
    {
        if (MoreText.Equals(this.comboBox.SelectedItem))
        {
            // The dialog entry is never left selected: a chosen colour replaces it, and cancel
            // goes back to the colour selected before.
            int previous = this.lastIndex;
            Color color = Color.Empty;
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = previous < 0 ? Color.Black : (Color) this.comboBox.Items[previous];
                dialog.FullOpen = true;
                if (DialogResult.OK == dialog.ShowDialog(this))
                {
                    color = dialog.Color;
                }
            }
            if (color.IsEmpty)
            {
                this.comboBox.SelectedIndex = previous;
            }
            else
            {
                this.SetColor(color);
            }
            return;
        }
        this.lastIndex = this.comboBox.SelectedIndex;
        if (this.colorChanged != null)
        {
            ColorEventArgs args = new ColorEventArgs();
            args.color = this.GetColor();
            this.colorChanged(this, args);
        }
    }

    private void ComboBoxDrawItem(object sender, DrawItemEventArgs e)
    {
        e.DrawBackground();
        if (e.Index < 0)
        {
            return;
        }
        object item = this.comboBox.Items[e.Index];
        Rectangle bounds = e.Bounds;
        string text = item.ToString();
        int left = bounds.Left + 2;
        if (item is Color)
        {
            Color color = (Color) item;
            Rectangle swatch = new Rectangle(left, bounds.Top + 2, bounds.Height * 2, bounds.Height - 5);
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, swatch);
            }
            e.Graphics.DrawRectangle(SystemPens.WindowText, swatch);
            left = swatch.Right + 4;
            text = color.IsNamedColor ? color.Name : color.ToArgb().ToString("X8");
        }
        TextRenderer.DrawText(e.Graphics, text, e.Font, new Rectangle(left, bounds.Top, bounds.Right - left, bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        e.DrawFocusRectangle();
    }
}
