/*
 * Shows a small always-on-top, fixed-size notice with one message beside a system icon and a
 * single OK button. Callers set the message, icon kind and sound flag through the setters before
 * showing the form. The Load handler copies those values into the controls once, so later setter
 * calls don't change an open dialog. When the sound flag is on, the Shown handler plays a sound
 * file from the startup data folder if it exists, or otherwise a built-in information cue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class MessageDialog4 : DataBoundForm
{
    #region Fields

    private bool loadOnShow = false;
    private string messageText;
    private MessageBoxIcon iconKind;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Label messageLabel;
    private System.Windows.Forms.Panel iconPanel;
    private SeparatorLine separatorLine;

    #endregion

    #region Constructor

    public MessageDialog4()
	{
        InitializeComponent();

        Text = ThemeCatalog.LeadingBracket;
        TopMost = true;
        StartPosition = FormStartPosition.CenterScreen;
        FormBorderStyle = FormBorderStyle.FixedDialog;

        MaximizeBox = false;
        MinimizeBox = false;

        // Defaults until the setters replace them: the information icon and a stored message.
        iconKind = MessageBoxIcon.Information;
        messageText = EmbeddedStrings.LookupString(-896214113);

        // The sound flag starts off, so a caller must call SetLoadOnShow(true) before showing the
        // form to get any sound.
        Load += OnDialogLoad;
        Shown += OnDialogShown;
        loadOnShow = false;
    }
    #endregion

    #region Accessors and handlers

    public bool GetLoadOnShow()
    {
        return loadOnShow;
    }
    public void SetLoadOnShow(bool value)
    {
        loadOnShow = value;
    }
    public string GetMessageText()
    {
        return messageText;
    }
    public void SetMessageText(string value)
    {
        messageText = value;
    }
    public MessageBoxIcon GetIconKind()
    {
        return iconKind;
    }
    public void SetIconKind(MessageBoxIcon value)
    {
        iconKind = value;
    }
    private void OnDialogLoad(object sender, EventArgs e)
    {
        // In the designer, the runtime message, button wiring and icon are not applied.
        if (DesignMode) return;

        messageLabel.Text = messageText;

        // Enter presses OK.
        AcceptButton = (IButtonControl)okButton;

        okButton.DialogResult = DialogResult.OK;
        // A DialogResult closes only a modal dialog; a notice shown modeless closes on the click.
        okButton.Click += delegate { Close(); };

        iconPanel.BackgroundImageLayout = ImageLayout.Center;

        // Hand gives the error icon and Exclamation the warning icon, while Asterisk and any other
        // kind, such as Question, get the information icon.
        switch (iconKind)
        {
            case MessageBoxIcon.Hand:
            iconPanel.BackgroundImage = SystemIcons.Error.ToBitmap();
            break;
            case MessageBoxIcon.Exclamation:
            iconPanel.BackgroundImage = SystemIcons.Exclamation.ToBitmap();
            break;
            case MessageBoxIcon.Asterisk:
            iconPanel.BackgroundImage = SystemIcons.Information.ToBitmap();
            break;
            default:
            iconPanel.BackgroundImage = SystemIcons.Information.ToBitmap();
            break;
        }
    }
    private void OnDialogShown(object sender, EventArgs e)
    {
        if (loadOnShow == true)
        {
            // The session key is appended with no separator added, so any separator must come from
            // one of these two values.
            string soundPath = AppUtilities.GetStartupDataFolder();
            soundPath += ThemeCatalog.SessionKey;

            if (System.IO.File.Exists(soundPath))
                MediaInterop.SoundCue.Play(soundPath);
            else
                MediaInterop.PlaceholderScope.Play(NotifyLevel.Information);

            // Processes pending window messages, such as paint requests, before the handler
            // returns.
            System.Windows.Forms.Application.DoEvents();
        }
    }

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }
    
    #endregion

    #region Designer
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialog4));
        okButton = new System.Windows.Forms.Button();
        messageLabel = new System.Windows.Forms.Label();
        iconPanel = new System.Windows.Forms.Panel();
        separatorLine = new SeparatorLine();
        SuspendLayout();

        //okButton
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.Location = new System.Drawing.Point(306, 63);
        okButton.Name = EmbeddedStrings.LookupString(-896214130);
        okButton.Size = new System.Drawing.Size(80, 28);
        okButton.TabIndex = 0;
        okButton.Text = EmbeddedStrings.LookupString(-896205625);
        okButton.UseVisualStyleBackColor = true;

        //messageLabel
        messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        messageLabel.Location = new System.Drawing.Point(56, 12);
        messageLabel.Name = EmbeddedStrings.LookupString(-896214918);
        messageLabel.Size = new System.Drawing.Size(331, 32);
        messageLabel.TabIndex = 1;
        messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        //iconPanel
        iconPanel.Location = new System.Drawing.Point(12, 12);
        iconPanel.Name = EmbeddedStrings.LookupString(-896214935);
        iconPanel.Size = new System.Drawing.Size(32, 32);
        iconPanel.TabIndex = 2;

        //separatorLine
        separatorLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        separatorLine.Location = new System.Drawing.Point(8, 55);
        separatorLine.Name = EmbeddedStrings.LookupString(-896214949);
        separatorLine.Size = new System.Drawing.Size(378, 2);
        separatorLine.TabIndex = 3;
        separatorLine.TabStop = false;

        //frm
        AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(394, 100);
        Controls.Add(separatorLine);
        Controls.Add(iconPanel);
        Controls.Add(messageLabel);
        Controls.Add(okButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = (System.Drawing.Icon)resources.GetObject(EmbeddedStrings.LookupString(-896214967));
        Name = EmbeddedStrings.LookupString(-896142899);
        ResumeLayout(false);

    }
    #endregion
}
