/// <summary>
/// The event handler types that the program's files use and no file declares.
/// </summary>

internal delegate void ActionEventHandler(object sender, ListItemEventArgs e);
internal delegate void AnchorEventHandler(object sender, NodeEventArgs e);
internal delegate void ArchiveEventHandler(object sender, TextHolder e);
internal delegate void BoundsEventHandler(object sender, System.EventArgs e);
internal delegate void BufferEventHandler(object sender, System.EventArgs e);
internal delegate void ElementEventHandler(object sender, ListViewItemArgs e);
internal delegate void EntryEventHandler(object sender, ListItemEventArgs2 e);
internal delegate void ErrorEventHandler(object sender, System.EventArgs e);
internal delegate void EventQueueHandler(object sender, System.EventArgs e);
internal delegate void ExecuteEventHandler(object sender, TreeNodeInfo2 e);
internal delegate void ExportEventHandler(object sender, ColorEventArgs e);
internal delegate void FileEventHandler(object sender, ListItemState e);
internal delegate void FormEventHandler(object sender, CommandEventArgs e);
internal delegate void HeaderEventHandler(object sender, System.EventArgs e);
internal delegate void HighlightEventHandler(object sender, System.EventArgs e);
internal delegate void HyperlinkEventHandler(object sender, ListItemEventArgs3 e);
internal delegate void ItemEventHandler(object sender, System.EventArgs e);
internal delegate void JobEventHandler(object sender, ValueEventArgs e);
internal delegate void JumpEventHandler(object sender, System.EventArgs e);
internal delegate void LinkEventHandler(object sender, System.EventArgs e);
internal delegate void ListEventHandler(object sender, System.EventArgs e);
internal delegate void LoadEventHandler(object sender, System.EventArgs e);
internal delegate void MessageEventHandler(object sender, FontChangedEventArgs e);
internal delegate void NodeEventHandler(object sender, System.EventArgs e);
internal delegate void OptionEventHandler(object sender, RecordEventArgs e);
internal delegate void PathEventHandler(object sender, TextPayloadEventArgs e);
internal delegate void ProgressEventHandler(object sender, System.EventArgs e);
internal delegate void PropertyEventHandler(object sender, TextHolder2 e);
internal delegate void QueryEventHandler(object sender, TreeNodeEventArgs e);
internal delegate void RefreshEventHandler(object sender, EntryInfo e);
internal delegate void RegionEventHandler(object sender, TimestampEventArgs e);
internal delegate void RenameEventHandler(object sender, System.EventArgs e);
internal delegate void RequestEventHandler(object sender, TimedValueEventArgs e);
internal delegate void ResultEventHandler(object sender, TreeNodeInfo e);
internal delegate void ScanEventHandler(object sender, TextEventArgs2 e);
internal delegate void SelectionEventHandler(object sender, TreeNodeEventArgs2 e);
internal delegate void ValueEventHandler(object sender, TreeNodeState e);
