/*
 * A plain holder for an index, title, description, tag, value, label, rank and DataRow, exposed
 * through get and set methods with no checks. Index and rank start at -1, and the three strings
 * start empty.
 */
using System.Data;

internal sealed class ListEntry2 {
    private int index;
    private string title;
    private string description;
    private object tag;
    private object value;
    private string label;
    private int rank;
    private DataRow row;

    /// <summary>
    /// Tag, value and row are left null here, so they stay null until their setters are called; the
    /// strings stay empty rather than null until a setter stores something else.
    /// </summary>
    public ListEntry2() {
        this.index = -1;
        this.title = string.Empty;
        this.description = string.Empty;
        this.label = string.Empty;
        this.rank = -1;
    }

    public int GetIndex() {
        return this.index;
    }

    public void SetIndex(int value) {
        this.index = value;
    }

    public string GetTitle() {
        return this.title;
    }

    public void SetTitle(string value) {
        this.title = value;
    }

    public string GetDescription() {
        return this.description;
    }

    public void SetDescription(string value) {
        this.description = value;
    }

    public object GetTag() {
        return this.tag;
    }

    public void SetTag(object value) {
        this.tag = value;
    }

    public object GetValue() {
        return this.value;
    }

    public void SetValue(object value) {
        this.value = value;
    }

    public string GetLabel() {
        return this.label;
    }

    public void SetLabel(string value) {
        this.label = value;
    }

    public int GetRank() {
        return this.rank;
    }

    public void SetRank(int value) {
        this.rank = value;
    }

    public DataRow GetRow() {
        return this.row;
    }

    public void SetRow(DataRow value) {
        this.row = value;
    }
}
