/*
 * Typed wrapper over CollectionBase for TileItem entries, read by the calendar control's
 * ApplyEntries. Each method passes straight to the base List and casts the result on read.
 */
using System;
using System.Collections;
using System.Reflection;

[DefaultMember("Item")]
internal sealed class EntryCollection : CollectionBase {
    public EntryCollection() {
    }

    public TileItem GetEntry(int index) {
        return (TileItem) base.List[index];
    }

    public TileItem AddEntry(TileItem entry) {
        base.List.Add(entry);
        return entry;
    }

    /// <summary>
    /// Throws before adding anything when the array is null; otherwise adds the entries in array
    /// order through AddEntry.
    /// </summary>
    public void AddEntries(TileItem[] entries) {
        if (entries == null) {
            throw new ArgumentNullException(EmbeddedStrings.LookupString(-896215730));
        }
        foreach (TileItem entry in entries) {
            this.AddEntry(entry);
        }
    }

    public void RemoveEntry(TileItem entry) {
        base.List.Remove(entry);
    }

    public int IndexOfEntry(TileItem entry) {
        return base.List.IndexOf(entry);
    }

    public void InsertEntry(int index, TileItem entry) {
        TileItem item = entry;
        base.List.Insert(index, item);
    }

    public bool ContainsEntry(TileItem entry) {
        return base.List.Contains(entry);
    }
}
