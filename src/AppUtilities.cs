/*
 * Gathers static helpers that the WinForms application calls directly: message boxes, path
 * building under the startup, application-data and documents folders, XML and compressed DataSet
 * persistence, DataSet comparison and schema syncing, list-view and text export, shell, process
 * and shortcut calls, image and color conversion, and print and file dialogs. None of the helpers
 * keeps state between calls. Each one reads its inputs, the environment or the file system, then
 * returns a value or shows UI. Paths, filters, column names and captions are built from
 * EmbeddedStrings.LookupString and ThemeCatalog values, not from literals. Several helpers build
 * on each other: the DataSet file helpers and GenerateUniqueKey share GetTimestampSuffix, and the
 * date formatters reuse the date parsers.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Data;
using System.Drawing.Printing;

using System.Xml.Serialization;

using Microsoft.Win32;



/// <summary>
/// Holds only static members, and the empty constructor gives an instance no state, so callers use
/// the members through the class itself.
/// </summary>
internal sealed class AppUtilities
{
	public AppUtilities()
	{
	}

	/// <summary>
	/// Shows a fixed looked-up error text with the Hand icon and an OK button, owned by the given
	/// window.
	/// </summary>
	internal static void ShowError(IWin32Window owner, Exception exception )
	{
		MessageBox.Show(owner ,EmbeddedStrings.LookupString(-896164057),ThemeCatalog.LeadingBracket ,MessageBoxButtons.OK ,MessageBoxIcon.Hand );
	}

	/// <summary>
	/// The owner-bound message helpers all use ThemeCatalog.LeadingBracket as the caption. They
	/// differ only in icon: Hand for errors, Asterisk for information and Exclamation for warnings.
	/// </summary>
	internal static void ShowError(IWin32Window owner, string message )
	{
		MessageBox.Show(owner ,message ,ThemeCatalog.LeadingBracket ,MessageBoxButtons.OK ,MessageBoxIcon.Hand );
	}

	internal static void ShowInfo(IWin32Window owner, string message )
	{
		MessageBox.Show(owner ,message ,ThemeCatalog.LeadingBracket ,MessageBoxButtons.OK ,MessageBoxIcon.Asterisk );
	}

	internal static void ShowWarning(IWin32Window owner, string message )
	{
		MessageBox.Show(owner ,message ,ThemeCatalog.LeadingBracket ,MessageBoxButtons.OK ,MessageBoxIcon.Exclamation );
	}

	/// <summary>
	/// Goes through AskQuestion with OKCancel buttons and the Question icon, so the caller tests
	/// the result for DialogResult.OK.
	/// </summary>
	internal static DialogResult ConfirmOkCancel(IWin32Window owner, string message )
	{
		return AskQuestion(owner,message,MessageBoxButtons.OKCancel );
	}

	internal static DialogResult AskQuestion(IWin32Window owner, string message, MessageBoxButtons buttons )
	{
		return MessageBox.Show(owner ,message ,ThemeCatalog.LeadingBracket ,buttons ,MessageBoxIcon.Question );
	}

	internal static DialogResult AskQuestion(IWin32Window owner, string message, MessageBoxButtons buttons, MessageBoxIcon icon )
	{
		return MessageBox.Show(owner ,message ,ThemeCatalog.LeadingBracket ,buttons ,icon );
	}

	/// <summary>
	/// Appends a looked-up string to the caller's message before showing it, so the question always
	/// ends with that fixed addition. The result is Yes, No or Cancel.
	/// </summary>
	internal static DialogResult ConfirmYesNoCancel(IWin32Window owner, string message)
	{
		string text = string.Empty;
		text += message;
		text += EmbeddedStrings.LookupString(-896164088);
		return MessageBox.Show(owner, text, ThemeCatalog.LeadingBracket, MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
	}
	
	/// <summary>
	/// The ownerless variants mirror the overloads above but pass no owner window to MessageBox.
	/// </summary>
	internal static void ShowError(string message )
	{
		MessageBox.Show(message ,ThemeCatalog.LeadingBracket ,MessageBoxButtons.OK ,MessageBoxIcon.Hand );
	}

	internal static void ShowInfo(string message )
	{
		MessageBox.Show(message ,ThemeCatalog.LeadingBracket ,MessageBoxButtons.OK ,MessageBoxIcon.Asterisk );
	}

	internal static void ShowWarning(string message )
	{
		MessageBox.Show(message ,ThemeCatalog.LeadingBracket ,MessageBoxButtons.OK ,MessageBoxIcon.Exclamation );
	}

	internal static DialogResult ConfirmOkCancel(string message )
	{
		return AskQuestion(message,MessageBoxButtons.OKCancel );
	}

	internal static DialogResult AskQuestion(string message, MessageBoxButtons buttons )
	{
		return MessageBox.Show(message ,ThemeCatalog.LeadingBracket ,buttons ,MessageBoxIcon.Question );
	}

	internal static DialogResult AskQuestion(string message, MessageBoxButtons buttons, MessageBoxIcon icon )
	{
		return MessageBox.Show(message ,ThemeCatalog.LeadingBracket ,buttons ,icon );
	}



	/// <summary>
	/// Deserializes the whole file into an instance of type and returns it as object, so the caller
	/// must cast it. A missing file throws from the FileStream constructor before the try block.
	/// The stream is closed in finally even when deserialization fails, and that exception still
	/// reaches the caller.
	/// </summary>
	internal static object LoadXmlFile(string path, Type type )
	{
		object result = null;

		FileStream stream = new FileStream(path ,FileMode.Open );
		try
		{
			XmlSerializer serializer = new XmlSerializer(type );
			result = serializer.Deserialize(stream );
		}
		finally
		{
			stream.Close();
		}
		return result;
	}

	/// <summary>
	/// Serializes value with its runtime type, so a derived instance writes its own elements and
	/// must be read back with that same type by LoadXmlFile. StreamWriter creates or overwrites the
	/// file, and the writer is closed in finally even on failure. value must be non-null because
	/// GetType is called on it.
	/// </summary>
	internal static void SaveXmlFile(string path, object value )
	{
		StreamWriter writer = new StreamWriter(path );
		try
		{
			Type type = value.GetType();
			XmlSerializer serializer = new XmlSerializer(type );
			serializer.Serialize(writer ,value );
		}
		finally
		{
			writer.Close();
		}
	}

	/// <summary>
	/// Returns value unless it is null. DBNull.Value is not null, so it is returned as is.
	/// </summary>
	internal static object Coalesce(object value, object defaultValue )
	{
		if (value==null )
		{
			return defaultValue;
		}
		return value;
	}

	/// <summary>
	/// A null value gives defaultValue, and any other object gives its own ToString. An empty
	/// string therefore stays empty and is not replaced by the default.
	/// </summary>
	internal static string ToStringOrDefault(object value, string defaultValue )
	{
		if (value==null )
		{
			return defaultValue;
		}
		return value.ToString();
	}







	/// <summary>
	/// Appends the looked-up suffix only when StartupPath does not already end with it, so the
	/// suffix is not doubled. The same guard recurs in the path helpers below so that further
	/// segments can be concatenated directly.
	/// </summary>
	internal static string GetStartupDirectory()
	{
		string path = Application.StartupPath;
		if (!(path.EndsWith(EmbeddedStrings.LookupString(-896205193)) ))
		{
			path += EmbeddedStrings.LookupString(-896205193);
		}
		return path;
	}

	/// <summary>
	/// Builds the per-user application-data path from two looked-up folder segments, each followed
	/// by the looked-up suffix. It creates the whole folder chain when it is missing, so unlike the
	/// startup helpers this call changes the file system.
	/// </summary>
	internal static string GetAppDataDirectory()
	{
		string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData );
		if (!(path.EndsWith(EmbeddedStrings.LookupString(-896205193)) ))
		{
			path += EmbeddedStrings.LookupString(-896205193);
		}

		string companyFolder = EmbeddedStrings.LookupString(-896163857);
		string productFolder = EmbeddedStrings.LookupString(-896163880);

		string basePath = path;
		path = basePath + companyFolder + EmbeddedStrings.LookupString(-896205193) + productFolder + EmbeddedStrings.LookupString(-896205193);
		if (!(Directory.Exists(path) ))
		{
			Directory.CreateDirectory(path );
		}
		return path;
	}

	/// <summary>
	/// Returns null when the looked-up environment variable is not set.
	/// </summary>
	internal static string GetEnvironmentVariableValue()
	{
		string value = Environment.GetEnvironmentVariable(EmbeddedStrings.LookupString(-896163900) );
		return value;
	}

	internal static string GetSystemFolder()
	{
		string path = Environment.GetFolderPath(Environment.SpecialFolder.System );
		return path;
	}

	/// <summary>
	/// Requires the environment variable to be set, because its value is used directly with
	/// EndsWith. The looked-up subfolder is appended after the suffix guard and has no guard of its
	/// own.
	/// </summary>
	internal static string GetEnvironmentSubfolder()
	{
		string path = GetEnvironmentVariableValue();
		if (!(path.EndsWith(EmbeddedStrings.LookupString(-896205193)) ))
		{
			path += EmbeddedStrings.LookupString(-896205193);
		}
		path += EmbeddedStrings.LookupString(-896163913);
		return path;
	}

	internal static string GetDocumentsFolder()
	{
		string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal );
		return path;
	}

	internal static string GetMusicFolder()
	{
		string path = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic );
		return path;
	}

	/// <summary>
	/// Appends ThemeCatalog.LeadingBracket to the documents path as a segment without the trailing
	/// suffix, so callers such as GetDocumentsSubfolder add the suffix themselves. The folder is
	/// not created here.
	/// </summary>
	internal static string GetDocumentsAppFolder()
	{
		string path = GetDocumentsFolder();
		if (!(path.EndsWith(EmbeddedStrings.LookupString(-896205193)) ))
		{
			path += EmbeddedStrings.LookupString(-896205193);
		}

		string result = path + ThemeCatalog.LeadingBracket;
		return result;
	}

	/// <summary>
	/// Startup-relative path. Like the two variants below, it only builds a string and neither
	/// checks nor creates the folder.
	/// </summary>
	internal static string GetStartupDataFolder()
	{
		string path = Application.StartupPath;
		if (!(path.EndsWith(EmbeddedStrings.LookupString(-896205193)) ))
		{
			path += EmbeddedStrings.LookupString(-896205193);
		}
		path += EmbeddedStrings.LookupString(-896163933);
		return path;
	}

	internal static string GetStartupConfigFolder()
	{
		string path = Application.StartupPath;
		if (!(path.EndsWith(EmbeddedStrings.LookupString(-896205193)) ))
		{
			path += EmbeddedStrings.LookupString(-896205193);
		}
		path += EmbeddedStrings.LookupString(-896163922);
		return path;
	}

	internal static string GetStartupLogFolder()
	{
		string path = Application.StartupPath;
		if (!(path.EndsWith(EmbeddedStrings.LookupString(-896205193)) ))
		{
			path += EmbeddedStrings.LookupString(-896205193);
		}
		path += EmbeddedStrings.LookupString(-896163942);
		return path;
	}

	/// <summary>
	/// Builds on GetDocumentsAppFolder, whose result lacks the trailing suffix unless
	/// ThemeCatalog.LeadingBracket itself ends with it. The guard here therefore normally appends
	/// the suffix before the looked-up subfolder.
	/// </summary>
	internal static string GetDocumentsSubfolder()
	{
		string path = GetDocumentsAppFolder();
		if (!(path.EndsWith(EmbeddedStrings.LookupString(-896205193)) ))
		{
			path += EmbeddedStrings.LookupString(-896205193);
		}
		path += EmbeddedStrings.LookupString(-896163962);
		return path;
	}








	/// <summary>
	/// Returns DateTime.Now in local time.
	/// </summary>
	internal static DateTime GetNow()
	{
		return DateTime.Now;
	}

	/// <summary>
	/// Centres a box of the given size using only the primary working area's width and height.
	/// Example: a 1920 by 1040 area and an 800 by 600 box give a centre of 960, 520 and the point
	/// 560, 220. Integer division drops odd halves, so an 801-wide box gets the same x as an
	/// 800-wide one.
	/// </summary>
	internal static Point CenterScreenPoint(int width, int height )
	{
		Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
		int screenWidth = workingArea.Width;
		int screenHeight = workingArea.Height;
		int centerX = screenWidth / 2;
		int centerY = screenHeight / 2;
		int x = centerX - width / 2;
		int y = centerY - height / 2;
		return new Point(x, y );
	}

	/// <summary>
	/// Puts the box's right edge margin pixels in from the working area's right side and its top
	/// margin pixels down. Example: width 1920, box width 300 and margin 10 give x = 1920 - 310 =
	/// 1610 and y = 10.
	/// </summary>
	internal static Point RightAlignedPoint(int width, int height, int margin )
	{
		Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
		int screenWidth = workingArea.Width;
		int screenHeight = workingArea.Height;
		int y = margin;
		int x = screenWidth - (width + margin);
		return new Point(x, y );
	}







	/// <summary>
	/// Moves back by the DayOfWeek value, which runs from 0 for Sunday to 6 for Saturday. A
	/// Wednesday (3) moves back 3 days, and a Sunday is returned unchanged. The time of day is
	/// kept.
	/// </summary>
	internal static DateTime PreviousSunday(DateTime date)
	{
		DateTime result = date;
		DayOfWeek dayOfWeek = date.DayOfWeek;
		if (DayOfWeek.Sunday != dayOfWeek )
		{
			int days = (int)(dayOfWeek) * -1;
			result = date.AddDays(days );
		}
		return result;
	}

	/// <summary>
	/// Moves forward by 6 minus the DayOfWeek value. A Wednesday (3) moves forward 3 days, and a
	/// Saturday is returned unchanged. Together with PreviousSunday this brackets the
	/// Sunday-to-Saturday week that contains date, keeping the time of day.
	/// </summary>
	internal static DateTime NextSaturday(DateTime date)
	{
		DateTime result = date;
		DayOfWeek dayOfWeek = date.DayOfWeek;
		if (DayOfWeek.Saturday != dayOfWeek )
		{
			int days = 6 - (int)(dayOfWeek);
			result = date.AddDays(days );
		}
		return result;
	}





	/// <summary>
	/// Accepts only an 8-character value, split into characters 0-3, 4-5 and 6-7 with a looked-up
	/// separator between the parts. The joined text is parsed by Convert.ToDateTime under the
	/// current culture. Any other length, a null value or an unparsable result gives null, because
	/// every exception is swallowed.
	/// </summary>
	internal static DateTime? TryParseDateYmd(string value )
	{
		DateTime? nullable = default(DateTime?);
		try
		{
			if (8 == value.Length )
			{
				string text;
				string[] parts = new string[5];
				parts[0] = value.Substring(0 ,4 );
				parts[1] = EmbeddedStrings.LookupString(-896207167);
				parts[2] = value.Substring(4 ,2 );
				parts[3] = EmbeddedStrings.LookupString(-896207167);
				parts[4] = value.Substring(6);
				text = string.Concat(parts);
				nullable = new DateTime?(Convert.ToDateTime(text ));
			}
		}
		catch
		{
		}
		return nullable;
	}

	/// <summary>
	/// Accepts a 4-character value split into two 2-character halves joined by a looked-up string.
	/// That text is prefixed with today's date, formatted by ThemeCatalog.ConfigFile, and a second
	/// looked-up string, so the parsed text combines today's date with the four input characters.
	/// Other lengths, null or parse errors give null.
	/// </summary>
	internal static DateTime? TryParseMonthDay(string value )
	{
		DateTime? nullable = default(DateTime?);
		try
		{
			if (4 == value.Length )
			{
				string text = value.Substring(0 ,2 ) + EmbeddedStrings.LookupString(-896143852 )
						+ value.Substring(2);
				nullable = new DateTime?(Convert.ToDateTime(DateTime.Today.ToString(ThemeCatalog.ConfigFile ) + EmbeddedStrings.LookupString(-896211177 ) + text ));
			}
		}
		catch
		{
		}
		return nullable;
	}

	/// <summary>
	/// Formats through TryParseDateYmd. An unparsable value, or a format string that throws, gives
	/// an empty string, never null.
	/// </summary>
	internal static string FormatDate(string value, string format )
	{
		string result = string.Empty;
		try
		{
			DateTime? date = AppUtilities.TryParseDateYmd(value );
			if (date != null )
			{
				result = date.Value.ToString(format );
			}
		}
		catch
		{
		}
		return result;
	}

	/// <summary>
	/// Same pattern as FormatDate, but parses through TryParseMonthDay. Failure also gives an empty
	/// string.
	/// </summary>
	internal static string FormatMonthDay(string value, string format )
	{
		string result = string.Empty;
		try
		{
			DateTime? date = AppUtilities.TryParseMonthDay(value );
			if (date != null )
			{
				result = date.Value.ToString(format );
			}
		}
		catch
		{
		}
		return result;
	}




	/// <summary>
	/// Decompresses the file into a uniquely named temp file beside it, reads that file with its
	/// embedded schema, and deletes the temp file in finally. A missing file returns an empty
	/// DataSet instead of throwing. Decompression or XML errors reach the caller after cleanup has
	/// run.
	/// </summary>
	internal static DataSet ReadDataSetFromFile(string path)
	{
		string tempPath = string.Empty;
		try
		{
			DataSet dataSet = new DataSet();
			if (!System.IO.File.Exists(path))
			{
				return dataSet;
			}
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
			string directory = fileInfo.DirectoryName;
			if (!System.IO.Directory.Exists(directory))
			{
				System.IO.Directory.CreateDirectory(directory);
			}
			if (!directory.EndsWith(EmbeddedStrings.LookupString(-896205193)))
			{
				directory += EmbeddedStrings.LookupString(-896205193);
			}
			// The temp name is the file name plus a timestamp suffix in the same folder. The loop
			// retries while that name is taken and only gets a new name when the formatted time
			// changes, so how long it spins depends on the looked-up format's resolution.
			tempPath = directory + fileInfo.Name + AppUtilities.GetTimestampSuffix();
			while (System.IO.File.Exists(tempPath))
			{
				tempPath = directory + fileInfo.Name + AppUtilities.GetTimestampSuffix();
			}
			GZipFileUtil.DecompressFile(path, tempPath);
			dataSet.ReadXml(tempPath, XmlReadMode.ReadSchema);
			return dataSet;
		}
		finally
		{
			// Cleanup errors are swallowed so that they cannot replace the return value or an
			// exception already thrown from the try block.
			try
			{
				if (System.IO.File.Exists(tempPath))
				{
					System.IO.File.Delete(tempPath);
				}
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// Writes dataSet with its schema to a temp XML file next to path, passes path and the temp
	/// file to GZipFileUtil.CompressFile, and deletes the temp file in finally. It creates the
	/// target folder if missing. It returns true on success and otherwise throws, so false is never
	/// returned.
	/// </summary>
	internal static bool WriteDataSetToFile(string path, DataSet dataSet)
	{
		string tempPath = string.Empty;
		try
		{
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
			string directory = fileInfo.DirectoryName;
			if (!System.IO.Directory.Exists(directory))
			{
				System.IO.Directory.CreateDirectory(directory);
			}
			if (!directory.EndsWith(EmbeddedStrings.LookupString(-896205193)))
			{
				directory += EmbeddedStrings.LookupString(-896205193);
			}
			tempPath = directory + fileInfo.Name + AppUtilities.GetTimestampSuffix();
			while (System.IO.File.Exists(tempPath))
			{
				tempPath = directory + fileInfo.Name + AppUtilities.GetTimestampSuffix();
			}
			dataSet.WriteXml(tempPath, XmlWriteMode.WriteSchema);
			GZipFileUtil.CompressFile(path, tempPath);
			return true;
		}
		finally
		{
			try
			{
				if (System.IO.File.Exists(tempPath))
				{
					System.IO.File.Delete(tempPath);
				}
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// Formats the current local time with a looked-up pattern. The temp-file loops and
	/// GenerateUniqueKey rely on later calls eventually returning different text.
	/// </summary>
	private static string GetTimestampSuffix()
	{
		DateTime now = DateTime.Now;
		string result = now.ToString(EmbeddedStrings.LookupString(-896249672));
		return result;
	}




	/// <summary>
	/// Compares all tables, with no exclusions.
	/// </summary>
	internal static bool DataSetsDiffer(DataSet source, DataSet target )
	{
		return AppUtilities.DataSetsDiffer(source ,target ,null );
	}

	/// <summary>
	/// Returns true at the first difference. Each source table not named in excludedTables (an
	/// exact, case-sensitive match; excludedTables may be null) must exist in target, or
	/// ApplicationException is thrown. Row counts must then match, and rows are compared by
	/// position over the source's columns, so reordered rows count as different. Values are
	/// compared as ToString text, so 1 and "1" are equal and DBNull equals an empty string. Tables
	/// and columns found only in target are ignored.
	/// </summary>
	internal static bool DataSetsDiffer(DataSet source, DataSet target, string[] excludedTables )
	{
		for (int tableIndex = 0; tableIndex < source.Tables.Count; tableIndex++)
		{
			DataTable sourceTable = source.Tables[tableIndex];
			string tableName = sourceTable.TableName;
			bool excluded = false;
			if (excludedTables != null )
			{
				for (int i = 0; i < excludedTables.Length; i++)
				{
					string excludedName = excludedTables[i];
					if (tableName == excludedName )
					{
						excluded = true;
						break;
					}
				}
			}
			if (!(excluded ) )
			{
				if (!target.Tables.Contains(tableName ) )
				{
					throw new ApplicationException(EmbeddedStrings.LookupString(-896163956 ));
				}
				DataTable targetTable = target.Tables[tableName];
				if (sourceTable.Rows.Count != targetTable.Rows.Count )
				{
					return true;
				}
				for (int rowIndex = 0; rowIndex < sourceTable.Rows.Count; rowIndex++)
				{
					DataRow sourceRow = sourceTable.Rows[rowIndex];
					DataRow targetRow = targetTable.Rows[rowIndex];
					for (int columnIndex = 0; columnIndex < sourceTable.Columns.Count; columnIndex++)
					{
						DataColumn column = sourceTable.Columns[columnIndex];
						string columnName = column.ColumnName;
						// A source column missing from target throws rather than counting as a
						// difference.
						if (!(targetTable.Columns.Contains(columnName ) ) )
						{
							throw new ApplicationException(EmbeddedStrings.LookupString(-896163956 ));
						}

						string sourceValue = sourceRow[columnName].ToString();
						string targetValue = targetRow[columnName].ToString();
						if (sourceValue != targetValue )
						{
							return true;
						}
					}

				}

			}
		}
		return false;
	}

	/// <summary>
	/// Returns true as soon as any table reports pending changes through the DataTable overload.
	/// </summary>
	internal static bool HasPendingChanges(DataSet dataSet)
	{
		for (int i = 0; i < dataSet.Tables.Count; i++)
		{
			DataTable table = dataSet.Tables[i];
			bool changed = AppUtilities.HasPendingChanges(table);
			if (changed )
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Any Added or Deleted row counts as a change. A Modified row counts only when some column's
	/// Original and Current values differ as ToString text, so a cell edited and then set back to
	/// its old value leaves the table unchanged. GetChanges returns null when no row is in the
	/// requested state, which is why each result is null-checked.
	/// </summary>
	internal static bool HasPendingChanges(DataTable table)
	{
		DataTable added = table.GetChanges(DataRowState.Added );
		DataTable deleted = table.GetChanges(DataRowState.Deleted );
		DataTable modified = table.GetChanges(DataRowState.Modified );
		if (added != null && 0 < added.Rows.Count )
		{
			return true;
		}
		if (deleted != null && 0 < deleted.Rows.Count )
		{
			return true;
		}
		if (modified != null && 0 < modified.Rows.Count )
		{
			for (int rowIndex = 0; rowIndex < modified.Rows.Count; rowIndex++)
			{
				DataRow row = modified.Rows[rowIndex];
				for (int columnIndex = 0; columnIndex < modified.Columns.Count; columnIndex++)
				{
					string original = row[columnIndex ,DataRowVersion.Original].ToString();
					string current = row[columnIndex ,DataRowVersion.Current].ToString();
					if (original != current )
					{
						return true;
					}
				}
			}
		}
		return false;
	}




	/// <summary>
	/// Uses ThemeCatalog.ButtonText as the number format.
	/// </summary>
	internal static string GetNextValue(DataTable table, string columnName )
	{
		return AppUtilities.GetNextValue(table ,columnName ,ThemeCatalog.ButtonText );
	}

	/// <summary>
	/// Sorts by columnName with a looked-up sort suffix, takes the first row in that order as the
	/// base, and returns base + 1 as a decimal formatted with format. Example: a base of 41 gives
	/// 42 before formatting. An empty table gives 0 formatted with ThemeCatalog.ButtonText,
	/// whatever format is. An empty base cell gives 0 formatted with format. A non-numeric base
	/// makes Convert.ToDecimal throw.
	/// </summary>
	internal static string GetNextValue(DataTable table, string columnName, string format )
	{
		string result = 0.ToString(ThemeCatalog.ButtonText );
		if (0 < table.Rows.Count )
		{
			string sort = columnName + EmbeddedStrings.LookupString(-896207147);
			DataRow[] rows = table.Select(string.Empty ,sort );
			DataRow topRow = rows[0];
			string text = topRow[columnName].ToString();
			decimal value = new decimal(0 );
			if (0 < text.Length )
			{
				value = Convert.ToDecimal(topRow[columnName] );
				value += 1;
			}
			result = value.ToString(format );
		}
		return result;
	}

	/// <summary>
	/// Writes each row's 0-based position, formatted with ThemeCatalog.ButtonText, into columnName,
	/// so rows get 0 through Count - 1. Always returns true, and a missing column throws.
	/// </summary>
	internal static bool FillRowIndexColumn(DataTable table, string columnName )
	{
		int count = table.Rows.Count;
		for (int i = 0; i < count; i++)
		{
			DataRow datarow = table.Rows[i];
			datarow[columnName] = i.ToString(ThemeCatalog.ButtonText );
		}
		return true;
	}

	/// <summary>
	/// Reshapes target's schema to match source by table and column name. Missing tables are added
	/// as full copies, rows included. Missing columns are added with the source type. A column
	/// whose type differs is removed and re-added, which drops its values and moves it to the end.
	/// </summary>
	internal static void SyncSchema(DataSet source, DataSet target)
	{
		DataSet sourceSet = source;
		DataSet targetSet = target;
		for (int i = 0; i < sourceSet.Tables.Count; i++)
		{
			DataTable sourceTable = sourceSet.Tables[i];
			string tableName = sourceTable.TableName;
			if (!(targetSet.Tables.Contains(tableName) ))
			{
				targetSet.Tables.Add(sourceTable.Copy());
			}

			DataTable targetTable = targetSet.Tables[tableName];
			for (int columnIndex = 0; columnIndex < sourceTable.Columns.Count; columnIndex++)
			{
				DataColumn sourceColumn = sourceTable.Columns[columnIndex];
				string columnName = sourceColumn.ColumnName;
				if (!(targetTable.Columns.Contains(columnName) ) )
				{
					targetTable.Columns.Add(columnName ,sourceColumn.DataType );
				}

				DataColumn targetColumn = targetTable.Columns[columnName];
				if (sourceColumn.DataType != targetColumn.DataType )
				{
					targetTable.Columns.Remove(columnName );
					targetTable.Columns.Add(columnName ,sourceColumn.DataType );
				}
			}
			// Extra columns and tables are removed while walking backwards, so each removal does
			// not shift the indexes still to be visited.
			for (int columnIndex = targetTable.Columns.Count - 1; columnIndex >= 0; columnIndex--)
			{
				DataColumn targetColumn = targetTable.Columns[columnIndex];
				string columnName = targetColumn.ColumnName;
				if (!(sourceTable.Columns.Contains(columnName) ) )
				{
					targetTable.Columns.Remove(targetColumn );
				}
			}
		}
		for (int tableIndex = targetSet.Tables.Count - 1; tableIndex >= 0; tableIndex--)
		{
			DataTable targetTable = targetSet.Tables[tableIndex];
			string tableName = targetTable.TableName;
			if (!(sourceSet.Tables.Contains(tableName) ) )
			{
				targetSet.Tables.Remove(targetTable );
			}
		}


	}


	/// <summary>
	/// Returns a new table with template's schema (Clone copies no rows) and one row per source
	/// row. A value is copied only when template has a column of the same name and DataType. Other
	/// cells keep their defaults, so a name match with a different type stays blank.
	/// </summary>
	internal static DataTable CopyMatchingColumns(DataTable source, DataTable template )
	{
		DataTable sourceTable = source;
		DataTable result = template.Clone();
		for (int rowIndex = 0; rowIndex < sourceTable.Rows.Count; rowIndex++)
		{
			DataRow sourceRow = source.Rows[rowIndex];
			DataRow newRow = result.NewRow();
			for (int columnIndex = 0; columnIndex < sourceTable.Columns.Count; columnIndex++)
			{
				string columnName = sourceTable.Columns[columnIndex].ColumnName;
				if (result.Columns.Contains(columnName ) && result.Columns[columnName].DataType == sourceTable.Columns[columnName].DataType )
				{
					newRow[columnName] = sourceRow[columnName] ;
				}
			}
			result.Rows.Add(newRow );
		}
		return result;
	}



	/// <summary>
	/// Tries fresh GetTimestampSuffix values until the looked-up filter finds no row holding that
	/// key in columnName. The key is unique only among the rows present at the time of the call.
	/// </summary>
	internal static string GenerateUniqueKey(DataTable table, string columnName )
	{
		string key = AppUtilities.GetTimestampSuffix();
		while (true )
		{
			string filter = columnName + EmbeddedStrings.LookupString(-896207318 ) + key
					+ EmbeddedStrings.LookupString(-896207295 );
			DataRow[] rows = table.Select(filter );
			if (0 == rows.Length )
			{
				break;
			}
			key = AppUtilities.GetTimestampSuffix();
		}
		return key;
	}

	/// <summary>
	/// Builds a Select filter from keyColumn, two looked-up strings and keyValue. It returns
	/// valueColumn of the first matching row, or null when nothing matches.
	/// </summary>
	internal static object LookupValue(DataTable table, string keyColumn, string keyValue, string valueColumn )
	{
		object result = null;
		string filter = keyColumn + EmbeddedStrings.LookupString(-896207318 ) + keyValue + EmbeddedStrings.LookupString(-896207295 );
		DataRow[] rows = table.Select(filter );
		if (0 < rows.Length )
		{
			DataRow row = rows[0];
			result = row[valueColumn] ;
		}
		return result;
	}

	/// <summary>
	/// Calls LookupValue with two fixed looked-up column names as the key and value columns.
	/// </summary>
	internal static object LookupByName(DataTable table, string name )
	{
		return AppUtilities.LookupValue(table ,EmbeddedStrings.LookupString(-896206526 ) ,name ,EmbeddedStrings.LookupString(-896206348 ) );
	}



	/// <summary>
	/// Accepts a DataSet, DataTable or DataView; types are tested by attempting casts and catching
	/// failures. For a DataSet it returns the table named tableName, or null when the set is empty
	/// or lacks it. A DataTable is returned as the same instance. A DataView becomes a new table
	/// through ToTable, so edits to that result do not reach the view. Any other type gives null.
	/// </summary>
	internal static DataTable ExtractTable(object source, string tableName )
	{
		DataSet dataSet = null;
		DataTable table = null;

		bool isDataSet = false;
		bool isTable = false;

		try
		{
			dataSet = (DataSet)(source );
			isDataSet = true;
		}
		catch
		{
			isDataSet = false;
		}

		if (!(isDataSet ) )
		{
			try
			{
				table = (DataTable)(source );
				isTable = true;
			}
			catch
			{
				isTable = false;
			}
			if (!(isTable ) )
			{
				try
				{
					DataView view = (DataView)(source );
					table = view.ToTable();
					isTable = true;
				}
				catch
				{
					isTable = false;
				}
			}
		}

		if (!(isDataSet) && !(isTable ) )
		{
			return null;
		}

		if (isDataSet )
		{
			if (0 == dataSet.Tables.Count )
			{
				return null;
			}
			if (!(dataSet.Tables.Contains(tableName) ) )
			{
				return null;
			}
			table = dataSet.Tables[tableName];
			isTable = true;
		}

		if (!(isTable ) )
		{
			return null;
		}

		return table;
	}



	/// <summary>
	/// Includes the header row and all items.
	/// </summary>
	internal static DataTable ListViewToDataTable(ListView listView )
	{
		return AppUtilities.ListViewToDataTable(listView ,true ,false );
	}

	internal static DataTable ListViewToDataTable(ListView listView, bool includeHeader )
	{
		return AppUtilities.ListViewToDataTable(listView ,includeHeader ,false );
	}

	/// <summary>
	/// Creates one string column per list-view column, named by a looked-up prefix plus the index,
	/// and one row per item. With checkedOnly on a list that shows checkboxes, unchecked items are
	/// skipped; without checkboxes, checkedOnly has no effect. Each item needs at least as many
	/// subitems as there are columns. With includeHeader, the header texts become row 0, so data
	/// rows start at index 1.
	/// </summary>
	internal static DataTable ListViewToDataTable(ListView listView, bool includeHeader, bool checkedOnly )
	{
		int columnCount = listView.Columns.Count;
		int itemCount = listView.Items.Count;

		DataTable table = new DataTable();
		for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
		{
			table.Columns.Add(EmbeddedStrings.LookupString(-896164760 ) + columnIndex.ToString() ,typeof(string ) );
		}

		for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
		{
			ListViewItem item = listView.Items[itemIndex];
			if (!(checkedOnly ) || !(listView.CheckBoxes ) || item.Checked )
			{
				DataRow row = table.NewRow();
				for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
				{
					string text = item.SubItems[columnIndex].Text;
					string columnName = EmbeddedStrings.LookupString(-896164760 ) + columnIndex.ToString();
					row[columnName] = text ;
				}
				table.Rows.Add(row );
			}
		}

		if (includeHeader )
		{
			ArrayList headers = new ArrayList();
			foreach (ColumnHeader columnHeader in listView.Columns)
			{
				headers.Add(columnHeader.Text );
			}

			DataRow headerRow = table.NewRow();
			headerRow.ItemArray = (string[])(headers.ToArray(typeof(string )));
			table.Rows.InsertAt(headerRow ,0 );
		}
		return table;
	}



	/// <summary>
	/// Returns the shell display name for drive roots and existing items, and otherwise the text
	/// after the last backslash. Drive roots are detected by appending the looked-up suffix and
	/// comparing with the logical drive strings, ignoring case. For an existing item the Shell32
	/// item name is used when it is non-empty, and any shell failure falls back to the split.
	/// Example: a path ending in \docs\report.txt falls back to report.txt. A path with no
	/// backslash is returned whole, because LastIndexOf gives -1 and the start becomes 0.
	/// </summary>
	internal static string GetFileDisplayName(string path)
	{
		string result = string.Empty;
		string rootPath = path;
		if (!(rootPath.EndsWith(EmbeddedStrings.LookupString(-896205193)) ))
		{
			rootPath += EmbeddedStrings.LookupString(-896205193);
		}
		string[] drives = Environment.GetLogicalDrives();
		bool isDrive = false;
		foreach (string text in drives )
		{
			if (string.Compare(rootPath ,text ,StringComparison.OrdinalIgnoreCase ) == 0 )
			{
				isDrive = true;
				break;
			}
		}
		if (isDrive )
		{
			result = AppUtilities.GetShellDisplayName(rootPath);
		}
		else
		{
			bool useFallback = true;
			if (File.Exists(path ) || Directory.Exists(path ) )
			{
				try
				{
					System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
					string name = fileInfo.Name;
					string directoryName = fileInfo.DirectoryName;
					FileAttributes attributes = fileInfo.Attributes;
					Shell32.IShellDispatch shell = new Shell32.Shell();
					Shell32.Folder folder = shell.NameSpace(directoryName);
					Shell32.FolderItems items = folder.Items();
					Shell32.FolderItem folderItem = items.Item(name);
					result = folderItem.Name;
					if (0 < result.Length )
					{
						useFallback = false;
					}
				}
				catch
				{
					useFallback = true;
				}
			}
			if (useFallback )
			{
				int start = path.LastIndexOf('\\');
				start++;
				int length = path.Length - start;
				result = path.Substring(start ,length );
			}
		}
		return result;
	}

	/// <summary>
	/// Resolves path through the Shell32 namespace and returns the item's Name. Errors from the
	/// shell calls are not caught here.
	/// </summary>
	internal static string GetShellDisplayName(string path)
	{
		path.ToUpper();
		string text = string.Empty;
		Shell32.Shell shell = new Shell32.Shell();
		Shell32.Folder folder = shell.NameSpace(0 );
		Shell32.FolderItem folderItem = folder.ParseName(path );
		text = folderItem.Name;
		return text;
	}






	/// <summary>
	/// Hands path to Process.Start. It returns false on any exception instead of throwing, and true
	/// once the start call returns.
	/// </summary>
	internal static bool TryOpenPath(string path)
	{
		try
		{
			Process.Start(path );
		}
		catch
		{
			bool result = false;
			return result;
		}
		return true;
	}

	/// <summary>
	/// Same as TryOpenPath but passes separate arguments. It reports failure as false.
	/// </summary>
	internal static bool TryStartProcess(string fileName, string arguments)
	{
		try
		{
			Process.Start(fileName ,arguments );
		}
		catch
		{
			bool result = false;
			return result;
		}
		return true;
	}








	/// <summary>
	/// Begins with a 9-point font of a looked-up family. Each of the sixteen if-blocks matches
	/// exactly one combination of bold, italic, underline and strikeout, so exactly one of them
	/// replaces that initial font. The net effect is the set flags combined: bold and strikeout
	/// alone match only the Bold | Strikeout block. Size is in points, and charSet is passed
	/// through unchanged.
	/// </summary>
	internal static Font CreateFont(string familyName, float size, bool bold, bool italic, bool underline, bool strikeout, byte charSet)
	{
		Font result = new Font(EmbeddedStrings.LookupString(-896220833) ,9f ,FontStyle.Regular ,GraphicsUnit.Point ,charSet );
		if ( !(bold ) && !(italic ) && !(underline ) && !(strikeout ) )
		{
			result = new Font(familyName ,size ,FontStyle.Regular ,GraphicsUnit.Point ,charSet );
		}

		if (bold && !(italic ) && !(underline ) && !(strikeout ) )
		{
			result = new Font(familyName ,size ,FontStyle.Bold ,GraphicsUnit.Point ,charSet );
		}

		if (bold )
		{
			if (italic && !(underline ) && !(strikeout ) )
			{
				result = new Font(familyName ,size ,FontStyle.Bold | FontStyle.Italic ,GraphicsUnit.Point ,charSet );
			}
		}
		if (bold )
		{
			if (italic )
			{
				if (underline && !(strikeout ) )
				{
					result = new Font(familyName ,size ,FontStyle.Bold 
							| FontStyle.Italic 
							| FontStyle.Underline ,GraphicsUnit.Point ,charSet );
				}
			}
		}
		if (bold )
		{
			if (italic && !(underline ) )
			{
				if (strikeout )
				{
					result = new Font(familyName ,size ,FontStyle.Bold 
							| FontStyle.Italic 
							| FontStyle.Strikeout ,GraphicsUnit.Point ,charSet );
				}
			}
		}
		if (bold )
		{
			if (italic )
			{
				if (underline )
				{
					if (strikeout )
					{
						result = new Font(familyName ,size ,FontStyle.Bold 
								| FontStyle.Italic 
								| FontStyle.Underline 
								| FontStyle.Strikeout ,GraphicsUnit.Point ,charSet );
					}
				}
			}
		}
		if (bold && !(italic ) )
		{
			if (underline && !(strikeout ) )
			{
				result = new Font(familyName ,size ,FontStyle.Bold
						| FontStyle.Underline ,GraphicsUnit.Point ,charSet );
			}
		}
		if (bold && !(italic ) )
		{
			if (underline )
			{
				if (strikeout )
				{
					result = new Font(familyName ,size ,FontStyle.Bold
							| FontStyle.Underline
							| FontStyle.Strikeout ,GraphicsUnit.Point ,charSet );
				}
			}
		}
		if (bold && !(italic ) && !(underline ) )
		{
			if (strikeout )
			{
				result = new Font(familyName ,size ,FontStyle.Bold
						| FontStyle.Strikeout ,GraphicsUnit.Point ,charSet );
			}
		}
		if (!(bold ) )
		{
			if (italic && !(underline ) && !(strikeout ) )
			{
				result = new Font(familyName ,size ,FontStyle.Italic ,GraphicsUnit.Point ,charSet );
			}
		}
		if (!(bold ) )
		{
			if (italic )
			{
				if (underline && !(strikeout ) )
				{
					result = new Font(familyName ,size ,FontStyle.Italic
							| FontStyle.Underline ,GraphicsUnit.Point ,charSet );
				}
			}
		}
		if (!(bold ) )
		{
			if (italic && !(underline ) )
			{
				if (strikeout )
				{
					result = new Font(familyName ,size ,FontStyle.Italic
							| FontStyle.Strikeout ,GraphicsUnit.Point ,charSet );
				}
			}
		}
		if (!(bold ) )
		{
			if (italic )
			{
				if (underline )
				{
					if (strikeout )
					{
						result = new Font(familyName ,size ,FontStyle.Italic
								| FontStyle.Underline
								| FontStyle.Strikeout ,GraphicsUnit.Point ,charSet );
					}
				}
			}
		}
		if ( !(bold ) && !(italic ) )
		{
			if (underline && !(strikeout ) )
			{
				result = new Font(familyName ,size ,FontStyle.Underline ,GraphicsUnit.Point ,charSet );
			}
		}
		if ( !(bold ) && !(italic ) )
		{
			if (underline )
			{
				if (strikeout )
				{
					result = new Font(familyName ,size ,FontStyle.Underline
							| FontStyle.Strikeout ,GraphicsUnit.Point ,charSet );
				}
			}
		}
		if ( !(bold ) && !(italic ) && !(underline ) )
		{
			if (strikeout )
			{
				result = new Font(familyName ,size ,FontStyle.Strikeout ,GraphicsUnit.Point ,charSet );
			}
		}
		return result;
	}


	/// <summary>
	/// Replaces a looked-up sequence, then every carriage return, with a line feed, and returns the
	/// text before the first line feed. Split always yields at least one element, so empty input
	/// gives an empty string and text with no breaks is returned whole.
	/// </summary>
	internal static string GetFirstLine(string text)
	{
		string normalized = text;
		normalized = normalized.Replace(EmbeddedStrings.LookupString(-896212899 ) ,EmbeddedStrings.LookupString(-896217785 ));
		normalized = normalized.Replace('\r' ,'\n');
		string[] lines = normalized.Split(new char[]
				{
					'\n'
				});
		string result = string.Empty;
		if (0 < lines.Length )
		{
			result = lines[0];
		}
		return result;
	}

	/// <summary>
	/// Cuts text to at most maxLength characters and returns shorter or equal text unchanged.
	/// Example: "abcdef" with 3 gives "abc". A negative maxLength makes Substring throw.
	/// </summary>
	internal static string Truncate(string text, int maxLength )
	{
		string result = text;
		if (maxLength < result.Length )
		{
			result = result.Substring(0 ,maxLength );
		}
		return result;
	}

	/// <summary>
	/// Cuts like Truncate but adds suffix only when text was cut, so the result can exceed
	/// maxLength by the suffix length. Example: "abcdef", 3, "..." gives "abc...", while "abc", 3,
	/// "..." gives "abc".
	/// </summary>
	internal static string TruncateWithSuffix(string text, int maxLength, string suffix )
	{
		string result = text;
		if (maxLength < result.Length )
		{
			result = result.Substring(0 ,maxLength );
			result += suffix;
		}
		return result;
	}


	/// <summary>
	/// Writes each row's values in column order, joined by separator, with the looked-up string
	/// after the last value in place of the separator. No header line is written. DBNull
	/// concatenates as empty text, and values are not quoted or escaped.
	/// </summary>
	internal static string DataTableToText(DataTable table, char separator )
	{
		DataColumnCollection columns = table.Columns;
		StringBuilder builder = new StringBuilder();
		for (int i = 0; i < table.Rows.Count; i++ )
		{
			DataRow datarow = table.Rows[i];
			StringBuilder lineBuilder = new StringBuilder();
			for (int columnIndex = 0; columnIndex < columns.Count; columnIndex++ )
			{
				string columnName = columns[columnIndex].ColumnName;
				string delimiter = separator.ToString();
				if (columnIndex == columns.Count - 1 )
				{
					delimiter = EmbeddedStrings.LookupString(-896212899 );
				}
				lineBuilder.Append(datarow[columnName] + delimiter ) ;
			}
			string text = lineBuilder.ToString();
			builder.Append(text );
		}
		string result = builder.ToString();
		return result;
	}


	/// <summary>
	/// Includes the header line and all items.
	/// </summary>
	internal static string ListViewToText(ListView listView )
	{
		return AppUtilities.ListViewToDelimitedText(listView ,true ,false );
	}

	internal static string ListViewToText(ListView listView, bool includeHeader )
	{
		return AppUtilities.ListViewToDelimitedText(listView ,includeHeader ,false );
	}


	/// <summary>
	/// Returns an empty string for a list with no items, even when a header is requested. Otherwise
	/// it writes the optional header line, then one line per included item. A looked-up delimiter
	/// goes before every cell except the first, and each line ends with another looked-up string.
	/// The checkbox filter works as in ListViewToDataTable.
	/// </summary>
	internal static string ListViewToDelimitedText(ListView listView, bool includeHeader, bool checkedOnly )
	{
		if ( 0 == listView.Items.Count )
		{
			return string.Empty;
		}

		int columnCount = listView.Columns.Count;
		StringBuilder builder = new StringBuilder();

		if (includeHeader )
		{
			string text = string.Empty;
			for (int i = 0; i < columnCount; i++)
			{
				ColumnHeader columnHeader = listView.Columns[i];
				string text2 = columnHeader.Text;
				if (0 < i )
				{
					text2 = EmbeddedStrings.LookupString(-896212924 ) + text2;
				}
				text += text2 ;
			}
			builder.Append(text + EmbeddedStrings.LookupString(-896212899 ) );
		}

		for (int j = 0; j < listView.Items.Count; j++)
		{
			ListViewItem listViewItem = listView.Items[j];
			if (!(checkedOnly ) || !(listView.CheckBoxes ) || listViewItem.Checked )
			{
				string text3 = string.Empty;
				for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
				{
					string text4 = listViewItem.SubItems[columnIndex].Text;
					if (0 < columnIndex )
					{
						text4 = EmbeddedStrings.LookupString(-896212924 ) + text4;
					}
					text3 += text4 ;
				}
				builder.Append(text3 + EmbeddedStrings.LookupString(-896212899 ) );
			}
		}

		return builder.ToString();
	}


	/// <summary>
	/// ColumnHeaderAutoResizeStyle.HeaderSize stretches the last column to fill the remaining
	/// width. A temporary empty column becomes last during the resize, so the real columns are
	/// sized to their headers, and it is removed afterwards.
	/// </summary>
	internal static void AutoSizeColumnsToHeader(ListView listView)
	{
		ColumnHeader columnHeader = listView.Columns.Add(string.Empty );
		listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize );
		listView.Columns.Remove(columnHeader );
	}




	/// <summary>
	/// Checks in a fixed order: drive root, existing file, existing folder, network prefix, URL
	/// pattern, then any non-empty text as Other. An empty string gives None. The order decides
	/// overlaps: a drive root is a Folder before any other test, and an existing file wins over the
	/// URL test.
	/// </summary>
	internal static ItemKind GetPathKind(string path)
	{
		ItemKind kind = ItemKind.None;
		bool isDrive = AppUtilities.IsDriveRoot(path);
		if (isDrive )
		{
			kind = ItemKind.Folder;
		}
		else if (File.Exists(path) )
		{
			kind = ItemKind.File;
		}
		else if (Directory.Exists(path) )
		{
			kind = ItemKind.Folder;
		}
		else if (AppUtilities.IsNetworkPath(path ) )
		{
			kind = ItemKind.Network;
		}
		else if (AppUtilities.IsUrl(path ) )
		{
			kind = ItemKind.Url;
		}
		else if (0 < path.Length )
		{
			kind = ItemKind.Other;
		}
		return kind;
	}




	/// <summary>
	/// Matches path against each DriveInfo.Name either as is or with the looked-up suffix appended.
	/// The comparison is exact and case-sensitive.
	/// </summary>
	internal static bool IsDriveRoot(string path)
	{
		bool result = false;
		DriveInfo[] drives = DriveInfo.GetDrives();
		foreach (DriveInfo driveInfo in drives )
		{
			if (path == driveInfo.Name  || path + EmbeddedStrings.LookupString(-896205193 ) == driveInfo.Name  )
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns true when path starts with any of four looked-up prefixes. This StartsWith overload
	/// compares using the current culture.
	/// </summary>
	internal static bool IsNetworkPath(string path)
	{
		string[] prefixes = new string[]
				{
					EmbeddedStrings.LookupString(-896164779),
					EmbeddedStrings.LookupString(-896164793),
					EmbeddedStrings.LookupString(-896164816),
					EmbeddedStrings.LookupString(-896164829)
				};
		foreach (string value in prefixes )
		{
			if (path.StartsWith(value ) )
			{
				return true;
			}
		}
		return false;
	}


	/// <summary>
	/// Checks a looked-up prefix first. Otherwise a regex built from a looked-up pattern decides,
	/// and that pattern is compiled again on every call.
	/// </summary>
	internal static bool IsUrl(string text)
	{
		if (text.StartsWith(EmbeddedStrings.LookupString(-896206238 ) ) )
		{
			return true;
		}

		string pattern = EmbeddedStrings.LookupString(-896164819 );
		Regex regex = new Regex(pattern );
		if (regex.IsMatch(text ) )
		{
			return true;
		}
		return false;
	}


	/// <summary>
	/// Returns true only for an exact, case-sensitive match against one of five looked-up names.
	/// </summary>
	internal static bool IsWellKnownFolderName(string name)
	{
		string[] names = new string[]
				{
					EmbeddedStrings.LookupString(-896164646),
					EmbeddedStrings.LookupString(-896164664),
					EmbeddedStrings.LookupString(-896164703),
					EmbeddedStrings.LookupString(-896164715),
					EmbeddedStrings.LookupString(-896164732)
				};
		foreach (string a in names )
		{
			if (name == a )
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// FileVersionInfo.GetVersionInfo throws FileNotFoundException when path does not exist.
	/// </summary>
	internal static FileVersionInfo GetFileVersionInfo(string path)
	{
		System.Diagnostics.FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(path );
		return fileVersionInfo;
	}

	/// <summary>
	/// Adds five image items, each built from a ThemeCatalog.NameList entry and a looked-up string,
	/// plus an empty item when addBlank is set. Items are appended, so filling the same combo twice
	/// duplicates them.
	/// </summary>
	internal static void FillMenu(ImageComboBox comboBox, bool addBlank, ItemKind selectedKind)
	{
		IconSetComponent iconSet = new IconSetComponent();
		comboBox.SetImageList(iconSet.DefaultImages );
		comboBox.Items.Add(new ImageItem(ThemeCatalog.NameList.ListItemOne ,EmbeddedStrings.LookupString(-896214875 ) ) );
		comboBox.Items.Add(new ImageItem(ThemeCatalog.NameList.ListItemTwo ,EmbeddedStrings.LookupString(-896217757 ) ) );
		comboBox.Items.Add(new ImageItem(ThemeCatalog.NameList.ListItemThree ,EmbeddedStrings.LookupString(-896217746 ) ) );
		comboBox.Items.Add(new ImageItem(ThemeCatalog.NameList.ListItemFour ,EmbeddedStrings.LookupString(-896213885 ) ) );
		comboBox.Items.Add(new ImageItem(ThemeCatalog.NameList.ListItemFive ,EmbeddedStrings.LookupString(-896251414 ) ) );
		if (addBlank )
		{
			comboBox.Items.Add(new ImageItem(string.Empty ) );
		}
		// Selection starts on the blank item or the first one. It then moves to the index equal to
		// selectedKind's numeric value when that is below the item count: values 0 to 4 pick the
		// five items, and 5 picks the blank only when it was added.
		if (addBlank )
		{
			comboBox.SelectedIndex = comboBox.Items.Count - 1;
		}
		else
		{
			comboBox.SelectedIndex = 0;
		}
		int index = (int)(selectedKind);
		if (index < comboBox.Items.Count )
		{
			comboBox.SelectedIndex = index;
		}
	}






	/// <summary>
	/// Binds a copy of table with an empty row inserted at index 0, so the combo starts on a blank
	/// choice and the caller's table gains no row. ValueMember is LookupSchema.DescriptionColumn
	/// and DisplayMember is LookupSchema.ValueColumn. A null table clears the binding instead, and
	/// errors from that reset are swallowed.
	/// </summary>
	internal static void BindComboWithBlankRow(System.Data.DataTable table, ComboBox comboBox)
	{
		if (table != null )
		{
			DataTable copy = table.Copy();
			DataRow blankRow = copy.NewRow();
			copy.Rows.InsertAt(blankRow ,0 );
			comboBox.ValueMember = LookupSchema.DescriptionColumn;
			comboBox.DisplayMember = LookupSchema.ValueColumn;
			comboBox.DataSource = copy ;
			comboBox.SelectedIndex = 0;
		}
		else
		{
			try
			{
				comboBox.DataSource = null;
				comboBox.SelectedIndex = -1;
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// Binds with two fixed looked-up column names as the value and display members.
	/// </summary>
	internal static void BindComboStandard(System.Data.DataTable table, ComboBox comboBox)
	{
		AppUtilities.BindComboWithMembers(table ,comboBox ,EmbeddedStrings.LookupString(-896206526) ,EmbeddedStrings.LookupString(-896206348) );
	}

	/// <summary>
	/// Uses the same members as BindComboWithBlankRow.
	/// </summary>
	internal static void BindComboMembers(System.Data.DataTable table, ComboBox comboBox)
	{
		AppUtilities.BindComboWithMembers(table ,comboBox ,LookupSchema.DescriptionColumn ,LookupSchema.ValueColumn );
	}

	/// <summary>
	/// General form: copies table, puts a blank row first and binds the copy with the given
	/// members. A null table clears the combo.
	/// </summary>
	internal static void BindComboWithMembers(System.Data.DataTable table, ComboBox comboBox, string valueMember, string displayMember )
	{
		if (table != null )
		{
			DataTable copy = table.Copy();
			DataRow blankRow = copy.NewRow();
			copy.Rows.InsertAt(blankRow ,0 );
			comboBox.ValueMember = valueMember;
			comboBox.DisplayMember = displayMember;
			comboBox.DataSource = copy ;
			comboBox.SelectedIndex = 0;
		}
		else
		{
			try
			{
				comboBox.DataSource = null;
				comboBox.SelectedIndex = -1;
			}
			catch
			{
			}
		}
	}



	/// <summary>
	/// Makes sure name ends with a looked-up extension, then creates the shortcut in folder through
	/// the Windows Script Host COM object. It sets the target and working directory and saves; COM
	/// errors are not caught.
	/// </summary>
	internal static void CreateShortcut(string name, string folder, string targetPath, string workingDirectory )
	{
		string text = name;
		if (!(text.EndsWith(EmbeddedStrings.LookupString(-896230060) ) ) )
		{
			text = name + EmbeddedStrings.LookupString(-896230060 );
		}

		string text2 = System.IO.Path.Combine(folder ,text );
		string text3 = targetPath;
		string text4 = workingDirectory;

		IWshRuntimeLibrary.IWshShell_Class Wsh = new IWshRuntimeLibrary.IWshShell_Class();
		IWshRuntimeLibrary.IWshShortcut sc = ((IWshRuntimeLibrary.IWshShortcut)(Wsh.CreateShortcut(text2)));

		sc.TargetPath = text3 ;
		sc.WorkingDirectory = text4 ;
		sc.Save();
	}

	/// <summary>
	/// Creates a shortcut named ThemeCatalog.LeadingBracket in the user's Startup folder, pointing
	/// at the running executable with the startup directory as working directory.
	/// </summary>
	internal static void CreateStartupShortcut()
	{
		string name = ThemeCatalog.LeadingBracket;
		string folder = Environment.GetFolderPath(Environment.SpecialFolder.Startup );
		string targetPath = Application.ExecutablePath;
		string workingDirectory = Application.StartupPath;
		AppUtilities.CreateShortcut(name ,folder ,targetPath ,workingDirectory );
	}

	/// <summary>
	/// Same shortcut as CreateStartupShortcut, placed on the desktop.
	/// </summary>
	internal static void CreateDesktopShortcut()
	{
		string name = ThemeCatalog.LeadingBracket;
		string folder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop );
		string targetPath = Application.ExecutablePath;
		string workingDirectory = Application.StartupPath;
		AppUtilities.CreateShortcut(name ,folder ,targetPath ,workingDirectory );
	}







	/// <summary>
	/// Returns true when fileName contains any character from Path.GetInvalidFileNameChars.
	/// </summary>
	internal static bool HasInvalidFileNameChars(string fileName)
	{
		char[] array;
		return AppUtilities.FindInvalidFileNameChars(fileName, out array);
	}

	/// <summary>
	/// Returns whether fileName contains an invalid character. The output lists every character
	/// that Path.GetInvalidFileNameChars reports, not only those found in fileName, joined by a
	/// looked-up separator. Null, carriage return and line feed are left out of that text.
	/// </summary>
	internal static bool TrySanitizeFileName(string fileName, out string invalidChars)
	{
		char[] array;
		bool result = AppUtilities.FindInvalidFileNameChars(fileName, out array);
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < array.Length; i++)
		{
			char c = array[i];
			if (c != '\0' && c != '\r' && c != '\n')
			{
				if (0 < stringBuilder.Length)
				{
					stringBuilder.Append(EmbeddedStrings.LookupString(-896221915) + c.ToString());
				}
				else
				{
					stringBuilder.Append(c.ToString());
				}
			}
		}
		invalidChars = stringBuilder.ToString();
		return result;
	}

	/// <summary>
	/// invalidChars always receives the full invalid-character array, whatever the result. fileName
	/// must be non-null for IndexOfAny.
	/// </summary>
	internal static bool FindInvalidFileNameChars(string fileName, out char[] invalidChars)
	{
		invalidChars = null;
		char[] array = System.IO.Path.GetInvalidFileNameChars();
		invalidChars = array;
		int num = fileName.IndexOfAny(array);
		if (0 <= num)
		{
			return true;
		}
		return false;
	}





	/// <summary>
	/// Opens an Explorer window through Shell32's Explore.
	/// </summary>
	internal static void OpenShellExplorer()
	{
		Shell32.Shell shell = new Shell32.Shell();
		shell.Explore(0 );
		shell = null;
	}

	/// <summary>
	/// Delegates to ComposeMail with alternate set to false.
	/// </summary>
	internal static void OpenInExplorer(string path)
	{
		AppUtilities.ComposeMail(path ,false );
	}

	/// <summary>
	/// Picks one of two looked-up strings according to alternate, and adds another looked-up string
	/// plus path when path is non-empty. It starts a looked-up program with that argument through
	/// TryStartProcess. The start result is discarded, so a failed launch goes unnoticed.
	/// </summary>
	internal static void ComposeMail(string path, bool alternate)
	{
		string text = EmbeddedStrings.LookupString(-896164537);

		if (alternate )
		{
			text = EmbeddedStrings.LookupString(-896164530);
		}

		string text2 = string.Empty;
		text2 += text;
		if (0 < path.Length )
		{
			text2 = text2 + EmbeddedStrings.LookupString(-896164555) + path;
		}

		AppUtilities.TryStartProcess(EmbeddedStrings.LookupString(-896164573) ,text2 );
	}







	/// <summary>
	/// A missing file, a file without a looked-up marker anywhere, or a matching line without the
	/// looked-up separator gives an empty string, and so does having no matching line. Line breaks
	/// are normalized as in GetFirstLine. Each trimmed line is upper-cased and tested for a
	/// looked-up prefix. The first match supplies its trimmed text starting one character after
	/// where the separator begins.
	/// </summary>
	internal static string ReadHeaderField(string path)
	{
		string result = string.Empty;
		if (!(System.IO.File.Exists(path)) )
		{
			return string.Empty;
		}
		string text = System.IO.File.ReadAllText(path);
		int num = text.IndexOf(EmbeddedStrings.LookupString(-896164592));
		if (num < 0)
		{
			return string.Empty;
		}
		text = text.Replace(EmbeddedStrings.LookupString(-896212899), EmbeddedStrings.LookupString(-896217785));
		text = text.Replace('\r', '\n');
		string[] array = text.Split(new char[]
		{
			'\n'
		});
		for (int i = 0; i < array.Length; i++)
		{
			string text2 = array[i];
			text2 = text2.Trim();
			if (text2.ToUpper().StartsWith(EmbeddedStrings.LookupString(-896230171)))
			{
				num = text2.IndexOf(EmbeddedStrings.LookupString(-896207351));
				if (num < 0)
				{
					return string.Empty;
				}
				int length = text2.Length - (num + 1);
				text2 = text2.Substring(num + 1, length);
				text2 = text2.Trim();
				result = text2;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Keeps the first length characters when text is at least that long, and returns shorter text
	/// whole. Example: "abcdef" with 4 gives "abcd".
	/// </summary>
	internal static string TruncateLeft(string text, int length)
	{
		if (length <= text.Length)
		{
			return text.Substring(0, length);
		}
		return text;
	}




	/// <summary>
	/// Runs command through the program named by a looked-up environment variable, with a looked-up
	/// prefix before it, in a hidden window with standard output captured. Standard error is not
	/// captured, and the exit code is not checked.
	/// </summary>
	internal static void RunCommandCapture(string command, out string output)
	{
		ProcessStartInfo processStartInfo = new ProcessStartInfo();
		processStartInfo.FileName = Environment.GetEnvironmentVariable(EmbeddedStrings.LookupString(-896164593) );

		processStartInfo.RedirectStandardInput = false;
		processStartInfo.RedirectStandardOutput = true;
		processStartInfo.UseShellExecute = false;
		processStartInfo.CreateNoWindow = true;
		processStartInfo.Arguments = EmbeddedStrings.LookupString(-896164359) + command;
		Process process = Process.Start(processStartInfo);

		// Output is read to the end before WaitForExit, because waiting first can block forever
		// once the child fills the output pipe buffer.
		string text = process.StandardOutput.ReadToEnd();
		process.WaitForExit();

		output = text;
	}




	/// <summary>
	/// Loads path as an image. If that fails it tries a 48 by 48 icon converted to a bitmap, and it
	/// returns null when both fail. Image.FromFile keeps the file open until the returned image is
	/// disposed.
	/// </summary>
	internal static Image TryLoadImage(string path)
	{
		Image result = null;
		try
		{
			result = Image.FromFile(path);
			return result;
		}
		catch
		{
			try
			{
				Icon icon = new Icon(path, 48, 48);
				result = icon.ToBitmap();
				return result;
			}
			catch
			{
			}
		}
		return result;
	}

	/// <summary>
	/// Scales the image by adding it to an ImageList of the requested size at 32-bit depth, cloning
	/// the scaled copy and disposing the full-size original. On failure it tries an icon of the
	/// requested size. If that also fails, the last assigned image is returned, which is null when
	/// nothing loaded.
	/// </summary>
	internal static Image LoadThumbnail(string path, Size size)
	{
		int width = size.Width;
		int height = size.Height;
		Image image = null;
		try
		{
			image = Image.FromFile(path);
			using (ImageList imageList = new ImageList())
			{
				imageList.ColorDepth = ColorDepth.Depth32Bit;
				imageList.ImageSize = size;
				imageList.Images.Add(image);
				Image original = image;
				image = (Image)(imageList.Images[0].Clone());
				original.Dispose();
			}
		}
		catch 
		{
			try
			{
				Icon icon = new Icon(path, width, height);
				image = icon.ToBitmap();
			}
			catch 
			{
			}
		}
		return image;
	}




	/// <summary>
	/// The executing assembly must carry a GuidAttribute, otherwise reading Value throws on the
	/// null attribute.
	/// </summary>
	internal static string GetAssemblyGuid()
	{
		GuidAttribute guidAttribute = (GuidAttribute)(Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
			typeof(GuidAttribute) ) );
		string result = guidAttribute.Value;
		return result;
	}




	// ImageをByte配列に変換する
	public static byte[] ImageToBytes(Image image )
	{
		// ImageConverter produces the image bytes that BytesToImage turns back into an Image.
		ImageConverter converter = new ImageConverter();
		byte[] imageBytes = (byte[])converter.ConvertTo(image, typeof(byte[]));
		return imageBytes;
	}

	public static Image BytesToImage(byte[] bytes )
	{
		// Reverses ImageToBytes. The bytes must hold an image format that ImageConverter can read.
		ImageConverter converter = new ImageConverter();
		Image image = (Image)converter.ConvertFrom(bytes);
		return image;
	}



	// Imageをbase64にエンコードする
	internal static string ImageToBase64(Image image)
	{
		// Returns an empty string, never null, when conversion fails.
		string result = string.Empty;
		try
		{
			byte[] imageBytes = ImageToBytes(image);
			result = Convert.ToBase64String(imageBytes);
			return result;
		}
		catch
		{
		}
		return result;
	}

	// base64データを画像に変換する
	internal static Image Base64ToImage(string base64)
	{
		// Returns null for invalid Base64 or unreadable image bytes.
		Image result = null;
		try
		{
			byte[] imageBytes = Convert.FromBase64String(base64);
			result = BytesToImage(imageBytes);
			return result;
		}
		catch
		{
		}
		return result;
	}


	/// <summary>
	/// Unpacks size and passes it to FitImageToBox.
	/// </summary>
	internal static Image FitImage(Image image, Size size )
	{
		int width = size.Width;
		int height = size.Height;
		return AppUtilities.FitImageToBox(image ,width ,height );
	}

	/// <summary>
	/// Draws image into a new white width-by-height bitmap, scaled by the smaller of the width and
	/// height ratios so it fits whole with its aspect ratio kept, and centres it. Example: a 400 by
	/// 400 image in a 200 by 100 box scales by min(0.5, 0.25) = 0.25 to 100 by 100 and is drawn at
	/// x 50, y 0. The source image is not disposed.
	/// </summary>
	internal static Image FitImageToBox(Image image, int width, int height )
	{
		Bitmap bitmap = new Bitmap(width ,height );
		Graphics graphics = Graphics.FromImage(bitmap );
		graphics.FillRectangle(new SolidBrush(Color.White ) ,0 ,0 ,width ,height );

		float drawWidth = (float)width / (float)(image).Width;
		float drawHeight = (float)height / (float)(image).Height;
		float num = Math.Min(drawWidth, drawHeight );
		drawWidth = (image).Width * num;
		drawHeight = (image).Height * num;

		graphics.DrawImage(image, (float)((float)width - drawWidth) / 2, (float)((float)height - drawHeight) / 2, drawWidth, drawHeight );
		graphics.Dispose();
		return bitmap;
	}




	/// <summary>
	/// Converts to an OLE color integer through ColorTranslator.
	/// </summary>
	internal static int ColorToOle(Color color )
	{
		int result = ColorTranslator.ToOle(color );
		return result;
	}

	/// <summary>
	/// Returns Color.Empty when the value cannot be converted.
	/// </summary>
	internal static Color OleToColor(int oleColor )
	{
		Color result = Color.Empty;
		try
		{
			result = ColorTranslator.FromOle(oleColor );
		}
		catch
		{
			return result;
		}
		return result;
	}





	/// <summary>
	/// Multiplies each channel by 1.5, rounds with Convert.ToInt32 and caps the result at 255.
	/// Alpha becomes opaque because FromArgb receives only three channels. Example: R 100 becomes
	/// 150, and R 200 becomes 300, capped to 255. White is returned if anything in the try throws.
	/// </summary>
	internal static Color BrightenColor(Color color )
	{
		try
		{
			int red = (color).R;
			int green = (color).G;
			int blue = (color).B;
			int newRed = Convert.ToInt32((float)red * 1.5f);
			int newGreen = Convert.ToInt32((float)green * 1.5f);
			int newBlue = Convert.ToInt32((float)blue * 1.5f);
			int max = 255;
			newRed = ClampMax(newRed ,max );
			newGreen = ClampMax(newGreen ,max );
			newBlue = ClampMax(newBlue ,max );
			return Color.FromArgb(newRed ,newGreen ,newBlue );
		}
		catch
		{
		}
		return Color.White;
	}


	/// <summary>
	/// Divides each channel by 1.5 and rounds, so 150 becomes 100 and 255 becomes 170. Alpha
	/// becomes opaque. Black is returned on an exception.
	/// </summary>
	internal static Color DarkenColor(Color color )
	{
		try
		{
			int r = (color).R;
			int g = (color).G;
			int b = (color).B;
			int num = Convert.ToInt32((float)r / 1.5f);
			int num2 = Convert.ToInt32((float)g / 1.5f);
			int num3 = Convert.ToInt32((float)b / 1.5f);
			return Color.FromArgb(num ,num2 ,num3 );
		}
		catch
		{
		}
		return Color.Black;
	}

	/// <summary>
	/// Caps only from above, so values below max, negative ones included, pass through.
	/// </summary>
	private static int ClampMax(int value, int max )
	{
		if (max < value )
		{
			return max;
		}
		return value;
	}





	/// <summary>
	/// Initializes a TripleDesCipher, encrypts text with key and iv, and passes the ciphertext
	/// through EncodeWithSalt. The out value from the encryption call is not used.
	/// </summary>
	internal static string TransformText(string text, string key , string iv )
	{
		TripleDesCipher cipher = new TripleDesCipher();
		cipher.Init();
		string value = string.Empty;
		string value2 = cipher.EncodeWithSalt(cipher.EncryptTripleDes(text ,key ,iv ,out value));
		return value2;
	}

	/// <summary>
	/// Runs the steps of TransformText in reverse order: DecodeWithSalt first, then
	/// DecryptTripleDes with the same key and iv.
	/// </summary>
	internal static string TransformTextAlternate(string text, string key , string iv )
	{
		TripleDesCipher cipher = new TripleDesCipher();
		cipher.Init();
		string value = string.Empty;
		string result = cipher.DecryptTripleDes(cipher.DecodeWithSalt(text ),key ,iv ,out value);
		return result;
	}








	/// <summary>
	/// Concatenates twenty ResourceStrings parts in a fixed order, with ResourceText51 and
	/// ResourceText55 each used twice. Reordering, adding or removing an entry changes the
	/// resulting string.
	/// </summary>
	internal static string BuildLongCode()
	{
		string result = string.Concat(new string[]
				{
					string.Empty,
					ResourceStrings.ResourceText23(),
					ResourceStrings.ResourceText11(),
					ResourceStrings.ResourceText24(),
					ResourceStrings.ResourceText29(),
					ResourceStrings.ResourceText51(),
					ResourceStrings.ResourceText42(),
					ResourceStrings.ResourceText56(),
					ResourceStrings.ResourceText22(),
					ResourceStrings.ResourceText61(),
					ResourceStrings.ResourceText44(),
					ResourceStrings.ResourceText45(),
					ResourceStrings.ResourceText49(),
					ResourceStrings.ResourceText26(),
					ResourceStrings.ResourceText37(),
					ResourceStrings.ResourceText55(),
					ResourceStrings.ResourceText55(),
					ResourceStrings.ResourceText59(),
					ResourceStrings.ResourceText51(),
					ResourceStrings.ResourceText54(),
					ResourceStrings.ResourceText40()
				} );
		return result;
	}

	/// <summary>
	/// Concatenates seven ResourceStrings parts in a fixed order, with ResourceText23 used twice.
	/// </summary>
	internal static string BuildShortCode()
	{
		string result = string.Concat(new string[]
				{
					string.Empty,
					ResourceStrings.ResourceText23(),
					ResourceStrings.ResourceText29(),
					ResourceStrings.ResourceText22(),
					ResourceStrings.ResourceText35(),
					ResourceStrings.ResourceText23(),
					ResourceStrings.ResourceText26(),
					ResourceStrings.ResourceText33()
				} );
		return result;
	}





	/// <summary>
	/// Shows the print dialog for plain text. The header font is a looked-up family at 9 points
	/// with character set 128, and text becomes the header. Caption and watermark are applied only
	/// when non-empty, so both must be non-null. The footer, bottom-left alignment, paddings from
	/// ThemeCatalog.DefaultOpacity and margins from ThemeCatalog.DefaultTimeout are fixed. The
	/// options object is disposed after the dialog returns.
	/// </summary>
	internal static void ShowPrintPreview(IWin32Window owner, string caption, string text, string watermark)
	{
		using (PrintOptions printOptions = new PrintOptions())
		{
			printOptions.SetHeaderFont(new Font(EmbeddedStrings.LookupString(-896220833) ,9f ,FontStyle.Regular ,GraphicsUnit.Point ,128 ) );
			printOptions.SetHeader(text );
			if (0 < caption.Length )
			{
				printOptions.SetCaption(caption );
			}
			if (0 < watermark.Length )
			{
				printOptions.SetWatermark(watermark );
			}

			printOptions.SetFooter(EmbeddedStrings.LookupString(-896246962 ) );
			printOptions.SetAlignment(PrintAlignment.BottomLeft );
			printOptions.SetTopPadding(ThemeCatalog.DefaultOpacity );
			printOptions.SetRightPadding(ThemeCatalog.DefaultOpacity );
			printOptions.SetFooterPadding(ThemeCatalog.DefaultOpacity );
			printOptions.SetBottomPadding(ThemeCatalog.DefaultOpacity );
			printOptions.SetLeftPadding(ThemeCatalog.DefaultOpacity );
			printOptions.SetMargins(new Margins(ThemeCatalog.DefaultTimeout ,ThemeCatalog.DefaultTimeout ,ThemeCatalog.DefaultTimeout ,ThemeCatalog.DefaultTimeout ) );
			printOptions.ShowPrintDialog(owner );
		}
	}


	/// <summary>
	/// Uses the same fixed layout as ShowPrintPreview, but the content is RTF, set through
	/// SetContentFormat and SetContentRtf. No header font or header text is applied.
	/// </summary>
	internal static void ShowPrintSetup(IWin32Window owner, string caption, string rtf, string watermark)
	{
		using (PrintOptions printOptions = new PrintOptions())
		{
			printOptions.SetContentFormat(ContentFormat.Rtf );
			printOptions.SetContentRtf(rtf );
			if (0 < caption.Length )
			{
				printOptions.SetCaption(caption );
			}
			if (0 < watermark.Length )
			{
				printOptions.SetWatermark(watermark );
			}

			printOptions.SetFooter(EmbeddedStrings.LookupString(-896246962 ) );
			printOptions.SetAlignment(PrintAlignment.BottomLeft );
			printOptions.SetTopPadding(ThemeCatalog.DefaultOpacity );
			printOptions.SetRightPadding(ThemeCatalog.DefaultOpacity );
			printOptions.SetFooterPadding(ThemeCatalog.DefaultOpacity );
			printOptions.SetBottomPadding(ThemeCatalog.DefaultOpacity );
			printOptions.SetLeftPadding(ThemeCatalog.DefaultOpacity );
			printOptions.SetMargins(new Margins(ThemeCatalog.DefaultTimeout ,ThemeCatalog.DefaultTimeout ,ThemeCatalog.DefaultTimeout ,ThemeCatalog.DefaultTimeout ) );
			printOptions.ShowPrintDialog(owner );
		}
	}




	/// <summary>
	/// Shows the dialog with no preset file name.
	/// </summary>
	internal static string ShowSaveFileDialog(string filter, IWin32Window owner )
	{
		return AppUtilities.ShowSaveFileDialog(filter ,null ,null ,owner );
	}

	/// <summary>
	/// Uses ThemeCatalog.FontStyle as the title. Returns the chosen path, or an empty string on
	/// Cancel; any other dialog result counts as acceptance. The name is prefilled only when both
	/// fileName and extension are non-null, as their plain concatenation.
	/// </summary>
	internal static string ShowSaveFileDialog(string filter, string fileName, string extension, IWin32Window owner)
	{
		string result = string.Empty;
		using (SaveFileDialog saveFileDialog = new SaveFileDialog())
		{
			saveFileDialog.Title = ThemeCatalog.FontStyle;
			saveFileDialog.Filter = filter;
			if (fileName != null && extension != null)
			{
				saveFileDialog.FileName = fileName + extension;
			}
			if (DialogResult.Cancel != saveFileDialog.ShowDialog(owner))
			{
				result = saveFileDialog.FileName;
			}
		}
		return result;
	}



	internal static string ShowOpenFileDialog(string filter, IWin32Window owner )
	{
		return AppUtilities.ShowOpenFileDialog(filter ,null ,null ,owner );
	}

	/// <summary>
	/// filterIndex supplies the initial filter and is updated only when the user accepts.
	/// </summary>
	internal static string ShowOpenFileDialog(string filter, IWin32Window owner, ref int filterIndex)
	{
		return AppUtilities.ShowOpenFileDialog(filter ,null ,null ,owner ,ref filterIndex );
	}

	/// <summary>
	/// Starts with filter index 0 and discards the updated index.
	/// </summary>
	internal static string ShowOpenFileDialog(string filter, string fileName, string extension, IWin32Window owner )
	{
		int num = 0;
		return AppUtilities.ShowOpenFileDialog(filter ,fileName ,extension ,owner ,ref num );
	}

	/// <summary>
	/// Uses ThemeCatalog.FontFamily as the title. On acceptance both the path and the chosen filter
	/// index are returned. On cancel the path is empty and filterIndex keeps the caller's value.
	/// </summary>
	internal static string ShowOpenFileDialog(string filter, string fileName, string extension, IWin32Window owner, ref int filterIndex)
	{
		string result = string.Empty;
		using (OpenFileDialog openFileDialog = new OpenFileDialog())
		{
			openFileDialog.Title = ThemeCatalog.FontFamily;
			openFileDialog.Filter = filter;
			openFileDialog.FilterIndex = filterIndex;

			if (fileName != null && extension != null)
			{
				openFileDialog.FileName = fileName + extension;
			}
			if (DialogResult.Cancel != openFileDialog.ShowDialog(owner))
			{
				result = openFileDialog.FileName;
				filterIndex = openFileDialog.FilterIndex;
			}
		}
		return result;
	}







	/// <summary>
	/// Returns every descendant of parent in depth-first pre-order, excluding parent itself.
	/// Example: children A (with A1 and A2) and B give A, A1, A2, B. Each level builds its own list
	/// and copies it into the caller's list, so a node is copied once per ancestor level.
	/// </summary>
	internal static System.Collections.ArrayList FlattenTreeNodes(TreeNode parent)
	{
		ArrayList arrayList = new ArrayList();
		TreeNodeCollection nodes = parent.Nodes;
		foreach (TreeNode treeNode in nodes)
		{
			arrayList.Add(treeNode );
			if (0 < treeNode.Nodes.Count )
			{
				ArrayList arrayList2 = AppUtilities.FlattenTreeNodes(treeNode);
				for (int i = 0; i < arrayList2.Count; i++)
				{
					arrayList.Add(arrayList2[i] );
				}
			}
		}
		return arrayList;
	}





	/// <summary>
	/// Recognizes Win32Windows major 4 with minor 0, 10 or 90, and Win32NT major 4, major 5 with
	/// minor 0 to 2, and major 6 with minor 0 or 1. Any other platform or major/minor pair stays
	/// Unknown. A label string is chosen alongside the result but is only written to the console,
	/// together with the platform and the version numbers.
	/// </summary>
	internal static WindowsVersion GetWindowsVersion()
	{
		OperatingSystem osInfo = Environment.OSVersion;
		WindowsVersion result = WindowsVersion.Unknown;
		string text = EmbeddedStrings.LookupString(-896164377);
		switch (osInfo.Platform)
		{
			case PlatformID.Win32Windows:
				if (4 == osInfo.Version.Major )
				{
					int minor = osInfo.Version.Minor;
					if (minor != 0)
					{
						if (minor != 10)
						{
							if (minor == 90)
							{
								text = EmbeddedStrings.LookupString(-896164430 );
								result = WindowsVersion.WindowsMe;
							}
						}
						else
						{
							text = EmbeddedStrings.LookupString(-896164413 );
							result = WindowsVersion.Windows98;
						}
					}
					else
					{
						text = EmbeddedStrings.LookupString(-896164372 );
						result = WindowsVersion.Windows95;
					}
				}
				break;

			case PlatformID.Win32NT:
				if (4 == osInfo.Version.Major )
				{
					text = EmbeddedStrings.LookupString(-896164447 );
					result = WindowsVersion.WindowsNT4;
				}
				else
				{
					if (5 == osInfo.Version.Major )
					{
						int minor2 = osInfo.Version.Minor;
						switch (minor2)
						{
							case 0:
								text = EmbeddedStrings.LookupString(-896164460 );
								result = WindowsVersion.Windows2000;
								break;

							case 1:
								text = EmbeddedStrings.LookupString(-896164471 );
								result = WindowsVersion.WindowsXP;
								break;

							case 2:
								text = EmbeddedStrings.LookupString(-896165256 );
								result = WindowsVersion.WindowsServer2003;
								break;
						}
					}
					else
					{
						if (6 == osInfo.Version.Major )
						{
							int minor3 = osInfo.Version.Minor;
							switch (minor3)
							{
								case 0:
									text = EmbeddedStrings.LookupString(-896165290 );
									result = WindowsVersion.WindowsVista;
									break;

								case 1:
									text = EmbeddedStrings.LookupString(-896165341 );
									result = WindowsVersion.Windows7;
									break;
							}
						}
					}
				}
				break;
		}
		string format = EmbeddedStrings.LookupString(-896165367 );
		Console.WriteLine(format ,new object[]
				{
					text,
					osInfo.Platform,
					osInfo.Version.Major,
					osInfo.Version.Minor,
					osInfo.Version.Build
				} );
		return result;
	}

}
