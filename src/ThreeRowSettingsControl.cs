/*
 * A settings control that stacks three docked panels: a station combo box, an object combo box,
 * and a range selector holding two values, a count and a day. The mode decides which of the lower
 * two panels is visible. The default value shows the object panel and any other value shows the
 * range panel, while the station panel stays visible. Each getter reads the current value from its
 * control and caches it in a field, and each setter stores the value and pushes it into the
 * control.
 */
using System.Windows.Forms;

/// <summary>
/// 工作面板。
/// </summary>
internal sealed class ThreeRowSettingsControl : UserControl
{
    #region 类变量
    /// <summary>
    /// 模式。
    /// </summary>
    private UnitKind dockMode;

    /// <summary>
    /// 第一项值。
    /// </summary>
    private int _station;

    /// <summary>
    /// 第二项值。
    /// </summary>
    private int _object;

    /// <summary>
    /// 第三项值。
    /// </summary>
    private int _offset;

    /// <summary>
    /// 第四项值。
    /// </summary>
    private int _splines;

    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components;
    #endregion
    #region 构造方法
    /// <summary>
    /// 类构造方法。
    /// </summary>
    public ThreeRowSettingsControl()
    {
        this.InitializeComponent();
        // Top docking stacks panels in reverse of the order they were added to Controls.
        // pnlOnStation, added last, sits at the top, then pnlOnObject, then pnlOnRange, and the
        // designer's fixed locations are ignored. A hidden panel lets the ones below move up, so
        // in the default mode the station panel spans 0 to 44 and the object panel 44 to 88.
        this.pnlOnStation.Dock = DockStyle.Top;
        this.pnlOnObject.Dock = DockStyle.Top;
        this.pnlOnRange.Dock = DockStyle.Top;
        // 同步控件显示。
        this.Mode(default(UnitKind));
    }
    #endregion

    #region 公开属性

    /// <summary>
    /// 获取模式。
    /// </summary>
    /// <returns>模式值。</returns>
    public UnitKind Mode()
    {
        return this.dockMode;
    }
    /// <summary>
    /// 设置模式。
    /// </summary>
    /// <param name="value">模式值。</param>
    public void Mode(UnitKind value)
    {
        // Setting the mode updates panel visibility at once; the constructor calls this with the
        // default value so the panels match before first display.
        this.dockMode = value;
        this.SyncControlVisible();
    }

    /// <summary>
    /// 获取第一项值。
    /// </summary>
    /// <returns>第一项值。</returns>
    public int ReadFirstSelection()
    {
        // The field is refreshed from the combo box on every read, so it only mirrors the most
        // recent read or set.
        this._station = this.cbiStations.GetSelectedValue();
        return this._station;
    }
    /// <summary>
    /// 设置第一项值。
    /// </summary>
    /// <param name="value">第一项值。</param>
    public void FirstSelection(int value)
    {
        this._station = value;
        this.cbiStations.SetSelectedValue(this._station);
    }
    /// <summary>
    /// 获取第二项值。
    /// </summary>
    /// <returns>第二项值。</returns>
    public int SecondSelection()
    {
        this._object = this.cbiObjects.GetSelectedValue();
        return this._object;
    }
    /// <summary>
    /// 设置第二项值。
    /// </summary>
    /// <param name="value">第二项值。</param>
    public void SecondSelection(int value)
    {
        this._object = value;
        this.cbiObjects.SetSelectedValue(this._object);
    }
    /// <summary>
    /// 获取第三项值。
    /// </summary>
    /// <returns>第三项值。</returns>
    public int ThirdSelection()
    {
        // The third and fourth values both come from tbRange, as its count and its day, and they
        // can be read even while the range panel is hidden.
        this._offset = this.tbRange.GetCount();
        return this._offset;
    }
    /// <summary>
    /// 设置第三项值。
    /// </summary>
    /// <param name="value">第三项值。</param>
    public void ThirdSelection(int value)
    {
        this._offset = value;
        this.tbRange.SetCount(this._offset);
    }
    /// <summary>
    /// 获取第四项值。
    /// </summary>
    /// <returns>第四项值。</returns>
    public int FourthSelection()
    {
        this._splines = this.tbRange.GetDay();
        return this._splines;
    }
    /// <summary>
    /// 设置第四项值。
    /// </summary>
    /// <param name="value">第四项值。</param>
    public void FourthSelection(int value)
    {
        this._splines = value;
        this.tbRange.SetDay(this._splines);
    }
    #endregion

    #region 私有方法

    /// <summary>
    /// 同步控件显示。
    /// </summary>
    private void SyncControlVisible()
    {
        // Only the default UnitKind value shows the object selector; every other value shows the
        // range selector instead.
        if (this.dockMode == default(UnitKind))
        {
            this.pnlOnObject.Visible = true;
            this.pnlOnRange.Visible = false;
        }
        else
        {
            this.pnlOnObject.Visible = false;
            this.pnlOnRange.Visible = true;
        }
    }
    #endregion

    #region 系统释放

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only on an explicit Dispose, before the base control
        // releases its own resources.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region 组件设计器生成代码
    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.pnlOnStation = new System.Windows.Forms.Panel();
        this.cbiStations = new NumberComboBox2();
        this.lblOnStation = new System.Windows.Forms.Label();
        this.pnlOnObject = new System.Windows.Forms.Panel();
        this.cbiObjects = new NumberComboBox();
        this.lblOnObject = new System.Windows.Forms.Label();
        this.pnlOnRange = new System.Windows.Forms.Panel();
        this.tbRange = new ValueSelectorPanel();
        this.lblOnRange = new System.Windows.Forms.Label();
        this.pnlOnStation.SuspendLayout();
        this.pnlOnObject.SuspendLayout();
        this.pnlOnRange.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlOnStation
        // 
        this.pnlOnStation.Controls.Add(this.cbiStations);
        this.pnlOnStation.Controls.Add(this.lblOnStation);
        this.pnlOnStation.Location = new System.Drawing.Point(0, 8);
        this.pnlOnStation.Name = "pnlOnStation";
        this.pnlOnStation.Size = new System.Drawing.Size(376, 44);
        this.pnlOnStation.TabIndex = 0;
        // 
        // ucStations
        // 
        this.cbiStations.SetAllowEmpty(false);
        this.cbiStations.DisplayMember = "Name";
        this.cbiStations.Dock = System.Windows.Forms.DockStyle.Top;
        this.cbiStations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbiStations.FormattingEnabled = true;
        this.cbiStations.Location = new System.Drawing.Point(0, 24);
        this.cbiStations.SetSelectedValue(1);
        this.cbiStations.Name = "cbiStations";
        this.cbiStations.Size = new System.Drawing.Size(376, 20);
        this.cbiStations.TabIndex = 1;
        this.cbiStations.ValueMember = "Station";
        // 
        // lblStation
        // 
        this.lblOnStation.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblOnStation.Location = new System.Drawing.Point(0, 0);
        this.lblOnStation.Name = "lblStation";
        this.lblOnStation.Size = new System.Drawing.Size(376, 24);
        this.lblOnStation.TabIndex = 0;
        this.lblOnStation.Text = "站点:";
        this.lblOnStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pnlOnObject
        // 
        this.pnlOnObject.Controls.Add(this.cbiObjects);
        this.pnlOnObject.Controls.Add(this.lblOnObject);
        this.pnlOnObject.Location = new System.Drawing.Point(0, 60);
        this.pnlOnObject.Name = "pnlOnObject";
        this.pnlOnObject.Size = new System.Drawing.Size(376, 44);
        this.pnlOnObject.TabIndex = 1;
        // 
        // ucObjects
        // 
        this.cbiObjects.SetIncludeEmpty(false);
        this.cbiObjects.SetSelectedValue(1);
        this.cbiObjects.DisplayMember = "Name";
        this.cbiObjects.Dock = System.Windows.Forms.DockStyle.Top;
        this.cbiObjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbiObjects.FormattingEnabled = true;
        this.cbiObjects.Location = new System.Drawing.Point(0, 24);
        this.cbiObjects.Name = "cbiObjects";
        this.cbiObjects.Size = new System.Drawing.Size(376, 20);
        this.cbiObjects.TabIndex = 2;
        this.cbiObjects.ValueMember = "ObjectNo";
        // 
        // lblObject
        // 
        this.lblOnObject.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblOnObject.Location = new System.Drawing.Point(0, 0);
        this.lblOnObject.Name = "lblObject";
        this.lblOnObject.Size = new System.Drawing.Size(376, 24);
        this.lblOnObject.TabIndex = 1;
        this.lblOnObject.Text = "对象:";
        this.lblOnObject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pnlOnRange
        // 
        this.pnlOnRange.Controls.Add(this.tbRange);
        this.pnlOnRange.Controls.Add(this.lblOnRange);
        this.pnlOnRange.Location = new System.Drawing.Point(0, 112);
        this.pnlOnRange.Name = "pnlOnRange";
        this.pnlOnRange.Size = new System.Drawing.Size(376, 44);
        this.pnlOnRange.TabIndex = 2;
        // 
        // tbRange
        // 
        this.tbRange.Dock = System.Windows.Forms.DockStyle.Top;
        this.tbRange.Location = new System.Drawing.Point(0, 24);
        this.tbRange.Name = "tbRange";
        this.tbRange.Size = new System.Drawing.Size(376, 20);
        this.tbRange.TabIndex = 2;
        this.tbRange.SetDay(0);
        this.tbRange.SetCount(0);
        // 
        // lblRange
        // 
        this.lblOnRange.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblOnRange.Location = new System.Drawing.Point(0, 0);
        this.lblOnRange.Name = "lblRange";
        this.lblOnRange.Size = new System.Drawing.Size(376, 24);
        this.lblOnRange.TabIndex = 1;
        this.lblOnRange.Text = "范围:";
        this.lblOnRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // CP_UCCpWorkSpacePanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.pnlOnRange);
        this.Controls.Add(this.pnlOnObject);
        this.Controls.Add(this.pnlOnStation);
        this.Name = "CP_UCCpWorkSpacePanel";
        this.Size = new System.Drawing.Size(376, 163);
        this.pnlOnStation.ResumeLayout(false);
        this.pnlOnObject.ResumeLayout(false);
        this.pnlOnRange.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// 第一项包含区。
    /// </summary>
    private System.Windows.Forms.Panel pnlOnStation;
    /// <summary>
    /// 第一项标签。
    /// </summary>
    private System.Windows.Forms.Label lblOnStation;
    /// <summary>
    /// 第二项包含区。
    /// </summary>
    private System.Windows.Forms.Panel pnlOnObject;
    /// <summary>
    /// 第一项选择器。
    /// </summary>
    private NumberComboBox2 cbiStations;
    /// <summary>
    /// 第二项标签。
    /// </summary>
    private System.Windows.Forms.Label lblOnObject;
    /// <summary>
    /// 第二项选择器。
    /// </summary>
    private NumberComboBox cbiObjects;
    /// <summary>
    /// Panel for the third and fourth values, hidden while the mode is the default value.
    /// </summary>
    private System.Windows.Forms.Panel pnlOnRange;
    private System.Windows.Forms.Label lblOnRange;
    /// <summary>
    /// Range selector supplying both the count read by ThirdSelection and the day read by
    /// FourthSelection.
    /// </summary>
    private ValueSelectorPanel tbRange;
}
