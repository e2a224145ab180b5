using System.Windows.Forms;

internal class BorderPanel : Panel
{
}
