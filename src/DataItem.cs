/*
 * Holds one item's record as plain fields: name, path, size, created, modified and accessed times,
 * category, author, notes, tag, file attributes and two images. The fields are filled only by the
 * constructor and stay writable within the assembly afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

internal sealed class DataItem
{
    internal String name;
    internal String path;
    internal Decimal size;
    internal DateTime created;
    internal DateTime modified;
    internal DateTime accessed;
    internal String category;
    internal String author;
    internal String notes;
    internal String tag;
    internal System.IO.FileAttributes attributes;
    internal Image thumbnail;
    internal Image icon;

    /// <summary>
    /// Each argument goes straight into its field with no checks, so null strings or images stay
    /// null and the images are shared references, not copies.
    /// </summary>
    internal DataItem(String itemName, String itemPath, Decimal itemSize, DateTime createdOn, DateTime modifiedOn, DateTime accessedOn, String itemCategory, String itemAuthor, String itemNotes, String itemTag, FileAttributes itemAttributes, Image itemThumbnail, Image itemIcon)
    {
        name = itemName;
        path = itemPath;
        size = itemSize;
        created = createdOn;
        modified = modifiedOn;
        accessed = accessedOn;
        category = itemCategory;
        author = itemAuthor;
        notes = itemNotes;
        tag = itemTag;
        attributes = itemAttributes;
        thumbnail = itemThumbnail;
        icon = itemIcon;
    }
}
