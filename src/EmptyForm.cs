/*
 * Builds a blank WinForms form with font-based autoscaling, a component container and a looked-up
 * title.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/////////////////////////////////////////////////////////////////////////////

public sealed class EmptyForm : Form
{
    private System.ComponentModel.IContainer components;

    public EmptyForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Releases the container only on explicit disposal, then lets the base form clean up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null){
            components.Dispose ();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = EmbeddedStrings.LookupString(-896143376);
    }
}
