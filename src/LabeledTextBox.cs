/*
 * A user control that stacks a caption label over a text box, both docked to the top. Text and the
 * label accessors pass straight through to the child controls and refresh cached fields on each
 * read. Resizing the control, the label or the text box recomputes the height so it snaps back to
 * label height plus text box height.
 */
using System;
using System.Windows.Forms;

  /********************************
   * 概　要：基本文字列フォーム
   *********************************/
public class LabeledTextBox : UserControl
{
      private string  text_value;
      private string  caption_text;
      private int  label_height;
      private System.ComponentModel.IContainer components;
      protected System.Windows.Forms.Label CaptionLabel;
      protected System.Windows.Forms.TextBox InputBox;

  /// <summary>
  /// デフォルト初期化コンストラクタ
  /// </summary>
public LabeledTextBox()
{
  this.InitializeComponent();
  // With the designer heights of 24 and 19, the control shrinks here from 52 to 43.
  this.init_size();

  this.InputBox.MaxLength = ThemeCatalog.MaxBufferSize;

  this.text_value  = string.Empty;
  this.caption_text  = string.Empty;
  this.label_height  = this.CaptionLabel.Height;
}

  /// <summary>
  /// 本コントロールの表示文字列
  /// </summary>
public  override string  Text
{
  get
  {
      // Re-reads the text box each time so the cached value reflects user edits.
      this.text_value  = this.InputBox.Text;
      return this.text_value;
  }
  set
  {
      this.text_value  = value;
      this.InputBox.Text  = this.text_value;
  }
}

  /// <summary>
  /// キャプションラベルの値
  /// </summary>
public string GetLabelText()
{
  this.caption_text  = this.CaptionLabel.Text;
  return this.caption_text;
}
public void SetLabelText( string txt )
{
  this.caption_text  = txt;
  this.CaptionLabel.Text
           = this.caption_text;
}

  /// <summary>
  /// ラベルの表示長さ取得
  /// </summary>
public int  GetLabelHeight() 
{
  this.label_height  = this.CaptionLabel.Height;
  return this.label_height;
}

  /// <summary>
  /// ラベルの表示長さ設定
  /// </summary>
public void  SetLabelHeight( int ln )
{
  this.label_height  = ln;
  // Changing the label height raises its Resize event, which makes init_size resize the whole
  // control.
  this.CaptionLabel.Height
            = this.label_height;
}

  /// <summary>
  /// Labelコントロールアクセス
  /// </summary>
public Label GetLabel()
{
  return this.CaptionLabel;
}

  /// <summary>
  /// 表示文字列部の取得
  /// </summary>
public TextBox GetTextBox()
{
  return this.InputBox;
}

  /// <summary>
  /// Resizeイベントの処理
  /// </summary>
private void control_resize( object sender, 
                           EventArgs e )
{
  this.init_size();
}

  /// <summary>
  /// 大きさの初期化
  /// </summary>
private void init_size()
{
  int control_height 
                   = this.CaptionLabel.Height
                   + this.InputBox.Height;

  // Setting Height raises Resize and re-enters this method; the comparison stops the second pass
  // from setting it again.
  if( this.Height != control_height )
      this.Height   = control_height;
}

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
      if( disposing && ( components != null ) )
      {
          components.Dispose();
      }
      base.Dispose( disposing );
  }

  #region Windows フォーム デザイナで生成されたコード

  /// <summary>
  /// デザイナ サポートに必要なメソッドです。
  /// このメソッドの内容をコード エディタで変更しないでください。
  /// </summary>
  private void InitializeComponent()
  {
          this.CaptionLabel = new System.Windows.Forms.Label();
          this.InputBox = new System.Windows.Forms.TextBox();
          this.SuspendLayout();
          // 
          // caption_label
          // 
          this.CaptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
          this.CaptionLabel.Location = new System.Drawing.Point( 0, 0 );
          this.CaptionLabel.Name = "caption_label";
          this.CaptionLabel.Size = new System.Drawing.Size( 150, 24 );
          this.CaptionLabel.TabIndex = 0;
          this.CaptionLabel.Text = "キャプション（Text属性に設定）";
          this.CaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.CaptionLabel.Resize += new System.EventHandler( this.control_resize );
          // 
          // value_text
          // 
          this.InputBox.Dock = System.Windows.Forms.DockStyle.Top;
          this.InputBox.Location = new System.Drawing.Point( 0, 24 );
          this.InputBox.Name = "value_text";
          this.InputBox.Size = new System.Drawing.Size( 150, 19 );
          this.InputBox.TabIndex = 1;
          this.InputBox.Resize += new System.EventHandler( this.control_resize );
          // 
          // stringform
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add( this.InputBox );
          this.Controls.Add( this.CaptionLabel );
          this.Name = "stringform";
          this.Size = new System.Drawing.Size( 150, 52 );
          this.Resize += new System.EventHandler( this.control_resize );
          this.ResumeLayout( false );
          this.PerformLayout();

  }

  #endregion
}
