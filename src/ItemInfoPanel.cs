using System.Windows.Forms;

internal class ItemInfoPanel : UserControl
{
}
