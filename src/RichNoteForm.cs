/*
 * A borderless, resizable note window that hosts a rich-text editor inside a body panel, with a
 * custom-painted title strip, a close label and two context menus. The constructor builds the
 * controls, installs the editor as the content control, lays out the panels, applies the black
 * theme and wires mouse, paint, key and closing handlers. Menu item handlers and images are
 * attached later, in OnFormLoad. Dragging the title strip moves the window, and left presses near
 * the form edges become edge codes from GetHitTest that are forwarded through WindowNative. Unless
 * suppressed, a user close becomes a confirmed hide that raises the hide-requested handlers, and
 * clicks on the form, its panels or the editor raise the content-changed handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;

/// <summary>
/// Holds the note's state in the fields below. InitializeComponent builds the controls, and the
/// constructor and InitializeLayout then adjust them; callers read and write the state through the
/// Get/Set and Is/Set method pairs.
/// </summary>
internal sealed class RichNoteForm : DataBoundForm {
    /// <summary>
    /// Used twice: InitializeLayout puts the body panel this far in from the top-left corner, and
    /// GetHitTest treats pixels within this distance of any form edge as resize zones.
    /// </summary>
    static readonly int EdgeMargin = 5;
    /// <summary>
    /// PanelPadding and BorderWidth are used only by InitializeLayout's inner-size sum: 2*1 + 2*4 =
    /// 10 pixels come off each client dimension.
    /// </summary>
    static readonly int PanelPadding = 4;
    static readonly int BorderWidth = 1;
    /// <summary>
    /// DrawTitle uses this as the text's y offset, and twice over as horizontal space reserved
    /// beside the close label.
    /// </summary>
    static readonly int TitleMargin = 4;
    static readonly System.Drawing.Color TitleTextColor = Color.FromArgb(96, 96, 96);
    /// <summary>
    /// CloseLabelColor is the close label's resting colour; the mouse enter and leave handlers
    /// switch between it and CloseLabelHoverColor.
    /// </summary>
    static readonly System.Drawing.Color CloseLabelColor = Color.FromArgb(128, 128, 128);
    static readonly System.Drawing.Color CloseLabelHoverColor = Color.FromArgb(0, 0, 0);

    private NotesEditor2 editor;
    private PrintOptions printOptions;
    /// <summary>
    /// Multicast list changed only through AddHideRequestedHandler and RemoveHideRequestedHandler.
    /// OnFormClosing invokes it after hiding the window.
    /// </summary>
    private System.EventHandler hideRequested;
    /// <summary>
    /// Invoked by OnAnyClick, which runs on clicks on the form, its three panels or the editor, and
    /// from ActivateAndFlash.
    /// </summary>
    private System.EventHandler contentChanged;
    private bool borderVisible;
    /// <summary>
    /// Pen colour for DrawBorder. After SetColorTheme the form's BackColor is the scheme's back
    /// colour, so this value is kept only in this field.
    /// </summary>
    private System.Drawing.Color borderColor;
    private System.Drawing.Color panelColor;
    /// <summary>
    /// The control docked to fill bodyPanel. After construction it is the editor, and SetPanelColor
    /// assumes it is non-null.
    /// </summary>
    private System.Windows.Forms.Control contentControl;
    /// <summary>
    /// Drawn by DrawTitle. OnRenameClick writes this field directly, while SetDocumentTitle also
    /// copies it to the form's Text.
    /// </summary>
    private string documentTitle;
    private System.Windows.Forms.ContextMenuStrip titleBarMenu;
    private DocumentModel documentModel;
    private bool footerVisible;
    private System.Data.DataRow dataRow;
    /// <summary>
    /// rtf and plainText are refreshed from the editor on every GetRtf and GetPlainText call, so
    /// they hold the last value read or set.
    /// </summary>
    private string rtf;
    private string plainText;
    private ColorTheme colorTheme;
    private string sourcePath;
    /// <summary>
    /// When true, OnFormLoad pastes the clipboard into the editor once the form loads.
    /// </summary>
    private bool pasteOnLoad;
    /// <summary>
    /// Only OnOpenWindowClick uses this. If it was never set, the call throws a
    /// NullReferenceException, which ShowError reports.
    /// </summary>
    private MainForm4 viewOptions;
    /// <summary>
    /// When true, OnFormClosing returns at once and lets any close go through without a prompt.
    /// </summary>
    private bool closingSuppressed;
    /// <summary>
    /// closeLabelLocation stores the label's resting position while it is drawn shifted by one
    /// pixel; closeLabelPressPoint and closeLabelPressed track one press from down to up.
    /// </summary>
    private System.Drawing.Point closeLabelLocation;
    private System.Drawing.Point closeLabelPressPoint;
    private bool closeLabelPressed;
    /// <summary>
    /// titleDragPoint holds the last pointer position in screen coordinates, so each move can be
    /// applied as a delta to the form's Location.
    /// </summary>
    private bool titleDragging;
    private System.Drawing.Point titleDragPoint;
    /// <summary>
    /// GetHitTest overwrites this with EdgeMargin on every call, so the initializer matters only
    /// before the first hit test.
    /// </summary>
    private int hitTestMargin = 5;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel bodyPanel;
    private System.Windows.Forms.Panel titlePanel;
    private System.Windows.Forms.ContextMenuStrip titleMenu;
    private System.Windows.Forms.ToolStripMenuItem renameMenuItem;
    private System.Windows.Forms.ToolStripSeparator titleSeparator2;
    private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
    private System.Windows.Forms.Label closeLabel;
    private System.Windows.Forms.Panel footerPanel;
    private System.Windows.Forms.ContextMenuStrip editMenu;
    private System.Windows.Forms.ToolStripSeparator editSeparator2;
    private System.Windows.Forms.ToolStripMenuItem themeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem fontMenuItem;
    private System.Windows.Forms.ToolStripMenuItem undoMenuItem;
    private System.Windows.Forms.ToolStripMenuItem redoMenuItem;
    private System.Windows.Forms.ToolStripSeparator editSeparator4;
    private System.Windows.Forms.ToolStripMenuItem alignMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertTimeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertDateTimeMenuItem;
    private System.Windows.Forms.ToolStripSeparator insertSeparator;
    private System.Windows.Forms.ToolStripMenuItem insertFormattedDateMenuItem;
    private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem printMenuItem;
    private System.Windows.Forms.ToolStripMenuItem printPreviewMenuItem;
    private System.Windows.Forms.ToolStripSeparator titleSeparator4;
    private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
    private System.Windows.Forms.ToolStripSeparator editSeparator3;
    private System.Windows.Forms.ToolStripMenuItem textColorMenuItem;
    private System.Windows.Forms.ImageList menuImages;
    private System.Windows.Forms.ToolStripMenuItem yellowThemeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem redThemeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem greenThemeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem blueThemeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem whiteThemeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem blackThemeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem purpleThemeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem orangeThemeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pinkThemeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem noneThemeMenuItem;
    private System.Windows.Forms.ToolStripSeparator titleSeparator3;
    private System.Windows.Forms.ToolStripSeparator editSeparator1;
    private System.Windows.Forms.ToolStripMenuItem showTitleMenuMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openWindowMenuItem;
    private System.Windows.Forms.ToolStripSeparator titleSeparator5;
    private System.Windows.Forms.ToolStripMenuItem pathMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editPathMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openPathMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoomMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoomInMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoomOutMenuItem;
    private System.Windows.Forms.ToolStripSeparator zoomSeparator;
    private System.Windows.Forms.ToolStripMenuItem zoom400MenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoom200MenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoom150MenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoom125MenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoom100MenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoom75MenuItem;
    private System.Windows.Forms.ToolStripMenuItem zoom50MenuItem;
    private System.Windows.Forms.ToolStripMenuItem alignLeftMenuItem;
    private System.Windows.Forms.ToolStripMenuItem alignCenterMenuItem;
    private System.Windows.Forms.ToolStripMenuItem alignRightMenuItem;
    private System.Windows.Forms.ToolStripMenuItem bulletMenuItem;
    private System.Windows.Forms.ToolStripMenuItem titleThemeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem showEditMenuMenuItem;
    private System.Windows.Forms.ToolStripSeparator titleSeparator1;
    private System.Windows.Forms.ToolStripSeparator editSeparator5;
    private System.Windows.Forms.ToolStripMenuItem printEditMenuItem;

/// <summary>
/// Order matters here. InitializeComponent must run first because every later line touches its
/// controls and its 300x250 ClientSize feeds InitializeLayout. SetContentControl must come before
/// SetColorTheme because SetPanelColor writes contentControl.BackColor.
/// </summary>
public  RichNoteForm()
{
  this.InitializeComponent();
  this.Text = EmbeddedStrings.LookupString(-896247202);
  this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
  this.ShowInTaskbar = false;
  this.ShowIcon = false;
  // KeyPreview lets OnFormKeyDown see Ctrl shortcuts before the focused editor handles them.
  this.KeyPreview = true;
  // The 34-pixel minimum height keeps GetHitTest's top zone (y < 5) and bottom zone (y > height -
  // 5) from overlapping.
  this.MinimumSize = new System.Drawing.Size(100, 34);
  // SetColorTheme below replaces the title panel's colour with a darkened shade, so only the
  // footer panel stays transparent.
  this.titlePanel.BackColor = System.Drawing.Color.Transparent;
  this.footerPanel.BackColor = System.Drawing.Color.Transparent;
  this.editor = new NotesEditor2();
  this.printOptions = new PrintOptions();
  this.SetContentControl((Control)this.editor);
  this.InitializeLayout();
  this.borderVisible = true;
  this.footerVisible = true;
  // Applies the black scheme. This sets the border, panel, title and content colours together, and
  // the form background last.
  this.SetColorTheme(ColorTheme.Black);
  this.pasteOnLoad = false;
  this.closingSuppressed = false;
  // The title strip gets drag-to-move handlers (down, move, up), and a double-click opens the
  // rename dialog.
  this.titlePanel.MouseDown += new MouseEventHandler(this.OnTitlePanelMouseDown);
  this.titlePanel.MouseUp += new MouseEventHandler(this.OnTitlePanelMouseUp);
  this.titlePanel.MouseMove += new MouseEventHandler(this.OnTitlePanelMouseMove);
  this.titlePanel.MouseDoubleClick += new MouseEventHandler(this.OnTitlePanelDoubleClick);
  // The close label acts like a button: enter and leave change its colour, and down, move and up
  // handle the press-and-release that closes the form.
  this.closeLabel.MouseEnter += new EventHandler(this.OnCloseLabelMouseEnter);
  this.closeLabel.MouseLeave += new EventHandler(this.OnCloseLabelMouseLeave);
  this.closeLabel.MouseDown += new MouseEventHandler(this.OnCloseLabelMouseDown);
  this.closeLabel.MouseUp += new MouseEventHandler(this.OnCloseLabelMouseUp);
  this.closeLabel.MouseMove += new MouseEventHandler(this.OnCloseLabelMouseMove);
  this.Load += new EventHandler(this.OnFormLoad);
  // Form-level MouseDown and MouseMove only see the margin strip around bodyPanel; they drive edge
  // resizing and the resize cursors.
  this.MouseDown += new MouseEventHandler(this.OnFormMouseDown);
  this.MouseMove += new MouseEventHandler(this.OnFormMouseMove);
  this.Resize += new EventHandler(this.OnFormResize);
  this.Paint += new PaintEventHandler(this.OnFormPaint);
  this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
  this.Shown += new EventHandler(this.OnFormShown);
  this.KeyDown += new KeyEventHandler(this.OnFormKeyDown);
  this.bodyPanel.MouseMove += new MouseEventHandler(this.OnContentMouseMove);
  this.titlePanel.Paint += new PaintEventHandler(this.OnTitlePanelPaint);
  // Click events from every surface share OnAnyClick, so any click raises contentChanged.
  this.Click += new EventHandler(this.OnAnyClick);
  this.bodyPanel.Click += new EventHandler(this.OnAnyClick);
  this.titlePanel.Click += new EventHandler(this.OnAnyClick);
  this.footerPanel.Click += new EventHandler(this.OnAnyClick);
  this.editor.Click += new EventHandler(this.OnAnyClick);
  this.editor.KeyDown += new KeyEventHandler(this.OnEditorKeyDown);
}

/// <summary>
/// Lock-free subscribe. The combined delegate is published only if the field still holds the
/// snapshot it was built from; if another thread changed the field in the meantime, CompareExchange
/// returns the newer value and the loop retries with it.
/// </summary>
internal  void AddHideRequestedHandler(System.EventHandler value)
{
  System.EventHandler current;
  System.EventHandler original;
  current = this.hideRequested;
  do {
    original = current;
    System.EventHandler combined;
    combined = (System.EventHandler)System.Delegate.Combine(original, value);
    current = System.Threading.Interlocked.CompareExchange(ref this.hideRequested, combined, original);
  }
  while ((object)current != (object)original);
}

/// <summary>
/// Same compare-and-retry loop as the add method, using Delegate.Remove. Removing a handler that is
/// not in the list leaves it unchanged, and removing the last one leaves the field null.
/// </summary>
internal  void RemoveHideRequestedHandler(System.EventHandler value)
{
  System.EventHandler current;
  System.EventHandler original;
  current = this.hideRequested;
  do {
    original = current;
    System.EventHandler remaining;
    remaining = (System.EventHandler)System.Delegate.Remove(original, value);
    current = System.Threading.Interlocked.CompareExchange(ref this.hideRequested, remaining, original);
  }
  while ((object)current != (object)original);
}

/// <summary>
/// Same compare-and-swap subscribe pattern, applied to contentChanged.
/// </summary>
internal  void AddContentChangedHandler(System.EventHandler value)
{
  System.EventHandler current;
  System.EventHandler original;
  current = contentChanged;
  do {
    original = current;
    System.EventHandler combined;
    combined = (System.EventHandler)System.Delegate.Combine(original, value);
    current = System.Threading.Interlocked.CompareExchange(ref contentChanged, combined, original);
  }
  while ((object)current != (object)original);
}

/// <summary>
/// Same compare-and-swap unsubscribe pattern, applied to contentChanged.
/// </summary>
internal  void RemoveContentChangedHandler(System.EventHandler value)
{
  System.EventHandler current;
  System.EventHandler original;
  current = contentChanged;
  do {
    original = current;
    System.EventHandler remaining;
    remaining = (System.EventHandler)System.Delegate.Remove(original, value);
    current = System.Threading.Interlocked.CompareExchange(ref contentChanged, remaining, original);
  }
  while ((object)current != (object)original);
}

public  bool IsBorderVisible()
{
  return borderVisible;
}

/// <summary>
/// Refresh repaints at once, so OnFormPaint draws or skips the border lines to match the new flag.
/// </summary>
public  void SetBorderVisible(bool value)
{
  borderVisible = value;
  this.Refresh();
}

private  System.Drawing.Color GetBorderColor()
{
  return borderColor;
}

/// <summary>
/// Also sets the form's BackColor. Inside SetColorTheme this is later overwritten by the scheme's
/// back colour, so only the stored field remains as the border colour.
/// </summary>
private  void SetBorderColor(System.Drawing.Color value)
{
  borderColor = value;
  this.BackColor = borderColor;
}

private  System.Drawing.Color GetPanelColor()
{
  return panelColor;
}

/// <summary>
/// Derives three shades from one base colour: the title strip 8 units darker per channel, the
/// content control 8 lighter, and the body panel the colour itself. It requires a non-null
/// contentControl.
/// </summary>
private  void SetPanelColor(System.Drawing.Color value)
{
  panelColor = value;
  titlePanel.BackColor = Darken(panelColor);
  contentControl.BackColor = Lighten(panelColor);
  bodyPanel.BackColor = panelColor;
}

private  Control GetContentControl()
{
  return contentControl;
}

/// <summary>
/// Swaps the hosted control. The old one is removed from bodyPanel only if it is still there; the
/// new one is docked to fill, brought in front of the title and footer, and given the
/// cursor-syncing MouseMove handler. Passing null just removes the old control.
/// </summary>
private  void SetContentControl(Control value)
{
  if ((contentControl != null)) {
    if (bodyPanel.Controls.Contains(contentControl)) {
      bodyPanel.Controls.Remove(contentControl);
    }

  }

  contentControl = value;
  if ((contentControl != null)) {
    bodyPanel.Controls.Add(contentControl);
    contentControl.BringToFront();
    contentControl.TabIndex = 1;
    contentControl.Dock = DockStyle.Fill;
    contentControl.MouseMove += new MouseEventHandler(this.OnContentMouseMove);
  }

}

public  string GetDocumentTitle()
{
  return documentTitle;
}

/// <summary>
/// DrawTitle reads the field on the next title-panel paint. This setter does not repaint the title
/// panel itself.
/// </summary>
public  void SetDocumentTitle(string value)
{
  documentTitle = value;
  this.Text = documentTitle;
}

public  ContextMenuStrip GetTitleBarMenu()
{
  return titleBarMenu;
}

/// <summary>
/// Replaces the menu that InitializeLayout attached to the title panel, so right-clicking the title
/// strip shows the caller's menu instead of titleMenu.
/// </summary>
public  void SetTitleBarMenu(ContextMenuStrip value)
{
  titleBarMenu = value;
  titlePanel.ContextMenuStrip = titleBarMenu;
}

public  DocumentModel GetDocumentModel()
{
  return documentModel;
}

public  void SetDocumentModel(DocumentModel value)
{
  documentModel = value;
}

public  bool IsFooterVisible()
{
  return footerVisible;
}

/// <summary>
/// Setting false removes the footer from bodyPanel. Setting true only stores the flag and does not
/// add the panel back.
/// </summary>
public  void SetFooterVisible(bool value)
{
  footerVisible = value;
  if ((!(footerVisible) && bodyPanel.Controls.Contains(footerPanel))) {
    bodyPanel.Controls.Remove(footerPanel);
  }

}

internal  System.Data.DataRow GetDataRow()
{
  return dataRow;
}

internal  void SetDataRow(System.Data.DataRow value)
{
  dataRow = value;
}

/// <summary>
/// Reads the editor's live RTF on every call, so edits made since SetRtf are included.
/// </summary>
internal  string GetRtf()
{
  rtf = editor.Rtf;
  return rtf;
}

internal  void SetRtf(string value)
{
  rtf = value;
  editor.Rtf = rtf;
}

/// <summary>
/// Like GetRtf, this reads the editor live; there is no setter for plain text.
/// </summary>
internal  string GetPlainText()
{
  plainText = editor.Text;
  return plainText;
}

internal  ColorTheme GetColorTheme()
{
  return colorTheme;
}

/// <summary>
/// Looks up the scheme for the theme and applies it in order: border colour, the panel shades from
/// the back colour, then the form background. Because the last step overwrites the BackColor set by
/// SetBorderColor, the border colour survives only in the field that DrawBorder uses.
/// </summary>
internal  void SetColorTheme(ColorTheme value)
{
  colorTheme = value;
  ThemeCatalog.ColorScheme scheme;
  scheme = ThemeCatalog.GetScheme(colorTheme);
  SetBorderColor(scheme.GetBorderColor());
  SetPanelColor(scheme.GetBackColor());
  this.BackColor = scheme.GetBackColor();
}

/// <summary>
/// Turns a null path into an empty string on read, so callers such as OnOpenPathClick can Trim
/// without checking for null.
/// </summary>
internal  string GetSourcePath()
{
  if ((sourcePath == null)) {
    sourcePath = string.Empty;
  }

  return sourcePath;
}

/// <summary>
/// Same null-to-empty rule on write; OnEditPathClick assigns the field directly and skips this
/// setter.
/// </summary>
internal  void SetSourcePath(string value)
{
  sourcePath = value;
  if ((sourcePath == null)) {
    sourcePath = string.Empty;
  }

}

internal  bool IsPasteOnLoad()
{
  return pasteOnLoad;
}

internal  void SetPasteOnLoad(bool value)
{
  pasteOnLoad = value;
}

internal  MainForm4 GetViewOptions()
{
  return viewOptions;
}

internal  void SetViewOptions(MainForm4 value)
{
  viewOptions = value;
}

internal  bool IsClosingSuppressed()
{
  return closingSuppressed;
}

internal  void SetClosingSuppressed(bool value)
{
  closingSuppressed = value;
}

internal  void SetWordWrap(bool value)
{
  editor.WordWrap = value;
}

/// <summary>
/// Skipped at design time. At run time this copies the form font to the body panel and close label,
/// attaches the menu handlers and images, and does the optional paste. Because it is wired to Load,
/// menu items do nothing until the form has loaded.
/// </summary>
private  void OnFormLoad(object sender, System.EventArgs e)
{
  if (this.DesignMode) {
    return;
  }

  bodyPanel.Font = this.Font;
  closeLabel.Font = this.Font;
  AttachMenuHandlers();
  AssignMenuImages();
  if (pasteOnLoad) {
    editor.Paste();
  }

}

/// <summary>
/// Refresh paints the form, and DoEvents then processes the pending messages, so the border and
/// title appear before Shown returns.
/// </summary>
private  void OnFormShown(object sender, System.EventArgs e)
{
  this.Refresh();
  System.Windows.Forms.Application.DoEvents();
}

/// <summary>
/// Repaints the content first, then the whole form, so DrawBorder redraws its lines at the new
/// client size. The Graphics object is only created and disposed.
/// </summary>
private  void OnFormResize(object sender, System.EventArgs e)
{
  RefreshContent();
  System.Drawing.Graphics graphics;
  graphics = this.CreateGraphics();
  try {
    this.Refresh();
  }
  finally {
    graphics.Dispose();
  }

}

/// <summary>
/// Forwards to contentChanged with this form as sender; if there are no subscribers, nothing
/// happens.
/// </summary>
private  void OnAnyClick(object sender, System.EventArgs e)
{
  if ((contentChanged != null)) {
    contentChanged(this, e);
  }

}

private  void OnFormPaint(object sender, System.Windows.Forms.PaintEventArgs e)
{
  DrawBorder(e.Graphics);
}

private  void OnTitlePanelPaint(object sender, System.Windows.Forms.PaintEventArgs e)
{
  DrawTitle(e.Graphics);
}

/// <summary>
/// Draws a one-pixel frame on the client rectangle's edges in borderColor. Any drawing exception is
/// swallowed, so a failure only leaves the frame undrawn.
/// </summary>
private  void DrawBorder(System.Drawing.Graphics graphics)
{
  try {
    if ((!(borderVisible))) {
      return;
    }

    System.Drawing.Pen pen;
    pen = new System.Drawing.Pen(borderColor);
    System.Drawing.Size clientSize;
    clientSize = this.ClientSize;
    int right;
    // Pixel coordinates start at zero, so for a 300x250 client area the right line is at x 299 and
    // the bottom line at y 249.
    right = (clientSize.Width - 1);
    int bottom;
    bottom = (clientSize.Height - 1);
    graphics.DrawLine(pen, 0, 0, right, 0);
    graphics.DrawLine(pen, 0, 0, 0, bottom);
    graphics.DrawLine(pen, right, 0, right, bottom);
    graphics.DrawLine(pen, 0, bottom, right, bottom);
  }
  catch  {
  }

}

/// <summary>
/// Paints the title text in a bold font 3 points larger than the form font. When the text is wider
/// than the free space beside the close label, it shortens the text and adds the ellipsis string.
/// Exceptions, for example from a null title, are swallowed so painting continues.
/// </summary>
private  void DrawTitle(System.Drawing.Graphics graphics)
{
  Brush brush;
  brush = new System.Drawing.SolidBrush(TitleTextColor);
  try {
    int left = 2;
    string text = documentTitle;
    int panelWidth = titlePanel.Width;
    int labelWidth = closeLabel.Width;
    // Space left of the close label: with an 80-pixel-wide panel and the 16-pixel label, 80 - (4*2
    // + 16) = 56 pixels.
    int available = (panelWidth - ((TitleMargin * 2) 
                + labelWidth));
    System.Drawing.Font font;
    font = new System.Drawing.Font(
        this.Font.Name, 
        (this.Font.Size + 3f), 
        System.Drawing.FontStyle.Bold);
    System.Drawing.SizeF textSize;
    textSize = graphics.MeasureString(text, font);
    float textWidth = textSize.Width;
    // Truncation starts only when the full title does not fit, so a short title is drawn
    // unchanged.
    if ((available < textWidth)) {
      string ellipsis = EmbeddedStrings.LookupString(-896242994);
      int length = text.Length;
      string truncated = string.Empty;
      // Grows a prefix one character at a time and measures each prefix with the ellipsis
      // appended; it stops at the first character that would push the width past the available
      // space. For example, if "Shop" plus the ellipsis fits but "Shopp" plus the ellipsis does
      // not, "Shop" plus the ellipsis is drawn.
      for (int index = 0; index < length; index++) {
        string character;
        character = documentTitle.Substring(index, 1);
        string candidate;
        candidate = (truncated + character);
        System.Drawing.SizeF candidateSize;
        candidateSize = graphics.MeasureString(candidate + ellipsis, font);
        float candidateWidth = candidateSize.Width;
        if ((!(candidateWidth <= available))) {
          break;
        }

        truncated = (truncated + character);
      }
      text = (truncated + ellipsis);
    }
    float x = left;
    float y = TitleMargin;
    graphics.DrawString(text, font, brush, x, y);
  }
  catch  {
  }
  finally {
    brush.Dispose();
  }

}

/// <summary>
/// Ctrl shortcuts: Ctrl with plus (either key) zooms in, Ctrl with minus zooms out, Ctrl+Shift+P
/// opens the print preview and Ctrl+P opens the print dialog. The zoom menu items are passed as
/// sender so that OnZoomClick's cast and comparisons work the same way as for menu clicks.
/// </summary>
private  void OnFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
{
  if (e.Control) {
    switch (e.KeyCode) {
      case System.Windows.Forms.Keys.Add:
      case System.Windows.Forms.Keys.Oemplus:
        this.OnZoomClick(this.zoomInMenuItem, e);
        break;
      case System.Windows.Forms.Keys.OemMinus:
      case System.Windows.Forms.Keys.Subtract:
        this.OnZoomClick(this.zoomOutMenuItem, e);
        break;
      case System.Windows.Forms.Keys.P:
        if ((e.Shift == true)) {
          OnPrintPreviewClick(sender, e);
        }

        if ((e.Shift == false)) {
          OnPrintClick(sender, e);
        }

        break;
    }
  }

}

/// <summary>
/// Only a UserClosing reason is intercepted; other close reasons fall through and the form closes.
/// With closingSuppressed set, no close is intercepted.
/// </summary>
private  void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
{
  if (closingSuppressed) {
    return;
  }

  System.Windows.Forms.CloseReason reason;
  reason = e.CloseReason;
  if ((reason == System.Windows.Forms.CloseReason.UserClosing)) {
    // Cancel is set before the prompt, so the form stays open whichever button is chosen; OK only
    // adds the hide and the notification.
    e.Cancel = true;
    string message;
    message = string.Empty;
    message = (message + EmbeddedStrings.LookupString(-896247221));
    message = (message + EmbeddedStrings.LookupString(-896242435));
    if ((System.Windows.Forms.DialogResult.Cancel 
                == AppUtilities.ConfirmOkCancel(this, message))) {
      return;
    }

    // Hides the window, then tells subscribers, passing along the original sender and the closing
    // event arguments.
    this.Hide();
    if ((hideRequested != null)) {
      hideRequested(sender, e);
    }

  }

}

/// <summary>
/// Double-clicking the title strip does the same as the Rename menu item.
/// </summary>
private  void OnTitlePanelDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
{
  OnRenameClick(sender, (System.EventArgs)e);
}

private  void OnCloseLabelMouseEnter(object sender, System.EventArgs e)
{
  closeLabel.ForeColor = CloseLabelHoverColor;
}

private  void OnCloseLabelMouseLeave(object sender, System.EventArgs e)
{
  closeLabel.ForeColor = CloseLabelColor;
}

/// <summary>
/// On a left press the label shifts one pixel down and right to look pressed; its resting position
/// is saved so it can be restored.
/// </summary>
private  void OnCloseLabelMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
  if ((System.Windows.Forms.MouseButtons.Left != e.Button)) {
    return;
  }

  closeLabelPressPoint = new System.Drawing.Point(e.X, e.Y);
  closeLabelLocation = closeLabel.Location;
  closeLabel.Location = new System.Drawing.Point((closeLabelLocation.X + 1), (closeLabelLocation.Y + 1));
  closeLabelPressed = true;
}

/// <summary>
/// While the left button is held, moving off the label restores its position and cancels the press,
/// and moving back on shows it pressed again. A move event at the exact press point is ignored.
/// </summary>
private  void OnCloseLabelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
{
  if ((System.Windows.Forms.MouseButtons.Left != e.Button)) {
    return;
  }

  System.Drawing.Point point;
  point = new System.Drawing.Point(e.X, e.Y);
  if (((point.X == closeLabelPressPoint.X) 
              && (point.Y == closeLabelPressPoint.Y))) {
    return;
  }

  int width;
  width = closeLabel.Width;
  int height;
  height = closeLabel.Height;
  System.Drawing.Point topLeft;
  topLeft = new System.Drawing.Point(0, 0);
  System.Drawing.Point bottomRight;
  bottomRight = new System.Drawing.Point(width, height);
  bool outside;
  outside = false;
  // The bounds test is inclusive: for a 16x13 label, points from (0,0) to (16,13) count as inside.
  if (((point.X < topLeft.X) 
              || (point.Y < topLeft.Y))) {
    outside = true;
  }

  if (((bottomRight.X < point.X) 
              || (bottomRight.Y < point.Y))) {
    outside = true;
  }

  if (outside) {
    closeLabel.Location = closeLabelLocation;
    closeLabelPressed = false;
    return;
  }

  closeLabel.Location = new System.Drawing.Point((closeLabelLocation.X + 1), (closeLabelLocation.Y + 1));
  closeLabelPressed = true;
}

/// <summary>
/// Closes only if the press is still active, meaning the pointer was released over the label. The
/// close goes through OnFormClosing, and the flag is cleared either way.
/// </summary>
private  void OnCloseLabelMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
{
  if ((System.Windows.Forms.MouseButtons.Left != e.Button)) {
    return;
  }

  if (closeLabelPressed) {
    closeLabel.Location = closeLabelLocation;
    this.Close();
  }

  closeLabelPressed = false;
}

/// <summary>
/// Copies the content control's cursor to the form, but resets any of the four resize cursors to
/// Default. A resize cursor set in the margin therefore does not stay once the pointer moves over
/// the content.
/// </summary>
private  void OnContentMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
{
  try {
    this.Cursor = contentControl.Cursor;
    if (((System.Windows.Forms.Cursors.SizeWE == this.Cursor) 
                || ((System.Windows.Forms.Cursors.SizeNS == this.Cursor) 
                || ((System.Windows.Forms.Cursors.SizeNWSE == this.Cursor) 
                || (System.Windows.Forms.Cursors.SizeNESW == this.Cursor))))) {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }

  }
  catch  {
  }

}

/// <summary>
/// Positions bodyPanel inside the margins and anchors it to all four sides so it grows with the
/// form. The title and footer strips are docked to the top, content fills the rest, and the two
/// context menus are attached.
/// </summary>
private  void InitializeLayout()
{
  int width;
  int height;
  int innerWidth;
  int innerHeight;
  System.Drawing.Size clientSize;
  clientSize = this.ClientSize;
  width = clientSize.Width;
  height = ClientSize.Height;
  // With the 300x250 client size from InitializeComponent: 300 - (2 + 8) = 290 and 250 - (2 + 8) =
  // 240, so the body spans 290x240 starting at (5,5).
  innerWidth = (width 
              - ((BorderWidth * 2) 
              + (PanelPadding * 2)));
  innerHeight = (height 
              - ((BorderWidth * 2) 
              + (PanelPadding * 2)));
  footerPanel.Height = 4;
  bodyPanel.Location = new System.Drawing.Point(EdgeMargin, EdgeMargin);
  bodyPanel.Size = new System.Drawing.Size(innerWidth, innerHeight);
  bodyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
              | System.Windows.Forms.AnchorStyles.Bottom) 
              | System.Windows.Forms.AnchorStyles.Left) 
              | System.Windows.Forms.AnchorStyles.Right)));
  titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
  footerPanel.Dock = System.Windows.Forms.DockStyle.Top;
  // Creates an empty placeholder only if no content control exists yet. In the constructor the
  // editor is already installed, so this branch does not run there.
  if ((contentControl == null)) {
    contentControl = new System.Windows.Forms.Control();
  }

  if ((!(bodyPanel.Controls.Contains(contentControl)))) {
    contentControl.BringToFront();
    bodyPanel.Controls.Add(contentControl);
  }

  contentControl.Dock = System.Windows.Forms.DockStyle.Fill;
  // SetContentControl already subscribed this handler for the editor, so after construction it
  // runs twice per move. It only copies the cursor, so the result is the same.
  contentControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnContentMouseMove);
  editor.BorderStyle = System.Windows.Forms.BorderStyle.None;
  titlePanel.ContextMenuStrip = this.titleMenu;
  editor.ContextMenuStrip = this.editMenu;
  closeLabel.ForeColor = CloseLabelColor;
}

/// <summary>
/// Connects every menu item to its handler. Both theme parent items share the opening and closing
/// handlers, all zoom items share OnZoomClick, all theme colours share OnThemeClick, and the
/// title-menu and edit-menu print items both use OnPrintClick.
/// </summary>
private  void AttachMenuHandlers()
{
  this.titleMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnTitleMenuOpening);
  this.editMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnEditMenuOpening);
  this.zoomMenuItem.DropDownOpening += new System.EventHandler(this.OnZoomMenuOpening);
  this.titleThemeMenuItem.DropDownOpening += new System.EventHandler(this.OnThemeMenuOpening);
  this.themeMenuItem.DropDownOpening += new System.EventHandler(this.OnThemeMenuOpening);
  this.titleThemeMenuItem.DropDownClosed += new System.EventHandler(this.OnThemeMenuClosed);
  this.themeMenuItem.DropDownClosed += new System.EventHandler(this.OnThemeMenuClosed);
  this.renameMenuItem.Click += new System.EventHandler(this.OnRenameClick);
  this.printPreviewMenuItem.Click += new System.EventHandler(this.OnPrintPreviewClick);
  this.printMenuItem.Click += new System.EventHandler(this.OnPrintClick);
  this.printEditMenuItem.Click += new System.EventHandler(this.OnPrintClick);
  this.editPathMenuItem.Click += new System.EventHandler(this.OnEditPathClick);
  this.openPathMenuItem.Click += new System.EventHandler(this.OnOpenPathClick);
  this.openWindowMenuItem.Click += new System.EventHandler(this.OnOpenWindowClick);
  this.exitMenuItem.Click += new System.EventHandler(this.OnExitClick);
  this.zoomInMenuItem.Click += new System.EventHandler(this.OnZoomClick);
  this.zoomOutMenuItem.Click += new System.EventHandler(this.OnZoomClick);
  this.zoom400MenuItem.Click += new System.EventHandler(this.OnZoomClick);
  this.zoom200MenuItem.Click += new System.EventHandler(this.OnZoomClick);
  this.zoom150MenuItem.Click += new System.EventHandler(this.OnZoomClick);
  this.zoom125MenuItem.Click += new System.EventHandler(this.OnZoomClick);
  this.zoom100MenuItem.Click += new System.EventHandler(this.OnZoomClick);
  this.zoom75MenuItem.Click += new System.EventHandler(this.OnZoomClick);
  this.zoom50MenuItem.Click += new System.EventHandler(this.OnZoomClick);
  this.undoMenuItem.Click += new System.EventHandler(this.OnUndoClick);
  this.redoMenuItem.Click += new System.EventHandler(this.OnRedoClick);
  this.cutMenuItem.Click += new System.EventHandler(this.OnCutClick);
  this.copyMenuItem.Click += new System.EventHandler(this.OnCopyClick);
  this.pasteMenuItem.Click += new System.EventHandler(this.OnPasteClick);
  this.selectAllMenuItem.Click += new System.EventHandler(this.OnSelectAllClick);
  this.fontMenuItem.Click += new System.EventHandler(this.OnFontClick);
  this.textColorMenuItem.Click += new System.EventHandler(this.OnTextColorClick);
  this.alignLeftMenuItem.Click += new System.EventHandler(this.OnAlignLeftClick);
  this.alignCenterMenuItem.Click += new System.EventHandler(this.OnAlignCenterClick);
  this.alignRightMenuItem.Click += new System.EventHandler(this.OnAlignRightClick);
  this.bulletMenuItem.Click += new System.EventHandler(this.OnBulletClick);
  this.yellowThemeMenuItem.Click += new System.EventHandler(this.OnThemeClick);
  this.redThemeMenuItem.Click += new System.EventHandler(this.OnThemeClick);
  this.greenThemeMenuItem.Click += new System.EventHandler(this.OnThemeClick);
  this.blueThemeMenuItem.Click += new System.EventHandler(this.OnThemeClick);
  this.whiteThemeMenuItem.Click += new System.EventHandler(this.OnThemeClick);
  this.blackThemeMenuItem.Click += new System.EventHandler(this.OnThemeClick);
  this.purpleThemeMenuItem.Click += new System.EventHandler(this.OnThemeClick);
  this.orangeThemeMenuItem.Click += new System.EventHandler(this.OnThemeClick);
  this.pinkThemeMenuItem.Click += new System.EventHandler(this.OnThemeClick);
  this.noneThemeMenuItem.Click += new System.EventHandler(this.OnThemeClick);
  this.insertTimeMenuItem.Click += new System.EventHandler(this.OnInsertTimeClick);
  this.insertDateTimeMenuItem.Click += new System.EventHandler(this.OnInsertDateTimeClick);
  this.insertFormattedDateMenuItem.Click += new System.EventHandler(this.OnInsertFormattedDateClick);
  this.showTitleMenuMenuItem.Click += new System.EventHandler(this.OnShowTitleMenuClick);
  this.showEditMenuMenuItem.Click += new System.EventHandler(this.OnShowEditMenuClick);
}

/// <summary>
/// Looks up each icon by key in menuImages. The keys are the names assigned in InitializeComponent,
/// and some items share one: both print items use one key, and both theme parent items use another.
/// </summary>
private  void AssignMenuImages()
{
  this.renameMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247256)];
  this.zoomMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247276)];
  this.zoomInMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896217017)];
  this.zoomOutMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896217038)];
  this.titleThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247295)];
  this.printPreviewMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896208479)];
  this.printMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896206450)];
  this.printEditMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896206450)];
  this.editPathMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896236597)];
  this.openPathMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896213643)];
  this.openWindowMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247055)];
  this.exitMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896217087)];
  this.undoMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896236562)];
  this.redoMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896236575)];
  this.cutMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896236785)];
  this.copyMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896206444)];
  this.pasteMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896236555)];
  this.fontMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896236612)];
  this.textColorMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896236631)];
  this.themeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247295)];
  this.alignMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896236581)];
  this.alignLeftMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896233813)];
  this.alignCenterMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896207535)];
  this.alignRightMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896233840)];
  this.insertMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896236647)];
  this.insertTimeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896227292)];
  this.insertDateTimeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896236662)];
  this.bulletMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896237449)];
  this.yellowThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247070)];
  this.redThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247085)];
  this.greenThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247103)];
  this.blueThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247113)];
  this.whiteThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247130)];
  this.blackThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247143)];
  this.purpleThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896247159)];
  this.orangeThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896246913)];
  this.pinkThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896246929)];
  this.noneThemeMenuItem.Image = menuImages.Images[EmbeddedStrings.LookupString(-896246945)];
}

/// <summary>
/// Starts a drag on a left press, storing the press point converted to screen coordinates.
/// </summary>
private  void OnTitlePanelMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
  if (((e.Button 
              & System.Windows.Forms.MouseButtons.Left) 
              == System.Windows.Forms.MouseButtons.Left)) {
    this.titleDragPoint = new System.Drawing.Point(e.X, e.Y);
    this.titleDragPoint = this.PointToScreen(this.titleDragPoint);
    titleDragging = true;
  }

}

/// <summary>
/// Outside a drag this only resets the cursor. During a left-button drag it moves the form by the
/// pointer's screen delta since the last event.
/// </summary>
private  void OnTitlePanelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
{
  if ((!(titleDragging))) {
    this.Cursor = System.Windows.Forms.Cursors.Default;
    return;
  }

  if (((e.Button 
              & System.Windows.Forms.MouseButtons.Left) 
              == System.Windows.Forms.MouseButtons.Left)) {
    System.Drawing.Point point;
    point = new System.Drawing.Point(e.X, e.Y);
    point = this.PointToScreen(point);
    // Example: form at (100,100), last point (150,110), new point (160,115) moves the form to
    // (110,105), and the new point becomes the base for the next delta.
    if ((this.titleDragPoint != point)) {
      this.Location = new System.Drawing.Point(
          ((this.Location.X + point.X) - this.titleDragPoint.X), 
          ((this.Location.Y + point.Y) - this.titleDragPoint.Y));
      this.titleDragPoint = point;
    }

  }

}

private  void OnTitlePanelMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
{
  if (((e.Button 
              & System.Windows.Forms.MouseButtons.Left) 
              == System.Windows.Forms.MouseButtons.Left)) {
    titleDragging = false;
  }

}

/// <summary>
/// Works only for a left press while the window is in the Normal state. When the press lands in an
/// edge zone, mouse capture is released and the edge code goes to this window's handle through
/// WindowNative with message 161. Exceptions are swallowed.
/// </summary>
private  void OnFormMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
  try {
    if ((((e.Button 
                & System.Windows.Forms.MouseButtons.Left) 
                == System.Windows.Forms.MouseButtons.Left) 
                && (this.WindowState == System.Windows.Forms.FormWindowState.Normal))) {
      int hitTest;
      hitTest = GetHitTest(this.Size.Width, this.Size.Height, e.X, e.Y);
      if ((hitTest != 0)) {
        WindowNative.TryReleaseCapture();
        WindowNative.SendWindowMessage(this.Handle, 161, hitTest, 0);
      }

    }

  }
  catch  {
  }

}

/// <summary>
/// Maps edge codes to cursors: 10 and 11 are left and right (SizeWE), 12 and 15 top and bottom
/// (SizeNS), 13 and 17 top-left and bottom-right (SizeNWSE), 14 and 16 top-right and bottom-left
/// (SizeNESW). Any other code gives Default.
/// </summary>
private  void OnFormMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
{
  try {
    int hitTest;
    hitTest = GetHitTest(this.Size.Width, this.Size.Height, e.X, e.Y);
    switch (hitTest) {
      case 10:
      case 11:
        this.Cursor = System.Windows.Forms.Cursors.SizeWE;
        break;
      case 12:
      case 15:
        this.Cursor = System.Windows.Forms.Cursors.SizeNS;
        break;
      case 13:
      case 17:
        this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
        break;
      case 14:
      case 16:
        this.Cursor = System.Windows.Forms.Cursors.SizeNESW;
        break;
      default:
        this.Cursor = System.Windows.Forms.Cursors.Default;
        break;
    }
  }
  catch  {
  }

}

/// <summary>
/// Returns 0 for an interior point, or a code for the edge or corner zone that contains (x, y).
/// Later assignments override earlier ones, and the corner checks come last, so a corner beats both
/// of its edges.
/// </summary>
private  int GetHitTest(int width, int height, int x, int y)
{
  this.hitTestMargin = EdgeMargin;
  int hitTest;
  hitTest = 0;
  var edges = new bool[4];
  // Flags are in the order left, top, right, bottom. With margin 5 and width 300, x < 5 is the
  // left zone and x > 295 the right zone.
  edges[0] = x < this.hitTestMargin;
  edges[1] = y < this.hitTestMargin;
  edges[2] = x > (width - this.hitTestMargin);
  edges[3] = y > (height - this.hitTestMargin);

  if ((edges[0] != false)) {
    // The inner test fails only when both opposite zones are hit at once. With the 34-pixel
    // minimum height, no y is both below 5 and above height - 5.
    if ((!(edges[1]) 
                || !(edges[3]))) {
      hitTest = 10;
    }

  }
  if ((edges[1] != false)) {
    if ((!(edges[0]) 
                || !(edges[2]))) {
      hitTest = 12;
    }

  }
  if ((edges[2] != false)) {
    if ((!(edges[1]) 
                || !(edges[3]))) {
      hitTest = 11;
    }

  }
  if ((edges[3] != false)) {
    if ((!(edges[0]) 
                || !(edges[2]))) {
      hitTest = 15;
    }

  }
  // Example on a 300x250 form: (2,2) first gets 10 from the left test and 12 from the top test,
  // then 13 here. (297,248) ends as 17, and (297,100) stays 11.
  if ((((edges[0] != false) 
              && edges[1]) != false)) {
    hitTest = 13;
  }

  if ((((edges[0] != false) 
              && edges[3]) != false)) {
    hitTest = 16;
  }

  if ((((edges[2] != false) 
              && edges[1]) != false)) {
    hitTest = 14;
  }

  if ((((edges[2] != false) 
              && edges[3]) != false)) {
    hitTest = 17;
  }

  return hitTest;
}

/// <summary>
/// Adds the extended-style bit 128 to the value supplied by the base class. It is read when the
/// window handle is created.
/// </summary>
protected override  System.Windows.Forms.CreateParams CreateParams {
  get {
    System.Windows.Forms.CreateParams createParams;
    createParams = base.CreateParams;
    createParams.ExStyle = (createParams.ExStyle | 128);
    return createParams;
  }
}

/// <summary>
/// Repaints only the hosted control; if none is installed, nothing happens.
/// </summary>
private  void RefreshContent()
{
  if ((contentControl != null)) {
    contentControl.Refresh();
  }

}

/// <summary>
/// Subtracts 8 from each channel, stopping at 0. For example, (5,100,255) becomes (0,92,247). The
/// result is always fully opaque.
/// </summary>
private  System.Drawing.Color Darken(System.Drawing.Color color)
{
  int step = 8;
  int red = color.R;
  if ((red < step)) {
    red = 0;
  }
  else {
    red = (red - step);
  }

  int green = color.G;
  if ((green < step)) {
    green = 0;
  }
  else {
    green = (green - step);
  }

  int blue = color.B;
  if ((blue < step)) {
    blue = 0;
  }
  else {
    blue = (blue - step);
  }

  System.Drawing.Color result = Color.FromArgb(red, green, blue);
  return result;
}

/// <summary>
/// Adds 8 to each channel, stopping at 255. For example, (250,100,0) becomes (255,108,8). The
/// result is always fully opaque.
/// </summary>
private  System.Drawing.Color Lighten(System.Drawing.Color color)
{
  int step = 8;
  int red = color.R;
  if ((255 < (red + step))) {
    red = 255;
  }
  else {
    red = (red + step);
  }

  int green = color.G;
  if ((255 < (green + step))) {
    green = 255;
  }
  else {
    green = (green + step);
  }

  int blue = color.B;
  if ((255 < (blue + step))) {
    blue = 255;
  }
  else {
    blue = (blue + step);
  }

  System.Drawing.Color result = Color.FromArgb(red, green, blue);
  return result;
}

/// <summary>
/// Fills the print settings from the current title and editor RTF, then shows either the print
/// dialog (true) or the preview (false). Errors are reported to the user, and the cursor is reset
/// in every case.
/// </summary>
private  void PrintDocument(bool showDialog)
{
  try {
    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
    // The watermark is passed as an empty string, so every printout uses the current title as its
    // caption and has no watermark.
    this.PreparePrintOptions(this.documentTitle, string.Empty, this.editor.Rtf);
    if (showDialog) {
      this.printOptions.ShowPrintDialog(this);
    }
    else {
      this.printOptions.ShowPreview();
    }

  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    this.Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Rebuilds every print setting on each call: RTF content format, a 9-point header font, caption,
/// watermark and footer text, bottom-left alignment, all five paddings from
/// ThemeCatalog.DefaultOpacity and all four margins from ThemeCatalog.DefaultTimeout. It creates
/// the options object again if it is null.
/// </summary>
private  void PreparePrintOptions(string caption, string watermark, string contentRtf)
{
  if ((this.printOptions == null)) {
    this.printOptions = new PrintOptions();
  }

  this.printOptions.SetContentFormat(ContentFormat.Rtf);
  this.printOptions.SetHeaderFont(new System.Drawing.Font(EmbeddedStrings.LookupString(-896220833), 9F, 
                  System.Drawing.FontStyle.Regular, 
                  System.Drawing.GraphicsUnit.Point, 
                  ((byte)(128))));
  this.printOptions.SetContentRtf(contentRtf);
  this.printOptions.SetCaption(caption);
  this.printOptions.SetWatermark(watermark);
  this.printOptions.SetFooter(EmbeddedStrings.LookupString(-896246962));
  this.printOptions.SetAlignment(PrintAlignment.BottomLeft);
  this.printOptions.SetTopPadding(ThemeCatalog.DefaultOpacity);
  this.printOptions.SetRightPadding(ThemeCatalog.DefaultOpacity);
  this.printOptions.SetFooterPadding(ThemeCatalog.DefaultOpacity);
  this.printOptions.SetBottomPadding(ThemeCatalog.DefaultOpacity);
  this.printOptions.SetLeftPadding(ThemeCatalog.DefaultOpacity);
  this.printOptions.SetMargins(new System.Drawing.Printing.Margins(
          ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout));
}

private  void OnTitleMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
{
}

/// <summary>
/// Enables Undo and Redo to match what the editor can do at the moment the menu opens.
/// </summary>
private  void OnEditMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
{
  try {
    this.undoMenuItem.Enabled = this.editor.CanUndo;
    this.redoMenuItem.Enabled = this.editor.CanRedo;
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }

}

/// <summary>
/// Clears every preset check, then checks the one equal to the editor's zoom factor.
/// </summary>
private  void OnZoomMenuOpening(object sender, System.EventArgs e)
{
  try {
    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
    this.zoom400MenuItem.Checked = false;
    this.zoom200MenuItem.Checked = false;
    this.zoom150MenuItem.Checked = false;
    this.zoom125MenuItem.Checked = false;
    this.zoom100MenuItem.Checked = false;
    this.zoom75MenuItem.Checked = false;
    this.zoom50MenuItem.Checked = false;
    float zoom;
    zoom = this.editor.ZoomFactor;
    // Uses exact float equality, so after the step-wise zoom in or out, for example 1.1, no preset
    // is checked.
    if ((4F == zoom)) {
      this.zoom400MenuItem.Checked = true;
    }

    if ((2F == zoom)) {
      this.zoom200MenuItem.Checked = true;
    }

    if ((1.5F == zoom)) {
      this.zoom150MenuItem.Checked = true;
    }

    if ((1.25F == zoom)) {
      this.zoom125MenuItem.Checked = true;
    }

    if ((1F == zoom)) {
      this.zoom100MenuItem.Checked = true;
    }

    if ((0.75F == zoom)) {
      this.zoom75MenuItem.Checked = true;
    }

    if ((0.5F == zoom)) {
      this.zoom50MenuItem.Checked = true;
    }

  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    this.Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// The ten theme items belong to one drop-down at a time, and adding them to a collection takes
/// them from their previous owner. This moves them into whichever theme submenu, title or edit, is
/// opening.
/// </summary>
private  void OnThemeMenuOpening(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    System.Windows.Forms.ToolStripMenuItem menuItem;
    menuItem = (System.Windows.Forms.ToolStripMenuItem)(sender);
    menuItem.DropDownItems.Clear();
    menuItem.DropDownItems.AddRange(
              new System.Windows.Forms.ToolStripItem[] {
                    this.yellowThemeMenuItem, 
                    this.redThemeMenuItem, 
                    this.greenThemeMenuItem, 
                    this.blueThemeMenuItem, 
                    this.whiteThemeMenuItem, 
                    this.blackThemeMenuItem, 
                    this.purpleThemeMenuItem, 
                    this.orangeThemeMenuItem, 
                    this.pinkThemeMenuItem, 
                    this.noneThemeMenuItem});
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Empties the closing submenu. The items stay detached until the next opening handler adds them
/// again.
/// </summary>
private  void OnThemeMenuClosed(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    System.Windows.Forms.ToolStripMenuItem menuItem;
    menuItem = (System.Windows.Forms.ToolStripMenuItem)(sender);
    menuItem.DropDownItems.Clear();
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Opens the value editor filled with the current title. Cancel leaves the title unchanged;
/// otherwise the result is stored and only the title strip is repainted.
/// </summary>
private  void OnRenameClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    ValueEditorForm dialog;
    dialog = new ValueEditorForm();
    dialog.SetValue(documentTitle);
    if ((System.Windows.Forms.DialogResult.Cancel 
                == dialog.ShowDialog(this))) {
      return;
    }
    // Writes the field directly rather than calling SetDocumentTitle, so the form's Text keeps its
    // previous value.
    documentTitle = dialog.GetValue();
    this.titlePanel.Refresh();
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Works out a new zoom from the sender. Zoom in and zoom out step by 0.1 within the range 0.1 to
/// 5, and each preset item sets its fixed factor. The editor is updated only if the value changed.
/// </summary>
private  void OnZoomClick(object sender, System.EventArgs e)
{
  float maxZoom = 5F;
  float minZoom = 0.1F;
  float zoomStep = 0.1F;
  System.Windows.Forms.ToolStripMenuItem menuItem;
  menuItem = ((System.Windows.Forms.ToolStripMenuItem)(sender));
  float zoom;
  zoom = editor.ZoomFactor;
  // Steps clamp at the limits: 4.95 zoomed in gives 5, not 5.05. At 5 or above zoom in does
  // nothing, and at 0.1 or below zoom out does nothing.
  if ((menuItem == zoomInMenuItem)) {
    if ((zoom < maxZoom)) {
      if ((maxZoom < (zoom + zoomStep))) {
        zoom = maxZoom;
      }
      else {
        zoom = (zoom + zoomStep);
      }

    }

  }
  else if ((menuItem == zoomOutMenuItem)) {
    if ((minZoom < zoom)) {
      if (((zoom - zoomStep) < minZoom)) {
        zoom = minZoom;
      }
      else {
        zoom = (zoom - zoomStep);
      }

    }

  }
  else {
    // Any sender that is not one of the zoom items leaves the factor unchanged, so the update
    // below is skipped.
    if ((menuItem == zoom400MenuItem)) {
      zoom = 4F;
    }

    if ((menuItem == zoom200MenuItem)) {
      zoom = 2F;
    }

    if ((menuItem == zoom150MenuItem)) {
      zoom = 1.5F;
    }

    if ((menuItem == zoom125MenuItem)) {
      zoom = 1.25F;
    }

    if ((menuItem == zoom100MenuItem)) {
      zoom = 1F;
    }

    if ((menuItem == zoom75MenuItem)) {
      zoom = 0.75F;
    }

    if ((menuItem == zoom50MenuItem)) {
      zoom = 0.5F;
    }
  }

  // A factor the editor rejects throws, and the exception is swallowed, so the previous zoom stays
  // in effect.
  try {
    if ((editor.ZoomFactor != zoom)) {
      editor.ZoomFactor = zoom;
    }

  }
  catch  {
  }

}

/// <summary>
/// Preview path; PrintDocument(false) shows the preview instead of the dialog.
/// </summary>
private  void OnPrintPreviewClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    PrintDocument(false);
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Dialog path, shared by both print menu items and by Ctrl+P.
/// </summary>
private  void OnPrintClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    PrintDocument(true);
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Passes false to the view options' OpenWindow. Any exception, including one from a missing
/// viewOptions, is reported by ShowError.
/// </summary>
private  void OnOpenWindowClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    viewOptions.OpenWindow(false);
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Edits the source path in a dialog that is disposed in every case, including the early return on
/// Cancel. On OK the result is stored without the null-to-empty rule that SetSourcePath applies.
/// </summary>
private  void OnEditPathClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    PathEditorForm dialog;
    dialog = new PathEditorForm();
    try {
      dialog.SetPath(sourcePath);
      if ((System.Windows.Forms.DialogResult.Cancel 
                  == dialog.ShowDialog(this))) {
        return;
      }
      sourcePath = dialog.GetPath();
    }
    finally {
      dialog.Dispose();
    }
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Skips empty or whitespace-only paths. The untrimmed path is what is passed to TryOpenPath.
/// </summary>
private  void OnOpenPathClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    if ((0 
                < GetSourcePath().Trim().Length)) {
      AppUtilities.TryOpenPath(sourcePath);
    }

  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Close goes through OnFormClosing, so the same confirm-and-hide rules apply.
/// </summary>
private  void OnExitClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    this.Close();
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Opens the edit menu at the footer strip's top-left corner, so it can be reached from the title
/// menu.
/// </summary>
private  void OnShowEditMenuClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    System.Drawing.Point origin;
    origin = new System.Drawing.Point(0, 0);
    editMenu.Show(footerPanel, origin);
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Checks CanUndo first, so with nothing to undo the click does nothing.
/// </summary>
private  void OnUndoClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    if (editor.CanUndo) {
      editor.Undo();
    }

  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Checks CanRedo first, so with nothing to redo the click does nothing.
/// </summary>
private  void OnRedoClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    if (editor.CanRedo) {
      editor.Redo();
    }

  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

private  void OnCutClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    editor.Cut();
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

private  void OnCopyClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    editor.Copy();
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

private  void OnPasteClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    editor.Paste();
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

private  void OnSelectAllClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    editor.SelectAll();
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Starts the font dialog from the selection's font, falling back to the editor font. On OK the
/// chosen font is applied to the selection, and the dialog is disposed whether or not OK was
/// chosen.
/// </summary>
private  void OnFontClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    System.Windows.Forms.FontDialog dialog;
    dialog = new System.Windows.Forms.FontDialog();
    try {
      System.Drawing.Font font = GetSelectionFont();
      dialog.Font = font;
      dialog.ShowHelp = false;
      if ((System.Windows.Forms.DialogResult.Cancel 
                  == dialog.ShowDialog())) {
        return;
      }
      font = dialog.Font;
      editor.SelectionFont = font;
    }
    finally {
      dialog.Dispose();
    }
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Same pattern as the font dialog, for the selection's text colour.
/// </summary>
private  void OnTextColorClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    System.Windows.Forms.ColorDialog dialog;
    dialog = new System.Windows.Forms.ColorDialog();
    try {
      System.Drawing.Color color;
      color = editor.SelectionColor;
      dialog.Color = color;
      dialog.ShowHelp = false;
      if ((System.Windows.Forms.DialogResult.Cancel 
                  == dialog.ShowDialog())) {
        return;
      }
      color = dialog.Color;
      editor.SelectionColor = color;
    }
    finally {
      dialog.Dispose();
    }
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

private  void OnAlignLeftClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    editor.SelectionAlignment 
              = HorizontalAlignment.Left;
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

private  void OnAlignCenterClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    editor.SelectionAlignment 
              = HorizontalAlignment.Center;
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

private  void OnAlignRightClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    editor.SelectionAlignment 
              = HorizontalAlignment.Right;
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Toggles bullets on the selection based on its current SelectionBullet value.
/// </summary>
private  void OnBulletClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    bool bullet;
    bullet = editor.SelectionBullet;
    editor.SelectionBullet = !(bullet);
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Maps the clicked item to its theme by identity and applies it. A sender that matches no theme
/// item falls back to None.
/// </summary>
private  void OnThemeClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    System.Windows.Forms.ToolStripMenuItem menuItem;
    menuItem = ((System.Windows.Forms.ToolStripMenuItem)(sender));
    ColorTheme theme;
    theme = ColorTheme.None;
    if ((menuItem == yellowThemeMenuItem)) {
      theme = ColorTheme.Yellow;
    }

    if ((menuItem == redThemeMenuItem)) {
      theme = ColorTheme.Red;
    }

    if ((menuItem == greenThemeMenuItem)) {
      theme = ColorTheme.Green;
    }

    if ((menuItem == blueThemeMenuItem)) {
      theme = ColorTheme.Blue;
    }

    if ((menuItem == whiteThemeMenuItem)) {
      theme = ColorTheme.White;
    }

    if ((menuItem == blackThemeMenuItem)) {
      theme = ColorTheme.Black;
    }

    if ((menuItem == purpleThemeMenuItem)) {
      theme = ColorTheme.Purple;
    }

    if ((menuItem == orangeThemeMenuItem)) {
      theme = ColorTheme.Orange;
    }

    if ((menuItem == pinkThemeMenuItem)) {
      theme = ColorTheme.Pink;
    }

    if ((menuItem == noneThemeMenuItem)) {
      theme = ColorTheme.None;
    }

    SetColorTheme(theme);
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Formats the current local time with ThemeCatalog.ConfigFile as the format string and assigns it
/// to the editor's SelectedText.
/// </summary>
private  void OnInsertTimeClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    string text;
    text = System.DateTime.Now.ToString(ThemeCatalog.ConfigFile);
    editor.SelectedText = text;
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Same as the time insert, but uses ThemeCatalog.ConfigValue as the format string.
/// </summary>
private  void OnInsertDateTimeClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    string text;
    text = System.DateTime.Now.ToString(ThemeCatalog.ConfigValue);
    editor.SelectedText = text;
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Inserts the dialog's preview text only on OK; the dialog is disposed either way.
/// </summary>
private  void OnInsertFormattedDateClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    DateFormatForm dialog;
    dialog = new DateFormatForm();
    try {
      if ((System.Windows.Forms.DialogResult.Cancel 
                  == dialog.ShowDialog(this))) {
        return;
      }
      string text;
      text = dialog.PreviewText();
      editor.SelectedText = text;
    }
    finally {
      dialog.Dispose();
    }
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

/// <summary>
/// Opens the title menu at the title strip's top-left corner, so it can be reached from the edit
/// menu.
/// </summary>
private  void OnShowTitleMenuClick(object sender, System.EventArgs e)
{
  try {
    Cursor = System.Windows.Forms.Cursors.WaitCursor;
    System.Drawing.Point origin;
    origin = new System.Drawing.Point(0, 0);
    titleMenu.Show(titlePanel, origin);
  }
  catch (System.Exception ex) {
    AppUtilities.ShowError(this, ex);
  }
  finally {
    Cursor = System.Windows.Forms.Cursors.Default;
  }

}

private  void OnEditorKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
{
}

/// <summary>
/// Returns the selection's font, or the editor's own font when SelectionFont is null, so the font
/// dialog always has a starting value.
/// </summary>
private  System.Drawing.Font GetSelectionFont()
{
  System.Drawing.Font font;
  font = editor.SelectionFont;
  if ((font == null)) {
    font = editor.Font;
  }

  return font;
}

/// <summary>
/// Brings the note forward. It raises contentChanged, selects the form, and sets TopMost only while
/// Refresh and DoEvents run, then clears it so the window does not stay above others.
/// </summary>
internal  void ActivateAndFlash()
{
  OnAnyClick(this, new EventArgs());
  base.Select();
  this.TopMost = true;
  this.Refresh();
  System.Windows.Forms.Application.DoEvents();
  this.TopMost = false;
}

/// <summary>
/// Disposing the container also disposes the two context menus and the image list, which were
/// created with it.
/// </summary>
protected override  void Dispose(bool disposing)
{
  if ((disposing && (components != null))) {
    components.Dispose();
  }

  base.Dispose(disposing);
}

/// <summary>
/// Creates every control, menu and image-list entry, sets sizes, names and texts, and nests the
/// title and footer panels in bodyPanel and the close label in titlePanel. Layout is suspended
/// while it runs and resumed at the end.
/// </summary>
private  void InitializeComponent()
{
  this.components = new System.ComponentModel.Container();
  System.ComponentModel.ComponentResourceManager resources;
  resources = new System.ComponentModel.ComponentResourceManager(typeof(RichNoteForm));
  this.bodyPanel = new System.Windows.Forms.Panel();
  this.footerPanel = new System.Windows.Forms.Panel();
  this.titlePanel = new System.Windows.Forms.Panel();
  this.closeLabel = new System.Windows.Forms.Label();
  this.titleMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
  this.showEditMenuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.titleSeparator1 = new System.Windows.Forms.ToolStripSeparator();
  this.renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.titleSeparator2 = new System.Windows.Forms.ToolStripSeparator();
  this.zoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoomInMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoomOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoomSeparator = new System.Windows.Forms.ToolStripSeparator();
  this.zoom400MenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoom200MenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoom150MenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoom125MenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoom100MenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoom75MenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.zoom50MenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.titleThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.titleSeparator3 = new System.Windows.Forms.ToolStripSeparator();
  this.printPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.titleSeparator4 = new System.Windows.Forms.ToolStripSeparator();
  this.openWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.pathMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.editPathMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.openPathMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.titleSeparator5 = new System.Windows.Forms.ToolStripSeparator();
  this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
  this.showTitleMenuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.editSeparator1 = new System.Windows.Forms.ToolStripSeparator();
  this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.redoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.editSeparator2 = new System.Windows.Forms.ToolStripSeparator();
  this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.editSeparator3 = new System.Windows.Forms.ToolStripSeparator();
  this.fontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.textColorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.alignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.alignLeftMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.alignCenterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.alignRightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.bulletMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.themeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.yellowThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.redThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.greenThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.blueThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.whiteThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.blackThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.purpleThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.orangeThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.pinkThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.noneThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.editSeparator4 = new System.Windows.Forms.ToolStripSeparator();
  this.insertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.insertTimeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.insertDateTimeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.insertSeparator = new System.Windows.Forms.ToolStripSeparator();
  this.insertFormattedDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.menuImages = new System.Windows.Forms.ImageList(this.components);
  this.editSeparator5 = new System.Windows.Forms.ToolStripSeparator();
  this.printEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
  this.bodyPanel.SuspendLayout();
  this.titlePanel.SuspendLayout();
  this.titleMenu.SuspendLayout();
  this.editMenu.SuspendLayout();
  this.SuspendLayout();
  // 
  // bodyPanel
  // 
  this.bodyPanel.Controls.Add(this.footerPanel);
  this.bodyPanel.Controls.Add(this.titlePanel);
  this.bodyPanel.Location = new System.Drawing.Point(8, 8);
  this.bodyPanel.Name = EmbeddedStrings.LookupString(-896215771);
  this.bodyPanel.Size = new System.Drawing.Size(104, 140);
  this.bodyPanel.TabIndex = 0;
  // 
  // footerPanel
  // 
  this.footerPanel.Location = new System.Drawing.Point(8, 32);
  this.footerPanel.Name = EmbeddedStrings.LookupString(-896246984);
  this.footerPanel.Size = new System.Drawing.Size(64, 16);
  this.footerPanel.TabIndex = 1;
  // 
  // titlePanel
  // 
  this.titlePanel.Controls.Add(this.closeLabel);
  this.titlePanel.Location = new System.Drawing.Point(4, 4);
  this.titlePanel.Name = EmbeddedStrings.LookupString(-896215247);
  this.titlePanel.Size = new System.Drawing.Size(80, 24);
  this.titlePanel.TabIndex = 0;
  // 
  // closeLabel
  // 
  this.closeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
  this.closeLabel.Location = new System.Drawing.Point(60, 5);
  this.closeLabel.Name = EmbeddedStrings.LookupString(-896247021);
  this.closeLabel.Size = new System.Drawing.Size(16, 13);
  this.closeLabel.TabIndex = 1;
  this.closeLabel.Text = EmbeddedStrings.LookupString(-896247011);
  // 
  // titleMenu
  // 
  this.titleMenu.Items.AddRange(
      new System.Windows.Forms.ToolStripItem[] {
            this.showEditMenuMenuItem, 
            this.titleSeparator1, 
            this.renameMenuItem, 
            this.titleSeparator2, 
            this.zoomMenuItem, 
            this.titleThemeMenuItem, 
            this.titleSeparator3, 
            this.printPreviewMenuItem, 
            this.printMenuItem, 
            this.titleSeparator4, 
            this.openWindowMenuItem, 
            this.pathMenuItem, 
            this.titleSeparator5, 
            this.exitMenuItem});
  this.titleMenu.Name = EmbeddedStrings.LookupString(-896207524);
  this.titleMenu.Size = new System.Drawing.Size(198, 232);
  // 
  // showEditMenuMenuItem
  // 
  this.showEditMenuMenuItem.Name = EmbeddedStrings.LookupString(-896226073);
  this.showEditMenuMenuItem.Size = new System.Drawing.Size(197, 22);
  this.showEditMenuMenuItem.Text = EmbeddedStrings.LookupString(-896247035);
  // 
  // titleSeparator1
  // 
  this.titleSeparator1.Name = EmbeddedStrings.LookupString(-896207436);
  this.titleSeparator1.Size = new System.Drawing.Size(194, 6);
  // 
  // renameMenuItem
  // 
  this.renameMenuItem.Name = EmbeddedStrings.LookupString(-896246812);
  this.renameMenuItem.Size = new System.Drawing.Size(197, 22);
  this.renameMenuItem.Text = EmbeddedStrings.LookupString(-896246828);
  // 
  // titleSeparator2
  // 
  this.titleSeparator2.Name = EmbeddedStrings.LookupString(-896246855);
  this.titleSeparator2.Size = new System.Drawing.Size(194, 6);
  // 
  // zoomMenuItem
  // 
  this.zoomMenuItem.DropDownItems.AddRange(
      new System.Windows.Forms.ToolStripItem[] {
            this.zoomInMenuItem, 
            this.zoomOutMenuItem, 
            this.zoomSeparator, 
            this.zoom400MenuItem, 
            this.zoom200MenuItem, 
            this.zoom150MenuItem, 
            this.zoom125MenuItem, 
            this.zoom100MenuItem, 
            this.zoom75MenuItem, 
            this.zoom50MenuItem});
  this.zoomMenuItem.Name = EmbeddedStrings.LookupString(-896246896);
  this.zoomMenuItem.Size = new System.Drawing.Size(197, 22);
  this.zoomMenuItem.Text = EmbeddedStrings.LookupString(-896246911);
  // 
  // zoomInMenuItem
  // 
  this.zoomInMenuItem.Name = EmbeddedStrings.LookupString(-896247692);
  this.zoomInMenuItem.Size = new System.Drawing.Size(170, 22);
  this.zoomInMenuItem.Text = EmbeddedStrings.LookupString(-896216620);
  this.zoomInMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896247701);
  // 
  // zoomOutMenuItem
  // 
  this.zoomOutMenuItem.Name = EmbeddedStrings.LookupString(-896247717);
  this.zoomOutMenuItem.Size = new System.Drawing.Size(170, 22);
  this.zoomOutMenuItem.Text = EmbeddedStrings.LookupString(-896216662);
  this.zoomOutMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896247735);
  // 
  // zoomSeparator
  // 
  this.zoomSeparator.Name = EmbeddedStrings.LookupString(-896207749);
  this.zoomSeparator.Size = new System.Drawing.Size(167, 6);
  // 
  // zoom400MenuItem
  // 
  this.zoom400MenuItem.Name = EmbeddedStrings.LookupString(-896247752);
  this.zoom400MenuItem.Size = new System.Drawing.Size(170, 22);
  this.zoom400MenuItem.Text = EmbeddedStrings.LookupString(-896247762);
  // 
  // zoom200MenuItem
  // 
  this.zoom200MenuItem.Name = EmbeddedStrings.LookupString(-896247782);
  this.zoom200MenuItem.Size = new System.Drawing.Size(170, 22);
  this.zoom200MenuItem.Text = EmbeddedStrings.LookupString(-896247800);
  // 
  // zoom150MenuItem
  // 
  this.zoom150MenuItem.Name = EmbeddedStrings.LookupString(-896247564);
  this.zoom150MenuItem.Size = new System.Drawing.Size(170, 22);
  this.zoom150MenuItem.Text = EmbeddedStrings.LookupString(-896247574);
  // 
  // zoom125MenuItem
  // 
  this.zoom125MenuItem.Name = EmbeddedStrings.LookupString(-896247594);
  this.zoom125MenuItem.Size = new System.Drawing.Size(170, 22);
  this.zoom125MenuItem.Text = EmbeddedStrings.LookupString(-896247612);
  // 
  // zoom100MenuItem
  // 
  this.zoom100MenuItem.Name = EmbeddedStrings.LookupString(-896247632);
  this.zoom100MenuItem.Size = new System.Drawing.Size(170, 22);
  this.zoom100MenuItem.Text = EmbeddedStrings.LookupString(-896247642);
  // 
  // zoom75MenuItem
  // 
  this.zoom75MenuItem.Name = EmbeddedStrings.LookupString(-896247662);
  this.zoom75MenuItem.Size = new System.Drawing.Size(170, 22);
  this.zoom75MenuItem.Text = EmbeddedStrings.LookupString(-896247679);
  // 
  // zoom50MenuItem
  // 
  this.zoom50MenuItem.Name = EmbeddedStrings.LookupString(-896247666);
  this.zoom50MenuItem.Size = new System.Drawing.Size(170, 22);
  this.zoom50MenuItem.Text = EmbeddedStrings.LookupString(-896247427);
  // 
  // titleThemeMenuItem
  // 
  this.titleThemeMenuItem.Name = EmbeddedStrings.LookupString(-896247446);
  this.titleThemeMenuItem.Size = new System.Drawing.Size(197, 22);
  this.titleThemeMenuItem.Text = EmbeddedStrings.LookupString(-896247488);
  // 
  // titleSeparator3
  // 
  this.titleSeparator3.Name = EmbeddedStrings.LookupString(-896216567);
  this.titleSeparator3.Size = new System.Drawing.Size(194, 6);
  // 
  // printPreviewMenuItem
  // 
  this.printPreviewMenuItem.Name = EmbeddedStrings.LookupString(-896247493);
  this.printPreviewMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896247509);
  this.printPreviewMenuItem.Size = new System.Drawing.Size(197, 22);
  this.printPreviewMenuItem.Text = EmbeddedStrings.LookupString(-896217534);
  // 
  // printMenuItem
  // 
  this.printMenuItem.Name = EmbeddedStrings.LookupString(-896208346);
  this.printMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896247528);
  this.printMenuItem.Size = new System.Drawing.Size(197, 22);
  this.printMenuItem.Text = EmbeddedStrings.LookupString(-896247541);
  // 
  // titleSeparator4
  // 
  this.titleSeparator4.Name = EmbeddedStrings.LookupString(-896215637);
  this.titleSeparator4.Size = new System.Drawing.Size(194, 6);
  // 
  // openWindowMenuItem
  // 
  this.openWindowMenuItem.Name = EmbeddedStrings.LookupString(-896247320);
  this.openWindowMenuItem.Size = new System.Drawing.Size(197, 22);
  this.openWindowMenuItem.Text = EmbeddedStrings.LookupString(-896247331);
  // 
  // pathMenuItem
  // 
  this.pathMenuItem.DropDownItems.AddRange(
      new System.Windows.Forms.ToolStripItem[] {
            this.editPathMenuItem, 
            this.openPathMenuItem});
  this.pathMenuItem.Name = EmbeddedStrings.LookupString(-896247362);
  this.pathMenuItem.Size = new System.Drawing.Size(197, 22);
  this.pathMenuItem.Text = EmbeddedStrings.LookupString(-896247377);
  // 
  // editPathMenuItem
  // 
  this.editPathMenuItem.Name = EmbeddedStrings.LookupString(-896247422);
  this.editPathMenuItem.Size = new System.Drawing.Size(115, 22);
  this.editPathMenuItem.Text = EmbeddedStrings.LookupString(-896216933);
  // 
  // openPathMenuItem
  // 
  this.openPathMenuItem.Name = EmbeddedStrings.LookupString(-896241459);
  this.openPathMenuItem.Size = new System.Drawing.Size(115, 22);
  this.openPathMenuItem.Text = EmbeddedStrings.LookupString(-896234374);
  // 
  // titleSeparator5
  // 
  this.titleSeparator5.Name = EmbeddedStrings.LookupString(-896207068);
  this.titleSeparator5.Size = new System.Drawing.Size(194, 6);
  // 
  // exitMenuItem
  // 
  this.exitMenuItem.Name = EmbeddedStrings.LookupString(-896234227);
  this.exitMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896248197);
  this.exitMenuItem.Size = new System.Drawing.Size(197, 22);
  this.exitMenuItem.Text = EmbeddedStrings.LookupString(-896216866);
  // 
  // editMenu
  // 
  this.editMenu.Items.AddRange(
      new System.Windows.Forms.ToolStripItem[] {
            this.showTitleMenuMenuItem, 
            this.editSeparator1, 
            this.undoMenuItem, 
            this.redoMenuItem, 
            this.editSeparator2, 
            this.cutMenuItem, 
            this.copyMenuItem, 
            this.pasteMenuItem, 
            this.selectAllMenuItem, 
            this.editSeparator3, 
            this.fontMenuItem, 
            this.textColorMenuItem, 
            this.alignMenuItem, 
            this.bulletMenuItem, 
            this.themeMenuItem, 
            this.editSeparator4, 
            this.insertMenuItem, 
            this.editSeparator5, 
            this.printEditMenuItem});
  this.editMenu.Name = EmbeddedStrings.LookupString(-896207524);
  this.editMenu.Size = new System.Drawing.Size(198, 342);
  // 
  // showTitleMenuMenuItem
  // 
  this.showTitleMenuMenuItem.Name = EmbeddedStrings.LookupString(-896248218);
  this.showTitleMenuMenuItem.Size = new System.Drawing.Size(197, 22);
  this.showTitleMenuMenuItem.Text = EmbeddedStrings.LookupString(-896248235);
  // 
  // editSeparator1
  // 
  this.editSeparator1.Name = EmbeddedStrings.LookupString(-896248264);
  this.editSeparator1.Size = new System.Drawing.Size(194, 6);
  // 
  // undoMenuItem
  // 
  this.undoMenuItem.Name = EmbeddedStrings.LookupString(-896237470);
  this.undoMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237485);
  this.undoMenuItem.Size = new System.Drawing.Size(197, 22);
  this.undoMenuItem.Text = EmbeddedStrings.LookupString(-896237474);
  // 
  // redoMenuItem
  // 
  this.redoMenuItem.Name = EmbeddedStrings.LookupString(-896237513);
  this.redoMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237536);
  this.redoMenuItem.Size = new System.Drawing.Size(197, 22);
  this.redoMenuItem.Text = EmbeddedStrings.LookupString(-896237549);
  // 
  // editSeparator2
  // 
  this.editSeparator2.Name = EmbeddedStrings.LookupString(-896237564);
  this.editSeparator2.Size = new System.Drawing.Size(194, 6);
  // 
  // cutMenuItem
  // 
  this.cutMenuItem.Name = EmbeddedStrings.LookupString(-896237333);
  this.cutMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237355);
  this.cutMenuItem.Size = new System.Drawing.Size(197, 22);
  this.cutMenuItem.Text = EmbeddedStrings.LookupString(-896237376);
  // 
  // copyMenuItem
  // 
  this.copyMenuItem.Name = EmbeddedStrings.LookupString(-896207470);
  this.copyMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237383);
  this.copyMenuItem.Size = new System.Drawing.Size(197, 22);
  this.copyMenuItem.Text = EmbeddedStrings.LookupString(-896237404);
  // 
  // pasteMenuItem
  // 
  this.pasteMenuItem.Name = EmbeddedStrings.LookupString(-896237409);
  this.pasteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237425);
  this.pasteMenuItem.Size = new System.Drawing.Size(197, 22);
  this.pasteMenuItem.Text = EmbeddedStrings.LookupString(-896236231);
  // 
  // selectAllMenuItem
  // 
  this.selectAllMenuItem.Name = EmbeddedStrings.LookupString(-896237190);
  this.selectAllMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237202);
  this.selectAllMenuItem.Size = new System.Drawing.Size(197, 22);
  this.selectAllMenuItem.Text = EmbeddedStrings.LookupString(-896212359);
  // 
  // editSeparator3
  // 
  this.editSeparator3.Name = EmbeddedStrings.LookupString(-896237223);
  this.editSeparator3.Size = new System.Drawing.Size(194, 6);
  // 
  // fontMenuItem
  // 
  this.fontMenuItem.Name = EmbeddedStrings.LookupString(-896237260);
  this.fontMenuItem.Size = new System.Drawing.Size(197, 22);
  this.fontMenuItem.Text = EmbeddedStrings.LookupString(-896237275);
  // 
  // textColorMenuItem
  // 
  this.textColorMenuItem.Name = EmbeddedStrings.LookupString(-896237312);
  this.textColorMenuItem.Size = new System.Drawing.Size(197, 22);
  this.textColorMenuItem.Text = EmbeddedStrings.LookupString(-896237068);
  // 
  // alignMenuItem
  // 
  this.alignMenuItem.DropDownItems.AddRange(
      new System.Windows.Forms.ToolStripItem[] {
            this.alignLeftMenuItem, 
            this.alignCenterMenuItem, 
            this.alignRightMenuItem});
  this.alignMenuItem.Name = EmbeddedStrings.LookupString(-896237093);
  this.alignMenuItem.Size = new System.Drawing.Size(197, 22);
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
  this.bulletMenuItem.Size = new System.Drawing.Size(197, 22);
  this.bulletMenuItem.Text = EmbeddedStrings.LookupString(-896238044);
  // 
  // themeMenuItem
  // 
  this.themeMenuItem.DropDownItems.AddRange(
      new System.Windows.Forms.ToolStripItem[] {
            this.yellowThemeMenuItem, 
            this.redThemeMenuItem, 
            this.greenThemeMenuItem, 
            this.blueThemeMenuItem, 
            this.whiteThemeMenuItem, 
            this.blackThemeMenuItem, 
            this.purpleThemeMenuItem, 
            this.orangeThemeMenuItem, 
            this.pinkThemeMenuItem, 
            this.noneThemeMenuItem});
  this.themeMenuItem.Name = EmbeddedStrings.LookupString(-896248295);
  this.themeMenuItem.Size = new System.Drawing.Size(197, 22);
  this.themeMenuItem.Text = EmbeddedStrings.LookupString(-896247488);
  // 
  // yellowThemeMenuItem
  // 
  this.yellowThemeMenuItem.Name = EmbeddedStrings.LookupString(-896248307);
  this.yellowThemeMenuItem.Size = new System.Drawing.Size(152, 22);
  this.yellowThemeMenuItem.Text = EmbeddedStrings.LookupString(-896240631);
  // 
  // redThemeMenuItem
  // 
  this.redThemeMenuItem.Name = EmbeddedStrings.LookupString(-896248094);
  this.redThemeMenuItem.Size = new System.Drawing.Size(152, 22);
  this.redThemeMenuItem.Text = EmbeddedStrings.LookupString(-896240401);
  // 
  // greenThemeMenuItem
  // 
  this.greenThemeMenuItem.Name = EmbeddedStrings.LookupString(-896248108);
  this.greenThemeMenuItem.Size = new System.Drawing.Size(152, 22);
  this.greenThemeMenuItem.Text = EmbeddedStrings.LookupString(-896240435);
  // 
  // blueThemeMenuItem
  // 
  this.blueThemeMenuItem.Name = EmbeddedStrings.LookupString(-896248114);
  this.blueThemeMenuItem.Size = new System.Drawing.Size(152, 22);
  this.blueThemeMenuItem.Text = EmbeddedStrings.LookupString(-896240468);
  // 
  // whiteThemeMenuItem
  // 
  this.whiteThemeMenuItem.Name = EmbeddedStrings.LookupString(-896248159);
  this.whiteThemeMenuItem.Size = new System.Drawing.Size(152, 22);
  this.whiteThemeMenuItem.Text = EmbeddedStrings.LookupString(-896248168);
  // 
  // blackThemeMenuItem
  // 
  this.blackThemeMenuItem.Name = EmbeddedStrings.LookupString(-896248177);
  this.blackThemeMenuItem.Size = new System.Drawing.Size(152, 22);
  this.blackThemeMenuItem.Text = EmbeddedStrings.LookupString(-896240500);
  // 
  // purpleThemeMenuItem
  // 
  this.purpleThemeMenuItem.Name = EmbeddedStrings.LookupString(-896247965);
  this.purpleThemeMenuItem.Size = new System.Drawing.Size(152, 22);
  this.purpleThemeMenuItem.Text = EmbeddedStrings.LookupString(-896240302);
  // 
  // orangeThemeMenuItem
  // 
  this.orangeThemeMenuItem.Name = EmbeddedStrings.LookupString(-896247979);
  this.orangeThemeMenuItem.Size = new System.Drawing.Size(152, 22);
  this.orangeThemeMenuItem.Text = EmbeddedStrings.LookupString(-896240334);
  // 
  // pinkThemeMenuItem
  // 
  this.pinkThemeMenuItem.Name = EmbeddedStrings.LookupString(-896247991);
  this.pinkThemeMenuItem.Size = new System.Drawing.Size(152, 22);
  this.pinkThemeMenuItem.Text = EmbeddedStrings.LookupString(-896248003);
  // 
  // noneThemeMenuItem
  // 
  this.noneThemeMenuItem.Name = EmbeddedStrings.LookupString(-896248020);
  this.noneThemeMenuItem.Size = new System.Drawing.Size(152, 22);
  this.noneThemeMenuItem.Text = EmbeddedStrings.LookupString(-896248057);
  // 
  // editSeparator4
  // 
  this.editSeparator4.Name = EmbeddedStrings.LookupString(-896238051);
  this.editSeparator4.Size = new System.Drawing.Size(194, 6);
  // 
  // insertMenuItem
  // 
  this.insertMenuItem.DropDownItems.AddRange(
      new System.Windows.Forms.ToolStripItem[] {
            this.insertTimeMenuItem, 
            this.insertDateTimeMenuItem, 
            this.insertSeparator, 
            this.insertFormattedDateMenuItem});
  this.insertMenuItem.Name = EmbeddedStrings.LookupString(-896237825);
  this.insertMenuItem.Size = new System.Drawing.Size(197, 22);
  this.insertMenuItem.Text = EmbeddedStrings.LookupString(-896237844);
  // 
  // insertTimeMenuItem
  // 
  this.insertTimeMenuItem.Name = EmbeddedStrings.LookupString(-896237877);
  this.insertTimeMenuItem.Size = new System.Drawing.Size(222, 22);
  this.insertTimeMenuItem.Text = EmbeddedStrings.LookupString(-896237895);
  // 
  // insertDateTimeMenuItem
  // 
  this.insertDateTimeMenuItem.Name = EmbeddedStrings.LookupString(-896237926);
  this.insertDateTimeMenuItem.Size = new System.Drawing.Size(222, 22);
  this.insertDateTimeMenuItem.Text = EmbeddedStrings.LookupString(-896237944);
  // 
  // insertSeparator
  // 
  this.insertSeparator.Name = EmbeddedStrings.LookupString(-896237719);
  this.insertSeparator.Size = new System.Drawing.Size(219, 6);
  // 
  // insertFormattedDateMenuItem
  // 
  this.insertFormattedDateMenuItem.Name = EmbeddedStrings.LookupString(-896237745);
  this.insertFormattedDateMenuItem.Size = new System.Drawing.Size(222, 22);
  this.insertFormattedDateMenuItem.Text = EmbeddedStrings.LookupString(-896237786);
  // 
  // menuImages
  // 
  this.menuImages.ImageStream 
            = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
  this.menuImages.TransparentColor = System.Drawing.Color.Transparent;
  this.menuImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206444));
  this.menuImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896236785));
  this.menuImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896236555));
  this.menuImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896236575));
  this.menuImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896236562));
  this.menuImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896206450));
  this.menuImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208479));
  this.menuImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896247103));
  this.menuImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896247143));
  this.menuImages.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896246929));
  this.menuImages.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896247113));
  this.menuImages.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896247130));
  this.menuImages.Images.SetKeyName(12, EmbeddedStrings.LookupString(-896247085));
  this.menuImages.Images.SetKeyName(13, EmbeddedStrings.LookupString(-896246913));
  this.menuImages.Images.SetKeyName(14, EmbeddedStrings.LookupString(-896247159));
  this.menuImages.Images.SetKeyName(15, EmbeddedStrings.LookupString(-896247070));
  this.menuImages.Images.SetKeyName(16, EmbeddedStrings.LookupString(-896246945));
  this.menuImages.Images.SetKeyName(17, EmbeddedStrings.LookupString(-896236581));
  this.menuImages.Images.SetKeyName(18, EmbeddedStrings.LookupString(-896217017));
  this.menuImages.Images.SetKeyName(19, EmbeddedStrings.LookupString(-896217038));
  this.menuImages.Images.SetKeyName(20, EmbeddedStrings.LookupString(-896236597));
  this.menuImages.Images.SetKeyName(21, EmbeddedStrings.LookupString(-896213643));
  this.menuImages.Images.SetKeyName(22, EmbeddedStrings.LookupString(-896233813));
  this.menuImages.Images.SetKeyName(23, EmbeddedStrings.LookupString(-896207535));
  this.menuImages.Images.SetKeyName(24, EmbeddedStrings.LookupString(-896233840));
  this.menuImages.Images.SetKeyName(25, EmbeddedStrings.LookupString(-896236612));
  this.menuImages.Images.SetKeyName(26, EmbeddedStrings.LookupString(-896236631));
  this.menuImages.Images.SetKeyName(27, EmbeddedStrings.LookupString(-896236647));
  this.menuImages.Images.SetKeyName(28, EmbeddedStrings.LookupString(-896227292));
  this.menuImages.Images.SetKeyName(29, EmbeddedStrings.LookupString(-896236662));
  this.menuImages.Images.SetKeyName(30, EmbeddedStrings.LookupString(-896237449));
  this.menuImages.Images.SetKeyName(31, EmbeddedStrings.LookupString(-896247055));
  this.menuImages.Images.SetKeyName(32, EmbeddedStrings.LookupString(-896217087));
  this.menuImages.Images.SetKeyName(33, EmbeddedStrings.LookupString(-896247276));
  this.menuImages.Images.SetKeyName(34, EmbeddedStrings.LookupString(-896247295));
  // 
  // editSeparator5
  // 
  this.editSeparator5.Name = EmbeddedStrings.LookupString(-896208312);
  this.editSeparator5.Size = new System.Drawing.Size(194, 6);
  // 
  // printEditMenuItem
  // 
  this.printEditMenuItem.Name = EmbeddedStrings.LookupString(-896247818);
  this.printEditMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896247528);
  this.printEditMenuItem.Size = new System.Drawing.Size(197, 22);
  this.printEditMenuItem.Text = EmbeddedStrings.LookupString(-896247541);
  // 
  // RichNoteForm
  // 
  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
  this.ClientSize = new System.Drawing.Size(300, 250);
  this.Controls.Add(this.bodyPanel);
  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
  this.Icon = ((System.Drawing.Icon)(resources.GetObject(EmbeddedStrings.LookupString(-896214967))));
  this.Name = EmbeddedStrings.LookupString(-896247849);
  this.Text = EmbeddedStrings.LookupString(-896247865);
  this.bodyPanel.ResumeLayout(false);
  this.titlePanel.ResumeLayout(false);
  this.titleMenu.ResumeLayout(false);
  this.editMenu.ResumeLayout(false);
  this.ResumeLayout(false);

}
}
