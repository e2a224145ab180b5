/*
 * Edits one stored login entry attached to a tree node: user ID, password, three paths, a memo and
 * a hidden title box. SetSelectedNode reads the record from the node's Tag, and LoadEntry fills
 * the boxes. After that, each edit a user makes is written straight into that record by
 * UserTextChanged and marks the panel as changed. The _setting and _loading flags mute that
 * handler while code fills the boxes, so programmatic filling is neither stored nor counted. A
 * toolbar copies the user ID, the password or both joined by a chosen separator, generates a
 * password and toggles masking, and three buttons open the paths.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

public sealed class EntryEditorPanel : UserControl
{
    /// <summary>
    /// Node whose Tag supplied _loginInfo; it is kept only so GetSelectedNode can hand it back.
    /// </summary>
    private TreeNode _treeNode;
    /// <summary>
    /// Dirty flag returned by HasChanges; an edit to any box sets it, not only the password.
    /// SetUsername, LoadEntry and ClearFields reset it.
    /// </summary>
    private bool _pwdChanged;
    /// <summary>
    /// True while SetUsername or ClearFields write the boxes, so UserTextChanged ignores those
    /// writes.
    /// </summary>
    private bool _setting;
    /// <summary>
    /// Record read from the node's Tag, into which edits are copied field by field. It is null when
    /// no node is selected or reading failed, and then edits are neither stored nor flagged.
    /// </summary>
    private SearchRecord _loginInfo;
    /// <summary>
    /// True while LoadEntry fills the boxes; it mutes UserTextChanged the same way _setting does.
    /// </summary>
    private bool _loading;
    private IContainer _components;
    private LabeledTextBox _titleLabeledTextBox;
    private LabeledTextBox _userIdLabeledTextBox;
    private LabeledTextBox _pwdLabeledTextBox;
    private SeparatorLine _horizontalLine1;
    private SeparatorLine _horizontalLine4;
    private ToolStrip _pwdToolStrip;
    private ToolStripSeparator _pwdToolStripSeparator;
    private ToolStripButton _copyUserIdToolStripButton;
    private ToolStripButton _copyPasswordToolStripButton;
    private ToolStripButton _copyLoginToolStripButton;
    private ToolStripLabel _pwdTitleToolStripLabel;
    private ImageList _imageList;
    private ToolStripComboBox _separatorToolStripComboBox;
    private ToolStripLabel _separatorToolStripLabel;
    private ToolStripLabel _pwdSettingTitleToolStripLabel;
    private LabeledTextBox _descriptionLabeledTextBox;
    private PathPickerControl _pathPicker1;
    private PathPickerControl _pathPicker2;
    private PathPickerControl _pathPicker3;
    private SeparatorLine _horizontalLine2;
    private Button _openPath1Button;
    private Button _openPath2Button;
    private Button _openPath3Button;
    private ToolStripSeparator _pwdHistoryToolStripSeparator;
    private ToolStripLabel _pwdHistoryTitleToolStripLabel;
    private ToolStripButton _generatePasswordToolStripButton;
    private ToolStripButton _showPasswordToolStripButton;
    private DelayedToolTip _chToolTip;

    /// <summary>
    /// Wires all handlers after InitializeComponent has created the controls. Every editable text
    /// box, the title included, shares UserTextChanged, which tells them apart by sender.
    /// </summary>
    public EntryEditorPanel()
    {
        InitializeComponent();

        _pwdToolStrip.RenderMode = ToolStripRenderMode.System;
        _separatorToolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

        _copyUserIdToolStripButton.Click += CopyUserIdToolStripButtonOnClick;
        _copyPasswordToolStripButton.Click += CopyPasswordToolStripButtonOnClick;
        _copyLoginToolStripButton.Click += CopyLoginToolStripButtonOnClick;
        _generatePasswordToolStripButton.Click += GeneratePasswordToolStripButtonOnClick;
        _showPasswordToolStripButton.Click += ShowPasswordToolStripButtonOnClick;

        // Keeps the open buttons out of the tab order, so Tab moves from one text field to the
        // next.
        _openPath1Button.TabStop = false;
        _openPath2Button.TabStop = false;
        _openPath3Button.TabStop = false;

        Load += UserControlLoad;
        _titleLabeledTextBox.GetTextBox().Validated += UserControlValidated;
        _titleLabeledTextBox.GetTextBox().TextChanged += UserTextChanged;
        _userIdLabeledTextBox.GetTextBox().TextChanged += UserTextChanged;
        _pwdLabeledTextBox.GetTextBox().TextChanged += UserTextChanged;
        _pathPicker1.GetPathTextBox().TextChanged += UserTextChanged;
        _pathPicker2.GetPathTextBox().TextChanged += UserTextChanged;
        _pathPicker3.GetPathTextBox().TextChanged += UserTextChanged;
        _descriptionLabeledTextBox.GetTextBox().TextChanged += UserTextChanged;

        _openPath1Button.Click += OpenPath1ButtonOnClick;
        _openPath2Button.Click += OpenPath2ButtonOnClick;
        _openPath3Button.Click += OpenPath3ButtonOnClick;

        _loginInfo = null;
        _pwdChanged = false;
        _setting = false;
        _loading = false;

        _chToolTip.SetToolTip(_openPath1Button, "Open");
        _chToolTip.SetToolTip(_openPath2Button, "Open");
        _chToolTip.SetToolTip(_openPath3Button, "Open");
    }

    /// <summary>
    /// Runs when the control loads and skips all work in the designer. It replaces the resource
    /// images set by InitializeComponent with _imageList entries looked up by key, masks the
    /// password box and fills the separator list.
    /// </summary>
    private void UserControlLoad(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        try
        {
            _copyUserIdToolStripButton.Image = _imageList.Images["userImageFileName"];
            _copyPasswordToolStripButton.Image = _imageList.Images["userInertImageFileName"];
            _copyLoginToolStripButton.Image = _imageList.Images["eyeImageFileName"];
            _generatePasswordToolStripButton.Image = _imageList.Images["blackBoxImageFileName"];
            _showPasswordToolStripButton.Image = _imageList.Images["historyImageFileName"];

            _openPath1Button.Image = _imageList.Images["copyImageFileName"];
            _openPath2Button.Image = _imageList.Images["copyImageFileName"];
            _openPath3Button.Image = _imageList.Images["copyImageFileName"];

            _pwdLabeledTextBox.GetTextBox().PasswordChar = '*';

            _showPasswordToolStripButton.Text = "Show Password";
            _showPasswordToolStripButton.Checked = false;

            // The order Tab, Bar, Custom must match the indices 0, 1 and 2 that
            // CopyLoginToolStripButtonOnClick switches on; index 0 makes Tab the default.
            _separatorToolStripComboBox.Items.Add("Tab");
            _separatorToolStripComboBox.Items.Add("Bar");
            _separatorToolStripComboBox.Items.Add("Custom");
            _separatorToolStripComboBox.SelectedIndex = 0;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    internal TreeNode GetSelectedNode()
    {
        return _treeNode;
    }

    /// <summary>
    /// Selects the record that later edits are written into. A null node, or a Tag that
    /// SearchRecordHelper cannot read, leaves _loginInfo null and turns off recording in
    /// UserTextChanged. It does not refill the boxes; LoadEntry does that.
    /// </summary>
    internal void SetSelectedNode(TreeNode treeNode1)
    {
        _treeNode = treeNode1;
        if (_treeNode == null)
        {
            _loginInfo = null;
        }
        else
        {
            try
            {
                _loginInfo = SearchRecordHelper.ReadRecord(_treeNode.Tag);
            }
            catch
            {
                _loginInfo = null;
            }
        }
    }

    internal bool HasChanges()
    {
        return _pwdChanged;
    }

    /// <summary>
    /// Puts text into the hidden title box and clears the dirty flag. _setting stops the resulting
    /// TextChanged from reaching the record or marking the panel dirty again.
    /// </summary>
    internal void SetUsername(string value)
    {
        try
        {
            _setting = true;
            _pwdChanged = false;
            _titleLabeledTextBox.Text = value;
        }
        finally
        {
            _setting = false;
        }
    }

    /// <summary>
    /// Fills every box from stored values with _loading set, so nothing is written back. It leaves
    /// _loginInfo alone, so edits are recorded only if SetSelectedNode has been given a readable
    /// node. The stored password goes through TransformTextAlternate with the long and short codes,
    /// while UserTextChanged saves with TransformText and the same codes.
    /// </summary>
    internal void LoadEntry(string titleArg, string userIdArg, string pwdArg, string path1Arg, string path2Arg, string path3Arg, string description)
    {
        try
        {
            _loading = true;

            _pwdChanged = false;

            _titleLabeledTextBox.Text = titleArg;
            _userIdLabeledTextBox.Text = userIdArg;

            // If the transform throws, the password box shows empty instead of failing the whole
            // load.
            string decrypt = string.Empty;
            try
            {
                decrypt = AppUtilities.TransformTextAlternate(pwdArg, AppUtilities.BuildLongCode(), AppUtilities.BuildShortCode());
            }
            catch
            {
            }

            _pwdLabeledTextBox.Text = decrypt;

            _pathPicker1.SetPath(path1Arg);
            _pathPicker2.SetPath(path2Arg);
            _pathPicker3.SetPath(path3Arg);
            _descriptionLabeledTextBox.Text = description;
        }
        finally
        {
            _loading = false;
        }
    }

    /// <summary>
    /// Empties all boxes with _setting set and then drops the selection. _setting keeps the
    /// still-selected record from receiving the empty values before SetSelectedNode(null) runs.
    /// </summary>
    internal void ClearFields()
    {
        try
        {
            _setting = true;

            _pwdChanged = false;

            _titleLabeledTextBox.Text = string.Empty;
            _userIdLabeledTextBox.Text = string.Empty;
            _pwdLabeledTextBox.Text = string.Empty;

            _pathPicker1.SetPath(string.Empty);
            _pathPicker2.SetPath(string.Empty);
            _pathPicker3.SetPath(string.Empty);
            _descriptionLabeledTextBox.Text = string.Empty;

            SetSelectedNode(null);
        }
        finally
        {
            _setting = false;
        }
    }

    private void UserControlValidated(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Copies an edited box's text into the matching field of _loginInfo. Programmatic fills under
    /// _setting or _loading, and the case with no record, return early and leave both the record
    /// and the dirty flag untouched. Otherwise the flag is set before dispatch, so an edit to the
    /// title box, which maps to no record field, still counts as a change.
    /// </summary>
    private void UserTextChanged(object sender, EventArgs e)
    {
        if (_setting)
        {
            return;
        }
        if (_loading)
        {
            return;
        }
        if (_loginInfo == null)
        {
            return;
        }
        _pwdChanged = true;

        // The cast relies on every subscribed sender being a TextBox; the comparisons below match
        // boxes by reference.
        TextBox textBox = (TextBox)sender;
        string textAll = textBox.Text;
        if (textBox == _userIdLabeledTextBox.GetTextBox())
        {
            _loginInfo.SetAuthor(textAll);
        }
        if (textBox == _pwdLabeledTextBox.GetTextBox())
        {
            // The password is stored transformed, not as typed; LoadEntry reverses it with
            // TransformTextAlternate.
            _loginInfo.SetSummary(AppUtilities.TransformText(textAll, AppUtilities.BuildLongCode(), AppUtilities.BuildShortCode()));
        }
        if (textBox == _pathPicker1.GetPathTextBox())
        {
            _loginInfo.SetPath(textAll);
        }
        if (textBox == _pathPicker2.GetPathTextBox())
        {
            _loginInfo.SetOwner(textAll);
        }
        if (textBox == _pathPicker3.GetPathTextBox())
        {
            _loginInfo.SetStatus(textAll);
        }
        if (textBox == _descriptionLabeledTextBox.GetTextBox())
        {
            _loginInfo.SetNote(textAll);
        }
    }

    /// <summary>
    /// Opens the path in Path 1; any exception from the helper is swallowed, so a bad path raises
    /// no error.
    /// </summary>
    private void OpenPath1ButtonOnClick(object sender, EventArgs e)
    {
        try
        {
            AppUtilities.TryOpenPath(_pathPicker1.GetPath());
        }
        catch
        {
        }
    }

    private void OpenPath2ButtonOnClick(object sender, EventArgs e)
    {
        try
        {
            AppUtilities.TryOpenPath(_pathPicker2.GetPath());
        }
        catch
        {
        }
    }

    private void OpenPath3ButtonOnClick(object sender, EventArgs e)
    {
        try
        {
            AppUtilities.TryOpenPath(_pathPicker3.GetPath());
        }
        catch
        {
        }
    }

    /// <summary>
    /// Copies only a non-empty user ID, because Clipboard.SetText rejects an empty string;
    /// clipboard errors are swallowed.
    /// </summary>
    private void CopyUserIdToolStripButtonOnClick(object sender, EventArgs e)
    {
        try
        {
            string text = _userIdLabeledTextBox.Text;
            if (0 < text.Length)
            {
                Clipboard.SetText(text);
            }
        }
        catch
        {
        }
    }

    private void CopyPasswordToolStripButtonOnClick(object sender, EventArgs e)
    {
        try
        {
            string text = _pwdLabeledTextBox.Text;
            if (0 < text.Length)
            {
                Clipboard.SetText(text);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Copies the user ID and password joined by the chosen separator. For example, user ID "u1"
    /// and password "p2" give "u1|p2" with Bar, or "u1", a tab and "p2" with Tab. Only one part has
    /// to be non-empty, so a password alone with Bar gives "|p2".
    /// </summary>
    private void CopyLoginToolStripButtonOnClick(object sender, EventArgs e)
    {
        string id = _userIdLabeledTextBox.Text;
        string pwd = _pwdLabeledTextBox.Text;
        if (id.Length == 0 && pwd.Length == 0)
        {
            return;
        }

        int selectedIndex = _separatorToolStripComboBox.SelectedIndex;
        string cl = string.Empty;
        // Index 2 asks for a custom separator in a dialog, and cancelling copies nothing. Any
        // other index, such as -1 when nothing is selected, joins the parts with no separator.
        switch (selectedIndex)
        {
            case 0:
                cl = "\t";
                break;
            case 1:
                cl = "|";
                break;
            case 2:
                InfoDialog cat3 = new InfoDialog();
                if (DialogResult.Cancel == cat3.ShowDialog(this))
                {
                    return;
                }
                cl = cat3.GetInfoText();
                break;
            default:
                break;
        }

        string setText = id + cl + pwd;
        if (0 < setText.Length)
        {
            Clipboard.SetText(setText);
        }
    }

    /// <summary>
    /// Shows the generator dialog and, unless it is cancelled, writes the generated password into
    /// the password box. That write is not muted, so with a record selected it passes through
    /// UserTextChanged, updating the record and marking the panel dirty. The finally block restores
    /// the cursor on the cancel path too.
    /// </summary>
    private void GeneratePasswordToolStripButtonOnClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            PasswordGeneratorForm passwordForm = new PasswordGeneratorForm();
            if (DialogResult.Cancel == passwordForm.ShowDialog(this))
            {
                return;
            }
            _pwdLabeledTextBox.Text = passwordForm.GetPassword();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Toggles masking: PasswordChar '*' hides the text, and the null character shows it as typed.
    /// The button's text, tooltip and checked state follow the mode, and Refresh plus DoEvents
    /// repaint at once while the wait cursor is shown.
    /// </summary>
    private void ShowPasswordToolStripButtonOnClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            if (_pwdLabeledTextBox.GetTextBox().PasswordChar == '*')
            {
                _pwdLabeledTextBox.GetTextBox().PasswordChar = '\0';
                _showPasswordToolStripButton.Text = "Hide Password";
                _showPasswordToolStripButton.ToolTipText = _showPasswordToolStripButton.Text;
                _showPasswordToolStripButton.Checked = true;
                Refresh();
                Application.DoEvents();
            }
            else
            {
                _pwdLabeledTextBox.GetTextBox().PasswordChar = '*';
                _showPasswordToolStripButton.Text = "Show Password";
                _showPasswordToolStripButton.ToolTipText = _showPasswordToolStripButton.Text;
                _showPasswordToolStripButton.Checked = false;
                Refresh();
                Application.DoEvents();
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Disposes the designer container, which owns _imageList, before the base control releases its
    /// child controls.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "<Pending>")]
    protected override void Dispose(bool disposing)
    {
        if (disposing && _components != null)
        {
            _components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the toolbar in display order and stacks the user ID, password, three path pickers and
    /// memo, with an open button at the right of each picker. The title box and the separator line
    /// below it start hidden. Toolbar images set here are replaced in UserControlLoad.
    /// </summary>
    private void InitializeComponent()
    {
        _components = new Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditorPanel));
        _pwdToolStrip = new ToolStrip();
        _pwdToolStripSeparator = new ToolStripSeparator();
        _pwdTitleToolStripLabel = new ToolStripLabel();
        _copyUserIdToolStripButton = new ToolStripButton();
        _copyPasswordToolStripButton = new ToolStripButton();
        _copyLoginToolStripButton = new ToolStripButton();
        _pwdSettingTitleToolStripLabel = new ToolStripLabel();
        _separatorToolStripLabel = new ToolStripLabel();
        _separatorToolStripComboBox = new ToolStripComboBox();
        _pwdHistoryToolStripSeparator = new ToolStripSeparator();
        _pwdHistoryTitleToolStripLabel = new ToolStripLabel();
        _generatePasswordToolStripButton = new ToolStripButton();
        _showPasswordToolStripButton = new ToolStripButton();
        _imageList = new ImageList(_components);
        _openPath1Button = new Button();
        _openPath2Button = new Button();
        _openPath3Button = new Button();
        _horizontalLine2 = new SeparatorLine();
        _pathPicker3 = new PathPickerControl();
        _pathPicker2 = new PathPickerControl();
        _pathPicker1 = new PathPickerControl();
        _descriptionLabeledTextBox = new LabeledTextBox();
        _horizontalLine4 = new SeparatorLine();
        _horizontalLine1 = new SeparatorLine();
        _pwdLabeledTextBox = new LabeledTextBox();
        _userIdLabeledTextBox = new LabeledTextBox();
        _titleLabeledTextBox = new LabeledTextBox();
        _chToolTip = new DelayedToolTip();
        _pwdToolStrip.SuspendLayout();
        SuspendLayout();
        //
        //_pwdToolStrip
        //
        _pwdToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        _pwdToolStrip.Items.AddRange(new ToolStripItem[] {
        _pwdToolStripSeparator,
        _pwdTitleToolStripLabel,
        _copyUserIdToolStripButton,
        _copyPasswordToolStripButton,
        _copyLoginToolStripButton,
        _pwdSettingTitleToolStripLabel,
        _separatorToolStripLabel,
        _separatorToolStripComboBox,
        _pwdHistoryToolStripSeparator,
        _pwdHistoryTitleToolStripLabel,
        _generatePasswordToolStripButton,
        _showPasswordToolStripButton});
        _pwdToolStrip.Location = new Point(0, 0);
        _pwdToolStrip.Name = "_pwdToolStrip";
        _pwdToolStrip.Size = new Size(505, 25);
        _pwdToolStrip.TabIndex = 0;
        _pwdToolStrip.Text = "ToolStrip";
        //
        //_pwdToolStripSeparator
        //
        _pwdToolStripSeparator.Name = "_pwdToolStripSeparator";
        _pwdToolStripSeparator.Size = new Size(6, 25);
        //
        //_pwdTitleToolStripLabel
        //
        _pwdTitleToolStripLabel.Name = "_pwdTitleToolStripLabel";
        _pwdTitleToolStripLabel.Size = new Size(32, 22);
        _pwdTitleToolStripLabel.Text = "Copy";
        //
        //_copyUserIdToolStripButton
        //
        _copyUserIdToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        _copyUserIdToolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("_pwdToolStripButton.Image")));
        _copyUserIdToolStripButton.ImageTransparentColor = Color.Magenta;
        _copyUserIdToolStripButton.Name = "_pwdToolStripButton";
        _copyUserIdToolStripButton.Size = new Size(23, 22);
        _copyUserIdToolStripButton.Text = "Copy user ID";
        //
        //_copyPasswordToolStripButton
        //
        _copyPasswordToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        _copyPasswordToolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("_inputPasswordToolStripButton.Image")));
        _copyPasswordToolStripButton.ImageTransparentColor = Color.Magenta;
        _copyPasswordToolStripButton.Name = "_inputPasswordToolStripButton";
        _copyPasswordToolStripButton.Size = new Size(23, 22);
        _copyPasswordToolStripButton.Text = "Copy password";
        //
        //_copyLoginToolStripButton
        //
        _copyLoginToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        _copyLoginToolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("_hideOrUnhidePasswordToolStripButton.Image")));
        _copyLoginToolStripButton.ImageTransparentColor = Color.Magenta;
        _copyLoginToolStripButton.Name = "_hideOrUnhidePasswordToolStripButton";
        _copyLoginToolStripButton.Size = new Size(23, 22);
        _copyLoginToolStripButton.Text = "Copy user ID and password";
        //
        //_pwdSettingTitleToolStripLabel
        //
        _pwdSettingTitleToolStripLabel.Name = "_pwdSettingTitleToolStripLabel";
        _pwdSettingTitleToolStripLabel.Size = new Size(9, 22);
        _pwdSettingTitleToolStripLabel.Text = "|";
        //
        //_separatorToolStripLabel
        //
        _separatorToolStripLabel.Name = "_pwdLengthToolStripLabel";
        _separatorToolStripLabel.Size = new Size(143, 22);
        _separatorToolStripLabel.Text = "Separator:";
        //
        //_separatorToolStripComboBox
        //
        _separatorToolStripComboBox.Name = "_pwdLengthToolStripComboBox";
        _separatorToolStripComboBox.Size = new Size(75, 25);
        //
        //_pwdHistoryToolStripSeparator
        //
        _pwdHistoryToolStripSeparator.Name = "_pwdHistoryToolStripSeparator";
        _pwdHistoryToolStripSeparator.Size = new Size(6, 25);
        //
        //_pwdHistoryTitleToolStripLabel
        //
        _pwdHistoryTitleToolStripLabel.Name = "_pwdHistoryTitleToolStripLabel";
        _pwdHistoryTitleToolStripLabel.Size = new Size(52, 22);
        _pwdHistoryTitleToolStripLabel.Text = "Tools";
        //
        //_generatePasswordToolStripButton
        //
        _generatePasswordToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        _generatePasswordToolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("_historyListToolStripButton.Image")));
        _generatePasswordToolStripButton.ImageTransparentColor = Color.Magenta;
        _generatePasswordToolStripButton.Name = "_historyListToolStripButton";
        _generatePasswordToolStripButton.Size = new Size(23, 22);
        _generatePasswordToolStripButton.Text = "Generate password";
        //
        //_showPasswordToolStripButton
        //
        _showPasswordToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        _showPasswordToolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("_showPasswordToolStripButton.Image")));
        _showPasswordToolStripButton.ImageTransparentColor = Color.Magenta;
        _showPasswordToolStripButton.Name = "_showPasswordToolStripButton";
        _showPasswordToolStripButton.Size = new Size(23, 22);
        _showPasswordToolStripButton.Text = "Show password";
        //
        //_imageList
        //
        _imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
        _imageList.TransparentColor = Color.Transparent;
        _imageList.Images.SetKeyName(0, "foldedBookImageFileName");
        _imageList.Images.SetKeyName(1, "foldedBookRemovableImageFileName");
        _imageList.Images.SetKeyName(2, "blackBoxImageFileName");
        _imageList.Images.SetKeyName(3, "userImageFileName");
        _imageList.Images.SetKeyName(4, "eyeImageFileName");
        _imageList.Images.SetKeyName(5, "userInertImageFileName");
        _imageList.Images.SetKeyName(6, "historyImageFileName");
        _imageList.Images.SetKeyName(7, "copyImageFileName");
        //
        //_openPath1Button
        //
        _openPath1Button.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
        _openPath1Button.Location = new Point(469, 139);
        _openPath1Button.Name = "_userId2Button";
        _openPath1Button.Size = new Size(28, 28);
        _openPath1Button.TabIndex = 7;
        _openPath1Button.UseVisualStyleBackColor = true;
        //
        //_openPath2Button
        //
        _openPath2Button.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
        _openPath2Button.Location = new Point(469, 183);
        _openPath2Button.Name = "_titleButton";
        _openPath2Button.Size = new Size(28, 28);
        _openPath2Button.TabIndex = 9;
        _openPath2Button.UseVisualStyleBackColor = true;
        //
        //_openPath3Button
        //
        _openPath3Button.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
        _openPath3Button.Location = new Point(469, 227);
        _openPath3Button.Name = "_userIdButton";
        _openPath3Button.Size = new Size(28, 28);
        _openPath3Button.TabIndex = 11;
        _openPath3Button.UseVisualStyleBackColor = true;
        //
        //_horizontalLine2
        //
        _horizontalLine2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        _horizontalLine2.Location = new Point(4, 264);
        _horizontalLine2.Name = "_horizontalLine2";
        _horizontalLine2.Size = new Size(497, 2);
        _horizontalLine2.TabIndex = 12;
        _horizontalLine2.TabStop = false;
        //
        //_pathPicker3
        //
        _pathPicker3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        _pathPicker3.SetCaption("Path 3");
        _pathPicker3.SetPath(string.Empty);
        _pathPicker3.Location = new Point(8, 216);
        _pathPicker3.Name = "_memo2NoWordWrapTextAreaTextBox";
        _pathPicker3.Size = new Size(459, 40);
        _pathPicker3.TabIndex = 10;
        //
        //_pathPicker2
        //
        _pathPicker2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        _pathPicker2.SetCaption("Path 2");
        _pathPicker2.SetPath(string.Empty);
        _pathPicker2.Location = new Point(8, 172);
        _pathPicker2.Name = "_memoNoWordWrapTextAreaTextBox";
        _pathPicker2.Size = new Size(459, 40);
        _pathPicker2.TabIndex = 8;
        //
        //_pathPicker1
        //
        _pathPicker1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        _pathPicker1.SetCaption("Path 1");
        _pathPicker1.SetPath(string.Empty);
        _pathPicker1.Location = new Point(8, 128);
        _pathPicker1.Name = "_titleGalsatiaMaskedTextBox";
        _pathPicker1.Size = new Size(459, 40);
        _pathPicker1.TabIndex = 6;
        //
        //_descriptionLabeledTextBox
        //
        _descriptionLabeledTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        _descriptionLabeledTextBox.SetLabelText("Memo");
        _descriptionLabeledTextBox.Location = new Point(8, 268);
        _descriptionLabeledTextBox.Name = "_rMemoNoWordWrapTextAreaTextBox";
        _descriptionLabeledTextBox.Size = new Size(489, 43);
        _descriptionLabeledTextBox.TabIndex = 13;
        //
        //_horizontalLine4
        //
        _horizontalLine4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        _horizontalLine4.Location = new Point(4, 124);
        _horizontalLine4.Name = "_horizontalLine4";
        _horizontalLine4.Size = new Size(497, 2);
        _horizontalLine4.TabIndex = 5;
        _horizontalLine4.TabStop = false;
        //
        //_horizontalLine1
        //
        _horizontalLine1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        _horizontalLine1.Location = new Point(4, 384);
        _horizontalLine1.Name = "_horizontalLine1";
        _horizontalLine1.Size = new Size(497, 2);
        _horizontalLine1.TabIndex = 2;
        _horizontalLine1.TabStop = false;
        _horizontalLine1.Visible = false;
        //
        //_pwdLabeledTextBox
        //
        _pwdLabeledTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        _pwdLabeledTextBox.SetLabelText("Password");
        _pwdLabeledTextBox.Location = new Point(8, 72);
        _pwdLabeledTextBox.Name = "_pwdGalsatiaMaskedTextBox";
        _pwdLabeledTextBox.Size = new Size(489, 43);
        _pwdLabeledTextBox.TabIndex = 4;
        //
        //_userIdLabeledTextBox
        //
        _userIdLabeledTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        _userIdLabeledTextBox.SetLabelText("User ID");
        _userIdLabeledTextBox.Location = new Point(8, 28);
        _userIdLabeledTextBox.Name = "_userIdGalsatiaMaskedTextBox";
        _userIdLabeledTextBox.Size = new Size(489, 43);
        _userIdLabeledTextBox.TabIndex = 3;
        //
        //_titleLabeledTextBox
        //
        _titleLabeledTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        _titleLabeledTextBox.SetLabelText("Title");
        _titleLabeledTextBox.Location = new Point(8, 336);
        _titleLabeledTextBox.Name = "_descriptionGalsatiaMaskedTextBox";
        _titleLabeledTextBox.Size = new Size(489, 43);
        _titleLabeledTextBox.TabIndex = 1;
        _titleLabeledTextBox.Visible = false;
        //
        //_chToolTip
        //
        _chToolTip.AutoPopDelay = 5000;
        _chToolTip.InitialDelay = 500;
        _chToolTip.ReshowDelay = 100;
        //
        //EntryEditorPanel
        //
        AutoScaleDimensions = new SizeF(6.0f, 12.0f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(_openPath3Button);
        Controls.Add(_openPath2Button);
        Controls.Add(_openPath1Button);
        Controls.Add(_horizontalLine2);
        Controls.Add(_pathPicker3);
        Controls.Add(_pathPicker2);
        Controls.Add(_pathPicker1);
        Controls.Add(_descriptionLabeledTextBox);
        Controls.Add(_pwdToolStrip);
        Controls.Add(_horizontalLine4);
        Controls.Add(_horizontalLine1);
        Controls.Add(_pwdLabeledTextBox);
        Controls.Add(_userIdLabeledTextBox);
        Controls.Add(_titleLabeledTextBox);
        Name = "PasswordFormUserControl";
        Size = new Size(505, 400);
        _pwdToolStrip.ResumeLayout(false);
        _pwdToolStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
