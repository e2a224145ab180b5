/*
 * Hosts a ResultGrid that fills the form and passes each setting change straight on to it.
 * SetReadOnly feeds SetShowHidden, SetAllowSort feeds SetAutoRefresh, SetDataSource feeds
 * SetLinkTable, and ApplyFilter hands its arguments to AddLink. Each setter keeps its own copy of
 * the value for the matching getter. The busy flag is stored only locally and is cleared on
 * closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class MainForm : HideOnCloseForm2
{
	private IContainer components;

	private ImageList imageList;

	private ResultGrid resultGrid;

	private bool blnReadOnly;

	private bool blnAllowSort;

	private DataTable dtb;

	private bool blnBusy;

	public MainForm()
	{
		Load += new EventHandler(OnLoad);
		FormClosing += new FormClosingEventHandler(OnFormClosing);
		InitializeComponent();
		// With Manual placement the form opens at its Location value instead of a system-chosen
		// position.
		StartPosition = FormStartPosition.Manual;
		// Fill docking overrides the fixed location and size set in InitializeComponent.
		resultGrid.Dock = DockStyle.Fill;
		blnBusy = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
		imageList = new ImageList(components);
		resultGrid = new ResultGrid();
		SuspendLayout();
		imageList.ColorDepth = ColorDepth.Depth32Bit;
		imageList.ImageSize = new Size(16, 16);
		imageList.TransparentColor = Color.Transparent;
		resultGrid.Location = new Point(16, 20);
		resultGrid.Name = "FormFields1";
		resultGrid.Size = new Size(336, 304);
		resultGrid.TabIndex = 0;
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(392, 366);
		Controls.Add(resultGrid);
		base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		Name = "hw";
		Text = "LY Hardware Info";
		ResumeLayout(false);
	}

	private void OnLoad(object sender, EventArgs e)
	{
		if (DesignMode)
		{
			return;
		}
	}

	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		try
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				blnBusy = false;
			}
			catch (Exception ex)
			{
				AppUtilities.ShowError(this, ex);
			}
		}
		finally
		{
			// Runs even when ShowError was reached, so the wait cursor never stays on.
			Cursor = Cursors.Default;
		}
	}

	public bool GetReadOnly()
	{
		return blnReadOnly;
	}

	public void SetReadOnly(bool readOnly)
	{
		blnReadOnly = readOnly;
		resultGrid.SetShowHidden(blnReadOnly);
	}

	public bool GetAllowSort()
	{
		return blnAllowSort;
	}

	public void SetAllowSort(bool allowSort)
	{
		blnAllowSort = allowSort;
		resultGrid.SetAutoRefresh(blnAllowSort);
	}

	internal DataTable GetDataSource()
	{
		return dtb;
	}

	internal void SetDataSource(DataTable table)
	{
		dtb = table;
		resultGrid.SetLinkTable(dtb);
	}

	internal bool GetBusy()
	{
		return blnBusy;
	}

	internal void SetBusy(bool busy)
	{
		blnBusy = busy;
	}

	internal void ApplyFilter(LinkKind kind, string strFirst, string strSecond, string strThird)
	{
		resultGrid.AddLink(kind, strFirst, strSecond, strThird);
	}
}
