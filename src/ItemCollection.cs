/*
 * Holds DisplaySettings objects in CollectionBase's inner list; each method casts or forwards to
 * the List property, so CollectionBase's validation, including its rejection of null values,
 * applies to adds and inserts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

// ==================================================================================
[DefaultMemberAttribute("Item")]
internal sealed class ItemCollection
    : System.Collections.CollectionBase
{
    //--------------------------------------------------------------------------
    /// <summary>
    /// 標準コンストラクタです
    /// </summary>
    public ItemCollection()
    {
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 項目を取得します
    /// </summary>
    public DisplaySettings GetItem(int iIndex)
    {
        // An index outside 0 to Count-1 makes the inner list throw ArgumentOutOfRangeException.
        return (DisplaySettings)(this.List[iIndex]);
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 項目を追加します
    /// </summary>
    public DisplaySettings Add(DisplaySettings oItem)
    {
        // 項目を追加します
        List.Add(oItem);
        // Returns the same instance it received, so a caller can add an item and keep its
        // reference in one expression.
        return oItem;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 項目を追加します
    /// </summary>
    public void AddRange(DisplaySettings[] oItemList)
    {
        //--------------------------------------
        // 追加項目が無ければ、例外を送出します
        if (oItemList == null)
        {
            // A null array throws before anything is added, but items are added one at a time, so
            // a null element partway through throws after the earlier elements are already in the
            // list.
            throw new ArgumentNullException("oItemList");
        }
        //--------------------------------------
        // 項目を反復処理します
        foreach (DisplaySettings oItem in oItemList)
        {
            // 項目を追加します
            Add(oItem);
        }
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 項目を除去します
    /// </summary>
    public void RemoveItem(DisplaySettings oItem)
    {
        // 項目を除去します
        List.Remove(oItem);
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 項目の位置を検索します
    /// </summary>
    public int IndexOfItem(DisplaySettings oItem)
    {
        // 項目の位置を返します
        return List.IndexOf(oItem);
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 項目を挿入します
    /// </summary>
    public void Insert(int iIndex, DisplaySettings oItem)
    {
        // An index equal to Count appends; a negative or larger index throws.
        DisplaySettings oInsertItem = oItem;
        // 項目を挿入します
        List.Insert(iIndex, oInsertItem);
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 項目がリストに格納されているか調べます
    /// </summary>
    public bool ContainsItem(DisplaySettings oItem)
    {
        // 項目がリストに格納されているか返します
        return List.Contains(oItem);
    }
}
