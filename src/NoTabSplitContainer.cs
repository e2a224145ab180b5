using System;
using System.Windows.Forms;

/// <summary>
/// A SplitContainer implementation which doesn't care about the TabStop property.
/// </summary>
internal sealed class NoTabSplitContainer : SplitContainer
{
    #region ** Instance Management ***********************************

    /// <summary>
    /// TabStop starts false, so tabbing through the form skips the container itself.
    /// </summary>
    public NoTabSplitContainer()
    {
        // Specify no default tab stop.
        this.TabStop = false;

        // Add event handler.
        this.TabStopChanged += new EventHandler(NoTabSplitContainer_TabStopChanged);
    }
    #endregion ** Instance Management *******************************

    #region ** Custom code here ... ************************************
    /// <summary>
    /// This handler does nothing. Setting TabStop to true later still takes effect and stays that
    /// way.
    /// </summary>
    private void NoTabSplitContainer_TabStopChanged(object sender, System.EventArgs e)
    {
        // So you don't care.
    }
    #endregion ** Custom code here ... **********************************
} // *** end class ***
