/*
 * Hosts a multiline text box inside a user control whose background and optional one-pixel frame
 * are drawn in OnPaint, with a context menu for copy, select-all, printing and saving as. The
 * constructor must run InitializeComponent first, then sizes and docks the four border panels,
 * applies colors, configures the text box and wires handlers. The tab width is held in tabLength
 * and reaches the native text box through SetEditorTabStops, both when the text box handle is
 * created and whenever TabLength is set. The saving, saved and printRequested delegates are
 * changed by compare-exchange loops and invoked from the menu click handlers. ReadOnly changes on
 * the text box show or hide most menu entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed partial class EditorControl : UserControl
{
    /// <summary>
    /// Each border color starts empty; the constructor passes SlateGray through the setters, which
    /// also turn Color.Empty into Black.
    /// </summary>
    private Color topBorderColor = Color.Empty;
    private Color leftBorderColor = Color.Empty;
    private Color rightBorderColor = Color.Empty;
    private Color bottomBorderColor = Color.Empty;
    /// <summary>
    /// Starts false, so the constructor's SetBordersVisible(false) leaves Padding at the 1 it sets
    /// earlier and only hides the panels.
    /// </summary>
    private bool bordersVisible = false;
    /// <summary>
    /// Tab width in characters; SetEditorTabStops receives it multiplied by 4 to convert it to
    /// dialog units.
    /// </summary>
    private int tabLength;
    /// <summary>
    /// Cached copy of textBox.ReadOnly; IsReadOnly refreshes it from the text box before returning
    /// it.
    /// </summary>
    private bool isReadOnly = false;
    /// <summary>
    /// Passed to the save dialog as the suggested name.
    /// </summary>
    private string defaultFileName = null;
    /// <summary>
    /// Backing delegate for the saving notification; it is changed only through AddSaving and
    /// RemoveSaving and invoked before the save dialog opens.
    /// </summary>
    private EventHandler saving = null;
    private EventHandler saved = null;
    private EventHandler printRequested = null;
    /// <summary>
    /// The int array is marshalled as a pointer to its first element, which is the form the
    /// tab-stop message reads from lParam.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern IntPtr SendMessage(IntPtr wnd, int msg, int param, int[] lp);

    public EditorControl()
    {
        // ResizeRedraw repaints the whole client area on every resize, so PaintBorders redraws the
        // right and bottom lines at their new coordinates.
        SetStyle(ControlStyles.ResizeRedraw,
            true);
        // Must come first: the following lines use the panels and the text box that it creates.
        InitializeComponent();

        BackColor = Color.White;
        textBox.BackColor = Color.White;
        Padding = new Padding(1);

        // The panels are made one pixel thick before they are docked to the four edges.
        topBorderPanel.Height = 1;
        leftBorderPanel.Width = 1;
        rightBorderPanel.Width = 1;
        bottomBorderPanel.Height = 1;

        bottomBorderPanel.Dock = DockStyle.Bottom;
        rightBorderPanel.Dock = DockStyle.Right;
        topBorderPanel.Dock = DockStyle.Top;
        leftBorderPanel.Dock = DockStyle.Left;

        SetTopBorderColor(Color.SlateGray);
        SetLeftBorderColor(Color.SlateGray);
        SetRightBorderColor(Color.SlateGray);
        SetBottomBorderColor(Color.SlateGray);

        // Because bordersVisible is already false, this call only hides the four panels.
        SetBordersVisible(false);

        // This value is not sent to the text box here; textBox_HandleCreated applies it once the
        // native window exists.
        tabLength = 4;

        // textBox->ReadOnly
        isReadOnly = textBox.ReadOnly;
        // Fill docking places the text box inside the control's Padding, leaving a ring of the
        // control's own background around it.
        textBox.Dock = DockStyle.Fill;
        textBox.AcceptsTab = true;
        textBox.BorderStyle = BorderStyle.None;
        textBox.HideSelection = false;
        textBox.Multiline = true;
        textBox.ScrollBars = ScrollBars.Both;
        // Turning shortcuts off also removes the text box's built-in shortcut keys and its default
        // context menu.
        textBox.ShortcutsEnabled = false;

        // Event handlers
        BackColorChanged += EditorControl_BackColorChanged;
        // Tab stops belong to the native window, so they are sent again each time the text box
        // handle is created.
        textBox.HandleCreated += textBox_HandleCreated;
        // Attaches the menu click handlers once and assigns the item images from imageList.
        InitControls();
        InitIcons();
        // From here on, any ReadOnly change on the text box shows or hides the edit-related menu
        // items.
        textBox.ReadOnlyChanged += textBox_ReadOnlyChanged;

        // Font
        textBox.Font = new Font(EmbeddedStrings.LookupString(-896220833), 10);

        // Hide the print item
        contextMenu.Items.Remove(printMenuItem);
        // Besides being removed from the menu, the item is also hidden and disabled, so its click
        // handler cannot be reached through the UI.
        printMenuItem.Visible = false;
        printMenuItem.Enabled = false;

        // Callers can replace this initial suggestion with SetDefaultFileName.
        defaultFileName = ThemeCatalog.ProtocolName;
    }


    /// <summary>
    /// Gives callers in the same assembly direct access to the inner text box, including its
    /// ReadOnly and Text.
    /// </summary>
    internal UndoTextBox2 GetEditor()
    {
        return this.textBox;
    }


    /// Top border color getter
    public Color GetTopBorderColor()
    {
        return this.topBorderColor;
    }
    /// Top border color setter
    public void SetTopBorderColor(Color value)
    {
        // Color.Empty is mapped to Black, so both the field and the panel always hold a concrete
        // color; the other three setters follow the same rule.
        if (Color.Empty == value)
        {
            this.topBorderColor = Color.Black;
        }
        else
        {
            this.topBorderColor = value;
        }
        topBorderPanel.BackColor = topBorderColor;
    }

    /// Left border color getter
    public Color GetLeftBorderColor()
    {
        return this.leftBorderColor;
    }

    /// Left border color setter
    public void SetLeftBorderColor(Color value)
    {
        if (Color.Empty == value)
        {
            this.leftBorderColor = Color.Black;
        }
        else
        {
            this.leftBorderColor = value;
        }
        leftBorderPanel.BackColor = leftBorderColor;
    }

    public Color GetRightBorderColor()
    {
        return this.rightBorderColor;
    }
    public void SetRightBorderColor(Color value)
    {
        if (Color.Empty == value)
        {
            this.rightBorderColor = Color.Black;
        }
        else
        {
            this.rightBorderColor = value;
        }
        rightBorderPanel.BackColor = rightBorderColor;
    }

    public Color GetBottomBorderColor()
    {
        return this.bottomBorderColor;
    }
    public void SetBottomBorderColor(Color value)
    {
        if (Color.Empty == value)
        {
            this.bottomBorderColor = Color.Black;
        }
        else
        {
            this.bottomBorderColor = value;
        }
        bottomBorderPanel.BackColor = bottomBorderColor;
    }

    public bool GetBordersVisible()
    {
        return bordersVisible;
    }
    /// <summary>
    /// Padding is 2 when borders are visible and 1 when they are hidden; for example, enabling
    /// borders on a 100x50 control leaves a 96x46 area for the text box.
    /// </summary>
    public void SetBordersVisible(bool value)
    {
        if (value != this.bordersVisible)
        {
            this.bordersVisible = value;
            if (bordersVisible)
            {
                Padding = new Padding(2);
            }
            else
            {
                Padding = new Padding(1);
            }
            // The repaint is requested only when the value actually changes.
            Invalidate();
        }

        // The panels are hidden for either value, so a visible frame comes only from the lines
        // that PaintBorders draws.
        bottomBorderPanel.Visible = false;
        rightBorderPanel.Visible = false;
        topBorderPanel.Visible = false;
        leftBorderPanel.Visible = false;
    }


    /// Getter of the number of the spaces in tab character
    public int GetTabLength()
    {
        return this.tabLength;
    }
    /// <summary>
    /// These designer attributes belong to TabLength, which has only a setter; reads go through
    /// GetTabLength.
    /// </summary>
    [Localizable(true)]
    [
    Description("タブ文字のスペース文字数を取得または設定します。")]
    [Category("Appearance")]
    [DefaultValue(4)]
    /// Setter of the number of the spaces in tab character
    public int TabLength
    {
        set
        {
            // Only 2 to 16 inclusive is accepted; for example, 1 or 17 throws, and tabLength keeps
            // its previous value.
            if (value < 2
                    || 16 < value)
            {
                string message = string.Format(EmbeddedStrings.LookupString(-896143002),
                    value);
                throw new ArgumentException(message);
            }
            this.tabLength = value;
            // For example, a tab width of 8 sends 32 dialog units; reading textBox.Handle inside
            // that call creates the handle if it does not yet exist.
            SetEditorTabStops(tabLength * 4);
        }
    }


    public bool IsReadOnly()
    {
        // Re-reading textBox.ReadOnly picks up changes made directly on the text box, for example
        // through GetEditor.
        this.isReadOnly = textBox.ReadOnly;
        return this.isReadOnly;
    }
    public void SetReadOnly(bool value)
    {
        // Assigning textBox.ReadOnly raises ReadOnlyChanged, which updates the menu items through
        // textBox_ReadOnlyChanged.
        if (value != this.isReadOnly)
        {
            this.isReadOnly = value;
            textBox.ReadOnly = this.isReadOnly;
        }
    }

    public string GetDefaultFileName()
    {
        return this.defaultFileName;
    }
    public void SetDefaultFileName(string value)
    {
        this.defaultFileName = value;
    }


    /// <summary>
    /// Combines the handler into a snapshot of the field and swaps it in only if the field still
    /// holds that snapshot; if another thread changed it first, the loop retries with the newer
    /// value.
    /// </summary>
    internal void AddSaving(EventHandler value)
    {
        EventHandler eventHandler = this.saving;
        while (true)
        {
            EventHandler original = eventHandler;
            EventHandler combined = (EventHandler)Delegate.Combine(original,
                value);
            eventHandler = System.Threading.Interlocked.CompareExchange(
                ref this.saving,
                combined,
                original);
            if (eventHandler == original)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Delegate.Remove returns the list unchanged when the handler is absent, and null when it
    /// removes the last handler; the compare-exchange retry works as in AddSaving.
    /// </summary>
    internal void RemoveSaving(EventHandler value)
    {
        EventHandler eventHandler = this.saving;
        while (true)
        {
            EventHandler original = eventHandler;
            EventHandler combined = (EventHandler)Delegate.Remove(original,
                value);
            eventHandler = System.Threading.Interlocked.CompareExchange(
                ref this.saving,
                combined,
                original);
            if (eventHandler == original)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Same lock-free combine-and-retry pattern as AddSaving, applied to the saved delegate.
    /// </summary>
    internal void AddSaved(EventHandler value)
    {
        EventHandler eventHandler = this.saved;
        while (true)
        {
            EventHandler original = eventHandler;
            EventHandler combined = (EventHandler)Delegate.Combine(original,
                value);
            eventHandler = System.Threading.Interlocked.CompareExchange(
                ref this.saved,
                combined,
                original);
            if (eventHandler == original)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Same lock-free remove-and-retry pattern as RemoveSaving, applied to the saved delegate.
    /// </summary>
    internal void RemoveSaved(EventHandler value)
    {
        EventHandler eventHandler = this.saved;
        while (true)
        {
            EventHandler original = eventHandler;
            EventHandler combined = (EventHandler)Delegate.Remove(original,
                value);
            eventHandler = System.Threading.Interlocked.CompareExchange(
                ref this.saved,
                combined,
                original);
            if (eventHandler == original)
            {
                break;
            }
        }
    }


    /// <summary>
    /// The control paints only its background and frame lines; the text box draws its own area.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        PaintBorders(e);
    }


    /// Event handler for BackColorChanged
    private void EditorControl_BackColorChanged(object sender,
        EventArgs e)
    {
        // If the text box rejects the color, the control takes the text box's color back. That
        // raises this handler again, and the text box then accepts its own color, so the recursion
        // ends.
        try
        {
            textBox.BackColor = this.BackColor;
        }
        catch
        {
            this.BackColor = textBox.BackColor;
        }
    }

    /// Event handler for textBox.HandleCreated
    private void textBox_HandleCreated(object sender,
        EventArgs e)
    {
        // Skipped in the designer, so no native message is sent at design time.
        if (this.DesignMode)
        {
            return;
        }

        SetEditorTabStops(this.tabLength * 4);
    }


    private void PaintBorders(PaintEventArgs e)
    {
        // A zero or negative client size, such as a minimized control, paints nothing.
        Rectangle rect = this.ClientRectangle;
        if (rect.Width <= 0
                || rect.Height <= 0)
        {
            return;
        }

        Graphics g = e.Graphics;
        int left = rect.X;
        int top = rect.Y;
        int width = rect.Width;
        int height = rect.Height;

        // The last pixel inside the client area; for a 100x50 client, the right line is drawn at
        // x=99 and the bottom line at y=49.
        int right = width - 1;
        int bottom = height - 1;

        // Filling the whole client area first covers the padding ring around the text box.
        using (Brush brush = new SolidBrush(
                this.BackColor))
        {
            g.FillRectangle(brush,
                rect);
        }

        // Each side is drawn with its own color, so the four setters can give the edges different
        // colors.
        if (GetBordersVisible())
        {
            using (Pen pen = new Pen( // 左
                    this.leftBorderColor))
            {
                g.DrawLine(pen,
                    left, top,
                    left, bottom);
            }
            using (Pen pen = new Pen( // 上
                    this.topBorderColor))
            {
                g.DrawLine(pen,
                    left, top,
                    right, top);
            }
            using (Pen pen = new Pen( // 右
                    this.rightBorderColor))
            {
                g.DrawLine(pen,
                    right, top,
                    right, bottom);
            }
            using (Pen pen = new Pen( // 下
                    this.bottomBorderColor))
            {
                g.DrawLine(pen,
                    left, bottom,
                    right, bottom);
            }
        }
    }


    internal void SetEditorTabStops(int value)
    {
        // Reading Handle forces creation of the native text box window if it does not exist yet.
        IntPtr handle = textBox.Handle;
        const int WM_SETTABSTOPS = 203;
        // With a count of 1, the single value sets equal spacing for every tab stop.
        const int COUNT = 1;
        int[] intArray = new int[1];
        intArray[0] = value;

        SendMessage(handle,
            WM_SETTABSTOPS,
            COUNT,
            intArray);
    }


    /// <summary>
    /// Same lock-free combine-and-retry pattern as AddSaving, applied to the printRequested
    /// delegate.
    /// </summary>
    internal void AddPrintRequested(EventHandler value)
    {
        EventHandler eventHandler = this.printRequested;
        while (true)
        {
            EventHandler original = eventHandler;
            EventHandler combined = (EventHandler)Delegate.Combine(original,
                value);
            eventHandler = System.Threading.Interlocked.CompareExchange(
                ref this.printRequested,
                combined,
                original);
            if (eventHandler == original)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Same lock-free remove-and-retry pattern as RemoveSaving, applied to the printRequested
    /// delegate.
    /// </summary>
    internal void RemovePrintRequested(EventHandler value)
    {
        EventHandler eventHandler = this.printRequested;
        while (true)
        {
            EventHandler original = eventHandler;
            EventHandler combined = (EventHandler)Delegate.Remove(original,
                value);
            eventHandler = System.Threading.Interlocked.CompareExchange(
                ref this.printRequested,
                combined,
                original);
            if (eventHandler == original)
            {
                break;
            }
        }
    }


    /// contextMenu.Opening
    private void contextMenu_Opening(object sender,
        CancelEventArgs e)
    {
    }

    /// copyMenuItem.Click
    private void copyMenuItem_Click(object sender,
        EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Clipboard.SetText throws on an empty string, so an empty selection leaves the
            // clipboard unchanged.
            if (0 < textBox.SelectedText.Length)
            {
                Clipboard.SetText(textBox.SelectedText);
            }
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this,
                exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// selectAllMenuItem.Click
    private void selectAllMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Any exception from the selection is shown through ShowError, and the finally block
            // always restores the cursor.
            textBox.SelectAll();
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this,
                exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// printMenuItem.Click
    private void printMenuItem_Click(object sender,
        EventArgs e)
    {
        try
        {
            // Raised only when someone has subscribed; exceptions from subscribers are shown to
            // the user instead of being propagated.
            if (printRequested != null)
            {
                printRequested(this,
                    e);
            }
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this,
                exc);
        }
    }

    /// saveAsMenuItem.Click
    private void saveAsMenuItem_Click(object sender,
        EventArgs e)
    {
        // saving is raised before the dialog opens, and saved is raised in finally. So saved
        // follows a cancel, a write error or a throwing saving handler as well as a successful
        // write.
        try
        {
            if (saving != null)
            {
                saving(this,
                    e);
            }

            this.Cursor = Cursors.WaitCursor;

            // The text is read before the dialog opens, so the file receives the content as it was
            // when the save began.
            string text = textBox.Text;
            string fileName = defaultFileName;
            string path = AppUtilities.ShowSaveFileDialog(fileName,
                this);
            // An empty path is treated as a cancel; returning here still runs the finally block,
            // which raises saved.
            if (path.Length == 0)
            {
                return;
            }
            // The text overwrites the file, so choosing an existing file replaces its content.
            // Code page 932 is Shift-JIS; characters it cannot encode are written as replacement
            // characters.
            File.WriteAllText(path,
                text,
                Encoding.GetEncoding(932));
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this,
                exc);
        }
        finally
        {
            // The cursor is restored before saved is raised.
            this.Cursor = Cursors.Default;
            if (saved != null)
            {
                saved(this,
                    e);
            }
        }
    }

    /// textBox.ReadOnlyChanged event handler
    private void textBox_ReadOnlyChanged(object sender,
        EventArgs e)
    {
        // Calling IsReadOnly also refreshes the cached flag. Copy, select all, save as and the
        // print separator are left unchanged, and the size and charset subitems are hidden
        // together with their parents.
        bool visible = !IsReadOnly();
        editMenuItem1.Visible = visible;
        editMenuItem2.Visible = visible;
        editSeparator.Visible = visible;
        editMenuItem3.Visible = visible;
        editMenuItem4.Visible = visible;
        viewSeparator.Visible = visible;
        formatMenuItem.Visible = visible;
        charsetMenuItem.Visible = visible;
        eolMenuItem.Visible = visible;
        eolMenuItem1.Visible = visible;
        eolMenuItem2.Visible = visible;
        eolMenuItem3.Visible = visible;
        languageMenuItem.Visible = visible;
        searchMenuItem.Visible = visible;
        searchSeparator.Visible = visible;
        searchMenuItem1.Visible = visible;
        searchMenuItem2.Visible = visible;
        searchMenuItem3.Visible = visible;
        searchItemSeparator.Visible = visible;
        editMenuItem1.Enabled = visible;
        editMenuItem2.Enabled = visible;
        editMenuItem3.Enabled = visible;
        editMenuItem4.Enabled = visible;
        formatMenuItem.Enabled = visible;
        charsetMenuItem.Enabled = visible;
        eolMenuItem.Enabled = visible;
        eolMenuItem1.Enabled = visible;
        eolMenuItem2.Enabled = visible;
        eolMenuItem3.Enabled = visible;
        languageMenuItem.Enabled = visible;
        searchMenuItem.Enabled = visible;
        searchMenuItem1.Enabled = visible;
        searchMenuItem2.Enabled = visible;
        searchMenuItem3.Enabled = visible;
    }

    internal void ApplyConfig(FormattingToolStrip config)
    {
        // Replaces the font set in the constructor with the one supplied by the configuration.
        textBox.Font = config.GetFont();
    }

    private void InitControls()
    {
        // Called once from the constructor; a second call would attach every handler twice.
        contextMenu.Opening += contextMenu_Opening;
        copyMenuItem.Click += copyMenuItem_Click;
        selectAllMenuItem.Click += selectAllMenuItem_Click;
        printMenuItem.Click += printMenuItem_Click;
        saveAsMenuItem.Click += saveAsMenuItem_Click;
    }

    private void InitIcons()
    {
        // Images are looked up by the keys given in InitializeComponent; when a key appears twice,
        // the lookup returns the first image with that key.
        this.editMenuItem1.Image
            = imageList.Images["001_009.png"];
        this.editMenuItem2.Image
            = imageList.Images["001_010.png"];
        this.editMenuItem3.Image
            = imageList.Images["001_028.png"];
        this.copyMenuItem.Image
            = imageList.Images["001_011.png"];
        this.editMenuItem4.Image
            = imageList.Images["001_007.png"];
        this.formatMenuItem.Image
            = imageList.Images["002_083.png"];
        this.charsetMenuItem.Image
            = imageList.Images["002_082.png"];
        this.eolMenuItem.Image
            = imageList.Images["001_022.png"];
        this.eolMenuItem1.Image
            = imageList.Images["002_031.png"];
        this.eolMenuItem2.Image
            = imageList.Images["002_022.png"];
        this.eolMenuItem3.Image
            = imageList.Images["002_010.png"];
        this.searchMenuItem.Image
            = imageList.Images["002_076.png"];
        this.searchMenuItem1.Image
            = imageList.Images["002_145.png"];
        this.searchMenuItem2.Image
            = imageList.Images["002_077.png"];
        this.languageMenuItem.Image
            = imageList.Images["002_100.png"];
        this.printMenuItem.Image
            = imageList.Images["001_015.png"];
        this.formatMenuItem1.Image
            = imageList.Images["004_064.png"];
        this.formatMenuItem2.Image
            = imageList.Images["009_030.png"];
        this.formatMenuItem3.Image
            = imageList.Images["009_028.png"];
        this.charsetMenuItem1.Image
            = imageList.Images["004_056.png"];
        this.charsetMenuItem2.Image
            = imageList.Images["004_010.png"];
        this.charsetMenuItem3.Image
            = imageList.Images["004_057.png"];
        this.charsetMenuItem4.Image
            = imageList.Images["004_024.png"];
        this.charsetMenuItem5.Image
            = imageList.Images["004_050.png"];
        this.charsetMenuItem6.Image
            = imageList.Images["004_048.png"];
        this.charsetMenuItem7.Image
            = imageList.Images["004_011.png"];
        this.charsetMenuItem8.Image
            = imageList.Images["004_004.png"];
        this.charsetMenuItem9.Image
            = imageList.Images["004_022.png"];
        this.saveAsMenuItem.Image
            = imageList.Images["001_005.png"];
    }
}
