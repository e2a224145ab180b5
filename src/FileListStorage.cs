/*
 * Keeps a list of file paths in a text file under the application data directory and converts
 * between that text and a three-column DataTable. LoadPathList parses text into rows holding a
 * false comment flag, the path and whether the file exists; BuildFileText joins non-comment rows
 * back into text; SaveTable writes that text and parses it again so the existence flags are fresh.
 * AddPathIfMissing appends a path the list lacks, and LoadText returns the saved text or an empty
 * string.
 */
using System;
using System.Text;
using System.IO;
using System.Data;

// ==================================================================================
internal sealed class FileListStorage
{
    //--------------------------------------------------------------------------
    /// <summary>
    /// 保存されたファイルリストのテキストを読み込みます
    /// </summary>
    static internal string LoadText()
    {
        // 結果の初期化
        string ret = string.Empty;
        try
        {
            // The path is the app data directory with the two ThemeCatalog names appended
            // directly; SaveTable builds the same path, so both must change together.
            string filePath = AppUtilities.GetAppDataDirectory() + ThemeCatalog.KeyPrefix + ThemeCatalog.ErrorText;

            // ファイルが無ければ空文字列
            if (File.Exists(filePath))
            {
                // 保存されたファイルパス配列を読み込む。
                ret = File.ReadAllText(filePath);
            }
        }
        catch
        {
            // 取得できなくても、無視します。警告はしません。
        }
        // Any failure, such as a read error, gives the empty string, just as a missing file does.
        return ret;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// ファイルリストを書き込みます
    /// </summary>
    static internal DataTable SaveTable(DataTable dt)
    {
        // On any failure the caller receives a copy of the table passed in rather than an exception,
        // so a failed write leaves the list as it was.
        try
        {
            // アプリケーションデータフォルダにファイルを書き込む
            string textFileString = FileListStorage.BuildFileText(dt);
            string filePath = AppUtilities.GetAppDataDirectory() + ThemeCatalog.KeyPrefix + ThemeCatalog.ErrorText;
            // WriteAllText replaces the whole file; the text is then parsed back, so the returned
            // table's existence flags reflect the disk at this moment.
            File.WriteAllText(filePath, textFileString);

            // DataTableを読み込んで再設定する
            DataTable retCopy = LoadPathList(textFileString);

            return retCopy;
        }
        catch
        {
            // 取得できなくても、無視します。警告はしません。
            return (dt != null) ? dt.Copy() : LoadPathList(string.Empty);
        }
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// ファイルリストにファイルを追加します
    /// </summary>
    static internal DataTable AddPathIfMissing(DataTable dt, string addFilePath)
    {
        // Works on a copy, so the caller's table is never modified; every return hands back that
        // copy.
        DataTable ret = dt.Copy();

        if (addFilePath == null)
        {
            return ret;
        }

        // A null or whitespace-only path adds nothing; a non-blank path is stored as given,
        // untrimmed.
        if (addFilePath.Trim().Length == 0)
        {
            return ret;
        }

        // リストに登録されていないか調べる
        DataRow[] drs = dt.Select(Constants.ClipboardColumnContentsName + "='" + addFilePath.Replace("'", "''") + "'");

        // The duplicate test runs on the caller's table with the path quoted and single quotes
        // doubled; any existing row with that text stops the add.
        if (0 < drs.Length)
        {
            return ret;
        }

        // リストに登録されていなければ、追加する
        DataRow addDr = ret.NewRow();

        addDr[Constants.ClipboardColumnIsFileNameComment] = false;
        addDr[Constants.ClipboardColumnContentsName] = addFilePath;
        addDr[Constants.ClipboardColumnExistFileName] = true;

        ret.Rows.Add(addDr);

        return ret;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// テキストからファイルリストを作ります
    /// </summary>
    static internal DataTable LoadPathList(string textFileString)
    {
        // DataTableを作る
        DataTable ret = new DataTable(ThemeCatalog.ViewKey);

        // ３つの列を作る
        ret.Columns.Add(Constants.ClipboardColumnIsFileNameComment, typeof(bool));
        ret.Columns.Add(Constants.ClipboardColumnContentsName, typeof(string));
        ret.Columns.Add(Constants.ClipboardColumnExistFileName, typeof(bool));

        // 前後の空白を取り除く。
        string contentsText = textFileString.Trim();

        // 改行コードをそろえる。
        contentsText = contentsText.Replace(Constants.CRLF, Environment.NewLine);
        // Every remaining '\r' becomes '\n', so a CR LF pair turns into two '\n' characters. For
        // example "a\r\nb" splits into "a", "" and "b", and the empty entry is dropped by the
        // blank-line check below.
        contentsText = contentsText.Replace('\r', '\n');

        // テキストを行に分割します
        string[] lines = contentsText.Split('\n');

        // 行から走査します
        foreach (string aLine in lines)
        {
            string textFileLine = aLine;

            // トリムして空白行を削除
            textFileLine = textFileLine.Trim();

            // 空白行は無視
            if (textFileLine.Length == 0)
            {
                continue;
            }

            // ファイルの存在を確認する
            bool fileFound = File.Exists(textFileLine);

            // Every parsed line becomes a non-comment row, and its file existence is checked once,
            // here.
            DataRow dr = ret.NewRow();

            dr[Constants.ClipboardColumnIsFileNameComment] = false;
            dr[Constants.ClipboardColumnContentsName] = textFileLine;
            dr[Constants.ClipboardColumnExistFileName] = fileFound;

            ret.Rows.Add(dr);
        }
        return ret;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// DataTableからファイルリストのテキスト表現を取得する
    /// </summary>
    static internal string BuildFileText(DataTable dt)
    {
        // テキスト文字列
        StringBuilder sb = new StringBuilder();

        // Comment rows are skipped, and only the table's last row omits the line break, so a
        // comment in the last row leaves a trailing break after the previous path, which
        // LoadPathList's Trim removes.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // 行を確認
            DataRow dr = dt.Rows[i];

            // コメント
            bool bComment = Convert.ToBoolean(dr[Constants.ClipboardColumnIsFileNameComment]);

            // コメントでない、つまり、ファイルの内容であれば
            if (!bComment)
            {
                string fileLine = dr[Constants.ClipboardColumnContentsName].ToString();
                string suffix = Constants.CRLF;

                // 最後の行には、改行コードをつけない
                if ((dt.Rows.Count - 1) == i)
                {
                    suffix = string.Empty;
                }

                sb.Append(fileLine + suffix);
            }
        }
        string ret = sb.ToString();

        return ret;
    }
}
