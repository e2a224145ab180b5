internal class TileListView : SortableListView
{
}
