/*
 * Presents one of two docked editors for a value: a combo box of choices, or a numeric
 * ValueSelectorPanel with two settings. EditMode shows exactly one panel and starts as Choice.
 * Each property writes straight to its child control and each getter reads back from it, so the
 * backing fields only mirror the controls.
 */
using System.Windows.Forms;
using System.Drawing;

internal sealed class ValueSelectorControl2 : UserControl {
	System.ComponentModel.IContainer components;
	Panel numericPanel;
	ValueSelectorPanel valueSelector;
	Label numericLabel;
	Panel choicePanel;
	NumberComboBox choiceComboBox;
	Label choiceLabel;
	UnitKind editMode;
	int choiceIndex;
	int numericMaximum;
	int numericMinimum;
	public ValueSelectorControl2() {
		InitializeComponent();
		choicePanel.Dock = DockStyle.Top;
		numericPanel.Dock = DockStyle.Top;
		EditMode = UnitKind.Choice;
	}

	protected override void Dispose(bool disposing) { if (disposing && components != null) { components.Dispose(); } base.Dispose(disposing); }

	private void InitializeComponent() {
		numericPanel = new Panel();
		valueSelector = new ValueSelectorPanel();
		numericLabel = new Label();
		choicePanel = new Panel();
		choiceComboBox = new NumberComboBox();
		choiceLabel = new Label();
		numericPanel.SuspendLayout();
		choicePanel.SuspendLayout();
		this.SuspendLayout();
		numericPanel.Controls.Add(valueSelector);
		numericPanel.Controls.Add(numericLabel);
		numericPanel.Location = new System.Drawing.Point(0, 60);
		numericPanel.Name = EmbeddedStrings.LookupString(-896146489);
		numericPanel.Size = new System.Drawing.Size(376, 44);
		numericPanel.TabIndex = 1;
		valueSelector.Dock = DockStyle.Top;
		valueSelector.Location = new System.Drawing.Point(0, 24);
		valueSelector.Name = EmbeddedStrings.LookupString(-896146508);
		valueSelector.Size = new System.Drawing.Size(376, 20);
		valueSelector.TabIndex = 2;
		valueSelector.SetDay(0);
		valueSelector.SetCount(0);
		numericLabel.Dock = DockStyle.Top;
		numericLabel.Location = new System.Drawing.Point(0, 0);
		numericLabel.Name = EmbeddedStrings.LookupString(-896146519);
		numericLabel.Size = new System.Drawing.Size(376, 24);
		numericLabel.TabIndex = 1;
		numericLabel.Text = EmbeddedStrings.LookupString(-896146530);
		numericLabel.TextAlign = ContentAlignment.MiddleLeft;
		choicePanel.Controls.Add(choiceComboBox);
		choicePanel.Controls.Add(choiceLabel);
		choicePanel.Location = new System.Drawing.Point(0, 8);
		choicePanel.Name = EmbeddedStrings.LookupString(-896147343);
		choicePanel.Size = new System.Drawing.Size(376, 44);
		choicePanel.TabIndex = 0;
		choiceComboBox.SetIncludeEmpty(false);
		choiceComboBox.SetSelectedValue(1);
		choiceComboBox.DisplayMember = EmbeddedStrings.LookupString(-896229843);
		choiceComboBox.Dock = DockStyle.Top;
		choiceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		choiceComboBox.FormattingEnabled = true;
		choiceComboBox.Location = new System.Drawing.Point(0, 24);
		choiceComboBox.Name = EmbeddedStrings.LookupString(-896147358);
		choiceComboBox.Size = new System.Drawing.Size(376, 20);
		choiceComboBox.TabIndex = 2;
		choiceComboBox.ValueMember = EmbeddedStrings.LookupString(-896206559);
		choiceLabel.Dock = DockStyle.Top;
		choiceLabel.Location = new System.Drawing.Point(0, 0);
		choiceLabel.Name = EmbeddedStrings.LookupString(-896146035);
		choiceLabel.Size = new System.Drawing.Size(376, 24);
		choiceLabel.TabIndex = 1;
		choiceLabel.Text = EmbeddedStrings.LookupString(-896147376);
		choiceLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(numericPanel);
		this.Controls.Add(choicePanel);
		this.Name = EmbeddedStrings.LookupString(-896147387);
		this.Size = new System.Drawing.Size(376, 131);
		numericPanel.ResumeLayout(false);
		choicePanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	public UnitKind EditMode {
		get { return editMode; }
		set {
			editMode = value;
			// Any mode other than Choice shows the numeric panel.
			if (value == UnitKind.Choice) {
				choicePanel.Visible = true;
				numericPanel.Visible = false;
			} else {
				choicePanel.Visible = false;
				numericPanel.Visible = true;
			}
		}
	}

	public int ChoiceIndex {
		get {
			choiceIndex = choiceComboBox.GetSelectedValue();
			return choiceIndex;
		}
		set {
			choiceIndex = value;
			choiceComboBox.SetSelectedValue(choiceIndex);
		}
	}

	/// <summary>
	/// Backed by the selector's Count; NumericMinimum below is backed by its Day value.
	/// </summary>
	public int NumericMaximum {
		get {
			numericMaximum = valueSelector.GetCount();
			return numericMaximum;
		}
		set {
			numericMaximum = value;
			valueSelector.SetCount(numericMaximum);
		}
	}

	public int NumericMinimum {
		get {
			numericMinimum = valueSelector.GetDay();
			return numericMinimum;
		}
		set {
			numericMinimum = value;
			valueSelector.SetDay(numericMinimum);
		}
	}

}
