internal class FileListView : SortableListView
{
}
