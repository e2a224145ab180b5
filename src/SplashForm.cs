/*
 * Shows a borderless 320 by 240 splash window. A panel fills it with a stretched background image
 * from the form's resources, and a label near the bottom carries application text. The constructor
 * runs the designer setup, replaces the label text with ThemeCatalog.LeadingBracket followed by a
 * looked-up string, and makes the window centered, topmost, absent from the taskbar and without an
 * icon. When the window is first shown, its Shown handler clears TopMost, so the window only
 * starts out above other windows.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// 启动画面
/// </summary>
public sealed class SplashForm : Form
{
    #region Windows 窗体设计器生成的代码 构造方法
    /// <summary>
    /// 类构造方法。
    /// </summary>
    public SplashForm()
    {
        // Must run first: it creates lblAppInfo, which the next statement writes to.
        this.InitializeComponents();
        // --------------------------------------------------------
        // 显示应用程序信息。
        // --------------------------------------------------------
        this.lblAppInfo.Text = ThemeCatalog.LeadingBracket + EmbeddedStrings.LookupString(-896151032);
        // --------------------------------------------------------
        // 窗体位置：屏幕中央
        // --------------------------------------------------------
        this.StartPosition = FormStartPosition.CenterScreen;
        // --------------------------------------------------------
        // 窗体总在最顶层
        // --------------------------------------------------------
        this.TopMost = true;
        // --------------------------------------------------------
        // 不在任务栏显示。
        // --------------------------------------------------------
        this.ShowInTaskbar = false;
        // --------------------------------------------------------
        // 不显示窗体图标。
        // --------------------------------------------------------
        this.ShowIcon = false;
        // Shown fires on first display, after TopMost has brought the window to the front.
        this.Shown += new System.EventHandler(this.Form_Shown);
    }

    #endregion

    /// <summary>
    /// 窗体显示后取消最顶层。
    /// </summary>
    /// <param name="sender">事件源。</param>
    /// <param name="e">事件成员。</param>
    private void Form_Shown(object sender, EventArgs e)
    {
        // From here on, other windows can cover the splash.
        this.TopMost = false;
    }

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码
    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponents()
    {
        // Loads the background image and the icon from the resources tied to the SplashForm type;
        // the names passed to GetObject must match entries there.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
        this.pnlContainer = new System.Windows.Forms.Panel();
        this.lblAppInfo = new System.Windows.Forms.Label();
        this.pnlContainer.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelContainer
        // 
        this.pnlContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelContainer.BackgroundImage")));
        this.pnlContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.pnlContainer.Controls.Add(this.lblAppInfo);
        // Fill docking sizes the panel to the client area, so the explicit 320 by 240 size is
        // overridden and stays accurate only because ClientSize is also 320 by 240.
        this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlContainer.Location = new System.Drawing.Point(0, 0);
        this.pnlContainer.Name = "pnlContainer";
        this.pnlContainer.Size = new System.Drawing.Size(320, 240);
        this.pnlContainer.TabIndex = 0;
        // 
        // info1
        // 
        this.lblAppInfo.BackColor = System.Drawing.Color.Transparent;
        // At x 16 with width 292 the label ends at x 308, and at y 212 with height 16 it ends at y
        // 228, both inside the 320 by 240 client area.
        this.lblAppInfo.Location = new System.Drawing.Point(16, 212);
        this.lblAppInfo.Name = "info1";
        this.lblAppInfo.Size = new System.Drawing.Size(292, 16);
        this.lblAppInfo.TabIndex = 0;
        // The constructor replaces this text right after this method returns.
        this.lblAppInfo.Text = EmbeddedStrings.LookupString(-896150855);
        this.lblAppInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // CP_FormSplash
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(320, 240);
        this.Controls.Add(this.pnlContainer);
        // With no border or title bar, the caption set below is not drawn on the window.
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "CP_FormSplash";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "CP_FormSplash";
        this.TopMost = true;
        this.pnlContainer.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// 画面。
    /// </summary>
    private System.Windows.Forms.Panel pnlContainer;
    /// <summary>
    /// 应用程序信息标签。
    /// </summary>
    private System.Windows.Forms.Label lblAppInfo;
}
