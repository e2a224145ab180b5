using System.Windows.Forms;

/// <summary>
/// 单值选择控件。
/// </summary>
internal sealed class ValueSelectorControl : System.Windows.Forms.UserControl
{
    #region 构造方法

    /// <summary>
    /// 初始化类 <see cref="ValueSelectorControl"/> 的新实例。
    /// </summary>
    public ValueSelectorControl()
    {
        this.InitializeComponent();
    }

    #endregion

    #region 公开属性

    /// <summary>
    /// 获取选中值。
    /// </summary>
    /// <returns>选中值。</returns>
    public int SelectedValue()
    {
        this._station = this.cciStations.GetSelectedValue();
        return this._station;
    }

    /// <summary>
    /// 设置选中值。
    /// </summary>
    /// <param name="value">选中值。</param>
    public void SelectedValue(int value)
    {
        this._station = value;
        this.cciStations.SetSelectedValue(this._station);
    }

    #endregion

    #region 系统释放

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

    #endregion

    #region 自动生成代码: 框架设计器

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.lblTitle = new System.Windows.Forms.Label();
        this.cciStations = new DayOfWeekComboBox();
        this.SuspendLayout();
        // 
        // lblTitle
        // 
        this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblTitle.Location = new System.Drawing.Point(0, 0);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(376, 24);
        this.lblTitle.TabIndex = 8;
        this.lblTitle.Text = "站点:";
        this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cciStations
        // 
        this.cciStations.SetIncludeEmpty(false);
        this.cciStations.DisplayMember = "Name";
        this.cciStations.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cciStations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cciStations.FormattingEnabled = true;
        this.cciStations.Location = new System.Drawing.Point(0, 24);
        this.cciStations.Name = "cciStations";
        this.cciStations.Size = new System.Drawing.Size(376, 20);
        this.cciStations.TabIndex = 10;
        this.cciStations.ValueMember = "Station";
        this.cciStations.SetSelectedValue(0);
        // 
        // CP_UCStation
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.cciStations);
        this.Controls.Add(this.lblTitle);
        this.Name = "CP_UCStation";
        this.Size = new System.Drawing.Size(376, 55);
        this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// 选中值。
    /// </summary>
    private int _station;

    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// 标题。
    /// </summary>
    private System.Windows.Forms.Label lblTitle;

    /// <summary>
    /// 选择器。
    /// </summary>
    private DayOfWeekComboBox cciStations;
}
