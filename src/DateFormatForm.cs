/*
 * A dialog where the user picks a date and a format string and sees the date rendered with that
 * format as a live preview. The constructor wires form load, combo box selection and text changes,
 * and date picker changes all to UpdatePreview. UpdatePreview formats the picker's value with the
 * combo text, shows the result in the sample label, and enables OK only when formatting succeeds.
 * On load the combo box is filled with a fixed list of formats and the first is selected. The
 * getters read back from the controls and refresh their cached fields on each call.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

public sealed class DateFormatForm : OkCancelDialog
{
    private System.ComponentModel.IContainer components;
    private Label formatLabel;
    private ComboBox formatComboBox;
    private GroupBox sampleGroupBox;
    private Panel sampleBackPanel;
    private System.Windows.Forms.Label sampleLabel;
    private System.Windows.Forms.DateTimePicker datePicker;
    private System.Windows.Forms.Label dateLabel;
    private DateTime selectedDate;
    private string selectedFormat;
    private string previewText;

    public DateFormatForm()
    {
        InitializeComponent();

        // Keeps the dialog above other windows while it is open.
        this.TopMost = true;

        // Docking fills the panel with the white label, and the panel's 1-pixel padding leaves its
        // slate-gray back color showing as a thin border around the label.
        this.sampleLabel.Dock = DockStyle.Fill;

        this.Load += new System.EventHandler(this.OnFormLoad);
        formatComboBox.SelectedIndexChanged += new System.EventHandler(this.OnFormatSelectedIndexChanged);
        formatComboBox.TextChanged += new System.EventHandler(this.OnFormatTextChanged);
        datePicker.ValueChanged += new System.EventHandler(this.OnDateValueChanged);

        sampleBackPanel.BackColor = System.Drawing.Color.LightSlateGray;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) { components.Dispose(); }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.formatLabel = new System.Windows.Forms.Label();
        this.formatComboBox = new System.Windows.Forms.ComboBox();
        this.sampleGroupBox = new System.Windows.Forms.GroupBox();
        this.sampleBackPanel = new System.Windows.Forms.Panel();
        this.sampleLabel = new System.Windows.Forms.Label();
        this.datePicker = new System.Windows.Forms.DateTimePicker();
        this.dateLabel = new System.Windows.Forms.Label();
        this.sampleGroupBox.SuspendLayout();
        this.sampleBackPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(204, 196);
        this.cancelButton.TabIndex = 7;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 196);
        this.okButton.TabIndex = 6;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 188);
        this.divider.TabIndex = 5;
        // 
        // formatLabel
        // 
        this.formatLabel.Location = new System.Drawing.Point(8, 48);
        this.formatLabel.Name = EmbeddedStrings.LookupString(-896228845);
        this.formatLabel.Size = new System.Drawing.Size(108, 20);
        this.formatLabel.TabIndex = 2;
        this.formatLabel.Text = EmbeddedStrings.LookupString(-896228861);
        this.formatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // formatComboBox
        // 
        this.formatComboBox.FormattingEnabled = true;
        this.formatComboBox.Location = new System.Drawing.Point(8, 68);
        this.formatComboBox.Name = EmbeddedStrings.LookupString(-896228618);
        this.formatComboBox.Size = new System.Drawing.Size(272, 20);
        this.formatComboBox.TabIndex = 3;
        // 
        // sampleGroupBox
        // 
        this.sampleGroupBox.Controls.Add(this.sampleBackPanel);
        this.sampleGroupBox.Location = new System.Drawing.Point(12, 100);
        this.sampleGroupBox.Name = EmbeddedStrings.LookupString(-896228634);
        this.sampleGroupBox.Size = new System.Drawing.Size(264, 80);
        this.sampleGroupBox.TabIndex = 4;
        this.sampleGroupBox.TabStop = false;
        this.sampleGroupBox.Text = EmbeddedStrings.LookupString(-896211975);
        // 
        // sampleBackPanel
        // 
        this.sampleBackPanel.BackColor = System.Drawing.Color.LightSlateGray;
        this.sampleBackPanel.Controls.Add(this.sampleLabel);
        this.sampleBackPanel.Location = new System.Drawing.Point(12, 24);
        this.sampleBackPanel.Name = EmbeddedStrings.LookupString(-896228650);
        this.sampleBackPanel.Padding = new System.Windows.Forms.Padding(1);
        this.sampleBackPanel.Size = new System.Drawing.Size(240, 44);
        this.sampleBackPanel.TabIndex = 0;
        // 
        // sampleLabel
        // 
        this.sampleLabel.BackColor = System.Drawing.Color.White;
        this.sampleLabel.Location = new System.Drawing.Point(12, 8);
        this.sampleLabel.Name = EmbeddedStrings.LookupString(-896228666);
        this.sampleLabel.Size = new System.Drawing.Size(116, 30);
        this.sampleLabel.TabIndex = 0;
        this.sampleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // datePicker
        // 
        this.datePicker.CustomFormat = EmbeddedStrings.LookupString(-896228738);
        this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.datePicker.Location = new System.Drawing.Point(8, 24);
        this.datePicker.Name = EmbeddedStrings.LookupString(-896228780);
        this.datePicker.Size = new System.Drawing.Size(272, 19);
        this.datePicker.TabIndex = 1;
        // 
        // dateLabel
        // 
        this.dateLabel.Location = new System.Drawing.Point(8, 4);
        this.dateLabel.Name = EmbeddedStrings.LookupString(-896227942);
        this.dateLabel.Size = new System.Drawing.Size(108, 20);
        this.dateLabel.TabIndex = 0;
        this.dateLabel.Text = EmbeddedStrings.LookupString(-896227957);
        this.dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // DateFormatForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 232);
        this.Controls.Add(this.datePicker);
        this.Controls.Add(this.dateLabel);
        this.Controls.Add(this.sampleGroupBox);
        this.Controls.Add(this.formatComboBox);
        this.Controls.Add(this.formatLabel);
        this.Name = EmbeddedStrings.LookupString(-896228682);
        this.Text = EmbeddedStrings.LookupString(-896228689);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.formatLabel, 0);
        this.Controls.SetChildIndex(this.formatComboBox, 0);
        this.Controls.SetChildIndex(this.sampleGroupBox, 0);
        this.Controls.SetChildIndex(this.dateLabel, 0);
        this.Controls.SetChildIndex(this.datePicker, 0);
        this.sampleGroupBox.ResumeLayout(false);
        this.sampleBackPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Reads the picker on every call, so the result is the date the user chose, not only the last
    /// value passed to the setter.
    /// </summary>
    internal DateTime SelectedDate()
    {
        this.selectedDate = this.datePicker.Value;
        return this.selectedDate;
    }

    internal void SelectedDate(DateTime value)
    {
        this.selectedDate = value;
        this.datePicker.Value = this.selectedDate;
    }

    internal string SelectedFormat()
    {
        this.selectedFormat = this.formatComboBox.Text;
        return this.selectedFormat;
    }

    /// <summary>
    /// Only stores the field; the combo box text is not changed, and the next SelectedFormat() call
    /// replaces the field with the combo text.
    /// </summary>
    internal void SelectedFormat(string value)
    {
        this.selectedFormat = value;
    }

    /// <summary>
    /// Returns the label text, which is the last preview that formatted successfully, because a
    /// failing format leaves the label unchanged.
    /// </summary>
    internal string PreviewText()
    {
        this.previewText = this.sampleLabel.Text;
        return this.previewText;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // Skips filling the list when the form is hosted in the designer.
        if (this.DesignMode == true)
            return;
        // Clearing first means the list holds only the entries added below.
        formatComboBox.Items.Clear();
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228706));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228499));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228572));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228357));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228430));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228457));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229250));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229309));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229334));
        // This entry uses the same string key as the date picker's CustomFormat, so the picker's
        // own display format is one of the choices.
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228738));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229373));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229132));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229166));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229182));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229200));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229216));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229226));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896227870));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229003));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229010));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229030));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229043));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229080));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229089));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228880));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228885));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228922));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228939));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228946));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228966));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896228981));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229775));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229763));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229783));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229798));
        formatComboBox.Items.Add(EmbeddedStrings.LookupString(-896229824));

        // Setting the index raises the combo box's change events, which already run UpdatePreview;
        // the direct call below renders the preview again in any case.
        formatComboBox.SelectedIndex = 0;

        UpdatePreview();
    }

    private void OnDateValueChanged(object sender, EventArgs e)
    {
        UpdatePreview();
    }

    private void OnFormatSelectedIndexChanged(object sender, EventArgs e)
    {
        UpdatePreview();
    }

    private void OnFormatTextChanged(object sender, EventArgs e)
    {
        UpdatePreview();
    }

    /// <summary>
    /// DateTime.ToString throws FormatException for a format it cannot use, for example a
    /// one-letter string that is not a standard specifier, and the catch turns that into a warning
    /// and a disabled OK button.
    /// </summary>
    private void UpdatePreview()
    {
        try
        {
            // Text rather than SelectedItem is used so a format typed by hand is previewed as well
            // as one picked from the list.
            string format = this.formatComboBox.Text;
            string text = this.datePicker.Value.ToString(format);
            this.sampleLabel.Text = text;
            okButton.Enabled = true;
        }
        catch
        {
            // Because TextChanged calls this method, the warning appears on each keystroke while
            // the typed format stays invalid; OK stays disabled until a format succeeds.
            AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896229812));
            okButton.Enabled = false;
        }
    }
}
