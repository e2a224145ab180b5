/*
 * A date-and-time picker dialog built on OkCancelDialog, whose inherited OK and cancel buttons and
 * divider are repositioned here. The constructor runs Initialize, which lays out one label and one
 * DateTimePicker. GetSelectedDate then reads the picker's current value. The picker uses a custom
 * year, month, day, hour and minute format, so the value the caller gets carries a time of day as
 * well as a date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


//日付指定
public sealed class DateFilterForm : OkCancelDialog
{
    #region フィールド

    /// <summary>コンポーネント</summary>
    private System.ComponentModel.IContainer components;

    /// <summary>ラベル</summary>
    private Label _lblPanggil;

    /// <summary>日付コントロール</summary>
    private DateTimePicker _dtpTanggal;

    #endregion //フィールド

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public DateFilterForm()
    {
        // Initialize creates _dtpTanggal. It has to run before GetSelectedDate is called, or that
        // method would dereference a null field.
        Initialize();
    }

    #endregion //コンストラクタ

    #region コンポーネント デザイナー サポート メソッド

    /// <summary>
    /// 破棄
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
        //リソースを破棄
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        // The base dialog is always given the chance to release its own resources, whether or not
        // disposing is true.
        base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコードエディタで変更しないでください。
    /// </summary>
    private void Initialize()
    {
        this._lblPanggil = new System.Windows.Forms.Label();
        this._dtpTanggal = new System.Windows.Forms.DateTimePicker();
        // Layout stays suspended while every bound is set. ResumeLayout(false) at the end resumes
        // it without forcing an immediate layout pass.
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(148, 65);
        this.cancelButton.TabIndex = 3;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 65);
        this.okButton.TabIndex = 2;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 57);
        this.divider.Size = new System.Drawing.Size(228, 2);
        this.divider.TabIndex = 1;
        // 
        // _lblPanggil
        // 
        this._lblPanggil.Location = new System.Drawing.Point(8, 8);
        this._lblPanggil.Name = "_lblPanggil";
        this._lblPanggil.Size = new System.Drawing.Size(108, 20);
        this._lblPanggil.TabIndex = 4;
        this._lblPanggil.Text = "日付";
        this._lblPanggil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _dtpTanggal
        // 
        this._dtpTanggal.CustomFormat = "yyyy年MM月dd日 HH時mm分";
        // CustomFormat only takes effect because Format is Custom. With the default Long format,
        // the hour and minute would not be shown or edited.
        this._dtpTanggal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this._dtpTanggal.Location = new System.Drawing.Point(8, 28);
        this._dtpTanggal.Name = "_dtpTanggal";
        this._dtpTanggal.Size = new System.Drawing.Size(220, 19);
        this._dtpTanggal.TabIndex = 5;
        // 
        // DateFilterForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        // The 101-pixel client height leaves room below the buttons, which sit at y 65.
        this.ClientSize = new System.Drawing.Size(236, 101);
        this.Controls.Add(this._dtpTanggal);
        this.Controls.Add(this._lblPanggil);
        // The form's Name differs from the class name, so anything that looks the form up by Name
        // must use this string.
        this.Name = "HhsTanggal";
        this.Text = "日付";
        // Each SetChildIndex(…, 0) call moves that control to the front. The last one called,
        // _dtpTanggal, therefore ends up frontmost, and okButton ends up furthest back.
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this._lblPanggil, 0);
        this.Controls.SetChildIndex(this._dtpTanggal, 0);
        this.ResumeLayout(false);

    }

    #endregion //コンポーネント デザイナー サポート メソッド

    #region パブリック メソッド

    /// <summary>
    /// 日付を取得
    /// </summary>
    /// <returns></returns>
    internal DateTime GetSelectedDate()
    {
        // Returns the picker's full DateTime, including the hour and minute. Callers that want
        // only the calendar date must strip the time themselves.
        return _dtpTanggal.Value;
    }

    #endregion //パブリック メソッド
}
