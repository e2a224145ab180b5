using System.Windows.Forms;

internal class DetailGridControl : UserControl
{
}
