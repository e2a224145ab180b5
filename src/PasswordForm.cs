/*
 * Password entry dialog with a masked text box. When confirmation is on, Validate compares the
 * typed text with the expected password and returns false after a warning if they differ.
 * Otherwise any input is accepted. Callers set the expected password and the flag before showing
 * the dialog, then read the typed text with GetEnteredPassword.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// パスワード入力画面を表現するクラス
/// </summary>
public sealed class PasswordForm : OkCancelDialog
{
  /// <summary>
  /// パスワード確認を行うかどうか
  /// </summary>
  private bool _Confirm = false;

  /// <summary>
  /// 正しいパスワード
  /// </summary>
  private string _Password = null;

  /// <summary>
  /// 必要なデザイナ変数です。
  /// </summary>
  private System.ComponentModel.IContainer components;

  /// <summary>
  /// パスワード入力欄
  /// </summary>
  private LabeledTextBox PasswordTextBox;

  /// <summary>
  /// アイコンを表示するパネル
  /// </summary>
  private System.Windows.Forms.Panel panel1;

  /// <summary>
  /// アイコン
  /// </summary>
  private System.Windows.Forms.ImageList imageList1;

  /// <summary>
  /// 説明ラベル
  /// </summary>
  private System.Windows.Forms.Label label1;


  /// <summary>
  /// パスワード入力画面のコンストラクタ
  /// </summary>
  public PasswordForm()
  {
    // Windows フォーム デザイナ サポートに必要
    InitializeComponent();

    // This replaces the title set in InitializeComponent.
    Text = EmbeddedStrings.LookupString(-896221550);

    // The key comes from the same lookup that names entry 0 of imageList1 in InitializeComponent.
    panel1.BackgroundImage = imageList1.Images[EmbeddedStrings.LookupString(-896218985)];

    // Input is masked with asterisks; GetEnteredPassword still returns the plain text.
    PasswordTextBox.GetTextBox().PasswordChar = '*';
  }

  /// <summary>
  /// 値を取得する
  /// </summary>
  internal bool GetPasswordRequired()
  {
    return (this._Confirm);
  }

  /// <summary>
  /// パスワード確認が必要かを設定する
  /// </summary>
  internal void SetPasswordRequired(bool value)
  {
    // When false, Validate accepts any input, including an empty one.
    this._Confirm = value;
  }

  /// <summary>
  /// 値を取得する
  /// </summary>
  internal string GetExpectedPassword()
  {
    return (this._Password);
  }

  /// <summary>
  /// パスワードを設定する
  /// </summary>
  internal void SetExpectedPassword(string value)
  {
    this._Password = value;
  }

  /// <summary>
  /// パスワードを取得する
  /// </summary>
  internal string GetEnteredPassword()
  {
    // Returns the unmasked text as typed, whether or not confirmation is on.
    return (this.PasswordTextBox.Text);
  }

  /// <summary>
  /// 終了前イベントハンドラ
  /// </summary>
  protected override bool Validate()
  {
    if (this._Confirm)
    {
      string password = this.PasswordTextBox.Text;
      // The != operator does an exact, case-sensitive string comparison; if no expected password
      // was set, the null value does not equal the typed text.
      if (_Password != password)
      {
        AppUtilities.ShowWarning(EmbeddedStrings.LookupString(-896218731));
        return (false);
      }
    }

    return (true);
  }

  /// <summary>
  /// リソースが使用されているかどうかを示す値。falseの場合はアンマネージ リソースのみを破棄します。
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      if (this.components != null)
      {
        this.components.Dispose();
      }
    }
    base.Dispose(disposing);
  }

  #region Windows フォーム デザイナで生成されたコード 

  /// <summary>
  /// フォーム デザイナに必要なメソッドです。このメソッドの内容をエディタでは変更しないでください。
  /// </summary>

  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordForm));
    this.PasswordTextBox = new LabeledTextBox();
    this.panel1 = new System.Windows.Forms.Panel();
    this.imageList1 = new System.Windows.Forms.ImageList(this.components);
    this.label1 = new System.Windows.Forms.Label();
    this.SuspendLayout();
    // cancelButton
    this.cancelButton.Location = new System.Drawing.Point(200, 112);
    this.cancelButton.TabIndex = 5;
    // okButton
    this.okButton.Location = new System.Drawing.Point(8, 112);
    this.okButton.TabIndex = 4;
    // divider
    this.divider.Location = new System.Drawing.Point(4, 104);
    this.divider.Size = new System.Drawing.Size(280, 2);
    this.divider.TabIndex = 3;
    // PasswordTextBox
    this.PasswordTextBox.SetLabelText(EmbeddedStrings.LookupString(-896218631));
    this.PasswordTextBox.Location = new System.Drawing.Point(48, 44);
    this.PasswordTextBox.Name = EmbeddedStrings.LookupString(-896218809);
    this.PasswordTextBox.Size = new System.Drawing.Size(196, 43);
    this.PasswordTextBox.TabIndex = 2;
    // panel1
    this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
    this.panel1.Location = new System.Drawing.Point(12, 12);
    this.panel1.Name = EmbeddedStrings.LookupString(-896214488);
    this.panel1.Size = new System.Drawing.Size(24, 24);
    this.panel1.TabIndex = 0;
    // imageList1
    this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
    this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
    this.imageList1.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896218985));
    // label1
    this.label1.Location = new System.Drawing.Point(44, 12);
    this.label1.Name = EmbeddedStrings.LookupString(-896214918);
    this.label1.Size = new System.Drawing.Size(232, 24);
    this.label1.TabIndex = 1;
    this.label1.Text = EmbeddedStrings.LookupString(-896218979);
    this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // PasswordForm
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(288, 148);
    this.Controls.Add(this.label1);
    this.Controls.Add(this.panel1);
    this.Controls.Add(this.PasswordTextBox);
    this.Name = EmbeddedStrings.LookupString(-896221557);
    this.Text = EmbeddedStrings.LookupString(-896221557);
    this.Controls.SetChildIndex(this.okButton, 0);
    this.Controls.SetChildIndex(this.cancelButton, 0);
    this.Controls.SetChildIndex(this.divider, 0);
    this.Controls.SetChildIndex(this.PasswordTextBox, 0);
    this.Controls.SetChildIndex(this.panel1, 0);
    this.Controls.SetChildIndex(this.label1, 0);
    this.ResumeLayout(false);

  }
  #endregion
}
