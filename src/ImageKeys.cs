/// <summary>
/// Keys of the three built-in icons in EntryDialog's image list.
/// </summary>
internal static class ImageKeys
{
    internal const string Icon1 = "S1.png";
    internal const string Icon2 = "S2.png";
    internal const string Icon3 = "S3.png";
}
