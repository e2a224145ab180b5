/*
 * Modal dialog, built on OkCancelDialog and kept on top, that collects a required text value and a
 * number from 1 to 999. Callers seed it with SetText and SetNumber and read it back with GetText
 * and GetNumber, which also cache the values in fields. Validate refuses empty text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ValueInputDialog : OkCancelDialog
{
    #region

    private IContainer components = null;

    #endregion

    #region

    private LabeledTextBox valueTextBox;

    private Label numberLabel;

    private NumericUpDown numberUpDown;

    private string textValue;

    private Nullable<decimal> numberValue;

    #endregion

    #region

    public ValueInputDialog()
    {
        this.InitializeComponent();
        TopMost = true;

        this.Text = EmbeddedStrings.LookupString(-896140539);
    }

    #endregion

    #region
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

    private void InitializeComponent()
    {
        valueTextBox = new LabeledTextBox();
        numberLabel = new Label();
        numberUpDown = new NumericUpDown();
        ((System.ComponentModel.ISupportInitialize)(this.numberUpDown)).BeginInit();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(204, 112);
        this.cancelButton.TabIndex = 5;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 112);
        this.okButton.TabIndex = 4;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 104);
        this.divider.TabIndex = 3;
        // 
        // valueTextBox
        // 
        this.valueTextBox.SetLabelText(EmbeddedStrings.LookupString(-896140298));
        this.valueTextBox.Location = new System.Drawing.Point(8, 4);
        this.valueTextBox.Name = EmbeddedStrings.LookupString(-896205948);
        this.valueTextBox.Size = new System.Drawing.Size(276, 43);
        this.valueTextBox.TabIndex = 0;
        // 
        // numberLabel
        // 
        this.numberLabel.Location = new System.Drawing.Point(8, 52);
        this.numberLabel.Name = EmbeddedStrings.LookupString(-896205841);
        this.numberLabel.Size = new System.Drawing.Size(276, 20);
        this.numberLabel.TabIndex = 1;
        this.numberLabel.Text = EmbeddedStrings.LookupString(-896140307);
        this.numberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // numberUpDown
        // 
        this.numberUpDown.Location = new System.Drawing.Point(8, 76);
        this.numberUpDown.Maximum = new decimal(new int[] {
        999,
        0,
        0,
        0});
        this.numberUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numberUpDown.Name = EmbeddedStrings.LookupString(-896140350);
        this.numberUpDown.Size = new System.Drawing.Size(84, 19);
        this.numberUpDown.TabIndex = 2;
        this.numberUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numberUpDown.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // ValueInputDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 148);
        this.Controls.Add(this.numberUpDown);
        this.Controls.Add(this.numberLabel);
        this.Controls.Add(this.valueTextBox);
        this.Name = EmbeddedStrings.LookupString(-896140366);
        this.Text = EmbeddedStrings.LookupString(-896248531);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.valueTextBox, 0);
        this.Controls.SetChildIndex(this.numberLabel, 0);
        this.Controls.SetChildIndex(this.numberUpDown, 0);
        ((System.ComponentModel.ISupportInitialize)(this.numberUpDown)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion

    #region
    internal string GetText()
    {
        textValue = valueTextBox.Text;
        return textValue;
    }

    internal void SetText(string value)
    {
        textValue = value;
        valueTextBox.Text = textValue;
    }
    #endregion

    #region
    internal decimal? GetNumber()
    {
        numberValue = numberUpDown.Value;
        return numberValue;
    }

    /// <summary>
    /// Setting a value outside 1 to 999 makes NumericUpDown throw ArgumentOutOfRangeException.
    /// </summary>
    internal void SetNumber(decimal? value)
    {
        numberValue = value;
        numberUpDown.Value = (decimal)numberValue;
    }
    #endregion

    #region
    /// <summary>
    /// Empty text shows a warning, moves focus back to the text box and returns false; any
    /// non-empty text, even spaces, passes.
    /// </summary>
    protected override bool Validate()
    {
        string value = valueTextBox.Text;
        if (value.Length == 0)
        {
            AppUtilities.ShowWarning(EmbeddedStrings.LookupString(-896140380));
            this.valueTextBox.Focus();
            return false;
        }
        return true;
    }
    #endregion
}
