/*
 * Extends RichTextBox into an editor with a right-click menu for undo and redo, clipboard actions,
 * font and color dialogs, alignment, bullets, and inserting the current date, the time or a
 * formatted date-time. The constructor builds the components, applies editing defaults, attaches
 * handlers, fetches menu images from the image list by key, and installs the menu. Menu handlers
 * show a wait cursor and report exceptions through AppUtilities.ShowError. Switching ReadOnly
 * hides and disables the editing items, and clicked links go to AppUtilities.TryOpenPath. The
 * paste-link item only raises a private Changed event whose handlers the owner registers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public sealed class RichEditorBox : RichTextBox {
    /// <summary>
    /// Kept private so outside code can only attach or detach handlers through AddChangedHandler
    /// and RemoveChangedHandler; it is raised only from pasteLinkMC_Click.
    /// </summary>
    private event EventHandler ChangedEvent;

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Holds the menu images under the key names given in InitializeComponent; LoadImages looks
    /// them up by those keys.
    /// </summary>
    private System.Windows.Forms.ImageList imageList1;
    /// <summary>
    /// Assigned as the control's ContextMenuStrip in the constructor; its Opening event refreshes
    /// the undo and redo items.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem undoMC;
    private System.Windows.Forms.ToolStripMenuItem redoMC;
    private System.Windows.Forms.ToolStripSeparator cutMC_separator;
    private System.Windows.Forms.ToolStripMenuItem cutMC;
    private System.Windows.Forms.ToolStripMenuItem copyMC;
    private System.Windows.Forms.ToolStripMenuItem pasteMC;
    private System.Windows.Forms.ToolStripMenuItem selectAllMC;
    private System.Windows.Forms.ToolStripSeparator copyMC_separator;
    private System.Windows.Forms.ToolStripMenuItem fontMC;
    private System.Windows.Forms.ToolStripMenuItem colorMC;
    private System.Windows.Forms.ToolStripMenuItem align;
    private System.Windows.Forms.ToolStripMenuItem alignLeftMC;
    private System.Windows.Forms.ToolStripMenuItem alignCenterMC;
    private System.Windows.Forms.ToolStripMenuItem alignRightMC;
    private System.Windows.Forms.ToolStripMenuItem bulletMC;
    private System.Windows.Forms.ToolStripSeparator insertTextMC_separator;
    private System.Windows.Forms.ToolStripMenuItem insertTextMC;
    private System.Windows.Forms.ToolStripMenuItem dateMC;
    private System.Windows.Forms.ToolStripMenuItem timeMC;
    private System.Windows.Forms.ToolStripSeparator rtfSampleMC_separator;
    private System.Windows.Forms.ToolStripMenuItem dateTimeMC;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    /// <summary>
    /// Its click raises the Changed event instead of editing the text itself.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem pasteLinkMC;

    public RichEditorBox() : base() {
        // Must run first, because every later step in the constructor dereferences menu items, the
        // image list or the menu strip created here.
        InitializeComponent();
        // AcceptsTab makes tab key input insert a tab into the text instead of causing a move to the next control
        AcceptsTab = true;
        // SelectAll allows the font properties to be set using the selection without affecting existing text
        SelectAll();
        // While the control is still empty, this sets the font used for text typed afterwards.
        SelectionFont = new Font("MS Gothic", 9);
        BorderStyle = BorderStyle.None;
        // With WordWrap off, long lines stay on one line and scroll horizontally.
        WordWrap = false;
        // EnableAutoDragDrop lets text, pictures and other data be dragged into and within the
        // control.
        EnableAutoDragDrop = true;
        BackColor = SystemColors.Window;
        // Tab stops are set by UndoTextBox.ApplyTabStops with 16 as its argument; AcceptsTab above
        // makes the Tab key insert tabs that line up on them.
        UndoTextBox.ApplyTabStops(this, 16);
        // UIFonts makes the control use the default user-interface fonts for Asian text.
        LanguageOption = RichTextBoxLanguageOptions.UIFonts;
        EventWireup();
        LoadImages();
        // Installed after handlers and images are attached, so the menu is complete the first time
        // it opens.
        ContextMenuStrip = contextMenuStrip1;
        LinkClicked += new LinkClickedEventHandler(OnLinkClicked);
        // Called only when ReadOnly changes later; the initial, editable state relies on the
        // items' default visibility.
        ReadOnlyChanged += new EventHandler(OnReadOnlyChanged);
    }

    // permits a function that returns no value to be assigned to a RichEditorBox Changed event
    internal void AddChangedHandler(EventHandler value) {
        // Handlers accumulate, and each registration runs once per raise, so adding the same
        // handler twice makes it run twice.
        ChangedEvent += value;
    }

    // permits cleanup code to delete a RichEditorBox Changed event assignment
    internal void RemoveChangedHandler(EventHandler value) {
        // Removes one registration of the handler; removing one that was never added leaves the
        // list unchanged.
        ChangedEvent -= value;
    }

    // wires up visual elements to event handling functions
    private void EventWireup() {
        // Only leaf items get Click handlers; align and insertTextMC only open their submenus, and
        // separators take no action.
        this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
        this.undoMC.Click += new System.EventHandler(this.undoMC_Click);
        this.redoMC.Click += new System.EventHandler(this.redoMC_Click);
        this.cutMC.Click += new System.EventHandler(this.cutMC_Click);
        this.copyMC.Click += new System.EventHandler(this.copyMC_Click);
        this.pasteMC.Click += new System.EventHandler(this.pasteMC_Click);
        this.selectAllMC.Click += new System.EventHandler(this.selectAllMC_Click);
        this.fontMC.Click += new System.EventHandler(this.fontMC_Click);
        this.colorMC.Click += new System.EventHandler(this.colorMC_Click);
        this.alignLeftMC.Click += new System.EventHandler(this.alignLeftMC_Click);
        this.alignCenterMC.Click += new System.EventHandler(this.alignCenterMC_Click);
        this.alignRightMC.Click += new System.EventHandler(this.alignRightMC_Click);
        this.bulletMC.Click += new System.EventHandler(this.bulletMC_Click);
        this.dateMC.Click += new System.EventHandler(this.dateMC_Click);
        this.timeMC.Click += new System.EventHandler(this.timeMC_Click);
        this.dateTimeMC.Click += new System.EventHandler(this.dateTimeMC_Click);
        this.pasteLinkMC.Click += new System.EventHandler(this.pasteLinkMC_Click);
    }

    // adds images to menu items
    private void LoadImages() {
        // Keys must match the names set on imageList1; a key that is not found gives null, leaving
        // that item without an image.
        this.cutMC.Image = this.imageList1.Images["cutMC.Image"];
        this.undoMC.Image = this.imageList1.Images["undoMC.Image"];
        this.pasteMC.Image = this.imageList1.Images["pasteMC.Image"];
        this.copyMC.Image = this.imageList1.Images["copyMC.Image"];
        this.fontMC.Image = this.imageList1.Images["fontMC.Image"];
        this.colorMC.Image = this.imageList1.Images["colorMC.Image"];
        this.alignLeftMC.Image = this.imageList1.Images["alignLeftMC.Image"];
        this.alignCenterMC.Image = this.imageList1.Images["alignCenterMC.Image"];
        this.alignRightMC.Image = this.imageList1.Images["alignRightMC.Image"];
        this.bulletMC.Image = this.imageList1.Images["bulletMC.Image"];
        this.dateMC.Image = this.imageList1.Images["dateMC.Image"];
        this.timeMC.Image = this.imageList1.Images["timeMC.Image"];
        this.redoMC.Image = this.imageList1.Images["redoMC.Image"];
        this.align.Image = this.imageList1.Images["align.Image"];
        this.insertTextMC.Image = this.imageList1.Images["insertTextMC.Image"];
        this.pasteLinkMC.Image = this.imageList1.Images["pasteLinkMC.Image"];
    }

    private void contextMenuStrip1_Opening(Object sender, CancelEventArgs e) {
        try {
            // Refreshed on every opening, so the two items reflect the current undo and redo
            // buffers rather than their state when the menu was built.
            this.undoMC.Enabled = this.CanUndo;
            this.redoMC.Enabled = CanRedo;
        } catch (Exception caught) {
            // Errors here are shown but do not cancel the opening of the menu.
            AppUtilities.ShowError(this, caught);
        }
    }

    /// <summary>
    /// The CanUndo guard makes a click with nothing to undo do nothing.
    /// </summary>
    private void undoMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // undo the last operation
            if (this.CanUndo) this.Undo();
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void redoMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // redo the last undone operation
            if (this.CanRedo) Redo();
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void cutMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // move selected text to Clipboard
            this.Cut();
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void copyMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // Copy selected text to Clipboard
            this.Copy();
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void pasteMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // Calls the inherited Paste directly, inserting clipboard content at the caret or over
            // the selection.
            base.Paste();
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void selectAllMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // Selects the whole document, so font, color, alignment and bullet actions that follow
            // apply to all of it.
            this.SelectAll();
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void fontMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // The using block disposes the dialog even when Cancel returns early, and the finally
            // clause still resets the cursor.
            using (FontDialog fontDialog1 = new FontDialog()) {
                // initialize FontDialog with existing font of the current selection.
                fontDialog1.Font = SelectionFont;
                // do not show Help button.
                fontDialog1.ShowHelp = false;
                // if the user clicks Cancel, just exit this function.
                if (DialogResult.Cancel == fontDialog1.ShowDialog())
                    return;
                // Applies to the selected text; with nothing selected, it sets the font for text
                // typed at the caret.
                SelectionFont = fontDialog1.Font;
            }
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void colorMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            using (ColorDialog colorDialog1 = new ColorDialog()) {
                // initialize ColorDialog with existing color of current selected text
                colorDialog1.Color = SelectionColor;
                // do not show Help button.
                colorDialog1.ShowHelp = false;
                // if user clicks Cancel, just exit function.
                if (DialogResult.Cancel == colorDialog1.ShowDialog())
                    return;
                // Follows the same rule as the font: the selection is recolored, or the color for
                // new typing at the caret is set.
                SelectionColor = colorDialog1.Color;
            }
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Alignment applies to the paragraphs touched by the selection, or to the paragraph containing
    /// the caret.
    /// </summary>
    private void alignLeftMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // left align selected text
            SelectionAlignment = HorizontalAlignment.Left;
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void alignCenterMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // center selected text
            SelectionAlignment = HorizontalAlignment.Center;
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void alignRightMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // right align selected text
            SelectionAlignment = HorizontalAlignment.Right;
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void bulletMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // toggle bullet
            bool onOff = SelectionBullet;
            // Reading the current state and writing back its negation flips the bullet style for
            // the paragraphs of the current selection.
            SelectionBullet = (! onOff);
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void dateMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // replace selected text with current date
            String txt = DateTime.Now.ToString(ThemeCatalog.ConfigFile);
            this.SelectedText = txt;
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void timeMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // replace selected text with current time
            String txt = DateTime.Now.ToString(ThemeCatalog.ConfigValue);
            this.SelectedText = txt;
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    private void dateTimeMC_Click(Object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // open date and time dialog box to create insertion text
            using (DateFormatForm dlg = new DateFormatForm()) {
                // The dialog is owned by this editor; Cancel leaves the text untouched, and any
                // other result inserts the dialog's PreviewText.
                if (DialogResult.Cancel == dlg.ShowDialog(this)) return;
                // PreviewText is read inside the using block, while the dialog is still alive and
                // before it is disposed.
                String txt = dlg.PreviewText();
                // replace selected text with date and time
                this.SelectedText = txt;
            }
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// No wait cursor is shown here; the item also has Ctrl+P as its shortcut keys, and the null
    /// check covers the case where no handler has been added.
    /// </summary>
    private void pasteLinkMC_Click(Object sender, EventArgs e) {
        try {
            // perform handlers registered by the owner
            if (ChangedEvent != null) ChangedEvent(this, e);
        } catch (Exception caught) {
            // An exception thrown by an owner's handler is reported here, and handlers after it in
            // the list do not run.
            AppUtilities.ShowError(this, caught);
        }
    }

    // handle click on link
    private void OnLinkClicked(Object sender, LinkClickedEventArgs e) {
        try {
            // LinkText is passed as is; any failure opening it is swallowed without an error
            // message, unlike the menu handlers.
            String link = e.LinkText;
            AppUtilities.TryOpenPath(link);
        } catch {}
    }

    // toggle context menu items
    private void OnReadOnlyChanged(Object sender, EventArgs e) {
        // Visible and Enabled follow the inverse of ReadOnly. Copy, select all, the paste-link
        // item and toolStripSeparator4 are not touched, so they stay available on a read-only
        // editor.
        bool visible = ! ReadOnly;
        undoMC.Visible = visible;
        redoMC.Visible = visible;
        cutMC_separator.Visible = visible;
        cutMC.Visible = visible;
        pasteMC.Visible = visible;
        copyMC_separator.Visible = visible;
        fontMC.Visible = visible;
        colorMC.Visible = visible;
        align.Visible = visible;
        alignLeftMC.Visible = visible;
        alignCenterMC.Visible = visible;
        alignRightMC.Visible = visible;
        bulletMC.Visible = visible;
        insertTextMC.Visible = visible;
        insertTextMC_separator.Visible = visible;
        dateMC.Visible = visible;
        timeMC.Visible = visible;
        dateTimeMC.Visible = visible;
        rtfSampleMC_separator.Visible = visible;
        // Undo and redo Enabled is set again from CanUndo and CanRedo each time the menu opens; in
        // read-only mode these items stay hidden regardless.
        undoMC.Enabled = visible;
        redoMC.Enabled = visible;
        cutMC.Enabled = visible;
        pasteMC.Enabled = visible;
        fontMC.Enabled = visible;
        colorMC.Enabled = visible;
        align.Enabled = visible;
        alignLeftMC.Enabled = visible;
        alignCenterMC.Enabled = visible;
        alignRightMC.Enabled = visible;
        bulletMC.Enabled = visible;
        insertTextMC.Enabled = visible;
        dateMC.Enabled = visible;
        timeMC.Enabled = visible;
        dateTimeMC.Enabled = visible;
    }

    protected override void Dispose(bool disposing) {
        // imageList1 and contextMenuStrip1 were created with components as their container, so
        // disposing it disposes them too.
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RichEditorBox));
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.undoMC = new System.Windows.Forms.ToolStripMenuItem();
        this.redoMC = new System.Windows.Forms.ToolStripMenuItem();
        this.cutMC_separator = new System.Windows.Forms.ToolStripSeparator();
        this.cutMC = new System.Windows.Forms.ToolStripMenuItem();
        this.copyMC = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteMC = new System.Windows.Forms.ToolStripMenuItem();
        this.selectAllMC = new System.Windows.Forms.ToolStripMenuItem();
        this.copyMC_separator = new System.Windows.Forms.ToolStripSeparator();
        this.fontMC = new System.Windows.Forms.ToolStripMenuItem();
        this.colorMC = new System.Windows.Forms.ToolStripMenuItem();
        this.align = new System.Windows.Forms.ToolStripMenuItem();
        this.alignLeftMC = new System.Windows.Forms.ToolStripMenuItem();
        this.alignCenterMC = new System.Windows.Forms.ToolStripMenuItem();
        this.alignRightMC = new System.Windows.Forms.ToolStripMenuItem();
        this.bulletMC = new System.Windows.Forms.ToolStripMenuItem();
        this.insertTextMC_separator = new System.Windows.Forms.ToolStripSeparator();
        this.insertTextMC = new System.Windows.Forms.ToolStripMenuItem();
        this.dateMC = new System.Windows.Forms.ToolStripMenuItem();
        this.timeMC = new System.Windows.Forms.ToolStripMenuItem();
        this.rtfSampleMC_separator = new System.Windows.Forms.ToolStripSeparator();
        this.dateTimeMC = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.pasteLinkMC = new System.Windows.Forms.ToolStripMenuItem();
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "copyMC.Image");
        this.imageList1.Images.SetKeyName(1, "cutMC.Image");
        this.imageList1.Images.SetKeyName(2, "pasteMC.Image");
        this.imageList1.Images.SetKeyName(3, "redoMC.Image");
        this.imageList1.Images.SetKeyName(4, "undoMC.Image");
        this.imageList1.Images.SetKeyName(5, "pasteLinkMC.Image");
        this.imageList1.Images.SetKeyName(6, "selectAllMC.Image");
        this.imageList1.Images.SetKeyName(7, "align.Image");
        this.imageList1.Images.SetKeyName(8, "defaultFontButton.Image");
        this.imageList1.Images.SetKeyName(9, "tabFormatButton.Image");
        this.imageList1.Images.SetKeyName(10, "restoreFormatButton.Image");
        this.imageList1.Images.SetKeyName(11, "otherStructureTagsButton.Image");
        this.imageList1.Images.SetKeyName(12, "alignLeftMC.Image");
        this.imageList1.Images.SetKeyName(13, "alignCenterMC.Image");
        this.imageList1.Images.SetKeyName(14, "alignRightMC.Image");
        this.imageList1.Images.SetKeyName(15, "fontMC.Image");
        this.imageList1.Images.SetKeyName(16, "colorMC.Image");
        this.imageList1.Images.SetKeyName(17, "insertTextMC.Image");
        this.imageList1.Images.SetKeyName(18, "dateMC.Image");
        this.imageList1.Images.SetKeyName(19, "timeMC.Image");
        this.imageList1.Images.SetKeyName(20, "bulletMC.Image");
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoMC,
            this.redoMC,
            this.cutMC_separator,
            this.cutMC,
            this.copyMC,
            this.pasteMC,
            this.selectAllMC,
            this.copyMC_separator,
            this.fontMC,
            this.colorMC,
            this.align,
            this.bulletMC,
            this.insertTextMC_separator,
            this.insertTextMC,
            this.toolStripSeparator4,
            this.pasteLinkMC});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(178, 286);
        // 
        // undoMC
        // 
        this.undoMC.Name = "undoMC";
        this.undoMC.ShortcutKeyDisplayString = "Ctrl+Z";
        this.undoMC.Size = new System.Drawing.Size(177, 22);
        this.undoMC.Text = "やり直し(&U)";
        // 
        // redoMC
        // 
        this.redoMC.Name = "redoMC";
        this.redoMC.ShortcutKeyDisplayString = "Ctrl+Y";
        this.redoMC.Size = new System.Drawing.Size(177, 22);
        this.redoMC.Text = "もう一度(&R)";
        // 
        // cutMC_separator
        // 
        this.cutMC_separator.Name = "cutMC_separator";
        this.cutMC_separator.Size = new System.Drawing.Size(174, 6);
        // 
        // cutMC
        // 
        this.cutMC.Name = "cutMC";
        this.cutMC.ShortcutKeyDisplayString = "Ctrl+X";
        this.cutMC.Size = new System.Drawing.Size(177, 22);
        this.cutMC.Text = "切り取り(&X)";
        // 
        // copyMC
        // 
        this.copyMC.Name = "copyMC";
        this.copyMC.ShortcutKeyDisplayString = "Ctrl+C";
        this.copyMC.Size = new System.Drawing.Size(177, 22);
        this.copyMC.Text = "コピー(&C)";
        // 
        // pasteMC
        // 
        this.pasteMC.Name = "pasteMC";
        this.pasteMC.ShortcutKeyDisplayString = "Ctrl+V";
        this.pasteMC.Size = new System.Drawing.Size(177, 22);
        this.pasteMC.Text = "貼り付け(&V)";
        // 
        // selectAllMC
        // 
        this.selectAllMC.Name = "selectAllMC";
        this.selectAllMC.ShortcutKeyDisplayString = "Ctrl+A";
        this.selectAllMC.Size = new System.Drawing.Size(177, 22);
        this.selectAllMC.Text = "すべて選択(&A)";
        // 
        // copyMC_separator
        // 
        this.copyMC_separator.Name = "copyMC_separator";
        this.copyMC_separator.Size = new System.Drawing.Size(174, 6);
        // 
        // fontMC
        // 
        this.fontMC.Name = "fontMC";
        this.fontMC.Size = new System.Drawing.Size(177, 22);
        this.fontMC.Text = "フォント(&F)...";
        // 
        // colorMC
        // 
        this.colorMC.Name = "colorMC";
        this.colorMC.Size = new System.Drawing.Size(177, 22);
        this.colorMC.Text = "フォントの色(&R)...";
        // 
        // align
        // 
        this.align.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alignLeftMC,
            this.alignCenterMC,
            this.alignRightMC});
        this.align.Name = "align";
        this.align.Size = new System.Drawing.Size(177, 22);
        this.align.Text = "文字配置(&A)";
        // 
        // alignLeftMC
        // 
        this.alignLeftMC.Name = "alignLeftMC";
        this.alignLeftMC.Size = new System.Drawing.Size(131, 22);
        this.alignLeftMC.Text = "左揃え(&L)";
        // 
        // alignCenterMC
        // 
        this.alignCenterMC.Name = "alignCenterMC";
        this.alignCenterMC.Size = new System.Drawing.Size(131, 22);
        this.alignCenterMC.Text = "中揃え(&C)";
        // 
        // alignRightMC
        // 
        this.alignRightMC.Name = "alignRightMC";
        this.alignRightMC.Size = new System.Drawing.Size(131, 22);
        this.alignRightMC.Text = "右揃え(&R)";
        // 
        // bulletMC
        // 
        this.bulletMC.Name = "bulletMC";
        this.bulletMC.Size = new System.Drawing.Size(177, 22);
        this.bulletMC.Text = "箇条書き(&I)";
        // 
        // insertTextMC_separator
        // 
        this.insertTextMC_separator.Name = "insertTextMC_separator";
        this.insertTextMC_separator.Size = new System.Drawing.Size(174, 6);
        // 
        // insertTextMC
        // 
        this.insertTextMC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateMC,
            this.timeMC,
            this.rtfSampleMC_separator,
            this.dateTimeMC});
        this.insertTextMC.Name = "insertTextMC";
        this.insertTextMC.Size = new System.Drawing.Size(177, 22);
        this.insertTextMC.Text = "挿入(&I)";
        // 
        // dateMC
        // 
        this.dateMC.Name = "dateMC";
        this.dateMC.Size = new System.Drawing.Size(222, 22);
        this.dateMC.Text = "日付(&D)";
        // 
        // timeMC
        // 
        this.timeMC.Name = "timeMC";
        this.timeMC.Size = new System.Drawing.Size(222, 22);
        this.timeMC.Text = "時刻(&T)";
        // 
        // rtfSampleMC_separator
        // 
        this.rtfSampleMC_separator.Name = "rtfSampleMC_separator";
        this.rtfSampleMC_separator.Size = new System.Drawing.Size(219, 6);
        // 
        // dateTimeMC
        // 
        this.dateTimeMC.Name = "dateTimeMC";
        this.dateTimeMC.Size = new System.Drawing.Size(222, 22);
        this.dateTimeMC.Text = "日付と時刻(&E)...";
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(174, 6);
        // 
        // pasteLinkMC
        // 
        this.pasteLinkMC.Name = "pasteLinkMC";
        this.pasteLinkMC.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
        this.pasteLinkMC.Size = new System.Drawing.Size(177, 22);
        this.pasteLinkMC.Text = "クリップ(&P)";
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
