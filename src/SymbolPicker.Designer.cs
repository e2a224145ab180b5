using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class SymbolPicker : UserControl
{
    private IContainer components;
    private RadioButton symbolButton0;
    private Panel borderPanel;
    private Panel innerPanel;
    private RadioButton symbolButton11;
    private RadioButton symbolButton10;
    private RadioButton symbolButton9;
    private RadioButton symbolButton8;
    private RadioButton symbolButton7;
    private RadioButton symbolButton6;
    private RadioButton symbolButton5;
    private RadioButton symbolButton4;
    private RadioButton symbolButton3;
    private RadioButton symbolButton2;
    private RadioButton symbolButton1;
    private RadioButton[] symbolButtons;

    public SymbolPicker()
    {
        InitializeComponent();
        borderPanel.Padding = new Padding(1);
        borderPanel.Dock = DockStyle.Fill;
        innerPanel.Dock = DockStyle.Fill;
        InitializeSymbols();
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
        symbolButton0 = new RadioButton();
        borderPanel = new Panel();
        innerPanel = new Panel();
        symbolButton11 = new RadioButton();
        symbolButton10 = new RadioButton();
        symbolButton9 = new RadioButton();
        symbolButton8 = new RadioButton();
        symbolButton7 = new RadioButton();
        symbolButton6 = new RadioButton();
        symbolButton5 = new RadioButton();
        symbolButton4 = new RadioButton();
        symbolButton3 = new RadioButton();
        symbolButton2 = new RadioButton();
        symbolButton1 = new RadioButton();
        borderPanel.SuspendLayout();
        innerPanel.SuspendLayout();
        SuspendLayout();
        //
        // symbolButton0
        //
        symbolButton0.Location = new Point(12, 8);
        symbolButton0.Name = EmbeddedStrings.LookupString(-896164326);
        symbolButton0.Size = new Size(40, 28);
        symbolButton0.TabIndex = 0;
        symbolButton0.TabStop = true;
        symbolButton0.UseVisualStyleBackColor = true;
        //
        // borderPanel
        //
        borderPanel.BackColor = Color.Silver;
        borderPanel.Controls.Add(innerPanel);
        borderPanel.Location = new Point(0, 0);
        borderPanel.Name = EmbeddedStrings.LookupString(-896164341);
        borderPanel.Size = new Size(300, 80);
        borderPanel.TabIndex = 0;
        //
        // innerPanel
        //
        innerPanel.BackColor = Color.White;
        innerPanel.Controls.Add(symbolButton11);
        innerPanel.Controls.Add(symbolButton10);
        innerPanel.Controls.Add(symbolButton9);
        innerPanel.Controls.Add(symbolButton8);
        innerPanel.Controls.Add(symbolButton7);
        innerPanel.Controls.Add(symbolButton6);
        innerPanel.Controls.Add(symbolButton5);
        innerPanel.Controls.Add(symbolButton4);
        innerPanel.Controls.Add(symbolButton3);
        innerPanel.Controls.Add(symbolButton2);
        innerPanel.Controls.Add(symbolButton1);
        innerPanel.Controls.Add(symbolButton0);
        innerPanel.Location = new Point(4, 4);
        innerPanel.Name = EmbeddedStrings.LookupString(-896164108);
        innerPanel.Size = new Size(292, 72);
        innerPanel.TabIndex = 0;
        //
        // symbolButton11
        //
        symbolButton11.Location = new Point(252, 40);
        symbolButton11.Name = EmbeddedStrings.LookupString(-896164122);
        symbolButton11.Size = new Size(40, 28);
        symbolButton11.TabIndex = 11;
        symbolButton11.TabStop = true;
        symbolButton11.UseVisualStyleBackColor = true;
        //
        // symbolButton10
        //
        symbolButton10.Location = new Point(204, 40);
        symbolButton10.Name = EmbeddedStrings.LookupString(-896164138);
        symbolButton10.Size = new Size(40, 28);
        symbolButton10.TabIndex = 10;
        symbolButton10.TabStop = true;
        symbolButton10.UseVisualStyleBackColor = true;
        //
        // symbolButton9
        //
        symbolButton9.Location = new Point(156, 40);
        symbolButton9.Name = EmbeddedStrings.LookupString(-896164154);
        symbolButton9.Size = new Size(40, 28);
        symbolButton9.TabIndex = 9;
        symbolButton9.TabStop = true;
        symbolButton9.UseVisualStyleBackColor = true;
        //
        // symbolButton8
        //
        symbolButton8.Location = new Point(108, 40);
        symbolButton8.Name = EmbeddedStrings.LookupString(-896164170);
        symbolButton8.Size = new Size(40, 28);
        symbolButton8.TabIndex = 8;
        symbolButton8.TabStop = true;
        symbolButton8.UseVisualStyleBackColor = true;
        //
        // symbolButton7
        //
        symbolButton7.Location = new Point(60, 40);
        symbolButton7.Name = EmbeddedStrings.LookupString(-896164185);
        symbolButton7.Size = new Size(40, 28);
        symbolButton7.TabIndex = 7;
        symbolButton7.TabStop = true;
        symbolButton7.UseVisualStyleBackColor = true;
        //
        // symbolButton6
        //
        symbolButton6.Location = new Point(12, 40);
        symbolButton6.Name = EmbeddedStrings.LookupString(-896164208);
        symbolButton6.Size = new Size(40, 28);
        symbolButton6.TabIndex = 6;
        symbolButton6.TabStop = true;
        symbolButton6.UseVisualStyleBackColor = true;
        //
        // symbolButton5
        //
        symbolButton5.Location = new Point(252, 8);
        symbolButton5.Name = EmbeddedStrings.LookupString(-896164223);
        symbolButton5.Size = new Size(40, 28);
        symbolButton5.TabIndex = 5;
        symbolButton5.TabStop = true;
        symbolButton5.UseVisualStyleBackColor = true;
        //
        // symbolButton4
        //
        symbolButton4.Location = new Point(204, 8);
        symbolButton4.Name = EmbeddedStrings.LookupString(-896163982);
        symbolButton4.Size = new Size(40, 28);
        symbolButton4.TabIndex = 4;
        symbolButton4.TabStop = true;
        symbolButton4.UseVisualStyleBackColor = true;
        //
        // symbolButton3
        //
        symbolButton3.Location = new Point(156, 8);
        symbolButton3.Name = EmbeddedStrings.LookupString(-896163997);
        symbolButton3.Size = new Size(40, 28);
        symbolButton3.TabIndex = 3;
        symbolButton3.TabStop = true;
        symbolButton3.UseVisualStyleBackColor = true;
        //
        // symbolButton2
        //
        symbolButton2.Location = new Point(108, 8);
        symbolButton2.Name = EmbeddedStrings.LookupString(-896163988);
        symbolButton2.Size = new Size(40, 28);
        symbolButton2.TabIndex = 2;
        symbolButton2.TabStop = true;
        symbolButton2.UseVisualStyleBackColor = true;
        //
        // symbolButton1
        //
        symbolButton1.Location = new Point(60, 8);
        symbolButton1.Name = EmbeddedStrings.LookupString(-896164003);
        symbolButton1.Size = new Size(40, 28);
        symbolButton1.TabIndex = 1;
        symbolButton1.TabStop = true;
        symbolButton1.UseVisualStyleBackColor = true;
        //
        // SymbolPicker
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(borderPanel);
        Name = EmbeddedStrings.LookupString(-896164018);
        Size = new Size(303, 84);
        borderPanel.ResumeLayout(false);
        innerPanel.ResumeLayout(false);
        ResumeLayout(false);
    }

    private void InitializeSymbols()
    {
        symbolButtons = new RadioButton[]{ symbolButton0, symbolButton1, symbolButton2, symbolButton3, symbolButton4, symbolButton5, symbolButton6, symbolButton7, symbolButton8, symbolButton9, symbolButton10, symbolButton11 };
        IconSetComponent iconSet = new IconSetComponent();
        for (int index = 0; index < symbolButtons.Length; index++)
        {
            symbolButtons[index].Image = iconSet.GetListedImage(index);
        }
        iconSet.Dispose();
        iconSet = null;
        symbolButtons[0].Checked = true;
    }

    internal int GetSelectedIndex()
    {
        int selected = -1;
        for (int index = 0; index < symbolButtons.Length; index++)
        {
            if (symbolButtons[index].Checked)
            {
                selected = index;
                break;
            }
        }
        return selected;
    }

    internal void SetSelectedIndex(int selectedIndex)
    {
        int index = selectedIndex;
        symbolButtons[index].Checked = true;
    }
}
