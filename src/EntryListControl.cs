using System.Windows.Forms;

internal class EntryListControl : UserControl
{
}
