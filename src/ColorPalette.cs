/// <summary>
/// Holds named static colors and two helpers that derive lighter or darker opaque variants of a
/// color; CalendarControl3 uses Brighten on its header colors to make the gradient tops. The fields
/// are static and writable, so assigning one changes the value for every later reader.
/// </summary>
internal sealed class ColorPalette
{
    public ColorPalette()
    {
    }
    public static System.Drawing.Color PaleRedBackground = System.Drawing.Color.FromArgb(255, 239, 239);
    public static System.Drawing.Color RedText = System.Drawing.Color.Red;
    public static System.Drawing.Color PaleBlueBackground = System.Drawing.Color.FromArgb(239, 239, 255);
    public static System.Drawing.Color BlueText = System.Drawing.Color.Blue;
    public static System.Drawing.Color PaleRedAltBackground = System.Drawing.Color.FromArgb(255, 239, 239);
    public static System.Drawing.Color RedAltText = System.Drawing.Color.Red;
    public static System.Drawing.Color WhiteBackground = System.Drawing.Color.FromArgb(255, 255, 255);
    public static System.Drawing.Color BlackText = System.Drawing.Color.Black;
    public static System.Drawing.Color LightGrayBackground = System.Drawing.Color.FromArgb(239, 239, 239);
    public static System.Drawing.Color SilverGray = System.Drawing.Color.FromArgb(192, 192, 192);
    public static System.Drawing.Color PaleYellowBackground = System.Drawing.Color.FromArgb(255, 255, 239);
    public static System.Drawing.Color OliveShadow = System.Drawing.Color.FromArgb(96, 96, 0);
    public static System.Drawing.Color LightBluePressed = System.Drawing.Color.FromArgb(128, 128, 255);
    public static System.Drawing.Color WhiteTextColor = System.Drawing.Color.White;
    public static System.Drawing.Color RosyRed = System.Drawing.Color.FromArgb(255, 128, 128);
    public static System.Drawing.Color WhiteForeColor = System.Drawing.Color.White;
    public static System.Drawing.Color GrayBackground = System.Drawing.Color.FromArgb(128, 128, 128);
    public static System.Drawing.Color WhiteAltForeColor = System.Drawing.Color.White;
    public static System.Drawing.Color PaleLavender = System.Drawing.Color.FromArgb(231, 231, 255);
    public static System.Drawing.Color BlueAltText = System.Drawing.Color.Blue;
    public static System.Drawing.Color PaleRoseBackground = System.Drawing.Color.FromArgb(255, 231, 231);
    public static System.Drawing.Color RedAccent = System.Drawing.Color.Red;
    public static System.Drawing.Color PaleGrayBackground = System.Drawing.Color.FromArgb(231, 231, 231);
    public static System.Drawing.Color BlackAltText = System.Drawing.Color.Black;
    /// <summary>
    /// Scales each channel by 1.5, rounds with Convert.ToInt32 and caps the result at 255. Alpha is
    /// dropped, so the result is opaque. Example: RosyRed (255,128,128) becomes (255,192,192), and
    /// GrayBackground (128,128,128) becomes (192,192,192).
    /// </summary>
    internal static System.Drawing.Color Brighten(System.Drawing.Color color)
    {
        int r = color.R;
        int g = color.G;
        int b = color.B;
        int r2 = System.Convert.ToInt32(r * 1.5f);
        int g2 = System.Convert.ToInt32(g * 1.5f);
        int b2 = System.Convert.ToInt32(b * 1.5f);
        int limit = 255;
        r2 = Clamp(r2, limit);
        g2 = Clamp(g2, limit);
        b2 = Clamp(b2, limit);
        System.Drawing.Color result = System.Drawing.Color.FromArgb(r2, g2, b2);
        return result;
    }
    /// <summary>
    /// Divides each channel by 3 with integer division, so fractions are truncated: (128,128,255)
    /// becomes (42,42,85). The result is opaque.
    /// </summary>
    internal static System.Drawing.Color Dim(System.Drawing.Color color)
    {
        int r = color.R;
        int g = color.G;
        int b = color.B;
        int r2 = r / 3;
        int g2 = g / 3;
        int b2 = b / 3;
        System.Drawing.Color result = System.Drawing.Color.FromArgb(r2, g2, b2);
        return result;
    }
    /// <summary>
    /// Caps only the upper end. No lower bound is needed because the inputs are byte channels
    /// multiplied by 1.5, which are never negative.
    /// </summary>
    private static int Clamp(int value, int limit) 
    {
        if (limit < value)
        {
            return limit;
        }
        return value;
    }
} 
