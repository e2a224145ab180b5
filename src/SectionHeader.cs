/*
 * Title bar control in which pnl1 fills the control and holds a title label, one-pixel left and
 * right border panels and a bottom SeparatorLine. The constructor fixes the height at 24, applies
 * slate-gray and white colours and hides all three borders. Each getter/setter pair stores a field
 * and toggles the visibility of the matching child.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// セクション見出し
/// </summary>
internal sealed class SectionHeader : UserControl
{
    /// <summary>
    /// Matches the 24-pixel design height of pnl1.
    /// </summary>
    private static readonly int ItemHeaderHeight = 24;

    private string title;
    private bool leftBorder;
    private bool rightBorder;
    private bool bottomLine;
    private Image itemImage;

    private IContainer components;
    private Panel pnl1;
    private Panel pnlR;
    private Label lblTitle;
    private Panel pnlL;
    private SeparatorLine lineBottom;

    public SectionHeader()
        : base()
    {
        this.InitializeComponent();

        this.Height = ItemHeaderHeight;
        // Filling makes pnl1 cover the whole control, so pnl1's background image, not the
        // control's own, is what shows.
        this.pnl1.Dock = DockStyle.Fill;

        this.BackColor = Color.SlateGray;
        this.ForeColor = Color.White;
        this.pnl1.BackgroundImageLayout = ImageLayout.Stretch;

        // Transparent so that pnl1's stretched background image shows behind the title.
        this.lblTitle.BackColor = Color.Transparent;
        this.LeftBorderVisible( false );
        this.RightBorderVisible( false );
        this.BottomLineVisible( false );

        this.TabStop = false;
    }

    /// <summary>
    /// 見出し
    /// </summary>
    public string Caption()
    {
        return this.title;
    }
    /// <summary>
    /// 見出し
    /// </summary>
    public void Caption( string value )
    {
        this.title = value;
        this.lblTitle.Text = this.title;
    }

    /// <summary>
    /// 左枠線
    /// </summary>
    public bool LeftBorderVisible()
    {
        return this.leftBorder;
    }
    /// <summary>
    /// 左枠線
    /// </summary>
    public void LeftBorderVisible( bool value )
    {
        this.leftBorder = value;
        this.pnlL.Visible = this.leftBorder;
    }

    /// <summary>
    /// 右枠線
    /// </summary>
    public bool RightBorderVisible()
    {
        return this.rightBorder;
    }
    /// <summary>
    /// 右枠線
    /// </summary>
    public void RightBorderVisible( bool value )
    {
        this.rightBorder = value;
        this.pnlR.Visible = this.rightBorder;
    }

    /// <summary>
    /// 下線
    /// </summary>
    public bool BottomLineVisible()
    {
        return this.bottomLine;
    }
    /// <summary>
    /// 下線
    /// </summary>
    public void BottomLineVisible( bool value )
    {
        this.bottomLine = value;
        this.lineBottom.Visible = this.bottomLine;
    }

    /// <summary>
    /// イメージ
    /// </summary>
    public new Image BackgroundImage()
    {
        // These methods hide the inherited BackgroundImage member and work on pnl1. The getter
        // re-reads pnl1, so it returns the image loaded from resources until another one is set.
        this.itemImage = this.pnl1.BackgroundImage;
        return this.itemImage;
    }
    /// <summary>
    /// イメージ
    /// </summary>
    public new void BackgroundImage( Image value )
    {
        this.itemImage = value;
        this.pnl1.BackgroundImage = this.itemImage;
    }

    protected override void Dispose( bool disposing )
    {
        if( disposing && ( this.components != null ) )
        {
            this.components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// ＩＣｏｎｔａｉｎｅｒなど、コンポーネント設計コード
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SectionHeader ) );
        this.pnl1 = new System.Windows.Forms.Panel();
        this.lblTitle = new System.Windows.Forms.Label();
        this.pnlR = new System.Windows.Forms.Panel();
        this.pnlL = new System.Windows.Forms.Panel();
        this.lineBottom = new SeparatorLine();
        this.pnl1.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnl1
        // 
        this.pnl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "pnl1.BackgroundImage" )));
        this.pnl1.Controls.Add( this.lblTitle );
        this.pnl1.Controls.Add( this.pnlR );
        this.pnl1.Controls.Add( this.pnlL );
        this.pnl1.Controls.Add( this.lineBottom );
        this.pnl1.Location = new System.Drawing.Point( 4, 12 );
        this.pnl1.Name = "pnl1";
        this.pnl1.Size = new System.Drawing.Size( 132, 24 );
        this.pnl1.TabIndex = 0;
        // 
        // lblTitle
        // 
        this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblTitle.Location = new System.Drawing.Point( 1, 0 );
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Padding = new System.Windows.Forms.Padding( 3, 0, 0, 0 );
        this.lblTitle.Size = new System.Drawing.Size( 130, 22 );
        this.lblTitle.TabIndex = 1;
        this.lblTitle.Text = "title";
        this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pnlR
        // 
        this.pnlR.BackColor = System.Drawing.Color.DarkGray;
        this.pnlR.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnlR.Location = new System.Drawing.Point( 131, 0 );
        this.pnlR.Name = "pnlR";
        this.pnlR.Size = new System.Drawing.Size( 1, 22 );
        this.pnlR.TabIndex = 2;
        // 
        // pnlL
        // 
        this.pnlL.BackColor = System.Drawing.Color.DarkGray;
        this.pnlL.Dock = System.Windows.Forms.DockStyle.Left;
        this.pnlL.Location = new System.Drawing.Point( 0, 0 );
        this.pnlL.Name = "pnlL";
        this.pnlL.Size = new System.Drawing.Size( 1, 22 );
        this.pnlL.TabIndex = 0;
        // 
        // lineBottom
        // 
        this.lineBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.lineBottom.Location = new System.Drawing.Point( 0, 22 );
        this.lineBottom.Name = "lineBottom";
        this.lineBottom.Size = new System.Drawing.Size( 132, 2 );
        this.lineBottom.TabIndex = 3;
        this.lineBottom.TabStop = false;
        // 
        // SectionHeader
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add( this.pnl1 );
        this.Name = "HeaderItem";
        this.pnl1.ResumeLayout( false );
        this.ResumeLayout( false );

    }
}
