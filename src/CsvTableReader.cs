/*
 * Reads a delimited text file with TextFieldParser and returns its records as a DataTable whose
 * columns all hold strings. Columns are added whenever a record has more fields than any record
 * before it, and each field can be trimmed before it is stored under its column name.
 */
using System;
using System.Data;
using System.Text;
using Microsoft.VisualBasic.FileIO;

/// <summary>
/// 区切り文字形式のファイルを読み込んで表にする。
/// </summary>
internal sealed class CsvTableReader
{
    /// <summary>
    /// ファイルを読み込み、各行を文字列の列からなる DataTable に格納する。
    /// </summary>
    /// <param name="path">読み込むファイルのパス</param>
    /// <param name="trim">各値の前後を取り除く場合は true</param>
    /// <param name="trimChars">前後から取り除く文字</param>
    /// <param name="encoding">ファイルの文字コード</param>
    /// <returns>読み込んだ表</returns>
    internal static DataTable ReadCsv(string path, bool trim, char[] trimChars, Encoding encoding)
    {
        DataTable table = new DataTable();
        int columnCount = 0;
        using (TextFieldParser parser = new TextFieldParser(path, encoding))
        {
            parser.TextFieldType = FieldType.Delimited;
            // The only delimiter comes from the embedded string table.
            parser.SetDelimiters(new string[] { EmbeddedStrings.LookupString(-896207119) });
            while (!parser.EndOfData)
            {
                string[] fields = parser.ReadFields();
                int fieldCount = fields.Length;
                // Records with no fields are skipped, so they add neither columns nor rows.
                if (fieldCount == 0)
                {
                    continue;
                }
                // 列が足りなければ追加する
                if (columnCount < fieldCount)
                {
                    // firstNew equals columnCount here, so numbering continues. After a 2-field
                    // record (suffixes 0 and 1), a 3-field record adds only suffix 2. Shorter rows
                    // leave their trailing columns DBNull.
                    int firstNew = table.Columns.Count;
                    int lastNew = firstNew + (fieldCount - columnCount);
                    for (int i = firstNew; i < lastNew; i++)
                    {
                        table.Columns.Add(EmbeddedStrings.LookupString(-896159408) + i.ToString(), typeof(string));
                    }
                    columnCount = fieldCount;
                }
                DataRow row = table.NewRow();
                for (int i = 0; i < fieldCount; i++)
                {
                    string value = fields[i];
                    if (trim)
                    {
                        if (trimChars != null)
                        {
                            // Each character is stripped in array order and whitespace last, so a
                            // leading space blocks a trim character. With '*', the value " *a* "
                            // is unchanged by Trim('*') and ends as "*a*".
                            foreach (char trimChar in trimChars)
                            {
                                value = value.Trim(trimChar);
                            }
                        }
                        value = value.Trim();
                    }
                    row[EmbeddedStrings.LookupString(-896159408) + i.ToString()] = value;
                }
                table.Rows.Add(row);
            }
        }
        return table;
    }
}
