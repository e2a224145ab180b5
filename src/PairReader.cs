/// <summary>
/// Reads the TextPair that a tree node keeps in its Tag; a Tag of another type throws.
/// </summary>
internal static class PairReader
{
    internal static TextPair CastPair(object tag)
    {
        return (TextPair)tag;
    }

    internal static string GetPrimaryText(object tag)
    {
        return CastPair(tag).GetPrimary();
    }

    internal static string GetSecondaryText(object tag)
    {
        return CastPair(tag).GetSecondary();
    }

    internal static void ExtractPair(object tag, out string primary, out string secondary)
    {
        TextPair pair = CastPair(tag);
        primary = pair.GetPrimary();
        secondary = pair.GetSecondary();
    }
}
