/*
 * Shows a fixed-size, topmost, centred dialog with one message label, a 32-pixel icon panel and an
 * OK button. The setters only store the message text, icon type and flag in fields; Msg_Load
 * copies them into the controls, so they must be set before the form loads. Msg_Shown runs after
 * the form appears and, if the flag is set, plays a sound file from the startup data folder or a
 * warning cue when that file is absent.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


/// <summary>
///
/// 信息提示窗口
///
/// </summary>
sealed class MessageDialog2 : DataBoundForm
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button myOKBtn;
    private System.Windows.Forms.Label mylbl1;
    private System.Windows.Forms.Panel pictureBoxInfoicon;
    private SeparatorLine pictureBoxSpl;

    public MessageDialog2()
    {
        InitializeComponent();
        Text = ThemeCatalog.LeadingBracket;
        TopMost = true;
        StartPosition = FormStartPosition.CenterScreen;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        _MessageBoxIcon = MessageBoxIcon.Asterisk;
        // This default text is kept only if SetMessageText is not called before the form loads.
        _msg = EmbeddedStrings.LookupString(-896214113);

        this.Load += new System.EventHandler(this.Msg_Load);
        Shown += new System.EventHandler(this.Msg_Shown);
        mo带帮助项 = false;
    }
    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialog2));
        this.myOKBtn = new System.Windows.Forms.Button();
        this.mylbl1 = new System.Windows.Forms.Label();
        this.pictureBoxInfoicon = new System.Windows.Forms.Panel();
        this.pictureBoxSpl = new SeparatorLine();
        this.SuspendLayout();
        // 
        // myOKBtn
        // 
        this.myOKBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.myOKBtn.Location = new System.Drawing.Point(111, 63);
        this.myOKBtn.Name = "myOKBtn";
        this.myOKBtn.Size = new System.Drawing.Size(80, 28);
        this.myOKBtn.TabIndex = 0;
        this.myOKBtn.Text = "确定(&O)";
        this.myOKBtn.UseVisualStyleBackColor = true;
        // 
        // mylbl1
        // 
        this.mylbl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.mylbl1.Location = new System.Drawing.Point(56, 12);
        this.mylbl1.Name = "mylbl1";
        this.mylbl1.Size = new System.Drawing.Size(136, 32);
        this.mylbl1.TabIndex = 1;
        this.mylbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pictureBoxInfoicon
        // 
        this.pictureBoxInfoicon.Location = new System.Drawing.Point(12, 12);
        this.pictureBoxInfoicon.Name = "pictureBoxInfoicon";
        this.pictureBoxInfoicon.Size = new System.Drawing.Size(32, 32);
        this.pictureBoxInfoicon.TabIndex = 2;
        // 
        // pictureBoxSpl
        // 
        this.pictureBoxSpl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBoxSpl.Location = new System.Drawing.Point(8, 55);
        this.pictureBoxSpl.Name = "pictureBoxSpl";
        this.pictureBoxSpl.Size = new System.Drawing.Size(183, 2);
        this.pictureBoxSpl.TabIndex = 3;
        this.pictureBoxSpl.TabStop = false;
        // 
        // DialogInformation
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(199, 100);
        this.Controls.Add(this.pictureBoxSpl);
        this.Controls.Add(this.pictureBoxInfoicon);
        this.Controls.Add(this.mylbl1);
        this.Controls.Add(this.myOKBtn);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "DialogInformation";
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Set to false by the constructor and read only in Msg_Shown.
    /// </summary>
    bool mo带帮助项;
    public bool GetOpenLogOnShow()
    {
        return mo带帮助项;
    }
    public void SetOpenLogOnShow(bool moPshavalue)
    {
        mo带帮助项 = moPshavalue;
    }
    #region 属性_Message

    private string _msg;
    public string GetMessageText()
    {
        return _msg;
    }
    /// <summary>
    /// This only stores the text; the label is filled in Msg_Load, so a call after the form has
    /// loaded does not change what is shown.
    /// </summary>
    public void SetMessageText(string moP)
    {
        _msg = moP;
    }


    #endregion

    #region 属性_对话框类型

    private MessageBoxIcon _MessageBoxIcon;
    public MessageBoxIcon GetIconType()
    {
        return _MessageBoxIcon;
    }
    public void SetIconType(MessageBoxIcon moP)
    {
        _MessageBoxIcon = moP;
    }


    #endregion

    private void Msg_Load(object sender, System.EventArgs e)
    {
        if (DesignMode)
            return;

        mylbl1.Text = _msg;
        // With AcceptButton set and a DialogResult on the button, pressing Enter or clicking OK
        // closes a modally shown dialog with DialogResult.OK.
        AcceptButton = myOKBtn;        
        this.myOKBtn.DialogResult = (DialogResult.OK);

        pictureBoxInfoicon.BackgroundImageLayout = (ImageLayout.Center);

        // Hand (same value as Error and Stop) gives the error icon, Exclamation (same as Warning)
        // gives the warning icon, and Asterisk or any other value, such as Question or None, gives
        // the information icon.
        switch (_MessageBoxIcon)
        {
            case MessageBoxIcon.Hand:
                pictureBoxInfoicon.BackgroundImage = SystemIcons.Error.ToBitmap();
                break;
            case MessageBoxIcon.Exclamation:
                pictureBoxInfoicon.BackgroundImage = SystemIcons.Exclamation.ToBitmap();
                break;
            case MessageBoxIcon.Asterisk:
                pictureBoxInfoicon.BackgroundImage = SystemIcons.Information.ToBitmap();
                break;
            default:
                pictureBoxInfoicon.BackgroundImage = SystemIcons.Information.ToBitmap();
                break;
        }
    }
    void Msg_Shown(object sender, EventArgs e)
    {

        if (mo带帮助项)
        {
            // No separator is inserted, so the final path is just the folder string followed by
            // ThemeCatalog.SessionKey.
            string mo帮助文件 = AppUtilities.GetStartupDataFolder();
            mo帮助文件 += ThemeCatalog.SessionKey;

            if (File.Exists(mo帮助文件))
            {
                MediaInterop.SoundCue.Play(mo帮助文件);
            }
            else
            {
                MediaInterop.PlaceholderScope.Play(NotifyLevel.Warning);//帮助文件缺失
            }

            Application.DoEvents();
        }
    }
}
