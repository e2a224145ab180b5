/*
 * Event data that carries a ListViewItem and a text. Both start as null and are filled through
 * their setters after construction.
 */
using System;
using System.Windows.Forms;

/// <summary>コンボリストボックスのアイテム用イベントパラメータです。</summary>
internal sealed class ListItemEventArgs : EventArgs {

	private ListViewItem _item = null;
	private String _text;

	internal ListItemEventArgs() {
	}

	internal ListViewItem GetItem() {
		return this._item;
	}

	internal void SetItem(ListViewItem value) {
		this._item = value;
	}

	internal String GetText() {
		return this._text;
	}

	internal void SetText(String value) {
		this._text = value;
	}
}
