/*
 * Event arguments carrying one ListView item, which stays null until SetItem stores one.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// ListView のイベントハンドラ用 EventArgs クラス
/// </summary>
sealed class ListItemEventArgs3 : EventArgs
{
  private ListViewItem item;

  internal ListItemEventArgs3()
  {
    this.item   = null;
  }

  internal ListViewItem GetItem()
  {
    return this.item;
  }
  internal void SetItem( ListViewItem item )
  {
    this.item    = item;
  }
}
