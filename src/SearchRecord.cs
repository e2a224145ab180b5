using System;

/// <summary>
/// Mutable holder for seven text fields, each starting as an empty string.
/// </summary>
internal sealed class SearchRecord
{
    string title;
    string author;
    string summary;
    string path;
    string owner;
    string status;
    string note;


    /// <summary>
    /// Fields start empty so readers see an empty string rather than null until a setter runs.
    /// </summary>
    internal SearchRecord()
    {
        title = String.Empty;
        author = String.Empty;
        summary = String.Empty;
        path = String.Empty;
        owner = String.Empty;

        status = String.Empty;
        note = String.Empty;
    }

    /// <summary>
    /// Gets the first field
    /// </summary>
    public string GetTitle()
    {
        return title;
    }

    /// <summary>
    /// Sets the first field
    /// </summary>
    public void SetTitle(string value)
    {
        // No check is made here, so a setter can store null and the getter then returns null
        // despite the empty default.
        title = value;
    }

    /// <summary>
    /// Gets the second field
    /// </summary>
    public string GetAuthor()
    {
        return author;
    }

    /// <summary>
    /// Sets the second field
    /// </summary>
    public void SetAuthor(string value)
    {
        author = value;
    }

    /// <summary>
    /// Gets the third field
    /// </summary>
    public string GetSummary()
    {
        return summary;
    }

    /// <summary>
    /// Sets the third field
    /// </summary>
    public void SetSummary(string value)
    {
        summary = value;
    }

    /// <summary>
    /// Gets the fourth field
    /// </summary>
    public string GetPath()
    {
        return path;
    }

    /// <summary>
    /// Sets the fourth field
    /// </summary>
    public void SetPath(string value)
    {
        path = value;
    }

    /// <summary>
    /// Gets the fifth field
    /// </summary>
    public string GetOwner()
    {
        return owner;
    }

    /// <summary>
    /// Sets the fifth field
    /// </summary>
    public void SetOwner(string value)
    {
        owner = value;
    }

    /// <summary>
    /// Gets the sixth field
    /// </summary>
    public string GetStatus()
    {
        return status;
    }

    /// <summary>
    /// Sets the sixth field
    /// </summary>
    public void SetStatus(string value)
    {
        status = value;
    }

    /// <summary>
    /// Gets the seventh field
    /// </summary>
    public string GetNote()
    {
        return this.note;
    }

    /// <summary>
    /// Sets the seventh field
    /// </summary>
    public void SetNote(string value)
    {
        note = value;
    }

}
