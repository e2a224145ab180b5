using System.Drawing;

/// <summary>
/// Title bar of the tree editors: the gradient panel with a dark outer and a light inner frame,
/// under the names the editors use for them.
/// </summary>
internal class HeaderPanel : GradientPanel2
{
    public void SetBorderColor(Color value)
    {
        this.SetBorderDarkColor(value);
    }

    public void SetInnerBorderColor(Color value)
    {
        this.SetBorderLightColor(value);
    }

    public void SetHighlightColor(Color value)
    {
        this.SetBorderLightColor(value);
    }

    /// <summary>
    /// The panel is always drawn with square corners, which is what both editors ask for.
    /// </summary>
    public void SetRounded(bool value)
    {
    }

    public void SetAutoResize(bool value)
    {
        this.AutoSize = value;
    }
}
