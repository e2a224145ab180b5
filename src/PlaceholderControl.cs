/*
 * An empty user control. Its setup only sets font-based auto-scaling and a name, and it adds no
 * child controls or behaviour.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed class PlaceholderControl : UserControl
{
	private IContainer components;
	public PlaceholderControl()
	{

		//This call is required by the designer.
		InitializeComponent();

	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		this.SuspendLayout();
		// 
		// EmptyForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Name = "EmptyForm";
		this.ResumeLayout(false);
	}
}
