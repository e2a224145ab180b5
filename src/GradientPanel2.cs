/*
 * A panel that paints itself: a linear gradient between two colors fills the client area, up to
 * two one-pixel frame lines surround it, and a caption is drawn centered over the gradient. Each
 * Set method stores its value in a private field and calls Refresh, and OnPaint reads all of those
 * fields again on every paint. The constructor turns on user painting, double buffering and
 * repaint on resize, then gives the fields system-color defaults. The Add/Remove methods keep
 * three handler lists up to date with lock-free compare-and-swap loops.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

[DefaultProperty("Text")]
public class GradientPanel2 : Panel
{
    // Fields
    private IContainer components;
    /// <summary>
    /// These are the gradient's start and end colors. The setters replace Color.Empty with a system
    /// color, so Empty is never stored here.
    /// </summary>
    private Color m_StartColor;
    private Color m_EndColor;
    /// <summary>
    /// This selects the LinearGradientMode in OnPaint. Any value other than NWSE, NESW or WE falls
    /// back to a vertical gradient.
    /// </summary>
    private GradientStyle2 m_ColorMode;
    /// <summary>
    /// This is handed to the gradient brush's GammaCorrection in OnPaint, and it is read and
    /// written by the GammaCorrection accessors.
    /// </summary>
    private bool m_Style3D;
    /// <summary>
    /// This is the outer frame line color; m_BorderColorLight is the inner frame line color.
    /// </summary>
    private Color m_BorderColor;
    private Color m_BorderColorLight;
    /// <summary>
    /// These two flags turn the outer and inner frames on and off. Each frame that is on shrinks
    /// the area inside the frames by one pixel on every side.
    /// </summary>
    private bool m_DrawBorders;
    private bool m_DrawGlass;
    private string m_GlassText;
    /// <summary>
    /// These handler lists change only through the Add/Remove methods below.
    /// </summary>
    private EventHandler backColorChanged;
    private EventHandler backgroundImageChanged;
    private EventHandler backgroundImageLayoutChanged;

    // Methods
    public GradientPanel2()
    {
        // UserPaint and AllPaintingInWmPaint send all drawing through OnPaint, and DoubleBuffer
        // stops flicker. ResizeRedraw repaints the whole client area on resize, because the
        // gradient geometry depends on the size.
        base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        base.SetStyle(ControlStyles.UserPaint, true);
        base.SetStyle(ControlStyles.ResizeRedraw, true);
        base.SetStyle(ControlStyles.DoubleBuffer, true);
        base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        // This creates the components container that Dispose releases later.
        this.InitializeComponent();
        this.m_StartColor = SystemColors.ControlDark;
        this.m_EndColor = SystemColors.ControlLightLight;
        this.m_ColorMode = GradientStyle2.NS;
        this.m_BorderColor = SystemColors.ControlDark;
        this.m_BorderColorLight = SystemColors.ControlLightLight;
        this.m_DrawBorders = true;
        this.m_DrawGlass = true;
        this.m_Style3D = false;
        this.m_GlassText = string.Empty;
    }

    protected override void Dispose(bool disposing)
    {
        // The container is disposed only on an explicit Dispose call. During finalization, other
        // managed objects must not be touched.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
    }

    public Color GetGradientStartColor()
    {
        return this.m_StartColor;
    }

    public void SetGradientStartColor(Color value)
    {
        // Color.Empty resets the color to the default start color instead of being stored, so
        // painting always gets a concrete color.
        if (Color.Empty == value)
        {
            this.m_StartColor = SystemColors.ControlDark;
        }
        else
        {
            this.m_StartColor = value;
        }
        // Refresh invalidates the control and repaints it at once, even when the value did not
        // change.
        base.Refresh();
    }

    public Color GetGradientEndColor()
    {
        return this.m_EndColor;
    }

    public void SetGradientEndColor(Color value)
    {
        // Empty falls back to the default end color, in the same way as the start color.
        if (Color.Empty == value)
        {
            this.m_EndColor = SystemColors.ControlLightLight;
        }
        else
        {
            this.m_EndColor = value;
        }
        base.Refresh();
    }

    public GradientStyle2 GetGradientDirection()
    {
        return this.m_ColorMode;
    }

    public void SetGradientDirection(GradientStyle2 value)
    {
        // Any enum value is accepted here. Values that OnPaint does not map are painted
        // vertically.
        this.m_ColorMode = value;
        base.Refresh();
    }

    public bool GetGammaCorrection()
    {
        return this.m_Style3D;
    }

    public void SetGammaCorrection(bool value)
    {
        // The control repaints only when the value actually changes. The other bool setters follow
        // the same rule.
        if (value != this.m_Style3D)
        {
            this.m_Style3D = value;
            base.Refresh();
        }
    }

    public Color GetBorderDarkColor()
    {
        return this.m_BorderColor;
    }

    public void SetBorderDarkColor(Color value)
    {
        // Empty restores the default dark frame color.
        if (Color.Empty == value)
        {
            this.m_BorderColor = SystemColors.ControlDark;
        }
        else
        {
            this.m_BorderColor = value;
        }
        base.Refresh();
    }

    public Color GetBorderLightColor()
    {
        return this.m_BorderColorLight;
    }

    /// <summary>
    /// Empty restores the default light frame color.
    /// </summary>
    public void SetBorderLightColor(Color value)
    {
        if (Color.Empty == value)
        {
            this.m_BorderColorLight = SystemColors.ControlLightLight;
        }
        else
        {
            this.m_BorderColorLight = value;
        }
        base.Refresh();
    }

    public bool GetOuterBorderVisible()
    {
        return this.m_DrawBorders;
    }

    public void SetOuterBorderVisible(bool value)
    {
        if (value != this.m_DrawBorders)
        {
            this.m_DrawBorders = value;
            base.Refresh();
        }
    }

    public bool GetInnerBorderVisible()
    {
        return this.m_DrawGlass;
    }

    public void SetInnerBorderVisible(bool value)
    {
        if (value != this.m_DrawGlass)
        {
            this.m_DrawGlass = value;
            base.Refresh();
        }
    }

    public string GetCaptionText()
    {
        return this.m_GlassText;
    }

    public void SetCaptionText(string value)
    {
        // The caption is stored exactly as given and is drawn on the next paint.
        this.m_GlassText = value;
        base.Refresh();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics graphicsObj = e.Graphics;
        Rectangle rectangleObj = base.ClientRectangle;

        // A zero-sized client area cannot define a gradient rectangle, so painting stops here, for
        // example while the control is collapsed.
        if ((rectangleObj.Width <= 0) || (rectangleObj.Height <= 0))
        {
            return;
        }

        // rectangleObj ends up as the area inside both frames, inset by one pixel for each frame
        // that is on.
        if (this.m_DrawBorders)
        {
            rectangleObj.Inflate(-1, -1);
        }

        if (this.m_DrawGlass)
        {
            rectangleObj.Inflate(-1, -1);
        }

        // Vertical is the default; it covers NS and any style that is not mapped below.
        LinearGradientMode gradientMode = LinearGradientMode.Vertical;
        switch (this.m_ColorMode)
        {
            case (GradientStyle2.NWSE):
                gradientMode = LinearGradientMode.BackwardDiagonal;
                break;
            case (GradientStyle2.NESW):
                gradientMode = LinearGradientMode.ForwardDiagonal;
                break;
            case (GradientStyle2.WE):
                gradientMode = LinearGradientMode.Horizontal;
                break;
        }
        Color startcolorLocal = this.m_StartColor;
        Color endcolorLocal = this.m_EndColor;
        // The gradient rectangle is inset only for the outer frame. When the inner frame is on,
        // its line is drawn over the gradient's edge pixels.
        Rectangle rect = base.ClientRectangle;

        if (this.m_DrawBorders)
        {
            rect.Inflate(-1, -1);
        }
        // The brush is disposed straight after the fill, so each paint creates a fresh one.
        LinearGradientBrush gradientBrush = new LinearGradientBrush(rect, startcolorLocal, endcolorLocal, gradientMode);
        gradientBrush.GammaCorrection = this.m_Style3D;
        graphicsObj.FillRectangle(gradientBrush, rect);
        gradientBrush.Dispose();

        if (this.m_DrawBorders || this.m_DrawGlass)
        {
            // DrawRectangle covers Width+1 by Height+1 pixels, so removing one keeps each outline
            // inside its area. For a 100x50 client with both frames: rectangleObj (2,2,96,46)
            // becomes (2,2,95,45), then (1,1,97,47) for the light line on pixels 1 to 98, then
            // (0,0,99,49) for the dark line on pixels 0 to 99.
            rectangleObj.Width -= 1;
            rectangleObj.Height -= 1;
            if (this.m_DrawBorders && this.m_DrawGlass)
            {
                rectangleObj.Inflate(1, 1);
                graphicsObj.DrawRectangle(new Pen(this.m_BorderColorLight, 1f), rectangleObj);
                rectangleObj.Inflate(1, 1);
                graphicsObj.DrawRectangle(new Pen(this.m_BorderColor, 1f), rectangleObj);
            }
            else
            {
                // With only one frame on, the rectangle is inflated once and lands on the
                // outermost pixels, for example (0,0,99,49) on a 100x50 client. It uses the light
                // color when only the inner frame is on and the dark color when only the outer
                // frame is on.
                if (this.m_DrawGlass)
                {
                    rectangleObj.Inflate(1, 1);
                    graphicsObj.DrawRectangle(new Pen(this.m_BorderColorLight, 1f), rectangleObj);
                }
                else
                {
                    rectangleObj.Inflate(1, 1);
                    graphicsObj.DrawRectangle(new Pen(this.m_BorderColor, 1f), rectangleObj);
                }
            }
        }

        // The caption uses ForeColor and Font. It is centered both ways inside the gradient
        // rectangle and cut with an ellipsis when it does not fit.
        using (Brush brush = new SolidBrush(this.ForeColor))
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            graphicsObj.DrawString(this.m_GlassText, this.Font, brush, rect, format);
        }
    }

    public Color GetBaseBackColor()
    {
        // This reads the value inherited from Panel directly.
        return base.BackColor;
    }

    public void SetBaseBackColor(Color value)
    {
    }

    public Image GetBaseBackgroundImage()
    {
        return base.BackgroundImage;
    }

    public void SetBaseBackgroundImage(Image value)
    {
    }

    public ImageLayout GetBaseBackgroundImageLayout()
    {
        return base.BackgroundImageLayout;
    }

    public void SetBaseBackgroundImageLayout(ImageLayout value)
    {
    }

    /// <summary>
    /// This is a lock-free add. It combines the handler with a snapshot of the list, and
    /// CompareExchange stores the result only if the field still holds that snapshot. Otherwise it
    /// retries with the list that was returned, so concurrent adds are not lost.
    /// </summary>
    public void AddBaseBackColorChanged(EventHandler value)
    {
        System.EventHandler snapshot;
        EventHandler current = this.backColorChanged;

        do
        {
            snapshot = current;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(snapshot, value);
            current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(
                                ref this.backColorChanged,
                                combined,
                                snapshot);
        }
        while (current != snapshot);
    }

    /// <summary>
    /// This uses the same loop with Delegate.Remove. Removing a handler that is not in the list
    /// leaves the list unchanged, and removing the last handler leaves the field null.
    /// </summary>
    public void RemoveBaseBackColorChanged(EventHandler value)
    {
        System.EventHandler snapshot;
        EventHandler current = this.backColorChanged;

        do
        {
            snapshot = current;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Remove(snapshot, value);
            current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(
                                ref this.backColorChanged,
                                combined,
                                snapshot);
        }
        while (current != snapshot);
    }

    /// <summary>
    /// This uses the same compare-and-swap add for the background image handler list.
    /// </summary>
    public void AddBaseBackgroundImageChanged(EventHandler value)
    {
        System.EventHandler snapshot;
        EventHandler current = this.backgroundImageChanged;

        do
        {
            snapshot = current;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(snapshot, value);
            current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(
                                ref this.backgroundImageChanged,
                                combined,
                                snapshot);
        }
        while (current != snapshot);
    }

    /// <summary>
    /// This uses the same compare-and-swap remove for the background image handler list.
    /// </summary>
    public void RemoveBaseBackgroundImageChanged(EventHandler value)
    {
        System.EventHandler snapshot;
        EventHandler current = this.backgroundImageChanged;

        do
        {
            snapshot = current;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Remove(snapshot, value);
            current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(
                                ref this.backgroundImageChanged,
                                combined,
                                snapshot);
        }
        while (current != snapshot);
    }

    /// <summary>
    /// This uses the same compare-and-swap add for the background image layout handler list.
    /// </summary>
    public void AddBaseBackgroundImageLayoutChanged(EventHandler value)
    {
        System.EventHandler snapshot;
        EventHandler current = this.backgroundImageLayoutChanged;

        do
        {
            snapshot = current;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(snapshot, value);
            current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(
                                ref this.backgroundImageLayoutChanged,
                                combined,
                                snapshot);
        }
        while (current != snapshot);
    }

    /// <summary>
    /// This uses the same compare-and-swap remove for the background image layout handler list.
    /// </summary>
    public void RemoveBaseBackgroundImageLayoutChanged(EventHandler value)
    {
        System.EventHandler snapshot;
        EventHandler current = this.backgroundImageLayoutChanged;

        do
        {
            snapshot = current;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Remove(snapshot, value);
            current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(
                                ref this.backgroundImageLayoutChanged,
                                combined,
                                snapshot);
        }
        while (current != snapshot);
    }

    protected override void OnBackColorChanged(EventArgs e)
    {
    }

    protected override void OnBackgroundImageChanged(EventArgs e)
    {
    }

    protected override void OnBackgroundImageLayoutChanged(EventArgs e)
    {
    }
}
