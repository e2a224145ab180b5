/*
 * Runs a modal settings editor over a single-row options table. SetDataTable hands in the table,
 * the Load handler copies it, and LoadSettings fills the controls from that copy through
 * EntryOptions. Eleven panels are stacked as pages, and selecting a node in the left tree shows
 * the panel with the same index while hiding the rest. The password lives in a private field that
 * only dialogs change, and suppressPasswordCheck stops code-driven changes to the checkbox from
 * prompting again. When Validate runs, SaveSettings writes every control back into row 0 of the
 * copy, which callers read through GetSettingsTable.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;

/// <summary>
/// okButton, cancelButton and divider are used in the layout but not declared here, so they come
/// from OkCancelDialog, as does the Validate hook overridden at the end.
/// </summary>
internal sealed class SettingsForm : OkCancelDialog
{
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.ImageList iconImageList;
  private System.Windows.Forms.Panel generalPanel;
  private System.Windows.Forms.Panel textPanel;
  private System.Windows.Forms.Panel filePanel;
  private System.Windows.Forms.Panel appearancePanel;
  private System.Windows.Forms.Panel highlightPanel;
  private System.Windows.Forms.Panel passwordPanel;
  private System.Windows.Forms.Panel colorPanel;
  private System.Windows.Forms.Panel tempPanel;
  private System.Windows.Forms.TreeView pageTreeView;
  private System.Windows.Forms.CheckBox hideHeadersCheckBox;
  private LabeledTextBox copyrightBox;
  private LabeledTextBox emailBox;
  private LabeledTextBox websiteBox;
  private LabeledTextBox versionBox;
  private LabeledTextBox authorBox;
  private LabeledTextBox descriptionBox;
  private LabeledTextBox titleBox;
  private System.Windows.Forms.GroupBox generalGroupBox;
  private System.Windows.Forms.GroupBox textGroupBox;
  private System.Windows.Forms.GroupBox iconsGroupBox;
  private System.Windows.Forms.CheckBox showIconsCheckBox;
  private System.Windows.Forms.GroupBox iconKeyGroupBox;
  private System.Windows.Forms.Button browseFileButton;
  private LabeledTextBox iconKeyBox;
  private System.Windows.Forms.GroupBox enabledGroupBox;
  private System.Windows.Forms.CheckBox enabledCheckBox;
  private System.Windows.Forms.GroupBox mainColorsGroupBox;
  private ColorPicker backgroundColorPicker;
  private System.Windows.Forms.Label backgroundLabel;
  private ColorPicker foregroundColorPicker;
  private System.Windows.Forms.Label foregroundLabel;
  private System.Windows.Forms.GroupBox borderGroupBox;
  private ColorPicker selectionColorPicker;
  private System.Windows.Forms.Label selectionLabel;
  private ColorPicker borderColorPicker;
  private System.Windows.Forms.Label borderLabel;
  private System.Windows.Forms.GroupBox stateGroupBox;
  private ColorPicker disabledColorPicker;
  private System.Windows.Forms.Label disabledLabel;
  private ColorPicker hoverColorPicker;
  private System.Windows.Forms.Label hoverLabel;
  private System.Windows.Forms.GroupBox passwordGroupBox;
  private System.Windows.Forms.CheckBox usePasswordCheckBox;
  private System.Windows.Forms.GroupBox colorGroupBox;
  private System.Windows.Forms.Label colorLabel;
  private ImageComboBox colorComboBox;
  private System.Windows.Forms.GroupBox tempFileGroupBox;
  private System.Windows.Forms.CheckBox useDefaultCheckBox;
  private System.Windows.Forms.GroupBox tempFolderGroupBox;
  private System.Windows.Forms.CheckBox customFolderCheckBox;
  private System.Windows.Forms.Button browseFolderButton;
  private LabeledTextBox folderBox;
  private DelayedToolTip toolTip;
  private System.Windows.Forms.TextBox passwordBox;
  private System.Windows.Forms.Label passwordLabel;
  private System.Windows.Forms.ImageList colorImageList;
  private System.Windows.Forms.Button changePasswordButton;
  private System.Windows.Forms.CheckBox boldCheckBox;
  private System.Windows.Forms.Panel visibilityPanel;
  private System.Windows.Forms.GroupBox visibilityGroupBox;
  private System.Windows.Forms.CheckBox visibleCheckBox;
  private System.Windows.Forms.GroupBox sizeGroupBox;
  private System.Windows.Forms.Panel accentPanel;
  private System.Windows.Forms.GroupBox accentGroupBox;
  private ColorPicker primaryColorPicker;
  private System.Windows.Forms.Label primaryLabel;
  private AmountUpDown heightUpDown;
  private AmountUpDown widthUpDown;
  private System.Windows.Forms.Label heightLabel;
  private System.Windows.Forms.Label widthLabel;
  private ColorPicker accentColorPicker;
  private System.Windows.Forms.Label accentLabel;
  private System.Windows.Forms.Panel lockPanel;
  private System.Windows.Forms.GroupBox lockGroupBox;
  private System.Windows.Forms.CheckBox lockedCheckBox;
  private System.Windows.Forms.CheckBox tooltipsCheckBox;
  private System.Windows.Forms.CheckBox fullRowSelectCheckBox;
  private System.Windows.Forms.CheckBox multiSelectCheckBox;
  private System.Windows.Forms.CheckBox hideSelectionCheckBox;
  private System.Windows.Forms.CheckBox resizeCheckBox;
  private System.Windows.Forms.CheckBox sortingCheckBox;
  private System.Windows.Forms.CheckBox gridLinesCheckBox;
  /// <summary>
  /// Working copy of the handed-in table, made on Load. LoadSettings reads it and SaveSettings
  /// writes into its first row, so it stays null until the form has loaded.
  /// </summary>
  private System.Data.DataTable settingsTable;
  /// <summary>
  /// The options table of the settings document, as handed in; only its copy is edited.
  /// </summary>
  private System.Data.DataTable sourceTable;
  /// <summary>
  /// Panels in tree-node order, so node i shows pages[i]. InitializePages fills it, and it must be
  /// filled before the first node is selected.
  /// </summary>
  private System.Windows.Forms.Panel[] pages;
  /// <summary>
  /// Password held in memory after LoadSettings has run the stored text through
  /// TransformTextAlternate. Only the password dialogs change it, and an empty string means none is
  /// set.
  /// </summary>
  private string password;
  /// <summary>
  /// Set just before code changes usePasswordCheckBox.Checked. The CheckedChanged event this raises
  /// then makes UsePasswordChanged return at once instead of prompting again.
  /// </summary>
  private bool suppressPasswordCheck;

  /// <summary>
  /// Builds the designer layout, then applies the runtime settings: dialog title and size, tree
  /// behaviour, text limits, autocomplete sources and event wiring. No data is read here; that
  /// waits for Load.
  /// </summary>
  public SettingsForm()
  {
    InitializeComponent();

    Text = EmbeddedStrings.LookupString(-896267654);
    // Replaces the designer's 1237x716 canvas with the dialog size. The stacked pages start at x
    // 164 and are 348 wide, so they end at 512, inside the 518 client width.
    ClientSize = new System.Drawing.Size(518, 400);

    pageTreeView.ItemHeight = 20;
    pageTreeView.ImageList = iconImageList;
    pageTreeView.HideSelection = false;
    pageTreeView.LabelEdit = false;

    // Every metadata field is capped at the same ThemeCatalog.ConfigKeys.BlockSize length.
    titleBox.GetTextBox().MaxLength = ThemeCatalog.ConfigKeys.BlockSize;
    descriptionBox.GetTextBox().MaxLength = ThemeCatalog.ConfigKeys.BlockSize;
    authorBox.GetTextBox().MaxLength = ThemeCatalog.ConfigKeys.BlockSize;
    versionBox.GetTextBox().MaxLength = ThemeCatalog.ConfigKeys.BlockSize;
    websiteBox.GetTextBox().MaxLength = ThemeCatalog.ConfigKeys.BlockSize;
    emailBox.GetTextBox().MaxLength = ThemeCatalog.ConfigKeys.BlockSize;
    copyrightBox.GetTextBox().MaxLength = ThemeCatalog.ConfigKeys.BlockSize;

    iconKeyBox.GetTextBox().AutoCompleteMode = AutoCompleteMode.SuggestAppend;
    iconKeyBox.GetTextBox().AutoCompleteSource = AutoCompleteSource.FileSystem;
    // The box never shows the password itself, only a fixed lookup string or nothing, so typing
    // into it is blocked.
    passwordBox.ReadOnly = true;

    folderBox.GetTextBox().AutoCompleteMode = AutoCompleteMode.SuggestAppend;
    folderBox.GetTextBox().AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;

    colorComboBox.ItemHeight = 18;
    colorComboBox.SetImageList(colorImageList);

    // AfterSelect fires both for user clicks and for the SelectedNode assignment in FillLists.
    pageTreeView.AfterSelect += new TreeViewEventHandler(PageSelected);
    browseFileButton.Click += new EventHandler(BrowseFileClicked);
    browseFolderButton.Click += new EventHandler(BrowseFolderClicked);
    // Both size boxes share one handler, which refills a blank value with that box's Minimum.
    widthUpDown.Validated += new EventHandler(UpDownValidated);
    heightUpDown.Validated += new EventHandler(UpDownValidated);
    usePasswordCheckBox.CheckedChanged += new EventHandler(UsePasswordChanged);
    changePasswordButton.Click += new EventHandler(ChangePasswordClicked);

    // The table is only read on Load, so SetDataTable must be called between construction and
    // showing the form.
    Load += new EventHandler(FormLoaded);
    this.suppressPasswordCheck = false;
  }

  /// <summary>
  /// Tree labels, one per page. Their order must match the pages array in InitializePages, because
  /// a node's index picks the panel; both hold eleven entries.
  /// </summary>
  private static readonly string[] PageTitles = new string[] {
    EmbeddedStrings.LookupString(-896214556),
    EmbeddedStrings.LookupString(-896267671),
    EmbeddedStrings.LookupString(-896217744),
    EmbeddedStrings.LookupString(-896230189),
    EmbeddedStrings.LookupString(-896230208),
    EmbeddedStrings.LookupString(-896230219),
    EmbeddedStrings.LookupString(-896208102),
    EmbeddedStrings.LookupString(-896230236),
    EmbeddedStrings.LookupString(-896267688),
    EmbeddedStrings.LookupString(-896267719),
    EmbeddedStrings.LookupString(-896267760)
  };

  /// <summary>
  /// components owns the two image lists created against it in InitializeComponent, so they are
  /// released here together with the form.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Designer layout that places each page panel at its own spot on a wide canvas; InitializePages
  /// later moves them all onto one area. Control names and texts come from EmbeddedStrings.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));

    #region Form Designer

    // Note: the following procedure is required by Windows Form Designer
    // You can modify it using Windows Form Designer.  
    // Do not modify it using the code editor.

    this.iconImageList = new System.Windows.Forms.ImageList(this.components);
    this.generalPanel = new System.Windows.Forms.Panel();
    this.generalGroupBox = new System.Windows.Forms.GroupBox();
    this.hideHeadersCheckBox = new System.Windows.Forms.CheckBox();
    this.textPanel = new System.Windows.Forms.Panel();
    this.textGroupBox = new System.Windows.Forms.GroupBox();
    this.tooltipsCheckBox = new System.Windows.Forms.CheckBox();
    this.fullRowSelectCheckBox = new System.Windows.Forms.CheckBox();
    this.multiSelectCheckBox = new System.Windows.Forms.CheckBox();
    this.hideSelectionCheckBox = new System.Windows.Forms.CheckBox();
    this.resizeCheckBox = new System.Windows.Forms.CheckBox();
    this.sortingCheckBox = new System.Windows.Forms.CheckBox();
    this.gridLinesCheckBox = new System.Windows.Forms.CheckBox();
    this.titleBox = new LabeledTextBox();
    this.copyrightBox = new LabeledTextBox();
    this.descriptionBox = new LabeledTextBox();
    this.emailBox = new LabeledTextBox();
    this.authorBox = new LabeledTextBox();
    this.websiteBox = new LabeledTextBox();
    this.versionBox = new LabeledTextBox();
    this.filePanel = new System.Windows.Forms.Panel();
    this.enabledGroupBox = new System.Windows.Forms.GroupBox();
    this.enabledCheckBox = new System.Windows.Forms.CheckBox();
    this.iconKeyGroupBox = new System.Windows.Forms.GroupBox();
    this.browseFileButton = new System.Windows.Forms.Button();
    this.iconKeyBox = new LabeledTextBox();
    this.iconsGroupBox = new System.Windows.Forms.GroupBox();
    this.showIconsCheckBox = new System.Windows.Forms.CheckBox();
    this.appearancePanel = new System.Windows.Forms.Panel();
    this.borderGroupBox = new System.Windows.Forms.GroupBox();
    this.selectionColorPicker = new ColorPicker();
    this.selectionLabel = new System.Windows.Forms.Label();
    this.borderColorPicker = new ColorPicker();
    this.borderLabel = new System.Windows.Forms.Label();
    this.mainColorsGroupBox = new System.Windows.Forms.GroupBox();
    this.sizeGroupBox = new System.Windows.Forms.GroupBox();
    this.heightUpDown = new AmountUpDown();
    this.widthUpDown = new AmountUpDown();
    this.heightLabel = new System.Windows.Forms.Label();
    this.widthLabel = new System.Windows.Forms.Label();
    this.boldCheckBox = new System.Windows.Forms.CheckBox();
    this.foregroundColorPicker = new ColorPicker();
    this.foregroundLabel = new System.Windows.Forms.Label();
    this.backgroundColorPicker = new ColorPicker();
    this.backgroundLabel = new System.Windows.Forms.Label();
    this.highlightPanel = new System.Windows.Forms.Panel();
    this.stateGroupBox = new System.Windows.Forms.GroupBox();
    this.disabledColorPicker = new ColorPicker();
    this.disabledLabel = new System.Windows.Forms.Label();
    this.hoverColorPicker = new ColorPicker();
    this.hoverLabel = new System.Windows.Forms.Label();
    this.passwordPanel = new System.Windows.Forms.Panel();
    this.passwordGroupBox = new System.Windows.Forms.GroupBox();
    this.changePasswordButton = new System.Windows.Forms.Button();
    this.passwordBox = new System.Windows.Forms.TextBox();
    this.passwordLabel = new System.Windows.Forms.Label();
    this.usePasswordCheckBox = new System.Windows.Forms.CheckBox();
    this.colorPanel = new System.Windows.Forms.Panel();
    this.colorGroupBox = new System.Windows.Forms.GroupBox();
    this.colorComboBox = new ImageComboBox();
    this.colorLabel = new System.Windows.Forms.Label();
    this.tempPanel = new System.Windows.Forms.Panel();
    this.tempFolderGroupBox = new System.Windows.Forms.GroupBox();
    this.customFolderCheckBox = new System.Windows.Forms.CheckBox();
    this.browseFolderButton = new System.Windows.Forms.Button();
    this.folderBox = new LabeledTextBox();
    this.tempFileGroupBox = new System.Windows.Forms.GroupBox();
    this.useDefaultCheckBox = new System.Windows.Forms.CheckBox();
    this.pageTreeView = new System.Windows.Forms.TreeView();
    this.toolTip = new DelayedToolTip();
    this.colorImageList = new System.Windows.Forms.ImageList(this.components);
    this.visibilityPanel = new System.Windows.Forms.Panel();
    this.visibilityGroupBox = new System.Windows.Forms.GroupBox();
    this.visibleCheckBox = new System.Windows.Forms.CheckBox();
    this.accentPanel = new System.Windows.Forms.Panel();
    this.accentGroupBox = new System.Windows.Forms.GroupBox();
    this.accentColorPicker = new ColorPicker();
    this.accentLabel = new System.Windows.Forms.Label();
    this.primaryColorPicker = new ColorPicker();
    this.primaryLabel = new System.Windows.Forms.Label();
    this.lockPanel = new System.Windows.Forms.Panel();
    this.lockGroupBox = new System.Windows.Forms.GroupBox();
    this.lockedCheckBox = new System.Windows.Forms.CheckBox();
    this.generalPanel.SuspendLayout();
    this.generalGroupBox.SuspendLayout();
    this.textPanel.SuspendLayout();
    this.textGroupBox.SuspendLayout();
    this.filePanel.SuspendLayout();
    this.enabledGroupBox.SuspendLayout();
    this.iconKeyGroupBox.SuspendLayout();
    this.iconsGroupBox.SuspendLayout();
    this.appearancePanel.SuspendLayout();
    this.borderGroupBox.SuspendLayout();
    this.mainColorsGroupBox.SuspendLayout();
    this.sizeGroupBox.SuspendLayout();
    this.highlightPanel.SuspendLayout();
    this.stateGroupBox.SuspendLayout();
    this.passwordPanel.SuspendLayout();
    this.passwordGroupBox.SuspendLayout();
    this.colorPanel.SuspendLayout();
    this.colorGroupBox.SuspendLayout();
    this.tempPanel.SuspendLayout();
    this.tempFolderGroupBox.SuspendLayout();
    this.tempFileGroupBox.SuspendLayout();
    this.visibilityPanel.SuspendLayout();
    this.visibilityGroupBox.SuspendLayout();
    this.accentPanel.SuspendLayout();
    this.accentGroupBox.SuspendLayout();
    this.lockPanel.SuspendLayout();
    this.lockGroupBox.SuspendLayout();
    this.SuspendLayout();
    // cancelButton
    this.cancelButton.Location = new System.Drawing.Point(1149, 680);
    this.cancelButton.TabIndex = 12;
    // okButton
    this.okButton.Location = new System.Drawing.Point(8, 680);
    this.okButton.TabIndex = 11;
    // divider
    this.divider.Location = new System.Drawing.Point(4, 672);
    this.divider.Size = new System.Drawing.Size(1229, 2);
    this.divider.TabIndex = 10;
    // iconImageList
    this.iconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
    this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
    this.iconImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896217335));
    this.iconImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896217757));
    this.iconImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896214875));
    // generalPanel
    this.generalPanel.Controls.Add(this.generalGroupBox);
    this.generalPanel.Location = new System.Drawing.Point(164, 4);
    this.generalPanel.Name = EmbeddedStrings.LookupString(-896267771);
    this.generalPanel.Size = new System.Drawing.Size(348, 56);
    this.generalPanel.TabIndex = 0;
    // generalGroupBox
    this.generalGroupBox.Controls.Add(this.hideHeadersCheckBox);
    this.generalGroupBox.Location = new System.Drawing.Point(4, 4);
    this.generalGroupBox.Name = EmbeddedStrings.LookupString(-896209979);
    this.generalGroupBox.Size = new System.Drawing.Size(340, 48);
    this.generalGroupBox.TabIndex = 0;
    this.generalGroupBox.TabStop = false;
    this.generalGroupBox.Text = EmbeddedStrings.LookupString(-896267531);
    // hideHeadersCheckBox
    this.hideHeadersCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.hideHeadersCheckBox.Location = new System.Drawing.Point(12, 16);
    this.hideHeadersCheckBox.Name = EmbeddedStrings.LookupString(-896267562);
    this.hideHeadersCheckBox.Size = new System.Drawing.Size(316, 24);
    this.hideHeadersCheckBox.TabIndex = 0;
    this.hideHeadersCheckBox.Text = EmbeddedStrings.LookupString(-896267576);
    this.hideHeadersCheckBox.UseVisualStyleBackColor = true;
    // textPanel
    this.textPanel.Controls.Add(this.textGroupBox);
    this.textPanel.Location = new System.Drawing.Point(164, 64);
    this.textPanel.Name = EmbeddedStrings.LookupString(-896267623);
    this.textPanel.Size = new System.Drawing.Size(348, 344);
    this.textPanel.TabIndex = 1;
    // textGroupBox
    this.textGroupBox.Controls.Add(this.tooltipsCheckBox);
    this.textGroupBox.Controls.Add(this.fullRowSelectCheckBox);
    this.textGroupBox.Controls.Add(this.multiSelectCheckBox);
    this.textGroupBox.Controls.Add(this.hideSelectionCheckBox);
    this.textGroupBox.Controls.Add(this.resizeCheckBox);
    this.textGroupBox.Controls.Add(this.sortingCheckBox);
    this.textGroupBox.Controls.Add(this.gridLinesCheckBox);
    this.textGroupBox.Controls.Add(this.titleBox);
    this.textGroupBox.Controls.Add(this.copyrightBox);
    this.textGroupBox.Controls.Add(this.descriptionBox);
    this.textGroupBox.Controls.Add(this.emailBox);
    this.textGroupBox.Controls.Add(this.authorBox);
    this.textGroupBox.Controls.Add(this.websiteBox);
    this.textGroupBox.Controls.Add(this.versionBox);
    this.textGroupBox.Location = new System.Drawing.Point(4, 4);
    this.textGroupBox.Name = EmbeddedStrings.LookupString(-896212312);
    this.textGroupBox.Size = new System.Drawing.Size(340, 336);
    this.textGroupBox.TabIndex = 0;
    this.textGroupBox.TabStop = false;
    this.textGroupBox.Text = EmbeddedStrings.LookupString(-896267634);
    // tooltipsCheckBox
    this.tooltipsCheckBox.AutoSize = true;
    this.tooltipsCheckBox.Location = new System.Drawing.Point(260, 304);
    this.tooltipsCheckBox.Name = EmbeddedStrings.LookupString(-896267397);
    this.tooltipsCheckBox.Size = new System.Drawing.Size(67, 16);
    this.tooltipsCheckBox.TabIndex = 13;
    this.tooltipsCheckBox.Text = EmbeddedStrings.LookupString(-896267419);
    this.tooltipsCheckBox.UseVisualStyleBackColor = true;
    // fullRowSelectCheckBox
    this.fullRowSelectCheckBox.AutoSize = true;
    this.fullRowSelectCheckBox.Location = new System.Drawing.Point(260, 260);
    this.fullRowSelectCheckBox.Name = EmbeddedStrings.LookupString(-896267434);
    this.fullRowSelectCheckBox.Size = new System.Drawing.Size(67, 16);
    this.fullRowSelectCheckBox.TabIndex = 11;
    this.fullRowSelectCheckBox.Text = EmbeddedStrings.LookupString(-896267419);
    this.fullRowSelectCheckBox.UseVisualStyleBackColor = true;
    // multiSelectCheckBox
    this.multiSelectCheckBox.AutoSize = true;
    this.multiSelectCheckBox.Location = new System.Drawing.Point(260, 216);
    this.multiSelectCheckBox.Name = EmbeddedStrings.LookupString(-896267451);
    this.multiSelectCheckBox.Size = new System.Drawing.Size(67, 16);
    this.multiSelectCheckBox.TabIndex = 9;
    this.multiSelectCheckBox.Text = EmbeddedStrings.LookupString(-896267419);
    this.multiSelectCheckBox.UseVisualStyleBackColor = true;
    // hideSelectionCheckBox
    this.hideSelectionCheckBox.AutoSize = true;
    this.hideSelectionCheckBox.Location = new System.Drawing.Point(260, 172);
    this.hideSelectionCheckBox.Name = EmbeddedStrings.LookupString(-896267468);
    this.hideSelectionCheckBox.Size = new System.Drawing.Size(67, 16);
    this.hideSelectionCheckBox.TabIndex = 7;
    this.hideSelectionCheckBox.Text = EmbeddedStrings.LookupString(-896267419);
    this.hideSelectionCheckBox.UseVisualStyleBackColor = true;
    // resizeCheckBox
    this.resizeCheckBox.AutoSize = true;
    this.resizeCheckBox.Location = new System.Drawing.Point(260, 128);
    this.resizeCheckBox.Name = EmbeddedStrings.LookupString(-896267483);
    this.resizeCheckBox.Size = new System.Drawing.Size(67, 16);
    this.resizeCheckBox.TabIndex = 5;
    this.resizeCheckBox.Text = EmbeddedStrings.LookupString(-896267419);
    this.resizeCheckBox.UseVisualStyleBackColor = true;
    // sortingCheckBox
    this.sortingCheckBox.AutoSize = true;
    this.sortingCheckBox.Location = new System.Drawing.Point(260, 84);
    this.sortingCheckBox.Name = EmbeddedStrings.LookupString(-896267500);
    this.sortingCheckBox.Size = new System.Drawing.Size(67, 16);
    this.sortingCheckBox.TabIndex = 3;
    this.sortingCheckBox.Text = EmbeddedStrings.LookupString(-896267419);
    this.sortingCheckBox.UseVisualStyleBackColor = true;
    // gridLinesCheckBox
    this.gridLinesCheckBox.AutoSize = true;
    this.gridLinesCheckBox.Location = new System.Drawing.Point(260, 40);
    this.gridLinesCheckBox.Name = EmbeddedStrings.LookupString(-896267510);
    this.gridLinesCheckBox.Size = new System.Drawing.Size(67, 16);
    this.gridLinesCheckBox.TabIndex = 1;
    this.gridLinesCheckBox.Text = EmbeddedStrings.LookupString(-896267419);
    this.gridLinesCheckBox.UseVisualStyleBackColor = true;
    // titleBox
    this.titleBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.titleBox.SetLabelText(EmbeddedStrings.LookupString(-896256667));
    this.titleBox.Location = new System.Drawing.Point(12, 16);
    this.titleBox.Name = EmbeddedStrings.LookupString(-896236813);
    this.titleBox.Size = new System.Drawing.Size(240, 43);
    this.titleBox.TabIndex = 0;
    // copyrightBox
    this.copyrightBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.copyrightBox.SetLabelText(EmbeddedStrings.LookupString(-896267276));
    this.copyrightBox.Location = new System.Drawing.Point(12, 280);
    this.copyrightBox.Name = EmbeddedStrings.LookupString(-896267281);
    this.copyrightBox.Size = new System.Drawing.Size(240, 43);
    this.copyrightBox.TabIndex = 12;
    // descriptionBox
    this.descriptionBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.descriptionBox.SetLabelText(EmbeddedStrings.LookupString(-896267303));
    this.descriptionBox.Location = new System.Drawing.Point(12, 60);
    this.descriptionBox.Name = EmbeddedStrings.LookupString(-896267340);
    this.descriptionBox.Size = new System.Drawing.Size(240, 43);
    this.descriptionBox.TabIndex = 2;
    // emailBox
    this.emailBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.emailBox.SetLabelText(EmbeddedStrings.LookupString(-896253572));
    this.emailBox.Location = new System.Drawing.Point(12, 236);
    this.emailBox.Name = EmbeddedStrings.LookupString(-896213373);
    this.emailBox.Size = new System.Drawing.Size(240, 43);
    this.emailBox.TabIndex = 10;
    // authorBox
    this.authorBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.authorBox.SetLabelText(EmbeddedStrings.LookupString(-896267350));
    this.authorBox.Location = new System.Drawing.Point(12, 104);
    this.authorBox.Name = EmbeddedStrings.LookupString(-896267387);
    this.authorBox.Size = new System.Drawing.Size(240, 43);
    this.authorBox.TabIndex = 4;
    // websiteBox
    this.websiteBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.websiteBox.SetLabelText(EmbeddedStrings.LookupString(-896268172));
    this.websiteBox.Location = new System.Drawing.Point(12, 192);
    this.websiteBox.Name = EmbeddedStrings.LookupString(-896268179);
    this.websiteBox.Size = new System.Drawing.Size(240, 43);
    this.websiteBox.TabIndex = 8;
    // versionBox
    this.versionBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.versionBox.SetLabelText(EmbeddedStrings.LookupString(-896268196));
    this.versionBox.Location = new System.Drawing.Point(12, 148);
    this.versionBox.Name = EmbeddedStrings.LookupString(-896268231);
    this.versionBox.Size = new System.Drawing.Size(240, 43);
    this.versionBox.TabIndex = 6;
    // filePanel
    this.filePanel.Controls.Add(this.enabledGroupBox);
    this.filePanel.Controls.Add(this.iconKeyGroupBox);
    this.filePanel.Controls.Add(this.iconsGroupBox);
    this.filePanel.Location = new System.Drawing.Point(164, 412);
    this.filePanel.Name = EmbeddedStrings.LookupString(-896268246);
    this.filePanel.Size = new System.Drawing.Size(348, 196);
    this.filePanel.TabIndex = 2;
    // enabledGroupBox
    this.enabledGroupBox.Controls.Add(this.enabledCheckBox);
    this.enabledGroupBox.Location = new System.Drawing.Point(4, 140);
    this.enabledGroupBox.Name = EmbeddedStrings.LookupString(-896268262);
    this.enabledGroupBox.Size = new System.Drawing.Size(340, 48);
    this.enabledGroupBox.TabIndex = 2;
    this.enabledGroupBox.TabStop = false;
    this.enabledGroupBox.Text = EmbeddedStrings.LookupString(-896240995);
    // enabledCheckBox
    this.enabledCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.enabledCheckBox.Location = new System.Drawing.Point(12, 16);
    this.enabledCheckBox.Name = EmbeddedStrings.LookupString(-896268278);
    this.enabledCheckBox.Size = new System.Drawing.Size(316, 24);
    this.enabledCheckBox.TabIndex = 0;
    this.enabledCheckBox.Text = EmbeddedStrings.LookupString(-896268062);
    this.enabledCheckBox.UseVisualStyleBackColor = true;
    // iconKeyGroupBox
    this.iconKeyGroupBox.Controls.Add(this.browseFileButton);
    this.iconKeyGroupBox.Controls.Add(this.iconKeyBox);
    this.iconKeyGroupBox.Location = new System.Drawing.Point(4, 60);
    this.iconKeyGroupBox.Name = EmbeddedStrings.LookupString(-896268095);
    this.iconKeyGroupBox.Size = new System.Drawing.Size(340, 72);
    this.iconKeyGroupBox.TabIndex = 1;
    this.iconKeyGroupBox.TabStop = false;
    this.iconKeyGroupBox.Text = EmbeddedStrings.LookupString(-896268111);
    // browseFileButton
    this.browseFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.browseFileButton.Location = new System.Drawing.Point(300, 31);
    this.browseFileButton.Name = EmbeddedStrings.LookupString(-896268114);
    this.browseFileButton.Size = new System.Drawing.Size(28, 28);
    this.browseFileButton.TabIndex = 1;
    this.browseFileButton.UseVisualStyleBackColor = true;
    // iconKeyBox
    this.iconKeyBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.iconKeyBox.SetLabelText(EmbeddedStrings.LookupString(-896268154));
    this.iconKeyBox.Location = new System.Drawing.Point(12, 16);
    this.iconKeyBox.Name = EmbeddedStrings.LookupString(-896267943);
    this.iconKeyBox.Size = new System.Drawing.Size(288, 43);
    this.iconKeyBox.TabIndex = 0;
    // iconsGroupBox
    this.iconsGroupBox.Controls.Add(this.showIconsCheckBox);
    this.iconsGroupBox.Location = new System.Drawing.Point(4, 4);
    this.iconsGroupBox.Name = EmbeddedStrings.LookupString(-896263691);
    this.iconsGroupBox.Size = new System.Drawing.Size(340, 48);
    this.iconsGroupBox.TabIndex = 0;
    this.iconsGroupBox.TabStop = false;
    this.iconsGroupBox.Text = EmbeddedStrings.LookupString(-896267983);
    // showIconsCheckBox
    this.showIconsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.showIconsCheckBox.Location = new System.Drawing.Point(12, 16);
    this.showIconsCheckBox.Name = EmbeddedStrings.LookupString(-896267992);
    this.showIconsCheckBox.Size = new System.Drawing.Size(316, 24);
    this.showIconsCheckBox.TabIndex = 0;
    this.showIconsCheckBox.Text = EmbeddedStrings.LookupString(-896268032);
    this.showIconsCheckBox.UseVisualStyleBackColor = true;
    // appearancePanel
    this.appearancePanel.Controls.Add(this.borderGroupBox);
    this.appearancePanel.Controls.Add(this.mainColorsGroupBox);
    this.appearancePanel.Location = new System.Drawing.Point(520, 4);
    this.appearancePanel.Name = EmbeddedStrings.LookupString(-896267809);
    this.appearancePanel.Size = new System.Drawing.Size(348, 328);
    this.appearancePanel.TabIndex = 5;
    // borderGroupBox
    this.borderGroupBox.Controls.Add(this.selectionColorPicker);
    this.borderGroupBox.Controls.Add(this.selectionLabel);
    this.borderGroupBox.Controls.Add(this.borderColorPicker);
    this.borderGroupBox.Controls.Add(this.borderLabel);
    this.borderGroupBox.Location = new System.Drawing.Point(4, 208);
    this.borderGroupBox.Name = EmbeddedStrings.LookupString(-896267826);
    this.borderGroupBox.Size = new System.Drawing.Size(340, 116);
    this.borderGroupBox.TabIndex = 1;
    this.borderGroupBox.TabStop = false;
    this.borderGroupBox.Text = EmbeddedStrings.LookupString(-896225330);
    // selectionColorPicker
    this.selectionColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.selectionColorPicker.BackColor = System.Drawing.SystemColors.Window;
    this.selectionColorPicker.SetColorPreset(ColorPreset.Custom);
    this.selectionColorPicker.ForeColor = System.Drawing.SystemColors.WindowText;
    this.selectionColorPicker.Location = new System.Drawing.Point(12, 84);
    this.selectionColorPicker.Name = EmbeddedStrings.LookupString(-896267842);
    this.selectionColorPicker.SetColor(System.Drawing.Color.Empty);
    this.selectionColorPicker.Size = new System.Drawing.Size(316, 20);
    this.selectionColorPicker.TabIndex = 3;
    // selectionLabel
    this.selectionLabel.Location = new System.Drawing.Point(12, 60);
    this.selectionLabel.Name = EmbeddedStrings.LookupString(-896206668);
    this.selectionLabel.Size = new System.Drawing.Size(164, 23);
    this.selectionLabel.TabIndex = 2;
    this.selectionLabel.Text = EmbeddedStrings.LookupString(-896267873);
    this.selectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // borderColorPicker
    this.borderColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.borderColorPicker.BackColor = System.Drawing.SystemColors.Window;
    this.borderColorPicker.SetColorPreset(ColorPreset.Custom);
    this.borderColorPicker.ForeColor = System.Drawing.SystemColors.WindowText;
    this.borderColorPicker.Location = new System.Drawing.Point(12, 40);
    this.borderColorPicker.Name = EmbeddedStrings.LookupString(-896268680);
    this.borderColorPicker.SetColor(System.Drawing.Color.Empty);
    this.borderColorPicker.Size = new System.Drawing.Size(316, 20);
    this.borderColorPicker.TabIndex = 1;
    // borderLabel
    this.borderLabel.Location = new System.Drawing.Point(12, 16);
    this.borderLabel.Name = EmbeddedStrings.LookupString(-896210141);
    this.borderLabel.Size = new System.Drawing.Size(164, 23);
    this.borderLabel.TabIndex = 0;
    this.borderLabel.Text = EmbeddedStrings.LookupString(-896268711);
    this.borderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // mainColorsGroupBox
    this.mainColorsGroupBox.Controls.Add(this.sizeGroupBox);
    this.mainColorsGroupBox.Controls.Add(this.boldCheckBox);
    this.mainColorsGroupBox.Controls.Add(this.foregroundColorPicker);
    this.mainColorsGroupBox.Controls.Add(this.foregroundLabel);
    this.mainColorsGroupBox.Controls.Add(this.backgroundColorPicker);
    this.mainColorsGroupBox.Controls.Add(this.backgroundLabel);
    this.mainColorsGroupBox.Location = new System.Drawing.Point(4, 4);
    this.mainColorsGroupBox.Name = EmbeddedStrings.LookupString(-896268752);
    this.mainColorsGroupBox.Size = new System.Drawing.Size(340, 196);
    this.mainColorsGroupBox.TabIndex = 0;
    this.mainColorsGroupBox.TabStop = false;
    this.mainColorsGroupBox.Text = EmbeddedStrings.LookupString(-896227364);
    // sizeGroupBox
    this.sizeGroupBox.Controls.Add(this.heightUpDown);
    this.sizeGroupBox.Controls.Add(this.widthUpDown);
    this.sizeGroupBox.Controls.Add(this.heightLabel);
    this.sizeGroupBox.Controls.Add(this.widthLabel);
    this.sizeGroupBox.Location = new System.Drawing.Point(12, 136);
    this.sizeGroupBox.Name = EmbeddedStrings.LookupString(-896268768);
    this.sizeGroupBox.Size = new System.Drawing.Size(316, 48);
    this.sizeGroupBox.TabIndex = 5;
    this.sizeGroupBox.TabStop = false;
    this.sizeGroupBox.Text = EmbeddedStrings.LookupString(-896268777);
    // heightUpDown
    this.heightUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
    this.heightUpDown.Location = new System.Drawing.Point(216, 20);
    this.heightUpDown.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
    this.heightUpDown.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
    this.heightUpDown.Name = EmbeddedStrings.LookupString(-896268788);
    this.heightUpDown.Size = new System.Drawing.Size(48, 19);
    this.heightUpDown.TabIndex = 3;
    this.heightUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // widthUpDown
    this.widthUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
    this.widthUpDown.Location = new System.Drawing.Point(100, 20);
    this.widthUpDown.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
    this.widthUpDown.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
    this.widthUpDown.Name = EmbeddedStrings.LookupString(-896268548);
    this.widthUpDown.Size = new System.Drawing.Size(48, 19);
    this.widthUpDown.TabIndex = 1;
    this.widthUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // heightLabel
    this.heightLabel.Location = new System.Drawing.Point(156, 20);
    this.heightLabel.Name = EmbeddedStrings.LookupString(-896210509);
    this.heightLabel.Size = new System.Drawing.Size(56, 19);
    this.heightLabel.TabIndex = 2;
    this.heightLabel.Text = EmbeddedStrings.LookupString(-896268563);
    this.heightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // widthLabel
    this.widthLabel.Location = new System.Drawing.Point(40, 20);
    this.widthLabel.Name = EmbeddedStrings.LookupString(-896222348);
    this.widthLabel.Size = new System.Drawing.Size(56, 19);
    this.widthLabel.TabIndex = 0;
    this.widthLabel.Text = EmbeddedStrings.LookupString(-896268608);
    this.widthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // boldCheckBox
    this.boldCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.boldCheckBox.Location = new System.Drawing.Point(12, 108);
    this.boldCheckBox.Name = EmbeddedStrings.LookupString(-896268619);
    this.boldCheckBox.Size = new System.Drawing.Size(316, 24);
    this.boldCheckBox.TabIndex = 4;
    this.boldCheckBox.Text = EmbeddedStrings.LookupString(-896268625);
    this.boldCheckBox.UseVisualStyleBackColor = true;
    // foregroundColorPicker
    this.foregroundColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.foregroundColorPicker.BackColor = System.Drawing.SystemColors.Window;
    this.foregroundColorPicker.SetColorPreset(ColorPreset.Custom);
    this.foregroundColorPicker.ForeColor = System.Drawing.SystemColors.WindowText;
    this.foregroundColorPicker.Location = new System.Drawing.Point(12, 84);
    this.foregroundColorPicker.Name = EmbeddedStrings.LookupString(-896268662);
    this.foregroundColorPicker.SetColor(System.Drawing.Color.Empty);
    this.foregroundColorPicker.Size = new System.Drawing.Size(316, 20);
    this.foregroundColorPicker.TabIndex = 3;
    // foregroundLabel
    this.foregroundLabel.Location = new System.Drawing.Point(12, 60);
    this.foregroundLabel.Name = EmbeddedStrings.LookupString(-896206634);
    this.foregroundLabel.Size = new System.Drawing.Size(164, 23);
    this.foregroundLabel.TabIndex = 2;
    this.foregroundLabel.Text = EmbeddedStrings.LookupString(-896268444);
    this.foregroundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // backgroundColorPicker
    this.backgroundColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.backgroundColorPicker.BackColor = System.Drawing.SystemColors.Window;
    this.backgroundColorPicker.SetColorPreset(ColorPreset.Custom);
    this.backgroundColorPicker.ForeColor = System.Drawing.SystemColors.WindowText;
    this.backgroundColorPicker.Location = new System.Drawing.Point(12, 40);
    this.backgroundColorPicker.Name = EmbeddedStrings.LookupString(-896268473);
    this.backgroundColorPicker.SetColor(System.Drawing.Color.Empty);
    this.backgroundColorPicker.Size = new System.Drawing.Size(316, 20);
    this.backgroundColorPicker.TabIndex = 1;
    // backgroundLabel
    this.backgroundLabel.Location = new System.Drawing.Point(12, 16);
    this.backgroundLabel.Name = EmbeddedStrings.LookupString(-896206730);
    this.backgroundLabel.Size = new System.Drawing.Size(164, 23);
    this.backgroundLabel.TabIndex = 0;
    this.backgroundLabel.Text = EmbeddedStrings.LookupString(-896268511);
    this.backgroundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // highlightPanel
    this.highlightPanel.Controls.Add(this.stateGroupBox);
    this.highlightPanel.Location = new System.Drawing.Point(520, 408);
    this.highlightPanel.Name = EmbeddedStrings.LookupString(-896268520);
    this.highlightPanel.Size = new System.Drawing.Size(348, 132);
    this.highlightPanel.TabIndex = 6;
    // stateGroupBox
    this.stateGroupBox.Controls.Add(this.disabledColorPicker);
    this.stateGroupBox.Controls.Add(this.disabledLabel);
    this.stateGroupBox.Controls.Add(this.hoverColorPicker);
    this.stateGroupBox.Controls.Add(this.hoverLabel);
    this.stateGroupBox.Location = new System.Drawing.Point(4, 4);
    this.stateGroupBox.Name = EmbeddedStrings.LookupString(-896268531);
    this.stateGroupBox.Size = new System.Drawing.Size(340, 116);
    this.stateGroupBox.TabIndex = 0;
    this.stateGroupBox.TabStop = false;
    this.stateGroupBox.Text = EmbeddedStrings.LookupString(-896225330);
    // disabledColorPicker
    this.disabledColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.disabledColorPicker.BackColor = System.Drawing.SystemColors.Window;
    this.disabledColorPicker.SetColorPreset(ColorPreset.Custom);
    this.disabledColorPicker.ForeColor = System.Drawing.SystemColors.WindowText;
    this.disabledColorPicker.Location = new System.Drawing.Point(12, 84);
    this.disabledColorPicker.Name = EmbeddedStrings.LookupString(-896268291);
    this.disabledColorPicker.SetColor(System.Drawing.Color.Empty);
    this.disabledColorPicker.Size = new System.Drawing.Size(316, 20);
    this.disabledColorPicker.TabIndex = 3;
    // disabledLabel
    this.disabledLabel.Location = new System.Drawing.Point(12, 60);
    this.disabledLabel.Name = EmbeddedStrings.LookupString(-896210283);
    this.disabledLabel.Size = new System.Drawing.Size(164, 23);
    this.disabledLabel.TabIndex = 2;
    this.disabledLabel.Text = EmbeddedStrings.LookupString(-896267873);
    this.disabledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // hoverColorPicker
    this.hoverColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.hoverColorPicker.BackColor = System.Drawing.SystemColors.Window;
    this.hoverColorPicker.SetColorPreset(ColorPreset.Custom);
    this.hoverColorPicker.ForeColor = System.Drawing.SystemColors.WindowText;
    this.hoverColorPicker.Location = new System.Drawing.Point(12, 40);
    this.hoverColorPicker.Name = EmbeddedStrings.LookupString(-896268324);
    this.hoverColorPicker.SetColor(System.Drawing.Color.Empty);
    this.hoverColorPicker.Size = new System.Drawing.Size(316, 20);
    this.hoverColorPicker.TabIndex = 1;
    // hoverLabel
    this.hoverLabel.Location = new System.Drawing.Point(12, 16);
    this.hoverLabel.Name = EmbeddedStrings.LookupString(-896210550);
    this.hoverLabel.Size = new System.Drawing.Size(164, 23);
    this.hoverLabel.TabIndex = 0;
    this.hoverLabel.Text = EmbeddedStrings.LookupString(-896268511);
    this.hoverLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // passwordPanel
    this.passwordPanel.Controls.Add(this.passwordGroupBox);
    this.passwordPanel.Location = new System.Drawing.Point(520, 552);
    this.passwordPanel.Name = EmbeddedStrings.LookupString(-896268381);
    this.passwordPanel.Size = new System.Drawing.Size(348, 112);
    this.passwordPanel.TabIndex = 7;
    // passwordGroupBox
    this.passwordGroupBox.Controls.Add(this.changePasswordButton);
    this.passwordGroupBox.Controls.Add(this.passwordBox);
    this.passwordGroupBox.Controls.Add(this.passwordLabel);
    this.passwordGroupBox.Controls.Add(this.usePasswordCheckBox);
    this.passwordGroupBox.Location = new System.Drawing.Point(4, 4);
    this.passwordGroupBox.Name = EmbeddedStrings.LookupString(-896268393);
    this.passwordGroupBox.Size = new System.Drawing.Size(340, 100);
    this.passwordGroupBox.TabIndex = 0;
    this.passwordGroupBox.TabStop = false;
    this.passwordGroupBox.Text = EmbeddedStrings.LookupString(-896268409);
    // changePasswordButton
    this.changePasswordButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.changePasswordButton.Location = new System.Drawing.Point(196, 59);
    this.changePasswordButton.Name = EmbeddedStrings.LookupString(-896269190);
    this.changePasswordButton.Size = new System.Drawing.Size(132, 28);
    this.changePasswordButton.TabIndex = 3;
    this.changePasswordButton.Text = EmbeddedStrings.LookupString(-896269208);
    this.changePasswordButton.UseVisualStyleBackColor = true;
    // passwordBox
    this.passwordBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.passwordBox.Location = new System.Drawing.Point(12, 68);
    this.passwordBox.MaxLength = 20;
    this.passwordBox.Name = EmbeddedStrings.LookupString(-896218809);
    this.passwordBox.PasswordChar = '*';
    this.passwordBox.Size = new System.Drawing.Size(164, 19);
    this.passwordBox.TabIndex = 2;
    // passwordLabel
    this.passwordLabel.Location = new System.Drawing.Point(12, 44);
    this.passwordLabel.Name = EmbeddedStrings.LookupString(-896205841);
    this.passwordLabel.Size = new System.Drawing.Size(164, 23);
    this.passwordLabel.TabIndex = 1;
    this.passwordLabel.Text = EmbeddedStrings.LookupString(-896218631);
    this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // usePasswordCheckBox
    this.usePasswordCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.usePasswordCheckBox.Location = new System.Drawing.Point(12, 16);
    this.usePasswordCheckBox.Name = EmbeddedStrings.LookupString(-896269261);
    this.usePasswordCheckBox.Size = new System.Drawing.Size(316, 24);
    this.usePasswordCheckBox.TabIndex = 0;
    this.usePasswordCheckBox.Text = EmbeddedStrings.LookupString(-896269279);
    this.usePasswordCheckBox.UseVisualStyleBackColor = true;
    // colorPanel
    this.colorPanel.Controls.Add(this.colorGroupBox);
    this.colorPanel.Location = new System.Drawing.Point(876, 4);
    this.colorPanel.Name = EmbeddedStrings.LookupString(-896239115);
    this.colorPanel.Size = new System.Drawing.Size(348, 88);
    this.colorPanel.TabIndex = 8;
    // colorGroupBox
    this.colorGroupBox.Controls.Add(this.colorComboBox);
    this.colorGroupBox.Controls.Add(this.colorLabel);
    this.colorGroupBox.Location = new System.Drawing.Point(4, 4);
    this.colorGroupBox.Name = EmbeddedStrings.LookupString(-896269070);
    this.colorGroupBox.Size = new System.Drawing.Size(340, 76);
    this.colorGroupBox.TabIndex = 0;
    this.colorGroupBox.TabStop = false;
    this.colorGroupBox.Text = EmbeddedStrings.LookupString(-896226212);
    // colorComboBox
    this.colorComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.colorComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    this.colorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.colorComboBox.FormattingEnabled = true;
    this.colorComboBox.ItemHeight = 18;
    this.colorComboBox.Location = new System.Drawing.Point(12, 40);
    this.colorComboBox.Name = EmbeddedStrings.LookupString(-896269087);
    this.colorComboBox.Size = new System.Drawing.Size(316, 24);
    this.colorComboBox.TabIndex = 1;
    // colorLabel
    this.colorLabel.Location = new System.Drawing.Point(12, 16);
    this.colorLabel.Name = EmbeddedStrings.LookupString(-896210683);
    this.colorLabel.Size = new System.Drawing.Size(164, 23);
    this.colorLabel.TabIndex = 0;
    this.colorLabel.Text = EmbeddedStrings.LookupString(-896269098);
    this.colorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // tempPanel
    this.tempPanel.Controls.Add(this.tempFolderGroupBox);
    this.tempPanel.Controls.Add(this.tempFileGroupBox);
    this.tempPanel.Location = new System.Drawing.Point(876, 120);
    this.tempPanel.Name = EmbeddedStrings.LookupString(-896269135);
    this.tempPanel.Size = new System.Drawing.Size(348, 224);
    this.tempPanel.TabIndex = 9;
    // tempFolderGroupBox
    this.tempFolderGroupBox.Controls.Add(this.customFolderCheckBox);
    this.tempFolderGroupBox.Controls.Add(this.browseFolderButton);
    this.tempFolderGroupBox.Controls.Add(this.folderBox);
    this.tempFolderGroupBox.Location = new System.Drawing.Point(4, 56);
    this.tempFolderGroupBox.Name = EmbeddedStrings.LookupString(-896269150);
    this.tempFolderGroupBox.Size = new System.Drawing.Size(340, 100);
    this.tempFolderGroupBox.TabIndex = 1;
    this.tempFolderGroupBox.TabStop = false;
    this.tempFolderGroupBox.Text = EmbeddedStrings.LookupString(-896269167);
    // customFolderCheckBox
    this.customFolderCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.customFolderCheckBox.Location = new System.Drawing.Point(12, 16);
    this.customFolderCheckBox.Name = EmbeddedStrings.LookupString(-896269180);
    this.customFolderCheckBox.Size = new System.Drawing.Size(316, 24);
    this.customFolderCheckBox.TabIndex = 0;
    this.customFolderCheckBox.Text = EmbeddedStrings.LookupString(-896268937);
    this.customFolderCheckBox.UseVisualStyleBackColor = true;
    // browseFolderButton
    this.browseFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.browseFolderButton.Location = new System.Drawing.Point(300, 59);
    this.browseFolderButton.Name = EmbeddedStrings.LookupString(-896268974);
    this.browseFolderButton.Size = new System.Drawing.Size(28, 28);
    this.browseFolderButton.TabIndex = 2;
    this.browseFolderButton.UseVisualStyleBackColor = true;
    // folderBox
    this.folderBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.folderBox.SetLabelText(EmbeddedStrings.LookupString(-896268991));
    this.folderBox.Location = new System.Drawing.Point(10, 44);
    this.folderBox.Name = EmbeddedStrings.LookupString(-896268996);
    this.folderBox.Size = new System.Drawing.Size(290, 43);
    this.folderBox.TabIndex = 1;
    // tempFileGroupBox
    this.tempFileGroupBox.Controls.Add(this.useDefaultCheckBox);
    this.tempFileGroupBox.Location = new System.Drawing.Point(4, 4);
    this.tempFileGroupBox.Name = EmbeddedStrings.LookupString(-896269037);
    this.tempFileGroupBox.Size = new System.Drawing.Size(340, 44);
    this.tempFileGroupBox.TabIndex = 0;
    this.tempFileGroupBox.TabStop = false;
    this.tempFileGroupBox.Text = EmbeddedStrings.LookupString(-896269054);
    // useDefaultCheckBox
    this.useDefaultCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.useDefaultCheckBox.Location = new System.Drawing.Point(12, 16);
    this.useDefaultCheckBox.Name = EmbeddedStrings.LookupString(-896268813);
    this.useDefaultCheckBox.Size = new System.Drawing.Size(316, 24);
    this.useDefaultCheckBox.TabIndex = 0;
    this.useDefaultCheckBox.Text = EmbeddedStrings.LookupString(-896268625);
    this.useDefaultCheckBox.UseVisualStyleBackColor = true;
    // pageTreeView
    this.pageTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
    this.pageTreeView.ImageIndex = 0;
    this.pageTreeView.ImageList = this.iconImageList;
    this.pageTreeView.Location = new System.Drawing.Point(8, 8);
    this.pageTreeView.Name = EmbeddedStrings.LookupString(-896217925);
    this.pageTreeView.SelectedImageIndex = 0;
    this.pageTreeView.ShowLines = false;
    this.pageTreeView.ShowRootLines = false;
    this.pageTreeView.Size = new System.Drawing.Size(152, 654);
    this.pageTreeView.TabIndex = 0;
    // toolTip
    this.toolTip.AutoPopDelay = 5000;
    this.toolTip.InitialDelay = 500;
    this.toolTip.ReshowDelay = 100;
    // colorImageList
    this.colorImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896268826))));
    this.colorImageList.TransparentColor = System.Drawing.Color.Transparent;
    this.colorImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896219142));
    this.colorImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896219352));
    this.colorImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896219342));
    this.colorImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896219283));
    this.colorImageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896219506));
    // visibilityPanel
    this.visibilityPanel.Controls.Add(this.visibilityGroupBox);
    this.visibilityPanel.Location = new System.Drawing.Point(520, 340);
    this.visibilityPanel.Name = EmbeddedStrings.LookupString(-896268853);
    this.visibilityPanel.Size = new System.Drawing.Size(348, 60);
    this.visibilityPanel.TabIndex = 4;
    // visibilityGroupBox
    this.visibilityGroupBox.Controls.Add(this.visibleCheckBox);
    this.visibilityGroupBox.Location = new System.Drawing.Point(4, 4);
    this.visibilityGroupBox.Name = EmbeddedStrings.LookupString(-896268872);
    this.visibilityGroupBox.Size = new System.Drawing.Size(340, 48);
    this.visibilityGroupBox.TabIndex = 0;
    this.visibilityGroupBox.TabStop = false;
    this.visibilityGroupBox.Text = EmbeddedStrings.LookupString(-896268881);
    // visibleCheckBox
    this.visibleCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.visibleCheckBox.Location = new System.Drawing.Point(12, 16);
    this.visibleCheckBox.Name = EmbeddedStrings.LookupString(-896268922);
    this.visibleCheckBox.Size = new System.Drawing.Size(316, 24);
    this.visibleCheckBox.TabIndex = 0;
    this.visibleCheckBox.Text = EmbeddedStrings.LookupString(-896268625);
    this.visibleCheckBox.UseVisualStyleBackColor = true;
    // accentPanel
    this.accentPanel.Controls.Add(this.accentGroupBox);
    this.accentPanel.Location = new System.Drawing.Point(876, 352);
    this.accentPanel.Name = EmbeddedStrings.LookupString(-896269704);
    this.accentPanel.Size = new System.Drawing.Size(348, 124);
    this.accentPanel.TabIndex = 3;
    // accentGroupBox
    this.accentGroupBox.Controls.Add(this.accentColorPicker);
    this.accentGroupBox.Controls.Add(this.accentLabel);
    this.accentGroupBox.Controls.Add(this.primaryColorPicker);
    this.accentGroupBox.Controls.Add(this.primaryLabel);
    this.accentGroupBox.Location = new System.Drawing.Point(4, 4);
    this.accentGroupBox.Name = EmbeddedStrings.LookupString(-896269716);
    this.accentGroupBox.Size = new System.Drawing.Size(340, 112);
    this.accentGroupBox.TabIndex = 0;
    this.accentGroupBox.TabStop = false;
    this.accentGroupBox.Text = EmbeddedStrings.LookupString(-896226499);
    // accentColorPicker
    this.accentColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.accentColorPicker.BackColor = System.Drawing.SystemColors.Window;
    this.accentColorPicker.SetColorPreset(ColorPreset.Custom);
    this.accentColorPicker.ForeColor = System.Drawing.SystemColors.WindowText;
    this.accentColorPicker.Location = new System.Drawing.Point(12, 84);
    this.accentColorPicker.Name = EmbeddedStrings.LookupString(-896269757);
    this.accentColorPicker.SetColor(System.Drawing.Color.Empty);
    this.accentColorPicker.Size = new System.Drawing.Size(316, 20);
    this.accentColorPicker.TabIndex = 3;
    // accentLabel
    this.accentLabel.Location = new System.Drawing.Point(12, 60);
    this.accentLabel.Name = EmbeddedStrings.LookupString(-896210628);
    this.accentLabel.Size = new System.Drawing.Size(164, 23);
    this.accentLabel.TabIndex = 2;
    this.accentLabel.Text = EmbeddedStrings.LookupString(-896269790);
    this.accentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // primaryColorPicker
    this.primaryColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.primaryColorPicker.BackColor = System.Drawing.SystemColors.Window;
    this.primaryColorPicker.SetColorPreset(ColorPreset.Custom);
    this.primaryColorPicker.ForeColor = System.Drawing.SystemColors.WindowText;
    this.primaryColorPicker.Location = new System.Drawing.Point(12, 40);
    this.primaryColorPicker.Name = EmbeddedStrings.LookupString(-896269799);
    this.primaryColorPicker.SetColor(System.Drawing.Color.Empty);
    this.primaryColorPicker.Size = new System.Drawing.Size(316, 20);
    this.primaryColorPicker.TabIndex = 1;
    // primaryLabel
    this.primaryLabel.Location = new System.Drawing.Point(12, 16);
    this.primaryLabel.Name = EmbeddedStrings.LookupString(-896205901);
    this.primaryLabel.Size = new System.Drawing.Size(164, 23);
    this.primaryLabel.TabIndex = 0;
    this.primaryLabel.Text = EmbeddedStrings.LookupString(-896268511);
    this.primaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // lockPanel
    this.lockPanel.Controls.Add(this.lockGroupBox);
    this.lockPanel.Location = new System.Drawing.Point(876, 484);
    this.lockPanel.Name = EmbeddedStrings.LookupString(-896269576);
    this.lockPanel.Size = new System.Drawing.Size(348, 60);
    this.lockPanel.TabIndex = 13;
    // lockGroupBox
    this.lockGroupBox.Controls.Add(this.lockedCheckBox);
    this.lockGroupBox.Location = new System.Drawing.Point(4, 4);
    this.lockGroupBox.Name = EmbeddedStrings.LookupString(-896269592);
    this.lockGroupBox.Size = new System.Drawing.Size(340, 48);
    this.lockGroupBox.TabIndex = 0;
    this.lockGroupBox.TabStop = false;
    this.lockGroupBox.Text = EmbeddedStrings.LookupString(-896230236);
    // lockedCheckBox
    this.lockedCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    this.lockedCheckBox.Location = new System.Drawing.Point(12, 16);
    this.lockedCheckBox.Name = EmbeddedStrings.LookupString(-896269601);
    this.lockedCheckBox.Size = new System.Drawing.Size(316, 24);
    this.lockedCheckBox.TabIndex = 0;
    this.lockedCheckBox.Text = EmbeddedStrings.LookupString(-896268625);
    this.lockedCheckBox.UseVisualStyleBackColor = true;
    // SettingsForm
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(1237, 716);
    this.Controls.Add(this.lockPanel);
    this.Controls.Add(this.accentPanel);
    this.Controls.Add(this.visibilityPanel);
    this.Controls.Add(this.pageTreeView);
    this.Controls.Add(this.tempPanel);
    this.Controls.Add(this.colorPanel);
    this.Controls.Add(this.passwordPanel);
    this.Controls.Add(this.highlightPanel);
    this.Controls.Add(this.appearancePanel);
    this.Controls.Add(this.filePanel);
    this.Controls.Add(this.textPanel);
    this.Controls.Add(this.generalPanel);
    this.Name = EmbeddedStrings.LookupString(-896269647);
    this.Text = EmbeddedStrings.LookupString(-896269647);
    this.Controls.SetChildIndex(this.generalPanel, 0);
    this.Controls.SetChildIndex(this.okButton, 0);
    this.Controls.SetChildIndex(this.cancelButton, 0);
    this.Controls.SetChildIndex(this.divider, 0);
    this.Controls.SetChildIndex(this.textPanel, 0);
    this.Controls.SetChildIndex(this.filePanel, 0);
    this.Controls.SetChildIndex(this.appearancePanel, 0);
    this.Controls.SetChildIndex(this.highlightPanel, 0);
    this.Controls.SetChildIndex(this.passwordPanel, 0);
    this.Controls.SetChildIndex(this.colorPanel, 0);
    this.Controls.SetChildIndex(this.tempPanel, 0);
    this.Controls.SetChildIndex(this.pageTreeView, 0);
    this.Controls.SetChildIndex(this.visibilityPanel, 0);
    this.Controls.SetChildIndex(this.accentPanel, 0);
    this.Controls.SetChildIndex(this.lockPanel, 0);
    this.generalPanel.ResumeLayout(false);
    this.generalGroupBox.ResumeLayout(false);
    this.textPanel.ResumeLayout(false);
    this.textGroupBox.ResumeLayout(false);
    this.textGroupBox.PerformLayout();
    this.filePanel.ResumeLayout(false);
    this.enabledGroupBox.ResumeLayout(false);
    this.iconKeyGroupBox.ResumeLayout(false);
    this.iconsGroupBox.ResumeLayout(false);
    this.appearancePanel.ResumeLayout(false);
    this.borderGroupBox.ResumeLayout(false);
    this.mainColorsGroupBox.ResumeLayout(false);
    this.sizeGroupBox.ResumeLayout(false);
    this.sizeGroupBox.PerformLayout();
    this.highlightPanel.ResumeLayout(false);
    this.stateGroupBox.ResumeLayout(false);
    this.passwordPanel.ResumeLayout(false);
    this.passwordGroupBox.ResumeLayout(false);
    this.passwordGroupBox.PerformLayout();
    this.colorPanel.ResumeLayout(false);
    this.colorGroupBox.ResumeLayout(false);
    this.tempPanel.ResumeLayout(false);
    this.tempFolderGroupBox.ResumeLayout(false);
    this.tempFileGroupBox.ResumeLayout(false);
    this.visibilityPanel.ResumeLayout(false);
    this.visibilityGroupBox.ResumeLayout(false);
    this.accentPanel.ResumeLayout(false);
    this.accentGroupBox.ResumeLayout(false);
    this.lockPanel.ResumeLayout(false);
    this.lockGroupBox.ResumeLayout(false);
    this.ResumeLayout(false);

    #endregion
  }

  private void FormLoaded(object sender, EventArgs e)
  {
    // In the designer there is no table to load, so all setup is skipped.
    if (this.DesignMode) {
      return;
    }
    
    try {
      toolTip.SetToolTip(this.browseFileButton, EmbeddedStrings.LookupString(-896248781));
      toolTip.SetToolTip(this.browseFolderButton, EmbeddedStrings.LookupString(-896243933));
      // The button images are picked by the key names that InitializeComponent registers on
      // iconImageList.
      browseFileButton.Image = iconImageList.Images[EmbeddedStrings.LookupString(-896214875)];
      browseFolderButton.Image = iconImageList.Images[EmbeddedStrings.LookupString(-896217757)];

      // The copy keeps edits off the caller's table. If SetDataTable was never called, the source
      // is null, so this line throws and the error is shown instead of loading.
      settingsTable = GetDataTable().Copy();
      // Order matters here. The pages must exist before FillLists selects the first node, because
      // that selection runs PageSelected over the pages array, and LoadSettings needs the colour
      // items that FillLists adds.
      this.InitializePages();
      this.FillLists();
      this.LoadSettings();
    } catch (System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    }
  }

  /// <summary>
  /// Makes only the panel whose index equals the selected node's index visible. For example,
  /// selecting the node at index 3 shows just pages[3], which is accentPanel.
  /// </summary>
  private void PageSelected(object sender, TreeViewEventArgs e)
  {
    try {
      int ix = e.Node.Index;
      for (int i = 0; i < pages.Length; ++i) {
        bool b = false;
        if (i == ix) {
          b = true;
        }
        pages[i].Visible = b;
      }
    } catch (System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    }
  }

  /// <summary>
  /// A size box left blank gets its Minimum of 8, so SaveSettings can read Value.Value.
  /// </summary>
  private void UpDownValidated(object sender, EventArgs e)
  {
    try {
      AmountUpDown f = (AmountUpDown) sender;
      if (! f.Value.HasValue) {
        f.Value = f.Minimum;
      }
    } catch (System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    }
  }

  /// <summary>
  /// Lets the user pick a file for iconKeyBox, opening the dialog at the path already typed when
  /// that path exists.
  /// </summary>
  private void BrowseFileClicked(object sender, EventArgs e)
  {
    try {
      Cursor = Cursors.WaitCursor;

      string s = iconKeyBox.Text;
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.Title = ThemeCatalog.FontFamily;
      ofd.Filter = ThemeCatalog.ContentEncoding;
      // An existing file sets both the starting folder and the file name, and an existing folder
      // sets only the starting folder. Failures while doing this are swallowed, so the dialog
      // still opens.
      if (System.IO.File.Exists(s)) {
        try {
          FileInfo fi = new FileInfo(s);
          ofd.InitialDirectory = fi.DirectoryName;
          ofd.FileName = fi.Name;
        } catch {
        }
      }
      if (System.IO.Directory.Exists(s)) {
        try {
          ofd.InitialDirectory = s;
        } catch {
        }
      }

      // On Cancel the box keeps its text, and the finally block still restores the cursor.
      if (DialogResult.Cancel == ofd.ShowDialog(this)) {
        return;
      }

      iconKeyBox.Text = ofd.FileName;
    } catch (System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// Same pattern for the temp folder: start from folderBox when it names an existing directory,
  /// and write back the chosen path only on OK.
  /// </summary>
  private void BrowseFolderClicked(object sender, EventArgs e)
  {
    try {
      Cursor = Cursors.WaitCursor;

      string s = folderBox.Text;

      FolderBrowserDialog f = new FolderBrowserDialog();
      f.Description = EmbeddedStrings.LookupString(-896269660);

      if (System.IO.Directory.Exists(s)) {
        try {
          f.SelectedPath = s;
        } catch {
        }
      }

      if (DialogResult.Cancel == f.ShowDialog(this)) {
        return;
      }

      folderBox.Text = f.SelectedPath;
    } catch (System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// Guards turning protection on or off. Unchecking needs the current password; checking with no
  /// password set needs a confirmation and then a new password. Any refusal puts the box back and
  /// leaves the password unchanged.
  /// </summary>
  private void UsePasswordChanged(object sender, EventArgs e)
  {
    // Re-entry caused by the code-driven Checked changes below stops here.
    if (this.suppressPasswordCheck) {
      return;
    }

    try {
      Cursor = Cursors.WaitCursor;
      // When the user unchecks the box, protection is dropped only if the entered password equals
      // the stored one.
      if (! usePasswordCheckBox.Checked) {
        using (PasswordForm passwordForm = new PasswordForm()) {
          passwordForm.SetPasswordRequired(true);
          passwordForm.SetExpectedPassword(this.password);
          // On Cancel or a wrong entry the box is checked again. The flag makes the nested
          // CheckedChanged return immediately, and the finally block clears the flag.
          if (DialogResult.Cancel == passwordForm.ShowDialog(this)) {
            this.suppressPasswordCheck = true;
            usePasswordCheckBox.Checked = true;
            return;
          }
          string s = passwordForm.GetEnteredPassword();
          if (this.password != s) {
            this.suppressPasswordCheck = true;
            usePasswordCheckBox.Checked = true;
            return;
          }
        }
      } else {
        // If the box is checked while a password already exists, nothing more is asked. With no
        // password set, a new one is requested here.
        if (0 == this.password.Length) {
          string s = EmbeddedStrings.LookupString(-896269447);
          if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, s)) {
            // Cancelling the confirmation or the new-password dialog sets the box back to
            // unchecked, so protection stays off while the password is empty.
            this.suppressPasswordCheck = true;
            usePasswordCheckBox.Checked = false;
            return;
          }
          using (NewPasswordDialog dialog = new NewPasswordDialog()) {
            // The length check after the dialog decides whether the box shows the lookup string.
            dialog.SetAllowEmpty(false);
            if (DialogResult.Cancel == dialog.ShowDialog(this)) {
              this.suppressPasswordCheck = true;
              usePasswordCheckBox.Checked = false;
              return;
            }
            this.password = dialog.GetPassword();
            if (0 < this.password.Length) {
              passwordBox.Text = EmbeddedStrings.LookupString(-896266670);
            }
          }
        }
      }
    } catch (System.Exception e1) {
      AppUtilities.ShowError(this, e1);
    } finally {
      Cursor = Cursors.Default;
      // The flag is cleared on every path, including the early returns, so later clicks by the
      // user are checked again.
      this.suppressPasswordCheck = false;
    }
  }

  /// <summary>
  /// Replaces the password through ChangePasswordDialog, which is given the current one; Cancel
  /// leaves it unchanged. The checkbox is not touched here, and an empty new password clears the
  /// box.
  /// </summary>
  private void ChangePasswordClicked(object sender, EventArgs e)
  {
    try {
      Cursor = Cursors.WaitCursor;
      using (ChangePasswordDialog dialog = new ChangePasswordDialog()) {
        dialog.SetCurrentPassword(this.password);
        if (DialogResult.Cancel == dialog.ShowDialog(this)) {
          return;
        }
        this.password = dialog.GetNewPassword();
        if (0 == this.password.Length) {
          passwordBox.Text = string.Empty;
        } else {
          passwordBox.Text = EmbeddedStrings.LookupString(-896266670);
        }
      }
    } catch (Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// Orders the panels to match PageTitles and stacks them all at (164, 4) with size 348x340. Only
  /// Visible, set by PageSelected, then decides which page shows.
  /// </summary>
  private void InitializePages()
  {
    this.pages = new Panel[] {
      this.generalPanel,
      this.textPanel,
      this.filePanel,
      this.accentPanel,
      this.visibilityPanel,
      this.appearancePanel,
      this.highlightPanel,
      this.lockPanel,
      this.passwordPanel,
      this.colorPanel,
      this.tempPanel
    };
    {
      for (int ix = 0; ix < pages.Length; ++ix) {
        pages[ix].Location = new System.Drawing.Point(164, 4);
        pages[ix].Size = new System.Drawing.Size(348, 340);
      }
    }
  }

  /// <summary>
  /// Fills the page tree and the colour list. Selecting node 0 raises AfterSelect, so pages must
  /// already be set.
  /// </summary>
  private void FillLists()
  {
    pageTreeView.Nodes.Clear();

    for (int i = 0; i < PageTitles.Length; ++i) {
      string s = PageTitles[i];
      // Each node's key is its index as text and its image is index 0. PageSelected uses the
      // node's Index, not this key.
      pageTreeView.Nodes.Add(i.ToString(), s, 0);
    }

    pageTreeView.SelectedNode = pageTreeView.Nodes[0];

    colorComboBox.Items.Clear();
    // Each item's image key is a key name given to colorImageList in InitializeComponent, in the
    // same order. Its tag holds the DisplayColor that is saved for it.
    ImageItem white = new ImageItem(EmbeddedStrings.LookupString(-896269492), EmbeddedStrings.LookupString(-896219142));
    ImageItem red = new ImageItem(EmbeddedStrings.LookupString(-896269511), EmbeddedStrings.LookupString(-896219352));
    ImageItem yellow = new ImageItem(EmbeddedStrings.LookupString(-896269530), EmbeddedStrings.LookupString(-896219342));
    ImageItem green = new ImageItem(EmbeddedStrings.LookupString(-896269549), EmbeddedStrings.LookupString(-896219283));
    ImageItem blue = new ImageItem(EmbeddedStrings.LookupString(-896269544), EmbeddedStrings.LookupString(-896219506));
    white.SetTag(DisplayColor.White);
    red.SetTag(DisplayColor.Red);
    yellow.SetTag(DisplayColor.Yellow);
    green.SetTag(DisplayColor.Green);
    blue.SetTag(DisplayColor.Blue);
    // The item order sets the fallback: LoadSettings picks index 0, White, when no stored value
    // matches.
    colorComboBox.Items.Add(white);
    colorComboBox.Items.Add(red);
    colorComboBox.Items.Add(yellow);
    colorComboBox.Items.Add(green);
    colorComboBox.Items.Add(blue);
  }

  private void LoadSettings()
  {
    EntryOptions dd = ReadSettings();

    // The checkbox shows the inverse of ShowHeaders, and SaveSettings inverts it back.
    hideHeadersCheckBox.Checked = ! dd.ShowHeaders;
    titleBox.Text = dd.Title;
    descriptionBox.Text = dd.Description;
    authorBox.Text = dd.Author;
    versionBox.Text = dd.Version;
    websiteBox.Text = dd.Website;
    emailBox.Text = dd.Email;
    copyrightBox.Text = dd.Copyright;

    gridLinesCheckBox.Checked = dd.ShowGridLines;
    sortingCheckBox.Checked = dd.AllowSorting;
    resizeCheckBox.Checked = dd.AllowResize;
    hideSelectionCheckBox.Checked = dd.HideSelection;
    multiSelectCheckBox.Checked = dd.MultiSelect;
    fullRowSelectCheckBox.Checked = dd.FullRowSelect;
    tooltipsCheckBox.Checked = dd.ShowTooltips;

    showIconsCheckBox.Checked = dd.ShowIcons;
    iconKeyBox.Text = dd.IconKey;
    enabledCheckBox.Checked = dd.IsEnabled;

    primaryColorPicker.SetColor(dd.PrimaryColor);
    accentColorPicker.SetColor(dd.AccentColor);
    visibleCheckBox.Checked = dd.IsVisible;
    boldCheckBox.Checked = dd.IsBold;
    // Stored as integers and shown as decimals; the designer sets both boxes to a range of 8 to
    // 256.
    widthUpDown.Value = System.Convert.ToDecimal(dd.Width);
    heightUpDown.Value = System.Convert.ToDecimal(dd.Height);
    backgroundColorPicker.SetColor(dd.BackgroundColor);
    foregroundColorPicker.SetColor(dd.ForegroundColor);
    borderColorPicker.SetColor(dd.BorderColor);
    selectionColorPicker.SetColor(dd.SelectionColor);
    hoverColorPicker.SetColor(dd.HoverColor);
    disabledColorPicker.SetColor(dd.DisabledColor);
    lockedCheckBox.Checked = dd.IsLocked;

    try {
      // The flag keeps this load-time assignment from opening the password dialogs.
      this.suppressPasswordCheck = true;
      usePasswordCheckBox.Checked = dd.IsDirty;
    } finally {
      this.suppressPasswordCheck = false;
    }
    // The stored password text is read from FontName. When it is non-empty it goes through
    // TransformTextAlternate with the two built codes, and SaveSettings applies TransformText with
    // the same codes. An empty value skips the call and clears the box.
    this.password = dd.FontName;
    if (0 < this.password.Length) {
      this.password = AppUtilities.TransformTextAlternate(this.password, AppUtilities.BuildLongCode(), AppUtilities.BuildShortCode());
    }
    if (0 < this.password.Length) {
      passwordBox.Text = EmbeddedStrings.LookupString(-896266670);
    } else {
      passwordBox.Text = string.Empty;
    }

    {
      // Selects the first item whose tag equals the stored DisplayColor.
      for (int ix = 0; ix < colorComboBox.Items.Count; ++ix) {
        ImageItem d = (ImageItem) colorComboBox.Items[ix];
        if (dd.Font == (DisplayColor) d.GetTag()) {
          colorComboBox.SelectedIndex = ix;
          break;
        }
      }
      // If nothing matched, SelectedIndex is still -1 after the clear in FillLists, so index 0 is
      // chosen and SaveSettings has a selected item to read.
      if ((0 > colorComboBox.SelectedIndex) && (0 < colorComboBox.Items.Count)) {
        colorComboBox.SelectedIndex = 0;
      }
    }

    useDefaultCheckBox.Checked = dd.IsDefault;
    customFolderCheckBox.Checked = dd.IsCustom;
    string ss = dd.Label;
    folderBox.Text = ss;
  }

  /// <summary>
  /// Reads every control first, then writes each value to its column in row 0 of the working copy.
  /// Booleans and strings are stored as they are, colours as OLE integers and the display colour as
  /// its enum number.
  /// </summary>
  private void SaveSettings()
  {
    // Inverted again, so a checked box stores false for the header setting.
    bool i0 = ! hideHeadersCheckBox.Checked;
    string i1 = titleBox.Text;
    string i2 = descriptionBox.Text;
    string i3 = authorBox.Text;
    string i4 = versionBox.Text;
    string i5 = websiteBox.Text;
    string i6 = emailBox.Text;
    string i7 = copyrightBox.Text;
    bool i8 = gridLinesCheckBox.Checked;
    bool i9 = sortingCheckBox.Checked;
    bool i10 = resizeCheckBox.Checked;
    bool i11 = hideSelectionCheckBox.Checked;
    bool i12 = multiSelectCheckBox.Checked;
    bool i13 = fullRowSelectCheckBox.Checked;
    bool i14 = tooltipsCheckBox.Checked;
    bool i15 = showIconsCheckBox.Checked;
    string i16 = iconKeyBox.Text;
    bool i17 = enabledCheckBox.Checked;

    bool i18 = visibleCheckBox.Checked;
    bool i19 = boldCheckBox.Checked;
    // Value.Value needs a value in the box, which UpDownValidated supplies for blanks.
    // Convert.ToInt32 rounds a fractional decimal to the nearest integer, with ties going to the
    // even one.
    int i20 = System.Convert.ToInt32(widthUpDown.Value.Value);
    int i21 = System.Convert.ToInt32(heightUpDown.Value.Value);
    System.Drawing.Color i22 = primaryColorPicker.GetColor();
    System.Drawing.Color i23 = accentColorPicker.GetColor();
    System.Drawing.Color i24 = backgroundColorPicker.GetColor();
    System.Drawing.Color i25 = foregroundColorPicker.GetColor();
    System.Drawing.Color i26 = borderColorPicker.GetColor();
    System.Drawing.Color i27 = selectionColorPicker.GetColor();
    System.Drawing.Color i28 = hoverColorPicker.GetColor();
    System.Drawing.Color i29 = disabledColorPicker.GetColor();
    bool i30 = lockedCheckBox.Checked;
    bool i31 = usePasswordCheckBox.Checked;
    string i32 = password;
    // The in-memory password is stored only after going through TransformText with the same two
    // codes that LoadSettings used.
    i32 = AppUtilities.TransformText(i32, AppUtilities.BuildLongCode(), AppUtilities.BuildShortCode());
    // This needs a selected item, which LoadSettings ensures by falling back to index 0.
    ImageItem item = (ImageItem) colorComboBox.SelectedItem;
    DisplayColor i33 = (DisplayColor) item.GetTag();
    bool i34 = useDefaultCheckBox.Checked;
    bool i35 = customFolderCheckBox.Checked;
    string i36 = folderBox.Text;

    SetValue(SettingsSchema.SettingsColumn01, i0);
    SetValue(SettingsSchema.SettingsColumn02, i1);
    SetValue(SettingsSchema.SettingsColumn03, i2);
    SetValue(SettingsSchema.SettingsColumn04, i3);
    SetValue(SettingsSchema.SettingsColumn05, i4);
    SetValue(SettingsSchema.SettingsColumn06, i5);
    SetValue(SettingsSchema.SettingsColumn07, i6);
    SetValue(SettingsSchema.SettingsColumn08, i7);
    SetValue(SettingsSchema.SettingsColumn09, i8);
    SetValue(SettingsSchema.SettingsColumn10, i9);
    SetValue(SettingsSchema.SettingsColumn11, i10);
    SetValue(SettingsSchema.SettingsColumn12, i11);
    SetValue(SettingsSchema.SettingsColumn13, i12);
    SetValue(SettingsSchema.SettingsColumn14, i13);
    SetValue(SettingsSchema.SettingsColumn15, i14);
    // Note the mapping: the icon checkbox goes to column 17 and the icon key to column 16.
    SetValue(SettingsSchema.SettingsColumn17, i15);
    SetValue(SettingsSchema.SettingsColumn16, i16);
    SetValue(SettingsSchema.SettingsColumn18, i17);
    SetValue(SettingsSchema.SettingsColumn21, i18);
    SetValue(SettingsSchema.SettingsColumn22, i19);
    SetValue(SettingsSchema.SettingsColumn23, i20);
    SetValue(SettingsSchema.SettingsColumn24, i21);
    // Colours are the only values turned into OLE integers before they are stored.
    int oo1 = AppUtilities.ColorToOle(i22);
    int oo2 = AppUtilities.ColorToOle(i23);
    int oo3 = AppUtilities.ColorToOle(i24);
    int oo4 = AppUtilities.ColorToOle(i25);
    int oo5 = AppUtilities.ColorToOle(i26);
    int oo6 = AppUtilities.ColorToOle(i27);
    int oo7 = AppUtilities.ColorToOle(i28);
    int oo8 = AppUtilities.ColorToOle(i29);
    SetValue(SettingsSchema.SettingsColumn19, oo1);
    SetValue(SettingsSchema.SettingsColumn20, oo2);
    SetValue(SettingsSchema.SettingsColumn25, oo3);
    SetValue(SettingsSchema.SettingsColumn26, oo4);
    SetValue(SettingsSchema.SettingsColumn27, oo5);
    SetValue(SettingsSchema.SettingsColumn28, oo6);
    SetValue(SettingsSchema.SettingsColumn29, oo7);
    SetValue(SettingsSchema.SettingsColumn30, oo8);
    SetValue(SettingsSchema.SettingsColumn31, i30);
    SetValue(SettingsSchema.SettingsColumn32, i31);
    SetValue(SettingsSchema.SettingsColumn33, i32);
    int ii33 = (int) i33;
    SetValue(SettingsSchema.SettingsColumn34, ii33);
    SetValue(SettingsSchema.SettingsColumn35, i34);
    SetValue(SettingsSchema.SettingsColumn36, i35);
    SetValue(SettingsSchema.SettingsColumn37, i36);
  }

  /// <summary>
  /// Stores the caller's table by reference. It is copied on Load, and this class never writes to
  /// it.
  /// </summary>
  internal void SetDataTable(DataTable table)
  {
    sourceTable = table;
  }

  private DataTable GetDataTable()
  {
    return sourceTable;
  }

  /// <summary>
  /// The edited copy, which holds the new settings once the dialog has closed with OK.
  /// </summary>
  internal DataTable GetSettingsTable()
  {
    return settingsTable;
  }

  /// <summary>
  /// Wraps the working copy, not the source table, in EntryOptions.
  /// </summary>
  private EntryOptions ReadSettings()
  {
    return new EntryOptions(settingsTable);
  }

  /// <summary>
  /// All settings live in the first row. The call throws if the copy has no rows or lacks the named
  /// column.
  /// </summary>
  private void SetValue(string column, object value)
  {
    settingsTable.Rows[0][column] = value;
  }

  /// <summary>
  /// Writes the controls into the copy before the base dialog's own check, so a caller reading
  /// GetSettingsTable afterwards sees the edited values. Errors from SaveSettings are not caught
  /// here.
  /// </summary>
  protected override bool Validate()
  {
    SaveSettings();
    return base.Validate();
  }
}
