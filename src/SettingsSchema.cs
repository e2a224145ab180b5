using System;
using System.Data;
using System.Drawing;

/// <summary>
/// The settings document kept in the user's application-data folder: three tables, the main
/// window's state (ScreenKey, one row), the options (TokenKey, one row) and the tool windows
/// (LocaleRegion, one row per window). Creates it with its defaults, checks a loaded one and fills
/// in what a loaded one lacks.
/// </summary>
internal static class SettingsSchema
{
    // Columns of the options row (TokenKey), as SettingsForm writes them and EntryOptions reads them.
    internal const string SettingsColumn01 = "SettingsColumn01";
    internal const string SettingsColumn02 = "SettingsColumn02";
    internal const string SettingsColumn03 = "SettingsColumn03";
    internal const string SettingsColumn04 = "SettingsColumn04";
    internal const string SettingsColumn05 = "SettingsColumn05";
    internal const string SettingsColumn06 = "SettingsColumn06";
    internal const string SettingsColumn07 = "SettingsColumn07";
    internal const string SettingsColumn08 = "SettingsColumn08";
    internal const string SettingsColumn09 = "SettingsColumn09";
    internal const string SettingsColumn10 = "SettingsColumn10";
    internal const string SettingsColumn11 = "SettingsColumn11";
    internal const string SettingsColumn12 = "SettingsColumn12";
    internal const string SettingsColumn13 = "SettingsColumn13";
    internal const string SettingsColumn14 = "SettingsColumn14";
    internal const string SettingsColumn15 = "SettingsColumn15";
    internal const string SettingsColumn16 = "SettingsColumn16";
    internal const string SettingsColumn17 = "SettingsColumn17";
    internal const string SettingsColumn18 = "SettingsColumn18";
    internal const string SettingsColumn19 = "SettingsColumn19";
    internal const string SettingsColumn20 = "SettingsColumn20";
    internal const string SettingsColumn21 = "SettingsColumn21";
    internal const string SettingsColumn22 = "SettingsColumn22";
    internal const string SettingsColumn23 = "SettingsColumn23";
    internal const string SettingsColumn24 = "SettingsColumn24";
    internal const string SettingsColumn25 = "SettingsColumn25";
    internal const string SettingsColumn26 = "SettingsColumn26";
    internal const string SettingsColumn27 = "SettingsColumn27";
    internal const string SettingsColumn28 = "SettingsColumn28";
    internal const string SettingsColumn29 = "SettingsColumn29";
    internal const string SettingsColumn30 = "SettingsColumn30";
    internal const string SettingsColumn31 = "SettingsColumn31";
    internal const string SettingsColumn32 = "SettingsColumn32";
    internal const string SettingsColumn33 = "SettingsColumn33";
    internal const string SettingsColumn34 = "SettingsColumn34";
    internal const string SettingsColumn35 = "SettingsColumn35";
    internal const string SettingsColumn36 = "SettingsColumn36";
    internal const string SettingsColumn37 = "SettingsColumn37";

    /// <summary>
    /// A new settings document: every column with its default, and one row in ScreenKey and in
    /// TokenKey (both are read as Rows[0]); LocaleRegion starts without rows.
    /// </summary>
    internal static DataSet CreateDefaultDataSet()
    {
        DataSet dataSet = new DataSet();
        DataTable screenTable = dataSet.Tables.Add(ThemeCatalog.ScreenKey);
        DataTable optionTable = dataSet.Tables.Add(ThemeCatalog.TokenKey);
        DataTable windowTable = dataSet.Tables.Add(ThemeCatalog.LocaleRegion);
        // The main window's state, written on close and read back on start. The viewer zoom level
        // and the small view toolbar are read but nothing writes them, so they keep their names.
        AddColumns(screenTable, new object[]
        {
            -896257879, 40, -896257860, 40, -896257897, 1000, -896237570, 700, -896257917, 0,
            -896257679, string.Empty, -896257690, string.Empty, -896258904, false, -896258918, false,
            -896258713, 100, -896258750, 100, -896258754, 400, -896258794, false, -896258807, 160,
            "viewerzoomlevel", 100,
            -896258617, 0, -896258632, 0, -896258304, 192, -896258065, 216, -896259464, 0,
            -896259502, 100, -896259515, 100, -896259521, 400, -896259567, 300, -896259574, 0,
            -896257702, 240, -896257541, 208, -896257584, 160, -896257616, 160,
            -896257642, 200, -896257649, 200,
            -896258493, 1, -896258503, 1, -896258537, 0, -896258429, 0, -896258188, 0,
            -896258195, 0, -896258240, 0, -896258248, 0, -896258259, 0,
            -896258128, 156, -896258175, 220, -896258136, 0, -896258670, 0, -896258683, false,
            -896258975, 1, -896258981, 0, -896259000, 0, -896259038, 0,
            -896259052, 1, -896259058, 0, -896258844, 0, -896258878, 1,
            "tooblarvisiblesmallview", 1
        });
        AddColumns(optionTable, new object[]
        {
            SettingsColumn01, true,
            SettingsColumn02, EmbeddedStrings.LookupString(-896217744),
            SettingsColumn03, EmbeddedStrings.LookupString(-896230189),
            SettingsColumn04, EmbeddedStrings.LookupString(-896230208),
            SettingsColumn05, EmbeddedStrings.LookupString(-896230219),
            SettingsColumn06, EmbeddedStrings.LookupString(-896208102),
            SettingsColumn07, EmbeddedStrings.LookupString(-896214414),
            SettingsColumn08, EmbeddedStrings.LookupString(-896230236),
            SettingsColumn09, true, SettingsColumn10, true, SettingsColumn11, true, SettingsColumn12, true,
            SettingsColumn13, true, SettingsColumn14, true, SettingsColumn15, true,
            SettingsColumn16, string.Empty, SettingsColumn17, false, SettingsColumn18, true,
            SettingsColumn19, ColorTranslator.ToOle(Color.SteelBlue), SettingsColumn20, ColorTranslator.ToOle(Color.White),
            SettingsColumn21, true, SettingsColumn22, true, SettingsColumn23, 16, SettingsColumn24, 16,
            SettingsColumn25, ColorTranslator.ToOle(Color.White), SettingsColumn26, ColorTranslator.ToOle(Color.WhiteSmoke),
            SettingsColumn27, ColorTranslator.ToOle(Color.LightSteelBlue), SettingsColumn28, ColorTranslator.ToOle(Color.MistyRose),
            SettingsColumn29, ColorTranslator.ToOle(Color.White), SettingsColumn30, ColorTranslator.ToOle(Color.WhiteSmoke),
            SettingsColumn31, false, SettingsColumn32, false, SettingsColumn33, string.Empty,
            SettingsColumn34, (int)DisplayColor.White, SettingsColumn35, false, SettingsColumn36, false,
            SettingsColumn37, string.Empty,
            "shannouncemessage", false
        });
        // One row per tool window.
        AddColumns(windowTable, new object[]
        {
            -896206348, string.Empty, -896257879, 0, -896257860, 0, -896257897, 300, -896237570, 300,
            -896257917, 0, -896259417, false
        });
        screenTable.Rows.Add(screenTable.NewRow());
        optionTable.Rows.Add(optionTable.NewRow());
        return dataSet;
    }

    /// <summary>
    /// True when every table and column of a new document is there with the same type, and
    /// ScreenKey and TokenKey hold exactly one row. Extra tables and columns are allowed.
    /// </summary>
    internal static bool IsValidSettings(DataSet settings)
    {
        DataSet defaults = CreateDefaultDataSet();
        foreach (DataTable defaultTable in defaults.Tables)
        {
            DataTable table = settings.Tables[defaultTable.TableName];
            if (table == null)
            {
                return false;
            }
            foreach (DataColumn defaultColumn in defaultTable.Columns)
            {
                DataColumn column = table.Columns[defaultColumn.ColumnName];
                if (column == null || column.DataType != defaultColumn.DataType)
                {
                    return false;
                }
            }
        }
        return settings.Tables[ThemeCatalog.ScreenKey].Rows.Count == 1 && settings.Tables[ThemeCatalog.TokenKey].Rows.Count == 1;
    }

    /// <summary>
    /// Brings a loaded document to the current shape and returns it: missing tables are added
    /// with their default rows, a missing column or one of another type is added again with its
    /// default in every row, empty values take the default, and ScreenKey and TokenKey keep only
    /// their first row, or get the default one.
    /// </summary>
    internal static DataSet FillMissingDefaults(DataSet settings)
    {
        DataSet defaults = CreateDefaultDataSet();
        foreach (DataTable defaultTable in defaults.Tables)
        {
            DataTable table = settings.Tables[defaultTable.TableName];
            if (table == null)
            {
                settings.Tables.Add(defaultTable.Copy());
                continue;
            }
            if (table.TableName != ThemeCatalog.LocaleRegion)
            {
                while (1 < table.Rows.Count)
                {
                    table.Rows.RemoveAt(1);
                }
                if (table.Rows.Count == 0)
                {
                    table.Rows.Add(table.NewRow());
                }
            }
            foreach (DataColumn defaultColumn in defaultTable.Columns)
            {
                DataColumn column = table.Columns[defaultColumn.ColumnName];
                if (column != null && column.DataType != defaultColumn.DataType)
                {
                    table.Columns.Remove(column);
                    column = null;
                }
                if (column == null)
                {
                    table.Columns.Add(defaultColumn.ColumnName, defaultColumn.DataType).DefaultValue = defaultColumn.DefaultValue;
                }
                foreach (DataRow row in table.Rows)
                {
                    if (row.IsNull(defaultColumn.ColumnName))
                    {
                        row[defaultColumn.ColumnName] = defaultColumn.DefaultValue;
                    }
                }
            }
        }
        return settings;
    }

    /// <summary>
    /// Adds a column for each name and default value pair, typed as its default. A name given as
    /// a number is a hidden string id.
    /// </summary>
    private static void AddColumns(DataTable table, object[] columns)
    {
        for (int i = 0; i < columns.Length; i += 2)
        {
            string name = columns[i] is int ? EmbeddedStrings.LookupString((int)columns[i]) : (string)columns[i];
            table.Columns.Add(name, columns[i + 1].GetType()).DefaultValue = columns[i + 1];
        }
    }
}
