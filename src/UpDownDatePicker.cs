/*
 * Date picker that sets a year-month-day custom format, up-down buttons and disabled IME in its
 * constructor.
 */
using System.Windows.Forms;

/// <summary>
/// IMEを無効にしたアップダウン式の日付ピッカー
/// </summary>
public sealed class UpDownDatePicker : System.Windows.Forms.DateTimePicker
{
    private System.ComponentModel.IContainer components;

    public UpDownDatePicker()
        : base()
    {
        this.InitializeComponent();
        
        // These properties can be overwritten after construction, as ReportOptionsDialog does with
        // its own CustomFormat.
        this.CustomFormat = "yyyy年MM月dd日";
        this.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.ShowUpDown = true;
        this.ImeMode = System.Windows.Forms.ImeMode.Disable;
    }

    protected override void Dispose( bool disposing )
    {
        if( disposing && ( this.components != null ) )
        {
            this.components.Dispose();
        }
        base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
}
