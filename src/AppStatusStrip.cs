using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic.Devices;

/// <summary>
/// A status strip implementation with a message, a progress bar, the lock key states, the time and the date.
/// </summary>
public sealed class AppStatusStrip
    : StatusStrip 
{
    // Required designer variable.
    private System.ComponentModel.IContainer component;

    #region ** Status strip controls **

    // Status strip controls.
    public ToolStripStatusLabel TimeLabel;
    public ToolStripStatusLabel DateLabel;
    public ToolStripStatusLabel NumLockLabel;
    public ToolStripStatusLabel CapsLockLabel;
    public ToolStripProgressBar ProgressBar;
    public ToolStripStatusLabel MessageLabel;
    #endregion *** end status strip controls ***

    #region ** Instance Management **

    /// <summary>
    /// The array order sets the left-to-right order in the strip, and the message label springs to
    /// fill any spare width. InitializeComponent must run first or null items would be added.
    /// </summary>
    public AppStatusStrip()
    {
        // Required for Windows Form Designer support
        InitializeComponent();

        // Now add all the controls of the toolstrip.
        this.Items.AddRange(new ToolStripItem [] {
                            this.MessageLabel,
                            this.ProgressBar,
                            this.CapsLockLabel,
                            this.NumLockLabel,
                            this.DateLabel,
                            this.TimeLabel
                            });
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (component != null)
            {
                component.Dispose();
            }
        }
        base.Dispose(disposing);
    }
    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// Create all the controls ...
    /// </summary>
    private void InitializeComponent()
    {
        // Initialize
        this.TimeLabel = new ToolStripStatusLabel();
        this.DateLabel = new ToolStripStatusLabel();
        this.NumLockLabel = new ToolStripStatusLabel();
        this.CapsLockLabel = new ToolStripStatusLabel();
        this.ProgressBar = new ToolStripProgressBar();
        this.MessageLabel = new ToolStripStatusLabel();

        this.SuspendLayout();
        // 
        // TimeLabel
        // 
        this.TimeLabel.Name = "lbl_date";
        this.TimeLabel.Size = new System.Drawing.Size(38, 18);
        this.TimeLabel.Text = "";
        // 
        // DateLabel
        // 
        this.DateLabel.Name = "lbl_time";
        this.DateLabel.Size = new System.Drawing.Size(36, 18);
        this.DateLabel.Text = "";
        this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // NumLockLabel
        // 
        this.NumLockLabel.Name = "lbl_NumLock";
        this.NumLockLabel.Size = new System.Drawing.Size(36, 18);
        this.NumLockLabel.Text = "";
        // 
        // CapsLockLabel
        // 
        this.CapsLockLabel.Name = "lbl_CapsLock";
        this.CapsLockLabel.Size = new System.Drawing.Size(36, 18);
        this.CapsLockLabel.Text = "";
        // 
        // ProgressBar
        // 
        this.ProgressBar.Name = "pb_block";
        this.ProgressBar.Size = new System.Drawing.Size(140, 17);
        // 
        // MessageLabel
        // 
        this.MessageLabel.AutoSize = false;
        this.MessageLabel.Name = "st_mess";
        this.MessageLabel.Size = new System.Drawing.Size(480, 18);
        this.MessageLabel.Spring = true;
        this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.ResumeLayout(false);
    }
    #endregion
    #endregion *** end instance management ***

    #region ** in-code control interface **

    /// <summary>
    /// Return the status strip message label control.
    /// </summary>
    public ToolStripStatusLabel GetMessageLabel()
    {
        // Deliver the Message.
        return this.MessageLabel;
    }

    /// <summary>
    /// Return the status strip progress bar control.
    /// </summary>
    public ToolStripProgressBar GetProgressBar()
    {
        // Deliver the ProgressBar.
        return this.ProgressBar;
    }
    #endregion *** end in-code control interface ***

    #region ** query status strip control status **

    // Update the lock key states, the time and the date.
    internal void UpdateStatus()
    {
        // Get the time and date.
        DateTime now = DateTime.Now;
        // timeText holds the time and is written to DateLabel. dateText holds the date and is
        // written to TimeLabel. The Name values lbl_date and lbl_time are crossed the same way. Each string
        // is padded with two spaces on both sides, for example "  14:05:09  ".
        string timeText = "  " + now.ToString("HH:mm:ss")   + "  ";
        string dateText = "  " + now.ToString("dd/MM/yyyy") + "  ";

        // A lock key that is off leaves its label blank instead of showing a placeholder.
        string num = string.Empty;
        string caps = string.Empty;

        // This class provides methods to work with Keyboard.
        Keyboard kb = new Microsoft.VisualBasic.Devices.Keyboard();
        // A new Keyboard object is created on every call, so the states are read fresh each time.
        if (kb.CapsLock) { caps = "CAPS"; }
        if (kb.NumLock) { num = "NUM"; }

        // Set the Caps Lock and Num Lock Status ...
        this.CapsLockLabel.Text = caps;
        this.NumLockLabel.Text = num;

        // Update the time and date ...
        this.DateLabel.Text = timeText;
        this.TimeLabel.Text = dateText;

        // Refresh the appearance.
        this.Refresh();
        // DoEvents processes pending window messages so the refreshed strip shows even during long
        // work on the UI thread. It can also run other event handlers before this method returns,
        // including one that calls UpdateStatus again.
        System.Windows.Forms.Application.DoEvents();
    }
    #endregion *** end query status strip control status ***
} // *** end class ***
