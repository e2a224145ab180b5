/*
 * Builds an in-memory DataSet of two tables and fills each with a fixed list of rows, where every
 * row pairs a key, an image and a display text. BuildDataSet creates the empty tables with
 * CreateMainTable and CreateSecondaryTable. FillMainRows and FillSecondaryRows then add rows to a
 * table passed in by the caller. Column names and cell values all come from
 * EmbeddedStrings.LookupString, and each fill method looks up the row image in an IconLibrary
 * image list under the same key it stores in the row. The fill methods index columns by name, so
 * they only work on tables that carry the column names created here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

/// <summary>
/// Holds no fields and only static methods, so calls share no state and each call builds new
/// tables, image lists and rows.
/// </summary>
internal sealed class ToolbarDataFactory
{
    #region DataTable objects

    /// <summary>
    /// Main DataSet creation
    /// </summary>
    /// <returns>DataSet</returns>
    internal static DataSet BuildDataSet()
    {
        // Both tables are built before the DataSet so they can be added together in one AddRange
        // call below.
        DataTable mainTable = CreateMainTable();
        DataTable secondaryTable = CreateSecondaryTable();

        DataSet dataSet = new DataSet();
        // The array order fixes the table indexes: the main table is Tables[0] and the secondary
        // table is Tables[1]. Table names must differ, because AddRange throws
        // DuplicateNameException if ModeKey and StateKey give the same name.
        dataSet.Tables.AddRange(new DataTable[] { mainTable, secondaryTable });

        // The returned tables hold columns but no rows; the fill methods have to be called to add
        // data.
        return dataSet;
    }

    /// <summary>
    /// Creation of the main sub-table
    /// </summary>
    /// <returns>Datatable</returns>
    private static DataTable CreateMainTable()
    {
        // Column order here sets the column indexes 0 to 5. Each name must be unique within the
        // table, or Columns.Add throws DuplicateNameException.
        DataTable table = new DataTable(ThemeCatalog.ModeKey);
        // This lookup and the next two name the key, image and text columns. The fill methods pass
        // the same lookup arguments as row indexers, so these calls and those indexers must stay
        // in step.
        table.Columns.Add(EmbeddedStrings.LookupString(-896240674), typeof(string));
        table.Columns.Add(EmbeddedStrings.LookupString(-896240696), typeof(Image));
        table.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
        // Typed bool, so any value stored later must convert to bool. FillMainRows does not set
        // this column, so new rows hold DBNull here.
        table.Columns.Add(EmbeddedStrings.LookupString(-896214854), typeof(bool));
        table.Columns.Add(EmbeddedStrings.LookupString(-896251244), typeof(string));
        // The int column sits at index 5 in this table. FillMainRows leaves it unset, unlike the
        // secondary table, where the fill method numbers it.
        table.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));

        // The table is returned empty and is filled only when the caller passes it to
        // FillMainRows.
        return table;
    }

    /// <summary>
    /// Creation of the secondary sub-table
    /// </summary>
    /// <returns>Datatable</returns>
    private static DataTable CreateSecondaryTable()
    {
        // Reuses four of the main table's column lookups, so the shared columns get the same names
        // in both tables. It has no bool column and no second string column, so the int column
        // moves from index 5 to index 3.
        DataTable table = new DataTable(ThemeCatalog.StateKey);
        table.Columns.Add(EmbeddedStrings.LookupString(-896240674), typeof(string));
        table.Columns.Add(EmbeddedStrings.LookupString(-896240696), typeof(Image));
        table.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
        // FillSecondaryRows writes this column only in its final loop, after all rows are added.
        table.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));

        // The table is returned empty; FillSecondaryRows adds its rows later.
        return table;
    }

    /// <summary>
    /// Fills the main table
    /// </summary>
    /// <param name="handle">Handle passed to the image list builder</param>
    /// <param name="table">Datatable to fill</param>
    /// <returns>DataTable</returns>
    internal static DataTable FillMainRows(nint handle, DataTable table)
    {
        //Get the Username of the person using the computer
        string userName = GetUserName();
        string messagePrefix = userName + EmbeddedStrings.LookupString(-896256848);
        messagePrefix = EmbeddedStrings.LookupString(-896149672);
        // Rows 9 to 12 use this prefix, and rows 5 to 8 use messagePrefix.
        string otherPrefix = EmbeddedStrings.LookupString(-896256076);

        // Create the imagelist
        IconLibrary iconLibrary = new IconLibrary();

        // One image list is built for the call and used by all 18 rows below, each looking up its
        // image by key.
        ImageList images = iconLibrary.BuildImageList(handle);

        // Every row follows the same three steps: store the key, fetch the image under that key,
        // then set the text. Rows are appended, so their order in the table matches the order in
        // this method.
        DataRow row1 = table.NewRow();
        row1[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896146971);
        // The ImageList string indexer returns null when no image has that key, so a key missing
        // from the list gives a row without an image instead of an exception.
        row1[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896146971)];
        row1[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896149685);
        // Columns the row does not set keep their default; no DefaultValue is set on these
        // columns, so that default is DBNull.
        table.Rows.Add(row1);

        DataRow row2 = table.NewRow();
        row2[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896146985);
        row2[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896146985)];
        row2[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896149704);
        table.Rows.Add(row2);

        DataRow row3 = table.NewRow();
        row3[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147002);
        row3[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147002)];
        row3[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896149737);
        table.Rows.Add(row3);

        DataRow row4 = table.NewRow();
        row4[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147018);
        row4[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147018)];
        row4[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896149746);
        table.Rows.Add(row4);

        DataRow row5 = table.NewRow();
        row5[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147034);
        row5[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147034)];
        // Rows 5 to 8 join messagePrefix to four suffixes. Rows 9 to 12 join otherPrefix to the
        // same four suffixes in the same order, so each suffix appears once with each prefix.
        row5[EmbeddedStrings.LookupString(-896206348)] = messagePrefix + EmbeddedStrings.LookupString(-896240000);
        table.Rows.Add(row5);

        DataRow row6 = table.NewRow();
        row6[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147052);
        row6[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147052)];
        row6[EmbeddedStrings.LookupString(-896206348)] = messagePrefix + EmbeddedStrings.LookupString(-896149511);
        table.Rows.Add(row6);

        DataRow row7 = table.NewRow();
        row7[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147851);
        row7[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147851)];
        row7[EmbeddedStrings.LookupString(-896206348)] = messagePrefix + EmbeddedStrings.LookupString(-896149526);
        table.Rows.Add(row7);

        DataRow row8 = table.NewRow();
        row8[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147061);
        row8[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147061)];
        row8[EmbeddedStrings.LookupString(-896206348)] = messagePrefix + EmbeddedStrings.LookupString(-896149547);
        table.Rows.Add(row8);

        DataRow row9 = table.NewRow();
        row9[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147893);
        row9[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147893)];
        // Pairs with row 5: both use the suffix from lookup -896240000. Row 5 puts messagePrefix
        // before it, and this row puts otherPrefix before it.
        row9[EmbeddedStrings.LookupString(-896206348)] = otherPrefix + EmbeddedStrings.LookupString(-896240000);
        table.Rows.Add(row9);

        DataRow row10 = table.NewRow();
        row10[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147907);
        row10[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147907)];
        // Pairs with row 6, which shares the suffix from lookup -896149511.
        row10[EmbeddedStrings.LookupString(-896206348)] = otherPrefix + EmbeddedStrings.LookupString(-896149511);
        table.Rows.Add(row10);

        DataRow row11 = table.NewRow();
        row11[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147962);
        row11[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147962)];
        // Pairs with row 7, which shares the suffix from lookup -896149526.
        row11[EmbeddedStrings.LookupString(-896206348)] = otherPrefix + EmbeddedStrings.LookupString(-896149526);
        table.Rows.Add(row11);

        DataRow row12 = table.NewRow();
        row12[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147952);
        row12[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147952)];
        // Pairs with row 8, which shares the suffix from lookup -896149547, and closes the
        // prefixed group.
        row12[EmbeddedStrings.LookupString(-896206348)] = otherPrefix + EmbeddedStrings.LookupString(-896149547);
        table.Rows.Add(row12);

        DataRow row13 = table.NewRow();
        row13[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147776);
        row13[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147776)];
        // Rows 13 to 18 go back to a single lookup for the text, with no prefix.
        row13[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896149558);
        table.Rows.Add(row13);

        DataRow row14 = table.NewRow();
        row14[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147787);
        row14[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147787)];
        row14[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896149593);
        table.Rows.Add(row14);

        DataRow row15 = table.NewRow();
        row15[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147803);
        row15[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147803)];
        row15[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896149610);
        table.Rows.Add(row15);

        DataRow row16 = table.NewRow();
        row16[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147824);
        row16[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147824)];
        row16[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896149629);
        table.Rows.Add(row16);

        DataRow row17 = table.NewRow();
        row17[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147839);
        row17[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147839)];
        row17[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150406);
        table.Rows.Add(row17);

        DataRow row18 = table.NewRow();
        row18[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896147827);
        row18[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896147827)];
        row18[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150421);
        table.Rows.Add(row18);

        // Returns the same table instance the caller passed in, now holding 18 more rows. Only the
        // key, image and text columns are set.
        return table;
    }

    /// <summary>
    /// Fills the secondary table
    /// </summary>
    /// <param name="handle">Handle passed to the image list builder</param>
    /// <param name="table">Datatable to fill</param>
    /// <returns>DataTable</returns>
    internal static DataTable FillSecondaryRows(nint handle, DataTable table)
    {
        // A new IconLibrary is made for each call, so nothing from FillMainRows is reused here.
        IconLibrary iconLibrary = new IconLibrary();

        // Uses BuildCombinedImageList instead of the BuildImageList call in FillMainRows, so the
        // row keys below must exist in this list for their images to resolve.
        ImageList images = iconLibrary.BuildCombinedImageList(handle);

        // Same three steps per row as in FillMainRows. Every text here comes from a single lookup,
        // with no prefix.
        DataRow row1 = table.NewRow();
        row1[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149131);
        row1[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149131)];
        row1[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150462);
        // Rows are appended, so their positions follow this code order. The numbering loop at the
        // end relies on that order.
        table.Rows.Add(row1);

        DataRow row2 = table.NewRow();
        row2[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149146);
        row2[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149146)];
        row2[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150475);
        table.Rows.Add(row2);

        DataRow row3 = table.NewRow();
        row3[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149167);
        row3[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149167)];
        row3[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150496);
        table.Rows.Add(row3);

        DataRow row4 = table.NewRow();
        row4[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149156);
        row4[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149156)];
        row4[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150511);
        table.Rows.Add(row4);

        DataRow row5 = table.NewRow();
        row5[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149170);
        row5[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149170)];
        row5[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150528);
        table.Rows.Add(row5);

        DataRow row6 = table.NewRow();
        row6[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149186);
        row6[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149186)];
        row6[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150287);
        table.Rows.Add(row6);

        DataRow row7 = table.NewRow();
        row7[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148783);
        row7[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148783)];
        row7[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150292);
        table.Rows.Add(row7);

        DataRow row8 = table.NewRow();
        row8[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149387);
        row8[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149387)];
        row8[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150329);
        table.Rows.Add(row8);

        DataRow row9 = table.NewRow();
        row9[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149397);
        row9[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149397)];
        row9[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150368);
        table.Rows.Add(row9);

        DataRow row10 = table.NewRow();
        row10[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149247);
        row10[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149247)];
        row10[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150393);
        // Each key lookup must be unique within the image list for the row to get its own image. A
        // repeated key would give two rows the same image.
        table.Rows.Add(row10);

        DataRow row11 = table.NewRow();
        row11[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149229);
        row11[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149229)];
        row11[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150146);
        table.Rows.Add(row11);

        DataRow row12 = table.NewRow();
        row12[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148789);
        row12[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148789)];
        row12[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150187);
        table.Rows.Add(row12);

        DataRow row13 = table.NewRow();
        row13[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148804);
        row13[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148804)];
        row13[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150214);
        table.Rows.Add(row13);

        DataRow row14 = table.NewRow();
        row14[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148841);
        row14[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148841)];
        row14[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150241);
        table.Rows.Add(row14);

        DataRow row15 = table.NewRow();
        row15[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148854);
        row15[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148854)];
        row15[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150022);
        table.Rows.Add(row15);

        DataRow row16 = table.NewRow();
        row16[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148616);
        row16[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148616)];
        row16[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150053);
        table.Rows.Add(row16);

        DataRow row17 = table.NewRow();
        row17[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148487);
        row17[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148487)];
        row17[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896213239);
        table.Rows.Add(row17);

        DataRow row18 = table.NewRow();
        row18[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896149003);
        row18[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896149003)];
        row18[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150084);
        table.Rows.Add(row18);

        DataRow row19 = table.NewRow();
        row19[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148710);
        row19[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148710)];
        row19[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150125);
        // The rows from here to the end use the same pattern and are numbered by the loop below
        // like all the others.
        table.Rows.Add(row19);

        DataRow row20 = table.NewRow();
        row20[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896248587);
        row20[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896248587)];
        row20[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896149414);
        table.Rows.Add(row20);

        DataRow row21 = table.NewRow();
        row21[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148503);
        row21[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148503)];
        row21[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896149454);
        table.Rows.Add(row21);

        DataRow row22 = table.NewRow();
        row22[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148561);
        row22[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148561)];
        row22[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150132);
        table.Rows.Add(row22);

        DataRow row23 = table.NewRow();
        row23[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148549);
        row23[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148549)];
        row23[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150935);
        table.Rows.Add(row23);

        DataRow row24 = table.NewRow();
        row24[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148544);
        row24[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148544)];
        row24[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896150970);
        table.Rows.Add(row24);

        DataRow row25 = table.NewRow();
        row25[EmbeddedStrings.LookupString(-896240674)] = EmbeddedStrings.LookupString(-896148579);
        row25[EmbeddedStrings.LookupString(-896240696)] = images.Images[EmbeddedStrings.LookupString(-896148579)];
        row25[EmbeddedStrings.LookupString(-896206348)] = EmbeddedStrings.LookupString(-896151007);
        // This is the 25th and last fixed row added.
        table.Rows.Add(row25);


        // Numbers the rows after all rows are added, by walking every row the table holds,
        // including any rows it held before this call.
        for (int index = 0; index < table.Rows.Count; index++)
        {
            // Rows are read by position, so the number written is the row's current index in the
            // table.
            DataRow row = table.Rows[index];
            // Writes the zero-based position into the int column. With an empty table passed in,
            // the 25 rows get 0 to 24. With 3 rows already present, those get 0 to 2 and the new
            // rows get 3 to 27.
            row[EmbeddedStrings.LookupString(-896206356)] = index;
        }

        // Returns the same table instance it was given, with rows added and numbered.
        return table;
    }

    /// <summary>
    /// Returns the account name from Environment.UserName. FillMainRows calls it when building
    /// messagePrefix.
    /// </summary>
    internal static string GetUserName()
    {
        // Environment.UserName gives the name of the user the current thread runs as, without a
        // domain part.
        return System.Environment.UserName;
    }
    #endregion
}
