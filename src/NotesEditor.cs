/*
 * Provides a labelled multi-line notes box: a label docked at the top and an UndoTextBox2 filling
 * the rest with a vertical scroll bar. The title and Text accessors read and write the child
 * controls directly, refreshing their cached fields on each read. Setting Text also records the
 * new value as the box's undo starting text.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

public sealed class NotesEditor : UserControl
{
    private string _labelText;
    private string _text;
    private IContainer _components;
    private UndoTextBox2 _multiLineNoWordWrapTextBox;
    private Label _label;

    public NotesEditor()
    {
        InitializeComponent();

        _label.Dock = DockStyle.Top;
        _multiLineNoWordWrapTextBox.Dock = DockStyle.Fill;
        _multiLineNoWordWrapTextBox.ScrollBars = ScrollBars.Vertical;
        _multiLineNoWordWrapTextBox.Text = string.Empty;
    }

    /// <summary>
    /// Reads the label each time, so _labelText always matches what is shown.
    /// </summary>
    public string GetTitle()
    {
        _labelText = _label.Text;
        return _labelText;
    }

    public void SetTitle(string value)
    {
        _labelText = value;
        _label.Text = _labelText;
    }

    /// <summary>
    /// The getter reads the inner box on every call, so typed text is returned. The setter stores
    /// the value and then reads it back through the getter as StartUndoRedoText, so the undo base
    /// matches what the box actually holds.
    /// </summary>
    public override string Text
    {
        get
        {
            _text = _multiLineNoWordWrapTextBox.Text;
            return _text;
        }

        set
        {
            _text = value;
            _multiLineNoWordWrapTextBox.Text = _text;
            _multiLineNoWordWrapTextBox.StartUndoRedoText = Text;
        }
    }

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
    /// The sizes set here are overridden by the docking applied in the constructor, and
    /// StartUndoRedoText stays null until Text is first set.
    /// </summary>
    private void InitializeComponent()
    {
        _multiLineNoWordWrapTextBox = new UndoTextBox2();
        _label = new Label();
        SuspendLayout();
        //
        //_multiLineNoWordWrapTextBox
        //
        _multiLineNoWordWrapTextBox.AcceptsReturn = true;
        _multiLineNoWordWrapTextBox.AcceptsTab = true;
        _multiLineNoWordWrapTextBox.ChangeImeModeDisabled(false);
        _multiLineNoWordWrapTextBox.Location = new Point(4, 28);
        _multiLineNoWordWrapTextBox.Multiline = true;
        _multiLineNoWordWrapTextBox.Name = "_multiLineNoWordWrapTextBox";
        _multiLineNoWordWrapTextBox.Size = new Size(100, 32);
        _multiLineNoWordWrapTextBox.StartUndoRedoText = null;
        _multiLineNoWordWrapTextBox.TabIndex = 13;
        //
        //_label
        //
        _label.Location = new Point(4, 4);
        _label.Name = "_label";
        _label.Size = new Size(100, 24);
        _label.TabIndex = 12;
        _label.Text = "label";
        _label.TextAlign = ContentAlignment.MiddleLeft;
        //
        //NotesEditor
        //
        AutoScaleDimensions = new SizeF(6.0f, 12.0f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(_multiLineNoWordWrapTextBox);
        Controls.Add(_label);
        Name = "TextAreaUserControl";
        ResumeLayout(false);
        PerformLayout();
    }
}
