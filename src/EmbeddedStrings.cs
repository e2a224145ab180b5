/// <summary>
/// Stand-in for the program's hidden string table, which is not in the repository: each id gives
/// a distinct placeholder made from the id. Nothing is decoded.
/// </summary>
internal static class EmbeddedStrings
{
    public static string LookupString(int id)
    {
        return "_" + (uint)id;
    }
}
