/*
 * Turns a RichTextBox into an editor with a right-click menu for undo, redo, the clipboard, font,
 * colour, alignment, bullets and date or time insertion. The constructor first builds the menu
 * items and image list in InitializeComponent, then attaches the click handlers and looks up each
 * item's image by key, so those two steps must come after it. Each action handler sets a wait
 * cursor, works on the current selection, reports any exception through AppUtilities.ShowError and
 * restores the default cursor. The fixed-width-font item does nothing to the text itself; its
 * click is passed on to the handlers registered with AddChangedHandler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

///  <summary>
/// RichTextEditor
///  </summary>
public sealed class RichTextEditor:RichTextBox {
   #pragma warning disable 169
   ///  <summary>
   ///  Required designer variable.
   ///  </summary>
   private IContainer _container;
   /// <summary>
   /// Holds the menu icons; _CustomInitializeComponent fetches them by the key names set in
   /// InitializeComponent, so the names used in both places must match.
   /// </summary>
   private ImageList MenuImages;
   private ContextMenuStrip menu;
   private ToolStripMenuItem menuUndo;
   private ToolStripMenuItem menuRedo;
   private ToolStripSeparator toolStripSeparator2;
   private ToolStripMenuItem menuCut;
   private ToolStripMenuItem menuCopy;
   private ToolStripMenuItem menuPaste;
   private ToolStripMenuItem menuSelectAll;
   private ToolStripSeparator toolStripSeparator1;
   private ToolStripMenuItem menuFont;
   private ToolStripMenuItem menuColour;
   private ToolStripMenuItem menuAlignment;
   private ToolStripMenuItem menuLeft;
   private ToolStripMenuItem menuCentre;
   private ToolStripMenuItem menuRight;
   private ToolStripMenuItem menuBullet;
   private ToolStripSeparator toolStripSeparator3;
   private ToolStripMenuItem menuDate;
   private ToolStripMenuItem menuTimeDate;
   private ToolStripMenuItem menuTime;
   private ToolStripSeparator toolStripSeparator4;
   private ToolStripMenuItem menuDateFormats;
   private ToolStripSeparator toolStripSeparator6;
   private ToolStripMenuItem menuUseFixedWidthFont;
   #pragma warning restore 169
   /// <summary>
   /// Subscribers to the fixed-width-font item; it changes only through AddChangedHandler and
   /// RemoveChangedHandler and is raised by this_MenuClick.
   /// </summary>
   private EventHandler menuClick;
   ///  <summary>
   /// 
   /// RichTextEditor
   /// 
   ///  </summary>
   public RichTextEditor():base() {
      InitializeComponent();
      AcceptsTab = true;
      // Selecting everything before setting SelectionFont makes that font the one used for the
      // text typed from here on.
      SelectAll();
      SelectionFont = new Font(EmbeddedStrings.LookupString(-896220833),9);
      BorderStyle = BorderStyle.None;
      WordWrap = false;
      
      // Want to receive files dropped onto us
      EnableAutoDragDrop = true;
		
      UndoTextBox.ApplyTabStops(this,16);
      LanguageOption = RichTextBoxLanguageOptions.UIFonts;
      // Handlers are attached only after InitializeComponent has created every menu item; called
      // earlier, each += would hit a null field.
      _WireUpAdditionalEventHandlers();
      _CustomInitializeComponent();
      
      ContextMenuStrip = menu;
      LinkClicked += new LinkClickedEventHandler(RichTextEditor_LinkClicked);
   }

   /// <summary>
   /// Disposing _container also disposes the image list and the context menu, because both were
   /// created with it as their container.
   /// </summary>
   protected override void Dispose(bool disposing) {
      if (disposing && _container != null) {
         _container.Dispose();
      }
      base.Dispose(disposing);
   }

   /// <summary>
   /// Creates every menu item, assigns the image key names and builds the menu tree: the alignment
   /// item holds left, centre and right, and the date item holds date-and-time, time, a separator
   /// and the date formats entry.
   /// </summary>
   private void InitializeComponent()  {
      this._container = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RichTextEditor));
      this.MenuImages = new System.Windows.Forms.ImageList(this._container);
      this.menu = new System.Windows.Forms.ContextMenuStrip(this._container);
      this.menuUndo = new System.Windows.Forms.ToolStripMenuItem();
      this.menuRedo = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.menuCut = new System.Windows.Forms.ToolStripMenuItem();
      this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.menuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.menuFont = new System.Windows.Forms.ToolStripMenuItem();
      this.menuColour = new System.Windows.Forms.ToolStripMenuItem();
      this.menuAlignment = new System.Windows.Forms.ToolStripMenuItem();
      this.menuLeft = new System.Windows.Forms.ToolStripMenuItem();
      this.menuCentre = new System.Windows.Forms.ToolStripMenuItem();
      this.menuRight = new System.Windows.Forms.ToolStripMenuItem();
      this.menuBullet = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.menuDate = new System.Windows.Forms.ToolStripMenuItem();
      this.menuTimeDate = new System.Windows.Forms.ToolStripMenuItem();
      this.menuTime = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.menuDateFormats = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.menuUseFixedWidthFont = new System.Windows.Forms.ToolStripMenuItem();
      this.menu.SuspendLayout();
      this.SuspendLayout();
      // 
      // MenuImages
      // 
      this.MenuImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MenuImages.ImageStream")));
      this.MenuImages.TransparentColor = System.Drawing.Color.Transparent;
      this.MenuImages.Images.SetKeyName(0, "Copy.bmp");
      this.MenuImages.Images.SetKeyName(1, "Cut.bmp");
      this.MenuImages.Images.SetKeyName(2, "Paste.bmp");
      this.MenuImages.Images.SetKeyName(3, "Redo.bmp");
      this.MenuImages.Images.SetKeyName(4, "Undo.bmp");
      this.MenuImages.Images.SetKeyName(5, "FontType.png");
      this.MenuImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208479));
      this.MenuImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896236581));
      this.MenuImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896217017));
      this.MenuImages.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896217038));
      this.MenuImages.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896236597));
      this.MenuImages.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896213643));
      this.MenuImages.Images.SetKeyName(12, EmbeddedStrings.LookupString(-896233813));
      this.MenuImages.Images.SetKeyName(13, EmbeddedStrings.LookupString(-896207535));
      this.MenuImages.Images.SetKeyName(14, EmbeddedStrings.LookupString(-896233840));
      this.MenuImages.Images.SetKeyName(15, EmbeddedStrings.LookupString(-896236612));
      this.MenuImages.Images.SetKeyName(16, EmbeddedStrings.LookupString(-896236631));
      this.MenuImages.Images.SetKeyName(17, "Calendar.bmp");
      this.MenuImages.Images.SetKeyName(18, "CalendarClock.png");
      this.MenuImages.Images.SetKeyName(19, "Clock.bmp");
      this.MenuImages.Images.SetKeyName(20, EmbeddedStrings.LookupString(-896237449));
      // 
      // menu
      // 
      this.menu.Items.AddRange(new ToolStripItem[] {
         this.menuUndo,
         this.menuRedo,
         this.toolStripSeparator2,
         this.menuCut,
         this.menuCopy,
         this.menuPaste,
         this.menuSelectAll,
         this.toolStripSeparator1,
         this.menuFont,
         this.menuColour,
         this.menuAlignment,
         this.menuBullet,
         this.toolStripSeparator3,
         this.menuDate,
         this.toolStripSeparator6,
         this.menuUseFixedWidthFont});
      this.menu.Name = "menu";
      this.menu.Size = new System.Drawing.Size(178, 286);
      // 
      // menuUndo
      // 
      this.menuUndo.Name = "menuUndo";
      this.menuUndo.ShortcutKeyDisplayString = "Ctrl+Z";
      this.menuUndo.Size = new System.Drawing.Size(177, 22);
      this.menuUndo.Text = "&Undo";
      // 
      // menuRedo
      // 
      this.menuRedo.Name = "menuRedo";
      this.menuRedo.ShortcutKeyDisplayString = "Ctrl+R";
      this.menuRedo.Size = new System.Drawing.Size(177, 22);
      this.menuRedo.Text = "&Redo";
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(174, 6);
      // 
      // menuCut
      // 
      this.menuCut.Name = "menuCut";
      this.menuCut.ShortcutKeyDisplayString = "Ctrl+X";
      this.menuCut.Size = new System.Drawing.Size(177, 22);
      this.menuCut.Text = "Cut";
      // 
      // menuCopy
      // 
      this.menuCopy.Name = "menuCopy";
      this.menuCopy.ShortcutKeyDisplayString = "Ctrl+C";
      this.menuCopy.Size = new System.Drawing.Size(177, 22);
      this.menuCopy.Text = "Copy";
      // 
      // menuPaste
      // 
      this.menuPaste.Name = "menuPaste";
      this.menuPaste.ShortcutKeyDisplayString = "Ctrl+V";
      this.menuPaste.Size = new System.Drawing.Size(177, 22);
      this.menuPaste.Text = "&Paste";
      // 
      // menuSelectAll
      // 
      this.menuSelectAll.Name = "menuSelectAll";
      this.menuSelectAll.ShortcutKeyDisplayString = "Ctrl+A";
      this.menuSelectAll.Size = new System.Drawing.Size(177, 22);
      this.menuSelectAll.Text = "Select &All";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(174, 6);
      // 
      // menuFont
      // 
      this.menuFont.Name = "menuFont";
      this.menuFont.Size = new System.Drawing.Size(177, 22);
      this.menuFont.Text = "&Font...";
      // 
      // menuColour
      // 
      this.menuColour.Name = "menuColour";
      this.menuColour.Size = new System.Drawing.Size(177, 22);
      this.menuColour.Text = "&Colour...";
      // 
      // menuAlignment
      // 
      this.menuAlignment.DropDownItems.AddRange(new ToolStripItem[] {
         this.menuLeft,
         this.menuCentre,
         this.menuRight});
      this.menuAlignment.Name = "menuAlignment";
      this.menuAlignment.Size = new System.Drawing.Size(177, 22);
      this.menuAlignment.Text = "&Alignment";
      // 
      // menuLeft
      // 
      this.menuLeft.Name = "menuLeft";
      this.menuLeft.Size = new System.Drawing.Size(131, 22);
      this.menuLeft.Text = "&Left";
      // 
      // menuCentre
      // 
      this.menuCentre.Name = "menuCentre";
      this.menuCentre.Size = new System.Drawing.Size(131, 22);
      this.menuCentre.Text = "&Centre";
      // 
      // menuRight
      // 
      this.menuRight.Name = "menuRight";
      this.menuRight.Size = new System.Drawing.Size(131, 22);
      this.menuRight.Text = "&Right";
      // 
      // menuBullet
      // 
      this.menuBullet.Name = EmbeddedStrings.LookupString(-896238027);
      this.menuBullet.Size = new System.Drawing.Size(177, 22);
      this.menuBullet.Text = EmbeddedStrings.LookupString(-896238044);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = EmbeddedStrings.LookupString(-896238051);
      this.toolStripSeparator3.Size = new System.Drawing.Size(174, 6);
      // 
      // menuDate
      // 
      this.menuDate.DropDownItems.AddRange(new ToolStripItem[] {
         this.menuTimeDate,
         this.menuTime,
         this.toolStripSeparator4,
         this.menuDateFormats});
      this.menuDate.Name = EmbeddedStrings.LookupString(-896237825);
      this.menuDate.Size = new System.Drawing.Size(177, 22);
      this.menuDate.Text = EmbeddedStrings.LookupString(-896237844);
      // 
      // menuTimeDate
      // 
      this.menuTimeDate.Name = EmbeddedStrings.LookupString(-896237877);
      this.menuTimeDate.Size = new System.Drawing.Size(222, 22);
      this.menuTimeDate.Text = EmbeddedStrings.LookupString(-896237895);
      // 
      // menuTime
      // 
      this.menuTime.Name = EmbeddedStrings.LookupString(-896237926);
      this.menuTime.Size = new System.Drawing.Size(222, 22);
      this.menuTime.Text = EmbeddedStrings.LookupString(-896237944);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = EmbeddedStrings.LookupString(-896237719);
      this.toolStripSeparator4.Size = new System.Drawing.Size(219, 6);
      // 
      // menuDateFormats
      // 
      this.menuDateFormats.Name = EmbeddedStrings.LookupString(-896237745);
      this.menuDateFormats.Size = new System.Drawing.Size(222, 22);
      this.menuDateFormats.Text = EmbeddedStrings.LookupString(-896237786);
      this.menu.ResumeLayout(false);
      this.ResumeLayout(false);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = EmbeddedStrings.LookupString(-896215637);
      this.toolStripSeparator6.Size = new System.Drawing.Size(174, 6);
      // 
      // menuUseFixedWidthFont
      // 
      this.menuUseFixedWidthFont.Name = EmbeddedStrings.LookupString(-896208346);
      this.menuUseFixedWidthFont.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
      this.menuUseFixedWidthFont.Size = new System.Drawing.Size(177, 22);
      this.menuUseFixedWidthFont.Text = EmbeddedStrings.LookupString(-896208353);
   }

   /// <summary>
   /// Adds a subscriber without a lock. It combines the current delegate with value, publishes the
   /// result with CompareExchange, and retries if another thread changed menuClick in between. For
   /// example, if thread B adds its handler after thread A has read the field, A's exchange returns
   /// B's delegate. That differs from A's snapshot, so A recombines starting from B's result.
   /// </summary>
   internal void AddChangedHandler(EventHandler value) {
      EventHandler eventHandler = menuClick;
      EventHandler eventHandler2;
      do {
         eventHandler2 = eventHandler;
         EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
         eventHandler = Interlocked.CompareExchange(ref menuClick, value2, eventHandler2);
      }
      while (eventHandler != eventHandler2);
   }
   /// <summary>
   /// Uses the same retry loop as AddChangedHandler, but with Delegate.Remove. Removing a handler
   /// that was never added leaves the list unchanged, and removing the last one sets menuClick to
   /// null.
   /// </summary>
   internal void RemoveChangedHandler(EventHandler value) {
      EventHandler eventHandler = menuClick;
      EventHandler eventHandler2;
      do {
         eventHandler2 = eventHandler;
         EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
         eventHandler = Interlocked.CompareExchange(ref menuClick, value2, eventHandler2);
      }
      while (eventHandler != eventHandler2);
   }

   /// <summary>
   /// Routes each menu item to one handler; the fixed-width-font item goes to this_MenuClick rather
   /// than to an action on the text.
   /// </summary>
   private void _WireUpAdditionalEventHandlers() {
      menu.Opening += new System.ComponentModel.CancelEventHandler(this.RichTextEditorContextMenu_Opening);
      menuUndo.Click += new System.EventHandler(this.UndoMenuItem_Click);
      menuRedo.Click += new System.EventHandler(this.RedoMenuItem_Click);
      menuCut.Click += new System.EventHandler(this.CutMenuItem_Click);
      menuCopy.Click += new System.EventHandler(this.CopyMenuItem_Click);
      menuPaste.Click += new System.EventHandler(this.PasteMenuItem_Click);
      menuSelectAll.Click += new System.EventHandler(this.SelectAllMenuItem_Click);
      menuFont.Click += new System.EventHandler(this.menuFont_Click);
      menuColour.Click += new System.EventHandler(this.menuColour_Click);
      menuLeft.Click += new System.EventHandler(this.menuLeft_Click);
      menuCentre.Click += new System.EventHandler(this.menuCentre_Click);
      menuRight.Click += new System.EventHandler(this.menuRight_Click);
      menuBullet.Click += new System.EventHandler(this.bulletToolStripMenuItem_Click);
      menuTimeDate.Click += new System.EventHandler(this.menuTimeDate_Click);
      menuTime.Click += new System.EventHandler(this.menuTime_Click);
      menuDateFormats.Click += new System.EventHandler(this.menuDateFormats_Click);
      menuUseFixedWidthFont.Click += new System.EventHandler(this.this_MenuClick);
   }

   /// <summary>
   /// Must run after InitializeComponent, since the images are fetched by the key names set there;
   /// menuSelectAll and the separators get no image.
   /// </summary>
   private void _CustomInitializeComponent() {
      menuUndo.Image = MenuImages.Images["Undo.bmp"];
      menuRedo.Image = MenuImages.Images["Redo.bmp"];
      menuCut.Image = MenuImages.Images["Cut.bmp"];
      menuCopy.Image = MenuImages.Images["Copy.bmp"];
      menuPaste.Image = MenuImages.Images["Paste.bmp"];
      menuFont.Image = MenuImages.Images[EmbeddedStrings.LookupString(-896236612)];
      menuColour.Image = MenuImages.Images[EmbeddedStrings.LookupString(-896236631)];
      menuAlignment.Image = MenuImages.Images[EmbeddedStrings.LookupString(-896236581)];
      menuLeft.Image = MenuImages.Images[EmbeddedStrings.LookupString(-896233813)];
      menuCentre.Image = MenuImages.Images[EmbeddedStrings.LookupString(-896207535)];
      menuRight.Image = MenuImages.Images[EmbeddedStrings.LookupString(-896233840)];
      menuDate.Image = MenuImages.Images["Calendar.bmp"];
      menuTimeDate.Image = MenuImages.Images["CalendarClock.png"];
      menuTime.Image = MenuImages.Images["Clock.bmp"];
      menuBullet.Image = MenuImages.Images[EmbeddedStrings.LookupString(-896237449)];
      menuUseFixedWidthFont.Image = MenuImages.Images["FontType.png"];
   }

   /// <summary>
   /// Refreshes Undo and Redo each time the menu opens, so they can be clicked only while the
   /// editor has something to undo or redo; the other items stay enabled.
   /// </summary>
   private void RichTextEditorContextMenu_Opening(object sender, CancelEventArgs e) {
      try {
         menuUndo.Enabled = CanUndo;
         menuRedo.Enabled = CanRedo;
      }
      catch (Exception xx) {
         AppUtilities.ShowError(this,xx);
      }
   }

   /// <summary>
   /// The handlers from here on share one pattern: the finally block restores the default cursor
   /// even when the action throws or returns early.
   /// </summary>
   private void UndoMenuItem_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         if (CanUndo) { Undo(); }
      }
      catch (Exception xx) {
         AppUtilities.ShowError(this,xx);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void RedoMenuItem_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         if (CanRedo) { Redo(); }
      }
      catch (Exception xx) {
         AppUtilities.ShowError(this,xx);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void CutMenuItem_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         Cut();
      }
      catch (Exception xx) {
         AppUtilities.ShowError(this,xx);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void CopyMenuItem_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         Copy();
      }
      catch (Exception xx) {
         AppUtilities.ShowError(this,xx);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void PasteMenuItem_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         base.Paste();
      }
      catch (Exception xx) {
         AppUtilities.ShowError(this,xx);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void SelectAllMenuItem_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         SelectAll();
      }
      catch (Exception xx) {
         AppUtilities.ShowError(this,xx);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void menuFont_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         using (FontDialog f = new FontDialog()) {
            // The dialog opens on the selection's current font; SelectionFont is null when the
            // selection mixes fonts.
            Font font = SelectionFont;
            f.Font = font;
            f.ShowHelp = false;
            if (DialogResult.Cancel == f.ShowDialog()) {
               // Returning inside the try still runs finally, so Cancel restores the cursor and
               // leaves the selection unchanged.
               return;
            }
            font = f.Font;
            SelectionFont = font;
         }
      }
      catch (Exception ex) {
         AppUtilities.ShowError(this,ex);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void menuColour_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         using (ColorDialog f = new ColorDialog()) {
            // SelectionColor is Color.Empty when the selection mixes colours, so the dialog then
            // starts without the text's colour.
            Color colour = SelectionColor;
            f.Color = colour;
            f.ShowHelp = false;
            if (DialogResult.Cancel == f.ShowDialog()) {
               return;
            }
            colour = f.Color;
            SelectionColor = colour;
         }
      }
      catch (Exception ex) {
         AppUtilities.ShowError(this,ex);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void menuLeft_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         SelectionAlignment = HorizontalAlignment.Left;
      }
      catch (Exception ex) {
         AppUtilities.ShowError(this,ex);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void menuCentre_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         SelectionAlignment = HorizontalAlignment.Center;
      }
      catch (Exception ex) {
         AppUtilities.ShowError(this,ex);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void menuRight_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         SelectionAlignment = HorizontalAlignment.Right;
      }
      catch (Exception ex) {
         AppUtilities.ShowError(this,ex);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void bulletToolStripMenuItem_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         // Toggles the setting: a bulleted selection loses its bullets, otherwise it gains them.
         bool bullet = SelectionBullet;
         SelectionBullet = (!bullet);
      }
      catch (Exception ex) {
         AppUtilities.ShowError(this,ex);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void menuTimeDate_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         // DateTime.Now is formatted with ThemeCatalog.ConfigFile as the format string. Assigning
         // SelectedText replaces the selection, or inserts at the caret when nothing is selected.
         string s = DateTime.Now.ToString(ThemeCatalog.ConfigFile);
         SelectedText = s;
      }
      catch (Exception ex) {
         AppUtilities.ShowError(this,ex);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void menuTime_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         // Works like menuTimeDate_Click, but formats with ThemeCatalog.ConfigValue.
         string s = DateTime.Now.ToString(ThemeCatalog.ConfigValue);
         SelectedText = s;
      }
      catch (Exception ex) {
         AppUtilities.ShowError(this,ex);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void menuDateFormats_Click(object sender,EventArgs e) {
      try {
         Cursor = Cursors.WaitCursor;
         using (DateFormatForm dlg = new DateFormatForm()) {
            // Cancel leaves the text unchanged; any other result inserts the dialog's PreviewText
            // at the selection.
            if (DialogResult.Cancel == dlg.ShowDialog(this)) {
               return;
            }
            string s = dlg.PreviewText();
            SelectedText = s;
         }
      }
      catch (Exception ex) {
         AppUtilities.ShowError(this,ex);
      }
      finally {
         Cursor = Cursors.Default;
      }
   }

   private void this_MenuClick(object sender,EventArgs e) {
      try {
         // With no subscribers menuClick is null and the click does nothing; with several, each
         // runs in the order it was added, and an exception from one stops those after it.
         if (null != menuClick) {
            menuClick(this,e);
         }
      }
      catch (Exception ex) {
         AppUtilities.ShowError(this,ex);
      }
   }

   private void RichTextEditor_LinkClicked(object sender,LinkClickedEventArgs e) {
      try {
         string link = e.LinkText;
         // The link text is handed to AppUtilities.TryOpenPath. Any exception is swallowed, so
         // unlike the menu handlers, a failed open shows no error.
         AppUtilities.TryOpenPath(link);
      }
      catch { }
   }
}
