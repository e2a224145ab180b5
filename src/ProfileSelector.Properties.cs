/*
 * Exposes the control's settings and data. Visibility setters store a flag and apply it to a
 * panel, box or button at once. Assigning the source table loads its rows into the profile list,
 * writing a key made of two columns and a separator into each row. FirstKey and SecondKey build a
 * key in the same form to select a profile. The other two tables are handed to the path box. The
 * text properties read the live box on get and refresh the cached field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

// 本群代码提供属性访问与数据绑定功能

public sealed partial class ProfileSelector {

  // 控制控件可视
  private bool topPanelVisible = true;

  public bool TopPanelVisible {
    get {
      return topPanelVisible;
    }
    set {
      topPanelVisible = value;
      profilePanel.Visible = topPanelVisible;
    }
  } // property TopPanelVisible

  // 控制控件可视
  private bool lowerPanelVisible = true;

  public bool LowerPanelVisible {
    get {
      return lowerPanelVisible;
    }
    set {
      lowerPanelVisible = value;
      kindPanel.Visible = lowerPanelVisible;
    }
  } // property LowerPanelVisible

  // 控制默认选中末项还是首项
  private bool reverseOrder;

  /// <summary>
  /// Only stored here; it takes effect when the list is filled on load or when ResetFields picks
  /// the last item instead of the first.
  /// </summary>
  public bool ReverseOrder {
    get {
      return reverseOrder;
    }
    set {
      reverseOrder = value;
    }
  } // property ReverseOrder

  // 控制控件可视
  private bool lookupVisible;

  public bool LookupVisible {
    get {
      return lookupVisible;
    }
    set {
      lookupVisible = value;
      // The field starts false, but the button's visibility changes only when this setter runs.
      pathBox.GetBrowseButton().Visible = lookupVisible;
    }
  } // property LookupVisible

  // 提供数据绑定能力
  private DataTable sourceTable = null;

  public DataTable SourceTable {
    get {
      // 获取
      return sourceTable;
    }
    // Assigning reloads the profile list at once. A null table leaves the existing items, because
    // LoadSourceRows then does nothing.
    set {
      // 存储数值
      sourceTable = value;

      // 向 profileCombo 中加载数据
      LoadSourceRows();
    }
  } // property SourceTable

  // 提供数据绑定能力
  private DataTable secondaryTable = null;

  public DataTable SecondaryTable {
    get {
      return secondaryTable;
    }
    set {
      secondaryTable = value;
      // The secondary table goes to the path box's primary slot, and the tertiary table below goes
      // to its secondary slot.
      pathBox.SetPrimaryTable(secondaryTable);
    }
  } // property SecondaryTable

  // 提供数据绑定能力
  private DataTable tertiaryTable = null;

  public DataTable TertiaryTable {
    get {
      return tertiaryTable;
    }
    set {
      tertiaryTable = value;
      pathBox.SetSecondaryTable(tertiaryTable);
    }
  } // property TertiaryTable

  // 向 profileCombo 中加载数据
  private void LoadSourceRows() {

    // 数据源非空时触发
    if (null != sourceTable) {

      // 追加必要的列
      if (!sourceTable.Columns.Contains(EmbeddedStrings.LookupString(-896206526))) {
        // The key column is added once and reused on later loads.
        sourceTable.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
      } // if 2

      // 复位 profileCombo
      profileCombo.Items.Clear();
      // The value member names the key column filled below, which is the form SelectByKeys assigns
      // to SelectedValue.
      profileCombo.ValueMember = EmbeddedStrings.LookupString(-896206526);
      profileCombo.DisplayMember = EmbeddedStrings.LookupString(-896206348);

      // 加载数据源
      for (int i = 0; i < sourceTable.Rows.Count; i++) {
        DataRow dr = sourceTable.Rows[i];
        // The key is the first column's text, a separator, then the second column's text, for
        // example 3 and 7 joined. It is written back into the source row itself.
        string s = dr[EmbeddedStrings.LookupString(-896218064)].ToString() + EmbeddedStrings.LookupString(-896231958) + dr[EmbeddedStrings.LookupString(-896206356)].ToString();
        dr[EmbeddedStrings.LookupString(-896206526)] = s;
        string value = dr[EmbeddedStrings.LookupString(-896206348)].ToString();
        // Each item shows another column's text with image 0 and carries its row as the tag.
        ImageItem ci = new ImageItem(value, 0);
        ci.SetSecondaryText(s);
        ci.SetTag(dr);
        profileCombo.Items.Add(ci);
      } // for 

    } // if 1

  } // method LoadSourceRows

  // 控制行为
  private int firstKey = -1;

  public int FirstKey {
    get {
      return firstKey;
    }
    set {
      firstKey = value;
      // Either setter re-runs the selection, so the item is chosen once both keys are set, in any
      // order. They must be set after the source table is loaded, since nothing reselects later.
      SelectByKeys();
    }
  } // property FirstKey

  // 控制行为
  private int secondKey = -1;

  public int SecondKey {
    get {
      return secondKey;
    }
    set {
      secondKey = value;
      SelectByKeys();
    }
  } // property SecondKey

  // 关联 DataSource（Key）与 profileCombo（Value）
  private void SelectByKeys() {

    // 放行的判断条件
    if (-1 == firstKey) {
      // Selection needs both keys set to something other than -1 and at least one loaded item. For
      // example, FirstKey 3 and SecondKey 7 select the row whose key joins 3 and 7.
      return;
    }
    if (-1 == secondKey) {
      return;
    }
    if (profileCombo.Items.Count == 0) {
      return;
    }

    // 计算条件
    string s = firstKey.ToString() + EmbeddedStrings.LookupString(-896231958) + secondKey.ToString();

    // 赋值动作
    profileCombo.SelectedValue = s;

  } // method SelectByKeys

  // 提供数据绑定能力
  private ItemKind sourceKind = ItemKind.Program;

  /// <summary>
  /// Reads the live selection and refreshes the cached kind. With nothing selected, -1 is cast to
  /// ItemKind.
  /// </summary>
  internal ItemKind GetSourceKind() {
    ItemKind cc = (ItemKind)kindCombo.SelectedIndex;
    sourceKind = cc;
    return sourceKind;
  } // method GetSourceKind

  /// <summary>
  /// The kind is always stored, but it is only selected when in range. For example, kind value 4
  /// with three items leaves the list unchanged. The stored kind also picks the initial item when
  /// the list is filled on load.
  /// </summary>
  internal void SetSourceKind(ItemKind st) {
    sourceKind = st;
    int i = (int)sourceKind;
    if (i < kindCombo.Items.Count) {
      kindCombo.SelectedIndex = i;
    }
  } // method SetSourceKind

  // 名称文本框的绑定数据源
  private string nameText = string.Empty;

  /// <summary>
  /// Reading takes the current box text and overwrites the cached field.
  /// </summary>
  internal string NameText {
    get {
      // 获取
      nameText = nameBox.Text;
      return nameText;
    }
    set {
      // 设置
      nameText = value;
      nameBox.Text = nameText;
    }
  } // property NameText

  // 代码文本框的绑定数据源
  private string codeText = string.Empty;

  internal string CodeText {
    get {
      // 获取
      codeText = codeBox.Text;
      return codeText;
    }
    set {
      // 设置
      codeText = value;
      codeBox.Text = codeText;
    }
  } // property CodeText

  // 路径文本框的绑定数据源
  private string lookupText = string.Empty;

  internal string LookupText {
    get {
      // 获取
      lookupText = pathBox.Text;
      return lookupText;
    }
    set {
      // 设置
      lookupText = value;
      pathBox.Text = lookupText;
    }
  } // property LookupText

  // 控制控件可见
  private bool codeFieldVisible = true;

  internal bool CodeFieldVisible {
    get {
      return codeFieldVisible;
    }
    set {
      codeFieldVisible = value;
      codeBox.Visible = codeFieldVisible;
    }
  } // property CodeFieldVisible

  // 返回代码文本框
  internal LabeledTextBox GetCodeField() {

    // Returns the box itself, so callers change the live control.
    return codeBox;

  } // method GetCodeField

} // class ProfileSelector
