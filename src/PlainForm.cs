/*
 * A bare form: its designer setup only creates the component container, chooses font-based scaling
 * and sets a fixed caption, and Dispose releases that container before the base form.
 */
using System.Windows.Forms;

public sealed class PlainForm : Form
{
    #region 构造方法

    /// <summary>
    /// 类构造方法。
    /// </summary>
    public PlainForm()
    {
        // Nothing is configured beyond the designer setup.
        this.InitializeComponent();
    }

    #endregion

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
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = "CP_FormRefDisplay";
    }
    #endregion

    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components;
}
