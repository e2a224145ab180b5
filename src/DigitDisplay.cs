using System.Windows.Forms;

internal class DigitDisplay : UserControl
{
}
