/// <summary>
/// Event data carrying one ListEntry, which is null until internal code assigns the field.
/// </summary>
internal sealed class RecordEventArgs : System.EventArgs {
    internal ListEntry record;
    public RecordEventArgs() {
        this.record = null;
    }

    public ListEntry
    GetRecord() {
        return this.record;
    }
}
