/*
 * A dialog on OkCancelDialog that only lays out three buttons and wires no handlers.
 */
using System.Windows.Forms;

public sealed partial class ButtonDialog : OkCancelDialog {
	public ButtonDialog() {
		this.InitializeComponent();
	}
}
