/*
 * Lets the user move items between two lists and returns the chosen set. On load it builds a table
 * through ToolbarDataFactory, fills transferPanel with it and splits it against keysTable.
 * SetDataTable5 must therefore be called before the form loads. Validation first offers to move
 * still-checked items, and GetSelectedTable builds the result from the panel's target side.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class TableSelectionForm : OkCancelDialog
{
	private DataTable keysTable;
	private IContainer components;
	private ItemTransferPanel transferPanel;
	private Label captionLabel;

	public TableSelectionForm()
	{
		InitializeComponent();
		Load += new EventHandler( OnFormLoad );
	}
	#region data
	public DataTable GetDataTable5()
	{
		return this.keysTable;
	}
	public void SetDataTable5(DataTable item)
	{
		this.keysTable = item;
	}
	#endregion data

	#region private
	private void OnFormLoad(Object sender, EventArgs e)
	{
		if (this.DesignMode)
		{
			return;
		}
		try
		{
			this.Cursor = Cursors.WaitCursor;

			//get item tables
			DataSet ds = ToolbarDataFactory.BuildDataSet();
			DataTable metricsTable = ds.Tables[ThemeCatalog.StateKey];
			// FillSecondaryRows receives this form's window handle, which exists by Load.
			metricsTable = ToolbarDataFactory.FillSecondaryRows(this.Handle, metricsTable);
			DataTable keysTable = this.keysTable;
			
			this.transferPanel.SetData(metricsTable);
			this.transferPanel.SplitByMatch(keysTable);
		}
		catch (Exception x)
		{
			AppUtilities.ShowError( this, x );
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}
	#endregion private

	#region private
	protected override bool Validate()
	{
		// Runs before base validation; base.Validate is called whatever the user answers.
		this.ConfirmRemovals();
		return base.Validate();
	}
	private void ConfirmRemovals()
	{
		// Source and target are handled independently, source first, each with its own OK/Cancel
		// prompt; Cancel only skips that move.
		if (0 < this.transferPanel.GetSourceView().CheckedItems.Count)
		{
			string msg = string.Empty;
			msg += EmbeddedStrings.LookupString( -896148430 );
			msg += EmbeddedStrings.LookupString( -896148471 );
			msg += EmbeddedStrings.LookupString( -896148272 );
			if (DialogResult.OK == AppUtilities.ConfirmOkCancel( this, msg ))
			{
				this.transferPanel.ClickMoveRight();
			}
		}
		if (0 < this.transferPanel.GetTargetView().CheckedItems.Count)
		{
			string msg = string.Empty;
			msg += EmbeddedStrings.LookupString( -896148317 );
			msg += EmbeddedStrings.LookupString( -896148102 );
			msg += EmbeddedStrings.LookupString( -896148272 );
			if (DialogResult.OK == AppUtilities.ConfirmOkCancel( this, msg ))
			{
				this.transferPanel.ClickMoveLeft();
			}
		}
	}
	#endregion private

	#region selected table

	/// <summary>
	/// Built fresh from the panel on each call, after any moves ConfirmRemovals made.
	/// </summary>
	internal DataTable GetSelectedTable()
	{
		return this.transferPanel.BuildTargetTable();
	}
	#endregion selected table

	#region dispose
	protected override void Dispose(bool item)
	{
		if (item && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(item);
	}
	#endregion dispose

	#region designer
	private void InitializeComponent()
	{
		this.transferPanel = new ItemTransferPanel();
		this.captionLabel = new Label();
		this.SuspendLayout();
		// cancelButton
		this.cancelButton.Location = new Point(436, 350);
		this.cancelButton.TabIndex = 4;
		// okButton
		this.okButton.Location = new Point(8, 350);
		this.okButton.TabIndex = 3;
		// divider
		this.divider.Location = new Point(4, 342);
		this.divider.Size = new Size(516, 2);
		this.divider.TabIndex = 2;
		// transferPanel
		this.transferPanel.SetData(null);
		this.transferPanel.Location = new Point(0, 32);
		this.transferPanel.Name = EmbeddedStrings.LookupString( -896149984 );
		this.transferPanel.Size = new Size(520, 308);
		this.transferPanel.TabIndex = 1;
		// captionLabel
		this.captionLabel.Location = new Point(8, 8);
		this.captionLabel.Name = EmbeddedStrings.LookupString( -896227942 );
		this.captionLabel.Size = new Size(512, 24);
		this.captionLabel.TabIndex = 0;
		this.captionLabel.Text = EmbeddedStrings.LookupString( -896150014 );
		this.captionLabel.TextAlign = ContentAlignment.MiddleLeft;
		// form
		this.AutoScaleDimensions = new SizeF(6F, 12F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(524, 386);
		this.Controls.Add(this.transferPanel);
		this.Controls.Add(this.captionLabel);
		this.Name = EmbeddedStrings.LookupString( -896149823 );
		this.Text = EmbeddedStrings.LookupString( -896149853 );
		this.Controls.SetChildIndex(this.captionLabel, 0);
		this.Controls.SetChildIndex(this.transferPanel, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.ResumeLayout(false);
	}
	#endregion designer
}
