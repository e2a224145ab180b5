/*
 * Shows a dialog in which the user picks and orders rows for export. On load it builds a full
 * source table and hands it to a TransferPanel, together with the previously adopted table set
 * through SetTable. The panel splits the rows into a candidate list and an adopted list. Before
 * the base validation runs, any items still checked but not moved are offered for moving.
 * GetExportTable then reads the adopted list back as a new table whose order field follows the
 * list order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class ExportForm : OkCancelDialog {
  #region クラス変数

  /// <summary>
  /// Rows already adopted, matched by key in Populate; set it with SetTable before the form loads,
  /// because the Load handler reads it.
  /// </summary>
  private DataTable gcDataTable;
  private IContainer components;
  private TransferPanel gcCollectionSelectionPanel;
  private System.Windows.Forms.Label gcPromptLabel;

  #endregion

  #region コンストラクタ
  /// <summary>
  /// デフォルトコンストラクタです。
  /// </summary>
  public ExportForm () : base () {
    this.InitializeComponent ();
    // Filling is deferred to Load, where the window Handle passed to FillMainRows is available and
    // the table set by SetTable after construction is read.
    this.Load += new EventHandler (this.ExportForm_Load);
  }

  #endregion

  #region フィールド

  /// <summary>
  /// DataTable を取得します。
  /// </summary>
  public DataTable GetTable () {
    return this.gcDataTable;
  }

  /// <summary>
  /// DataTable を設定します。
  /// </summary>
  public void SetTable (DataTable value) {
    this.gcDataTable = value;
  }

  #endregion

  #region パブリックメソッド

  /// <summary>
  /// 採用された項目の DataTable を取得します。
  /// </summary>
  internal DataTable GetExportTable () {
    // Builds a new table on each call; its order field is renumbered from 0 by position in the
    // adopted list.
    return this.gcCollectionSelectionPanel.GetSelectedTable ();
  }
  #endregion

  #region プロテクテッドメソッド

  /// <summary>
  /// 入力内容を検証します。
  /// </summary>
  protected override bool Validate () {
    // Runs first so that items the user checked but did not move can be moved, after confirmation,
    // before the base check decides the result.
    this.ConfirmPendingChecks ();
    return base.Validate ();
  }

  /// <summary>
  /// コンポーネントを解放するときに呼出されます。
  /// </summary>
  protected override void Dispose (bool disposing) {
    if (disposing && components != null) {
      components.Dispose ();
    }
    base.Dispose (disposing);
  }

  #endregion

  #region プライベートメソッド

  /// <summary>
  /// フォームが Load されたときに呼出されます。
  /// </summary>
  private void ExportForm_Load (object sender, EventArgs e) {
    // Skip data loading when the form is hosted in the designer.
    if (this.DesignMode) {
      return;
    }
    try {
      this.Cursor = Cursors.WaitCursor;
      DataSet mcDataSet = ToolbarDataFactory.BuildDataSet ();
      DataTable mcDataTable = mcDataSet.Tables[ThemeCatalog.ModeKey];
      mcDataTable = ToolbarDataFactory.FillMainRows (this.Handle, mcDataTable);
      DataTable mcSelectedTable = this.gcDataTable;
      // Order matters: Populate copies and clones the source table, so the source must be set
      // first. Any exception, including one from a null adopted table, is shown by ShowError and
      // leaves the lists unfilled.
      this.gcCollectionSelectionPanel.SetSourceTable (mcDataTable);
      this.gcCollectionSelectionPanel.Populate (mcSelectedTable);
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
    finally {
      this.Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// チェックされたまま移動されていない項目があれば移動するか確認します。
  /// </summary>
  private void ConfirmPendingChecks () {
    // Each list is handled separately: checked candidates are offered for adding, then checked
    // adopted items for removal. Cancelling either prompt leaves those items where they are.
    if (0 < this.gcCollectionSelectionPanel.GetAvailableList ().CheckedItems.Count) {
      string mcMessage = string.Empty;
      mcMessage += EmbeddedStrings.LookupString (-896148430);
      mcMessage += EmbeddedStrings.LookupString (-896148471);
      mcMessage += EmbeddedStrings.LookupString (-896148272);
      if (DialogResult.OK == AppUtilities.ConfirmOkCancel (this, mcMessage)) {
        this.gcCollectionSelectionPanel.TriggerAdd ();
      }
    }
    if (0 < this.gcCollectionSelectionPanel.GetSelectedList ().CheckedItems.Count) {
      string mcMessage = string.Empty;
      mcMessage += EmbeddedStrings.LookupString (-896148317);
      mcMessage += EmbeddedStrings.LookupString (-896148102);
      mcMessage += EmbeddedStrings.LookupString (-896148272);
      if (DialogResult.OK == AppUtilities.ConfirmOkCancel (this, mcMessage)) {
        // TriggerRemove moves the checked adopted items back to the candidate list.
        this.gcCollectionSelectionPanel.TriggerRemove ();
      }
    }
  }

  /// <summary>
  /// このメソッドを初期化します。
  /// </summary>
  private void InitializeComponent () {
    this.gcCollectionSelectionPanel = new TransferPanel ();
    this.gcPromptLabel = new System.Windows.Forms.Label ();
    this.SuspendLayout ();
    // 
    // cancelButton
    // 
    this.cancelButton.Location = new System.Drawing.Point (436, 350);
    this.cancelButton.TabIndex = 4;
    // 
    // okButton
    // 
    this.okButton.Location = new System.Drawing.Point (8, 350);
    this.okButton.TabIndex = 3;
    // 
    // divider
    // 
    this.divider.Location = new System.Drawing.Point (4, 342);
    this.divider.Size = new System.Drawing.Size (516, 2);
    this.divider.TabIndex = 2;
    // 
    // gcCollectionSelectionPanel
    // 
    this.gcCollectionSelectionPanel.SetSourceTable (null);
    this.gcCollectionSelectionPanel.Location = new System.Drawing.Point (0, 32);
    this.gcCollectionSelectionPanel.Name = EmbeddedStrings.LookupString (-896148159);
    this.gcCollectionSelectionPanel.Size = new System.Drawing.Size (520, 308);
    this.gcCollectionSelectionPanel.TabIndex = 1;
    // 
    // gcPromptLabel
    // 
    this.gcPromptLabel.Location = new System.Drawing.Point (8, 8);
    this.gcPromptLabel.Name = EmbeddedStrings.LookupString (-896227942);
    this.gcPromptLabel.Size = new System.Drawing.Size (512, 24);
    this.gcPromptLabel.TabIndex = 0;
    this.gcPromptLabel.Text = EmbeddedStrings.LookupString (-896148163);
    this.gcPromptLabel.TextAlign = ContentAlignment.MiddleLeft;
    // 
    // ExportForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size (524, 386);
    this.Controls.Add (this.gcPromptLabel);
    this.Controls.Add (this.gcCollectionSelectionPanel);
    this.Name = EmbeddedStrings.LookupString (-896147994);
    this.Text = EmbeddedStrings.LookupString (-896148030);
    // Each control is moved to index 0 in turn, so the last one set, the prompt label, ends at the
    // front of the z-order and the panel ends at the back among these.
    this.Controls.SetChildIndex (this.gcCollectionSelectionPanel, 0);
    this.Controls.SetChildIndex (this.okButton, 0);
    this.Controls.SetChildIndex (this.cancelButton, 0);
    this.Controls.SetChildIndex (this.divider, 0);
    this.Controls.SetChildIndex (this.gcPromptLabel, 0);
    this.ResumeLayout (false);
  }
  #endregion
}
