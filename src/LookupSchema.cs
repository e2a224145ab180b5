/*
 * Builds an in-memory DataSet of fixed lookup tables and holds the strings that name those tables,
 * their columns and their rows. CreateLookupDataSet makes the set, and InitDataSet adds ten
 * tables. It gives nine of those tables typed columns, then passes each of the nine to one Fill
 * method, which appends hard-coded rows built from the nested classes' static strings. Every name
 * and value comes from EmbeddedStrings.LookupString when its owning class is first touched, and
 * the runtime runs those static initializers before any of these fields is read. RoleToName and
 * NameToRole convert between the four EntryKind2 values and the role key strings written into the
 * role table.
 */
using System;
using System.Data;

/// <summary>
/// Only the static members carry data. The empty constructor and the nested classes hold no
/// instance state, so nothing here needs an instance.
/// </summary>
internal sealed class LookupSchema
{
    public LookupSchema()
    {
    }

    // 定义资料表名称属性
    internal static readonly string RoleTableName = EmbeddedStrings.LookupString(-896261690);
    /// <summary>
    /// Each of these ten names is passed to DataSet.Tables.Add, which throws DuplicateNameException
    /// when a table name repeats, so the values must differ from one another.
    /// </summary>
    internal static readonly string AccessTableName = EmbeddedStrings.LookupString(-896261703);
    internal static readonly string MenuTableName = EmbeddedStrings.LookupString(-896261739);
    internal static readonly string StatusTableName = EmbeddedStrings.LookupString(-896259276);
    internal static readonly string CodeTableName = EmbeddedStrings.LookupString(-896259291);
    internal static readonly string HourTableName = EmbeddedStrings.LookupString(-896262544);
    internal static readonly string ReservedTableName = EmbeddedStrings.LookupString(-896262560);
    internal static readonly string LanguageTableName = EmbeddedStrings.LookupString(-896262576);
    internal static readonly string TimeZoneTableName = EmbeddedStrings.LookupString(-896262563);
    internal static readonly string FormatTableName = EmbeddedStrings.LookupString(-896237626);

    // 定义资料表字段属性
    internal static readonly string KeyColumn = EmbeddedStrings.LookupString(-896206526);
    /// <summary>
    /// Within any one table these column names must differ, because DataColumnCollection.Add throws
    /// DuplicateNameException on a repeat. KeyColumn, ValueColumn and DescriptionColumn are reused
    /// by several tables, which is allowed because each table has its own column collection.
    /// </summary>
    internal static readonly string ValueColumn = EmbeddedStrings.LookupString(-896206348);
    internal static readonly string DescriptionColumn = EmbeddedStrings.LookupString(-896262577);
    internal static readonly string ParentKeyColumn = EmbeddedStrings.LookupString(-896262604);
    internal static readonly string ParentValueColumn = EmbeddedStrings.LookupString(-896262623);
    internal static readonly string SortOrderColumn = EmbeddedStrings.LookupString(-896262611);
    internal static readonly string StartTimeColumn = EmbeddedStrings.LookupString(-896261050);
    internal static readonly string EndTimeColumn = EmbeddedStrings.LookupString(-896261066);
    internal static readonly string SpareKeyColumn = EmbeddedStrings.LookupString(-896261088);
    internal static readonly string StartHourColumn = EmbeddedStrings.LookupString(-896262627);
    internal static readonly string EndHourColumn = EmbeddedStrings.LookupString(-896262643);
    internal static readonly string StartMinuteColumn = EmbeddedStrings.LookupString(-896262401);
    internal static readonly string EndMinuteColumn = EmbeddedStrings.LookupString(-896262419);
    internal static readonly string StartLabelColumn = EmbeddedStrings.LookupString(-896260925);
    internal static readonly string EndLabelColumn = EmbeddedStrings.LookupString(-896260937);
    internal static readonly string RangeLabelColumn = EmbeddedStrings.LookupString(-896262435);
    internal static readonly string ExtraColumn = EmbeddedStrings.LookupString(-896213974);

    /// <summary>
    /// 数据处理类用于初始化DataSet
    /// </summary>
    /// <returns></returns>
    internal static DataSet CreateLookupDataSet()
    {
        // A new DataSet, named from ThemeCatalog.LeadingBracket, is built on every call. Callers
        // therefore never share rows, and edits made to one returned set do not reach another.
        DataSet ds = new DataSet(ThemeCatalog.LeadingBracket);
        InitDataSet(ds);
        return ds;
    }

    // 指定数据资料表字段名并初始化资料表
    private static void InitDataSet(DataSet ds)
    {
        // Tables are added in this order, so the Tables collection can also be indexed by
        // position. Role is 0, access 1, menu 2, status 3, code 4, hour 5, the reserved table 6,
        // then the LanguageTableName, TimeZoneTableName and FormatTableName tables at 7, 8 and 9.
        DataTable dtRole = ds.Tables.Add(RoleTableName);
        DataTable dtAccess = ds.Tables.Add(AccessTableName);
        DataTable dtMenu = ds.Tables.Add(MenuTableName);
        DataTable dtStatus = ds.Tables.Add(StatusTableName);
        DataTable dtCode = ds.Tables.Add(CodeTableName);
        DataTable dtHour = ds.Tables.Add(HourTableName);
        // The ReservedTableName table is added without columns or rows and is not kept in a local,
        // so it stays empty in every set built here.
        ds.Tables.Add(ReservedTableName);
        DataTable dtLanguage = ds.Tables.Add(LanguageTableName);
        DataTable dtTimeZone = ds.Tables.Add(TimeZoneTableName);
        DataTable dtFormat = ds.Tables.Add(FormatTableName);

        // All columns are added before any row is filled, because writing a DataRow by a column
        // name its table lacks throws ArgumentException. The Fill methods below rely on exactly
        // these columns being present.
        dtRole.Columns.Add(KeyColumn, typeof(System.String));
        dtRole.Columns.Add(ValueColumn, typeof(System.String));
        dtRole.Columns.Add(DescriptionColumn, typeof(System.String));

        dtAccess.Columns.Add(KeyColumn, typeof(System.String));
        dtAccess.Columns.Add(ValueColumn, typeof(System.String));

        dtMenu.Columns.Add(KeyColumn, typeof(System.String));
        dtMenu.Columns.Add(ValueColumn, typeof(System.String));
        dtMenu.Columns.Add(ParentKeyColumn, typeof(System.String));
        dtMenu.Columns.Add(ParentValueColumn, typeof(System.String));

        dtStatus.Columns.Add(KeyColumn, typeof(System.String));
        dtStatus.Columns.Add(ValueColumn, typeof(System.String));

        dtCode.Columns.Add(KeyColumn, typeof(System.String));
        dtCode.Columns.Add(ValueColumn, typeof(System.String));
        // SortOrderColumn is Int32 rather than String, so a view sorted on it orders numerically
        // (10 after 9), which a string column would not.
        dtCode.Columns.Add(SortOrderColumn, typeof(System.Int32));

        // Each hour row keeps two text renderings of its start and end plus separate Int32 hour
        // and minute parts, so callers can show labels while comparing or filtering on numbers.
        dtHour.Columns.Add(StartTimeColumn, typeof(System.String));
        dtHour.Columns.Add(EndTimeColumn, typeof(System.String));
        dtHour.Columns.Add(StartHourColumn, typeof(System.Int32));
        dtHour.Columns.Add(StartMinuteColumn, typeof(System.Int32));
        dtHour.Columns.Add(EndHourColumn, typeof(System.Int32));
        dtHour.Columns.Add(EndMinuteColumn, typeof(System.Int32));
        dtHour.Columns.Add(StartLabelColumn, typeof(System.String));
        dtHour.Columns.Add(EndLabelColumn, typeof(System.String));
        dtHour.Columns.Add(RangeLabelColumn, typeof(System.String));

        dtLanguage.Columns.Add(DescriptionColumn, typeof(System.String));
        dtLanguage.Columns.Add(ValueColumn, typeof(System.String));

        // ExtraColumn is added only to this table, and FillLanguages is the one method that writes
        // ExtraColumn, which is why this table is the one handed to it below.
        dtTimeZone.Columns.Add(DescriptionColumn, typeof(System.String));
        dtTimeZone.Columns.Add(ValueColumn, typeof(System.String));
        dtTimeZone.Columns.Add(ExtraColumn, typeof(System.String));

        dtFormat.Columns.Add(DescriptionColumn, typeof(System.String));
        dtFormat.Columns.Add(ValueColumn, typeof(System.String));

        // Every Fill call must come after its table's columns exist. The LanguageTableName table
        // goes to FillTimeZones and the TimeZoneTableName table goes to FillLanguages. Each
        // table's columns match what the receiving method writes: Description and Value for the
        // first, Description, Value and Extra for the second.
        FillRoles(dtRole);
        FillAccessLevels(dtAccess);
        FillMenuItems(dtMenu);
        FillStatuses(dtStatus);
        FillCodes(dtCode);
        FillHours(dtHour);
        FillTimeZones(dtLanguage);
        FillLanguages(dtTimeZone);
        FillFormats(dtFormat);
    }

    /// <summary>
    /// Appends four role rows in the order Zero, One, Two, Three. Each row holds a RoleNames key
    /// and label plus a separate description string, so the table needs Key, Value and Description
    /// columns. A second call appends a second copy, because nothing checks for existing rows.
    /// </summary>
    internal static void FillRoles(DataTable dt)
    {
        DataRow my_row_1 = dt.NewRow();
        // The key comes from RoleNames, the same field RoleToName returns and NameToRole compares
        // against, so a role row's KeyColumn value can be passed straight to NameToRole.
        my_row_1[KeyColumn] = RoleNames.RoleZero.RoleZeroKey;
        my_row_1[ValueColumn] = RoleNames.RoleZero.RoleZeroLabel;
        my_row_1[DescriptionColumn] = EmbeddedStrings.LookupString(-896262479);
        // NewRow only creates a detached row with the table's schema. The row appears in the table
        // only once dt.Rows.Add attaches it.
        dt.Rows.Add(my_row_1);

        DataRow my_row_2 = dt.NewRow();
        my_row_2[KeyColumn] = RoleNames.RoleOne.RoleOneKey;
        my_row_2[ValueColumn] = RoleNames.RoleOne.RoleOneLabel;
        my_row_2[DescriptionColumn] = EmbeddedStrings.LookupString(-896262493);
        dt.Rows.Add(my_row_2);

        DataRow my_row_3 = dt.NewRow();
        my_row_3[KeyColumn] = RoleNames.RoleTwo.RoleTwoKey;
        my_row_3[ValueColumn] = RoleNames.RoleTwo.RoleTwoLabel;
        my_row_3[DescriptionColumn] = EmbeddedStrings.LookupString(-896262511);
        dt.Rows.Add(my_row_3);

        DataRow my_row_4 = dt.NewRow();
        my_row_4[KeyColumn] = RoleNames.RoleThree.RoleThreeKey;
        my_row_4[ValueColumn] = RoleNames.RoleThree.RoleThreeLabel;
        my_row_4[DescriptionColumn] = EmbeddedStrings.LookupString(-896262499);
        dt.Rows.Add(my_row_4);
    }

    /// <summary>
    /// Appends four key and label pairs in the order AccessOne, AccessFour, AccessTwo, AccessThree.
    /// Rows keep this insertion order, which is what an unsorted view of the table shows.
    /// FillMenuItems reuses these same keys as parent keys.
    /// </summary>
    internal static void FillAccessLevels(DataTable dt)
    {
        DataRow my_row_1 = dt.NewRow();
        my_row_1[KeyColumn] = AccessLevels.AccessOne.AccessOneKey;
        my_row_1[ValueColumn] = AccessLevels.AccessOne.AccessOneLabel;
        dt.Rows.Add(my_row_1);

        DataRow my_row_2 = dt.NewRow();
        my_row_2[KeyColumn] = AccessLevels.AccessFour.AccessFourKey;
        my_row_2[ValueColumn] = AccessLevels.AccessFour.AccessFourLabel;
        dt.Rows.Add(my_row_2);

        DataRow my_row_3 = dt.NewRow();
        my_row_3[KeyColumn] = AccessLevels.AccessTwo.AccessTwoKey;
        my_row_3[ValueColumn] = AccessLevels.AccessTwo.AccessTwoLabel;
        dt.Rows.Add(my_row_3);

        DataRow my_row_4 = dt.NewRow();
        my_row_4[KeyColumn] = AccessLevels.AccessThree.AccessThreeKey;
        my_row_4[ValueColumn] = AccessLevels.AccessThree.AccessThreeLabel;
        dt.Rows.Add(my_row_4);
    }

    /// <summary>
    /// Appends seven menu rows grouped by parent. AccessOne owns the fifth and third items,
    /// AccessFour the sixth and seventh, AccessTwo the first and second, and AccessThree the
    /// fourth. ParentValueColumn takes the item's own Group string, not the access table's label.
    /// </summary>
    internal static void FillMenuItems(DataTable dt)
    {
        DataRow my_row_1 = dt.NewRow();
        my_row_1[KeyColumn] = MenuItems.FifthMenuItem.FifthMenuItemKey;
        my_row_1[ValueColumn] = MenuItems.FifthMenuItem.FifthMenuItemLabel;
        // Because ParentKeyColumn holds an AccessLevels key, filtering this table on it with a key
        // from the access table gives that level's items. For example, AccessOneKey selects the
        // first two rows here, the fifth and third items, in that order.
        my_row_1[ParentKeyColumn] = AccessLevels.AccessOne.AccessOneKey;
        my_row_1[ParentValueColumn] = MenuItems.FifthMenuItem.FifthMenuItemGroup;
        dt.Rows.Add(my_row_1);

        DataRow my_row_2 = dt.NewRow();
        my_row_2[KeyColumn] = MenuItems.ThirdMenuItem.ThirdMenuItemKey;
        my_row_2[ValueColumn] = MenuItems.ThirdMenuItem.ThirdMenuItemLabel;
        my_row_2[ParentKeyColumn] = AccessLevels.AccessOne.AccessOneKey;
        my_row_2[ParentValueColumn] = MenuItems.ThirdMenuItem.ThirdMenuItemGroup;
        dt.Rows.Add(my_row_2);

        DataRow my_row_3 = dt.NewRow();
        my_row_3[KeyColumn] = MenuItems.SixthMenuItem.SixthMenuItemKey;
        my_row_3[ValueColumn] = MenuItems.SixthMenuItem.SixthMenuItemLabel;
        my_row_3[ParentKeyColumn] = AccessLevels.AccessFour.AccessFourKey;
        my_row_3[ParentValueColumn] = MenuItems.SixthMenuItem.SixthMenuItemGroup;
        dt.Rows.Add(my_row_3);

        DataRow my_row_4 = dt.NewRow();
        my_row_4[KeyColumn] = MenuItems.SeventhMenuItem.SeventhMenuItemKey;
        my_row_4[ValueColumn] = MenuItems.SeventhMenuItem.SeventhMenuItemLabel;
        my_row_4[ParentKeyColumn] = AccessLevels.AccessFour.AccessFourKey;
        my_row_4[ParentValueColumn] = MenuItems.SeventhMenuItem.SeventhMenuItemGroup;
        dt.Rows.Add(my_row_4);

        DataRow my_row_5 = dt.NewRow();
        my_row_5[KeyColumn] = MenuItems.FirstMenuItem.FirstMenuItemKey;
        my_row_5[ValueColumn] = MenuItems.FirstMenuItem.FirstMenuItemLabel;
        my_row_5[ParentKeyColumn] = AccessLevels.AccessTwo.AccessTwoKey;
        my_row_5[ParentValueColumn] = MenuItems.FirstMenuItem.FirstMenuItemGroup;
        dt.Rows.Add(my_row_5);

        DataRow my_row_6 = dt.NewRow();
        my_row_6[KeyColumn] = MenuItems.SecondMenuItem.SecondMenuItemKey;
        my_row_6[ValueColumn] = MenuItems.SecondMenuItem.SecondMenuItemLabel;
        my_row_6[ParentKeyColumn] = AccessLevels.AccessTwo.AccessTwoKey;
        my_row_6[ParentValueColumn] = MenuItems.SecondMenuItem.SecondMenuItemGroup;
        dt.Rows.Add(my_row_6);

        DataRow my_row_7 = dt.NewRow();
        my_row_7[KeyColumn] = MenuItems.FourthMenuItem.FourthMenuItemKey;
        my_row_7[ValueColumn] = MenuItems.FourthMenuItem.FourthMenuItemLabel;
        my_row_7[ParentKeyColumn] = AccessLevels.AccessThree.AccessThreeKey;
        my_row_7[ParentValueColumn] = MenuItems.FourthMenuItem.FourthMenuItemGroup;
        dt.Rows.Add(my_row_7);
    }

    /// <summary>
    /// Appends five status rows in the order Three, Four, Five, One, Two, with key and label only.
    /// The table needs just Key and Value columns.
    /// </summary>
    internal static void FillStatuses(DataTable dt)
    {
        DataRow my_row_1 = dt.NewRow();
        my_row_1[KeyColumn] = StatusCodes.StatusThree.StatusThreeKey;
        my_row_1[ValueColumn] = StatusCodes.StatusThree.StatusThreeLabel;
        dt.Rows.Add(my_row_1);

        DataRow my_row_2 = dt.NewRow();
        my_row_2[KeyColumn] = StatusCodes.StatusFour.StatusFourKey;
        my_row_2[ValueColumn] = StatusCodes.StatusFour.StatusFourLabel;
        dt.Rows.Add(my_row_2);

        DataRow my_row_3 = dt.NewRow();
        my_row_3[KeyColumn] = StatusCodes.StatusFive.StatusFiveKey;
        my_row_3[ValueColumn] = StatusCodes.StatusFive.StatusFiveLabel;
        dt.Rows.Add(my_row_3);

        DataRow my_row_4 = dt.NewRow();
        my_row_4[KeyColumn] = StatusCodes.StatusOne.StatusOneKey;
        my_row_4[ValueColumn] = StatusCodes.StatusOne.StatusOneLabel;
        dt.Rows.Add(my_row_4);

        DataRow my_row_5 = dt.NewRow();
        my_row_5[KeyColumn] = StatusCodes.StatusTwo.StatusTwoKey;
        my_row_5[ValueColumn] = StatusCodes.StatusTwo.StatusTwoLabel;
        dt.Rows.Add(my_row_5);
    }

    /// <summary>
    /// Appends seven code rows whose SortOrderColumn runs 0 through 6 in insertion order, CodeZero
    /// first and CodeSix last, so sorting on that column reproduces the order added. A code
    /// inserted between two others needs a sort value that keeps the existing ones in their
    /// relative order.
    /// </summary>
    internal static void FillCodes(DataTable dt)
    {
        DataRow my_row_1 = dt.NewRow();
        my_row_1[KeyColumn] = CodeValues.CodeZero.CodeZeroKey;
        my_row_1[ValueColumn] = CodeValues.CodeZero.CodeZeroLabel;
        my_row_1[SortOrderColumn] = 0;
        dt.Rows.Add(my_row_1);

        DataRow my_row_2 = dt.NewRow();
        my_row_2[KeyColumn] = CodeValues.CodeOne.CodeOneKey;
        my_row_2[ValueColumn] = CodeValues.CodeOne.CodeOneLabel;
        my_row_2[SortOrderColumn] = 1;
        dt.Rows.Add(my_row_2);

        DataRow my_row_3 = dt.NewRow();
        my_row_3[KeyColumn] = CodeValues.CodeTwo.CodeTwoKey;
        my_row_3[ValueColumn] = CodeValues.CodeTwo.CodeTwoLabel;
        my_row_3[SortOrderColumn] = 2;
        dt.Rows.Add(my_row_3);

        DataRow my_row_4 = dt.NewRow();
        my_row_4[KeyColumn] = CodeValues.CodeThree.CodeThreeKey;
        my_row_4[ValueColumn] = CodeValues.CodeThree.CodeThreeLabel;
        my_row_4[SortOrderColumn] = 3;
        dt.Rows.Add(my_row_4);

        DataRow my_row_5 = dt.NewRow();
        my_row_5[KeyColumn] = CodeValues.CodeFour.CodeFourKey;
        my_row_5[ValueColumn] = CodeValues.CodeFour.CodeFourLabel;
        my_row_5[SortOrderColumn] = 4;
        dt.Rows.Add(my_row_5);

        DataRow my_row_6 = dt.NewRow();
        my_row_6[KeyColumn] = CodeValues.CodeFive.CodeFiveKey;
        my_row_6[ValueColumn] = CodeValues.CodeFive.CodeFiveLabel;
        my_row_6[SortOrderColumn] = 5;
        dt.Rows.Add(my_row_6);

        DataRow my_row_7 = dt.NewRow();
        my_row_7[KeyColumn] = CodeValues.CodeSix.CodeSixKey;
        my_row_7[ValueColumn] = CodeValues.CodeSix.CodeSixLabel;
        my_row_7[SortOrderColumn] = 6;
        dt.Rows.Add(my_row_7);
    }

    // 按小时初始化行数据
    internal static void FillHours(DataTable dt)
    {
        // Appends one row per hour, 24 in all, each covering minute 0 through minute 59 of that
        // hour. The fixed calendar day only carries the time of day into DateTime.ToString. The
        // two looked-up format strings decide how the four text columns read.
        int interval_begin = 0;
        int interval_end = 59;
        string format1 = EmbeddedStrings.LookupString(-896232276);
        string format2 = EmbeddedStrings.LookupString(-896228946);
        // Example for i = 14: the row gets StartHour 14, StartMinute 0, EndHour 14 and EndMinute
        // 59. Its text columns are 14:00 and 14:59 rendered through format1 and format2. The loop
        // stops at 23, so no row runs into the next day, and the DateTime constructor never sees
        // hour 24, which it would reject.
        for (int i = 0; i < 24; i++)
        {
            int tmp = i;
            DateTime time1 = new DateTime(2000, 1, 1, tmp, interval_begin, 0);
            DateTime time2 = new DateTime(2000, 1, 1, tmp, interval_end, 0);
            // A fresh DataRow is made each pass, because adding a row that already belongs to the
            // table throws ArgumentException.
            DataRow my_row = dt.NewRow();
            string str1 = time1.ToString(format1);
            string str2 = time2.ToString(format1);
            string str3 = time1.ToString(format2);
            string str4 = time2.ToString(format2);
            my_row[StartTimeColumn] = str1;
            my_row[EndTimeColumn] = str2;
            my_row[StartHourColumn] = tmp;
            my_row[StartMinuteColumn] = interval_begin;
            my_row[EndHourColumn] = tmp;
            my_row[EndMinuteColumn] = interval_end;
            my_row[StartLabelColumn] = str3;
            my_row[EndLabelColumn] = str4;
            // RangeLabelColumn is the start label followed by a fixed suffix string. The end label
            // is not part of it.
            my_row[RangeLabelColumn] = str3 + EmbeddedStrings.LookupString(-896262281);
            dt.Rows.Add(my_row);
        }
    }

    /// <summary>
    /// Appends 47 rows, one per element of entries. DescriptionColumn gets the row's index, 0
    /// through 46, formatted with a looked-up numeric format string, and ValueColumn gets the
    /// matching entry. Row n therefore always pairs index n with entries[n]. Only these two columns
    /// are written, which are all the columns the table passed in from InitDataSet has.
    /// </summary>
    internal static void FillTimeZones(DataTable dt)
    {
        string[] entries = new string[47];
        entries[0] = EmbeddedStrings.LookupString(-896262276);
        entries[1] = EmbeddedStrings.LookupString(-896262289);
        entries[2] = EmbeddedStrings.LookupString(-896262310);
        entries[3] = EmbeddedStrings.LookupString(-896262331);
        entries[4] = EmbeddedStrings.LookupString(-896262352);
        entries[5] = EmbeddedStrings.LookupString(-896262365);
        entries[6] = EmbeddedStrings.LookupString(-896262354);
        entries[7] = EmbeddedStrings.LookupString(-896262375);
        entries[8] = EmbeddedStrings.LookupString(-896262396);
        entries[9] = EmbeddedStrings.LookupString(-896262153);
        entries[10] = EmbeddedStrings.LookupString(-896262174);
        entries[11] = EmbeddedStrings.LookupString(-896262163);
        entries[12] = EmbeddedStrings.LookupString(-896262184);
        entries[13] = EmbeddedStrings.LookupString(-896262197);
        entries[14] = EmbeddedStrings.LookupString(-896262220);
        entries[15] = EmbeddedStrings.LookupString(-896262233);
        entries[16] = EmbeddedStrings.LookupString(-896262254);
        entries[17] = EmbeddedStrings.LookupString(-896262243);
        entries[18] = EmbeddedStrings.LookupString(-896262264);
        entries[19] = EmbeddedStrings.LookupString(-896263045);
        entries[20] = EmbeddedStrings.LookupString(-896263066);
        entries[21] = EmbeddedStrings.LookupString(-896263087);
        entries[22] = EmbeddedStrings.LookupString(-896263076);
        entries[23] = EmbeddedStrings.LookupString(-896263089);
        entries[24] = EmbeddedStrings.LookupString(-896263110);
        entries[25] = EmbeddedStrings.LookupString(-896263131);
        entries[26] = EmbeddedStrings.LookupString(-896263152);
        entries[27] = EmbeddedStrings.LookupString(-896263165);
        entries[28] = EmbeddedStrings.LookupString(-896263154);
        entries[29] = EmbeddedStrings.LookupString(-896262919);
        entries[30] = EmbeddedStrings.LookupString(-896262934);
        entries[31] = EmbeddedStrings.LookupString(-896262955);
        entries[32] = EmbeddedStrings.LookupString(-896262976);
        entries[33] = EmbeddedStrings.LookupString(-896262989);
        entries[34] = EmbeddedStrings.LookupString(-896262978);
        entries[35] = EmbeddedStrings.LookupString(-896262999);
        entries[36] = EmbeddedStrings.LookupString(-896263020);
        entries[37] = EmbeddedStrings.LookupString(-896263033);
        entries[38] = EmbeddedStrings.LookupString(-896262798);
        entries[39] = EmbeddedStrings.LookupString(-896262787);
        entries[40] = EmbeddedStrings.LookupString(-896262808);
        entries[41] = EmbeddedStrings.LookupString(-896262821);
        entries[42] = EmbeddedStrings.LookupString(-896262842);
        entries[43] = EmbeddedStrings.LookupString(-896262863);
        entries[44] = EmbeddedStrings.LookupString(-896262852);
        entries[45] = EmbeddedStrings.LookupString(-896262865);
        entries[46] = EmbeddedStrings.LookupString(-896262888);
        // counter must equal entries.Length. A larger value throws IndexOutOfRangeException on
        // entries[index], and a smaller one silently drops the trailing entries. Adding an entry
        // means growing the array, adding its assignment and raising this number together.
        int counter = 47;
        for (int index = 0; index < counter; index++)
        {
            // The same format string is applied to every index, so all Description values follow
            // one numeric pattern. Int32.ToString(string) uses the current culture for this
            // formatting.
            string str1 = index.ToString(EmbeddedStrings.LookupString(-896207111));
            string str3 = entries[index];
            DataRow my_row = dt.NewRow();
            my_row[DescriptionColumn] = str1;
            my_row[ValueColumn] = str3;
            dt.Rows.Add(my_row);
        }
    }

    /// <summary>
    /// Appends six PermissionLevels rows in the order One, Zero, Two, Four, Three, Five. Key, label
    /// and note go into Description, Value and Extra, so the table must have all three columns.
    /// Unlike the role and access tables, this table stores the key under DescriptionColumn rather
    /// than KeyColumn.
    /// </summary>
    internal static void FillLanguages(DataTable dt)
    {
        DataRow my_row_1 = dt.NewRow();
        my_row_1[DescriptionColumn] = PermissionLevels.LevelOne.LevelOneKey;
        my_row_1[ValueColumn] = PermissionLevels.LevelOne.LevelOneLabel;
        my_row_1[ExtraColumn] = PermissionLevels.LevelOne.LevelOneNote;
        dt.Rows.Add(my_row_1);

        DataRow my_row_2 = dt.NewRow();
        my_row_2[DescriptionColumn] = PermissionLevels.LevelZero.LevelZeroKey;
        my_row_2[ValueColumn] = PermissionLevels.LevelZero.LevelZeroLabel;
        my_row_2[ExtraColumn] = PermissionLevels.LevelZero.LevelZeroNote;
        dt.Rows.Add(my_row_2);

        DataRow my_row_3 = dt.NewRow();
        my_row_3[DescriptionColumn] = PermissionLevels.LevelTwo.LevelTwoKey;
        my_row_3[ValueColumn] = PermissionLevels.LevelTwo.LevelTwoLabel;
        my_row_3[ExtraColumn] = PermissionLevels.LevelTwo.LevelTwoNote;
        dt.Rows.Add(my_row_3);

        DataRow my_row_4 = dt.NewRow();
        my_row_4[DescriptionColumn] = PermissionLevels.LevelFour.LevelFourKey;
        my_row_4[ValueColumn] = PermissionLevels.LevelFour.LevelFourLabel;
        my_row_4[ExtraColumn] = PermissionLevels.LevelFour.LevelFourNote;
        dt.Rows.Add(my_row_4);

        DataRow my_row_5 = dt.NewRow();
        my_row_5[DescriptionColumn] = PermissionLevels.LevelThree.LevelThreeKey;
        my_row_5[ValueColumn] = PermissionLevels.LevelThree.LevelThreeLabel;
        my_row_5[ExtraColumn] = PermissionLevels.LevelThree.LevelThreeNote;
        dt.Rows.Add(my_row_5);

        DataRow my_row_6 = dt.NewRow();
        my_row_6[DescriptionColumn] = PermissionLevels.LevelFive.LevelFiveKey;
        my_row_6[ValueColumn] = PermissionLevels.LevelFive.LevelFiveLabel;
        my_row_6[ExtraColumn] = PermissionLevels.LevelFive.LevelFiveNote;
        dt.Rows.Add(my_row_6);
    }

    /// <summary>
    /// Appends four ContactTypes rows in the order Four, One, Two, Three. The key goes into
    /// DescriptionColumn and the label into ValueColumn, the only two columns the FormatTableName
    /// table has.
    /// </summary>
    internal static void FillFormats(DataTable dt)
    {
        DataRow my_row_1 = dt.NewRow();
        my_row_1[DescriptionColumn] = ContactTypes.ContactFour.ContactFourKey;
        my_row_1[ValueColumn] = ContactTypes.ContactFour.ContactFourLabel;
        dt.Rows.Add(my_row_1);

        DataRow my_row_2 = dt.NewRow();
        my_row_2[DescriptionColumn] = ContactTypes.ContactOne.ContactOneKey;
        my_row_2[ValueColumn] = ContactTypes.ContactOne.ContactOneLabel;
        dt.Rows.Add(my_row_2);

        DataRow my_row_3 = dt.NewRow();
        my_row_3[DescriptionColumn] = ContactTypes.ContactTwo.ContactTwoKey;
        my_row_3[ValueColumn] = ContactTypes.ContactTwo.ContactTwoLabel;
        dt.Rows.Add(my_row_3);

        DataRow my_row_4 = dt.NewRow();
        my_row_4[DescriptionColumn] = ContactTypes.ContactThree.ContactThreeKey;
        my_row_4[ValueColumn] = ContactTypes.ContactThree.ContactThreeLabel;
        dt.Rows.Add(my_row_4);
    }

    /// <summary>
    /// 枚举转换为字符串
    /// </summary>
    /// <param name="kind"></param>
    /// <returns></returns>
    internal static string RoleToName(EntryKind2 kind)
    {
        // Maps each of the four named EntryKind2 cases to its role key. Any other value, such as
        // an integer cast that names no member, falls through the switch and returns string.Empty
        // instead of throwing.
        string name = string.Empty;
        switch (kind)
        {
            case EntryKind2.Zero:
                name = RoleNames.RoleZero.RoleZeroKey;
                break;
            case EntryKind2.One:
                name = RoleNames.RoleOne.RoleOneKey;
                break;
            case EntryKind2.Two:
                name = RoleNames.RoleTwo.RoleTwoKey;
                break;
            case EntryKind2.Three:
                name = RoleNames.RoleThree.RoleThreeKey;
                break;
        }
        return name;
    }

    /// <summary>
    /// 字符串转换为枚举
    /// </summary>
    /// <param name="typestr"></param>
    /// <returns></returns>
    internal static EntryKind2 NameToRole(string typestr)
    {
        // Starts from EntryKind2.Two, so null, an empty string or any text matching none of the
        // four keys comes back as Two. The string == operator is ordinal and case-sensitive, so a
        // key that differs only in letter case also yields Two.
        EntryKind2 my_kind = EntryKind2.Two;
        // The four tests are separate ifs, not else-if, so all of them run, and if two keys were
        // ever equal the later match would win. For each of the four kinds,
        // NameToRole(RoleToName(kind)) returns kind as long as the four keys are distinct strings.
        if (typestr == RoleNames.RoleZero.RoleZeroKey)
        {
            my_kind = EntryKind2.Zero;
        }
        if (typestr == RoleNames.RoleOne.RoleOneKey)
        {
            my_kind = EntryKind2.One;
        }
        if (typestr == RoleNames.RoleTwo.RoleTwoKey)
        {
            my_kind = EntryKind2.Two;
        }
        if (typestr == RoleNames.RoleThree.RoleThreeKey)
        {
            my_kind = EntryKind2.Three;
        }
        return my_kind;
    }

    /// <summary>
    /// Each nested class holds a Key, used by the role table, RoleToName and NameToRole, and a
    /// Label written into the role table's ValueColumn.
    /// </summary>
    internal sealed class RoleNames
    {
        public RoleNames()
        {
        }

        internal sealed class RoleOne
        {
            public RoleOne()
            {
            }
            /// <summary>
            /// RoleOneKey is read with the same lookup id as ThirdMenuItemGroup, AccessFourKey,
            /// ContactOneKey, LevelZeroKey, CodeTwoKey and StatusFourKey, so any change in how that
            /// id resolves changes all of them together.
            /// </summary>
            internal static readonly string RoleOneKey = EmbeddedStrings.LookupString(-896260027);
            internal static readonly string RoleOneLabel = EmbeddedStrings.LookupString(-896261360);
        }

        internal sealed class RoleTwo
        {
            public RoleTwo()
            {
            }
            /// <summary>
            /// RoleTwoKey shares its lookup id with SixthMenuItemGroup, AccessTwoKey,
            /// ContactTwoKey, LevelTwoKey, CodeThreeKey and StatusFiveKey.
            /// </summary>
            internal static readonly string RoleTwoKey = EmbeddedStrings.LookupString(-896259683);
            internal static readonly string RoleTwoLabel = EmbeddedStrings.LookupString(-896261373);
        }

        internal sealed class RoleZero
        {
            public RoleZero()
            {
            }
            /// <summary>
            /// RoleZeroKey shares its lookup id with FifthMenuItemGroup, AccessOneKey,
            /// ContactFourKey, LevelOneKey, CodeOneKey and StatusThreeKey.
            /// </summary>
            internal static readonly string RoleZeroKey = EmbeddedStrings.LookupString(-896260039);
            internal static readonly string RoleZeroLabel = EmbeddedStrings.LookupString(-896261364);
        }

        internal sealed class RoleThree
        {
            public RoleThree()
            {
            }
            /// <summary>
            /// RoleThreeKey shares its lookup id with SeventhMenuItemGroup, AccessThreeKey,
            /// ContactThreeKey, LevelFourKey, CodeFourKey and StatusOneKey.
            /// </summary>
            internal static readonly string RoleThreeKey = EmbeddedStrings.LookupString(-896260002);
            internal static readonly string RoleThreeLabel = EmbeddedStrings.LookupString(-896261127);
        }
    }

    /// <summary>
    /// Each nested class carries a key, a label and a group string, and FillMenuItems writes all
    /// three into one menu row.
    /// </summary>
    internal sealed class MenuItems
    {
        public MenuItems()
        {
        }

        internal sealed class FirstMenuItem
        {
            public FirstMenuItem()
            {
            }
            internal static readonly string FirstMenuItemKey = EmbeddedStrings.LookupString(-896261146);
            internal static readonly string FirstMenuItemLabel = EmbeddedStrings.LookupString(-896261165);
            /// <summary>
            /// FirstMenuItemGroup is read with the same lookup id as LevelThreeKey and CodeFiveKey.
            /// </summary>
            internal static readonly string FirstMenuItemGroup = EmbeddedStrings.LookupString(-896259690);
        }

        internal sealed class SecondMenuItem
        {
            public SecondMenuItem()
            {
            }
            internal static readonly string SecondMenuItemKey = EmbeddedStrings.LookupString(-896261178);
            internal static readonly string SecondMenuItemLabel = EmbeddedStrings.LookupString(-896261197);
            /// <summary>
            /// SecondMenuItemGroup and FourthMenuItemGroup are read with one shared lookup id,
            /// which LevelFiveKey and CodeSixKey also use.
            /// </summary>
            internal static readonly string SecondMenuItemGroup = EmbeddedStrings.LookupString(-896261212);
        }

        internal sealed class ThirdMenuItem
        {
            public ThirdMenuItem()
            {
            }
            internal static readonly string ThirdMenuItemKey = EmbeddedStrings.LookupString(-896261229);
            internal static readonly string ThirdMenuItemLabel = EmbeddedStrings.LookupString(-896261224);
            internal static readonly string ThirdMenuItemGroup = EmbeddedStrings.LookupString(-896260027);
        }

        internal sealed class FourthMenuItem
        {
            public FourthMenuItem()
            {
            }
            internal static readonly string FourthMenuItemKey = EmbeddedStrings.LookupString(-896262061);
            internal static readonly string FourthMenuItemLabel = EmbeddedStrings.LookupString(-896262056);
            internal static readonly string FourthMenuItemGroup = EmbeddedStrings.LookupString(-896261212);
        }

        internal sealed class FifthMenuItem
        {
            public FifthMenuItem()
            {
            }
            internal static readonly string FifthMenuItemKey = EmbeddedStrings.LookupString(-896262031);
            internal static readonly string FifthMenuItemLabel = EmbeddedStrings.LookupString(-896262018);
            internal static readonly string FifthMenuItemGroup = EmbeddedStrings.LookupString(-896260039);
        }

        internal sealed class SixthMenuItem
        {
            public SixthMenuItem()
            {
            }
            internal static readonly string SixthMenuItemKey = EmbeddedStrings.LookupString(-896260020);
            internal static readonly string SixthMenuItemLabel = EmbeddedStrings.LookupString(-896262095);
            internal static readonly string SixthMenuItemGroup = EmbeddedStrings.LookupString(-896259683);
        }

        internal sealed class SeventhMenuItem
        {
            public SeventhMenuItem()
            {
            }
            internal static readonly string SeventhMenuItemKey = EmbeddedStrings.LookupString(-896259940);
            internal static readonly string SeventhMenuItemLabel = EmbeddedStrings.LookupString(-896262100);
            internal static readonly string SeventhMenuItemGroup = EmbeddedStrings.LookupString(-896260002);
        }
    }

    /// <summary>
    /// These keys fill both the access table's KeyColumn and the menu rows' ParentKeyColumn, so
    /// changing a key here moves the matching menu items with it.
    /// </summary>
    internal sealed class AccessLevels
    {
        public AccessLevels()
        {
        }

        internal sealed class AccessOne
        {
            public AccessOne()
            {
            }
            internal static readonly string AccessOneKey = EmbeddedStrings.LookupString(-896260039);
            internal static readonly string AccessOneLabel = EmbeddedStrings.LookupString(-896262131);
        }

        internal sealed class AccessTwo
        {
            public AccessTwo()
            {
            }
            internal static readonly string AccessTwoKey = EmbeddedStrings.LookupString(-896259683);
            internal static readonly string AccessTwoLabel = EmbeddedStrings.LookupString(-896261892);
        }

        internal sealed class AccessThree
        {
            public AccessThree()
            {
            }
            internal static readonly string AccessThreeKey = EmbeddedStrings.LookupString(-896260002);
            internal static readonly string AccessThreeLabel = EmbeddedStrings.LookupString(-896261933);
        }

        internal sealed class AccessFour
        {
            public AccessFour()
            {
            }
            internal static readonly string AccessFourKey = EmbeddedStrings.LookupString(-896260027);
            internal static readonly string AccessFourLabel = EmbeddedStrings.LookupString(-896261950);
        }
    }

    /// <summary>
    /// These four key and label pairs feed FillFormats, which writes the key into DescriptionColumn
    /// rather than KeyColumn.
    /// </summary>
    internal sealed class ContactTypes
    {
        public ContactTypes()
        {
        }

        internal sealed class ContactOne
        {
            public ContactOne()
            {
            }
            internal static readonly string ContactOneKey = EmbeddedStrings.LookupString(-896260027);
            internal static readonly string ContactOneLabel = EmbeddedStrings.LookupString(-896261967);
        }

        internal sealed class ContactTwo
        {
            public ContactTwo()
            {
            }
            internal static readonly string ContactTwoKey = EmbeddedStrings.LookupString(-896259683);
            internal static readonly string ContactTwoLabel = EmbeddedStrings.LookupString(-896261954);
        }

        internal sealed class ContactThree
        {
            public ContactThree()
            {
            }
            internal static readonly string ContactThreeKey = EmbeddedStrings.LookupString(-896260002);
            internal static readonly string ContactThreeLabel = EmbeddedStrings.LookupString(-896261973);
        }

        internal sealed class ContactFour
        {
            public ContactFour()
            {
            }
            internal static readonly string ContactFourKey = EmbeddedStrings.LookupString(-896260039);
            internal static readonly string ContactFourLabel = EmbeddedStrings.LookupString(-896261994);
        }
    }

    internal sealed class SchemaPlaceholder
    {
        public SchemaPlaceholder()
        {
        }
    }

    /// <summary>
    /// Each nested class holds three strings. FillLanguages writes Key into DescriptionColumn,
    /// Label into ValueColumn and Note into ExtraColumn of the table it is given.
    /// </summary>
    internal sealed class PermissionLevels
    {
        public PermissionLevels()
        {
        }

        internal sealed class LevelZero
        {
            public LevelZero()
            {
            }
            internal static readonly string LevelZeroKey = EmbeddedStrings.LookupString(-896260027);
            internal static readonly string LevelZeroLabel = EmbeddedStrings.LookupString(-896262013);
            internal static readonly string LevelZeroNote = EmbeddedStrings.LookupString(-896262008);
        }

        internal sealed class LevelOne
        {
            public LevelOne()
            {
            }
            internal static readonly string LevelOneKey = EmbeddedStrings.LookupString(-896260039);
            internal static readonly string LevelOneLabel = EmbeddedStrings.LookupString(-896261765);
            internal static readonly string LevelOneNote = EmbeddedStrings.LookupString(-896261792);
        }

        internal sealed class LevelTwo
        {
            public LevelTwo()
            {
            }
            internal static readonly string LevelTwoKey = EmbeddedStrings.LookupString(-896259683);
            internal static readonly string LevelTwoLabel = EmbeddedStrings.LookupString(-896261779);
            internal static readonly string LevelTwoNote = EmbeddedStrings.LookupString(-896261804);
        }

        internal sealed class LevelThree
        {
            public LevelThree()
            {
            }
            internal static readonly string LevelThreeKey = EmbeddedStrings.LookupString(-896259690);
            internal static readonly string LevelThreeLabel = EmbeddedStrings.LookupString(-896261835);
            internal static readonly string LevelThreeNote = EmbeddedStrings.LookupString(-896261828);
        }

        internal sealed class LevelFour
        {
            public LevelFour()
            {
            }
            internal static readonly string LevelFourKey = EmbeddedStrings.LookupString(-896260002);
            internal static readonly string LevelFourLabel = EmbeddedStrings.LookupString(-896261823);
            internal static readonly string LevelFourNote = EmbeddedStrings.LookupString(-896261816);
        }

        internal sealed class LevelFive
        {
            public LevelFive()
            {
            }
            internal static readonly string LevelFiveKey = EmbeddedStrings.LookupString(-896261212);
            internal static readonly string LevelFiveLabel = EmbeddedStrings.LookupString(-896261842);
            internal static readonly string LevelFiveNote = EmbeddedStrings.LookupString(-896261861);
        }
    }

    /// <summary>
    /// These pairs feed FillCodes. The numeric sort order is assigned there by position, not stored
    /// in these classes.
    /// </summary>
    internal sealed class CodeValues
    {
        public CodeValues()
        {
        }

        internal sealed class CodeFive
        {
            public CodeFive()
            {
            }
            internal static readonly string CodeFiveKey = EmbeddedStrings.LookupString(-896259690);
            internal static readonly string CodeFiveLabel = EmbeddedStrings.LookupString(-896215143);
        }

        internal sealed class CodeOne
        {
            public CodeOne()
            {
            }
            internal static readonly string CodeOneKey = EmbeddedStrings.LookupString(-896260039);
            internal static readonly string CodeOneLabel = EmbeddedStrings.LookupString(-896215099);
        }

        internal sealed class CodeSix
        {
            public CodeSix()
            {
            }
            internal static readonly string CodeSixKey = EmbeddedStrings.LookupString(-896261212);
            internal static readonly string CodeSixLabel = EmbeddedStrings.LookupString(-896215164);
        }

        internal sealed class CodeFour
        {
            public CodeFour()
            {
            }
            internal static readonly string CodeFourKey = EmbeddedStrings.LookupString(-896260002);
            internal static readonly string CodeFourLabel = EmbeddedStrings.LookupString(-896215122);
        }

        internal sealed class CodeZero
        {
            public CodeZero()
            {
            }
            /// <summary>
            /// CodeZeroKey is read with the same lookup id that FillTimeZones passes as the numeric
            /// format for its index column.
            /// </summary>
            internal static readonly string CodeZeroKey = EmbeddedStrings.LookupString(-896207111);
            internal static readonly string CodeZeroLabel = EmbeddedStrings.LookupString(-896215078);
        }

        internal sealed class CodeTwo
        {
            public CodeTwo()
            {
            }
            internal static readonly string CodeTwoKey = EmbeddedStrings.LookupString(-896260027);
            internal static readonly string CodeTwoLabel = EmbeddedStrings.LookupString(-896215120);
        }

        internal sealed class CodeThree
        {
            public CodeThree()
            {
            }
            internal static readonly string CodeThreeKey = EmbeddedStrings.LookupString(-896259683);
            internal static readonly string CodeThreeLabel = EmbeddedStrings.LookupString(-896215133);
        }
    }

    /// <summary>
    /// These five pairs feed FillStatuses. StatusTwoKey is the only one of the five whose lookup id
    /// is not also used for a role key.
    /// </summary>
    internal sealed class StatusCodes
    {
        public StatusCodes()
        {
        }

        internal sealed class StatusOne
        {
            public StatusOne()
            {
            }
            internal static readonly string StatusOneKey = EmbeddedStrings.LookupString(-896260002);
            internal static readonly string StatusOneLabel = EmbeddedStrings.LookupString(-896261883);
        }

        internal sealed class StatusTwo
        {
            public StatusTwo()
            {
            }
            internal static readonly string StatusTwoKey = EmbeddedStrings.LookupString(-896260336);
            internal static readonly string StatusTwoLabel = EmbeddedStrings.LookupString(-896261648);
        }

        internal sealed class StatusThree
        {
            public StatusThree()
            {
            }
            internal static readonly string StatusThreeKey = EmbeddedStrings.LookupString(-896260039);
            internal static readonly string StatusThreeLabel = EmbeddedStrings.LookupString(-896261635);
        }

        internal sealed class StatusFour
        {
            public StatusFour()
            {
            }
            internal static readonly string StatusFourKey = EmbeddedStrings.LookupString(-896260027);
            internal static readonly string StatusFourLabel = EmbeddedStrings.LookupString(-896261669);
        }

        internal sealed class StatusFive
        {
            public StatusFive()
            {
            }
            internal static readonly string StatusFiveKey = EmbeddedStrings.LookupString(-896259683);
            internal static readonly string StatusFiveLabel = EmbeddedStrings.LookupString(-896261656);
        }
    }
}
