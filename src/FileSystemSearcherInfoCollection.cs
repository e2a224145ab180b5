namespace Man.Windows.Tools
{
    /// <summary>
    /// The entries a file search found, in the order they were added.
    /// </summary>
    internal class FileSystemSearcherInfoCollection : System.Collections.CollectionBase
    {
        internal SearchCriteria GetItem(int index)
        {
            return (SearchCriteria)this.List[index];
        }

        internal void Add(SearchCriteria item)
        {
            this.List.Add(item);
        }
    }
}
