/*
 * A dialog that collects a date, a person from a filterable combo box, two free-text notes and two
 * amounts, and shows the first amount minus the second in a read-only box. Callers fill it through
 * the Set methods and read it back through the Get methods. Each Get method copies the control's
 * current value into its backing field before returning it. The result box is recomputed when the
 * form loads and whenever either amount control raises Validating. The combo box is filled through
 * ReportView.FillComboBox once a table and a filter key are both in place.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>金額と外税から課税額を求める入力ダイアログ</summary>
public sealed class DifferenceForm : OkCancelDialog
{
    /// <summary>コンボボックス用DataTable</summary>
    private DataTable table;

    /// <summary>コンボボックスの絞り込みキー</summary>
    string filterText;

    /// <summary>日付</summary>
    private System.DateTime date;

    /// <summary>担当者</summary>
    private string item;

    /// <summary>金額</summary>
    decimal? firstAmount;

    /// <summary>外税</summary>
    decimal? secondAmount;

    /// <summary>手形</summary>
    string noteOne;

    /// <summary>摘要</summary>
    string noteTwo;

    /// <summary>デザイナの必須変数</summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// These controls are created and laid out by InitializeComponent, and the constructor adjusts
    /// several of them after it runs.
    /// </summary>
    private System.Windows.Forms.ComboBox itemComboBox;
    private CustomDatePicker datePicker;
    private System.Windows.Forms.Label dateLabel;
    private System.Windows.Forms.Label itemLabel;
    private LabeledTextBox noteOneTextBox;
    private System.Windows.Forms.Label firstAmountLabel;
    private ImageButton calculatorButton;
    private LabeledTextBox noteTwoTextBox;
    private System.Windows.Forms.Label secondAmountLabel;
    private System.Windows.Forms.Label differenceLabel;
    private System.Windows.Forms.TextBox differenceTextBox;
    private AmountUpDown firstAmountUpDown;
    private AmountUpDown secondAmountUpDown;

    /// <summary>インスタンス初期化</summary>
    public DifferenceForm()
    {
        InitializeComponent();
        // These limits are set after InitializeComponent, so they replace the designer's range of
        // 0 to 99999 with 0 to 999999999999.
        firstAmountUpDown.SetMinimum(new decimal(0));
        firstAmountUpDown.SetMaximum(new decimal(999999999999));
        firstAmountUpDown.ImeMode = ImeMode.Disable;
        firstAmountUpDown.SetLeadingZero(true);
        // A null value starts the field empty, and RecalculateDifference counts an empty field as
        // zero.
        firstAmountUpDown.SetValue(null);
        secondAmountUpDown.SetMinimum(new decimal(0));
        secondAmountUpDown.SetMaximum(new decimal(999999999999));
        secondAmountUpDown.ImeMode = ImeMode.Disable;
        secondAmountUpDown.SetLeadingZero(true);
        secondAmountUpDown.SetValue(null);
        differenceTextBox.ReadOnly = true;
        // This text stays only until RecalculateDifference overwrites it, which first happens on
        // Load.
        differenceTextBox.Text = EmbeddedStrings.LookupString(-896206074);
        // Both amount controls share the same handlers, so leaving either one refreshes the
        // result.
        firstAmountUpDown.Enter += OnAmountEnter;
        firstAmountUpDown.Validating += OnAmountValidating;
        secondAmountUpDown.Enter += OnAmountEnter;
        secondAmountUpDown.Validating += OnAmountValidating;

        Load += OnFormLoad;
        // The key starts empty so that SetTable alone does not fill the combo box.
        filterText = string.Empty;
    }

    /// <summary>コンボボックス用DataTable</summary>
    internal DataTable GetTable()
    {
        return table;
    }

    /// <summary>コンボボックス用DataTable</summary>
    internal void SetTable(DataTable value)
    {
        table = value;

        // The combo box is filled only when a filter key is already set; with an empty key the
        // fill waits for SetFilterText.
        if (0 < filterText.Length)
        {
            FillItemCombo();
        }
    }

    /// <summary>コンボボックスの絞り込みキー</summary>
    internal string GetFilterText()
    {
        return filterText;
    }

    /// <summary>コンボボックスの絞り込みキー</summary>
    internal void SetFilterText(string value)
    {
        filterText = value;

        // The combo box is filled whenever a table exists, even for an empty key, so any key set
        // after SetTable fills it.
        if (null != table)
        {
            FillItemCombo();
        }
    }

    /// <summary>日付</summary>
    public System.DateTime GetDate()
    {
        // The value is read from the picker so the result reflects edits the user made after
        // SetDate.
        date = datePicker.Value;

        return date;
    }

    /// <summary>日付</summary>
    public void SetDate(System.DateTime value)
    {
        date = value;
        datePicker.Value = date;
    }

    /// <summary>担当者</summary>
    internal string GetItem()
    {
        item = itemComboBox.Text;

        return item;
    }

    /// <summary>担当者</summary>
    internal void SetItem(string value)
    {
        item = value;
        itemComboBox.Text = item;
    }

    /// <summary>金額</summary>
    internal decimal? GetFirstAmount()
    {
        firstAmount = firstAmountUpDown.GetValue();

        return firstAmount;
    }

    /// <summary>金額</summary>
    internal void SetFirstAmount(decimal? value)
    {
        firstAmount = value;
        firstAmountUpDown.SetValue(firstAmount);
    }

    /// <summary>外税</summary>
    internal decimal? GetSecondAmount()
    {
        secondAmount = secondAmountUpDown.GetValue();

        return secondAmount;
    }

    /// <summary>外税</summary>
    internal void SetSecondAmount(decimal? value)
    {
        secondAmount = value;
        secondAmountUpDown.SetValue(secondAmount);
    }

    /// <summary>手形</summary>
    internal string GetNoteOne()
    {
        noteOne = noteOneTextBox.Text;

        return noteOne;
    }

    /// <summary>手形</summary>
    internal void SetNoteOne(string value)
    {
        noteOne = value;
        noteOneTextBox.Text = noteOne;
    }

    /// <summary>摘要</summary>
    internal string GetNoteTwo()
    {
        noteTwo = noteTwoTextBox.Text;

        return noteTwo;
    }

    /// <summary>摘要</summary>
    internal void SetNoteTwo(string value)
    {
        noteTwo = value;
        noteTwoTextBox.Text = noteTwo;
    }

    /// <summary>OnLoad</summary>
    private void OnFormLoad(object sender, System.EventArgs e)
    {
        // The calculation is skipped when the form is hosted in the designer.
        if (base.DesignMode)
        {
            return;
        }

        // Any exception from the first calculation is shown to the user and does not stop the form
        // from loading.
        try
        {
            RecalculateDifference();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>Enter</summary>
    private void OnAmountEnter(object sender, System.EventArgs e)
    {
    }

    /// <summary>Validating</summary>
    private void OnAmountValidating(object sender, CancelEventArgs e)
    {
        // The handler never sets e.Cancel, so focus can leave the field whatever was typed, and
        // the result is refreshed on each exit.
        RecalculateDifference();
    }

    /// <summary>コンボボックスの項目を設定する</summary>
    private void FillItemCombo()
    {
        // Filtering by filterText and loading the items are both done by ReportView.FillComboBox.
        ReportView.FillComboBox(table, itemComboBox, filterText);
    }

    /// <summary>課税額を再計算する</summary>
    private void RecalculateDifference()
    {
        decimal difference;
        decimal first = new decimal(0);
        decimal second;
        // An empty amount leaves its operand at zero, and if reading the value throws, the empty
        // catch also leaves zero.
        decimal? firstValue = firstAmountUpDown.GetValue();
        decimal? current;

        if (firstValue != null)
        {
            try
            {
                current = firstAmountUpDown.GetValue();
                first = current.Value;
            }
            catch
            {
            }
        }

        second = new decimal(0);
        decimal? secondValue = secondAmountUpDown.GetValue();

        if (secondValue != null)
        {
            try
            {
                second = secondAmountUpDown.GetValue().Value;
            }
            catch
            {
            }
        }

        // For example, 10800 and 800 give 10000, an empty second amount with 10800 gives 10800,
        // and 500 minus 800 gives -300.
        difference = first - second;
        // The result is formatted through ThemeCatalog.StyleClass before it is shown.
        differenceTextBox.Text = difference.ToString(ThemeCatalog.StyleClass);
    }

    /// <summary>
    /// This returns true for any field values, including empty amounts or a negative result.
    /// </summary>
    protected override bool Validate()
    {
        return true;
    }

    /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
    /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // Designer components are released only when disposing is true, so managed objects are not
        // touched from a finalizer.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // The base class then releases the form's own resources.
        base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。　
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DifferenceForm));
        itemComboBox = new System.Windows.Forms.ComboBox();
        datePicker = new CustomDatePicker();
        dateLabel = new System.Windows.Forms.Label();
        itemLabel = new System.Windows.Forms.Label();
        noteOneTextBox = new LabeledTextBox();
        firstAmountLabel = new System.Windows.Forms.Label();
        calculatorButton = new ImageButton();
        noteTwoTextBox = new LabeledTextBox();
        secondAmountLabel = new System.Windows.Forms.Label();
        differenceLabel = new System.Windows.Forms.Label();
        differenceTextBox = new System.Windows.Forms.TextBox();
        firstAmountUpDown = new AmountUpDown();
        secondAmountUpDown = new AmountUpDown();
        SuspendLayout();

        cancelButton.Location = new System.Drawing.Point(280, 244);
        cancelButton.TabIndex = 15;
        okButton.Location = new System.Drawing.Point(8, 244);
        okButton.TabIndex = 14;
        divider.Location = new System.Drawing.Point(4, 236);
        divider.Size = new System.Drawing.Size(360, 2);
        divider.TabIndex = 13;
        // 
        // itemComboBox
        // 
        itemComboBox.FormattingEnabled = true;
        itemComboBox.Location = new System.Drawing.Point(8, 72);
        itemComboBox.Name = "itemComboBox";
        itemComboBox.Size = new System.Drawing.Size(352, 20);
        itemComboBox.TabIndex = 3;
        itemComboBox.Text = "itemComboBox";
        // 
        // datePicker
        // 
        datePicker.CustomFormat = "yyyy/MM/dd";
        datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        datePicker.ImeMode = System.Windows.Forms.ImeMode.Disable;
        datePicker.Location = new System.Drawing.Point(8, 28);
        datePicker.Name = "datePicker";
        datePicker.Size = new System.Drawing.Size(352, 19);
        datePicker.TabIndex = 1;
        // 
        // dateLabel
        // 
        dateLabel.Location = new System.Drawing.Point(8, 4);
        dateLabel.Name = "dateLabel";
        dateLabel.Size = new System.Drawing.Size(352, 24);
        dateLabel.TabIndex = 0;
        dateLabel.Text = "日付(&D)";
        dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // itemLabel
        // 
        itemLabel.Location = new System.Drawing.Point(8, 48);
        itemLabel.Name = "itemLabel";
        itemLabel.Size = new System.Drawing.Size(352, 24);
        itemLabel.TabIndex = 2;
        itemLabel.Text = "担当者(&T)";
        itemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // noteOneTextBox
        // 
        noteOneTextBox.SetLabelText("手形(&B)");
        noteOneTextBox.Location = new System.Drawing.Point(8, 92);
        noteOneTextBox.Name = "noteOneTextBox";
        noteOneTextBox.Size = new System.Drawing.Size(352, 43);
        noteOneTextBox.TabIndex = 4;
        // 
        // firstAmountLabel
        // 
        firstAmountLabel.Location = new System.Drawing.Point(8, 136);
        firstAmountLabel.Name = "firstAmountLabel";
        firstAmountLabel.Size = new System.Drawing.Size(100, 24);
        firstAmountLabel.TabIndex = 5;
        firstAmountLabel.Text = "金額(&M)";
        firstAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // calculatorButton
        // 
        calculatorButton.Image = ((System.Drawing.Image)(resources.GetObject("dxx.Image")));
        calculatorButton.Location = new System.Drawing.Point(332, 152);
        calculatorButton.Name = "calculatorButton";
        calculatorButton.Size = new System.Drawing.Size(28, 28);
        calculatorButton.TabIndex = 11;
        calculatorButton.Tag = "guisitehyomate.calculator";
        calculatorButton.UseVisualStyleBackColor = true;
        // 
        // noteTwoTextBox
        // 
        noteTwoTextBox.SetLabelText("摘要(&R)");
        noteTwoTextBox.Location = new System.Drawing.Point(8, 184);
        noteTwoTextBox.Name = "noteTwoTextBox";
        noteTwoTextBox.Size = new System.Drawing.Size(352, 43);
        noteTwoTextBox.TabIndex = 12;
        // 
        // secondAmountLabel
        // 
        secondAmountLabel.Location = new System.Drawing.Point(116, 136);
        secondAmountLabel.Name = "secondAmountLabel";
        secondAmountLabel.Size = new System.Drawing.Size(100, 24);
        secondAmountLabel.TabIndex = 7;
        secondAmountLabel.Text = "外税(&S)";
        secondAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // differenceLabel
        // 
        differenceLabel.Location = new System.Drawing.Point(224, 136);
        differenceLabel.Name = "differenceLabel";
        differenceLabel.Size = new System.Drawing.Size(100, 24);
        differenceLabel.TabIndex = 9;
        differenceLabel.Text = "課税額(&K)";
        differenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // differenceTextBox
        // 
        differenceTextBox.Location = new System.Drawing.Point(224, 160);
        differenceTextBox.Name = "differenceTextBox";
        differenceTextBox.Size = new System.Drawing.Size(100, 19);
        differenceTextBox.TabIndex = 10;
        differenceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // firstAmountUpDown
        // 
        firstAmountUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
        firstAmountUpDown.Location = new System.Drawing.Point(8, 160);
        firstAmountUpDown.SetMaximum(new decimal(new int[] {
            99999,
            0,
            0,
            0}));
        firstAmountUpDown.SetMinimum(new decimal(new int[] {
            0,
            0,
            0,
            0}));
        firstAmountUpDown.Name = "firstAmountUpDown";
        firstAmountUpDown.Size = new System.Drawing.Size(100, 19);
        firstAmountUpDown.TabIndex = 6;
        // 
        // secondAmountUpDown
        // 
        secondAmountUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
        secondAmountUpDown.Location = new System.Drawing.Point(116, 160);
        secondAmountUpDown.SetMaximum(new decimal(new int[] {
            99999,
            0,
            0,
            0}));
        secondAmountUpDown.SetMinimum(new decimal(new int[] {
            0,
            0,
            0,
            0}));
        secondAmountUpDown.Name = "secondAmountUpDown";
        secondAmountUpDown.Size = new System.Drawing.Size(100, 19);
        secondAmountUpDown.TabIndex = 8;
        // 
        // A3029
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(368, 280);
        Controls.Add(secondAmountUpDown);
        Controls.Add(differenceLabel);
        Controls.Add(secondAmountLabel);
        Controls.Add(differenceTextBox);
        Controls.Add(firstAmountUpDown);
        Controls.Add(noteTwoTextBox);
        Controls.Add(calculatorButton);
        Controls.Add(firstAmountLabel);
        Controls.Add(noteOneTextBox);
        Controls.Add(itemLabel);
        Controls.Add(dateLabel);
        Controls.Add(datePicker);
        Controls.Add(itemComboBox);
        Name = "A3029";
        Text = "A3029";
        Controls.SetChildIndex(itemComboBox, 0);
        Controls.SetChildIndex(datePicker, 0);
        Controls.SetChildIndex(dateLabel, 0);
        Controls.SetChildIndex(itemLabel, 0);
        Controls.SetChildIndex(noteOneTextBox, 0);
        Controls.SetChildIndex(firstAmountLabel, 0);
        Controls.SetChildIndex(calculatorButton, 0);
        Controls.SetChildIndex(noteTwoTextBox, 0);
        Controls.SetChildIndex(firstAmountUpDown, 0);
        Controls.SetChildIndex(differenceTextBox, 0);
        Controls.SetChildIndex(secondAmountLabel, 0);
        Controls.SetChildIndex(differenceLabel, 0);
        Controls.SetChildIndex(okButton, 0);
        Controls.SetChildIndex(cancelButton, 0);
        Controls.SetChildIndex(divider, 0);
        Controls.SetChildIndex(secondAmountUpDown, 0);
        ResumeLayout(false);
        PerformLayout();

    }
}
