/// <summary>
/// 文字列を格納するデータ構造クラス
/// </summary>
internal sealed class TextHolder2 {
	/// <summary>
	/// Stays null until Text(string) is called, since the constructor sets nothing.
	/// </summary>
	private string text;

	internal TextHolder2() {
	}

	internal string Text() {
		return this.text;
	}

	internal void Text(string value) {
		this.text = value;
	}
}
