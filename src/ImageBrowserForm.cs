using System.Windows.Forms;

internal class ImageBrowserForm : UserControl
{
}
