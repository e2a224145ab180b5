/*
 * A form that hides itself instead of closing when the user closes it. Closing works normally only
 * after a caller passes true to SetAllowClose.
 */
using System.Windows.Forms;
using System.ComponentModel;

public class HideOnCloseForm : StatusBarForm2
{
    
    private bool allowClose;
    private IContainer components;


    public HideOnCloseForm() 
        : base()
    {
        this.InitializeComponent();
        this.ShowInTaskbar = false;

        this.FormClosing += HandleFormClosing;
        this.allowClose = false;
    }

    #region "Event Handlers"

        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // Once allowClose is true, every close goes ahead, so set it before calling Close to
            // really close the form.
            if (this.allowClose) return;

            // Only user closes become a hide. Closes from Application.Exit, Windows shutdown or an
            // owning form still close it.
            if (e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
                Hide();
            }
        }
        
    #endregion

    #region "Methods"

        public bool GetAllowClose() { return this.allowClose; }
        public void SetAllowClose(bool value) { this.allowClose = value; }
    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components is object) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Text = EmbeddedStrings.LookupString(-896150743);
    }
}
