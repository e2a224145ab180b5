using System.Windows.Forms;

internal class ReportFilterPanel : UserControl
{
}
