/*
 * Draws a label whose background is a linear gradient, with text over it and optional one-pixel
 * borders. Four edge panels are docked around an inner panel that fills the rest, and all drawing
 * happens in PaintGradient: when that inner panel paints, when Enabled changes, and after resizes.
 * Most setters store a value and call Refresh so the next paint uses it. Input events arriving on
 * the inner panel are re-raised on the label itself, and several inherited properties are exposed
 * through getters whose setters leave them unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

[DefaultProperty("Text")]
internal sealed class GradientLabel : UserControl
{
    /// <summary>
    /// PaintGradient maps each value to the LinearGradientMode of the same name.
    /// </summary>
    internal enum GradientStyle { Vertical, BackwardDiagonal, ForwardDiagonal, Horizontal }

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The gradient and text are painted on this panel, not on the label's own surface.
    /// </summary>
    private System.Windows.Forms.Panel innerPanel;
    /// <summary>
    /// Edge panels whose BackColor is the border color. The constructor makes each one pixel thick
    /// and hides them until SetBordersVisible(true).
    /// </summary>
    private System.Windows.Forms.Panel bottomBorder;
    private System.Windows.Forms.Panel rightBorder;
    private System.Windows.Forms.Panel topBorder;
    private System.Windows.Forms.Panel leftBorder;

    /// <summary>
    /// SetText keeps the inherited Text in step with this field, and PaintGradient draws from this
    /// field.
    /// </summary>
    private string text;
    /// <summary>
    /// Used only while enabled. Passing Color.Empty to either setter restores its system default.
    /// </summary>
    private Color gradientStartColor;
    private Color gradientEndColor;
    /// <summary>
    /// Copied onto each gradient brush's GammaCorrection when painting.
    /// </summary>
    private bool gammaCorrection;
    /// <summary>
    /// Translated into TextFormatFlags in PaintGradient.
    /// </summary>
    private ContentAlignment textAlignment;
    private GradientStyle gradientStyle;
    /// <summary>
    /// Insets the text rectangle only. The gradient still covers the whole inner panel.
    /// </summary>
    private Padding labelPadding;
    private Color topBorderColor;
    private Color leftBorderColor;
    private Color rightBorderColor;
    private Color bottomBorderColor;

    private bool bordersVisible;

    /// <summary>
    /// Delegate lists kept by the Add/Remove handler methods, one list per inherited change
    /// notification.
    /// </summary>
    private EventHandler autoSizeChangedHandlers;
    private EventHandler autoValidateChangedHandlers;
    private EventHandler backgroundImageChangedHandlers;
    private EventHandler backgroundImageLayoutChangedHandlers;
    private EventHandler imeModeChangedHandlers;
    private EventHandler marginChangedHandlers;
    private EventHandler paddingChangedHandlers;
    private EventHandler rightToLeftChangedHandlers;
    private EventHandler tabStopChangedHandlers;

    public GradientLabel()
    {
        // The control paints itself, double-buffered, accepts transparent back colors and cannot
        // take focus.
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.ResizeRedraw, true);
        SetStyle(ControlStyles.DoubleBuffer, true);
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.Selectable, false);

        // This call must come before the border setters below, because they write to the panels it
        // creates.
        InitializeComponent();

        Size = new Size(120, 20);

        // Each edge is one pixel thick, and docking stretches it along its side.
        topBorder.Height = 1;
        leftBorder.Width = 1;
        rightBorder.Width = 1;
        bottomBorder.Height = 1;

        // Docking replaces the positions set in InitializeComponent. The inner panel was added to
        // Controls first, so it is docked last and fills what the four edges leave.
        bottomBorder.Dock = DockStyle.Bottom;
        rightBorder.Dock = DockStyle.Right;
        topBorder.Dock = DockStyle.Top;
        leftBorder.Dock = DockStyle.Left;
        innerPanel.Dock = DockStyle.Fill;

        text = string.Empty;

        textAlignment = ContentAlignment.MiddleCenter;
        gradientStyle = GradientStyle.Vertical;

        gradientStartColor = SystemColors.ControlLightLight;
        gradientEndColor = SystemColors.ControlDark;

        labelPadding = new Padding(0);
        gammaCorrection = false;

        // Borders start black and hidden, so a new label shows only the gradient and text.
        SetTopBorderColor(Color.Black);
        SetLeftBorderColor(Color.Black);
        SetRightBorderColor(Color.Black);
        SetBottomBorderColor(Color.Black);
        SetBordersVisible(false);

        // A change of Enabled repaints immediately with either the configured or the grey disabled
        // colors.
        innerPanel.Paint += new PaintEventHandler(OnInnerPanelPaint);
        EnabledChanged += new EventHandler(OnEnabledChangedRepaint);
        // The inner panel covers the control and receives the user's input, so its events are
        // passed on to the label.
        ForwardEvents(innerPanel);
    }

    /// <summary>
    /// Disposes the designer container when one exists, then lets the base class dispose the child
    /// panels.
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
    /// Creates the five panels and adds them with layout suspended. The sizes and locations here
    /// are overridden by the docking set in the constructor.
    /// </summary>
    private void InitializeComponent()
    {
        this.innerPanel = new System.Windows.Forms.Panel();
        this.bottomBorder = new System.Windows.Forms.Panel();
        this.rightBorder = new System.Windows.Forms.Panel();
        this.topBorder = new System.Windows.Forms.Panel();
        this.leftBorder = new System.Windows.Forms.Panel();
        this.SuspendLayout();
        // 
        // innerPanel
        // 
        this.innerPanel.Location = new System.Drawing.Point(16, 20);
        this.innerPanel.Name = EmbeddedStrings.LookupString(-896214149);
        this.innerPanel.Size = new System.Drawing.Size(120, 116);
        this.innerPanel.TabIndex = 0;
        // 
        // bottomBorder
        // 
        this.bottomBorder.Location = new System.Drawing.Point(20, 136);
        this.bottomBorder.Name = EmbeddedStrings.LookupString(-896206127);
        this.bottomBorder.Size = new System.Drawing.Size(84, 12);
        this.bottomBorder.TabIndex = 1;
        // 
        // rightBorder
        // 
        this.rightBorder.Location = new System.Drawing.Point(140, 69);
        this.rightBorder.Name = EmbeddedStrings.LookupString(-896219407);
        this.rightBorder.Size = new System.Drawing.Size(9, 63);
        this.rightBorder.TabIndex = 2;
        // 
        // topBorder
        // 
        this.topBorder.Location = new System.Drawing.Point(33, 4);
        this.topBorder.Name = EmbeddedStrings.LookupString(-896206137);
        this.topBorder.Size = new System.Drawing.Size(84, 12);
        this.topBorder.TabIndex = 3;
        // 
        // leftBorder
        // 
        this.leftBorder.Location = new System.Drawing.Point(4, 44);
        this.leftBorder.Name = EmbeddedStrings.LookupString(-896219424);
        this.leftBorder.Size = new System.Drawing.Size(9, 63);
        this.leftBorder.TabIndex = 4;
        // 
        // GradientLabel
        // 
        this.Controls.Add(this.innerPanel);
        this.Controls.Add(this.leftBorder);
        this.Controls.Add(this.topBorder);
        this.Controls.Add(this.rightBorder);
        this.Controls.Add(this.bottomBorder);
        this.Name = EmbeddedStrings.LookupString(-896219440);
        this.ResumeLayout(false);
    }

    public string GetText()
    {
        return text;
    }

    /// <summary>
    /// Does nothing when the value is unchanged. Otherwise it updates the field and the inherited
    /// Text, then repaints. A null value is stored as given.
    /// </summary>
    public void SetText(string value)
    {
        if (value != text)
        {
            text = value;
            Text = text;
            Refresh();
        }
    }

    public Color GetGradientStartColor()
    {
        return gradientStartColor;
    }

    /// <summary>
    /// Color.Empty resets to SystemColors.ControlLightLight, and any other color is kept. This
    /// setter repaints even when the color is unchanged.
    /// </summary>
    public void SetGradientStartColor(Color value)
    {
        if (Color.Empty == value)
        {
            gradientStartColor = SystemColors.ControlLightLight;
        }
        else
        {
            gradientStartColor = value;
        }
        Refresh();
    }

    public Color GetGradientEndColor()
    {
        return gradientEndColor;
    }

    /// <summary>
    /// Same rule as the start color, with SystemColors.ControlDark as the fallback.
    /// </summary>
    public void SetGradientEndColor(Color value)
    {
        if (Color.Empty == value)
        {
            gradientEndColor = SystemColors.ControlDark;
        }
        else
        {
            gradientEndColor = value;
        }
        Refresh();
    }

    public bool GetGammaCorrection()
    {
        return gammaCorrection;
    }

    public void SetGammaCorrection(bool value)
    {
        if (value != gammaCorrection)
        {
            gammaCorrection = value;
            Refresh();
        }
    }

    public ContentAlignment GetTextAlignment()
    {
        return textAlignment;
    }

    public void SetTextAlignment(ContentAlignment value)
    {
        if (value != textAlignment)
        {
            textAlignment = value;
            Refresh();
        }
    }

    public GradientStyle GetGradientStyle()
    {
        return gradientStyle;
    }

    public void SetGradientStyle(GradientStyle value)
    {
        if (value != gradientStyle)
        {
            gradientStyle = value;
            Refresh();
        }
    }

    public Padding GetLabelPadding()
    {
        return labelPadding;
    }

    /// <summary>
    /// Padding compares by value, so assigning an equal padding does not repaint.
    /// </summary>
    public void SetLabelPadding(Padding value)
    {
        if (value != labelPadding)
        {
            labelPadding = value;
            Refresh();
        }
    }

    public Color GetTopBorderColor()
    {
        return topBorderColor;
    }

    /// <summary>
    /// Color.Empty falls back to black. The color is shown through the border panel's BackColor, so
    /// the label itself is not refreshed.
    /// </summary>
    public void SetTopBorderColor(Color value)
    {
        if (Color.Empty == value)
        {
            topBorderColor = Color.Black;
        }
        else
        {
            topBorderColor = value;
        }
        topBorder.BackColor = topBorderColor;
    }

    public Color GetLeftBorderColor()
    {
        return leftBorderColor;
    }

    /// <summary>
    /// Same black fallback as the top border.
    /// </summary>
    public void SetLeftBorderColor(Color value)
    {
        if (Color.Empty == value)
        {
            leftBorderColor = Color.Black;
        }
        else
        {
            leftBorderColor = value;
        }
        leftBorder.BackColor = leftBorderColor;
    }

    public Color GetRightBorderColor()
    {
        return rightBorderColor;
    }

    /// <summary>
    /// Same black fallback as the top border.
    /// </summary>
    public void SetRightBorderColor(Color value)
    {
        if (Color.Empty == value)
        {
            rightBorderColor = Color.Black;
        }
        else
        {
            rightBorderColor = value;
        }
        rightBorder.BackColor = rightBorderColor;
    }

    public Color GetBottomBorderColor()
    {
        return bottomBorderColor;
    }

    /// <summary>
    /// Same black fallback as the top border.
    /// </summary>
    public void SetBottomBorderColor(Color value)
    {
        if (Color.Empty == value)
        {
            bottomBorderColor = Color.Black;
        }
        else
        {
            bottomBorderColor = value;
        }
        bottomBorder.BackColor = bottomBorderColor;
    }

    public bool GetBordersVisible()
    {
        return bordersVisible;
    }

    /// <summary>
    /// Shows or hides all four edges together. Hidden docked panels take no space, so the inner
    /// panel then reaches the control's edges.
    /// </summary>
    public void SetBordersVisible(bool value)
    {
        bordersVisible = value;
        bottomBorder.Visible = bordersVisible;
        rightBorder.Visible = bordersVisible;
        topBorder.Visible = bordersVisible;
        leftBorder.Visible = bordersVisible;
    }

    private void OnInnerPanelPaint(object sender, PaintEventArgs e)
    {
        PaintGradient(e.Graphics);
    }

    /// <summary>
    /// Draws straight onto a Graphics created for the inner panel instead of waiting for a paint
    /// message. The Graphics is disposed when the using block ends.
    /// </summary>
    private void OnEnabledChangedRepaint(object sender, EventArgs e)
    {
        using (Graphics m_graphics = innerPanel.CreateGraphics())
        {
            PaintGradient(m_graphics);
        }
    }

    /// <summary>
    /// Refresh runs after the base handler, so the repaint uses the new client size.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        Refresh();
    }

    /// <summary>
    /// Derives the gradient mode and text flags from the current settings, fills whatever area the
    /// given Graphics exposes, and then draws the text. It is called both from the inner panel's
    /// Paint event and directly from the Enabled change handler.
    /// </summary>
    private void PaintGradient(Graphics graphics)
    {
        // Vertical is the starting value, so GradientStyle.Vertical falls through the switch
        // unchanged.
        LinearGradientMode mode = LinearGradientMode.Vertical;

        switch (gradientStyle)
        {
            case GradientStyle.BackwardDiagonal:
                mode = LinearGradientMode.BackwardDiagonal;
                break;

            case GradientStyle.ForwardDiagonal:
                mode = LinearGradientMode.ForwardDiagonal;
                break;

            case GradientStyle.Horizontal:
                mode = LinearGradientMode.Horizontal;
                break;
        }

        // EndEllipsis always trims overflowing text with an ellipsis. TopLeft adds nothing because
        // Top and Left are the zero values of TextFormatFlags. For example, MiddleRight gives
        // EndEllipsis | VerticalCenter | Right.
        TextFormatFlags flags = TextFormatFlags.EndEllipsis;

        switch (textAlignment)
        {
            case ContentAlignment.TopLeft:
                break;

            case ContentAlignment.TopCenter:
                flags |= TextFormatFlags.HorizontalCenter;
                break;

            case ContentAlignment.TopRight:
                flags |= TextFormatFlags.Right;
                break;

            case ContentAlignment.MiddleLeft:
                flags |= TextFormatFlags.VerticalCenter;
                break;

            case ContentAlignment.MiddleCenter:
                flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
                break;

            case ContentAlignment.MiddleRight:
                flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                break;

            case ContentAlignment.BottomLeft:
                flags |= TextFormatFlags.Bottom;
                break;

            case ContentAlignment.BottomCenter:
                flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                break;

            case ContentAlignment.BottomRight:
                flags |= TextFormatFlags.Bottom | TextFormatFlags.Right;
                break;
        }

        // The text rectangle is measured from the label's ClientSize, not the inner panel's.
        // Example: ClientSize 120x20 with padding 4 left and right and 2 top and bottom gives a
        // rectangle at (4, 2) sized 112x16.
        Int32 m_x = labelPadding.Left;
        Int32 m_y = labelPadding.Top;
        Int32 m_width = ClientSize.Width - (labelPadding.Left + labelPadding.Right);
        Int32 m_height = ClientSize.Height - (labelPadding.Top + labelPadding.Bottom);

        // A LinearGradientBrush cannot be built from a rectangle with zero width or height, so the
        // method draws nothing while the panel is collapsed.
        Rectangle m_bounds = innerPanel.ClientRectangle;
        if (m_bounds.Width <= 0 || m_bounds.Height <= 0)
        {
            return;
        }

        if (Enabled)
        {
            // The brush bounds span the whole inner panel, and the fill covers whatever area
            // this Graphics currently exposes.
            LinearGradientBrush m_brush = new LinearGradientBrush(m_bounds, gradientStartColor, gradientEndColor, mode);
            m_brush.GammaCorrection = gammaCorrection;
            graphics.FillRectangle(m_brush, graphics.VisibleClipBounds);
            TextRenderer.DrawText(graphics, text, Font, new Rectangle(m_x, m_y, m_width, m_height), ForeColor, flags);
            m_brush.Dispose();
        }
        else
        {
            // When disabled, the configured colors are ignored: a fixed dark-to-light grey
            // gradient is drawn with DimGray text.
            LinearGradientBrush m_brush = new LinearGradientBrush(m_bounds, Color.DarkGray, Color.LightGray, mode);
            m_brush.GammaCorrection = gammaCorrection;
            graphics.FillRectangle(m_brush, graphics.VisibleClipBounds);
            TextRenderer.DrawText(graphics, text, Font, new Rectangle(m_x, m_y, m_width, m_height), Color.DimGray, flags);
            m_brush.Dispose();
        }

        return;
    }

    /// <summary>
    /// Each getter in this group reads the inherited property. Each matching setter returns without
    /// touching it, so calling these setters leaves the control as it was.
    /// </summary>
    public bool GetAutoScroll()
    {
        return base.AutoScroll;
    }

    public void SetAutoScroll(bool value)
    {
        return;
    }

    public Size GetAutoScrollMargin()
    {
        return this.AutoScrollMargin;
    }

    public void SetAutoScrollMargin(Size value)
    {
        return;
    }

    public Size GetAutoScrollMinSize()
    {
        return this.AutoScrollMinSize;
    }

    public void SetAutoScrollMinSize(Size value)
    {
        return;
    }

    public bool GetAutoSize()
    {
        return AutoSize;
    }

    public void SetAutoSize(bool value)
    {
        return;
    }

    /// <summary>
    /// The new modifier hides the base class's protected GetAutoSizeMode and SetAutoSizeMode with
    /// public methods of the same names.
    /// </summary>
    public new AutoSizeMode GetAutoSizeMode()
    {
        return AutoSizeMode;
    }

    public new void SetAutoSizeMode(AutoSizeMode value)
    {
        return;
    }

    public AutoValidate GetAutoValidate()
    {
        return base.AutoValidate;
    }

    public void SetAutoValidate(AutoValidate value)
    {
        return;
    }

    public Image GetBackgroundImage()
    {
        return base.BackgroundImage;
    }

    public void SetBackgroundImage(Image value)
    {
        return;
    }

    public ImageLayout GetBackgroundImageLayout()
    {
        return base.BackgroundImageLayout;
    }

    public void SetBackgroundImageLayout(ImageLayout value)
    {
        return;
    }

    public Padding GetPadding()
    {
        return this.Padding;
    }

    public void SetPadding(Padding value)
    {
        return;
    }

    public BorderStyle GetBorderStyle()
    {
        return this.BorderStyle;
    }

    public void SetBorderStyle(BorderStyle value)
    {
        return;
    }

    public ImeMode GetImeMode()
    {
        return this.ImeMode;
    }

    public void SetImeMode(ImeMode value)
    {
        return;
    }

    public RightToLeft GetRightToLeft()
    {
        return base.RightToLeft;
    }

    public void SetRightToLeft(RightToLeft value)
    {
        return;
    }

    public Boolean GetTabStop()
    {
        return this.TabStop;
    }

    public void SetTabStop(Boolean value)
    {
        return;
    }

    /// <summary>
    /// Attaches one handler per input event. Each handler calls the label's matching On method with
    /// the same event arguments, so mouse positions stay relative to the child control.
    /// </summary>
    private void ForwardEvents(Control control)
    {
        control.Click += new EventHandler(OnChildClick);
        control.DoubleClick += new EventHandler(OnChildDoubleClick);
        control.KeyDown += new KeyEventHandler(OnChildKeyDown);
        control.KeyPress += new KeyPressEventHandler(OnChildKeyPress);
        control.KeyUp += new KeyEventHandler(OnChildKeyUp);
        control.MouseClick += new MouseEventHandler(OnChildMouseClick);
        control.MouseDoubleClick += new MouseEventHandler(OnChildMouseDoubleClick);
        control.MouseDown += new MouseEventHandler(OnChildMouseDown);
        control.MouseEnter += new EventHandler(OnChildMouseEnter);
        control.MouseHover += new EventHandler(OnChildMouseHover);
        control.MouseLeave += new EventHandler(OnChildMouseLeave);
        control.MouseMove += new MouseEventHandler(OnChildMouseMove);
        control.MouseUp += new MouseEventHandler(OnChildMouseUp);
        control.MouseWheel += new MouseEventHandler(OnChildMouseWheel);
        control.PreviewKeyDown += new PreviewKeyDownEventHandler(OnChildPreviewKeyDown);
    }

    private void OnChildMouseClick(object sender, MouseEventArgs e)
    {
        OnMouseClick(e);
    }

    private void OnChildMouseDoubleClick(object sender, MouseEventArgs e)
    {
        OnMouseDoubleClick(e);
    }

    private void OnChildDoubleClick(object sender, EventArgs e)
    {
        OnDoubleClick(e);
    }

    private void OnChildClick(object sender, EventArgs e)
    {
        OnClick(e);
    }

    private void OnChildKeyDown(object sender, KeyEventArgs e)
    {
        OnKeyDown(e);
    }

    private void OnChildKeyPress(object sender, KeyPressEventArgs e)
    {
        OnKeyPress(e);
    }

    private void OnChildKeyUp(object sender, KeyEventArgs e)
    {
        OnKeyUp(e);
    }

    private void OnChildMouseDown(object sender, MouseEventArgs e)
    {
        OnMouseDown(e);
    }

    private void OnChildMouseUp(object sender, MouseEventArgs e)
    {
        OnMouseUp(e);
    }

    private void OnChildMouseHover(object sender, EventArgs e)
    {
        OnMouseHover(e);
    }

    private void OnChildMouseLeave(object sender, EventArgs e)
    {
        OnMouseLeave(e);
    }

    private void OnChildMouseEnter(object sender, EventArgs e)
    {
        OnMouseEnter(e);
    }

    private void OnChildMouseMove(object sender, MouseEventArgs e)
    {
        OnMouseMove(e);
    }

    /// <summary>
    /// Wheel events from the child end here and are not raised on the label.
    /// </summary>
    private void OnChildMouseWheel(object sender, MouseEventArgs e)
    {
        return;
    }

    private void OnChildPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
        OnPreviewKeyDown(e);
    }

    /// <summary>
    /// Adds the handler without a lock. It reads the list, combines it with the handler, and swaps
    /// the result in only if the field still holds what was read. If another thread replaced the
    /// field meanwhile, CompareExchange returns that newer list, which differs from m_previous, so
    /// the loop retries from it.
    /// </summary>
    public void AddAutoSizeChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = autoSizeChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref autoSizeChangedHandlers, m_previous + handler, m_previous);
        } while ((Object)m_handler != (Object)m_previous);

        return;
    }

    /// <summary>
    /// Uses the same compare-and-swap loop with delegate subtraction. Removing a handler that is
    /// not in the list leaves it unchanged, and removing from an empty list keeps it null.
    /// </summary>
    public void RemoveAutoSizeChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = autoSizeChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref autoSizeChangedHandlers, m_previous - handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    /// <summary>
    /// Same lock-free add loop as AddAutoSizeChangedHandler, applied to the AutoValidate list.
    /// </summary>
    public void AddAutoValidateChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = autoValidateChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref autoValidateChangedHandlers, m_previous + handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    public void RemoveAutoValidateChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = autoValidateChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref autoValidateChangedHandlers, m_previous - handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    /// <summary>
    /// Same lock-free add loop, applied to the BackgroundImage list.
    /// </summary>
    public void AddBackgroundImageChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = backgroundImageChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref backgroundImageChangedHandlers, m_previous + handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    public void RemoveBackgroundImageChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = backgroundImageChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref backgroundImageChangedHandlers, m_previous - handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    public void AddBackgroundImageLayoutChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = backgroundImageLayoutChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref backgroundImageLayoutChangedHandlers, m_previous + handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    public void RemoveBackgroundImageLayoutChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = backgroundImageLayoutChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref backgroundImageLayoutChangedHandlers, m_previous - handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    /// <summary>
    /// Same lock-free add loop, applied to the ImeMode list.
    /// </summary>
    public void AddImeModeChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = imeModeChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref imeModeChangedHandlers, m_previous + handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    public void RemoveImeModeChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = imeModeChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref imeModeChangedHandlers, m_previous - handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    public void AddMarginChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = marginChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref marginChangedHandlers, m_previous + handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    public void RemoveMarginChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = marginChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref marginChangedHandlers, m_previous - handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    /// <summary>
    /// Same lock-free add loop, applied to the Padding list.
    /// </summary>
    public void AddPaddingChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = paddingChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref paddingChangedHandlers, m_previous + handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    public void RemovePaddingChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = paddingChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref paddingChangedHandlers, m_previous - handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    public void AddRightToLeftChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = rightToLeftChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref rightToLeftChangedHandlers, m_previous + handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    public void RemoveRightToLeftChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = rightToLeftChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref rightToLeftChangedHandlers, m_previous - handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    /// <summary>
    /// Same lock-free add loop, applied to the TabStop list.
    /// </summary>
    public void AddTabStopChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = tabStopChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref tabStopChangedHandlers, m_previous + handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    /// <summary>
    /// Same lock-free remove loop as RemoveAutoSizeChangedHandler, applied to the TabStop list.
    /// </summary>
    public void RemoveTabStopChangedHandler(EventHandler handler)
    {
        EventHandler m_handler = tabStopChangedHandlers;
        EventHandler m_previous;

        do
        {
            m_previous = m_handler;
            m_handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref tabStopChangedHandlers, m_previous - handler, m_previous);
        }
        while ((Object)m_handler != (Object)m_previous);

        return;
    }

    /// <summary>
    /// The empty body skips the base implementation, which raises the inherited AutoSizeChanged
    /// event, so that event is not raised through this override.
    /// </summary>
    protected override void OnAutoSizeChanged(EventArgs e)
    {
    }

    /// <summary>
    /// Empty for the same reason, so the base AutoValidateChanged event is not raised here.
    /// </summary>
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

    /// <summary>
    /// Margin changes trigger neither the base event nor a repaint.
    /// </summary>
    protected override void OnMarginChanged(EventArgs e)
    {
    }

    /// <summary>
    /// Changes to the inherited Padding do not repaint. Text inset comes only from labelPadding.
    /// </summary>
    protected override void OnPaddingChanged(EventArgs e)
    {
    }

    protected override void OnRightToLeftChanged(EventArgs e)
    {
    }

    /// <summary>
    /// Empty like the other change overrides, so TabStop changes raise no event here.
    /// </summary>
    protected override void OnTabStopChanged(EventArgs e)
    {
    }
}
