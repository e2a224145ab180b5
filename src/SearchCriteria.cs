/*
 * Holds the settings and results of one file-system search: a root path, name and exclude
 * patterns, a depth limit, an entry kind, a matched item and a result collection. Code in the same
 * assembly sets the internal fields directly, and the public getters read them back.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using Man.Windows.Tools;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Windows.Forms;

internal sealed class SearchCriteria
{
    internal FileSystemInfo fileInfo;


    internal FileSystemSearcherInfoCollection searchResults;
    internal EntryKind searchType;

    internal string namePattern;
    internal string excludePattern;

    internal int maxDepth;

    internal string rootPath;

    internal string lastError;

    /// <summary>
    /// searchResults is left null here, so GetSearchResults returns null until something assigns
    /// it.
    /// </summary>
    public SearchCriteria()
    {
        this.rootPath = string.Empty;
        this.namePattern = string.Empty;
        this.excludePattern = string.Empty;
        this.maxDepth = -1;
        this.fileInfo = null;
        this.searchType = EntryKind.pUPLOADFLAG_REGULAR;
        this.lastError = null;
    }

    public FileSystemInfo GetFileInfo()
    {
        return this.fileInfo;
    }

    public FileSystemSearcherInfoCollection GetSearchResults()
    {
        return this.searchResults;
    }

    public EntryKind GetSearchType()
    {
        return this.searchType;
    }

    public String GetExcludePattern()
    {
        return this.excludePattern;
    }

    public String GetNamePattern()
    {
        return this.namePattern;
    }

    public int GetMaxDepth()
    {
        return this.maxDepth;
    }

    public string GetRootPath()
    {
        return this.rootPath;
    }

    /// <summary>
    /// Returns the same root path as GetRootPath.
    /// </summary>
    public String GetBasePath()
    {
        return this.rootPath;
    }

  
}
