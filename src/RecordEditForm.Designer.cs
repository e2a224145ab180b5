using System;
using System.Data;
using System.Windows.Forms;

public sealed class RecordEditForm : OkCancelDialog
{
    private System.ComponentModel.IContainer components = null;
    private ReportFilterPanel 成果表示欄;
    private EntryKind2 成果定義情報;
    private System.Data.DataTable 成果表示情報;
    private System.Data.DataRow 選択行情報;
    private System.Data.DataSet 選択実行情報;

    public RecordEditForm()
    {
        InitializeComponent();
        this.Load += new EventHandler(RecordEditForm_Load);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        成果表示欄 = new ReportFilterPanel();
        this.SuspendLayout();
        this.cancelButton.Location = new System.Drawing.Point(260, 240);
        this.cancelButton.TabIndex = 3;
        this.okButton.Location = new System.Drawing.Point(8, 240);
        this.okButton.TabIndex = 2;
        this.divider.Location = new System.Drawing.Point(4, 232);
        this.divider.Size = new System.Drawing.Size(340, 2);
        this.divider.TabIndex = 1;
        // 
        // 成果表示欄
        // 
        this.成果表示欄.Location = new System.Drawing.Point(8, 4);
        this.成果表示欄.SetDataSet(null);
        this.成果表示欄.Name = "成果表示欄";
        this.成果表示欄.Size = new System.Drawing.Size(332, 224);
        this.成果表示欄.TabIndex = 0;
        // 
        // RecordEditForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(348, 276);
        this.Controls.Add(this.成果表示欄);
        this.Name = "オペ実行";
        this.Text = "オペ実行";
        this.Controls.SetChildIndex(this.成果表示欄, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.ResumeLayout(false);
    }

    internal EntryKind2 GetSelectedSource()
    {
        return 成果定義情報;
    }

    internal void SetSelectedSource(EntryKind2 value)
    {
        成果定義情報 = value;
        成果表示欄.SetSourceInfo(成果定義情報);
    }

    internal System.Data.DataTable GetTable()
    {
        return 成果表示情報;
    }

    internal void SetTable(System.Data.DataTable value)
    {
        成果表示情報 = value;
        成果表示欄.SetPageTable(成果表示情報);
    }

    internal System.Data.DataRow GetCurrentRow()
    {
        選択行情報 = 成果表示欄.GetCurrentRow();
        return 選択行情報;
    }

    internal void SetCurrentRow(System.Data.DataRow value)
    {
        選択行情報 = value;
        成果表示欄.SetCurrentRow(選択行情報);
    }

    public System.Data.DataSet GetDataSet2()
    {
        return 選択実行情報;
    }

    public void SetDataSet2(System.Data.DataSet value)
    {
        選択実行情報 = value;
        成果表示欄.SetDataSet(選択実行情報);
    }

    private void RecordEditForm_Load(object sender, EventArgs e)
    {
        if (this.DesignMode)
        {
            return;
        }
        try
        {
            this.Cursor = Cursors.WaitCursor;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    protected override bool Validate()
    {
        String s = 成果表示欄.GetTitleText();
        if (s.Length == 0)
        {
            AppUtilities.ShowWarning(this, "定義");
            成果表示欄.FocusTitle();
            return false;
        }
        return true;
    }
}
