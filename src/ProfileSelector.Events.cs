/*
 * Handles the control's events and the helpers that callers use to reset it or move focus. On
 * load, it fills the kind list, using the current order flag and stored kind, and links the path
 * box back to this control. Changing the kind switches the path box's mode. Validating a path
 * classifies it, fills an empty name from the file and then selects the matching kind. That
 * selection raises the kind-change handler again. The kind list's positions must line up with
 * ItemKind values, because indexes and kinds are cast both ways.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Win32;

// 本群代码负责消息响应

public sealed partial class ProfileSelector {

  // 进入路径框时的文本
  private string enteredPath;

  // 所在窗口
  private Form ownerForm;

  // 加载
  private void ProfileSelector_Load(object sender, EventArgs e) {

    // 禁止设计状态
    if (this.DesignMode) {

      // 什么都不做
      return;

    } // if 1

    // 填充类别列表并选中当前的单项
    AppUtilities.FillMenu(kindCombo, reverseOrder, sourceKind);

    // 关联路径框
    pathBox.SetResultTarget(this);

  } // method ProfileSelector_Load

  // 复位
  internal void ResetFields() {

    // 控制
    if (0 < profileCombo.Items.Count) {
      // The guard skips an empty list, since setting index 0 with no items throws.
      profileCombo.SelectedIndex = 0;
    } // if

    // 控制
    if (0 < kindCombo.Items.Count) {

      // 控制
      if (reverseOrder) {

        // 以末项为佳
        kindCombo.SelectedIndex = kindCombo.Items.Count - 1;

      } else {

        // 以首项才合理
        kindCombo.SelectedIndex = 0;
      }

    } // if

    // 清空文本
    nameBox.Text = string.Empty;
    codeBox.Text = string.Empty;
    pathBox.Text = string.Empty;

  } // method ResetFields

  // 聚焦
  internal void FocusField(ErrorKind st) {

    // 切换
    switch (st) {
      // An ErrorKind value without a case here moves no focus.
      case ErrorKind.Kind:
        kindCombo.Focus();
      break;
      case ErrorKind.Name:
        nameBox.Focus();
      break;
      case ErrorKind.Path:
        pathBox.Focus();
      break;
      case ErrorKind.Code:
        codeBox.Focus();
      break;
      case ErrorKind.Profile:
        profileCombo.Focus();
      break;
    } // switch

  } // method FocusField

  // 选定的类别发生改变
  private void kindCombo_SelectedIndexChanged(object sender, EventArgs e) {

    // 局部变量
    ItemKind st = ItemKind.Program;

    // 容错
    try {

      // 使得鼠标在工作期间呈现为“圆圈”形状
      this.Cursor = Cursors.WaitCursor;

      // 排除的条件
      if (-1 == kindCombo.SelectedIndex) {
        // An index of -1 means nothing is selected. The finally block still restores the cursor on
        // this early return.
        return;
      } // if 1

      // 获取类别信息
      st = (ItemKind)kindCombo.SelectedIndex;

      // 切换路径框的模式
      pathBox.SetMode(st);

    } catch (Exception ex) {
      // Errors are shown to the user instead of escaping the event handler.
      AppUtilities.ShowError(this, ex);
    } finally {
      this.Cursor = Cursors.Default;
    } // try 2

  } // method kindCombo_SelectedIndexChanged

  // 记录进入时的路径
  private void pathBox_Enter(object sender, EventArgs e) {

    enteredPath = pathBox.Text;

  } // method pathBox_Enter

  // 路径确认后补全名称并选定类别
  private void pathBox_Validated(object sender, EventArgs e) {

    // 容错
    try {

      // 使得鼠标在工作期间呈现为“圆圈”形状
      this.Cursor = Cursors.WaitCursor;

      // 初始化
      string name = pathBox.Text;

      // 刷新当前类别
      GetSourceKind();

      // 判断路径类别
      ItemKind st = AppUtilities.GetPathKind(name);

      // 触发
      switch (st) {

        // For programs, an empty name is filled from the file's product name, cut by TruncateLeft.
        // It falls back to the file's display name when reading version info throws or the result
        // is empty.
        case ItemKind.Program:
          // 名称已填写时不再处理
          if (nameBox.Text.Length != 0) {
            // A break here only leaves the switch, so the kind selection below still runs.
            break;
          }

          // 初始化
          bool isError = false;

          // 容错
          try {

            // 提取
            FileVersionInfo fvi = AppUtilities.GetFileVersionInfo(name);

            // 工作
            string s = fvi.ProductName;

            // 容错
            if (s == null) {
              s = string.Empty;
            }

            // 截取
            s = AppUtilities.TruncateLeft(s, ThemeCatalog.MaxBufferSize);

            if (s.Length == 0) {
              isError = true;
            } else {
              nameBox.Text = s;
            }
          } catch {
            isError = true;
          } // try 6

          // 接续
          if (isError) {
            string st2 = AppUtilities.GetFileDisplayName(name);
            nameBox.Text = st2;
            break;
          }

          // A product name of only spaces, such as "  ", has length 2 and is stored. It trims to
          // zero, so it is replaced with the display name here.
          if (nameBox.Text.Trim().Length != 0) {
            break;
          }

          string tt = AppUtilities.GetFileDisplayName(name);
          nameBox.Text = tt;
        break;

        // Documents take the file's display name, and only when no name is filled in yet.
        case ItemKind.Document:
          // 完成条件
          if (nameBox.Text.Length != 0) {
            break;
          }

          // 以文件名作为名称
          string s3 = AppUtilities.GetFileDisplayName(name);
          nameBox.Text = s3;
        break;

        // For folders with an empty name, the owning form is disabled unless it is a
        // PathInputDialog. No name is set in this branch.
        case ItemKind.Folder:
          // 完成条件
          if (nameBox.Text.Length != 0) {
            break;
          }

          // 容错
          try {

            // 获取
            ownerForm = this.FindForm();

            // 分支
            if (ownerForm.GetType() != typeof(PathInputDialog)) {
              ownerForm.Enabled = false;
            } // if
          } catch {
            ownerForm.Enabled = true;
          } // try

        break;
      } // switch

      // 选定对应的类别
      if (ItemKind.Unknown != st && ItemKind.Invalid != st) {
        // Unknown and Invalid have no list entry and leave the selection unchanged. Any other kind
        // is used directly as the list index.
        int i = (int)st;
        kindCombo.SelectedIndex = i;
      } // if

    } catch (Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      this.Cursor = Cursors.Default;
    } // try 2

  } // method pathBox_Validated

  // 设置名称
  internal void SetNameText(string s) {
    nameBox.Text = s;
  } // method SetNameText

} // class ProfileSelector
