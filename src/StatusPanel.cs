using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Composite control: a panel holding a top number label and a fill text box. The state sets the
/// colours, and mouse events from the children are raised again as this control's own events.
/// </summary>
internal sealed class StatusPanel : UserControl
{
    //--------------------------------------------------------------------
    // 코드 정의를 합니다.
    //--------------------------------------------------------------------
    #region [ 코드 정의를 합니다. ]

    /// <summary>
    /// 좌,우 패딩길이를 정의합니다. 
    /// </summary>
    private int index = 0;
    /// <summary>
    /// 상,하 패딩길이를 정의합니다. 
    /// </summary>
    private int level = 0;
    /// <summary>
    /// 테두리색상(활성)을 정의합니다. 
    /// </summary>
    private Color accentColor;
    /// <summary>
    /// 테두리색상(비활성)을 정의합니다. 
    /// </summary>
    private Color borderColor;
    /// <summary>
    /// 테두리 표시 여부를 정의합니다. 
    /// </summary>
    private bool highlighted = false;
    /// <summary>
    /// 상태값을 정의합니다. 
    /// </summary>
    private ControlState state = ControlState.Normal;
    /// <summary>
    /// 이미지인덱스를 정의합니다. 
    /// </summary>
    private int badge;
    /// <summary>
    /// 이미지리스트를 정의합니다. 
    /// </summary>
    private ImageList iconList = null;
    /// <summary>
    /// 텍스트 전경 색상을 정의합니다. 
    /// </summary>
    private Color textColor;
    /// <summary>
    /// 텍스트 배경 색상을 정의합니다. 
    /// </summary>
    private Color fillColor;
    /// <summary>
    /// 텍스트 값을 정의합니다. 
    /// </summary>
    private string caption;
    /// <summary>
    /// 읽기전용 여부를 정의합니다. 
    /// </summary>
    private bool isReadOnly = false;

    /// <summary>
    /// Owns the context menu, which was created with this container, so disposing it releases the
    /// menu.
    /// </summary>
    private IContainer components;
    private Panel contentPanel;
    private Label indexLabel;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem menuItem;
    private TextBox textBox;

    #endregion

    //--------------------------------------------------------------------
    // 코드 정의를 합니다.
    //--------------------------------------------------------------------
    #region [ 코드 정의를 합니다. ]

    /// <summary>
    /// 컨트롤 초기화를 수행합니다.
    /// </summary>
    public StatusPanel()
    {
        // 초기화 메서드를 호출합니다.
        this.InitializeComponent();

        // 초기화 메서드를 호출합니다.
        this.ResetPadding();

        // 각종 정보를 설정합니다.
        indexLabel.Text = string.Empty;
        // The label takes a strip at the top and the text box, docked Fill, takes the remaining
        // space below it.
        indexLabel.Dock = DockStyle.Top;
        indexLabel.TextAlign = ContentAlignment.MiddleRight;
        // The text starts read-only; SetReadOnly is the only way here to make it editable.
        textBox.ReadOnly = true;
        textBox.Multiline = true;
        // Without word wrap, long lines stay on one line and run past the right edge instead of
        // breaking.
        textBox.WordWrap = false;
        textBox.BorderStyle = BorderStyle.None;
        textBox.Dock = DockStyle.Fill;
        // An empty strip replaces the text box's built-in edit menu, so right-clicking the text
        // shows no items.
        textBox.ContextMenuStrip = new ContextMenuStrip();
        // This colour is what shows through the control's Padding around the docked content panel,
        // so it acts as the frame colour while SetHighlighted has set a padding of 1.
        this.BackColor = Color.FromArgb(127, 157, 185);

        // 이벤트를 등록합니다.
        contentPanel.BackColorChanged += this.ContentPanel_BackColorChanged;
    }

    #endregion

    //--------------------------------------------------------------------
    // 대리자 속성 값 설정를 합니다.
    //--------------------------------------------------------------------
    #region [ 대리자 속성 값 설정를 합니다. ]

    /// <summary>
    /// 패널 배경색이 변경될 때 발생하는 이벤트를 정의합니다. 
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void ContentPanel_BackColorChanged(object sender, EventArgs e)
    {
        // 텍스트 배경색을 설정합니다.
        textBox.BackColor = contentPanel.BackColor;
    }

    #endregion

    //--------------------------------------------------------------------
    // Horizontal의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ Horizontal의 대한 값을 설정합니다. ]

    /// <summary>
    /// 좌,우 패딩길이를 가져옵니다. 
    /// </summary>
    /// <returns>좌,우 패딩길이가 반환됩니다.</returns>
    public int GetIndex()
    {
        return this.index;
    }

    /// <summary>
    /// 좌,우 패딩길이를 설정합니다. 
    /// </summary>
    /// <param name="value">좌,우 패딩길이를 설정합니다.</param>
    public void SetIndex(int value)
    {
        this.index = value;
    }

    #endregion

    //--------------------------------------------------------------------
    // Vertical의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ Vertical의 대한 값을 설정합니다. ]

    /// <summary>
    /// 상,하 패딩길이를 가져옵니다. 
    /// </summary>
    /// <returns>상,하 패딩길이가 반환됩니다.</returns>
    public int GetLevel()
    {
        return this.level;
    }

    /// <summary>
    /// 상,하 패딩길이를 설정합니다. 
    /// </summary>
    /// <param name="value">상,하 패딩길이를 설정합니다.</param>
    public void SetLevel(int value)
    {
        this.level = value;
    }

    #endregion

    //--------------------------------------------------------------------
    // BorderColor의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ BorderColor의 대한 값을 설정합니다. ]

    /// <summary>
    /// 테두리색상(활성)을 가져옵니다. 
    /// </summary>
    /// <returns>테두리색상(활성)이 반환됩니다.</returns>
    public Color GetAccentColor()
    {
        return this.accentColor;
    }

    /// <summary>
    /// 테두리색상(활성)을 설정합니다. 
    /// </summary>
    /// <param name="value">테두리색상(활성)을 설정합니다.</param>
    public void SetAccentColor(Color value)
    {
        this.accentColor = value;
    }

    #endregion

    //--------------------------------------------------------------------
    // BorderDisableColor의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ BorderDisableColor의 대한 값을 설정합니다. ]

    /// <summary>
    /// 테두리색상(비활성)을 가져옵니다. 
    /// </summary>
    /// <returns>테두리색상(비활성)이 반환됩니다.</returns>
    public Color GetBorderColor()
    {
        return this.borderColor;
    }

    /// <summary>
    /// 테두리색상(비활성)을 설정합니다. 
    /// </summary>
    /// <param name="value">테두리색상(비활성)을 설정합니다.</param>
    public void SetBorderColor(Color value)
    {
        this.borderColor = value;
    }

    #endregion

    //--------------------------------------------------------------------
    // BorderColorEnabled의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ BorderColorEnabled의 대한 값을 설정합니다. ]

    /// <summary>
    /// 테두리 표시 여부를 가져옵니다. 
    /// </summary>
    /// <returns>테두리 표시 여부가 반환됩니다.</returns>
    public bool GetHighlighted()
    {
        // Returns the flag as last set, whatever padding is currently applied.
        return this.highlighted;
    }

    /// <summary>
    /// 테두리 표시 여부를 설정합니다. 
    /// </summary>
    /// <param name="value">테두리 표시 여부를 설정합니다.</param>
    public void SetHighlighted(bool value)
    {
        // 대리자 속성 값을 설정합니다.
        this.highlighted = value;

        // 테두리 표시 여부를 검사합니다.
        if (value == false)
        {
            // 좌,우 패딩길이를 설정합니다.
            this.ApplyPadding(0, 0);
        }
        else
        {
            // 좌,우 패딩길이를 설정합니다.
            this.ApplyPadding(1, 1);
        }
    }

    #endregion

    //--------------------------------------------------------------------
    // State의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ State의 대한 값을 설정합니다. ]

    /// <summary>
    /// 상태값을 가져옵니다. 
    /// </summary>
    /// <returns>상태값이 반환됩니다.</returns>
    public ControlState GetState()
    {
        return this.state;
    }

    /// <summary>
    /// 상태값을 설정합니다. 
    /// </summary>
    /// <param name="value">상태값을 설정합니다.</param>
    public void SetState(ControlState value)
    {
        // 대리자 속성 값을 설정합니다.
        this.state = value;

        // 요청된 작업을 수행합니다.
        this.ApplyStateColors();
    }

    #endregion

    //--------------------------------------------------------------------
    // IconIndex의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ IconIndex의 대한 값을 설정합니다. ]

    /// <summary>
    /// 이미지인덱스를 가져옵니다. 
    /// </summary>
    /// <returns>이미지인덱스가 반환됩니다.</returns>
    public int GetBadge()
    {
        // Returns the stored value, which is -1 when the label was cleared.
        return this.badge;
    }

    /// <summary>
    /// 이미지인덱스를 설정합니다. 
    /// </summary>
    /// <param name="value">이미지인덱스를 설정합니다.</param>
    public void SetBadge(int value)
    {
        // 대리자 속성 값을 설정합니다.
        this.badge = value;

        // 이미지 인덱스를 검사합니다.
        if (value.Equals(-1))
        {
            // 텍스트 값을 설정합니다.
            indexLabel.Text = string.Empty;
            // -1 is the value that clears the label. Any other value, negatives included, is shown
            // as its decimal text, for example 7 shows "7" and -2 shows "-2".
            return;
        }

        // 텍스트 값을 설정합니다.
        indexLabel.Text = value.ToString();
    }

    #endregion

    //--------------------------------------------------------------------
    // IconImage의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ IconImage의 대한 값을 설정합니다. ]

    /// <summary>
    /// 이미지리스트를 가져옵니다. 
    /// </summary>
    /// <returns>이미지리스트가 반환됩니다.</returns>
    public ImageList GetIconList()
    {
        return this.iconList;
    }

    /// <summary>
    /// 이미지리스트를 설정합니다. 
    /// </summary>
    /// <param name="value">이미지리스트를 설정합니다.</param>
    public void SetIconList(ImageList value)
    {
        // Only stored; nothing in this class draws from the list.
        this.iconList = value;
    }

    #endregion

    //--------------------------------------------------------------------
    // ForeColor의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ ForeColor의 대한 값을 설정합니다. ]

    /// <summary>
    /// 텍스트 전경 색상을 가져옵니다. 
    /// </summary>
    /// <returns>텍스트 전경 색상이 반환됩니다.</returns>
    public Color GetTextColor()
    {
        // 대리자 속성 값을 설정합니다.
        this.textColor = textBox.ForeColor;

        // Reads back from the text box, so a colour set on it by any other route is reported and
        // also cached in the field.
        return this.textColor;
    }

    /// <summary>
    /// 텍스트 전경 색상을 설정합니다. 
    /// </summary>
    /// <param name="value">텍스트 전경 색상을 설정합니다.</param>
    public void SetTextColor(Color value)
    {
        // 대리자 속성 값을 설정합니다.
        this.textColor = value;

        // 텍스트 전경 색상을 설정합니다.
        textBox.ForeColor = this.textColor;
    }

    #endregion

    //--------------------------------------------------------------------
    // BackColor의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ BackColor의 대한 값을 설정합니다. ]

    /// <summary>
    /// 텍스트 배경 색상을 가져옵니다. 
    /// </summary>
    /// <returns>텍스트 배경 색상이 반환됩니다.</returns>
    public Color GetFillColor()
    {
        // 대리자 속성 값을 설정합니다.
        this.fillColor = textBox.BackColor;

        // Reads back from the text box, not the field. The content panel's BackColorChanged
        // handler copies the panel colour onto the text box, so after any SetState this returns
        // the state colour, not the last value given to SetFillColor.
        return this.fillColor;
    }

    /// <summary>
    /// 텍스트 배경 색상을 설정합니다. 
    /// </summary>
    /// <param name="value">텍스트 배경 색상을 설정합니다.</param>
    public void SetFillColor(Color value)
    {
        // 대리자 속성 값을 설정합니다.
        this.fillColor = value;

        // 텍스트 배경 색상을 설정합니다.
        textBox.BackColor = this.fillColor;
    }

    #endregion

    //--------------------------------------------------------------------
    // Text의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ Text의 대한 값을 설정합니다. ]

    /// <summary>
    /// 텍스트 값을 가져옵니다. 
    /// </summary>
    /// <returns>텍스트 값이 반환됩니다.</returns>
    public string GetCaption()
    {
        // Returns the value last passed to SetCaption, not textBox.Text, so edits typed while the
        // control is editable are not reflected here.
        return this.caption;
    }

    /// <summary>
    /// 텍스트 값을 설정합니다. 
    /// </summary>
    /// <param name="value">텍스트 값을 설정합니다.</param>
    public void SetCaption(string value)
    {
        // 대리자 속성 값을 설정합니다.
        this.caption = value;

        // 텍스트 값을 설정합니다.
        textBox.Text = this.caption;
    }

    #endregion

    //--------------------------------------------------------------------
    // ReadOnly의 대한 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ ReadOnly의 대한 값을 설정합니다. ]

    /// <summary>
    /// 읽기전용 여부를 가져옵니다. 
    /// </summary>
    /// <returns>읽기전용 여부가 반환됩니다.</returns>
    public bool GetReadOnly()
    {
        // 대리자 속성 값을 설정합니다.
        this.isReadOnly = textBox.ReadOnly;

        // Reads back from the text box, so the field always matches the text box's current
        // ReadOnly value.
        return this.isReadOnly;
    }

    /// <summary>
    /// 읽기전용 여부를 설정합니다. 
    /// </summary>
    /// <param name="value">읽기전용 여부를 설정합니다.</param>
    public void SetReadOnly(bool value)
    {
        // 대리자 속성 값을 설정합니다.
        this.isReadOnly = value;

        // 읽기전용 여부를 설정합니다.
        textBox.ReadOnly = this.isReadOnly;
    }

    #endregion

    //--------------------------------------------------------------------
    // 대리자 속성 값을 설정합니다.
    //--------------------------------------------------------------------
    #region [ 대리자 속성 값을 설정합니다. ]

    /// <summary>
    /// 기본 컨트롤 값을 초기화합니다.
    /// </summary>
    private void ResetPadding()
    {
        // 좌,우 패딩길이를 설정합니다.
        ApplyPadding(0, 0);
    }

    /// <summary>
    /// 컨트롤 패딩길이를 설정합니다.
    /// </summary>
    /// <param name="horizontal">좌,우 패딩길이를 설정합니다.</param>
    /// <param name="vertical">상,하 패딩길이를 설정합니다.</param>
    private void ApplyPadding(int horizontal, int vertical)
    {
        // 좌,우 패딩길이를 설정합니다.
        this.Padding = new Padding(horizontal);
    }

    /// <summary>
    /// 컨트롤 배경 색상의 대한 로직을 호출합니다.
    /// </summary>
    private void ApplyStateColors()
    {
        // 컨트롤 상태값을 검사합니다.
        if (state == ControlState.Disabled)
        {
            // In the Disabled state the text box is disabled as well as the whole control, so it
            // takes the system's disabled look and rejects input.
            textBox.Enabled = false;
        }
        else
        {
            // Every other state re-enables the text box. This also applies to a value not listed
            // in the switch, which leaves all colours unchanged.
            textBox.Enabled = true;
        }

        // 컨트롤 상태값을 검사합니다.
        switch (state)
        {
            // Each case paints the panel and the label with the same background. Setting
            // contentPanel.BackColor raises BackColorChanged, whose handler copies the colour onto
            // the text box, so all three areas match.
            case ControlState.Normal:
                contentPanel.BackColor = ColorPalette.WhiteBackground;
                indexLabel.BackColor = ColorPalette.WhiteBackground;
                indexLabel.ForeColor = ColorPalette.BlackText;
                indexLabel.Visible = true;
                // Each state except Disabled sets Enabled back to true, so leaving Disabled
                // restores input without a separate call.
                this.Enabled = true;
                break;
            case ControlState.Selected:
                contentPanel.BackColor = ColorPalette.PaleBlueBackground;
                indexLabel.BackColor = ColorPalette.PaleBlueBackground;
                indexLabel.ForeColor = ColorPalette.BlueText;
                indexLabel.Visible = true;
                this.Enabled = true;
                break;
            case ControlState.Warning:
                contentPanel.BackColor = ColorPalette.PaleRedAltBackground;
                indexLabel.BackColor = ColorPalette.PaleRedAltBackground;
                indexLabel.ForeColor = ColorPalette.RedAltText;
                indexLabel.Visible = true;
                this.Enabled = true;
                break;
            case ControlState.Error:
                contentPanel.BackColor = ColorPalette.PaleRedBackground;
                indexLabel.BackColor = ColorPalette.PaleRedBackground;
                indexLabel.ForeColor = ColorPalette.RedText;
                indexLabel.Visible = true;
                this.Enabled = true;
                break;
            case ControlState.Disabled:
                contentPanel.BackColor = ColorPalette.LightGrayBackground;
                indexLabel.BackColor = ColorPalette.LightGrayBackground;
                indexLabel.ForeColor = ColorPalette.SilverGray;
                // With the label hidden, the Fill-docked text box grows to cover the whole panel.
                indexLabel.Visible = false;
                // Disabling the control also disables its children, so clicks and typing stop
                // reaching the panel and the text box.
                this.Enabled = false;
                break;
            case ControlState.Highlighted:
                contentPanel.BackColor = ColorPalette.PaleYellowBackground;
                indexLabel.BackColor = ColorPalette.PaleYellowBackground;
                indexLabel.ForeColor = ColorPalette.OliveShadow;
                indexLabel.Visible = true;
                this.Enabled = true;
                break;
        }
    }

    /// <summary>
    /// 컨트롤의 크기를 조정하는 이벤트를 정의합니다. 
    /// </summary>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    protected override void OnResize(EventArgs e)
    {
        // 기본 이벤트를 호출합니다.
        base.OnResize(e);

        // 테두리 표시 여부에 맞게 패딩길이를 설정합니다.
        this.SetHighlighted(this.highlighted);
    }

    /// <summary>
    /// 마우스 클릭 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void Panel_Click(object sender, EventArgs e)
    {
        // 마우스 클릭 이벤트를 실행시킵니다.
        this.OnClick(e);
    }

    /// <summary>
    /// 마우스 클릭 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void TextBox_Click(object sender, EventArgs e)
    {
        // 마우스 클릭 이벤트를 실행시킵니다.
        this.OnClick(e);
    }

    /// <summary>
    /// 마우스 더블클릭 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void Panel_DoubleClick(object sender, EventArgs e)
    {
        // 마우스 더블클릭 이벤트를 실행시킵니다.
        this.OnDoubleClick(e);
    }

    /// <summary>
    /// 마우스 더블클릭 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void TextBox_DoubleClick(object sender, EventArgs e)
    {
        // 마우스 더블클릭 이벤트를 실행시킵니다.
        this.OnDoubleClick(e);
    }

    /// <summary>
    /// 마우스 다운 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void Panel_MouseDown(object sender, MouseEventArgs e)
    {
        // 마우스 다운 이벤트를 실행시킵니다.
        OnMouseDown(e);
    }

    /// <summary>
    /// 마우스 다운 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void TextBox_MouseDown(object sender, MouseEventArgs e)
    {
        // 마우스 다운 이벤트를 실행시킵니다.
        OnMouseDown(e);
    }

    /// <summary>
    /// 마우스 업 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void Panel_MouseUp(object sender, MouseEventArgs e)
    {
        // 마우스 업 이벤트를 실행시킵니다.
        this.OnMouseUp(e);
    }

    /// <summary>
    /// 마우스 업 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void TextBox_MouseUp(object sender, MouseEventArgs e)
    {
        // 마우스 업 이벤트를 실행시킵니다.
        this.OnMouseUp(e);
    }

    /// <summary>
    /// 마우스 진입 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void Panel_MouseEnter(object sender, EventArgs e)
    {
        // 마우스 진입 이벤트를 실행시킵니다.
        this.OnMouseEnter(e);
    }

    /// <summary>
    /// 마우스 진입 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void TextBox_MouseEnter(object sender, EventArgs e)
    {
        // 마우스 진입 이벤트를 실행시킵니다.
        this.OnMouseEnter(e);
    }

    /// <summary>
    /// 마우스 이탈 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void Panel_MouseLeave(object sender, EventArgs e)
    {
        // 마우스 이탈 이벤트를 실행시킵니다.
        this.OnMouseLeave(e);
    }

    /// <summary>
    /// 마우스 이탈 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void TextBox_MouseLeave(object sender, EventArgs e)
    {
        // 마우스 이탈 이벤트를 실행시킵니다.
        this.OnMouseLeave(e);
    }

    /// <summary>
    /// 마우스 무브 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void Panel_MouseMove(object sender, MouseEventArgs e)
    {
        // 마우스 무브 이벤트를 실행시킵니다.
        this.OnMouseMove(e);
    }

    /// <summary>
    /// 마우스 무브 이벤트를 실행시킵니다.
    /// </summary>
    /// <param name="sender">이벤트 메서드를 호출한 개체를 설정합니다.</param>
    /// <param name="e">이벤트 발생시 발행인에 의해 사용되는 인수를 설정합니다.</param>
    private void TextBox_MouseMove(object sender, MouseEventArgs e)
    {
        // 마우스 무브 이벤트를 실행시킵니다.
        this.OnMouseMove(e);
    }

    #endregion

    //--------------------------------------------------------------------
    // 구성 요소를 초기화합니다.
    //--------------------------------------------------------------------
    #region [ 구성 요소를 초기화합니다. ]

    /// <summary>
    /// 사용 중인 모든 리소스를 정리합니다.
    /// </summary>
    /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true 입니다.</param>
    protected override void Dispose(bool disposing)
    {
        // Only the container's members are disposed here. The child controls are disposed by
        // base.Dispose through the Controls collection.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // Runs even when components is null, so the base control is always released.
        base.Dispose(disposing);
    }

    /// <summary>
    /// 디자이너 구성 요소를 초기화합니다.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.contentPanel = new Panel();
        this.textBox = new TextBox();
        this.indexLabel = new Label();
        this.contextMenu = new ContextMenuStrip(this.components);
        this.menuItem = new ToolStripMenuItem();
        this.contentPanel.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.textBox);
        this.contentPanel.Controls.Add(this.indexLabel);
        this.contentPanel.Dock = DockStyle.Fill;
        this.contentPanel.Location = new Point(0, 0);
        this.contentPanel.Name = EmbeddedStrings.LookupString(-896215920);
        this.contentPanel.Size = new Size(150, 150);
        this.contentPanel.TabIndex = 0;
        this.contentPanel.Click += this.Panel_Click;
        this.contentPanel.DoubleClick += this.Panel_DoubleClick;
        this.contentPanel.MouseDown += this.Panel_MouseDown;
        this.contentPanel.MouseUp += this.Panel_MouseUp;
        this.contentPanel.MouseEnter += this.Panel_MouseEnter;
        this.contentPanel.MouseLeave += this.Panel_MouseLeave;
        this.contentPanel.MouseMove += this.Panel_MouseMove;
        // 
        // textBox
        // 
        this.textBox.Dock = DockStyle.Fill;
        this.textBox.Location = new Point(0, 16);
        this.textBox.Name = EmbeddedStrings.LookupString(-896217385);
        this.textBox.Size = new Size(150, 19);
        this.textBox.TabIndex = 4;
        this.textBox.Click += this.TextBox_Click;
        this.textBox.DoubleClick += this.TextBox_DoubleClick;
        this.textBox.MouseDown += this.TextBox_MouseDown;
        this.textBox.MouseUp += this.TextBox_MouseUp;
        this.textBox.MouseEnter += this.TextBox_MouseEnter;
        this.textBox.MouseLeave += this.TextBox_MouseLeave;
        this.textBox.MouseMove += this.TextBox_MouseMove;
        // 
        // indexLabel
        // 
        this.indexLabel.Dock = DockStyle.Top;
        this.indexLabel.Font = new Font(EmbeddedStrings.LookupString(-896205668), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
        this.indexLabel.ForeColor = Color.Black;
        this.indexLabel.Location = new Point(0, 0);
        this.indexLabel.Name = EmbeddedStrings.LookupString(-896215924);
        this.indexLabel.Size = new Size(150, 16);
        this.indexLabel.TabIndex = 3;
        this.indexLabel.TabStop = true;
        this.indexLabel.Text = EmbeddedStrings.LookupString(-896215681);
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(new ToolStripItem[] {
            this.menuItem});
        this.contextMenu.Name = EmbeddedStrings.LookupString(-896207524);
        this.contextMenu.Size = new Size(107, 26);
        // 
        // menuItem
        // 
        this.menuItem.Name = EmbeddedStrings.LookupString(-896215706);
        this.menuItem.Size = new Size(106, 22);
        this.menuItem.Text = EmbeddedStrings.LookupString(-896205185);
        // 
        // StatusPanel
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.contentPanel);
        this.Name = EmbeddedStrings.LookupString(-896217407);
        this.contentPanel.ResumeLayout(false);
        this.contentPanel.PerformLayout();
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
