//マスタリストビューで使う、文字列操作クラス
//--------------------------------------------------------------

using System;

/// <summary>
/// 1-based, Visual Basic–style string slicing helpers; lengths past the end are trimmed rather than
/// throwing.
/// </summary>
internal sealed class TextHelper
{
	public TextHelper()
	{
	}

	//左から
	public static string Left(string str, int length)
	{
		// ("abc", 5) returns "abc" whole; ("abcde", 2) gives "ab".
		if (length <= str.Length) return str.Substring(0, length);
		else return str;
	}

	//指定位置から
	public static string SubstringFrom(string str, int start)
	{
		// start is 1-based: ("abcde", 2) gives "bcde", ("abcde", 5) gives "e", and ("abcde", 6)
		// gives an empty string.
		if (start <= str.Length) return str.Substring(start - 1);
		else return String.Empty;
	}

	//中央から
	public static string Mid(string str, int start, int length)
	{
		if (start <= str.Length) {
			// ("abcde", 2, 3) gives "bcd"; ("abcde", 4, 5) runs past the end, so the else branch
			// returns "de".
			if (start + length - 1 <= str.Length) return str.Substring(start - 1, length);
			else return str.Substring(start - 1);	//範囲をオーバーしても、最後まで表示する
		}
		else return String.Empty;
	}


	//右から
	public static string Right(string str, int length)
	{
		// ("abcde", 2) gives "de"; a length longer than the string returns it whole.
		if (length <= str.Length) return str.Substring(str.Length - length);
		else return str;
	}
}
