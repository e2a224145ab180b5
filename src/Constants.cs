/// <summary>
/// Column names of the file-list table (FileListStorage), its line break, and a title suffix.
/// </summary>
internal static class Constants
{
    internal const string ClipboardColumnIsFileNameComment = "IsFileNameComment";
    internal const string ClipboardColumnContentsName = "Contents";
    internal const string ClipboardColumnExistFileName = "ExistFileName";
    internal const string CRLF = "\r\n";

    // Shown text only.
    internal const string ClipboardFilePrefix = "_ClipboardFilePrefix";
}
