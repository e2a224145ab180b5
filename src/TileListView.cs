/// <summary>
/// List view that shows its rows as tiles in groups.
/// </summary>
internal class TileListView : SortableListView
{
}
