using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;

public sealed class ImageComboBox : System.Windows.Forms.ComboBox
{
	private IContainer	        components;
	private ImageList	        imageList;
	private bool		        empty;
	private bool		        prefix;

	public ImageComboBox()
	{
		this.InitializeComponent();

		// The list is owner drawn at a fixed height, so every item, including the edit area, comes
		// through OwnerDrawList.
		this.DropDownStyle  = ComboBoxStyle.DropDownList;
		this.DrawMode	    = DrawMode.OwnerDrawFixed;
		// With empty false the indent is skipped in the edit box, so only dropdown rows are
		// indented; prefix false draws no icons.
		this.empty	        = false;
		this.prefix	        = true;

		this.DrawItem	   += new DrawItemEventHandler(this.callUpdate);
	} //ctor

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) { components.Dispose(); }
        base.Dispose(disposing);
    }

    #region "init"
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();

		this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
		this.imageList.ImageSize = new System.Drawing.Size(16, 16);
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.ResumeLayout(false);
	}
	#endregion

    #region "properties"
    /// <summary>
    /// The getter and setter swap the image list as a whole; a list set from outside is not added
    /// to components and is not disposed with this control.
    /// </summary>
    internal System.Windows.Forms.ImageList GetImageList() => this.imageList;

	internal void SetImageList(System.Windows.Forms.ImageList value)
	{
		this.imageList = value;
	}
	#endregion

    #region METHODS
    // draw the item, passing any exception on to the caller
    private void callUpdate(object sender, System.Windows.Forms.DrawItemEventArgs e)
	{
		try
		{
			this.OwnerDrawList(sender, e);
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}//callUpdate

    //****************************************************************************
    // OwnerDrawList()
    // A routine to draw the items of the combo box, each with an optional image
    // from the image list followed by its text
    //****************************************************************************
    private void OwnerDrawList(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
        if (this.Items.Count == 0)
        {
            return;
        }
        // A negative index is raised when there is no selected item to draw in the edit area.
        if (e.Index < 0)
        {
            return;
        }

        //Draws the background of the DropDownList according to the color/style set in the DrawItemEventArgs.
        e.DrawBackground();

        //Create a new Brush in the foreground colour of the item.
        System.Drawing.Brush myBrush = new System.Drawing.SolidBrush(e.ForeColor);

        //Determine the size of the image to draw.
        int imageHeight	= 0;
        int imageWidth	= 0;

        //Find the size of the image to display in the list
        ImageItem item = null;

        int xOffset         = 2;
        int imageIndex      = -1;
        string text         = string.Empty;
        string imageKey     = string.Empty;

        bool success	    = true;

        if (this.Items.Count > e.Index)
        {
            item = (ImageItem)this.Items[e.Index];
            text = item.GetText();

            imageIndex = item.GetImageIndex();
            imageKey = item.GetImageKey();

            // A valid index wins over a key; a key is only used when the index is out of range,
            // and the chosen image is stored on the item.
            if (0 <= imageIndex && imageIndex < this.imageList.Images.Count)
            {
                item.SetImage(this.imageList.Images[imageIndex]);
            }
            else if (imageKey != null && 0 < imageKey.Length && this.imageList.Images.ContainsKey(imageKey))
            {
                item.SetImage(this.imageList.Images[imageKey]);
            }

            if (this.empty == true)
            {
                xOffset += item.GetIndentWidth(); // indent the text
            }
            else if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
            {
                xOffset += item.GetIndentWidth(); // indent the text
            }

            if (item.GetImage() == null)
            {
                success = false;
            }
            else
            {
                imageHeight = item.GetImage().Height;
                imageWidth = item.GetImage().Width;
            }

        }
        else
        {	//empty
            success = false;
        }

        if (this.prefix)
        {
            if (success)
            {
                Image img = null;
                // The image is only drawn when exactly one of index and key is given; an item with
                // both still reserves the image width for the text.
                if (-1 != imageIndex && string.Empty == imageKey && 0 <= imageIndex && imageIndex < this.imageList.Images.Count)
                {
                    img = this.imageList.Images[imageIndex];
                }

                if (-1 == imageIndex && string.Empty != imageKey)
                {
                    img = this.imageList.Images[imageKey];
                }

                if (img != null)
                {
                    // Centers the image vertically, e.g. ItemHeight 20 and image 16 gives an
                    // offset of 2; the division is integer.
                    float imageTop = (ItemHeight - imageHeight) / 2;

                    e.Graphics.DrawImage(img, e.Bounds.X + xOffset, e.Bounds.Y + imageTop);
                }
            }
        }
        else
        {
            // Without a prefix the text starts right after the indent.
            imageWidth = 0; // make no indent
        }

        float textTop = (ItemHeight - this.Font.Height) / 2;

        e.Graphics.DrawString(text, this.Font, myBrush, e.Bounds.X + xOffset + imageWidth, e.Bounds.Y + textTop);

        myBrush.Dispose();
        e.DrawFocusRectangle();//Draws the focus rectangle around the bounds of the item if the property is set appropriately

    }//OwnerDrawList
    #endregion
}
