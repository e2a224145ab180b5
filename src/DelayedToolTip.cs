/*
 * A ToolTip whose timing is fixed at construction: it appears after half a second, stays five
 * seconds, and reappears after 100 milliseconds when the pointer moves to another control.
 */
using System.ComponentModel;
using System.Windows.Forms;


public sealed class DelayedToolTip : ToolTip
{
    private System.ComponentModel.IContainer components;

    public DelayedToolTip()
    {
        InitializeComponent();
    }

    #region Dispose
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }
    #endregion

    #region Initialization

    private void InitializeComponent()
    {
        AutoPopDelay = 5000;
        InitialDelay = 500;
        ReshowDelay = 100;
    }

    #endregion
}
