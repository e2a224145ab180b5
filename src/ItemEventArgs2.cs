using System;
using System.Windows.Forms;

	/// <summary>
	/// Event data holding a list item and a display text; both start unset until the setters are
	/// called.
	/// </summary>
	internal sealed class ItemEventArgs2 : EventArgs {

	/**
	 *  プロパティを格納しておくフィールドです。
	 */
	private ListViewItem	item		= null;
	/**
	 *  プロパティを格納しておくフィールドです。
	 */
	private String		displayText;

	/**
	 *  <code>ItemEventArgs2</code> のデフォルトのコンストラクタをデフォルトの値で作成します。
	 */
	internal ItemEventArgs2() {
	}

	/**
	 *  value を取得します。
	 *
	 *  @return   value。
	 */
	internal ListViewItem GetItem()				{ return this.item; }

	/**
	 *  value を変更します。
	 *
	 *  @param    <code>value</code> value。
	 */
	internal void SetItem(ListViewItem value)			{ this.item = value; }

	/**
	 *  新規のデータを取得します。
	 *
	 *  @return   新規のデータです。
	 */
	internal String GetDisplayText()					{ return this.displayText; }

	/**
	 *  新規のデータをセットします。
	 *
	 *  @param    <code>value</code> 新規のデータです。
	 */
	internal void SetDisplayText(String value)				{ this.displayText = value; }
	}
