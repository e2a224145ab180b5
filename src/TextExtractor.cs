/// <summary>
/// Reads three text values from an object only when it is exactly a TextHolder3, falling back to
/// empty strings otherwise. The single-value accessors and UnpackAll share the same exact-type
/// test, and Unpack forwards to UnpackAll.
/// </summary>
internal sealed class TextExtractor
{
    internal static string FirstText(object o)
    {
        string path = string.Empty;
        // GetType equality matches only the exact type, so an instance of a subclass yields the
        // empty string, and a null argument throws.
        if (o.GetType() == typeof(TextHolder3))
        {
            TextHolder3 holder = (TextHolder3)o;
            path = holder.GetFirstText();
        }
        return path;
    }

    internal static string SecondText(object o)
    {
        string path = string.Empty;
        if (o.GetType() == typeof(TextHolder3))
        {
            TextHolder3 holder = (TextHolder3)o;
            path = holder.GetSecondText();
        }
        return path;
    }

    internal static string ThirdText(object o)
    {
        string path = string.Empty;
        if (o.GetType() == typeof(TextHolder3))
        {
            TextHolder3 holder = (TextHolder3)o;
            path = holder.GetThirdText();
        }
        return path;
    }

    /// <summary>
    /// Only the returned holder is used; the three out values are discarded, and null comes back
    /// when the type does not match.
    /// </summary>
    internal static TextHolder3 Unpack(object o)
    {
        string path = string.Empty;
        string serial = string.Empty;
        string cue = string.Empty;

        return UnpackAll(o, out path, out serial, out cue);
    }

    internal static TextHolder3 UnpackAll(object o, out string path, out string serial, out string cue)
    {
        TextHolder3 fb = null;

        path = string.Empty;
        serial = string.Empty;
        cue = string.Empty;

        if (o.GetType() == typeof(TextHolder3))
        {
            fb = (TextHolder3)o;

            path    = fb.GetFirstText();
            serial  = fb.GetSecondText();
            cue     = fb.GetThirdText();
        }

        return fb;
    }
}
