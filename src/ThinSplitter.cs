using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>
/// This class represents a thin splitter.
/// </summary>
public sealed class ThinSplitter
	: Splitter
{
	// Required designer variable.
	private System.ComponentModel.Container components = null;

	#region ** Instance Management ***********************************

	public ThinSplitter()
	{
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();
		
		// The same colour 206, 212, 223 also appears in the DefaultValue attribute on BackColor.
		// Keep both in step so the designer treats this colour as the default and does not write
		// it out.
		Color gray = Color.FromArgb(206, 212, 223);
        // Set the default value for backcolor.
        BackColor = gray;
        
        // Initialize the width and height.
        this.Width = 3;
        this.Height = 3;
        
        // Add the event handlers.
        this.DockChanged += new EventHandler(ThinSplitter_DockChanged);
        // Both handlers set the thickness back to three pixels after any dock or size change. This
        // keeps the splitter thin along its narrow axis whatever layout does.
        this.SizeChanged += new EventHandler(ThinSplitter_SizeChanged);
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		
		base.Dispose(disposing);
	}
	 
	#region Component Designer generated code
	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
	}
	#endregion

	#endregion ** Instance Management ********************************

	#region ** Custom code here ... **********************************

    /// <summary>
    /// Sets the three-pixel size again once the control is created, as well as in the constructor.
    /// </summary>
    protected override void OnCreateControl()
    {
        // Call the base function first.
        base.OnCreateControl();

        // Now set the width and height.
        this.Width = 3;
        this.Height = 3;
    }

    private void ThinSplitter_DockChanged(object sender, System.EventArgs e)
    {
        // Set the width or height.
        this.Width_Height();
    }

    private void ThinSplitter_SizeChanged(object sender, System.EventArgs e)
    {
           // Set the width or height.
           this.Width_Height();      
    }

    #region Properties ...
    // Decide on the backcolor.
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "206, 212, 223")]
    public override System.Drawing.Color BackColor
    {
        // This override exists only to carry the DefaultValue attribute. Getting and setting go
        // straight to the base property.
        get
        {
            return base.BackColor;
        }
        set
        {
            base.BackColor = value;
        }
    }
	#endregion Properties ...

    #region Private utilities ...
    
    /// <summary>
    /// Only the axis across the dock direction is forced to three pixels. With Fill or None neither
    /// size is touched. Setting Width or Height raises SizeChanged again. On that second pass the
    /// value is already three, so the handler does not keep recursing.
    /// </summary>
    private void Width_Height()
    {
        if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
        {
            this.Width = 3;
        }

        if (this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom)
        {
            this.Height = 3;
        }
    }
    #endregion Private utilities ...

	#endregion ** Custom code here ... ********************************
} // *** end class ***
