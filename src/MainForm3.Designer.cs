using System;

public sealed class MainForm3 : HideOnCloseForm
{
    private System.ComponentModel.IContainer components;
    private CalendarView monthCalendar1;

    public MainForm3()
    {
        this.InitializeComponent();
        this.monthCalendar1.Dock = System.Windows.Forms.DockStyle.Fill;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.monthCalendar1 = new CalendarView();
        this.SuspendLayout();
        // 
        // monthCalendar1
        // 
        this.monthCalendar1.SetBodyColor(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185))))));
        this.monthCalendar1.SetHeaderColor(System.Drawing.Color.Silver);
        this.monthCalendar1.SetImageList(null);
        this.monthCalendar1.SetSelectionAllowed(false);
        this.monthCalendar1.Location = new System.Drawing.Point(4, 8);
        this.monthCalendar1.SetMonth(12);
        this.monthCalendar1.Name = "monthCalendar1";
        this.monthCalendar1.SetHighlightEnabled(true);
        this.monthCalendar1.SetDate(new System.DateTime(2011, 12, 19, 0, 0, 0, 0));
        this.monthCalendar1.Size = new System.Drawing.Size(276, 228);
        this.monthCalendar1.TabIndex = 5;
        this.monthCalendar1.SetYear(2011);
        // 
        // PapoDeBrega
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(592, 416);
        this.Controls.Add(this.monthCalendar1);
        this.Name = "PapoDeBrega";
        this.Text = "PapoDeBrega";
        this.Controls.SetChildIndex(this.monthCalendar1, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
