/*
 * Builds the control. It runs the designer setup, sizes the two top panels to fit their label and
 * list, and resets every backing field to its default. It then attaches the path box and Load
 * handlers. Dispose releases the designer's components before the base control.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

public sealed partial class ProfileSelector : System.Windows.Forms.UserControl {

  public ProfileSelector() : base() {

    InitializeComponent();

    // 本段代码用于调整控件尺寸。
    profilePanel.Height = profileLabel.Height + profileCombo.Height;
    // Each panel's height becomes the sum of its label and list heights, for example 24 + 24 = 48,
    // replacing the designer's fixed 52.
    kindPanel.Height = kindLabel.Height + kindCombo.Height;

    // 初始化字段
    firstKey = -1;
    secondKey = -1;
    sourceKind = ItemKind.Program;
    nameText = string.Empty;
    codeText = string.Empty;
    lookupText = string.Empty;
    topPanelVisible = true;
    lowerPanelVisible = true;
    reverseOrder = false;

    // 设置 DataSource 内存缺省值
    sourceTable = null;
    firstKey = -1;
    secondKey = -1;
    sourceKind = ItemKind.Program;
    nameText = string.Empty;
    codeText = string.Empty;
    lookupText = string.Empty;
    codeFieldVisible = true;
    enteredPath = string.Empty;

    // 附加消息处理
    pathBox.Enter += new EventHandler(this.pathBox_Enter);
    pathBox.Validated += new EventHandler(this.pathBox_Validated);

    // 附加消息处理
    Load += new EventHandler(this.ProfileSelector_Load);

  } // method (constructor)

  protected sealed override void Dispose(bool isDisposing) {

    // Components are only released on an explicit dispose, and the container may be null.
    if (isDisposing && components != null) {
      components.Dispose();
    }

    base.Dispose(isDisposing);

  } // method Dispose

} // class ProfileSelector
