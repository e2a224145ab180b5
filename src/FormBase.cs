using System.Windows.Forms;

/// <summary>
/// Plain base form of the program's pop-up menu window.
/// </summary>
public class FormBase : Form
{
}
