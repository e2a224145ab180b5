namespace Man.Windows.Tools
{
    internal class FileSystemSearcherInfoCollection
    {
    }
}
