/*
 * Shows a ClockDisplayControl in a fixed 184x108 form, with small DraggablePanel buttons whose
 * drag-completed events drive it. The six upper buttons step hours, minutes or seconds up or down.
 * The lower row starts and pauses the clock, resets it, picks a time from a dialog, and moves or
 * pins the window. Three flags hold the run state: start marks that a run has begun and its
 * starting values are saved in sh, sm and ss, _editMode marks that the timer is running, and count
 * selects how the completion dialog opens. When the clock raises its completed event, the form
 * clears both flags, reports the saved starting time and loads it back into the clock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class TimerForm : DataBoundForm
{
    #region Fields

    /// <summary>
    /// Owns the tooltip and both image lists, so Dispose releases them together.
    /// </summary>
    private IContainer components;
    private Panel pnlBorder;
    /// <summary>
    /// The clock whose time the step buttons change and whose completed event ends a run.
    /// </summary>
    private ClockDisplayControl vscClock;
    private DraggablePanel btnTop;
    private DraggablePanel btnBottom;
    private DraggablePanel btnMiddle;
    private DraggablePanel btnRight;
    private DraggablePanel btnCenter;
    private DraggablePanel btnLeft;
    private DraggablePanel btnCursor;
    private DraggablePanel btnTransparent;
    private DraggablePanel btnCount;
    private DraggablePanel btnStart;
    private DraggablePanel btnClock;
    private DraggablePanel btnPin;
    private ToolTip ttpButtons;
    /// <summary>
    /// Load gives the step buttons index 0 or 1 from this list.
    /// </summary>
    private ImageList ilsGreen;
    /// <summary>
    /// Indexed by position: btnCursor switches between 0 and 2 for paused and running, and btnStart
    /// between 9 and 8 as count changes.
    /// </summary>
    private ImageList ilsYellow;
    private DraggablePanel btnMemo;
    private DraggablePanel btnExit;
    /// <summary>
    /// Last colour passed to SetDisplayColor; GetDisplayColor returns it.
    /// </summary>
    private DisplayColor _bcolor;
    /// <summary>
    /// True from the first successful start in CursorMouse until a reset or completion. While true,
    /// sh, sm and ss are kept, and a user close asks for confirmation.
    /// </summary>
    private bool start;
    /// <summary>
    /// Toggled by btnStart and passed to the completion dialog through SetOpenLogOnShow.
    /// </summary>
    private bool count;
    /// <summary>
    /// True while CursorMouse has started the timer and not paused it.
    /// </summary>
    private bool _editMode;
    /// <summary>
    /// Starting hours, minutes and seconds saved when a run begins. They stay 0 until the first
    /// run, and the completed handler loads them back into the clock.
    /// </summary>
    private int sh;
    private int sm;
    private int ss;

    #endregion

    #region Construction

    /// <summary>Initializes a new instance of the TimerForm class.</summary>
    public TimerForm()
    {
        //Instantiating form.
        InitializeComponent();
        //Controls.
        this.Text = EmbeddedStrings.LookupString(-896267719);
        this.ShowInTaskbar = false;
        // Lets the form's KeyDown see keys even when a child panel has focus.
        this.KeyPreview = true;
        this.ttpButtons.InitialDelay = 100;
        // All six step buttons share the MouseEventArgs overload of SelectEventTriggered, which
        // tells them apart by sender.
        this.btnLeft.AddDragCompleted(new MouseEventHandler(SelectEventTriggered));
        this.btnCenter.AddDragCompleted(new MouseEventHandler(SelectEventTriggered));
        this.btnRight.AddDragCompleted(new MouseEventHandler(SelectEventTriggered));
        this.btnMiddle.AddDragCompleted(new MouseEventHandler(SelectEventTriggered));
        this.btnBottom.AddDragCompleted(new MouseEventHandler(SelectEventTriggered));
        this.btnTop.AddDragCompleted(new MouseEventHandler(SelectEventTriggered));
        // The wiring follows the handler bodies, not the button names: btnExit pins the form
        // topmost, btnStart toggles count, btnClock moves the form to the screen origin,
        // btnTransparent centres it and btnPin right-aligns it.
        this.btnExit.AddDragCompleted(new MouseEventHandler(PinEventTriggered));
        this.btnCount.AddDragCompleted(new MouseEventHandler(CountEventTriggered));
        this.btnCursor.AddDragCompleted(new MouseEventHandler(CursorEventTriggered));
        this.btnTransparent.AddDragCompleted(new MouseEventHandler(LeftBottomEventTriggered));
        this.btnStart.AddDragCompleted(new MouseEventHandler(TransparentEventTriggered));
        this.btnClock.AddDragCompleted(new MouseEventHandler(ExitEventTriggered));
        this.btnMemo.AddDragCompleted(new MouseEventHandler(MemoEventTriggered));
        this.btnPin.AddDragCompleted(new MouseEventHandler(RightBottomEventTriggered));
        // An EventHandler delegate fits only the EventArgs overload of SelectEventTriggered, so
        // the clock's completed event runs the end-of-run handler, not the step handler.
        this.vscClock.AddCompleted(new EventHandler(SelectEventTriggered));
        //Events.
        this.Load += new EventHandler(Application_Load);
        this.KeyDown += new KeyEventHandler(Application_KeyDown);
        this.FormClosing += new FormClosingEventHandler(Application_FormClosing);
        this.start = false;
        this.count = false;
        _editMode = false;
        // Paints every child of pnlBorder, including the clock, with the panel's black background,
        // replacing the white the designer gave the buttons.
        foreach (Control c in this.pnlBorder.Controls) c.BackColor = this.pnlBorder.BackColor;
        // Goes through SetDisplayColor so _bcolor and the clock's colour stay in step.
        SetDisplayColor(DisplayColor.White);
    }

    /// <summary>
    /// Releases the unmanaged resources used by the Form and optionally releases the
    /// managed resources.
    /// </summary>
    /// <param name="disposing">
    /// true to release both managed and unmanaged resources; false to release only
    /// unmanaged resources.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        // components holds the tooltip and image lists; child controls are released through the
        // Controls collection by base.Dispose.
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    #endregion

    #region Initializations

    /// <summary>Required method for Designer support - do not modify.</summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(TimerForm));
        this.pnlBorder = new Panel();
        this.btnExit = new DraggablePanel();
        this.btnMemo = new DraggablePanel();
        this.btnPin = new DraggablePanel();
        this.btnTransparent = new DraggablePanel();
        this.btnClock = new DraggablePanel();
        this.btnStart = new DraggablePanel();
        this.btnCount = new DraggablePanel();
        this.btnCursor = new DraggablePanel();
        this.btnLeft = new DraggablePanel();
        this.btnCenter = new DraggablePanel();
        this.btnMiddle = new DraggablePanel();
        this.btnBottom = new DraggablePanel();
        this.btnRight = new DraggablePanel();
        this.btnTop = new DraggablePanel();
        this.vscClock = new ClockDisplayControl();
        this.ttpButtons = new ToolTip(this.components);
        this.ilsGreen = new ImageList(this.components);
        this.ilsYellow = new ImageList(this.components);
        this.pnlBorder.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBorder
        // 
        this.pnlBorder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right));
        this.pnlBorder.BackColor = Color.Black;
        this.pnlBorder.Controls.Add(this.btnExit);
        this.pnlBorder.Controls.Add(this.btnMemo);
        this.pnlBorder.Controls.Add(this.btnPin);
        this.pnlBorder.Controls.Add(this.btnTransparent);
        this.pnlBorder.Controls.Add(this.btnClock);
        this.pnlBorder.Controls.Add(this.btnStart);
        this.pnlBorder.Controls.Add(this.btnCount);
        this.pnlBorder.Controls.Add(this.btnCursor);
        this.pnlBorder.Controls.Add(this.btnLeft);
        this.pnlBorder.Controls.Add(this.btnCenter);
        this.pnlBorder.Controls.Add(this.btnMiddle);
        this.pnlBorder.Controls.Add(this.btnBottom);
        this.pnlBorder.Controls.Add(this.btnRight);
        this.pnlBorder.Controls.Add(this.btnTop);
        this.pnlBorder.Controls.Add(this.vscClock);
        this.pnlBorder.Location = new Point(0, 0);
        this.pnlBorder.Name = "pnlBorder";
        this.pnlBorder.Size = new Size(184, 108);
        this.pnlBorder.TabIndex = 0;
        // 
        // btnExit
        // 
        this.btnExit.BackColor = Color.White;
        this.btnExit.BackgroundImageLayout = ImageLayout.Center;
        this.btnExit.Location = new Point(160, 84);
        this.btnExit.Name = "btnExit";
        this.btnExit.Size = new Size(16, 16);
        this.btnExit.TabIndex = 14;
        this.ttpButtons.SetToolTip(this.btnExit, "종료(Q)");
        // 
        // btnMemo
        // 
        this.btnMemo.BackColor = Color.White;
        this.btnMemo.BackgroundImageLayout = ImageLayout.Center;
        this.btnMemo.Location = new Point(8, 84);
        this.btnMemo.Name = "btnMemo";
        this.btnMemo.Size = new Size(16, 16);
        this.btnMemo.TabIndex = 7;
        this.ttpButtons.SetToolTip(this.btnMemo, "메모(M)");
        // 
        // btnPin
        // 
        this.btnPin.BackColor = Color.White;
        this.btnPin.BackgroundImageLayout = ImageLayout.Center;
        this.btnPin.Location = new Point(140, 84);
        this.btnPin.Name = "btnPin";
        this.btnPin.Size = new Size(16, 16);
        this.btnPin.TabIndex = 13;
        this.ttpButtons.SetToolTip(this.btnPin, "항상 위(W)");
        // 
        // btnTransparent
        // 
        this.btnTransparent.BackColor = Color.White;
        this.btnTransparent.BackgroundImageLayout = ImageLayout.Center;
        this.btnTransparent.Location = new Point(120, 84);
        this.btnTransparent.Name = "btnTransparent";
        this.btnTransparent.Size = new Size(16, 16);
        this.btnTransparent.TabIndex = 12;
        this.ttpButtons.SetToolTip(this.btnTransparent, "투명모드(C)");
        // 
        // btnClock
        // 
        this.btnClock.BackColor = Color.White;
        this.btnClock.BackgroundImageLayout = ImageLayout.Center;
        this.btnClock.Location = new Point(100, 84);
        this.btnClock.Name = "btnClock";
        this.btnClock.Size = new Size(16, 16);
        this.btnClock.TabIndex = 11;
        this.ttpButtons.SetToolTip(this.btnClock, "시계모드(P)");
        // 
        // btnStart
        // 
        this.btnStart.BackColor = Color.White;
        this.btnStart.BackgroundImageLayout = ImageLayout.Center;
        this.btnStart.Location = new Point(76, 84);
        this.btnStart.Name = "btnStart";
        this.btnStart.Size = new Size(16, 16);
        this.btnStart.TabIndex = 10;
        this.ttpButtons.SetToolTip(this.btnStart, "편집모드(E)");
        // 
        // btnCount
        // 
        this.btnCount.BackColor = Color.White;
        this.btnCount.BackgroundImageLayout = ImageLayout.Center;
        this.btnCount.Location = new Point(52, 84);
        this.btnCount.Name = "btnCount";
        this.btnCount.Size = new Size(16, 16);
        this.btnCount.TabIndex = 9;
        this.ttpButtons.SetToolTip(this.btnCount, "카운트모드(S)");
        // 
        // btnCursor
        // 
        this.btnCursor.BackColor = Color.White;
        this.btnCursor.BackgroundImageLayout = ImageLayout.Center;
        this.btnCursor.Location = new Point(31, 84);
        this.btnCursor.Name = "btnCursor";
        this.btnCursor.Size = new Size(16, 16);
        this.btnCursor.TabIndex = 8;
        this.ttpButtons.SetToolTip(this.btnCursor, "커서모드(H)");
        // 
        // btnLeft
        // 
        this.btnLeft.BackColor = Color.White;
        this.btnLeft.BackgroundImageLayout = ImageLayout.Center;
        this.btnLeft.Location = new Point(155, 56);
        this.btnLeft.Name = "btnLeft";
        this.btnLeft.Size = new Size(16, 16);
        this.btnLeft.TabIndex = 6;
        this.ttpButtons.SetToolTip(this.btnLeft, "왼쪽(←)");
        // 
        // btnCenter
        // 
        this.btnCenter.BackColor = Color.White;
        this.btnCenter.BackgroundImageLayout = ImageLayout.Center;
        this.btnCenter.Location = new Point(135, 56);
        this.btnCenter.Name = "btnCenter";
        this.btnCenter.Size = new Size(16, 16);
        this.btnCenter.TabIndex = 5;
        this.ttpButtons.SetToolTip(this.btnCenter, "가운데(↕)");
        // 
        // btnMiddle
        // 
        this.btnMiddle.BackColor = Color.White;
        this.btnMiddle.BackgroundImageLayout = ImageLayout.Center;
        this.btnMiddle.Location = new Point(94, 56);
        this.btnMiddle.Name = "btnMiddle";
        this.btnMiddle.Size = new Size(16, 16);
        this.btnMiddle.TabIndex = 4;
        this.ttpButtons.SetToolTip(this.btnMiddle, "중블(I)");
        // 
        // btnBottom
        // 
        this.btnBottom.BackColor = Color.White;
        this.btnBottom.BackgroundImageLayout = ImageLayout.Center;
        this.btnBottom.Location = new Point(74, 56);
        this.btnBottom.Name = "btnBottom";
        this.btnBottom.Size = new Size(16, 16);
        this.btnBottom.TabIndex = 3;
        this.ttpButtons.SetToolTip(this.btnBottom, "아래(D)");
        // 
        // btnRight
        // 
        this.btnRight.BackColor = Color.White;
        this.btnRight.BackgroundImageLayout = ImageLayout.Center;
        this.btnRight.Location = new Point(33, 56);
        this.btnRight.Name = "btnRight";
        this.btnRight.Size = new Size(16, 16);
        this.btnRight.TabIndex = 2;
        this.ttpButtons.SetToolTip(this.btnRight, "오른쪽(→)");
        // 
        // btnTop
        // 
        this.btnTop.BackColor = Color.White;
        this.btnTop.BackgroundImageLayout = ImageLayout.Center;
        this.btnTop.Location = new Point(13, 56);
        this.btnTop.Name = "btnTop";
        this.btnTop.Size = new Size(16, 16);
        this.btnTop.TabIndex = 1;
        this.ttpButtons.SetToolTip(this.btnTop, "위(U)");
        // 
        // vscClock
        // 
        this.vscClock.Location = new Point(4, 8);
        this.vscClock.Name = "vscClock";
        this.vscClock.Size = new Size(176, 45);
        this.vscClock.TabIndex = 0;
        this.vscClock.SetMode(ClockMode.DigitalMode);
        // 
        // ilsGreen
        // 
        this.ilsGreen.ImageStream = ((ImageListStreamer)(resources.GetObject("ilsGreen.ImageStream")));
        this.ilsGreen.TransparentColor = System.Drawing.Color.Transparent;
        this.ilsGreen.Images.SetKeyName(0, "BtnDigitalMode.png");
        this.ilsGreen.Images.SetKeyName(1, "BtnAnalogMode.png");
        // 
        // ilsYellow
        // 
        this.ilsYellow.ImageStream = ((ImageListStreamer)(resources.GetObject("ilsYellow.ImageStream")));
        this.ilsYellow.TransparentColor = System.Drawing.Color.Transparent;
        this.ilsYellow.Images.SetKeyName(0, "BtnRun.png");
        this.ilsYellow.Images.SetKeyName(1, "BtnStop.png");
        this.ilsYellow.Images.SetKeyName(2, "BtnGoUp.png");
        this.ilsYellow.Images.SetKeyName(3, "BtnGoDown.png");
        this.ilsYellow.Images.SetKeyName(4, "BtnGoNormal.png");
        this.ilsYellow.Images.SetKeyName(5, "BtnGoLeft.png");
        this.ilsYellow.Images.SetKeyName(6, "BtnGoCenter.png");
        this.ilsYellow.Images.SetKeyName(7, "BtnGoRight.png");
        this.ilsYellow.Images.SetKeyName(8, "BtnPushNormal.png");
        this.ilsYellow.Images.SetKeyName(9, "BtnPushFixed.png");
        // 
        // TimerForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(184, 108);
        this.Controls.Add(this.pnlBorder);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Form1";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "systemtime";
        this.pnlBorder.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    #region Definitions

    internal DisplayColor GetDisplayColor()
    {
        return this._bcolor;
    }

    /// <summary>
    /// Stores the colour and forwards it to the clock, so GetDisplayColor reports what the clock
    /// shows.
    /// </summary>
    internal void SetDisplayColor(DisplayColor color)
    {
        this._bcolor = color;
        vscClock.SetColor(this._bcolor);
    }

    #endregion

    #region Event Procedures

    /// <summary>
    /// Opens the date dialog through the parameterless LeftBottomEventTriggered overload; the E key
    /// reaches the same code only while btnMemo is visible.
    /// </summary>
    private void MemoEventTriggered(object sender, MouseEventArgs e)
    {
        try
        {
            // Like most handlers here, it shows a wait cursor and reports any exception through
            // AppUtilities.ShowError instead of letting it escape the event. It restores the
            // default cursor in finally.
            this.Cursor = Cursors.WaitCursor;
            LeftBottomEventTriggered();
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Starts, pauses or resumes the run through CursorMouse, the same path the P key takes.
    /// </summary>
    private void CursorEventTriggered(object sender, MouseEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            CursorMouse();
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Delegates to the parameterless CountEventTriggered, which the S key also calls.
    /// </summary>
    private void CountEventTriggered(object sender, MouseEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            CountEventTriggered();
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void TransparentEventTriggered(object sender, MouseEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Toggle: with count false, it becomes true and shows image 8 and the second tooltip;
            // with count true, it returns to image 9 and the designer's tooltip.
            if (this.count)
            {
                this.count = false;
                this.btnStart.BackgroundImage = this.ilsYellow.Images[9];
                this.ttpButtons.SetToolTip(this.btnStart, "편집모드(E)");
            }
            else
            {
                this.count = true;
                this.btnStart.BackgroundImage = this.ilsYellow.Images[8];
                this.ttpButtons.SetToolTip(this.btnStart, "고정모드(C)");
            }
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void ExitEventTriggered(object sender, MouseEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Moves the form's top-left corner to screen coordinates (0,0).
            Point pntPoint = new Point(0, 0);
            this.Location = pntPoint;
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void LeftBottomEventTriggered(object sender, MouseEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Passes the form's outer size so the helper can return the top-left point that
            // centres this window.
            Point pntPoint = AppUtilities.CenterScreenPoint(Size.Width, Size.Height);
            this.Location = pntPoint;
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void RightBottomEventTriggered(object sender, MouseEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            Point pntPoint = AppUtilities.RightAlignedPoint(Size.Width, Size.Height, 0);
            this.Location = pntPoint;
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void PinEventTriggered(object sender, MouseEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Only ever set to true; nothing in this form clears it.
            this.TopMost = true;
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void Application_Load(object sender, EventArgs e)
    {
        // Skips image setup when the form is hosted by the designer.
        if (this.DesignMode) return;
        try
        {
            //Begin.
            this.Cursor = Cursors.WaitCursor;
            //Push buttons.
            this.btnTop.BackgroundImage = this.ilsGreen.Images[0];
            // Index 0 goes to the advance buttons (top, bottom, center) and index 1 to the retreat
            // buttons (right, middle, left), matching how SelectEventTriggered treats each one.
            this.btnBottom.BackgroundImage = this.ilsGreen.Images[0];
            this.btnRight.BackgroundImage = this.ilsGreen.Images[1];
            this.btnMiddle.BackgroundImage = this.ilsGreen.Images[1];
            this.btnCenter.BackgroundImage = this.ilsGreen.Images[0];
            this.btnLeft.BackgroundImage = this.ilsGreen.Images[1];
            //Mode buttons.
            this.btnMemo.BackgroundImage = this.ilsYellow.Images[3];
            // btnCursor starts on image 0, the not-running image that CursorMouse and the resets
            // also use. btnStart starts on 9, matching count being false.
            this.btnCursor.BackgroundImage = this.ilsYellow.Images[0];
            this.btnCount.BackgroundImage = this.ilsYellow.Images[1];
            this.btnStart.BackgroundImage = this.ilsYellow.Images[9];
            this.btnTransparent.BackgroundImage = this.ilsYellow.Images[5];
            this.btnClock.BackgroundImage = this.ilsYellow.Images[6];
            this.btnPin.BackgroundImage = this.ilsYellow.Images[7];
            this.btnExit.BackgroundImage = this.ilsYellow.Images[4];
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void Application_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            switch (e.KeyCode)
            {
                case Keys.E:
                    // btnMemo is hidden while a run is active, so E opens the date dialog only
                    // while the clock is editable.
                    if (this.btnMemo.Visible) LeftBottomEventTriggered();
                    break;
                case Keys.P:
                    CursorMouse();
                    break;
                case Keys.S:
                    CountEventTriggered();
                    break;
            }
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void Application_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Only a user-initiated close during a run prompts; other close reasons, or no active run,
        // proceed.
        if (e.CloseReason == CloseReason.UserClosing && this.start)
        {
            string message = string.Empty;
            message += EmbeddedStrings.LookupString(-896161078);
            message += EmbeddedStrings.LookupString(-896242435);
            // Choosing Cancel keeps the form open by setting e.Cancel.
            if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, message)) e.Cancel = true;
        }
    }

    private void SelectEventTriggered(object sender, MouseEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            DraggablePanel button = (DraggablePanel)sender;
            // These defaults would advance hours if the sender were none of the six buttons.
            DigitPosition position = DigitPosition.Hours;
            bool retreat = false;
            // Each button maps to one unit and direction: top, bottom and center advance hours,
            // minutes and seconds; right, middle and left retreat them. For example, btnMiddle
            // sets Minutes with retreat true, so RetreatUnit(Minutes) runs.
            if (button == this.btnTop)
            {
                position = DigitPosition.Hours;
            }
            if (button == this.btnRight)
            {
                position = DigitPosition.Hours;
                retreat = true;
            }
            if (button == this.btnBottom)
            {
                position = DigitPosition.Minutes;
            }
            if (button == this.btnMiddle)
            {
                position = DigitPosition.Minutes;
                retreat = true;
            }
            if (button == this.btnCenter)
            {
                position = DigitPosition.Seconds;
            }
            if (button == this.btnLeft)
            {
                position = DigitPosition.Seconds;
                retreat = true;
            }
            if (retreat) this.vscClock.RetreatUnit(position);
            else this.vscClock.AdvanceUnit(position);
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Runs on the clock's completed event: it ends the run, restores the edit buttons, reports the
    /// saved starting time and loads it back.
    /// </summary>
    private void SelectEventTriggered(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Both flags are cleared first, so the next CursorMouse treats the press as a fresh
            // run and re-reads the clock.
            this._editMode = false;
            this.start = false;
            this.btnCursor.BackgroundImage = this.ilsYellow.Images[0];
            SetEditButtonsVisible(true);
            MessageDialog2 dialog = new MessageDialog2();
            using (dialog)
            {
                dialog.SetOpenLogOnShow(this.count);
                string message = string.Empty;
                message += EmbeddedStrings.LookupString(-896161125);
                message += EmbeddedStrings.LookupString(-896211177);
                // Each saved value uses the same looked-up format string, and the parts are joined
                // by the same separator.
                message += this.sh.ToString(EmbeddedStrings.LookupString(-896207111));
                message += EmbeddedStrings.LookupString(-896143852);
                message += this.sm.ToString(EmbeddedStrings.LookupString(-896207111));
                message += EmbeddedStrings.LookupString(-896143852);
                message += this.ss.ToString(EmbeddedStrings.LookupString(-896207111));
                message += EmbeddedStrings.LookupString(-896161138);
                dialog.SetMessageText(message);
                dialog.ShowDialog();
            }
            // Restores the starting values after the dialog closes, so pressing btnCursor or P
            // runs the same time again; before any run they are all 0.
            this.vscClock.SetTime(this.sh, this.sm, this.ss);
        }
        catch (Exception exp)
        {
            AppUtilities.ShowError(this, exp);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Shows or hides btnMemo and the six step buttons together; the mode buttons stay visible.
    /// </summary>
    private void SetEditButtonsVisible(bool visible)
    {
        this.btnMemo.Visible = visible;
        this.btnTop.Visible = visible;
        this.btnBottom.Visible = visible;
        this.btnRight.Visible = visible;
        this.btnMiddle.Visible = visible;
        this.btnCenter.Visible = visible;
        this.btnLeft.Visible = visible;
    }

    private void LeftBottomEventTriggered()
    {
        DateFilterForm dialog = new DateFilterForm();
        using (dialog)
        {
            // Cancel leaves the clock untouched; the using block disposes the dialog on either
            // path.
            if (DialogResult.Cancel == dialog.ShowDialog(this)) return;
            DateTime selected = dialog.GetSelectedDate();
            // Only the time of day of the chosen DateTime reaches the clock.
            this.vscClock.SetTime(selected.Hour, selected.Minute, selected.Second);
        }
    }

    /// <summary>
    /// Toggle on the two flags. With no run begun, it reads the clock, refuses an all-zero time,
    /// saves the values, hides the edit buttons, sets start and starts the timer. Paused mid-run,
    /// it restarts without saving again. Running, it pauses. Example: at 0:01:30, the first press
    /// saves sm=1 and ss=30 and runs, the second pauses, and the third resumes without overwriting
    /// them.
    /// </summary>
    private void CursorMouse()
    {
        if (this._editMode)
        {
            if (this.start)
            {
                this.vscClock.SetTimerEnabled(false);
                this._editMode = false;
                this.btnCursor.BackgroundImage = this.ilsYellow.Images[0];
            }
            else
            {
                return;
            }
        }
        else
        {
            if (!this.start)
            {
                int hours = this.vscClock.GetHours();
                int minutes = this.vscClock.GetMinutes();
                int seconds = this.vscClock.GetSeconds();
                if (hours == 0 && minutes == 0 && seconds == 0)
                {
                    AppUtilities.ShowInfo(this, EmbeddedStrings.LookupString(-896160921));
                    return;
                }
                this.sh = this.vscClock.GetHours();
                this.sm = this.vscClock.GetMinutes();
                this.ss = this.vscClock.GetSeconds();
                SetEditButtonsVisible(false);
                this.start = true;
            }
            // Reached for both a new run and a resume; image 2 marks running.
            this.vscClock.StartTimer();
            this._editMode = true;
            this.btnCursor.BackgroundImage = this.ilsYellow.Images[2];
        }
    }

    /// <summary>
    /// Resets the run by clearing both flags and showing the edit buttons, so the next CursorMouse
    /// saves new starting values. sh, sm and ss keep their old values until then.
    /// </summary>
    private void CountEventTriggered()
    {
        this.start = false;
        this._editMode = false;
        this.vscClock.SetTimerEnabled(true);
        SetEditButtonsVisible(true);
        this.btnCursor.BackgroundImage = this.ilsYellow.Images[0];
    }

    #endregion

}
