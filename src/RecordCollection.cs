/// <summary>
/// Typed list of ListEntry items on CollectionBase. Each method casts or forwards to the inner
/// List, so index, null and duplicate handling are those of CollectionBase.
/// </summary>
[System.Reflection.DefaultMember("Item")]
internal sealed class RecordCollection : System.Collections.CollectionBase {
    public RecordCollection()
      {
      }

    public ListEntry
    GetAt(int index) {
      return (ListEntry)this.List[index];
    }

    public ListEntry
    Add(ListEntry value)
      {
        this.List.Add(value);
        return value;
      }

    public void
    AddRange(ListEntry[] values)
      {
        // A null array is rejected before anything is added. If a later entry fails in Add, the
        // earlier entries stay in the list.
        if (values == null) {
          throw new System.ArgumentNullException("values");
        }
        
        foreach (ListEntry entry in values)
          this.Add(entry);
      }

    public void
    Remove(ListEntry value) {
      this.List.Remove(value);
    }

    public int
    IndexOf(ListEntry value) {
      return this.List.IndexOf(value);
    }

    public void
    Insert(int index, ListEntry value)
      {
        ListEntry entry = value;
        this.List.Insert(index, entry);
      }

    public bool
    Contains(ListEntry value) {
      return this.List.Contains(value);
    }
}
