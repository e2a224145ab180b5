using System.Windows.Forms;

internal class DateRangePicker : UserControl
{
}
