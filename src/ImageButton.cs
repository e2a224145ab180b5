using System.Windows.Forms;

internal class ImageButton : Button
{
}
