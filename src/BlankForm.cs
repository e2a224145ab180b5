/// <summary>
/// An otherwise empty StatusBarForm2 that sets a 615 by 483 client size, font-based scaling and its
/// own title.
/// </summary>
public sealed class BlankForm : StatusBarForm2
{
	private System.ComponentModel.IContainer components;

	public BlankForm()
	{
		InitializeComponent();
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
		this.SuspendLayout();
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(615, 483);
		this.Name = "匯入匯出設定";
		this.Text = "匯入匯出設定";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
