/*
 * Rich text box with its own right-click menu for undo, redo, clipboard, font, color, alignment,
 * bullets, date and time insertion, and print. The constructor builds the controls in
 * InitializeComponent first. It then wires the menu clicks and pulls the menu icons from the image
 * list by the key names InitializeComponent gave them, so that order must hold. Each click handler
 * shows a wait cursor, acts on the current selection and reports failures through
 * AppUtilities.ShowError. The print item does no printing itself: it raises printRequested, whose
 * subscribers are managed by AddPrintRequested and RemovePrintRequested. Switching ReadOnly hides
 * and disables the editing items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class RichTextEditor2 : RichTextBox
{
    /// <summary>
    /// Subscribers to the print menu item; null while nobody is subscribed. It is changed only
    /// through AddPrintRequested and RemovePrintRequested, which swap in a new combined delegate
    /// atomically.
    /// </summary>
    private EventHandler printRequested;

    #region
    /// <summary>
    /// Container that owns imageList and contextMenu, both created with it in InitializeComponent,
    /// so Dispose releases them together.
    /// </summary>
    private System.ComponentModel.IContainer components;
    #endregion

    #region
    /// <summary>
    /// Menu icons loaded from the resource stream; each image carries a key name set in
    /// InitializeComponent and read back in AssignMenuImages.
    /// </summary>
    private ImageList imageList;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem undoMenuItem;
    private ToolStripMenuItem redoMenuItem;
    private ToolStripSeparator separator1;
    private ToolStripMenuItem cutMenuItem;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripMenuItem pasteMenuItem;
    private ToolStripMenuItem selectAllMenuItem;
    private ToolStripSeparator separator2;
    private ToolStripMenuItem fontMenuItem;
    private ToolStripMenuItem colorMenuItem;
    /// <summary>
    /// Parent of the three alignment items; it has no Click handler of its own and only opens the
    /// submenu.
    /// </summary>
    private ToolStripMenuItem alignMenuItem;
    private ToolStripMenuItem alignLeftMenuItem;
    private ToolStripMenuItem alignCenterMenuItem;
    private ToolStripMenuItem alignRightMenuItem;
    private ToolStripMenuItem bulletMenuItem;
    private ToolStripSeparator separator3;
    /// <summary>
    /// Parent of the date, time and formatted insertion items; like alignMenuItem it only opens its
    /// submenu.
    /// </summary>
    private ToolStripMenuItem insertDateTimeMenuItem;
    private ToolStripMenuItem insertDateMenuItem;
    private ToolStripMenuItem insertTimeMenuItem;
    private ToolStripSeparator separator4;
    private ToolStripMenuItem insertFormattedMenuItem;
    private ToolStripSeparator separator5;
    private ToolStripMenuItem printMenuItem;
    #endregion

    /// <summary>
    /// InitializeComponent must run first, because AttachMenuHandlers and AssignMenuImages
    /// dereference the menu fields it creates and look up images by the keys it assigns.
    /// </summary>
    public RichTextEditor2()
    {
        this.InitializeComponent();
        this.AcceptsTab = true;
        // Selecting all before setting SelectionFont makes the font apply to the whole current
        // content rather than only to the caret position.
        this.SelectAll();
        this.SelectionFont = new System.Drawing.Font(
            EmbeddedStrings.LookupString(-896220833),
            9.0f);
        this.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.WordWrap = false;
        this.EnableAutoDragDrop = true;
        this.BackColor = System.Drawing.SystemColors.Window;
        // Applies the helper's tab stop setting with the argument 16; AcceptsTab above lets the
        // Tab key insert tab characters instead of moving focus.
        UndoTextBox.ApplyTabStops(this, 16);
        this.LanguageOption = System.Windows.Forms.RichTextBoxLanguageOptions.UIFonts;
        this.AttachMenuHandlers();
        this.AssignMenuImages();
        // The menu is attached only after its handlers and images are in place, so it is complete
        // before the user can open it.
        this.ContextMenuStrip = this.contextMenu;
        this.LinkClicked += new LinkClickedEventHandler(this.Editor_LinkClicked);
        this.ReadOnlyChanged += new EventHandler(this.Editor_ReadOnlyChanged);
    }

    /// <summary>
    /// Adds a handler without a lock. It builds the combined delegate from the value it last read
    /// and stores it only if the field still holds that value. If another thread changed the field
    /// in between, CompareExchange returns the newer delegate and the loop retries with it.
    /// Example: with A subscribed and no other write intervening, adding B stores A+B on the first
    /// pass.
    /// </summary>
    internal void AddPrintRequested(EventHandler handler)
    {
        EventHandler expected;
        EventHandler current = printRequested;
        do
        {
            expected = current;
            current = System.Threading.Interlocked.CompareExchange(
                ref printRequested,
                expected + handler,
                expected);
        }
        while (current != expected);
    }

    /// <summary>
    /// Same retry loop as AddPrintRequested, but removing the handler. Removing the last subscriber
    /// leaves the field null, and removing a handler that is not subscribed stores the same list
    /// again.
    /// </summary>
    internal void RemovePrintRequested(EventHandler handler)
    {
        EventHandler expected;
        EventHandler current = printRequested;
        do
        {
            expected = current;
            current = System.Threading.Interlocked.CompareExchange(
                ref printRequested,
                expected - handler,
                expected);
        }
        while (current != expected);
    }

    #region
    /// <summary>
    /// Called once from the constructor; calling it again would attach every handler a second time
    /// and run each action twice per click.
    /// </summary>
    private void AttachMenuHandlers()
    {
        // Opening refreshes the undo and redo state each time the menu is shown, since the undo
        // history changes between openings.
        contextMenu.Opening +=
            new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);

        undoMenuItem.Click += new EventHandler(this.UndoMenuItem_Click);
        redoMenuItem.Click += new EventHandler(this.RedoMenuItem_Click);
        cutMenuItem.Click += new EventHandler(this.CutMenuItem_Click);
        copyMenuItem.Click += new EventHandler(this.CopyMenuItem_Click);
        pasteMenuItem.Click += new EventHandler(this.PasteMenuItem_Click);
        selectAllMenuItem.Click += new EventHandler(this.SelectAllMenuItem_Click);
        fontMenuItem.Click += new EventHandler(this.FontMenuItem_Click);
        colorMenuItem.Click += new EventHandler(this.ColorMenuItem_Click);
        alignLeftMenuItem.Click += new EventHandler(this.AlignLeftMenuItem_Click);
        alignCenterMenuItem.Click += new EventHandler(this.AlignCenterMenuItem_Click);
        alignRightMenuItem.Click += new EventHandler(this.AlignRightMenuItem_Click);
        bulletMenuItem.Click += new EventHandler(this.BulletMenuItem_Click);
        insertDateMenuItem.Click += new EventHandler(this.InsertDateMenuItem_Click);
        insertTimeMenuItem.Click += new EventHandler(this.InsertTimeMenuItem_Click);
        insertFormattedMenuItem.Click += new EventHandler(this.InsertFormattedMenuItem_Click);
        printMenuItem.Click += new EventHandler(this.PrintMenuItem_Click);
    }
    #endregion

    #region
    /// <summary>
    /// Looks each icon up by key name; the keys come from the same lookups passed to SetKeyName in
    /// InitializeComponent. For example, the copy item's key matches the name given to image 0, so
    /// it gets that image. A key with no match yields a null Image rather than an error.
    /// </summary>
    private void AssignMenuImages()
    {
        undoMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896236562)];
        redoMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896236575)];
        cutMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896236785)];
        copyMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896206444)];
        pasteMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896236555)];
        fontMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896236612)];
        colorMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896236631)];
        alignMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896236581)];
        alignLeftMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896233813)];
        alignCenterMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896207535)];
        alignRightMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896233840)];
        insertDateTimeMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896236647)];
        insertDateMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896227292)];
        insertTimeMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896236662)];
        bulletMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896237449)];
        printMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896206450)];
    }
    #endregion

    #region
    /// <summary>
    /// Only undo and redo are recomputed here; the other items' state is driven by
    /// Editor_ReadOnlyChanged. Errors are reported, but the menu still opens because e.Cancel is
    /// left untouched.
    /// </summary>
    private void ContextMenu_Opening(object sender, CancelEventArgs e)
    {
        try
        {
            undoMenuItem.Enabled = this.CanUndo;
            redoMenuItem.Enabled = this.CanRedo;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }
    #endregion

    #region
    /// <summary>
    /// Pattern shared by the click handlers below: show a wait cursor, act on the selection, and
    /// report any exception with this editor as owner. The default cursor is restored in finally,
    /// so it is reset on error and on early return.
    /// </summary>
    private void UndoMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Guarding with CanUndo makes the click a no-op when there is nothing to undo.
            if (this.CanUndo)
            {
                this.Undo();
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void RedoMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            if (this.CanRedo)
            {
                this.Redo();
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void CutMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.Cut();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void CopyMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.Copy();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void PasteMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.Paste();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void SelectAllMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.SelectAll();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void FontMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // The dialog starts from the selection's font and, if confirmed, applies its font to
            // the selection; the using block disposes the dialog on every path.
            using (FontDialog dialog = new FontDialog())
            {
                System.Drawing.Font font = this.SelectionFont;
                dialog.Font = font;
                dialog.ShowHelp = false;
                // Cancel leaves the selection untouched; the return still passes through finally,
                // so the cursor is restored.
                if (DialogResult.Cancel == dialog.ShowDialog())
                {
                    return;
                }
                font = dialog.Font;
                this.SelectionFont = font;
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void ColorMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            using (ColorDialog dialog = new ColorDialog())
            {
                // Seeded with the selection's color so the dialog opens on the current value;
                // Cancel returns without changing it.
                System.Drawing.Color color = this.SelectionColor;
                dialog.Color = color;
                dialog.ShowHelp = false;
                if (DialogResult.Cancel == dialog.ShowDialog())
                {
                    return;
                }
                color = dialog.Color;
                this.SelectionColor = color;
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void AlignLeftMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.SelectionAlignment = HorizontalAlignment.Left;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void AlignCenterMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.SelectionAlignment = HorizontalAlignment.Center;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void AlignRightMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.SelectionAlignment = HorizontalAlignment.Right;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    private void BulletMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Toggles the bullet state: a selection with bullets loses them, one without gains
            // them.
            bool bullet = this.SelectionBullet;
            this.SelectionBullet = !bullet;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    private void InsertDateMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Formats the current local time with the format string held in
            // ThemeCatalog.ConfigFile. Assigning SelectedText replaces the selection, or inserts
            // at the caret when nothing is selected.
            string dateText = DateTime.Now.ToString(ThemeCatalog.ConfigFile);
            this.SelectedText = dateText;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void InsertTimeMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Same as the date item, but with the format string from ThemeCatalog.ConfigValue.
            string timeText = DateTime.Now.ToString(ThemeCatalog.ConfigValue);
            this.SelectedText = timeText;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    #region
    private void InsertFormattedMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // The form is shown modally with the editor as owner; only on a result other than
            // Cancel is its PreviewText inserted in place of the selection.
            using (DateFormatForm form = new DateFormatForm())
            {
                if (DialogResult.Cancel == form.ShowDialog(this))
                {
                    return;
                }
                string formatted = form.PreviewText();
                this.SelectedText = formatted;
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region
    /// <summary>
    /// Raises printRequested with this editor as sender and the click's event args; with no
    /// subscribers the click does nothing. Unlike the other handlers, it does not change the
    /// cursor.
    /// </summary>
    private void PrintMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            if (printRequested != null)
            {
                printRequested(this, e);
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }
    #endregion

    #region
    /// <summary>
    /// Hands the clicked link text to AppUtilities.TryOpenPath; any exception is discarded, so a
    /// failed open shows nothing to the user.
    /// </summary>
    private void Editor_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        try
        {
            string link = e.LinkText;
            AppUtilities.TryOpenPath(link);
        }
        catch
        {
        }
    }
    #endregion

    /// <summary>
    /// Mirrors ReadOnly onto the menu: when ReadOnly becomes true, every editing item and
    /// separators 1 to 4 are hidden, and the items among them are disabled. Example: ReadOnly =
    /// true gives editable = false, so the menu shows only copy, select all, separator5 and print.
    /// Setting it back to false restores all of them.
    /// </summary>
    private void Editor_ReadOnlyChanged(object sender, EventArgs e)
    {
        bool editable = !this.ReadOnly;
        undoMenuItem.Visible = editable;
        redoMenuItem.Visible = editable;
        separator1.Visible = editable;
        cutMenuItem.Visible = editable;
        pasteMenuItem.Visible = editable;
        separator2.Visible = editable;
        fontMenuItem.Visible = editable;
        colorMenuItem.Visible = editable;
        alignMenuItem.Visible = editable;
        alignLeftMenuItem.Visible = editable;
        alignCenterMenuItem.Visible = editable;
        alignRightMenuItem.Visible = editable;
        bulletMenuItem.Visible = editable;
        insertDateTimeMenuItem.Visible = editable;
        separator3.Visible = editable;
        insertDateMenuItem.Visible = editable;
        insertTimeMenuItem.Visible = editable;
        insertFormattedMenuItem.Visible = editable;
        separator4.Visible = editable;
        undoMenuItem.Enabled = editable;
        redoMenuItem.Enabled = editable;
        cutMenuItem.Enabled = editable;
        pasteMenuItem.Enabled = editable;
        fontMenuItem.Enabled = editable;
        colorMenuItem.Enabled = editable;
        alignMenuItem.Enabled = editable;
        alignLeftMenuItem.Enabled = editable;
        alignCenterMenuItem.Enabled = editable;
        alignRightMenuItem.Enabled = editable;
        bulletMenuItem.Enabled = editable;
        insertDateTimeMenuItem.Enabled = editable;
        insertDateMenuItem.Enabled = editable;
        insertTimeMenuItem.Enabled = editable;
        insertFormattedMenuItem.Enabled = editable;
    }

    #region
    /// <summary>
    /// Disposing components releases imageList and contextMenu, which were created with it; base
    /// disposal runs in either case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region
    /// <summary>
    /// Builds the controls. The image list is loaded from the class's resources and its 21 images
    /// are named by index. The menu is then filled in display order, with the alignment and
    /// date/time items nested as submenus. Only the print item gets real ShortcutKeys (Ctrl+P); the
    /// undo, redo, cut, copy, paste and select all items only display shortcut text.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(RichTextEditor2));
        imageList = new ImageList(components);
        contextMenu = new ContextMenuStrip(components);
        undoMenuItem = new ToolStripMenuItem();
        redoMenuItem = new ToolStripMenuItem();
        separator1 = new ToolStripSeparator();
        cutMenuItem = new ToolStripMenuItem();
        copyMenuItem = new ToolStripMenuItem();
        pasteMenuItem = new ToolStripMenuItem();
        selectAllMenuItem = new ToolStripMenuItem();
        separator2 = new ToolStripSeparator();
        fontMenuItem = new ToolStripMenuItem();
        colorMenuItem = new ToolStripMenuItem();
        alignMenuItem = new ToolStripMenuItem();
        alignLeftMenuItem = new ToolStripMenuItem();
        alignCenterMenuItem = new ToolStripMenuItem();
        alignRightMenuItem = new ToolStripMenuItem();
        bulletMenuItem = new ToolStripMenuItem();
        separator3 = new ToolStripSeparator();
        insertDateTimeMenuItem = new ToolStripMenuItem();
        insertDateMenuItem = new ToolStripMenuItem();
        insertTimeMenuItem = new ToolStripMenuItem();
        separator4 = new ToolStripSeparator();
        insertFormattedMenuItem = new ToolStripMenuItem();
        separator5 = new ToolStripSeparator();
        printMenuItem = new ToolStripMenuItem();
        contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // imageList
        // 
        this.imageList.ImageStream = (
            (ImageListStreamer)resources.GetObject(
                EmbeddedStrings.LookupString(-896206164))
            );
        imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206444));
        this.imageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896236785));
        this.imageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896236555));
        this.imageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896236575));
        this.imageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896236562));
        this.imageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896206450));
        this.imageList.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208479));
        this.imageList.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896236581));
        this.imageList.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896217017));
        this.imageList.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896217038));
        this.imageList.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896236597));
        this.imageList.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896213643));
        this.imageList.Images.SetKeyName(12, EmbeddedStrings.LookupString(-896233813));
        this.imageList.Images.SetKeyName(13, EmbeddedStrings.LookupString(-896207535));
        this.imageList.Images.SetKeyName(14, EmbeddedStrings.LookupString(-896233840));
        this.imageList.Images.SetKeyName(15, EmbeddedStrings.LookupString(-896236612));
        this.imageList.Images.SetKeyName(16, EmbeddedStrings.LookupString(-896236631));
        this.imageList.Images.SetKeyName(17, EmbeddedStrings.LookupString(-896236647));
        this.imageList.Images.SetKeyName(18, EmbeddedStrings.LookupString(-896227292));
        this.imageList.Images.SetKeyName(19, EmbeddedStrings.LookupString(-896236662));
        this.imageList.Images.SetKeyName(20, EmbeddedStrings.LookupString(-896237449));
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(
            new ToolStripItem[] {
                this.undoMenuItem,
                this.redoMenuItem,
                this.separator1,
                this.cutMenuItem,
                this.copyMenuItem,
                this.pasteMenuItem,
                this.selectAllMenuItem,
                this.separator2,
                this.fontMenuItem,
                this.colorMenuItem,
                this.alignMenuItem,
                this.bulletMenuItem,
                this.separator3,
                this.insertDateTimeMenuItem,
                this.separator5,
                this.printMenuItem
            });
        this.contextMenu.Name = EmbeddedStrings.LookupString(-896207524);
        this.contextMenu.Size = new System.Drawing.Size(178, 286);
        // 
        // undoMenuItem
        // 
        this.undoMenuItem.Name = EmbeddedStrings.LookupString(-896237470);
        this.undoMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237485);
        this.undoMenuItem.Size = new System.Drawing.Size(177, 22);
        this.undoMenuItem.Text = EmbeddedStrings.LookupString(-896237474);
        // 
        // redoMenuItem
        // 
        this.redoMenuItem.Name = EmbeddedStrings.LookupString(-896237513);
        this.redoMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237536);
        this.redoMenuItem.Size = new System.Drawing.Size(177, 22);
        this.redoMenuItem.Text = EmbeddedStrings.LookupString(-896237549);
        // 
        // separator1
        // 
        this.separator1.Name = EmbeddedStrings.LookupString(-896237564);
        this.separator1.Size = new System.Drawing.Size(174, 6);
        // 
        // cutMenuItem
        // 
        this.cutMenuItem.Name = EmbeddedStrings.LookupString(-896237333);
        this.cutMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237355);
        this.cutMenuItem.Size = new System.Drawing.Size(177, 22);
        this.cutMenuItem.Text = EmbeddedStrings.LookupString(-896237376);
        // 
        // copyMenuItem
        // 
        this.copyMenuItem.Name = EmbeddedStrings.LookupString(-896207470);
        this.copyMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237383);
        this.copyMenuItem.Size = new System.Drawing.Size(177, 22);
        this.copyMenuItem.Text = EmbeddedStrings.LookupString(-896237404);
        // 
        // pasteMenuItem
        // 
        this.pasteMenuItem.Name = EmbeddedStrings.LookupString(-896237409);
        this.pasteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237425);
        this.pasteMenuItem.Size = new System.Drawing.Size(177, 22);
        this.pasteMenuItem.Text = EmbeddedStrings.LookupString(-896236231);
        // 
        // selectAllMenuItem
        // 
        this.selectAllMenuItem.Name = EmbeddedStrings.LookupString(-896237190);
        this.selectAllMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237202);
        this.selectAllMenuItem.Size = new System.Drawing.Size(177, 22);
        this.selectAllMenuItem.Text = EmbeddedStrings.LookupString(-896212359);
        // 
        // separator2
        // 
        this.separator2.Name = EmbeddedStrings.LookupString(-896237223);
        this.separator2.Size = new System.Drawing.Size(174, 6);
        // 
        // fontMenuItem
        // 
        this.fontMenuItem.Name = EmbeddedStrings.LookupString(-896237260);
        this.fontMenuItem.Size = new System.Drawing.Size(177, 22);
        this.fontMenuItem.Text = EmbeddedStrings.LookupString(-896237275);
        // 
        // colorMenuItem
        // 
        this.colorMenuItem.Name = EmbeddedStrings.LookupString(-896237312);
        this.colorMenuItem.Size = new System.Drawing.Size(177, 22);
        this.colorMenuItem.Text = EmbeddedStrings.LookupString(-896237068);
        // 
        // alignMenuItem
        // 
        this.alignMenuItem.DropDownItems.AddRange(
            new ToolStripItem[] {
                this.alignLeftMenuItem,
                this.alignCenterMenuItem,
                this.alignRightMenuItem
            });
        this.alignMenuItem.Name = EmbeddedStrings.LookupString(-896237093);
        this.alignMenuItem.Size = new System.Drawing.Size(177, 22);
        this.alignMenuItem.Text = EmbeddedStrings.LookupString(-896237105);
        // 
        // alignLeftMenuItem
        // 
        this.alignLeftMenuItem.Name = EmbeddedStrings.LookupString(-896237146);
        this.alignLeftMenuItem.Size = new System.Drawing.Size(131, 22);
        this.alignLeftMenuItem.Text = EmbeddedStrings.LookupString(-896237161);
        // 
        // alignCenterMenuItem
        // 
        this.alignCenterMenuItem.Name = EmbeddedStrings.LookupString(-896237174);
        this.alignCenterMenuItem.Size = new System.Drawing.Size(131, 22);
        this.alignCenterMenuItem.Text = EmbeddedStrings.LookupString(-896237959);
        // 
        // alignRightMenuItem
        // 
        this.alignRightMenuItem.Name = EmbeddedStrings.LookupString(-896237998);
        this.alignRightMenuItem.Size = new System.Drawing.Size(131, 22);
        this.alignRightMenuItem.Text = EmbeddedStrings.LookupString(-896238014);
        // 
        // bulletMenuItem
        // 
        this.bulletMenuItem.Name = EmbeddedStrings.LookupString(-896238027);
        this.bulletMenuItem.Size = new System.Drawing.Size(177, 22);
        this.bulletMenuItem.Text = EmbeddedStrings.LookupString(-896238044);
        // 
        // separator3
        // 
        this.separator3.Name = EmbeddedStrings.LookupString(-896238051);
        this.separator3.Size = new System.Drawing.Size(174, 6);
        // 
        // insertDateTimeMenuItem
        // 
        this.insertDateTimeMenuItem.DropDownItems.AddRange(
            new ToolStripItem[] {
                this.insertDateMenuItem,
                this.insertTimeMenuItem,
                this.separator4,
                this.insertFormattedMenuItem
            });
        this.insertDateTimeMenuItem.Name = EmbeddedStrings.LookupString(-896237825);
        this.insertDateTimeMenuItem.Size = new System.Drawing.Size(177, 22);
        this.insertDateTimeMenuItem.Text = EmbeddedStrings.LookupString(-896237844);
        // 
        // insertDateMenuItem
        // 
        this.insertDateMenuItem.Name = EmbeddedStrings.LookupString(-896237877);
        this.insertDateMenuItem.Size = new System.Drawing.Size(222, 22);
        this.insertDateMenuItem.Text = EmbeddedStrings.LookupString(-896237895);
        // 
        // insertTimeMenuItem
        // 
        this.insertTimeMenuItem.Name = EmbeddedStrings.LookupString(-896237926);
        this.insertTimeMenuItem.Size = new System.Drawing.Size(222, 22);
        this.insertTimeMenuItem.Text = EmbeddedStrings.LookupString(-896237944);
        // 
        // separator4
        // 
        this.separator4.Name = EmbeddedStrings.LookupString(-896263222);
        this.separator4.Size = new System.Drawing.Size(219, 6);
        // 
        // insertFormattedMenuItem
        // 
        this.insertFormattedMenuItem.Name = EmbeddedStrings.LookupString(-896237745);
        this.insertFormattedMenuItem.Size = new System.Drawing.Size(222, 22);
        this.insertFormattedMenuItem.Text = EmbeddedStrings.LookupString(-896237786);
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        // 
        // separator5
        // 
        this.separator5.Name = EmbeddedStrings.LookupString(-896215637);
        this.separator5.Size = new System.Drawing.Size(174, 6);
        // 
        // printMenuItem
        // 
        this.printMenuItem.Name = EmbeddedStrings.LookupString(-896208346);
        this.printMenuItem.ShortcutKeys =
            Keys.P |
            Keys.Control;
        this.printMenuItem.Size = new System.Drawing.Size(177, 22);
        this.printMenuItem.Text = EmbeddedStrings.LookupString(-896208353);
    }
    #endregion
}
