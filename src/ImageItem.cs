using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>イメージ付きドロップダウン リスト ボックス アイテムです。</summary>
public sealed class ImageItem {

	/// <summary>
	/// An item refers to its image by index or by key, never both, because each setter clears the
	/// other. -1 or an empty key means no image.
	/// </summary>
	private String _text = String.Empty;
	private Int32 _imageIndex = -1;
	private String _imageKey = String.Empty;
	private Int32 _indentWidth = 0;
	private Object _tag = null;
	private String _toolTipText = String.Empty;
	internal ImageComboBox imageListOwner;
	/// <summary>
	/// imageList is a cache that GetImageList fills from imageListOwner. GetImageIndex, GetImageKey
	/// and GetImage read only this cache.
	/// </summary>
	internal ImageList imageList;
	private Image _imageAfterSubstitution;

	/// <summary>イメージ付きドロップダウン リスト ボックス アイテム クラスの新しいインスタンスを初期化します。</summary>
	public ImageItem() {
		this.imageListOwner = null;
		this._text = String.Empty;
		this._imageIndex = -1;
		this._imageKey = String.Empty;
		this._indentWidth = 0;
		this._tag = null;
		this._toolTipText = String.Empty;
	}

	/// <summary>イメージ付きドロップダウン リスト ボックス アイテム クラスの新しいインスタンスを初期化します。</summary>
	/// <param name="s">テキスト。</param>
	public ImageItem(String s)
		: this(s, -1, 0, null) {
	}

	/// <summary>イメージ付きドロップダウン リスト ボックス アイテム クラスの新しいインスタンスを初期化します。</summary>
	/// <param name="s">テキスト。</param>
	/// <param name="imagenIndex">イメージ インデックス。</param>
	public ImageItem(String s, Int32 imagenIndex) : this(s, imagenIndex, 0, null) {
	}

	/// <summary>イメージ付きドロップダウン リスト ボックス アイテム クラスの新しいインスタンスを初期化します。</summary>
	/// <param name="s">テキスト。</param>
	/// <param name="imagenKey">イメージキー。</param>
	public ImageItem(String s, String imagenKey)
		: this(s, imagenKey, 0, null) {
	}


	/// <summary>イメージ付きドロップダウン リスト ボックス アイテム クラスの新しいインスタンスを初期化します。</summary>
	/// <param name="s">テキスト。</param>
	/// <param name="indentWidth">インデント幅。</param>
	/// <param name="theTag">タグ。</param>
	public ImageItem(String s, Int32 indentWidth, Object theTag)
		: this(s, -1, indentWidth, theTag) {
	}


	/// <summary>イメージ付きドロップダウン リスト ボックス アイテム クラスの新しいインスタンスを初期化します。</summary>
	/// <param name="s">テキスト</param>
	/// <param name="imagenIndex">イメージ インデックス。</param>
	/// <param name="indentWidth">インデント幅。</param>
	public ImageItem(String s, Int32 imagenIndex, Int32 indentWidth)
		: this(s, imagenIndex, indentWidth, null) {
	}


	/// <summary>イメージ付きドロップダウン リスト ボックス アイテム クラスの新しいインスタンスを初期化します。</summary>
	/// <param name="s">テキスト。</param>
	/// <param name="imagenKey">イメージキー。</param>
	/// <param name="indentWidth">インデント幅。</param>
	public ImageItem(String s, String imagenKey, Int32 indentWidth)
		: this(s, imagenKey, indentWidth, null) {
	}


	/// <summary>イメージ付きドロップダウン リスト ボックス アイテム クラスの新しいインスタンスを初期化します。</summary>
	/// <param name="s">テキスト。</param>
	/// <param name="imagenIndex">イメージ インデックス。</param>
	/// <param name="indentWidth">インデント幅。</param>
	/// <param name="theTag">タグ。</param>
	public ImageItem(String s, Int32 imagenIndex, Int32 indentWidth, Object theTag) {
		this._text = s;
		this._imageIndex = imagenIndex;
		this._imageKey = String.Empty;
		this._indentWidth = indentWidth;
		this._tag = theTag;
		this._toolTipText = String.Empty;
	}

	/// <summary>イメージ付きドロップダウン リスト ボックス アイテム クラスの新しいインスタンスを初期化します。</summary>
	/// <param name="s">テキスト。</param>
	/// <param name="imagenKey">イメージ キー。</param>
	/// <param name="indentWidth">インデント幅。</param>
	/// <param name="theTag">タグ。</param>
	public ImageItem(String s, String imagenKey, Int32 indentWidth, Object theTag) {
		this._text = s;
		this._imageIndex = -1;
		this._imageKey = imagenKey;
		this._indentWidth = indentWidth;
		this._tag = theTag;
		this._toolTipText = String.Empty;
	}


	/// <summary>項目のテキストを取得します。</summary>
	/// <returns>項目のテキスト。既定値は空の文字列です。</returns>
	public String GetText() {
		return _text;
	}

	/// <summary>項目のテキストを設定します。</summary>
	public void SetText(String value) {
		this._text = value;
	}

	/// <summary>項目に対して表示されるイメージのインデックスを取得または設定します。</summary>
	/// <returns></returns>
	[Category("Behavior")]
	[Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
	[RelatedImageList("ImageDropDownListBox.ImageList")]
	[Description("アイテムに表示するイメージのインデックスを取得または設定します。")]
	[Localizable(true)]
	[DefaultValue(-1)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), RefreshProperties(RefreshProperties.Repaint), TypeConverter(typeof(ImageIndexConverter))]
	public Int32 ImageIndex {
		// Values below -1 throw ArgumentException, since -1 means no image.
		set {
			if (value < -1)
				throw new ArgumentException("値 '" + value.ToString() + "' は無効です。値は、-1 以上である必要があります。");

			// Only a real change clears the key, so reassigning the current index leaves the state
			// untouched.
			if (this._imageIndex != value) {
				this._imageIndex = value;
				this._imageKey = String.Empty;	// if the user sets the index, reset the key
			}
		}
	}

	/// <summary>正常に描画されていることを確認しながら、選択された ImageIndex を使用するメソッドです。</summary>
	/// <returns>使用するイメージのインデックス。</returns>
	public Int32 GetImageIndex() {
		// An index past the end is clamped to the last image and stored. For example, 5 with 3
		// images becomes 2, and with an empty list it becomes -1.
		if (imageList != null && _imageIndex != -1 && imageList.Images.Count <= _imageIndex)
			_imageIndex = imageList.Images.Count - 1;
		return _imageIndex;
	}

	/// <summary>項目に対して表示されるイメージのキーを取得または設定します。</summary>
	/// <returns></returns>
	[Category("Behavior")]
	[Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
	[RelatedImageList("ImageDropDownListBox.ImageList")]
	[Description("アイテムに表示するイメージのインデックスを取得または設定します。")]
	[Localizable(true)]
	[DefaultValue("")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), RefreshProperties(RefreshProperties.Repaint), TypeConverter(typeof(ImageKeyConverter))]
	public String ImageKey {
		set {
			if (this._imageKey != value) {
				this._imageKey = value;
				this._imageIndex = -1;		// if the user sets the key, reset the index
			}
		}
	}

	/// <summary>正常に描画されていることを確認しながら、選択された ImageKey を使用するメソッドです。</summary>
	/// <returns>使用するイメージ キー。</returns>
	public String GetImageKey() {
		// A key missing from the list is cleared for good, so adding that image to the list later
		// does not bring it back.
		if (imageList != null && _imageKey != String.Empty) {
			// it is OK if _imageKey does not exist, like when the user changes his
			// mind later and sets ImageList to null -> we'll draw nothing
			if (!imageList.Images.ContainsKey(_imageKey))
				_imageKey = String.Empty;
		}
		return _imageKey;
	}

	/// <summary>イメージが表示される前のインデント幅をピクセル単位で取得します。</summary>
	public Int32 GetIndentWidth() {
		return this._indentWidth;
	}

	/// <summary>イメージが表示される前に、インデント幅をピクセル単位で設定します。</summary>
	/// <returns></returns>
	[Category("Appearance")]
	[Localizable(true)]
	[RefreshProperties(RefreshProperties.Repaint)]
	[DefaultValue(0)]
	[Description("コントロールにおけるオブジェクトのインデントの幅を取得または設定します。")]
	[EditorBrowsable(EditorBrowsableState.Always)]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public Int32 IndentWidth {
		// Negative widths throw ArgumentException, and zero means no indent.
		set {
			if (value < 0) {
				throw new ArgumentException("値 '" + value.ToString() + "' は無効です。値は 0 以上の値にしてください。");
			}

			this._indentWidth = value;
		}
	}

	/// <summary>オブジェクトに格納された任意の情報を取得します。</summary>
	/// <returns></returns>
	public Object GetTag() {
		return this._tag;
	}

	/// <summary>オブジェクトに、コントロールに確実に表示できる任意の情報を格納します。</summary>
	public void SetTag(Object value) {
		this._tag = value;
	}

	/// <summary>項目の補足テキストを取得します。</summary>
	/// <returns></returns>
	public String GetSecondaryText() {
		return _toolTipText;
	}

	/// <summary>項目の補足テキストを設定します。</summary>
	public void SetSecondaryText(String value) {
		this._toolTipText = value;
	}

	/// <summary>イメージ リスト ボックスを取得します。</summary>
	public ImageComboBox GetImageListOwner() {
		return imageListOwner;
	}

	/// <summary>イメージ リストを取得します。</summary>
	public ImageList GetImageList() {
		// Refreshes the cached list from the owner when there is one. An item with no owner keeps
		// whatever list it already had.
		if (this.imageListOwner != null) {
			this.imageList = this.imageListOwner.GetImageList();
		}
		return this.imageList;
	}

	/// <summary>この System.Windows.Forms.ListBox.Object に対する文字列表現を返します。</summary>
	/// <returns></returns>
	public override String ToString() {
		// List controls show this text for the item.
		return this._text;
	}

	/// <summary>
	/// The key is checked after the index, so a key that resolves wins. If neither resolves, the
	/// previously stored image is returned, including one from SetImage.
	/// </summary>
	internal Image GetImage() {
		if (this.imageList != null) {
			if (0 <= this._imageIndex && this._imageIndex < this.imageList.Images.Count)
				this._imageAfterSubstitution = this.imageList.Images[_imageIndex];
			if (this._imageKey != null && String.Empty != this._imageKey && this.imageList.Images.ContainsKey(_imageKey))
				this._imageAfterSubstitution = this.imageList.Images[GetImageKey()];
		}
		return this._imageAfterSubstitution;
	}

	internal void SetImage(Image value) {
		this._imageAfterSubstitution = value;
	}
}
