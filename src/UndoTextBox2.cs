using System.Windows.Forms;

internal class UndoTextBox2 : TextBox
{
}
