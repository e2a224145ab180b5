/*
 * Page box that shows "current / count" while idle and only the page number while focused.
 * Entering saves the shown text in Tag; validating checks the typed digits, clamps them to the
 * page range and rewrites the display, or restores Tag on bad input. SetCurrentPage and
 * SetPageCount update the value from code and refresh the same display.
 */
using System;

internal sealed class PageNumberTextBox : System.Windows.Forms.TextBox
{
	private System.ComponentModel.IContainer components = null;
	private int currentPage;
	private int pageCount;

	public PageNumberTextBox()
	{
		InitializeComponent();
		this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.currentPage = 1;
		this.pageCount = 0;
		this.RefreshText();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.Validating += new System.ComponentModel.CancelEventHandler(HandleValidating);
		this.Enter += new System.EventHandler(HandleEnter);
		this.ResumeLayout(false);
	}

	public int GetCurrentPage()
	{
		return this.currentPage;
	}

	/// <summary>
	/// Clamps to 1..pageCount with the upper bound applied last: with 10 pages, 15 gives 10 and -3
	/// gives 1; with 0 pages any input gives 0.
	/// </summary>
	public void SetCurrentPage(int page)
	{
		int value = page;
		if (value < 1)
		{
			value = 1;
		}
		if (this.pageCount < value)
		{
			value = this.pageCount;
		}
		this.currentPage = value;
		this.RefreshText();
	}

	public int GetPageCount()
	{
		return this.pageCount;
	}

	public void SetPageCount(int count)
	{
		this.pageCount = count;
		this.RefreshText();
	}

	protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
	{
		base.OnPaint(e);
	}

	private void HandleEnter(object sender, System.EventArgs e)
	{
		// Keeps the full display text so invalid input can be reverted in HandleValidating.
		this.Tag = this.Text;

		string text = this.Text;
		string source = text;
		char[] separators = new char[1];
		separators[0] = '/';
		string pagePart = source.Split(separators)[0].Trim();
		this.Text = pagePart;
		// Limits typing to the number of digits in the page count, e.g. 12 pages allow 2
		// characters.
		this.MaxLength = this.pageCount.ToString().Length;
	}

	private void HandleValidating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Restores the TextBox default limit before the display text is rebuilt.
		this.MaxLength = 32767;

		string text = this.Text.Trim();
		bool allDigits = true;
		foreach (char character in text.ToCharArray())
		{
			if ((character >= '0' && character <= '9') == false)
			{
				allDigits = false;
				break;
			}
		}
		if (allDigits == false)
		{
			this.Text = this.Tag.ToString();
			return;
		}

		// An empty string passes the digit loop unchanged, so it needs its own check.
		if (text.Equals(string.Empty))
		{
			this.Text = this.Tag.ToString();
			return;
		}
		int page = System.Convert.ToInt32(text);
		if (page < 1)
		{
			page = 1;
		}
		if (this.pageCount < page)
		{
			page = this.pageCount;
		}
		this.currentPage = page;
		this.RefreshText();
	}

	private void RefreshText()
	{
		string text = this.currentPage.ToString() + " / " + this.pageCount.ToString();
		this.Text = text;
	}
}
