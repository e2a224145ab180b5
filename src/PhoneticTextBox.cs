/*
 * A TextBox that watches Windows messages for finished IME input and for plain typed characters,
 * converts each piece of text according to the current input mode, and raises it to handlers
 * registered through AddPhonetic. WndProc passes every message to CtrlWndProc before the base
 * control sees it, so the raised text is not yet part of Text. A separate notification, registered
 * through AddTextCleared, fires from TextChanged whenever Text becomes empty. Both handler lists
 * are updated with compare-and-swap loops rather than locks.
 */
using System;
using System.Text;
using System.Threading;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using static Imm32;

[DefaultEvent("Phonetic")]
public sealed class PhoneticTextBox : TextBox
{
    /// <summary>
    /// Handlers for converted text; null when none are registered, and replaced as a whole by the
    /// add and remove loops.
    /// </summary>
    private EventHandler<TextEventArgs5> m_EwImeEventHandler=null;
    /// <summary>
    /// Handlers raised when Text becomes empty; null means none are registered.
    /// </summary>
    private EventHandler m_Empty = null;

    private InputMode m_eImeMode = new InputMode();
    private IContainer components;

    //API 호출을 위한 Dllimport
    [DllImport("User32.dll", EntryPoint = "FindWindowEx", CharSet = CharSet.Auto)]
    private static extern int FindWindowEx(IntPtr nPtr, int nInt, int nInt1, string nString);

    //생성자
    public PhoneticTextBox()
    {
        InitializeComponent();
        // InitializeComponent must run first because it wires TextChanged to the empty-text
        // handler; the mode then defaults to Hiragana, replacing the field initializer's value.
        m_eImeMode = InputMode.Hiragana;
    }

    /// <summary>
    /// 입력 된 문자가 완성 되었을때 발생
    /// </summary>
    /// <param name="e"></param>
    public void AddPhonetic(EventHandler<TextEventArgs5> e)
    {
        // Lock-free add: combine the handler into a snapshot and store the result only if the
        // field still holds that snapshot; if another thread changed it meanwhile, CompareExchange
        // returns the newer list and the loop retries with it. Adding the same handler twice makes
        // it run twice.
        EventHandler<TextEventArgs5> inEvent = this.m_EwImeEventHandler;
        EventHandler<TextEventArgs5> comparand;
        do
        {
            comparand = inEvent;
            EventHandler<TextEventArgs5> value = (EventHandler<TextEventArgs5>)Delegate.Combine(comparand, e);
            inEvent = Interlocked.CompareExchange(ref this.m_EwImeEventHandler, value, comparand);
        }
        while (inEvent != comparand);
    }

    /// <summary>
    /// 입력 된 문자가 완성 되었을때 발생 중지
    /// </summary>
    /// <param name="e"></param>
    public void RemovePhonetic(EventHandler<TextEventArgs5> e)
    {
        // Same retry loop as AddPhonetic; Delegate.Remove drops the last matching occurrence,
        // leaves the list unchanged if the handler is absent, and stores null when the only
        // handler is removed.
        EventHandler<TextEventArgs5> inEvent = this.m_EwImeEventHandler;
        EventHandler<TextEventArgs5> comparand;
        do
        {
            comparand = inEvent;
            EventHandler<TextEventArgs5> value = (EventHandler<TextEventArgs5>)Delegate.Remove(comparand, e);
            inEvent = Interlocked.CompareExchange(ref this.m_EwImeEventHandler, value, comparand);
        }
        while (inEvent != comparand);
    }

    /// <summary>
    /// 빈값 인덱스 발생
    /// </summary>
    /// <param name="e"></param>
    public void AddTextCleared(EventHandler e)
    {
        // Same compare-and-swap pattern, applied to the empty-text handlers.
        EventHandler inEvent = this.m_Empty;
        EventHandler comparand;
        do
        {
            comparand = inEvent;
            EventHandler value = (EventHandler)Delegate.Combine(comparand, e);
            inEvent = Interlocked.CompareExchange(ref this.m_Empty, value, comparand);
        }
        while (inEvent != comparand);
    }

    /// <summary>
    /// 빈값 인덱스 발생 중지
    /// </summary>
    /// <param name="e"></param>
    public void RemoveTextCleared(EventHandler e)
    {
        EventHandler inEvent = this.m_Empty;
        EventHandler comparand;
        do
        {
            comparand = inEvent;
            EventHandler value = (EventHandler)Delegate.Remove(comparand, e);
            inEvent = Interlocked.CompareExchange(ref this.m_Empty, value, comparand);
        }
        while (inEvent != comparand);
    }

    /// <summary>
    /// 입력 모드 반환
    /// </summary>
    /// <returns></returns>
    public InputMode GetConversionMode()
    {
        return this.m_eImeMode;
    }

    /// <summary>
    /// 입력 모드 설정
    /// </summary>
    /// <param name="modeConv"></param>
    public void SetConversionMode(InputMode modeConv)
    {
        // Takes effect for the next text converted; text already raised is not converted again.
        this.m_eImeMode = modeConv;
    }

    //TextBox의 WndProc override
    protected override void WndProc(ref Message m)
    {
        try
        {
            // Custom handling runs before base.WndProc, so for a typed character the handlers fire
            // before the edit control inserts it.
            this.CtrlWndProc(ref m);

            base.WndProc(ref m);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    //TextBox의 메시지 처리 함수
    private void CtrlWndProc(ref Message m)
    {
        String strText;
        int iImc;

        //메시지 처리
        switch (m.Msg)
        {
            //IME에서 입력이 확정된 문자 처리 MSG
            case 0x010F: // WM_IME_COMPOSITION
                strText = String.Empty;

                // The input context taken here is released at the end of this case, whichever
                // branch runs.
                iImc = ImmGetContext(this.Handle);
                int iSizeW = ImmGetCompositionString(iImc, 0x800, null, 0);
                if (0 < iSizeW)
                {
                    StringBuilder sb = new StringBuilder(iSizeW);
                    ImmGetCompositionString(iImc, 0x800, sb, sb.Capacity);
                }

                // A call with a null buffer and zero length only asks for the size of the string
                // for flag 0x200; the text is read and raised only when that size is positive and
                // the message's LParam also carries that flag.
                int iSizeH = ImmGetCompositionString(iImc, 0x200, null, 0);
                if (0 < iSizeH && (m.LParam.ToInt64() & 0x200) != 0)
                {
                    StringBuilder sb = new StringBuilder(iSizeH);
                    ImmGetCompositionString(iImc, 0x200, sb, sb.Capacity);

                    // The size is treated as a byte count and halved to get characters, e.g. a
                    // size of 6 keeps the first 3 characters.
                    strText = sb.ToString().Substring(0, iSizeH/2);
                    strText = this.ModeConvert(strText);

                    TextEventArgs5 ewImeEventArgs = new TextEventArgs5();
                    ewImeEventArgs.Text = strText;
                    this.CallImeEventHandler(ewImeEventArgs);
                }

                //Context 해제
                ImmReleaseContext(this.Handle, iImc);
                break;
            //문자 입력 MSG
            case 0x0102: //WM_CHAR
                //IME 입력중인 경우 처리 X
                iImc = ImmGetContext(this.Handle);
                // Characters are raised here only while the IME is closed; with it open, only the
                // composition case raises text. Codes below 32, such as 8 for Backspace or 13 for
                // Enter, are ignored.
                if (ImmGetOpenStatus(iImc) == 0)
                {
                    if (m.WParam.ToInt32() >= 32)
                    {
                        TextEventArgs5 ewImeEventArgsWChah = new TextEventArgs5();

                        strText = ((char)m.WParam.ToInt32()).ToString();
                        strText = this.ModeConvert(strText);
                        ewImeEventArgsWChah.Text = strText;
                        this.CallImeEventHandler(ewImeEventArgsWChah);
                    }
                }

                //Context 해제
                ImmReleaseContext(this.Handle, iImc);
                break;
        }
    }

    private void CallImeEventHandler(TextEventArgs5 ewImeEventHandler)
    {
        if(this.m_EwImeEventHandler != null)
            this.m_EwImeEventHandler(this, ewImeEventHandler);
    }

    private void MySqlControl_TextChanged(object sender, EventArgs e)
    {
        // Raised on every change that leaves Text empty, whether by typing, deleting or setting
        // Text in code.
        if (this.Text.Equals(String.Empty))
        {
            if (this.m_Empty == null)
                return; 

            this.m_Empty(this, new EventArgs());
        }
    }

    private string ModeConvert(string mode)
    {
        // Starts empty, so an unmatched mode or a conversion that throws yields an empty string.
        string rtnMode = string.Empty;
        
        try
        {
            switch (this.m_eImeMode)
            {
                case InputMode.Hanagul:
                    rtnMode = mode;
                    break;
                case InputMode.Hiragana:
                    // Text is first widened to full-width and then turned into Hiragana, both
                    // steps using locale ID 1041.
                    rtnMode = Microsoft.VisualBasic.Strings.StrConv(
                        Microsoft.VisualBasic.Strings.StrConv(mode, Microsoft.VisualBasic.VbStrConv.Wide, 1041),
                        Microsoft.VisualBasic.VbStrConv.Hiragana, 1041);
                    break;
                case InputMode.Katagana:
                    // Only widened, e.g. half-width "A" becomes full-width "Ａ".
                    rtnMode = Microsoft.VisualBasic.Strings.StrConv(mode, Microsoft.VisualBasic.VbStrConv.Wide, 1041);
                    break;
                default:
                    break;
            }
        }
        catch
        {
        }

        return rtnMode;
    }

    //종료시 호출
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container only on an explicit Dispose, not from a finalizer, and
        // always lets the TextBox release its own resources.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // MySqlControl
        // 
        this.TextChanged += new System.EventHandler(this.MySqlControl_TextChanged);
        this.ResumeLayout(false);
    }
}
