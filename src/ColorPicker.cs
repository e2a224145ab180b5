using System.Windows.Forms;

public class ColorPicker : UserControl
{
}
