/*
 * Paints a one-pixel dim gray frame around a picture box after the normal image painting, so the
 * frame is drawn on top of the image.
 */
using System.Windows.Forms;
using System.Drawing;

  /// <summary>
  /// PictureBoxの罫線付きバージョン
  /// </summary>
  sealed class BorderedPictureBox : PictureBox
  {
  private System.ComponentModel.IContainer components;

  public BorderedPictureBox()
  {
    this.InitializeComponent();
  }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
          if( disposing && ( components != null ) )
          {
              components.Dispose();
          }
          base.Dispose( disposing );
      }

  private void InitializeComponent()
  {
          this.components = new System.ComponentModel.Container();
  }

  protected override void OnPaint( PaintEventArgs e )
  {
    base.OnPaint( e );

     /****
      * 罫線を描く
      */
    Pen pen          = Pens.DimGray;
    // DrawRectangle reaches one pixel past the given width and height, so a 100×50 control gets a
    // frame from (0,0) to (99,49), its last visible pixels.
    Rectangle rect   = new Rectangle( 0, 0, 
                                      this.Width - 1,
                                      this.Height - 1 );

    e.Graphics.DrawRectangle( pen, rect );
  }
  }
