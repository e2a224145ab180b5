using System.Windows.Forms;

internal class HeaderPanel : Panel
{
}
