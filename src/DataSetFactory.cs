/*
 * Builds, checks and repairs a DataSet against one fixed table layout. CreateDefaultDataSet
 * creates forty named tables with fixed columns and seeds some of them. VerifySchema compares a
 * passed set against that layout and rejects it on the first missing table, missing column or type
 * mismatch. MergeDefaults brings a passed set up to the layout in place: it converts older tables,
 * fills blanks from the default record, and adds or prunes rows. Both entry points end by
 * numbering empty keys through FillMissingKeys and by replacing the ThemeCatalog.LogLevel rows
 * when their count differs from the default. No state is kept between calls, so every call
 * rebuilds the defaults from scratch.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Holds only static methods and has no fields, so every caller works through the static members
/// and instances carry nothing.
/// </summary>
internal sealed class DataSetFactory
{
	public DataSetFactory()
	{
	}

	/// <summary>
	/// Returns true only when the passed set has every default table, every default column with
	/// exactly the same DataType, and exactly one row in the ThemeCatalog.LocaleTag table. Extra
	/// tables and extra columns in the input are accepted. On success the input is also edited in
	/// place: blank keys are numbered and the LogLevel rows may be replaced. On failure it returns
	/// false at the first mismatch and changes nothing. A null argument fails with
	/// NullReferenceException at the first Tables access.
	/// </summary>
	internal static bool VerifySchema(DataSet settings)
	{
		DataSet dataSet = settings;
		// These three tables are checked by name before the defaults are built, so a set missing
		// any of them is rejected without running CreateDefaultDataSet. That method creates a
		// window handle, toolbar rows and an image list. FillMissingKeys later reads the first two
		// of these tables, so their presence is also its precondition.
		if (!dataSet.Tables.Contains(ThemeCatalog.RegistryPath))
		{
			return false;
		}
		if (!dataSet.Tables.Contains(ThemeCatalog.CacheKey))
		{
			return false;
		}
		if (!dataSet.Tables.Contains(ThemeCatalog.LocaleTag))
		{
			return false;
		}
		DataTable dataTable = dataSet.Tables[ThemeCatalog.LocaleTag];
		// MergeDefaults reads Rows[0] of this table as the single record to fill. Here a table
		// with zero rows is rejected, and so is one with two or more rows.
		if (1 != dataTable.Rows.Count)
		{
			return false;
		}
		// A freshly built default set serves as the reference. Its table names and column types
		// are the schema the input must cover. Building it here means each call pays for
		// everything CreateDefaultDataSet does.
		DataSet dataSet2 = DataSetFactory.CreateDefaultDataSet();
		int i = 0;
		// Walks the default tables in creation order and, for each one, its columns in definition
		// order. Only names and types are compared. Column order, nullability, row contents and
		// anything the input has beyond the defaults are not examined. Example: a table that has
		// the right column name but types it string where the default is int makes the method
		// return false.
		while (i < dataSet2.Tables.Count)
		{
			DataTable dataTable2 = dataSet2.Tables[i];
			string tableName = dataTable2.TableName;
			if (!dataSet.Tables.Contains(tableName))
			{
				return false;
			}
			DataTable dataTable3 = dataSet.Tables[tableName];
			int j = 0;
			while (j < dataTable2.Columns.Count)
			{
				DataColumn dataColumn = dataTable2.Columns[j];
				string columnName = dataColumn.ColumnName;
				if (!dataTable3.Columns.Contains(columnName))
				{
					return false;
				}
				DataColumn dataColumn2 = dataTable3.Columns[columnName];
				// The comparison is on the exact Type object. A column typed long where the
				// default is int, or object where the default is string, counts as a mismatch.
				if (dataColumn.DataType != dataColumn2.DataType)
				{
					return false;
				}
				j++;
			}
			i++;
		}
		// Runs only after every check has passed, so a rejected set is never modified. The
		// RegistryPath and CacheKey tables that FillMissingKeys reads are known to exist from the
		// checks at the top.
		DataSetFactory.FillMissingKeys(dataSet2, dataSet);
		DataTable dataTable4 = dataSet.Tables[ThemeCatalog.LogLevel];
		DataTable dataTable5 = dataSet2.Tables[ThemeCatalog.LogLevel];
		// The default LogLevel table has one row per image in ImageListHost, so a count mismatch
		// means the stored table was built from a different image list. When the counts differ,
		// every stored row is discarded and all default rows are imported. When they match, the
		// stored rows are kept even if their contents differ. Example: 12 stored rows against 14
		// default images leaves 14 imported rows.
		if (dataTable4.Rows.Count != dataTable5.Rows.Count)
		{
			dataTable4.Rows.Clear();
			for (int k = 0; k < dataTable5.Rows.Count; k++)
			{
				// ImportRow copies the default row's values and row state into the input table.
				// The default set is discarded when the method returns.
				dataTable4.ImportRow(dataTable5.Rows[k]);
			}
		}
		return true;
	}

	/// <summary>
	/// Updates the passed set in place and returns that same instance, not a copy. The steps run in
	/// this order: convert legacy tables, apply AppUtilities.SyncSchema, fill blank fields of the
	/// LocaleTag record from the default, reset the LogLevel rows on a count mismatch, reconcile
	/// the LocaleLang rows, and number empty keys. Unlike VerifySchema, nothing is rejected. Within
	/// this method only the LocaleTag fill is wrapped in a try block, so the other steps let their
	/// exceptions propagate.
	/// </summary>
	internal static DataSet MergeDefaults(DataSet settings)
	{
		DataSet dataSet = DataSetFactory.CreateDefaultDataSet();
		DataSet dataSet2 = settings;
		// Conversion runs first, so any table it rebuilds already has the default column layout
		// when SyncSchema and the later steps see it. It does nothing when the input already
		// contains the ThemeCatalog.AuthHeader table.
		DataSetFactory.ConvertLegacyTables(dataSet, dataSet2);
		AppUtilities.SyncSchema(dataSet, dataSet2);
		try
		{
			// Both tables are expected to hold a row. If either is empty, Rows[0] throws, and the
			// empty catch skips the entire fill, leaving the stored record as it was.
			DataTable dataTable = dataSet.Tables[ThemeCatalog.LocaleTag];
			DataTable dataTable2 = dataSet2.Tables[ThemeCatalog.LocaleTag];
			DataRow dataRow = dataTable.Rows[0];
			DataRow dataRow2 = dataTable2.Rows[0];
			// The column name comes from the default table at position i, but the type test uses
			// the input's column at the same position i. Values are therefore matched by name and
			// types by position, and these agree only while both tables list their columns in the
			// same order. If the input has fewer columns, Columns[i] throws and the catch ends the
			// fill for the remaining columns.
			for (int i = 0; i < dataTable.Columns.Count; i++)
			{
				string columnName = dataTable.Columns[i].ColumnName;
				DataColumn dataColumn = dataTable2.Columns[i];
				if (dataColumn.DataType == typeof(string))
				{
					// DBNull.ToString() returns an empty string, so for string columns both null
					// and "" count as blank. A blank takes the default row's value; any non-empty
					// stored text is kept.
					if (dataRow2[columnName].ToString().Length == 0)
					{
						dataRow2[columnName] = dataRow[columnName];
					}
				}
				else if (dataRow2.IsNull(columnName))
				{
					// Non-string columns are overwritten only when null, so stored values such as
					// false or 0 survive even when the default differs.
					dataRow2[columnName] = dataRow[columnName];
				}
			}
		}
		catch
		{
		}
		// Uses the same rule as in VerifySchema: replace every stored row with the default rows
		// when the counts differ. This runs outside any try block, so the input's LogLevel table
		// must exist at this point.
		DataTable dataTable3 = dataSet2.Tables[ThemeCatalog.LogLevel];
		DataTable dataTable4 = dataSet.Tables[ThemeCatalog.LogLevel];
		if (dataTable3.Rows.Count != dataTable4.Rows.Count)
		{
			dataTable3.Rows.Clear();
			for (int j = 0; j < dataTable4.Rows.Count; j++)
			{
				dataTable3.ImportRow(dataTable4.Rows[j]);
			}
		}
		// Matches stored LocaleLang rows to the default rows by the key column read from each
		// default row. A default key with no stored row gets a new row, and a key with several
		// stored rows is cut down to one. Stored rows whose key is not among the defaults are left
		// untouched.
		DataTable dataTable5 = dataSet2.Tables[ThemeCatalog.LocaleLang];
		DataTable dataTable6 = dataSet.Tables[ThemeCatalog.LocaleLang];
		// Placement of added rows mirrors CreateDefaultDataSet: two values of 300 and a step of
		// 30. The first int column starts at 30 and the second starts at the working-area width
		// minus 330. Screen.PrimaryScreen.WorkingArea is the primary display's area minus taskbars
		// and docked toolbars.
		Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
		int width = workingArea.Width;
		int num = 300;
		int num2 = 300;
		int num3 = 30;
		int num4 = num3;
		// Example: a working area 1920 wide gives 1920 - (300 + 30) = 1590 for the first added
		// row.
		int num5 = width - (num + num3);
		for (int l = 0; l < dataTable6.Rows.Count; l++)
		{
			DataRow dataRow3 = dataTable6.Rows[l];
			string text = dataRow3[EmbeddedStrings.LookupString(-896206526)].ToString();
			// The key text is placed between two fixed fragments to form the filter passed to
			// DataTable.Select. The number of matching rows decides which of the branches below
			// runs.
			string expression = EmbeddedStrings.LookupString(-896217905) + text + EmbeddedStrings.LookupString(-896207295);
			DataRow[] array = dataTable5.Select(expression);
			int num6 = array.Length;
			// With no stored row for this key, a new row is added with the current placement
			// values, false in the bool column and an empty string in the last column. The offsets
			// move only when a row is added, and within a call they start from the first slot.
			// Missing keys are therefore stacked from the first position, wherever the default row
			// for that key sits. Example with width 1920: the first missing key gets 30 and 1590,
			// the second 60 and 1560.
			if (num6 == 0)
			{
				DataRow dataRow4 = dataTable5.NewRow();
				dataRow4[EmbeddedStrings.LookupString(-896206526)] = text;
				dataRow4[EmbeddedStrings.LookupString(-896257879)] = num4;
				dataRow4[EmbeddedStrings.LookupString(-896257860)] = num5;
				dataRow4[EmbeddedStrings.LookupString(-896257897)] = num;
				dataRow4[EmbeddedStrings.LookupString(-896237570)] = num2;
				dataRow4[EmbeddedStrings.LookupString(-896259417)] = false;
				dataRow4[EmbeddedStrings.LookupString(-896259439)] = string.Empty;
				dataTable5.Rows.Add(dataRow4);
				num4 += num3;
				num5 -= num3;
			}
			else if (1 < num6)
			{
				// Walks down from the last match to index 1 and removes each row, so array[0], the
				// first row Select returned, is the one kept. The loop works on the array returned
				// by Select, so removing rows from the table does not shift the rows still to be
				// visited. Example: three matches remove array[2], then array[1].
				for (int m = num6 - 1; 0 < m; m--)
				{
					DataRow dataRow5 = array[m];
					dataTable5.Rows.Remove(dataRow5);
				}
			}
		}
		// Numbering empty keys is the last change made to the input. The returned reference is the
		// same object the caller passed in, with some of its tables possibly replaced by
		// ConvertLegacyTables.
		DataSetFactory.FillMissingKeys(dataSet, dataSet2);
		return dataSet2;
	}

	/// <summary>
	/// Builds a new DataSet of forty tables in a fixed order, each with a fixed column list, and
	/// seeds some of them. The seeds are the version record, two toolbar-derived tables, eighteen
	/// string rows, five placement rows, one row per image and one single-row record. Every call
	/// builds everything anew, including a window handle and an image list, so callers may modify
	/// the result freely. Column names come from EmbeddedStrings.LookupString, so columns built
	/// from the same key number share a name across tables.
	/// </summary>
	internal static DataSet CreateDefaultDataSet()
	{
		// The executing assembly's version string becomes the only value in the
		// ThemeCatalog.AuthHeader table. ConvertLegacyTables treats the presence of that table as
		// the sign that a set needs no conversion.
		System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
		Version version = executingAssembly.GetName().Version;
		string value = version.ToString();
		DataSet dataSet = new DataSet();
		// All tables are created before any columns, which fixes the table order that VerifySchema
		// walks. DataTableCollection.Add throws DuplicateNameException if two of these
		// ThemeCatalog names are equal.
		DataTable dataTable = dataSet.Tables.Add(ThemeCatalog.AuthHeader);
		DataTable dataTable2 = dataSet.Tables.Add(ThemeCatalog.RegistryPath);
		DataTable dataTable3 = dataSet.Tables.Add(ThemeCatalog.CacheKey);
		DataTable dataTable4 = dataSet.Tables.Add(ThemeCatalog.ModeKey);
		DataTable dataTable5 = dataSet.Tables.Add(ThemeCatalog.StateKey);
		DataTable dataTable6 = dataSet.Tables.Add(ThemeCatalog.LogFile);
		DataTable dataTable7 = dataSet.Tables.Add(ThemeCatalog.OptionKey);
		DataTable dataTable8 = dataSet.Tables.Add(ThemeCatalog.XmlNamespace);
		DataTable dataTable9 = dataSet.Tables.Add(ThemeCatalog.XmlPrefix);
		DataTable dataTable10 = dataSet.Tables.Add(ThemeCatalog.XmlRoot);
		DataTable dataTable11 = dataSet.Tables.Add(ThemeCatalog.XmlComment);
		DataTable dataTable12 = dataSet.Tables.Add(ThemeCatalog.XmlValue);
		DataTable dataTable13 = dataSet.Tables.Add(ThemeCatalog.XmlElement);
		DataTable dataTable14 = dataSet.Tables.Add(ThemeCatalog.XmlAttribute);
		DataTable dataTable15 = dataSet.Tables.Add(ThemeCatalog.XmlCdata);
		DataTable dataTable16 = dataSet.Tables.Add(ThemeCatalog.XmlDeclaration);
		DataTable dataTable17 = dataSet.Tables.Add(ThemeCatalog.XmlVersion);
		DataTable dataTable18 = dataSet.Tables.Add(ThemeCatalog.SqlTable);
		DataTable dataTable19 = dataSet.Tables.Add(ThemeCatalog.SqlWhere);
		DataTable dataTable20 = dataSet.Tables.Add(ThemeCatalog.SqlOrder);
		DataTable dataTable21 = dataSet.Tables.Add(ThemeCatalog.SqlJoin);
		DataTable dataTable22 = dataSet.Tables.Add(ThemeCatalog.SqlGroup);
		DataTable dataTable23 = dataSet.Tables.Add(ThemeCatalog.SqlLimit);
		DataTable dataTable24 = dataSet.Tables.Add(ThemeCatalog.JsonName);
		DataTable dataTable25 = dataSet.Tables.Add(ThemeCatalog.JsonValue);
		DataTable dataTable26 = dataSet.Tables.Add(ThemeCatalog.JsonBody);
		DataTable dataTable27 = dataSet.Tables.Add(ThemeCatalog.JsonArray);
		DataTable dataTable28 = dataSet.Tables.Add(ThemeCatalog.ImageFormat);
		DataTable dataTable29 = dataSet.Tables.Add(ThemeCatalog.ImageSize);
		DataTable dataTable30 = dataSet.Tables.Add(ThemeCatalog.ImageAlt);
		DataTable dataTable31 = dataSet.Tables.Add(ThemeCatalog.ImageSource);
		DataTable dataTable32 = dataSet.Tables.Add(ThemeCatalog.LocalePrefix);
		DataTable dataTable33 = dataSet.Tables.Add(ThemeCatalog.LocaleCode);
		DataTable dataTable34 = dataSet.Tables.Add(ThemeCatalog.LocaleName);
		DataTable dataTable35 = dataSet.Tables.Add(ThemeCatalog.LocaleLang);
		DataTable dataTable36 = dataSet.Tables.Add(ThemeCatalog.LocaleZone);
		DataTable dataTable37 = dataSet.Tables.Add(ThemeCatalog.LocaleScript);
		DataTable dataTable38 = dataSet.Tables.Add(ThemeCatalog.LogLevel);
		DataTable dataTable39 = dataSet.Tables.Add(ThemeCatalog.LogFormat);
		DataTable dataTable40 = dataSet.Tables.Add(ThemeCatalog.LocaleTag);
		// A single string column and a single row holding the version text.
		dataTable.Columns.Add(EmbeddedStrings.LookupString(-896259455), typeof(string));
		DataRow dataRow = dataTable.NewRow();
		string value2 = value;
		dataRow[EmbeddedStrings.LookupString(-896259455)] = value2;
		dataTable.Rows.Add(dataRow);
		// RegistryPath has nine columns and no default rows. FillMissingKeys numbers its first
		// column whenever a stored row leaves it blank.
		dataTable2.Columns.Add(EmbeddedStrings.LookupString(-896213959), typeof(string));
		dataTable2.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable2.Columns.Add(EmbeddedStrings.LookupString(-896218064), typeof(int));
		dataTable2.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable2.Columns.Add(EmbeddedStrings.LookupString(-896218102), typeof(int));
		dataTable2.Columns.Add(EmbeddedStrings.LookupString(-896217864), typeof(int));
		dataTable2.Columns.Add(EmbeddedStrings.LookupString(-896217874), typeof(string));
		dataTable2.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable2.Columns.Add(EmbeddedStrings.LookupString(-896218026), typeof(bool));
		// CacheKey has seven columns and no default rows. FillMissingKeys later sets its first
		// column to empty text when null and numbers its second column when blank.
		dataTable3.Columns.Add(EmbeddedStrings.LookupString(-896213959), typeof(string));
		dataTable3.Columns.Add(EmbeddedStrings.LookupString(-896230962), typeof(string));
		dataTable3.Columns.Add(EmbeddedStrings.LookupString(-896221023), typeof(string));
		dataTable3.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable3.Columns.Add(EmbeddedStrings.LookupString(-896254865), typeof(string));
		dataTable3.Columns.Add(EmbeddedStrings.LookupString(-896217772), typeof(string));
		dataTable3.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		// ModeKey and StateKey share one layout of three columns: two strings, then an int that
		// receives each row's position.
		dataTable4.Columns.Add(EmbeddedStrings.LookupString(-896240674), typeof(string));
		dataTable4.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable4.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable5.Columns.Add(EmbeddedStrings.LookupString(-896240674), typeof(string));
		dataTable5.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable5.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		// This Form exists only to provide a window handle for the ToolbarDataFactory fill calls.
		// Reading Control.Handle creates the window if it has not been created yet. The form is
		// never shown.
		Form owner = new Form();
		// ToolbarDataFactory builds its own separate set. Only its ModeKey and StateKey tables are
		// read, and only two columns from each are copied here.
		DataSet dataSet2 = ToolbarDataFactory.BuildDataSet();
		DataTable dataTable41 = dataSet2.Tables[ThemeCatalog.ModeKey];
		DataTable dataTable42 = dataSet2.Tables[ThemeCatalog.StateKey];
		dataTable41 = ToolbarDataFactory.FillMainRows(owner.Handle, dataTable41);
		dataTable42 = ToolbarDataFactory.FillSecondaryRows(owner.Handle, dataTable42);
		// Each source row is copied with its int column set to the row's position, so the first
		// row gets 0, the second 1, and so on. No int value is read from the source row.
		for (int i = 0; i < dataTable41.Rows.Count; i++)
		{
			DataRow dataRow2 = dataTable41.Rows[i];
			DataRow dataRow3 = dataTable4.NewRow();
			dataRow3[EmbeddedStrings.LookupString(-896240674)] = dataRow2[EmbeddedStrings.LookupString(-896240674)];
			dataRow3[EmbeddedStrings.LookupString(-896206348)] = dataRow2[EmbeddedStrings.LookupString(-896206348)];
			dataRow3[EmbeddedStrings.LookupString(-896206356)] = i;
			dataTable4.Rows.Add(dataRow3);
		}
		// The second table gets the same copy, numbered from 0 independently of the first.
		for (int j = 0; j < dataTable42.Rows.Count; j++)
		{
			DataRow dataRow4 = dataTable42.Rows[j];
			DataRow dataRow5 = dataTable5.NewRow();
			dataRow5[EmbeddedStrings.LookupString(-896240674)] = dataRow4[EmbeddedStrings.LookupString(-896240674)];
			dataRow5[EmbeddedStrings.LookupString(-896206348)] = dataRow4[EmbeddedStrings.LookupString(-896206348)];
			dataRow5[EmbeddedStrings.LookupString(-896206356)] = j;
			dataTable5.Rows.Add(dataRow5);
		}
		// LogFile and OptionKey have five columns each and stay without rows.
		dataTable6.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable6.Columns.Add(EmbeddedStrings.LookupString(-896240784), typeof(string));
		dataTable6.Columns.Add(EmbeddedStrings.LookupString(-896217772), typeof(string));
		dataTable6.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable6.Columns.Add(EmbeddedStrings.LookupString(-896221023), typeof(string));
		dataTable7.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable7.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable7.Columns.Add(EmbeddedStrings.LookupString(-896221005), typeof(string));
		dataTable7.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable7.Columns.Add(EmbeddedStrings.LookupString(-896221023), typeof(string));
		// XmlNamespace has nineteen string columns. The rows below are filled through ItemArray,
		// which assigns values by column position, so each array's order must match the order of
		// the columns added here.
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896221023), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259209), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259227), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259238), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259254), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896206539), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896206559), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259276), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259291), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259305), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259317), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259079), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259095), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259109), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259150), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259157), typeof(string));
		dataTable8.Columns.Add(EmbeddedStrings.LookupString(-896259194), typeof(string));
		// All eighteen rows are created first as detached rows. The variables value21 to value38
		// are second names for these same row objects, so an ItemArray set through them fills
		// value3 to value20.
		DataRow value3 = dataTable8.NewRow();
		DataRow value4 = dataTable8.NewRow();
		DataRow value5 = dataTable8.NewRow();
		DataRow value6 = dataTable8.NewRow();
		DataRow value7 = dataTable8.NewRow();
		DataRow value8 = dataTable8.NewRow();
		DataRow value9 = dataTable8.NewRow();
		DataRow value10 = dataTable8.NewRow();
		DataRow value11 = dataTable8.NewRow();
		DataRow value12 = dataTable8.NewRow();
		DataRow value13 = dataTable8.NewRow();
		DataRow value14 = dataTable8.NewRow();
		DataRow value15 = dataTable8.NewRow();
		DataRow value16 = dataTable8.NewRow();
		DataRow value17 = dataTable8.NewRow();
		DataRow value18 = dataTable8.NewRow();
		DataRow value19 = dataTable8.NewRow();
		DataRow value20 = dataTable8.NewRow();
		DataRow value21 = value3;
		// Each row's values are a 19-element string array matching the 19 columns. In all eighteen
		// rows, positions 5, 6, 11 and 12 hold empty strings. An ItemArray longer than the column
		// count throws ArgumentException; a shorter one leaves the trailing columns at their
		// defaults.
		string[] itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896259997);
		itemValues[1] = EmbeddedStrings.LookupString(-896260015);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896217361);
		itemValues[8] = EmbeddedStrings.LookupString(-896217361);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260039);
		itemValues[14] = EmbeddedStrings.LookupString(-896260039);
		itemValues[15] = EmbeddedStrings.LookupString(-896260064);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896260094);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		// The values land in the detached row. The row joins the table only in the block of Add
		// calls after all eighteen rows are filled.
		value21.ItemArray = itemValues;
		DataRow value22 = value4;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896259872);
		itemValues[1] = EmbeddedStrings.LookupString(-896259882);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896217361);
		itemValues[8] = EmbeddedStrings.LookupString(-896259897);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260039);
		itemValues[14] = EmbeddedStrings.LookupString(-896259897);
		itemValues[15] = EmbeddedStrings.LookupString(-896260064);
		itemValues[16] = EmbeddedStrings.LookupString(-896259890);
		itemValues[17] = EmbeddedStrings.LookupString(-896260094);
		itemValues[18] = EmbeddedStrings.LookupString(-896259905);
		value22.ItemArray = itemValues;
		DataRow value23 = value5;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896259922);
		itemValues[1] = EmbeddedStrings.LookupString(-896259882);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896259940);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896217361);
		itemValues[8] = EmbeddedStrings.LookupString(-896217361);
		itemValues[9] = EmbeddedStrings.LookupString(-896260027);
		itemValues[10] = EmbeddedStrings.LookupString(-896260039);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260039);
		itemValues[14] = EmbeddedStrings.LookupString(-896260039);
		itemValues[15] = EmbeddedStrings.LookupString(-896259959);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896259718);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value23.ItemArray = itemValues;
		DataRow value24 = value6;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896259735);
		itemValues[1] = EmbeddedStrings.LookupString(-896259745);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896219544);
		itemValues[8] = EmbeddedStrings.LookupString(-896259764);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260027);
		itemValues[14] = EmbeddedStrings.LookupString(-896259764);
		itemValues[15] = EmbeddedStrings.LookupString(-896259781);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896259804);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value24.ItemArray = itemValues;
		DataRow value25 = value7;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896259813);
		itemValues[1] = EmbeddedStrings.LookupString(-896259831);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896259590);
		itemValues[8] = EmbeddedStrings.LookupString(-896259614);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260002);
		itemValues[14] = EmbeddedStrings.LookupString(-896259614);
		itemValues[15] = EmbeddedStrings.LookupString(-896259607);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896259622);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value25.ItemArray = itemValues;
		DataRow value26 = value8;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896259639);
		itemValues[1] = EmbeddedStrings.LookupString(-896259649);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896259666);
		itemValues[8] = EmbeddedStrings.LookupString(-896219568);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896259690);
		itemValues[14] = EmbeddedStrings.LookupString(-896259683);
		itemValues[15] = EmbeddedStrings.LookupString(-896260064);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896260094);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value26.ItemArray = itemValues;
		DataRow value27 = value9;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896259708);
		itemValues[1] = EmbeddedStrings.LookupString(-896260486);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896259590);
		itemValues[8] = EmbeddedStrings.LookupString(-896259614);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260002);
		itemValues[14] = EmbeddedStrings.LookupString(-896259614);
		itemValues[15] = EmbeddedStrings.LookupString(-896260503);
		itemValues[16] = EmbeddedStrings.LookupString(-896260518);
		itemValues[17] = EmbeddedStrings.LookupString(-896260533);
		itemValues[18] = EmbeddedStrings.LookupString(-896260550);
		value27.ItemArray = itemValues;
		DataRow value28 = value10;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260567);
		itemValues[1] = EmbeddedStrings.LookupString(-896260486);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896259666);
		itemValues[8] = EmbeddedStrings.LookupString(-896259590);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896259690);
		itemValues[14] = EmbeddedStrings.LookupString(-896260002);
		itemValues[15] = EmbeddedStrings.LookupString(-896259607);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896259622);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value28.ItemArray = itemValues;
		DataRow value29 = value11;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260577);
		itemValues[1] = EmbeddedStrings.LookupString(-896260595);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896259666);
		itemValues[8] = EmbeddedStrings.LookupString(-896259666);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896259690);
		itemValues[14] = EmbeddedStrings.LookupString(-896259690);
		itemValues[15] = EmbeddedStrings.LookupString(-896260064);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896260094);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value29.ItemArray = itemValues;
		DataRow value30 = value12;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260356);
		itemValues[1] = EmbeddedStrings.LookupString(-896260398);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896260387);
		itemValues[8] = EmbeddedStrings.LookupString(-896260411);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260404);
		itemValues[14] = EmbeddedStrings.LookupString(-896260411);
		itemValues[15] = EmbeddedStrings.LookupString(-896260421);
		itemValues[16] = EmbeddedStrings.LookupString(-896260444);
		itemValues[17] = EmbeddedStrings.LookupString(-896260459);
		itemValues[18] = EmbeddedStrings.LookupString(-896260476);
		value30.ItemArray = itemValues;
		DataRow value31 = value13;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260229);
		itemValues[1] = EmbeddedStrings.LookupString(-896260398);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896259940);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896260387);
		itemValues[8] = EmbeddedStrings.LookupString(-896217361);
		itemValues[9] = EmbeddedStrings.LookupString(-896259683);
		itemValues[10] = EmbeddedStrings.LookupString(-896260039);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260404);
		itemValues[14] = EmbeddedStrings.LookupString(-896260039);
		itemValues[15] = EmbeddedStrings.LookupString(-896260247);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896260262);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value31.ItemArray = itemValues;
		DataRow value32 = value14;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260279);
		itemValues[1] = EmbeddedStrings.LookupString(-896260289);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896260312);
		itemValues[8] = EmbeddedStrings.LookupString(-896259897);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260336);
		itemValues[14] = EmbeddedStrings.LookupString(-896259897);
		itemValues[15] = EmbeddedStrings.LookupString(-896260064);
		itemValues[16] = EmbeddedStrings.LookupString(-896260444);
		itemValues[17] = EmbeddedStrings.LookupString(-896260094);
		itemValues[18] = EmbeddedStrings.LookupString(-896260476);
		value32.ItemArray = itemValues;
		DataRow value33 = value15;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260321);
		itemValues[1] = EmbeddedStrings.LookupString(-896260289);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896259940);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896260312);
		itemValues[8] = EmbeddedStrings.LookupString(-896217361);
		itemValues[9] = EmbeddedStrings.LookupString(-896259683);
		itemValues[10] = EmbeddedStrings.LookupString(-896260039);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260336);
		itemValues[14] = EmbeddedStrings.LookupString(-896260039);
		itemValues[15] = EmbeddedStrings.LookupString(-896260247);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896260262);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value33.ItemArray = itemValues;
		DataRow value34 = value16;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260339);
		itemValues[1] = EmbeddedStrings.LookupString(-896260125);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896260116);
		itemValues[8] = EmbeddedStrings.LookupString(-896260116);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260116);
		itemValues[14] = EmbeddedStrings.LookupString(-896260116);
		itemValues[15] = EmbeddedStrings.LookupString(-896260064);
		itemValues[16] = EmbeddedStrings.LookupString(-896259890);
		itemValues[17] = EmbeddedStrings.LookupString(-896260094);
		itemValues[18] = EmbeddedStrings.LookupString(-896259905);
		value34.ItemArray = itemValues;
		DataRow value35 = value17;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260133);
		itemValues[1] = EmbeddedStrings.LookupString(-896260125);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896259940);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896260116);
		itemValues[8] = EmbeddedStrings.LookupString(-896217361);
		itemValues[9] = EmbeddedStrings.LookupString(-896260027);
		itemValues[10] = EmbeddedStrings.LookupString(-896260039);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896260116);
		itemValues[14] = EmbeddedStrings.LookupString(-896260039);
		itemValues[15] = EmbeddedStrings.LookupString(-896259959);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896259718);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value35.ItemArray = itemValues;
		DataRow value36 = value18;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260151);
		itemValues[1] = EmbeddedStrings.LookupString(-896260161);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896259764);
		itemValues[8] = EmbeddedStrings.LookupString(-896219568);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896259764);
		itemValues[14] = EmbeddedStrings.LookupString(-896259683);
		itemValues[15] = EmbeddedStrings.LookupString(-896260064);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896260094);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value36.ItemArray = itemValues;
		DataRow value37 = value19;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260184);
		itemValues[1] = EmbeddedStrings.LookupString(-896260194);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896259764);
		itemValues[8] = EmbeddedStrings.LookupString(-896261005);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896259764);
		itemValues[14] = EmbeddedStrings.LookupString(-896261005);
		itemValues[15] = EmbeddedStrings.LookupString(-896260064);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896260094);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value37.ItemArray = itemValues;
		DataRow value38 = value20;
		itemValues = new string[19];
		itemValues[0] = EmbeddedStrings.LookupString(-896260998);
		itemValues[1] = EmbeddedStrings.LookupString(-896261016);
		itemValues[2] = EmbeddedStrings.LookupString(-896260002);
		itemValues[3] = EmbeddedStrings.LookupString(-896260027);
		itemValues[4] = EmbeddedStrings.LookupString(-896260020);
		itemValues[5] = string.Empty;
		itemValues[6] = string.Empty;
		itemValues[7] = EmbeddedStrings.LookupString(-896261025);
		itemValues[8] = EmbeddedStrings.LookupString(-896261005);
		itemValues[9] = EmbeddedStrings.LookupString(-896260039);
		itemValues[10] = EmbeddedStrings.LookupString(-896207111);
		itemValues[11] = string.Empty;
		itemValues[12] = string.Empty;
		itemValues[13] = EmbeddedStrings.LookupString(-896261025);
		itemValues[14] = EmbeddedStrings.LookupString(-896261005);
		itemValues[15] = EmbeddedStrings.LookupString(-896260503);
		itemValues[16] = EmbeddedStrings.LookupString(-896260079);
		itemValues[17] = EmbeddedStrings.LookupString(-896260533);
		itemValues[18] = EmbeddedStrings.LookupString(-896259855);
		value38.ItemArray = itemValues;
		// Rows are added in creation order starting with value3, so this sequence fixes the
		// table's row order.
		dataTable8.Rows.Add(value3);
		dataTable8.Rows.Add(value4);
		dataTable8.Rows.Add(value5);
		dataTable8.Rows.Add(value6);
		dataTable8.Rows.Add(value7);
		dataTable8.Rows.Add(value8);
		dataTable8.Rows.Add(value9);
		dataTable8.Rows.Add(value10);
		dataTable8.Rows.Add(value11);
		dataTable8.Rows.Add(value12);
		dataTable8.Rows.Add(value13);
		dataTable8.Rows.Add(value14);
		dataTable8.Rows.Add(value15);
		dataTable8.Rows.Add(value16);
		dataTable8.Rows.Add(value17);
		dataTable8.Rows.Add(value18);
		dataTable8.Rows.Add(value19);
		dataTable8.Rows.Add(value20);
		// XmlPrefix has nineteen columns, five of them bool and the rest string, and stays without
		// rows.
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896206395), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896237591), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896236980), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896261050), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896261066), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896261088), typeof(bool));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896261102), typeof(bool));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896261090), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896230962), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896261107), typeof(bool));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896260866), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896260910), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896260925), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896260937), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896240696), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896260955), typeof(string));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896260971), typeof(bool));
		dataTable9.Columns.Add(EmbeddedStrings.LookupString(-896260983), typeof(bool));
		// XmlRoot repeats the first eight RegistryPath columns in the same order and adds four
		// more, one of them before the bool column. ConvertLegacyTables copies this empty table
		// and writes all twelve columns by name. Renaming or dropping one here makes that write
		// throw inside its try block, and the conversion block is then skipped.
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896213959), typeof(string));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896218064), typeof(int));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896218102), typeof(int));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896217864), typeof(int));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896217874), typeof(string));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896213974), typeof(string));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896218026), typeof(bool));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896219064), typeof(string));
		dataTable10.Columns.Add(EmbeddedStrings.LookupString(-896219078), typeof(string));
		// XmlValue's columns are defined before XmlComment's. Only the table creation order above
		// decides table order in the set, so this has no effect on VerifySchema.
		dataTable12.Columns.Add(EmbeddedStrings.LookupString(-896231853), typeof(string));
		dataTable12.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable12.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable12.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable12.Columns.Add(EmbeddedStrings.LookupString(-896260766), typeof(int));
		dataTable12.Columns.Add(EmbeddedStrings.LookupString(-896260755), typeof(string));
		dataTable12.Columns.Add(EmbeddedStrings.LookupString(-896260774), typeof(string));
		dataTable12.Columns.Add(EmbeddedStrings.LookupString(-896260799), typeof(string));
		dataTable12.Columns.Add(EmbeddedStrings.LookupString(-896260787), typeof(string));
		dataTable11.Columns.Add(EmbeddedStrings.LookupString(-896231853), typeof(string));
		dataTable11.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable11.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable11.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable11.Columns.Add(EmbeddedStrings.LookupString(-896206395), typeof(string));
		dataTable11.Columns.Add(EmbeddedStrings.LookupString(-896246290), typeof(string));
		dataTable11.Columns.Add(EmbeddedStrings.LookupString(-896206367), typeof(string));
		// XmlElement with eleven columns and XmlAttribute with five stay without rows. So do
		// XmlCdata, XmlDeclaration, XmlVersion and the Sql and Json tables that follow.
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896221023), typeof(string));
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896231853), typeof(string));
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896260805), typeof(string));
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896206395), typeof(string));
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896246290), typeof(string));
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896261102), typeof(bool));
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896230962), typeof(string));
		dataTable13.Columns.Add(EmbeddedStrings.LookupString(-896261107), typeof(bool));
		dataTable14.Columns.Add(EmbeddedStrings.LookupString(-896221023), typeof(string));
		dataTable14.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable14.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable14.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable14.Columns.Add(EmbeddedStrings.LookupString(-896231853), typeof(string));
		dataTable15.Columns.Add(EmbeddedStrings.LookupString(-896260826), typeof(string));
		dataTable15.Columns.Add(EmbeddedStrings.LookupString(-896260841), typeof(string));
		dataTable15.Columns.Add(EmbeddedStrings.LookupString(-896237570), typeof(string));
		dataTable15.Columns.Add(EmbeddedStrings.LookupString(-896237660), typeof(string));
		dataTable15.Columns.Add(EmbeddedStrings.LookupString(-896206367), typeof(string));
		dataTable15.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		// XmlDeclaration has three leading int columns followed by twenty-three string columns.
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896206520), typeof(int));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896206539), typeof(int));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896206559), typeof(int));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896206395), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896237591), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896236980), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896237611), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896237626), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896237637), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896237660), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896237673), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238479), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238490), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238501), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238560), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238520), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238346), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238562), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238396), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238356), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238430), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238419), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238440), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238453), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238234), typeof(string));
		dataTable16.Columns.Add(EmbeddedStrings.LookupString(-896238220), typeof(string));
		// XmlVersion and SqlTable share an identical eight-column layout.
		dataTable17.Columns.Add(EmbeddedStrings.LookupString(-896206520), typeof(int));
		dataTable17.Columns.Add(EmbeddedStrings.LookupString(-896206539), typeof(int));
		dataTable17.Columns.Add(EmbeddedStrings.LookupString(-896206559), typeof(int));
		dataTable17.Columns.Add(EmbeddedStrings.LookupString(-896206395), typeof(string));
		dataTable17.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable17.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable17.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable17.Columns.Add(EmbeddedStrings.LookupString(-896236980), typeof(string));
		dataTable18.Columns.Add(EmbeddedStrings.LookupString(-896206520), typeof(int));
		dataTable18.Columns.Add(EmbeddedStrings.LookupString(-896206539), typeof(int));
		dataTable18.Columns.Add(EmbeddedStrings.LookupString(-896206559), typeof(int));
		dataTable18.Columns.Add(EmbeddedStrings.LookupString(-896206395), typeof(string));
		dataTable18.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable18.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable18.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable18.Columns.Add(EmbeddedStrings.LookupString(-896236980), typeof(string));
		// SqlWhere and SqlOrder share an identical three-string layout.
		dataTable19.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable19.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable19.Columns.Add(EmbeddedStrings.LookupString(-896206367), typeof(string));
		dataTable20.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable20.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable20.Columns.Add(EmbeddedStrings.LookupString(-896206367), typeof(string));
		dataTable21.Columns.Add(EmbeddedStrings.LookupString(-896206520), typeof(int));
		dataTable21.Columns.Add(EmbeddedStrings.LookupString(-896206539), typeof(int));
		dataTable21.Columns.Add(EmbeddedStrings.LookupString(-896206559), typeof(int));
		dataTable21.Columns.Add(EmbeddedStrings.LookupString(-896206395), typeof(string));
		dataTable21.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		// SqlJoin and SqlGroup have the same six column names, but the last column is bool in
		// SqlJoin and string in SqlGroup. VerifySchema checks each table against its own
		// definition.
		dataTable21.Columns.Add(EmbeddedStrings.LookupString(-896238245), typeof(bool));
		dataTable22.Columns.Add(EmbeddedStrings.LookupString(-896206520), typeof(int));
		dataTable22.Columns.Add(EmbeddedStrings.LookupString(-896206539), typeof(int));
		dataTable22.Columns.Add(EmbeddedStrings.LookupString(-896206559), typeof(int));
		dataTable22.Columns.Add(EmbeddedStrings.LookupString(-896206395), typeof(string));
		dataTable22.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable22.Columns.Add(EmbeddedStrings.LookupString(-896238245), typeof(string));
		dataTable23.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable23.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable23.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206520), typeof(int));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206539), typeof(int));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206559), typeof(int));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896221023), typeof(string));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206545), typeof(string));
		// JsonName has two decimal columns. A stored set needs them typed decimal as well to pass
		// VerifySchema.
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206567), typeof(decimal));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206581), typeof(decimal));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206367), typeof(string));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206376), typeof(string));
		dataTable24.Columns.Add(EmbeddedStrings.LookupString(-896206395), typeof(string));
		dataTable25.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable25.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable25.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable26.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable26.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable26.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable26.Columns.Add(EmbeddedStrings.LookupString(-896213989), typeof(int));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213002), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213017), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213033), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213056), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213072), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213060), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213080), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213100), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213118), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213112), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213892), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213906), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213921), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213944), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213959), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable27.Columns.Add(EmbeddedStrings.LookupString(-896213974), typeof(string));
		// ImageFormat has nine columns, eight string and one int, and no rows.
		dataTable28.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable28.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable28.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable28.Columns.Add(EmbeddedStrings.LookupString(-896213974), typeof(string));
		dataTable28.Columns.Add(EmbeddedStrings.LookupString(-896260861), typeof(string));
		dataTable28.Columns.Add(EmbeddedStrings.LookupString(-896260854), typeof(string));
		dataTable28.Columns.Add(EmbeddedStrings.LookupString(-896260623), typeof(string));
		dataTable28.Columns.Add(EmbeddedStrings.LookupString(-896206545), typeof(string));
		dataTable28.Columns.Add(EmbeddedStrings.LookupString(-896260609), typeof(string));
		// ImageSize is the target of the second conversion block in ConvertLegacyTables, which
		// writes all eleven of these columns by name.
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896213959), typeof(string));
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896218064), typeof(int));
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896218102), typeof(int));
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896217864), typeof(int));
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896217874), typeof(string));
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896213974), typeof(string));
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896218026), typeof(bool));
		dataTable29.Columns.Add(EmbeddedStrings.LookupString(-896217890), typeof(string));
		// ImageAlt has sixteen columns and is the target of the fourth conversion block, which
		// writes every one of them.
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896213959), typeof(string));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896218064), typeof(int));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896218102), typeof(int));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896217864), typeof(int));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896217874), typeof(string));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896213974), typeof(string));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896218026), typeof(bool));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896218182), typeof(string));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896218203), typeof(string));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896218218), typeof(string));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896218238), typeof(string));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896218226), typeof(string));
		dataTable30.Columns.Add(EmbeddedStrings.LookupString(-896206367), typeof(string));
		// ImageSource has ten columns and is the target of the third conversion block, which
		// writes all ten.
		dataTable31.Columns.Add(EmbeddedStrings.LookupString(-896213959), typeof(string));
		dataTable31.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable31.Columns.Add(EmbeddedStrings.LookupString(-896218064), typeof(int));
		dataTable31.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable31.Columns.Add(EmbeddedStrings.LookupString(-896218102), typeof(int));
		dataTable31.Columns.Add(EmbeddedStrings.LookupString(-896217864), typeof(int));
		dataTable31.Columns.Add(EmbeddedStrings.LookupString(-896217874), typeof(string));
		dataTable31.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable31.Columns.Add(EmbeddedStrings.LookupString(-896213974), typeof(string));
		dataTable31.Columns.Add(EmbeddedStrings.LookupString(-896218026), typeof(bool));
		dataTable32.Columns.Add(EmbeddedStrings.LookupString(-896213959), typeof(string));
		dataTable32.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable32.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable32.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable32.Columns.Add(EmbeddedStrings.LookupString(-896251244), typeof(string));
		dataTable33.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable33.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable33.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable34.Columns.Add(EmbeddedStrings.LookupString(-896243703), typeof(string));
		dataTable34.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable34.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable34.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable34.Columns.Add(EmbeddedStrings.LookupString(-896218064), typeof(int));
		dataTable34.Columns.Add(EmbeddedStrings.LookupString(-896243688), typeof(string));
		// LocaleLang holds a string key, four ints, a bool and a string. MergeDefaults adds rows
		// with these same columns and these same kinds of values, so both places must stay in
		// step.
		dataTable35.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable35.Columns.Add(EmbeddedStrings.LookupString(-896257879), typeof(int));
		dataTable35.Columns.Add(EmbeddedStrings.LookupString(-896257860), typeof(int));
		dataTable35.Columns.Add(EmbeddedStrings.LookupString(-896257897), typeof(int));
		dataTable35.Columns.Add(EmbeddedStrings.LookupString(-896237570), typeof(int));
		dataTable35.Columns.Add(EmbeddedStrings.LookupString(-896259417), typeof(bool));
		dataTable35.Columns.Add(EmbeddedStrings.LookupString(-896259439), typeof(string));
		// Placement values are two ints of 300, a step of 30, and a start derived from the primary
		// screen's working-area width. Example: width 1366 gives 1366 - (300 + 30) = 1036.
		int num = 300;
		int num2 = 300;
		Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
		int width = workingArea.Width;
		int num3 = num;
		int num4 = num2;
		int num5 = 30;
		int num6 = num5;
		int num7 = width - (num3 + num5);
		// Five rows keyed by the ThemeCatalog Banner names. Row k, from 0 to 4, gets 30 + 30k in
		// the first int column and width - 330 - 30k in the second, plus the two 300 values, false
		// and an empty string. Example with width 1920: 30/1590, 60/1560, 90/1530, 120/1500,
		// 150/1470.
		DataRow dataRow6 = dataTable35.NewRow();
		dataRow6[EmbeddedStrings.LookupString(-896206526)] = ThemeCatalog.BannerText;
		dataRow6[EmbeddedStrings.LookupString(-896257879)] = num6;
		dataRow6[EmbeddedStrings.LookupString(-896257860)] = num7;
		dataRow6[EmbeddedStrings.LookupString(-896257897)] = num3;
		dataRow6[EmbeddedStrings.LookupString(-896237570)] = num4;
		dataRow6[EmbeddedStrings.LookupString(-896259417)] = false;
		dataRow6[EmbeddedStrings.LookupString(-896259439)] = string.Empty;
		DataRow dataRow7 = dataTable35.NewRow();
		dataRow7[EmbeddedStrings.LookupString(-896206526)] = ThemeCatalog.BannerLabel;
		dataRow7[EmbeddedStrings.LookupString(-896257879)] = num6 + num5;
		dataRow7[EmbeddedStrings.LookupString(-896257860)] = num7 - num5;
		dataRow7[EmbeddedStrings.LookupString(-896257897)] = num3;
		dataRow7[EmbeddedStrings.LookupString(-896237570)] = num4;
		dataRow7[EmbeddedStrings.LookupString(-896259417)] = false;
		dataRow7[EmbeddedStrings.LookupString(-896259439)] = string.Empty;
		DataRow dataRow8 = dataTable35.NewRow();
		dataRow8[EmbeddedStrings.LookupString(-896206526)] = ThemeCatalog.BannerHint;
		dataRow8[EmbeddedStrings.LookupString(-896257879)] = num6 + num5 * 2;
		dataRow8[EmbeddedStrings.LookupString(-896257860)] = num7 - num5 * 2;
		dataRow8[EmbeddedStrings.LookupString(-896257897)] = num3;
		dataRow8[EmbeddedStrings.LookupString(-896237570)] = num4;
		dataRow8[EmbeddedStrings.LookupString(-896259417)] = false;
		dataRow8[EmbeddedStrings.LookupString(-896259439)] = string.Empty;
		DataRow dataRow9 = dataTable35.NewRow();
		dataRow9[EmbeddedStrings.LookupString(-896206526)] = ThemeCatalog.BannerCaption;
		dataRow9[EmbeddedStrings.LookupString(-896257879)] = num6 + num5 * 3;
		dataRow9[EmbeddedStrings.LookupString(-896257860)] = num7 - num5 * 3;
		dataRow9[EmbeddedStrings.LookupString(-896257897)] = num3;
		dataRow9[EmbeddedStrings.LookupString(-896237570)] = num4;
		dataRow9[EmbeddedStrings.LookupString(-896259417)] = false;
		dataRow9[EmbeddedStrings.LookupString(-896259439)] = string.Empty;
		DataRow dataRow10 = dataTable35.NewRow();
		dataRow10[EmbeddedStrings.LookupString(-896206526)] = ThemeCatalog.BannerFooter;
		dataRow10[EmbeddedStrings.LookupString(-896257879)] = num6 + num5 * 4;
		dataRow10[EmbeddedStrings.LookupString(-896257860)] = num7 - num5 * 4;
		dataRow10[EmbeddedStrings.LookupString(-896257897)] = num3;
		dataRow10[EmbeddedStrings.LookupString(-896237570)] = num4;
		dataRow10[EmbeddedStrings.LookupString(-896259417)] = false;
		dataRow10[EmbeddedStrings.LookupString(-896259439)] = string.Empty;
		// The rows are added only after all five are filled. MergeDefaults later matches stored
		// rows against these five keys.
		dataTable35.Rows.Add(dataRow6);
		dataTable35.Rows.Add(dataRow7);
		dataTable35.Rows.Add(dataRow8);
		dataTable35.Rows.Add(dataRow9);
		dataTable35.Rows.Add(dataRow10);
		// LocaleZone with eight columns and LocaleScript with ten columns stay without rows.
		dataTable36.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable36.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable36.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable36.Columns.Add(EmbeddedStrings.LookupString(-896230962), typeof(string));
		dataTable36.Columns.Add(EmbeddedStrings.LookupString(-896221023), typeof(string));
		dataTable36.Columns.Add(EmbeddedStrings.LookupString(-896206395), typeof(string));
		dataTable36.Columns.Add(EmbeddedStrings.LookupString(-896246290), typeof(string));
		dataTable36.Columns.Add(EmbeddedStrings.LookupString(-896236980), typeof(string));
		dataTable37.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable37.Columns.Add(EmbeddedStrings.LookupString(-896257879), typeof(int));
		dataTable37.Columns.Add(EmbeddedStrings.LookupString(-896257860), typeof(int));
		dataTable37.Columns.Add(EmbeddedStrings.LookupString(-896257897), typeof(int));
		dataTable37.Columns.Add(EmbeddedStrings.LookupString(-896237570), typeof(int));
		dataTable37.Columns.Add(EmbeddedStrings.LookupString(-896260636), typeof(string));
		dataTable37.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable37.Columns.Add(EmbeddedStrings.LookupString(-896260655), typeof(int));
		dataTable37.Columns.Add(EmbeddedStrings.LookupString(-896237591), typeof(string));
		dataTable37.Columns.Add(EmbeddedStrings.LookupString(-896230962), typeof(string));
		// LogLevel gets one row per image in ImageListHost. VerifySchema and MergeDefaults compare
		// this row count with the stored one, so changing the image list makes either of them
		// replace the stored rows.
		dataTable38.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable38.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable38.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable38.Columns.Add(EmbeddedStrings.LookupString(-896213974), typeof(string));
		dataTable38.Columns.Add(EmbeddedStrings.LookupString(-896231428), typeof(string));
		// The host is disposed in the finally block even if an image conversion throws. That
		// exception still propagates out of CreateDefaultDataSet.
		ImageListHost imageListHost = new ImageListHost();
		try
		{
			ImageList imageList = imageListHost.Images;
			for (int k = 0; k < imageList.Images.Count; k++)
			{
				Image image = imageList.Images[k];
				// The key is the index formatted with the numeric format string
				// ThemeCatalog.ButtonText and is written to two columns. The label is a fixed
				// prefix followed by the plain index, except index 0, which takes
				// StringResources.ResourceGroup.DetailStrings.LabelText. Example: image 3 gets the
				// prefix followed by "3".
				string text2 = k.ToString(ThemeCatalog.ButtonText);
				string text3 = EmbeddedStrings.LookupString(-896260643) + k.ToString();
				if (k == 0)
				{
					text3 = StringResources.ResourceGroup.DetailStrings.LabelText;
				}
				DataRow dataRow11 = dataTable38.NewRow();
				dataRow11[EmbeddedStrings.LookupString(-896206526)] = text2;
				dataRow11[EmbeddedStrings.LookupString(-896206348)] = text3;
				dataRow11[EmbeddedStrings.LookupString(-896206356)] = k;
				dataRow11[EmbeddedStrings.LookupString(-896213974)] = text2;
				// The image is stored as text through AppUtilities.ImageToBase64 so that it fits a
				// string column.
				dataRow11[EmbeddedStrings.LookupString(-896231428)] = AppUtilities.ImageToBase64(image);
				dataTable38.Rows.Add(dataRow11);
			}
		}
		finally
		{
			imageListHost.Dispose();
		}
		// LogFormat has the same five columns as LogLevel but no rows.
		dataTable39.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
		dataTable39.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
		dataTable39.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
		dataTable39.Columns.Add(EmbeddedStrings.LookupString(-896213974), typeof(string));
		dataTable39.Columns.Add(EmbeddedStrings.LookupString(-896231428), typeof(string));
		// LocaleTag has nineteen columns, fifteen string and four bool, and holds exactly one
		// record. VerifySchema requires exactly one row here, and MergeDefaults fills blanks in
		// the stored record from this row.
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896260684), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896260699), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896260709), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896260726), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261516), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261521), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261539), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261580), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261589), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261611), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261622), typeof(bool));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261379), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261417), typeof(bool));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896213974), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261425), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261469), typeof(bool));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261483), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261493), typeof(string));
		dataTable40.Columns.Add(EmbeddedStrings.LookupString(-896261252), typeof(bool));
		// Nine string columns are left empty, six take looked-up text, and all four bools are
		// true. MergeDefaults copies a value from here only into a stored string that is empty or
		// a stored non-string that is null.
		DataRow dataRow12 = dataTable40.NewRow();
		dataRow12[EmbeddedStrings.LookupString(-896260684)] = EmbeddedStrings.LookupString(-896217295);
		dataRow12[EmbeddedStrings.LookupString(-896260699)] = string.Empty;
		dataRow12[EmbeddedStrings.LookupString(-896260709)] = string.Empty;
		dataRow12[EmbeddedStrings.LookupString(-896260726)] = string.Empty;
		dataRow12[EmbeddedStrings.LookupString(-896261516)] = string.Empty;
		dataRow12[EmbeddedStrings.LookupString(-896261521)] = EmbeddedStrings.LookupString(-896206074);
		dataRow12[EmbeddedStrings.LookupString(-896261539)] = string.Empty;
		dataRow12[EmbeddedStrings.LookupString(-896261580)] = string.Empty;
		dataRow12[EmbeddedStrings.LookupString(-896261589)] = string.Empty;
		dataRow12[EmbeddedStrings.LookupString(-896261611)] = EmbeddedStrings.LookupString(-896230236);
		dataRow12[EmbeddedStrings.LookupString(-896261622)] = true;
		dataRow12[EmbeddedStrings.LookupString(-896261379)] = EmbeddedStrings.LookupString(-896230208);
		dataRow12[EmbeddedStrings.LookupString(-896261417)] = true;
		dataRow12[EmbeddedStrings.LookupString(-896213974)] = string.Empty;
		dataRow12[EmbeddedStrings.LookupString(-896261425)] = EmbeddedStrings.LookupString(-896235871);
		dataRow12[EmbeddedStrings.LookupString(-896261469)] = true;
		dataRow12[EmbeddedStrings.LookupString(-896261483)] = string.Empty;
		dataRow12[EmbeddedStrings.LookupString(-896261493)] = EmbeddedStrings.LookupString(-896261285);
		dataRow12[EmbeddedStrings.LookupString(-896261252)] = true;
		dataTable40.Rows.Add(dataRow12);
		return dataSet;
	}

	/// <summary>
	/// Numbers blank keys in the input's RegistryPath and CacheKey tables. In RegistryPath, a first
	/// column that is empty or null receives the row position formatted with
	/// ThemeCatalog.ButtonText. In CacheKey, a null first column becomes an empty string, and a
	/// blank second column receives the position formatted with ThemeCatalog.ButtonLabel. The value
	/// depends only on position: a row at position 2 gets 2 in that format whatever the other rows
	/// hold.
	/// </summary>
	private static void FillMissingKeys(DataSet defaults, DataSet settings)
	{
		DataTable dataTable = settings.Tables[ThemeCatalog.RegistryPath];
		if (0 < dataTable.Rows.Count)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				DataRow dataRow = dataTable.Rows[i];
				// ToString on DBNull yields an empty string, so null and empty both count as blank
				// here.
				if (dataRow[EmbeddedStrings.LookupString(-896213959)].ToString().Length == 0)
				{
					dataRow[EmbeddedStrings.LookupString(-896213959)] = i.ToString(ThemeCatalog.ButtonText);
				}
			}
		}
		DataTable dataTable2 = settings.Tables[ThemeCatalog.CacheKey];
		if (0 < dataTable2.Rows.Count)
		{
			for (int j = 0; j < dataTable2.Rows.Count; j++)
			{
				DataRow dataRow2 = dataTable2.Rows[j];
				// In this table a null first column becomes empty text rather than a number; only
				// the second column is numbered.
				if (dataRow2.IsNull(EmbeddedStrings.LookupString(-896213959)))
				{
					dataRow2[EmbeddedStrings.LookupString(-896213959)] = string.Empty;
				}
				if (dataRow2[EmbeddedStrings.LookupString(-896230962)].ToString().Length == 0)
				{
					dataRow2[EmbeddedStrings.LookupString(-896230962)] = j.ToString(ThemeCatalog.ButtonLabel);
				}
			}
		}
	}

	/// <summary>
	/// Rewrites older table layouts into the default layouts, but only when the input lacks the
	/// AuthHeader table that CreateDefaultDataSet always adds. Four independent try blocks each
	/// build a new table from a Copy of the default table, fill it from the old rows, and swap it
	/// in. An exception in any block is swallowed and leaves that table as it was, because the swap
	/// is the block's last step. The remaining blocks still run.
	/// </summary>
	private static void ConvertLegacyTables(DataSet defaults, DataSet settings)
	{
		if (!settings.Tables.Contains(ThemeCatalog.AuthHeader))
		{
			try
			{
				// First block: the old XmlRoot rows become a two-level tree in the default XmlRoot
				// layout. It holds one group row per distinct value of a grouping column and one
				// item row per old row.
				DataTable dataTable = settings.Tables[ThemeCatalog.XmlRoot];
				// Copy yields the default schema with no rows and keeps the table name. The result
				// belongs to no DataSet, so it can join the input once the old table is removed.
				DataTable dataTable2 = defaults.Tables[ThemeCatalog.XmlRoot].Copy();
				string str = EmbeddedStrings.LookupString(-896232191);
				// A filtered and sorted view whose ToTable with distinct set to true gives one row
				// per distinct group value among the rows that pass the filter.
				DataView dataView = new DataView(dataTable);
				dataView.RowFilter = EmbeddedStrings.LookupString(-896261302);
				dataView.Sort = EmbeddedStrings.LookupString(-896261318);
				DataTable dataTable3 = dataView.ToTable(true, new string[]
				{
					EmbeddedStrings.LookupString(-896261318)
				});
				// Group numbers continue from AppUtilities.GetNextValue on the old table. If
				// Convert.ToInt32 cannot parse the result, it throws FormatException and the catch
				// skips this whole block.
				string s = AppUtilities.GetNextValue(dataTable, EmbeddedStrings.LookupString(-896206526));
				int num = Convert.ToInt32(s);
				// Two columns are added so that each distinct row can remember its group's key and
				// full path for the item lookup below.
				dataTable3.Columns.Add(EmbeddedStrings.LookupString(-896213959), typeof(string));
				dataTable3.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
				int i = 0;
				while (i < dataTable3.Rows.Count)
				{
					DataRow dataRow = dataTable3.Rows[i];
					// Each group takes the next number, formatted with ThemeCatalog.ButtonText,
					// and a path made of the fixed root text, the separator and that key. Example:
					// if GetNextValue yields 7 and there are two groups, they get keys 7 and 8 in
					// that format and sort indexes 0 and 1.
					string text = num.ToString(ThemeCatalog.ButtonText);
					dataRow[EmbeddedStrings.LookupString(-896213959)] = text;
					string value = str + EmbeddedStrings.LookupString(-896231958) + text;
					dataRow[EmbeddedStrings.LookupString(-896206526)] = value;
					string groupName = dataRow[EmbeddedStrings.LookupString(-896261318)].ToString();
					string parentTag = text;
					string groupPath = groupName;
					int count = 1;
					int gSortIndex = i;
					int parentIndex = 0;
					int groupPathLineNumber = 0;
					string groupPathSourceFile = str;
					string nodePath = value;
					string nodeType = EmbeddedStrings.LookupString(-896208578);
					bool showEditBox = false;
					string nodeValue = string.Empty;
					string typeName = string.Empty;
					// Group rows carry 1 in the int column before the sort index and 0 in the two
					// after it. They also hold the root text as parent, the looked-up group type,
					// false, and two empty strings. Item rows below use 2, 1 and 0 in the same int
					// columns.
					DataRow dataRow2 = dataTable2.NewRow();
					dataRow2[EmbeddedStrings.LookupString(-896213959)] = parentTag;
					dataRow2[EmbeddedStrings.LookupString(-896206348)] = groupPath;
					dataRow2[EmbeddedStrings.LookupString(-896218064)] = count;
					dataRow2[EmbeddedStrings.LookupString(-896206356)] = gSortIndex;
					dataRow2[EmbeddedStrings.LookupString(-896218102)] = parentIndex;
					dataRow2[EmbeddedStrings.LookupString(-896217864)] = groupPathLineNumber;
					dataRow2[EmbeddedStrings.LookupString(-896217874)] = groupPathSourceFile;
					dataRow2[EmbeddedStrings.LookupString(-896206526)] = nodePath;
					dataRow2[EmbeddedStrings.LookupString(-896213974)] = nodeType;
					dataRow2[EmbeddedStrings.LookupString(-896218026)] = showEditBox;
					dataRow2[EmbeddedStrings.LookupString(-896219064)] = nodeValue;
					dataRow2[EmbeddedStrings.LookupString(-896219078)] = typeName;
					dataTable2.Rows.Add(dataRow2);
					num++;
					i++;
				}
				// Every old row becomes an item, whether or not the view filter passed it, visited
				// in order of its second column. The item sort index j runs across all items and
				// does not restart for each group.
				DataRow[] array = dataTable.Select(string.Empty, EmbeddedStrings.LookupString(-896206348));
				int j = 0;
				while (j < array.Length)
				{
					DataRow dataRow3 = array[j];
					// The old row's value in the path column becomes the item's key, and its path
					// becomes the parent path, the separator and that value. Example: an item A
					// whose group G was found gets G's path, then the separator, then A.
					string text2 = dataRow3[EmbeddedStrings.LookupString(-896206526)].ToString();
					string text3 = dataRow3[EmbeddedStrings.LookupString(-896206348)].ToString();
					string text4 = dataRow3[EmbeddedStrings.LookupString(-896219064)].ToString();
					string text5 = dataRow3[EmbeddedStrings.LookupString(-896219078)].ToString();
					string text6 = dataRow3[EmbeddedStrings.LookupString(-896261318)].ToString();
					string text7 = string.Empty;
					// A row whose group value is found in the distinct table attaches to that
					// group's path. Any other row attaches to the root text, including a row with
					// a group value that the view filter excluded.
					if (0 < text6.Length)
					{
						DataRow[] array2 = dataTable3.Select(EmbeddedStrings.LookupString(-896261338) + text6 + EmbeddedStrings.LookupString(-896207295));
						if (0 < array2.Length)
						{
							text7 = array2[0][EmbeddedStrings.LookupString(-896206526)].ToString();
						}
					}
					string text9 = text2;
					string text10 = text3;
					int num3 = 2;
					int num4 = j;
					int num5 = 1;
					int num6 = 0;
					string item2;
					string text11;
					if (text7.Length == 0)
					{
						item2 = str;
						text11 = str + EmbeddedStrings.LookupString(-896231958) + text2;
					}
					else
					{
						item2 = text7;
						text11 = text7 + EmbeddedStrings.LookupString(-896231958) + text2;
					}
					string item3 = EmbeddedStrings.LookupString(-896217335);
					bool flag = false;
					string text12 = text4;
					string text13 = text5;
					DataRow dataRow4 = dataTable2.NewRow();
					dataRow4[EmbeddedStrings.LookupString(-896213959)] = text9;
					dataRow4[EmbeddedStrings.LookupString(-896206348)] = text10;
					dataRow4[EmbeddedStrings.LookupString(-896218064)] = num3;
					dataRow4[EmbeddedStrings.LookupString(-896206356)] = num4;
					dataRow4[EmbeddedStrings.LookupString(-896218102)] = num5;
					dataRow4[EmbeddedStrings.LookupString(-896217864)] = num6;
					dataRow4[EmbeddedStrings.LookupString(-896217874)] = item2;
					dataRow4[EmbeddedStrings.LookupString(-896206526)] = text11;
					dataRow4[EmbeddedStrings.LookupString(-896213974)] = item3;
					dataRow4[EmbeddedStrings.LookupString(-896218026)] = flag;
					dataRow4[EmbeddedStrings.LookupString(-896219064)] = text12;
					dataRow4[EmbeddedStrings.LookupString(-896219078)] = text13;
					dataTable2.Rows.Add(dataRow4);
					j++;
				}
				// Remove comes before Add because the copy has the same table name, and
				// DataTableCollection.Add throws DuplicateNameException on a name already present.
				settings.Tables.Remove(dataTable);
				settings.Tables.Add(dataTable2);
			}
			catch
			{
			}
			try
			{
				// Second block: rows of the old ImagePath table become parent rows, and the
				// matching old ImageSize rows become their children, all in a new ImageSize table.
				// One counter numbers parents and children together in emission order. Example:
				// parent A with three children, then parent B, gives key 0 to A, keys 1 to 3 to
				// its children and key 4 to B.
				DataTable dataTable4 = settings.Tables[ThemeCatalog.ImagePath];
				DataTable dataTable5 = settings.Tables[ThemeCatalog.ImageSize];
				DataTable dataTable6 = defaults.Tables[ThemeCatalog.ImageSize].Copy();
				string text14 = EmbeddedStrings.LookupString(-896232191);
				int num7 = 0;
				// Parents are visited in order of the int sort column, and each parent's sort
				// index is its position k in that order.
				DataRow[] array3 = dataTable4.Select(string.Empty, EmbeddedStrings.LookupString(-896206356));
				for (int k = 0; k < array3.Length; k++)
				{
					DataRow dataRow5 = array3[k];
					string text15 = dataRow5[EmbeddedStrings.LookupString(-896206526)].ToString();
					string text16 = dataRow5[EmbeddedStrings.LookupString(-896206348)].ToString();
					string text17 = num7.ToString(ThemeCatalog.ButtonText);
					string text18 = text16;
					int num8 = 1;
					int num9 = k;
					int num10 = 0;
					int num11 = 0;
					string item4 = text14;
					string text19 = text14 + EmbeddedStrings.LookupString(-896231958) + text15;
					string item5 = EmbeddedStrings.LookupString(-896208578);
					bool flag2 = false;
					string item6 = string.Empty;
					DataRow dataRow6 = dataTable6.NewRow();
					dataRow6[EmbeddedStrings.LookupString(-896213959)] = text17;
					dataRow6[EmbeddedStrings.LookupString(-896206348)] = text18;
					dataRow6[EmbeddedStrings.LookupString(-896218064)] = num8;
					dataRow6[EmbeddedStrings.LookupString(-896206356)] = num9;
					dataRow6[EmbeddedStrings.LookupString(-896218102)] = num10;
					dataRow6[EmbeddedStrings.LookupString(-896217864)] = num11;
					dataRow6[EmbeddedStrings.LookupString(-896217874)] = item4;
					dataRow6[EmbeddedStrings.LookupString(-896206526)] = text19;
					dataRow6[EmbeddedStrings.LookupString(-896213974)] = item5;
					dataRow6[EmbeddedStrings.LookupString(-896218026)] = flag2;
					dataRow6[EmbeddedStrings.LookupString(-896217890)] = item6;
					dataTable6.Rows.Add(dataRow6);
					num7++;
					// Children are the old ImageSize rows matched by a filter built around the
					// parent's value, sorted by the same int column. Their sort index l restarts
					// at 0 for each parent, and their last column takes a value carried over from
					// the old child row.
					DataRow[] array4 = dataTable5.Select(EmbeddedStrings.LookupString(-896252544) + text15 + EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896206356));
					for (int l = 0; l < array4.Length; l++)
					{
						DataRow dataRow7 = array4[l];
						string text20 = dataRow7[EmbeddedStrings.LookupString(-896206526)].ToString();
						string text21 = dataRow7[EmbeddedStrings.LookupString(-896206348)].ToString();
						string text22 = dataRow7[EmbeddedStrings.LookupString(-896236980)].ToString();
						string text23 = num7.ToString(ThemeCatalog.ButtonText);
						string item7 = text21;
						int num12 = 2;
						int num13 = l;
						int num14 = 1;
						int num15 = 0;
						string item8 = text14 + EmbeddedStrings.LookupString(-896231958) + text15;
						string item9 = text14 + EmbeddedStrings.LookupString(-896231958) + text15 + EmbeddedStrings.LookupString(-896231958) + text20;
						string item10 = EmbeddedStrings.LookupString(-896217335);
						bool flag3 = false;
						string item11 = text22;
						DataRow dataRow8 = dataTable6.NewRow();
						dataRow8[EmbeddedStrings.LookupString(-896213959)] = text23;
						dataRow8[EmbeddedStrings.LookupString(-896206348)] = item7;
						dataRow8[EmbeddedStrings.LookupString(-896218064)] = num12;
						dataRow8[EmbeddedStrings.LookupString(-896206356)] = num13;
						dataRow8[EmbeddedStrings.LookupString(-896218102)] = num14;
						dataRow8[EmbeddedStrings.LookupString(-896217864)] = num15;
						dataRow8[EmbeddedStrings.LookupString(-896217874)] = item8;
						dataRow8[EmbeddedStrings.LookupString(-896206526)] = item9;
						dataRow8[EmbeddedStrings.LookupString(-896213974)] = item10;
						dataRow8[EmbeddedStrings.LookupString(-896218026)] = flag3;
						dataRow8[EmbeddedStrings.LookupString(-896217890)] = item11;
						dataTable6.Rows.Add(dataRow8);
						num7++;
					}
				}
				// Only the old ImageSize table is swapped out; the old ImagePath table stays in
				// the input.
				settings.Tables.Remove(dataTable5);
				settings.Tables.Add(dataTable6);
			}
			catch
			{
			}
			try
			{
				// Third block: a flat copy in which each old ImageSource row becomes one row with
				// 1 in the int column before the sort index. Its key is the old value itself
				// rather than a counter, and its path is the root text, the separator and that
				// value. Its sort index follows the old int sort order.
				DataTable dataTable7 = settings.Tables[ThemeCatalog.ImageSource];
				DataTable dataTable8 = defaults.Tables[ThemeCatalog.ImageSource].Copy();
				string text24 = EmbeddedStrings.LookupString(-896232191);
				DataRow[] array5 = dataTable7.Select(string.Empty, EmbeddedStrings.LookupString(-896206356));
				for (int m = 0; m < array5.Length; m++)
				{
					DataRow dataRow9 = array5[m];
					string text25 = dataRow9[EmbeddedStrings.LookupString(-896206526)].ToString();
					string text26 = dataRow9[EmbeddedStrings.LookupString(-896206348)].ToString();
					string item12 = text25;
					string item13 = text26;
					int num17 = 1;
					int num18 = m;
					int num19 = 0;
					int num20 = 0;
					string item14 = text24;
					string item15 = text24 + EmbeddedStrings.LookupString(-896231958) + text25;
					string item16 = EmbeddedStrings.LookupString(-896208578);
					bool flag4 = false;
					DataRow dataRow10 = dataTable8.NewRow();
					dataRow10[EmbeddedStrings.LookupString(-896213959)] = item12;
					dataRow10[EmbeddedStrings.LookupString(-896206348)] = item13;
					dataRow10[EmbeddedStrings.LookupString(-896218064)] = num17;
					dataRow10[EmbeddedStrings.LookupString(-896206356)] = num18;
					dataRow10[EmbeddedStrings.LookupString(-896218102)] = num19;
					dataRow10[EmbeddedStrings.LookupString(-896217864)] = num20;
					dataRow10[EmbeddedStrings.LookupString(-896217874)] = item14;
					dataRow10[EmbeddedStrings.LookupString(-896206526)] = item15;
					dataRow10[EmbeddedStrings.LookupString(-896213974)] = item16;
					dataRow10[EmbeddedStrings.LookupString(-896218026)] = flag4;
					dataTable8.Rows.Add(dataRow10);
				}
				settings.Tables.Remove(dataTable7);
				settings.Tables.Add(dataTable8);
			}
			catch
			{
			}
			try
			{
				// Fourth block mirrors the second, with ImageTag rows as parents and matching
				// ImageAlt rows as children. It has six extra string columns. Parents leave all
				// six empty. Children take four values from the old row, one of them from a column
				// with a different name, and leave the other two empty.
				DataTable dataTable9 = settings.Tables[ThemeCatalog.ImageTag];
				DataTable dataTable10 = settings.Tables[ThemeCatalog.ImageAlt];
				DataTable dataTable11 = defaults.Tables[ThemeCatalog.ImageAlt].Copy();
				string text27 = EmbeddedStrings.LookupString(-896232191);
				int num21 = 0;
				DataRow[] array6 = dataTable9.Select(string.Empty, EmbeddedStrings.LookupString(-896206356));
				for (int n = 0; n < array6.Length; n++)
				{
					DataRow dataRow11 = array6[n];
					string text28 = dataRow11[EmbeddedStrings.LookupString(-896206526)].ToString();
					string text29 = dataRow11[EmbeddedStrings.LookupString(-896206348)].ToString();
					string text30 = num21.ToString(ThemeCatalog.ButtonText);
					string item17 = text29;
					int num22 = 1;
					int num23 = n;
					int num24 = 0;
					int num25 = 0;
					string item18 = text27;
					string item19 = text27 + EmbeddedStrings.LookupString(-896231958) + text28;
					string item20 = EmbeddedStrings.LookupString(-896208578);
					bool flag5 = false;
					string item21 = string.Empty;
					string item22 = string.Empty;
					string item23 = string.Empty;
					string item24 = string.Empty;
					string item25 = string.Empty;
					string item26 = string.Empty;
					DataRow dataRow12 = dataTable11.NewRow();
					dataRow12[EmbeddedStrings.LookupString(-896213959)] = text30;
					dataRow12[EmbeddedStrings.LookupString(-896206348)] = item17;
					dataRow12[EmbeddedStrings.LookupString(-896218064)] = num22;
					dataRow12[EmbeddedStrings.LookupString(-896206356)] = num23;
					dataRow12[EmbeddedStrings.LookupString(-896218102)] = num24;
					dataRow12[EmbeddedStrings.LookupString(-896217864)] = num25;
					dataRow12[EmbeddedStrings.LookupString(-896217874)] = item18;
					dataRow12[EmbeddedStrings.LookupString(-896206526)] = item19;
					dataRow12[EmbeddedStrings.LookupString(-896213974)] = item20;
					dataRow12[EmbeddedStrings.LookupString(-896218026)] = flag5;
					dataRow12[EmbeddedStrings.LookupString(-896218182)] = item21;
					dataRow12[EmbeddedStrings.LookupString(-896218203)] = item22;
					dataRow12[EmbeddedStrings.LookupString(-896218218)] = item23;
					dataRow12[EmbeddedStrings.LookupString(-896218238)] = item24;
					dataRow12[EmbeddedStrings.LookupString(-896218226)] = item25;
					dataRow12[EmbeddedStrings.LookupString(-896206367)] = item26;
					dataTable11.Rows.Add(dataRow12);
					num21++;
					DataRow[] array7 = dataTable10.Select(EmbeddedStrings.LookupString(-896252544) + text28 + EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896206356));
					for (int num26 = 0; num26 < array7.Length; num26++)
					{
						DataRow dataRow13 = array7[num26];
						string text31 = dataRow13[EmbeddedStrings.LookupString(-896206526)].ToString();
						string text32 = dataRow13[EmbeddedStrings.LookupString(-896206348)].ToString();
						string text33 = dataRow13[EmbeddedStrings.LookupString(-896218182)].ToString();
						string text34 = dataRow13[EmbeddedStrings.LookupString(-896218203)].ToString();
						string text35 = dataRow13[EmbeddedStrings.LookupString(-896230962)].ToString();
						string text36 = dataRow13[EmbeddedStrings.LookupString(-896206367)].ToString();
						// The shared counter num21 gives children keys that continue straight
						// after their parent's key, as in the second block.
						string text37 = num21.ToString(ThemeCatalog.ButtonText);
						string item27 = text32;
						int num27 = 2;
						int num28 = num26;
						int num29 = 1;
						int num30 = 0;
						string item28 = text27 + EmbeddedStrings.LookupString(-896231958) + text28;
						// A child's path is the root text, separator, parent value, separator and
						// child value. Its parent column holds the first three of those parts.
						string item29 = string.Concat(new string[]
						{
							text27,
							EmbeddedStrings.LookupString(-896231958),
							text28,
							EmbeddedStrings.LookupString(-896231958),
							text31
						});
						string item30 = EmbeddedStrings.LookupString(-896217335);
						bool flag6 = false;
						string item31 = text33;
						string item32 = text34;
						string item33 = text35;
						string item34 = string.Empty;
						string item35 = string.Empty;
						string item36 = text36;
						DataRow dataRow14 = dataTable11.NewRow();
						dataRow14[EmbeddedStrings.LookupString(-896213959)] = text37;
						dataRow14[EmbeddedStrings.LookupString(-896206348)] = item27;
						dataRow14[EmbeddedStrings.LookupString(-896218064)] = num27;
						dataRow14[EmbeddedStrings.LookupString(-896206356)] = num28;
						dataRow14[EmbeddedStrings.LookupString(-896218102)] = num29;
						dataRow14[EmbeddedStrings.LookupString(-896217864)] = num30;
						dataRow14[EmbeddedStrings.LookupString(-896217874)] = item28;
						dataRow14[EmbeddedStrings.LookupString(-896206526)] = item29;
						dataRow14[EmbeddedStrings.LookupString(-896213974)] = item30;
						dataRow14[EmbeddedStrings.LookupString(-896218026)] = flag6;
						dataRow14[EmbeddedStrings.LookupString(-896218182)] = item31;
						dataRow14[EmbeddedStrings.LookupString(-896218203)] = item32;
						dataRow14[EmbeddedStrings.LookupString(-896218218)] = item33;
						dataRow14[EmbeddedStrings.LookupString(-896218238)] = item34;
						dataRow14[EmbeddedStrings.LookupString(-896218226)] = item35;
						dataRow14[EmbeddedStrings.LookupString(-896206367)] = item36;
						dataTable11.Rows.Add(dataRow14);
						num21++;
					}
				}
				// As in the second block, only the child table is replaced; the old ImageTag table
				// stays in the input.
				settings.Tables.Remove(dataTable10);
				settings.Tables.Add(dataTable11);
			}
			catch
			{
			}
		}
	}
}
