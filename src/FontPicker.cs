/*
 * A user control that pairs a font-family drop-down with a size drop-down, separated by a thin
 * splitter, and draws both lists itself. The family list is rebuilt from the installed fonts, and
 * the size list from the default or custom sizes, on construction, on Load and on every font
 * change; each rebuild preselects the entry that matches the size box's current font. A new
 * selection in either box builds a Font from both selections and passes it to the handlers added
 * through AddFontChangedHandler. Input events from the two boxes are re-raised as the picker's
 * own, and several inherited settings are exposed through getters whose setters do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

[DefaultProperty("SelectedFont")]
[DefaultEvent("SelectedFontChanged")]
internal sealed class FontPicker : UserControl
{
    /// <summary>
    /// Fallback size list, 6 through 28 in steps of one, used whenever no custom sizes are set.
    /// </summary>
    private static readonly float[] DefaultSizes = new float[] { 6f, 7f, 8f, 9f, 10f, 11f, 12f, 13f, 14f, 15f, 16f, 17f, 18f, 19f, 20f, 21f, 22f, 23f, 24f, 25f, 26f, 27f, 28f };

    /// <summary>
    /// Handlers for the selected-font notification, invoked by RaiseSelectedFontChanged.
    /// </summary>
    private MessageEventHandler selectedFontChanged;
    private bool dropDownsVisible;
    /// <summary>
    /// The caller's custom list, kept as given (possibly null) so GetCustomSizes returns it
    /// unchanged; sizes is the list actually shown.
    /// </summary>
    private float[] customSizes;
    private string selectedFontName;
    private float selectedSize;
    private FontFamily[] fontFamilies;
    private float[] sizes;
    /// <summary>
    /// Row height for both drop-downs, six pixels less than the control's height.
    /// </summary>
    private int itemHeight;
    private EventHandler autoSizeChanged;
    private EventHandler autoValidateChanged;
    private EventHandler backgroundImageChanged;
    private EventHandler backgroundImageLayoutChanged;
    private EventHandler imeModeChanged;
    private EventHandler marginChanged;
    private EventHandler paddingChanged;
    private EventHandler rightToLeftChanged;
    private IContainer components;
    private ComboBox fontComboBox;
    private ComboBox sizeComboBox;
    private ThinSplitter splitter;

    public FontPicker()
    {
        // Double buffering with all painting in WM_PAINT reduces flicker when the control redraws
        // on every resize.
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        this.SetStyle(ControlStyles.ResizeRedraw, true);
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        // Creates the child controls; every later line in the constructor uses them, so this call
        // must come first.
        InitializeComponent();
        // The picker takes its text color from the family box, so both start with the same
        // foreground.
        base.ForeColor = fontComboBox.ForeColor;
        sizeComboBox.Dock = DockStyle.Right;
        splitter.Dock = DockStyle.Right;
        fontComboBox.Dock = DockStyle.Fill;
        splitter.Width = 2;
        // Owner drawing renders each family name in its own typeface; in design mode the boxes
        // keep the standard drawing.
        if (this.DesignMode)
        {
            fontComboBox.DrawMode = DrawMode.Normal;
            sizeComboBox.DrawMode = DrawMode.Normal;
        }
        else
        {
            fontComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            sizeComboBox.DrawMode = DrawMode.OwnerDrawFixed;
        }
        // DropDownList stops free typing, so every selection is a listed item that GetSelectedFont
        // can parse; IntegralHeight false lets the list height be set freely.
        fontComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        fontComboBox.IntegralHeight = false;
        fontComboBox.DrawItem += new DrawItemEventHandler(FontComboBox_DrawItem);
        fontComboBox.SelectedIndexChanged += new EventHandler(FontComboBox_SelectedIndexChanged);
        sizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        sizeComboBox.IntegralHeight = false;
        sizeComboBox.DrawItem += new DrawItemEventHandler(SizeComboBox_DrawItem);
        sizeComboBox.SelectedIndexChanged += new EventHandler(SizeComboBox_SelectedIndexChanged);
        // Lets code listening on the picker see clicks and keys that land on either drop-down.
        HookChildEvents(fontComboBox);
        HookChildEvents(sizeComboBox);
        Load += new EventHandler(FontPicker_Load);
        this.Resize += new EventHandler(FontPicker_Resize);
        this.FontChanged += new EventHandler(FontPicker_FontChanged);
        // The size list must be set before FillSizes and AdjustLayout, which both read it.
        sizes = DefaultSizes;
        dropDownsVisible = true;
        customSizes = null;
        // Filling here lets a picker created in code show its lists before Load; the Load handler
        // fills them again.
        FillFontNames();
        FillSizes();
        AdjustLayout();
    }

    public void AddFontChangedHandler(MessageEventHandler handler)
    {
        selectedFontChanged += handler;
    }

    public void RemoveFontChangedHandler(MessageEventHandler handler)
    {
        selectedFontChanged -= handler;
    }

    public bool GetDropDownsVisible()
    {
        return dropDownsVisible;
    }

    /// <summary>
    /// Hides or shows the size box and splitter together, so the family box fills the freed width;
    /// nothing happens if the value is unchanged.
    /// </summary>
    public void SetDropDownsVisible(bool visible)
    {
        if (dropDownsVisible != visible)
        {
            dropDownsVisible = visible;
            sizeComboBox.Visible = dropDownsVisible;
            splitter.Visible = dropDownsVisible;
        }
    }

    public float[] GetCustomSizes()
    {
        return customSizes;
    }

    /// <summary>
    /// Passing null restores the default sizes. In design mode the list is stored but the drop-down
    /// is not refilled.
    /// </summary>
    public void SetCustomSizes(float[] values)
    {
        customSizes = values;
        sizes = customSizes;
        if (sizes == null)
        {
            sizes = DefaultSizes;
        }
        if (this.DesignMode)
        {
            return;
        }
        FillSizes();
    }

    /// <summary>
    /// Rebuilds a new Font from the two current selections each time; the size text is parsed back
    /// to a float with the current culture, the same culture that formatted it.
    /// </summary>
    public Font GetSelectedFont()
    {
        Font font = CreateFirstAvailableFont(fontComboBox.SelectedItem.ToString(), Convert.ToSingle(sizeComboBox.SelectedItem.ToString()));
        return font;
    }

    /// <summary>
    /// The name comes from the constructed Font, so if every style attempt fails it is the
    /// control's own font name.
    /// </summary>
    public string GetSelectedFontName()
    {
        Font font = GetSelectedFont();
        return font.Name;
    }

    /// <summary>
    /// Exact, case-sensitive match against the listed names; with no match the name is stored but
    /// the selection stays as it was. A change in index raises the selected-font notification.
    /// </summary>
    public void SetSelectedFontName(string name)
    {
        selectedFontName = name;
        for (int i = 0; i < fontComboBox.Items.Count; i++)
        {
            string item = fontComboBox.Items[i].ToString();
            if (item == selectedFontName)
            {
                fontComboBox.SelectedIndex = i;
                return;
            }
        }
    }

    public float GetSelectedSize()
    {
        Font font = GetSelectedFont();
        return font.Size;
    }

    /// <summary>
    /// Matches by formatted text, e.g. 12f becomes "12" and selects the seventh default entry; a
    /// size that is not in the list leaves the selection unchanged.
    /// </summary>
    public void SetSelectedSize(float size)
    {
        selectedSize = size;
        for (int i = 0; i < sizeComboBox.Items.Count; i++)
        {
            string item = sizeComboBox.Items[i].ToString();
            if (item == selectedSize.ToString())
            {
                sizeComboBox.SelectedIndex = i;
                return;
            }
        }
    }

    /// <summary>
    /// Refills both lists once the control is loaded, picking up the font it has by then.
    /// </summary>
    private void FontPicker_Load(object sender, EventArgs e)
    {
        FillFontNames();
        FillSizes();
    }

    private void FontPicker_Resize(object sender, EventArgs e)
    {
        AdjustLayout();
    }

    /// <summary>
    /// A new control font changes both the preselected entries and the measured text widths, so the
    /// lists and the layout are rebuilt.
    /// </summary>
    private void FontPicker_FontChanged(object sender, EventArgs e)
    {
        FillFontNames();
        FillSizes();
        AdjustLayout();
    }

    /// <summary>
    /// Sizes the size box to fit its widest entry, and both boxes to the control's height. Example:
    /// height 24 gives row height 18; if "28" measures 15.3 pixels, the width is 16 + 6 + 18 = 40.
    /// With a client width of 200 that stays 40; with 41, the 39 pixels left beside a 2-pixel
    /// splitter are less than 40, so the width becomes 38; with 30, the width becomes (30 − 2) / 2
    /// = 14.
    /// </summary>
    private void AdjustLayout()
    {
        splitter.Width = 2;
        itemHeight = this.Height - 6;
        fontComboBox.ItemHeight = itemHeight;
        fontComboBox.Height = this.Height;
        sizeComboBox.ItemHeight = itemHeight;
        sizeComboBox.Height = this.Height;
        // A Graphics from the size box measures each size string in the font that box draws with.
        Graphics graphics = sizeComboBox.CreateGraphics();
        int clientWidth = this.ClientSize.Width;
        int splitterWidth = splitter.Size.Width;
        float maxTextWidth = 0f;
        for (int i = 0; i < sizes.Length; i++)
        {
            string text = sizes[i].ToString();
            SizeF textSize = graphics.MeasureString(text, sizeComboBox.Font);
            if (maxTextWidth < textSize.Width)
            {
                maxTextWidth = textSize.Width;
            }
        }
        graphics.Dispose();
        // Rounded up so the widest entry is never cut off by a fraction of a pixel.
        int textWidth = Convert.ToInt32(Math.Ceiling((double)maxTextWidth));
        int buttonWidth = 18;
        // Six pixels of padding plus eighteen for the drop-down button.
        int sizeWidth = textWidth + 6 + buttonWidth;
        if (clientWidth < sizeWidth)
        {
            sizeWidth = (clientWidth - splitterWidth) / 2;
        }
        else if (clientWidth - splitterWidth < sizeWidth)
        {
            sizeWidth -= splitterWidth;
        }
        sizeComboBox.Width = sizeWidth;
    }

    /// <summary>
    /// Rebuilds the family list from the installed fonts in name order, keeping only families that
    /// offer at least one of the five listed styles.
    /// </summary>
    private void FillFontNames()
    {
        fontComboBox.Items.Clear();
        // The family of the size box's font is the one preselected.
        string currentName = sizeComboBox.Font.Name;
        fontFamilies = FontFamily.Families;
        InstalledFontCollection installedFonts = new InstalledFontCollection();
        List<FontFamily> families = new List<FontFamily>();
        families.AddRange(installedFonts.Families);
        FontFamilyComparer comparer = new FontFamilyComparer();
        families.Sort(comparer);
        // Counts only the families actually added, so it always equals the new item's index in the
        // box.
        int index = 0;
        foreach (FontFamily family in families)
        {
            if (family.IsStyleAvailable(FontStyle.Regular) || family.IsStyleAvailable(FontStyle.Bold) || family.IsStyleAvailable(FontStyle.Italic) || family.IsStyleAvailable(FontStyle.Strikeout) || family.IsStyleAvailable(FontStyle.Underline))
            {
                fontComboBox.Items.Add(family.Name);
                if (currentName == family.Name)
                {
                    fontComboBox.SelectedIndex = index;
                }
                index++;
            }
        }
        // With no matching family, the first one is chosen so that GetSelectedFont always has a
        // selection to read while the list is not empty.
        if (fontComboBox.SelectedIndex < 0 && 0 < fontComboBox.Items.Count)
        {
            fontComboBox.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Lists the active sizes as floats and selects the one equal to the size box's font size, e.g.
    /// a 9-point font selects index 3 of the defaults; otherwise the first entry is chosen.
    /// </summary>
    private void FillSizes()
    {
        sizeComboBox.Items.Clear();
        float currentSize = sizeComboBox.Font.Size;
        for (int i = 0; i < sizes.Length; i++)
        {
            float size = sizes[i];
            sizeComboBox.Items.Add(size);
            if (currentSize == size)
            {
                sizeComboBox.SelectedIndex = i;
            }
        }
        if (sizeComboBox.SelectedIndex < 0 && 0 < sizeComboBox.Items.Count)
        {
            sizeComboBox.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Draws each family name in its own typeface at the box's font size, centered vertically in
    /// the row.
    /// </summary>
    private void FontComboBox_DrawItem(object sender, DrawItemEventArgs e)
    {
        e.DrawBackground();
        ComboBox comboBox = (ComboBox)sender;
        // Index −1 means the closed box's edit area is drawn, so its current text is used instead
        // of an item.
        string text = e.Index > -1 ? comboBox.Items[e.Index].ToString() : comboBox.Text;
        Font font = CreateFirstAvailableFont(text, comboBox.Font.Size);
        Brush brush = new SolidBrush(e.ForeColor);
        // Centering offset: an 18-pixel row with text 12 pixels high gives (18 − 12) / 2 = 3.
        float offset = (e.Bounds.Height - e.Graphics.MeasureString(text, font).Height) / 2f;
        e.Graphics.DrawString(text, font, brush, (float)e.Bounds.X, e.Bounds.Y + offset);
        font.Dispose();
        brush.Dispose();
        e.DrawFocusRectangle();
    }

    /// <summary>
    /// Draws size entries in the box's own font, using the same vertical centering as the family
    /// list.
    /// </summary>
    private void SizeComboBox_DrawItem(object sender, DrawItemEventArgs e)
    {
        e.DrawBackground();
        ComboBox comboBox = (ComboBox)sender;
        string text = e.Index > -1 ? comboBox.Items[e.Index].ToString() : comboBox.Text;
        Font font = new Font(comboBox.Font.Name, comboBox.Font.Size);
        Brush brush = new SolidBrush(e.ForeColor);
        float offset = (e.Bounds.Height - e.Graphics.MeasureString(text, font).Height) / 2f;
        e.Graphics.DrawString(text, font, brush, (float)e.Bounds.X, e.Bounds.Y + offset);
        font.Dispose();
        brush.Dispose();
        e.DrawFocusRectangle();
    }

    /// <summary>
    /// Either box changing raises the same notification, carrying a font that combines both
    /// selections.
    /// </summary>
    private void FontComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        RaiseSelectedFontChanged();
    }

    private void SizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        RaiseSelectedFontChanged();
    }

    /// <summary>
    /// The Font is built only when at least one handler is registered; handlers receive the picker
    /// as sender.
    /// </summary>
    private void RaiseSelectedFontChanged()
    {
        if (selectedFontChanged != null)
        {
            Font font = GetSelectedFont();
            FontChangedEventArgs args = new FontChangedEventArgs();
            args.selectedFont = font;
            selectedFontChanged.Invoke(this, args);
        }
    }

    /// <summary>
    /// Each getter below reports the inherited value; each matching setter has an empty body, so
    /// calls to it change nothing.
    /// </summary>
    public bool GetAutoScroll()
    {
        return base.AutoScroll;
    }

    public void SetAutoScroll(bool value)
    {
    }

    public Size GetAutoScrollMargin()
    {
        return this.AutoScrollMargin;
    }

    public void SetAutoScrollMargin(Size value)
    {
    }

    public Size GetAutoScrollMinSize()
    {
        return this.AutoScrollMinSize;
    }

    public void SetAutoScrollMinSize(Size value)
    {
    }

    public bool GetAutoSize()
    {
        return base.AutoSize;
    }

    public void SetAutoSize(bool value)
    {
    }

    public AutoSizeMode GetAutoSizeMode()
    {
        return AutoSizeMode;
    }

    public void SetAutoSizeMode(AutoSizeMode value)
    {
    }

    public AutoValidate GetAutoValidate()
    {
        return base.AutoValidate;
    }

    public void SetAutoValidate(AutoValidate value)
    {
    }

    public Image GetBackgroundImage()
    {
        return base.BackgroundImage;
    }

    public void SetBackgroundImage(Image value)
    {
    }

    public ImageLayout GetBackgroundImageLayout()
    {
        return base.BackgroundImageLayout;
    }

    public void SetBackgroundImageLayout(ImageLayout value)
    {
    }

    public Padding GetPadding()
    {
        return this.Padding;
    }

    public void SetPadding(Padding value)
    {
    }

    public BorderStyle GetBorderStyle()
    {
        return BorderStyle;
    }

    public void SetBorderStyle(BorderStyle value)
    {
    }

    public ImeMode GetImeMode()
    {
        return this.ImeMode;
    }

    public void SetImeMode(ImeMode value)
    {
    }

    public RightToLeft GetRightToLeft()
    {
        return base.RightToLeft;
    }

    public void SetRightToLeft(RightToLeft value)
    {
    }

    /// <summary>
    /// Forwards the child's input events through the picker's own On methods, so picker subscribers
    /// see them with the picker as sender; mouse coordinates stay relative to the child.
    /// </summary>
    private void HookChildEvents(Control child)
    {
        child.Click += new EventHandler(Child_Click);
        child.DoubleClick += new EventHandler(Child_DoubleClick);
        child.KeyDown += new KeyEventHandler(Child_KeyDown);
        child.KeyPress += new KeyPressEventHandler(Child_KeyPress);
        child.KeyUp += new KeyEventHandler(Child_KeyUp);
        child.MouseClick += new MouseEventHandler(Child_MouseClick);
        child.MouseDown += new MouseEventHandler(Child_MouseDown);
        child.MouseEnter += new EventHandler(Child_MouseEnter);
        child.MouseHover += new EventHandler(Child_MouseHover);
        child.MouseLeave += new EventHandler(Child_MouseLeave);
        child.MouseMove += new MouseEventHandler(Child_MouseMove);
        child.MouseUp += new MouseEventHandler(Child_MouseUp);
        child.MouseWheel += new MouseEventHandler(Child_MouseWheel);
        child.PreviewKeyDown += new PreviewKeyDownEventHandler(Child_PreviewKeyDown);
    }

    private void Child_MouseClick(object sender, MouseEventArgs e)
    {
        base.OnMouseClick(e);
    }

    private void Child_DoubleClick(object sender, EventArgs e)
    {
        base.OnDoubleClick(e);
    }

    private void Child_Click(object sender, EventArgs e)
    {
        base.OnClick(e);
    }

    private void Child_KeyDown(object sender, KeyEventArgs e)
    {
        base.OnKeyDown(e);
    }

    private void Child_KeyPress(object sender, KeyPressEventArgs e)
    {
        base.OnKeyPress(e);
    }

    private void Child_KeyUp(object sender, KeyEventArgs e)
    {
        base.OnKeyUp(e);
    }

    private void Child_MouseDown(object sender, MouseEventArgs e)
    {
        base.OnMouseDown(e);
    }

    private void Child_MouseUp(object sender, MouseEventArgs e)
    {
        base.OnMouseUp(e);
    }

    private void Child_MouseHover(object sender, EventArgs e)
    {
        base.OnMouseHover(e);
    }

    private void Child_MouseLeave(object sender, EventArgs e)
    {
        base.OnMouseLeave(e);
    }

    private void Child_MouseEnter(object sender, EventArgs e)
    {
        base.OnMouseEnter(e);
    }

    private void Child_MouseMove(object sender, MouseEventArgs e)
    {
        base.OnMouseMove(e);
    }

    /// <summary>
    /// Wheel events from the children are not forwarded to the picker.
    /// </summary>
    private void Child_MouseWheel(object sender, MouseEventArgs e)
    {
    }

    private void Child_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
        base.OnPreviewKeyDown(e);
    }

    /// <summary>
    /// Each Add and Remove pair below stores handlers in the matching private delegate field.
    /// </summary>
    public void AddAutoSizeChangedHandler(EventHandler handler)
    {
        autoSizeChanged += handler;
    }

    public void RemoveAutoSizeChangedHandler(EventHandler handler)
    {
        autoSizeChanged -= handler;
    }

    public void AddAutoValidateChangedHandler(EventHandler handler)
    {
        autoValidateChanged += handler;
    }

    public void RemoveAutoValidateChangedHandler(EventHandler handler)
    {
        autoValidateChanged -= handler;
    }

    public void AddBackgroundImageChangedHandler(EventHandler handler)
    {
        backgroundImageChanged += handler;
    }

    public void RemoveBackgroundImageChangedHandler(EventHandler handler)
    {
        backgroundImageChanged -= handler;
    }

    public void AddBackgroundImageLayoutChangedHandler(EventHandler handler)
    {
        backgroundImageLayoutChanged += handler;
    }

    public void RemoveBackgroundImageLayoutChangedHandler(EventHandler handler)
    {
        backgroundImageLayoutChanged -= handler;
    }

    public void AddImeModeChangedHandler(EventHandler handler)
    {
        imeModeChanged += handler;
    }

    public void RemoveImeModeChangedHandler(EventHandler handler)
    {
        imeModeChanged -= handler;
    }

    public void AddMarginChangedHandler(EventHandler handler)
    {
        marginChanged += handler;
    }

    public void RemoveMarginChangedHandler(EventHandler handler)
    {
        marginChanged -= handler;
    }

    public void AddPaddingChangedHandler(EventHandler handler)
    {
        paddingChanged += handler;
    }

    public void RemovePaddingChangedHandler(EventHandler handler)
    {
        paddingChanged -= handler;
    }

    public void AddRightToLeftChangedHandler(EventHandler handler)
    {
        rightToLeftChanged += handler;
    }

    public void RemoveRightToLeftChangedHandler(EventHandler handler)
    {
        rightToLeftChanged -= handler;
    }

    /// <summary>
    /// These overrides do not call the base method, so the corresponding base changed events are
    /// not raised for this control.
    /// </summary>
    protected override void OnAutoSizeChanged(EventArgs e)
    {
    }

    protected override void OnAutoValidateChanged(EventArgs e)
    {
    }

    protected override void OnBackgroundImageChanged(EventArgs e)
    {
    }

    protected override void OnBackgroundImageLayoutChanged(EventArgs e)
    {
    }

    protected override void OnImeModeChanged(EventArgs e)
    {
    }

    protected override void OnMarginChanged(EventArgs e)
    {
    }

    protected override void OnPaddingChanged(EventArgs e)
    {
    }

    protected override void OnRightToLeftChanged(EventArgs e)
    {
    }

    /// <summary>
    /// Tries the styles in order and returns the first Font the constructor accepts; if every style
    /// throws, the control's own Font object is returned, not a new one.
    /// </summary>
    private Font CreateFirstAvailableFont(string name, float size)
    {
        Font font = this.Font;
        FontStyle[] styles = new FontStyle[] { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Strikeout, FontStyle.Underline };
        for (int i = 0; i < styles.Length; i++)
        {
            try
            {
                font = new Font(name, size, styles[i]);
            }
            catch
            {
                continue;
            }
            break;
        }
        return font;
    }

    /// <summary>
    /// Disposes the component container when disposing; the base call handles the rest of the
    /// control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the two drop-downs and the splitter with designer positions, sizes and tab order,
    /// and adds them to the control; the constructor then replaces this layout with docking.
    /// </summary>
    private void InitializeComponent()
    {
        fontComboBox = new ComboBox();
        sizeComboBox = new ComboBox();
        splitter = new ThinSplitter();
        this.SuspendLayout();
        fontComboBox.FormattingEnabled = true;
        fontComboBox.Location = new Point(4, 4);
        fontComboBox.Name = EmbeddedStrings.LookupString(-896219162);
        fontComboBox.Size = new Size(84, 20);
        fontComboBox.TabIndex = 0;
        sizeComboBox.FormattingEnabled = true;
        sizeComboBox.Location = new Point(112, 4);
        sizeComboBox.Name = EmbeddedStrings.LookupString(-896246435);
        sizeComboBox.Size = new Size(44, 20);
        sizeComboBox.TabIndex = 1;
        splitter.Location = new Point(0, 0);
        splitter.Name = EmbeddedStrings.LookupString(-896246478);
        splitter.Size = new Size(3, 24);
        splitter.TabIndex = 2;
        splitter.TabStop = false;
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(fontComboBox);
        this.Controls.Add(splitter);
        this.Controls.Add(sizeComboBox);
        this.Name = EmbeddedStrings.LookupString(-896246493);
        this.Size = new Size(200, 24);
        this.ResumeLayout(false);
    }
}
