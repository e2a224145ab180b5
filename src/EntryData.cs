/*
 * Holds one entry's name, start and end dates, path and notes as strings, each starting empty
 * rather than null.
 */
using System.Windows.Forms;
using System.IO;

internal sealed class EntryData
{
internal string Name;
internal string StartDate;
internal string EndDate;
internal string Path;
internal string Notes;

internal EntryData()
{
this.Name = string.Empty;
this.StartDate = string.Empty;
this.EndDate = string.Empty;
this.Path = string.Empty;
this.Notes = string.Empty;
}
}
