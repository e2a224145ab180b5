/*
 * Draws a two-pixel horizontal rule, a dark-gray line over a white line, each made from a
 * one-pixel panel docked to the top. The control pins its height at 2 whatever size it is given.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public sealed class SeparatorLine : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel darkLinePanel;
    private System.Windows.Forms.Panel lightLinePanel;

    public SeparatorLine()
    {
        InitializeComponent();

        darkLinePanel.Height = 1;
        lightLinePanel.Height = 1;

        darkLinePanel.BackColor = System.Drawing.Color.DarkGray;
        lightLinePanel.BackColor = System.Drawing.Color.White;

        this.Height = 2;
        this.TabStop = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing == true && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        darkLinePanel = new System.Windows.Forms.Panel();
        lightLinePanel = new System.Windows.Forms.Panel();
        this.SuspendLayout();


        darkLinePanel.Dock = System.Windows.Forms.DockStyle.Top;
        darkLinePanel.Location = new System.Drawing.Point(0, 0);
        darkLinePanel.Name = EmbeddedStrings.LookupString(-896253491);
        darkLinePanel.Size = new System.Drawing.Size(150, 8);
        darkLinePanel.TabIndex = 0;
        lightLinePanel.Dock = System.Windows.Forms.DockStyle.Top;
        lightLinePanel.Location = new System.Drawing.Point(0, 8);
        lightLinePanel.Name = EmbeddedStrings.LookupString(-896253512);
        lightLinePanel.Size = new System.Drawing.Size(150, 8);
        lightLinePanel.TabIndex = 1;


        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(lightLinePanel);
        this.Controls.Add(darkLinePanel);
        this.Name = EmbeddedStrings.LookupString(-896253525);
        this.Resize += new EventHandler(SeparatorLine_Resize);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Undoes any height change, for example from docking; once the height is already 2, setting it
    /// again changes nothing, so this handler does not recurse.
    /// </summary>
    private void SeparatorLine_Resize(object sender, System.EventArgs e)
    {
        this.Height = 2;
    }
}
