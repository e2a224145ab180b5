using System;

internal sealed class SearchRecordHelper
{

    public SearchRecordHelper()
	{
	}


    /// <summary>
    /// Gets the first field of a record
    /// </summary>		
    /// <param name="record">The record object</param>
    /// <returns>The first field, or an empty string if the object is no record</returns>        
    internal static string ReadFirstField(object record)
    {
        string title = String.Empty;

        // Compares the exact runtime type; a null record throws NullReferenceException rather than
        // yielding an empty string.
        if (record.GetType() == typeof(SearchRecord))
        {
            SearchRecord searchRecord = (SearchRecord)record;
            title = searchRecord.GetTitle();
        }

        return title;
    }


    /// <summary>
    /// Casts an object to a record
    /// </summary>		
    /// <param name="record">The record object</param>
    /// <returns>The record, or null if the object is no record</returns>        
    internal static SearchRecord ReadRecord(object record)
    {
        // These locals only satisfy the out arguments; their values are discarded and only the
        // returned record matters.
        string title = String.Empty;
        string author = String.Empty;
        string summary = String.Empty;
        string path = String.Empty;
        string owner = String.Empty;
        string status = String.Empty;
        string note = String.Empty;

        return ReadAllFields(record,
         out title,
         out author,
         out summary,
         out path,
         out owner,
         out status,
         out note);
    }

    /// <summary>
    /// Reads all seven fields of a record
    /// </summary>		
    /// <param name="record">The record object</param>
    /// <returns>The record, or null if the object is no record</returns>
    internal static SearchRecord ReadAllFields(object record,
        out string title,
        out string author,
        out string summary,
        out string path,
        out string owner,
        out string status,
        out string note)
    {
        // Every out value starts empty so a non-record object yields seven empty strings and a
        // null result.
        SearchRecord result = null;
        title = String.Empty;
        author = String.Empty;
        summary = String.Empty;
        path = String.Empty;
        owner = String.Empty;
        status = String.Empty;
        note = String.Empty;

        // Exact type match, so a null record throws here instead of returning null.
        if (record.GetType() == typeof(SearchRecord))
        {


            // The same instance is returned, not a copy, so changes through it affect the caller's
            // object.
            result = (SearchRecord)record;
            title = result.GetTitle();
            author = result.GetAuthor();
            summary = result.GetSummary();
            path = result.GetPath();
            owner = result.GetOwner();
            status = result.GetStatus();
            note = result.GetNote();
        }

        return result;
    }
}
