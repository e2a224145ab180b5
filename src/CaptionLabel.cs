using System.Windows.Forms;

internal class CaptionLabel : Label
{
}
