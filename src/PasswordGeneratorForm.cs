/*
 * Dialog that builds a random string of the chosen length from the checked character classes,
 * using a cryptographic random generator. Generate fills the result box, Copy puts its text on the
 * clipboard, and OK is refused until a result exists. GetPassword then hands that text to the
 * caller.
 */
using System;

public sealed class PasswordGeneratorForm : OkCancelDialog
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox groupBoxCharacters;
	private System.Windows.Forms.CheckBox checkBoxNumeric;
	private System.Windows.Forms.CheckBox checkBoxUpper;
	private System.Windows.Forms.CheckBox checkBoxLower;
	private System.Windows.Forms.Button buttonGenerate;
	private LabeledTextBox textBoxResult;
	private System.Windows.Forms.NumericUpDown numericLength;
	private System.Windows.Forms.Label labelLength;
	private System.Windows.Forms.Button buttonCopy;
	private System.Windows.Forms.ToolTip toolTip;

	public PasswordGeneratorForm()
	{
		InitializeComponent();
		this.Text = "身分證產生器";
		this.toolTip.InitialDelay = 100;
		this.toolTip.IsBalloon = true;
		this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
		this.toolTip.ToolTipTitle = "複製";
		this.toolTip.SetToolTip(this.buttonCopy, "複製成功！");
		this.buttonGenerate.Click += new System.EventHandler(HandleGenerateClick);
		this.buttonCopy.Click += new System.EventHandler(HandleCopyClick);
		// Overrides the designer value of 1 so the dialog opens with a length of 8.
		this.numericLength.Value = 8;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.groupBoxCharacters = new System.Windows.Forms.GroupBox();
		this.checkBoxUpper = new System.Windows.Forms.CheckBox();
		this.checkBoxLower = new System.Windows.Forms.CheckBox();
		this.checkBoxNumeric = new System.Windows.Forms.CheckBox();
		this.buttonGenerate = new System.Windows.Forms.Button();
		this.textBoxResult = new LabeledTextBox();
		this.numericLength = new System.Windows.Forms.NumericUpDown();
		this.labelLength = new System.Windows.Forms.Label();
		this.buttonCopy = new System.Windows.Forms.Button();
		this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.groupBoxCharacters.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numericLength)).BeginInit();
		this.SuspendLayout();

		this.cancelButton.Location = new System.Drawing.Point(184, 180);
		this.cancelButton.TabIndex = 8;

		this.okButton.Location = new System.Drawing.Point(8, 180);
		this.okButton.TabIndex = 7;
		this.okButton.Text = "©2020懶人 dotNet 工具箱";

		this.divider.Location = new System.Drawing.Point(4, 172);
		this.divider.Size = new System.Drawing.Size(264, 2);
		this.divider.TabIndex = 6;

		this.groupBoxCharacters.Controls.Add(this.checkBoxUpper);
		this.groupBoxCharacters.Controls.Add(this.checkBoxLower);
		this.groupBoxCharacters.Controls.Add(this.checkBoxNumeric);
		this.groupBoxCharacters.Location = new System.Drawing.Point(8, 12);
		this.groupBoxCharacters.Name = "groupBox1";
		this.groupBoxCharacters.Size = new System.Drawing.Size(168, 100);
		this.groupBoxCharacters.TabIndex = 0;
		this.groupBoxCharacters.TabStop = false;
		this.groupBoxCharacters.Text = "用來產生的字元";

		this.checkBoxUpper.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.checkBoxUpper.Location = new System.Drawing.Point(12, 72);
		this.checkBoxUpper.Name = "checkBoxUpper";
		this.checkBoxUpper.Size = new System.Drawing.Size(148, 20);
		this.checkBoxUpper.TabIndex = 2;
		this.checkBoxUpper.Text = "大寫英文";
		this.checkBoxUpper.UseVisualStyleBackColor = true;

		this.checkBoxLower.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.checkBoxLower.Location = new System.Drawing.Point(12, 48);
		this.checkBoxLower.Name = "checkBoxLower";
		this.checkBoxLower.Size = new System.Drawing.Size(148, 20);
		this.checkBoxLower.TabIndex = 1;
		this.checkBoxLower.Text = "小寫英文";
		this.checkBoxLower.UseVisualStyleBackColor = true;

		this.checkBoxNumeric.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.checkBoxNumeric.Location = new System.Drawing.Point(12, 24);
		this.checkBoxNumeric.Name = "checkBoxNumeric";
		this.checkBoxNumeric.Size = new System.Drawing.Size(148, 20);
		this.checkBoxNumeric.TabIndex = 0;
		this.checkBoxNumeric.Text = "阿拉伯數字";
		this.checkBoxNumeric.UseVisualStyleBackColor = true;

		this.buttonGenerate.Location = new System.Drawing.Point(184, 84);
		this.buttonGenerate.Name = "buttonGo";
		this.buttonGenerate.Size = new System.Drawing.Size(80, 28);
		this.buttonGenerate.TabIndex = 3;
		this.buttonGenerate.Text = "產生";
		this.buttonGenerate.UseVisualStyleBackColor = true;

		this.textBoxResult.SetLabelText("");
		this.textBoxResult.Location = new System.Drawing.Point(12, 120);
		this.textBoxResult.Name = "textBoxResult";
		this.textBoxResult.Size = new System.Drawing.Size(164, 43);
		this.textBoxResult.TabIndex = 4;

		this.numericLength.Location = new System.Drawing.Point(184, 56);
		this.numericLength.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
		this.numericLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		this.numericLength.Name = "numericCharCount";
		this.numericLength.Size = new System.Drawing.Size(60, 19);
		this.numericLength.TabIndex = 2;
		this.numericLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.numericLength.Value = new decimal(new int[] { 1, 0, 0, 0 });

		this.labelLength.Location = new System.Drawing.Point(184, 36);
		this.labelLength.Name = "label1";
		this.labelLength.Size = new System.Drawing.Size(76, 20);
		this.labelLength.TabIndex = 1;
		this.labelLength.Text = "長度";
		this.labelLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		this.buttonCopy.Location = new System.Drawing.Point(184, 136);
		this.buttonCopy.Name = "buttonClear";
		this.buttonCopy.Size = new System.Drawing.Size(80, 28);
		this.buttonCopy.TabIndex = 5;
		this.buttonCopy.Text = "➨複製";
		this.buttonCopy.UseVisualStyleBackColor = true;

		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(272, 216);
		this.Controls.Add(this.buttonCopy);
		this.Controls.Add(this.groupBoxCharacters);
		this.Controls.Add(this.buttonGenerate);
		this.Controls.Add(this.textBoxResult);
		this.Controls.Add(this.labelLength);
		this.Controls.Add(this.numericLength);
		this.Name = "幸運號碼";
		this.Text = "幸運號碼";
		this.Controls.SetChildIndex(this.numericLength, 0);
		this.Controls.SetChildIndex(this.labelLength, 0);
		this.Controls.SetChildIndex(this.textBoxResult, 0);
		this.Controls.SetChildIndex(this.buttonGenerate, 0);
		this.Controls.SetChildIndex(this.groupBoxCharacters, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.Controls.SetChildIndex(this.buttonCopy, 0);
		this.groupBoxCharacters.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.numericLength)).EndInit();
		this.ResumeLayout(false);
	}

	internal string GetPassword()
	{
		return this.textBoxResult.Text;
	}

	private void HandleGenerateClick(object sender, System.EventArgs e)
	{
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// With no class checked the pool would be empty and NextSecureIndex would divide by
			// zero, so generation stops here.
			if (this.checkBoxNumeric.Checked == false && this.checkBoxLower.Checked == false && this.checkBoxUpper.Checked == false) {
				AppUtilities.ShowWarning(this, "至少要勾選一個項目！");
				this.checkBoxNumeric.Focus();
				return;
			}
			string result = GeneratePassword();
			this.textBoxResult.Text = result;

		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void HandleCopyClick(object sender, System.EventArgs e)
	{
		// Clipboard errors are swallowed silently; empty text leaves the clipboard untouched.
		try {
			string text = this.textBoxResult.Text;
			if (0 < text.Length) {
				System.Windows.Forms.Clipboard.SetText(text);
			}
		} catch {}
	}

	private string GeneratePassword()
	{
		string result = string.Empty;
		// Pool order is digits, then lowercase, then uppercase, giving up to 62 one-character
		// strings from the ASCII ranges below.
		System.Collections.ArrayList characters = new System.Collections.ArrayList();
		int code;

		if (this.checkBoxNumeric.Checked) {
			for (code = 48; code <= 57; code++) {
				char digit = System.Convert.ToChar(code);
				string digitText = digit.ToString();
				characters.Add(digitText);
			}
		}
		if (this.checkBoxLower.Checked) {
			for (int lowerCode = 97; lowerCode <= 122; lowerCode++) {
				char lower = System.Convert.ToChar(lowerCode);
				string lowerText = lower.ToString();
				characters.Add(lowerText);
			}
		}
		if (this.checkBoxUpper.Checked) {
			for (int upperCode = 65; upperCode <= 90; upperCode++) {
				char upper = System.Convert.ToChar(upperCode);
				string upperText = upper.ToString();
				characters.Add(upperText);
			}
		}

		string[] pool = (string[])characters.ToArray(typeof(string));

		// The NumericUpDown bounds this to 1..256 characters.
		decimal length = this.numericLength.Value;
		using (System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create()) {
			for (int index = 0; index < length; index++) {
				int pick = NextSecureIndex(random, pool.Length);
				string character = pool[pick];
				result += character;
			}
		}
		return result;
	}

	/// <summary>
	/// Rejection sampling for an unbiased index: values at or above the largest multiple of count
	/// are drawn again. For count 62, uint.MaxValue % 62 is 3, so limit is 4294967292, and
	/// 0..4294967291 gives exactly 69273666 values for each index.
	/// </summary>
	private static int NextSecureIndex(System.Security.Cryptography.RandomNumberGenerator random, int count)
	{
		byte[] buffer = new byte[4];
		uint limit = uint.MaxValue - (uint.MaxValue % (uint)count);
		uint value;
		do {
			random.GetBytes(buffer);
			value = BitConverter.ToUInt32(buffer, 0);
		} while (value >= limit);
		return (int)(value % (uint)count);
	}

	/// <summary>
	/// Keeps the dialog open until a result has been generated; otherwise the base check decides.
	/// </summary>
	protected override bool Validate()
	{
		if (this.textBoxResult.Text.Length == 0) {
			AppUtilities.ShowInfo(this, "請先「產生」，再「確認」！");
			return false;
		}
		return base.Validate();
	}
}
