/*
 * Shows a borderless floating panel whose outer few pixels act as a frame. The form paints a
 * one-pixel border, and in the margin around bodyPanel it maps the pointer to an edge code. That
 * code sets a sizing cursor and, on a left press, is sent to the window as a message. Inside,
 * bodyPanel stacks a draggable header, a spacer and a fill-docked content control; the header
 * paints an optional icon and a title cut to fit beside the close label. Closing by the user only
 * hides the form, and SetBaseColor and SetBorderColor derive all panel shades.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

internal sealed class FloatingPanelForm : DataBoundForm
{
	// label
	private Point labelMousePoint;
	/// <summary>
	/// Close label's unpressed location, restored when the press ends or the pointer leaves the
	/// label.
	/// </summary>
	private Point labelLocation;
	/// <summary>
	/// True while the left button is held on the close label and the pointer is within its bounds;
	/// only then does a release close the form.
	/// </summary>
	private bool closePressed;
	//frame
	private bool dragging;
	/// <summary>
	/// Last pointer position in screen coordinates; each header move shifts the form by the
	/// difference and then updates it.
	/// </summary>
	private Point dragStartPoint;
	private bool borderDrawn;
	//titlebar
	private Color borderColor;
	private Color accentColor;
	private Color baseColor;
	/// <summary>
	/// Docked to fill bodyPanel; LayoutPanels creates a placeholder Control when none is set, so
	/// the color setters have something to paint.
	/// </summary>
	private Control contentControl;
	private string headerText;
	private ContextMenuStrip headerContextMenu;
	private DocumentModel hostContext;
	private bool headerVisible;
	private Image headerIcon;
	private IContainer components;
	private Panel bodyPanel;
	private Panel headerPanel;
	private ContextMenuStrip panelMenu;
	private ToolStripMenuItem topMenuItem;
	private ToolStripSeparator menuSeparator;
	private ToolStripMenuItem bottomMenuItem;
	private Label closeLabel;
	private Panel headerSpacer;

	//line
	private int edgeWidth = 5;
	/// <summary>
	/// Width of the hit-test band at each edge; it equals BorderWidth plus BodyMargin, so the whole
	/// margin around bodyPanel works as a resize handle.
	/// </summary>
	private static readonly int EdgeWidth = 5;
	public FloatingPanelForm()
	{
		InitializeComponent();
		Text = EmbeddedStrings.LookupString( -896247202 );
		// Manual placement means the caller sets Location before showing.
		StartPosition = FormStartPosition.Manual;
		ShowInTaskbar = false;
		ShowIcon = false;
		// With 5-pixel margins on each side, the 100x34 minimum still leaves bodyPanel 90x24.
		MinimumSize = new Size( 100, 34 );
		//label
		headerPanel.BackColor = Color.Transparent;
		headerSpacer.BackColor = Color.Transparent;
		headerPanel.MouseDown += new MouseEventHandler( OnHeaderMouseDown );
		headerPanel.MouseUp += new MouseEventHandler( OnHeaderMouseUp );
		headerPanel.MouseMove += new MouseEventHandler( OnHeaderMouseMove );
		closeLabel.MouseEnter += new EventHandler( OnCloseLabelEnter );
		closeLabel.MouseLeave += new EventHandler( OnCloseLabelLeave );
		closeLabel.MouseDown += new MouseEventHandler( OnCloseLabelMouseDown );
		closeLabel.MouseUp += new MouseEventHandler( OnCloseLabelMouseUp );
		closeLabel.MouseMove += new MouseEventHandler( OnCloseLabelMouseMove );
		//panel
		Load += new EventHandler( OnFormLoad );
		MouseDown += new MouseEventHandler( OnFormMouseDown );
		MouseMove += new MouseEventHandler( OnFormMouseMove );
		Resize += new EventHandler( OnFormResize );
		Paint += new PaintEventHandler( OnFormPaint );
		FormClosing += new FormClosingEventHandler( OnFormClosing );
		Shown += new EventHandler( OnFormShown );

		bodyPanel.MouseMove += new MouseEventHandler( OnContentMouseMove );
		headerPanel.Paint += new PaintEventHandler( OnHeaderPaint );

		// Must follow InitializeComponent, which creates the panels it positions.
		LayoutPanels();
		this.borderDrawn = true;
		this.headerVisible = true;
	}
	#region paint
	private static readonly int BodyMargin = 4;
	private static readonly int BorderWidth = 1;
	private static readonly int HeaderPadding = 4;
	private static readonly Color HeaderTextColor = Color.FromArgb(96, 96, 96);
	private static readonly Color CloseLabelColor = Color.FromArgb(128, 128, 128);
	private static readonly Color CloseLabelHotColor = Color.FromArgb(0, 0, 0);
	private void OnFormPaint(Object sender, PaintEventArgs e)
	{
		this.DrawBorder(e.Graphics);
	}
	private void OnHeaderPaint(Object sender, PaintEventArgs e)
	{
		this.DrawHeader(e.Graphics);
	}
	private void DrawBorder(Graphics graphics)
	{
		try
		{
			if (!this.borderDrawn)
			{
				return;
			}
			Pen pen = new Pen(this.borderColor);
			Size size = this.ClientSize;
			// The last drawable pixel is Size - 1; lines at Width or Height would fall outside the
			// client area.
			int widthEnd = size.Width - 1;
			int heightEnd = size.Height - 1;
			graphics.DrawLine(pen, 0, 0, widthEnd, 0);
			graphics.DrawLine(pen, 0, 0, 0, heightEnd);
			graphics.DrawLine(pen, widthEnd, 0, widthEnd, heightEnd);
			graphics.DrawLine(pen, 0, heightEnd, widthEnd, heightEnd);
		}
		catch
		{
		}
	}
	private void DrawHeader(Graphics graphics)
	{
		Brush brush = new SolidBrush(HeaderTextColor);
		try
		{
			int margin = 2;
			string title = this.headerText;
			int clientWidth = this.headerPanel.Width;
			int clientHeight = this.headerPanel.Height;
			_ = this.closeLabel.Left;
			int labelWidth = this.closeLabel.Width;
			// Title room is the header width minus padding on both sides and the close label: an
			// 80-wide header with a 16-pixel label leaves 80 - (8 + 16) = 56, and a 16-pixel icon
			// plus 2 of margin cuts it to 38.
			int titleMaxWidth = clientWidth - (HeaderPadding * 2 + labelWidth);
			int imageWidth, imageHeight;
			if (this.headerIcon != null)
			{
				imageWidth = this.headerIcon.Width;
				imageHeight = this.headerIcon.Height;
				titleMaxWidth -= imageWidth + margin;
			}
			// Measured and drawn with the same font (form font, 3 points larger, bold), so the fit
			// test matches the output.
			Font font = new Font(this.Font.Name, this.Font.Size + 3F, FontStyle.Bold);
			SizeF titleSize = graphics.MeasureString(title, font);
			float titleWidth = titleSize.Width;
			// Too wide: grow a prefix one character at a time, measuring it with the suffix string
			// appended, and stop before the first character that would overflow. If not even one
			// character fits, only the suffix is drawn.
			if (titleMaxWidth < titleWidth)
			{
				int strLength = title.Length;
				string str = string.Empty;
				for (int i = 0; i < strLength; i++)
				{
					string src = this.headerText.Substring(i, 1);
					string total = str + src;
					SizeF messureSize2 = graphics.MeasureString(total + EmbeddedStrings.LookupString( -896242994 ), font);
					float messureWidth3 = messureSize2.Width;
					if (titleMaxWidth < messureWidth3)
					{
						break;
					}
					str += src;
				}
				title = str + EmbeddedStrings.LookupString( -896242994 );
			}
			float titleX = margin;
			float titleY = HeaderPadding;
			if (this.headerIcon != null)
			{
				int imageWidth_ = this.headerIcon.Width;
				int imageHeight_ = this.headerIcon.Height;
				float x = margin;
				// Icon is centred vertically, then raised one pixel: a 16-pixel icon in a 24-pixel
				// header lands at y = (24 - 16) / 2 - 1 = 3.
				float y = (clientHeight - imageHeight_) / 2F;
				y -= 1;
				graphics.DrawImage(this.headerIcon, x, y);

				titleX += imageWidth_ + margin;
			}

			graphics.DrawString(title, font, brush, titleX, titleY);
		}
		catch
		{
		}
		finally
		{
			// The brush is released even when measuring or drawing throws and the catch swallows
			// the error.
			brush.Dispose();
		}
	}
	private void LayoutPanels()
	{
		int width, height, panelBodyWidth, panelBodyHeight;
		{
			Size size = this.ClientSize;
			width = size.Width;
			height = this.ClientSize.Height;
		}
		// Body is inset by border plus margin on every side: the 292x266 designer client area
		// gives a 282x256 body at (5, 5), and the four-side anchor keeps that frame as the form
		// resizes.
		panelBodyWidth = width - (BorderWidth * 2 + BodyMargin * 2);
		panelBodyHeight = height - (BorderWidth * 2 + BodyMargin * 2);
		this.headerSpacer.Height = 4;
		this.bodyPanel.Location = new Point(EdgeWidth, EdgeWidth);
		this.bodyPanel.Size = new Size(panelBodyWidth, panelBodyHeight);
		this.bodyPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		// Both dock Top. The spacer was added first and has the lower child index, so the header
		// docks first and takes the top edge, leaving the spacer just below it.
		this.headerPanel.Dock = DockStyle.Top;
		this.headerSpacer.Dock = DockStyle.Top;
		if (this.contentControl == null)
		{
			this.contentControl = new Control();
		}
		// Guard keeps the content from being added a second time when it is already a child.
		if (!this.bodyPanel.Controls.Contains(this.contentControl))
		{
			this.contentControl.BringToFront();
			this.bodyPanel.Controls.Add(this.contentControl);
		}
		this.contentControl.Dock = DockStyle.Fill;
		this.contentControl.MouseMove += new MouseEventHandler(this.OnContentMouseMove);
		this.closeLabel.ForeColor = CloseLabelColor;
	}
	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams createParams = base.CreateParams;
			// Adds an extended window style to those of the base class; it takes effect only when
			// the window handle is created.
			createParams.ExStyle |= 128;
			return createParams;
		}
	}
	#endregion paint

	#region handler
	private void OnFormLoad(Object sender, EventArgs e)
	{
		if (this.DesignMode)
		{
			return;
		}
		try
		{
			// Wait cursor during setup, restored in finally even after the error dialog.
			this.Cursor = Cursors.WaitCursor;
			this.bodyPanel.Font = this.Font;
			this.closeLabel.Font = this.Font;
		}
		catch (Exception x)
		{
			AppUtilities.ShowError( this, x );
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}
	private void OnFormShown(Object sender, EventArgs e)
	{
		// Repaints at once and drains pending messages, so border and header appear as soon as the
		// form is shown.
		this.Refresh();
		Application.DoEvents();
	}
	private void OnFormResize(Object sender, EventArgs e)
	{
		// Border lines come from ClientSize, so the whole form is repainted after the content on
		// each resize.
		RefreshContent();
		Graphics graphics = this.CreateGraphics();
		try
		{
			this.Refresh();
		}
		finally
		{
			graphics.Dispose();
		}
	}
	private void OnCloseLabelEnter(Object sender, EventArgs e)
	{
		this.closeLabel.ForeColor = CloseLabelHotColor;
	}
	private void OnCloseLabelLeave(Object sender, EventArgs e)
	{
		this.closeLabel.ForeColor = CloseLabelColor;
	}
	private void OnCloseLabelMouseDown(Object sender, MouseEventArgs e)
	{
		if(MouseButtons.Left!=e.Button)
		{
			return;
		}
		this.labelMousePoint = new Point(e.X, e.Y);
		this.labelLocation = this.closeLabel.Location;
		// One pixel down and right gives a pressed look; labelLocation keeps the original spot.
		this.closeLabel.Location = new Point(labelLocation.X+1, labelLocation.Y+1);
		closePressed = true;
	}
	private void OnCloseLabelMouseMove(Object sender, MouseEventArgs e)
	{
		if(MouseButtons.Left!=e.Button)
		{
			return;
		}
		Point clientPoint = new Point(e.X, e.Y);
		// A move reported at the press point itself changes nothing.
		if (clientPoint.X == this.labelMousePoint.X
			&& clientPoint.Y == this.labelMousePoint.Y)
		{
			return;
		}
		int left = this.closeLabel.Left;
		int top = this.closeLabel.Top;
		int width = this.closeLabel.Width;
		int height = this.closeLabel.Height;
		Point beginPoint = new Point(0, 0);
		Point finishPoint = new Point(width, height);
		bool f = false;
		// Point is in label coordinates, with the edges counted as inside. Outside that box the
		// label springs back and the press is cancelled; moving back in presses it again.
		if (clientPoint.X < beginPoint.X || clientPoint.Y < beginPoint.Y)
		{
			f = true;
		}
		if (finishPoint.X < clientPoint.X || finishPoint.Y < clientPoint.Y)
		{
			f = true;
		}
		if (f)
		{
			//The mouse has not matched.
			this.closeLabel.Location = this.labelLocation;
			this.closePressed = false;
			return;
		}
		this.closeLabel.Location = new Point(labelLocation.X + 1, labelLocation.Y + 1);
		this.closePressed = true;
	}
	private void OnCloseLabelMouseUp(Object sender, MouseEventArgs e)
	{
		if (MouseButtons.Left != e.Button)
		{
			return;
		}
		// Closes only if the pointer was still over the label at release; dragging off and
		// releasing does nothing.
		if (this.closePressed)
		{
			this.closeLabel.Location = this.labelLocation;
			this.Close();
		}
		this.closePressed = false;
	}
	private void OnFormClosing(Object sender, FormClosingEventArgs e)
	{
		CloseReason closeReason = e.CloseReason;
		// Close() and other user closes become Hide, so the instance and its content survive for
		// reuse; other reasons close the form normally.
		if (closeReason == CloseReason.UserClosing)
		{
			e.Cancel = true;
			this.Hide();
		}
	}
	private void OnHeaderMouseDown(Object sender, MouseEventArgs e)
	{
		if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
		{
			this.dragStartPoint = new Point(e.X, e.Y);
			// Screen coordinates are needed because the header moves with the form, so
			// header-relative positions would not change as the form follows the pointer.
			this.dragStartPoint = this.PointToScreen(this.dragStartPoint);
			this.dragging = true;
		}
	}
	private void OnHeaderMouseMove(Object sender, MouseEventArgs e)
	{
		if (!this.dragging)
		{
			// Not dragging: clear any sizing cursor the frame handler left on the form.
			this.Cursor = Cursors.Default;
			return;
		}
		if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
		{
			Point point = new Point(e.X, e.Y);
			point = this.PointToScreen(point);
			if (this.dragStartPoint != point)
			{
				// Form moves by the pointer's screen delta: from (100, 50) to (110, 55) shifts it
				// by (10, 5), and the start point then advances so the next move adds only new
				// motion.
				this.Location = new Point(Location.X + (point.X - this.dragStartPoint.X), Location.Y + (point.Y - this.dragStartPoint.Y));
				this.dragStartPoint = point;
			}
		}
	}
	private void OnHeaderMouseUp(Object sender, MouseEventArgs e)
	{
		if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
		{
			this.dragging = false;
		}
	}
	private void OnFormMouseDown(Object sender, MouseEventArgs e)
	{
		try
		{
			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
			{
				return;
			}
			// Edge presses act only on a normal window, not a maximized or minimized one.
			if (WindowState != FormWindowState.Normal)
			{
				return;
			}
			int xor = 0;
			xor = this.HitTestEdge(Size.Width, Size.Height, e.X, e.Y);
			if (xor != 0)
			{
				// Capture taken by the press is released before message 161 with the edge code
				// goes to the form's own handle.
				WindowNative.TryReleaseCapture();
				WindowNative.SendWindowMessage(Handle, 161, xor, 0);
			}
		}
		catch
		{
		}
	}
	private void OnFormMouseMove(Object sender, MouseEventArgs e)
	{
		try
		{
			int xor = 0;
			xor = this.HitTestEdge(Size.Width, Size.Height, e.X, e.Y);
			// 10/11 are left and right, 12/15 top and bottom, 13/17 top-left and bottom-right, and
			// 14/16 top-right and bottom-left; 0, away from the edges, restores the default.
			switch (xor)
			{
				case 10:
				case 11:
					Cursor = Cursors.SizeWE;
					break;
				case 12:
				case 15:
					Cursor = Cursors.SizeNS;
					break;
				case 13:
				case 17:
					Cursor = Cursors.SizeNWSE;
					break;
				case 14:
				case 16:
					Cursor = Cursors.SizeNESW;
					break;
				default:
					Cursor = Cursors.Default;
					break;
			}
		}
		catch
		{
		}
	}
	/// <summary>
	/// Returns 0 away from the edges, else a code for an edge or corner. Later checks overwrite
	/// earlier ones and corners come last, so corners win. On a 292x266 form, (2, 100) gives 10,
	/// while (2, 2) passes 10 and 12 and ends at 13.
	/// </summary>
	private int HitTestEdge(int width, int height, int x, int y)
	{
		this.edgeWidth = EdgeWidth;
		int index = 0;
		bool[] array = new bool[]
		{
			x < this.edgeWidth,
			y < this.edgeWidth,
			x > width - this.edgeWidth,
			y > height - this.edgeWidth
		};
		if (array[0] && (!array[1] || !array[3]))
		{
			index = 10;
		}
		if (array[1] && (!array[0] || !array[2]))
		{
			index = 12;
		}
		if (array[2] && (!array[1] || !array[3]))
		{
			index = 11;
		}
		if (array[3] && (!array[0] || !array[2]))
		{
			index = 15;
		}
		if (array[0] && array[1])
		{
			index = 13;
		}
		if (array[0] && array[3])
		{
			index = 16;
		}
		if (array[2] && array[1])
		{
			index = 14;
		}
		if (array[2] && array[3])
		{
			index = 17;
		}
		return index;
	}
	#endregion handler

	#region appearance
	public bool IsBorderDrawn()
	{
		return this.borderDrawn;
	}
	public void SetBorderDrawn(bool item)
	{
		this.borderDrawn = item;
		// Repaints so the border appears or vanishes at once.
		this.Refresh();
	}
	internal Color GetBorderColor()
	{
		return this.borderColor;
	}
	internal void SetBorderColor(Color lineColor)
	{
		this.borderColor = lineColor;
		// BackColor also fills the margin around bodyPanel, so the whole frame, not only the
		// one-pixel line, takes the border color.
		this.BackColor = this.borderColor;
	}
	internal Color GetAccentColor()
	{
		return this.accentColor;
	}
	internal void SetAccentColor(Color titlebarTextColor)
	{
		this.accentColor = titlebarTextColor;
	}
	internal Color GetBaseColor()
	{
		return this.baseColor;
	}
	internal void SetBaseColor(Color titlebarColor)
	{
		this.baseColor = titlebarColor;
		// Header is 8 darker and content 8 lighter per channel: base (200, 200, 200) gives header
		// (192, 192, 192) and content (208, 208, 208).
		this.headerPanel.BackColor = this.Darken(this.baseColor);
		this.contentControl.BackColor = this.Lighten(this.baseColor);
		this.bodyPanel.BackColor = this.baseColor;
	}
	internal Control GetContentControl()
	{
		return this.contentControl;
	}
	internal void SetContentControl(Control item)
	{
		// Old content is detached before the new one is attached; passing null leaves only header
		// and spacer in the body.
		if (this.contentControl != null && this.bodyPanel.Controls.Contains(this.contentControl))
		{
			this.bodyPanel.Controls.Remove(this.contentControl);
		}
		this.contentControl = item;
		if (this.contentControl != null)
		{
			this.bodyPanel.Controls.Add(this.contentControl);
			// Moved to child index 0 after adding, it docks last, so Fill takes only what the
			// Top-docked header and spacer leave.
			this.contentControl.BringToFront();
			this.contentControl.TabIndex = 1;
			this.contentControl.Dock = DockStyle.Fill;
			this.contentControl.MouseMove += new MouseEventHandler(this.OnContentMouseMove);
			this.contentControl.BackColor = this.Lighten(this.baseColor);
		}
	}
	public string GetHeaderText()
	{
		return this.headerText;
	}
	public void SetHeaderText(string item)
	{
		this.headerText = item;
		// Form Text mirrors the title; DrawHeader paints from headerText.
		this.Text = this.headerText;
	}
	public ContextMenuStrip GetContextMenu()
	{
		return this.headerContextMenu;
	}
	public void SetContextMenu(ContextMenuStrip item)
	{
		this.headerContextMenu = item;
		// The menu opens only on right-clicks over the header panel.
		this.headerPanel.ContextMenuStrip = this.headerContextMenu;
	}
	public DocumentModel GetHostContext()
	{
		return this.hostContext;
	}
	public void SetHostContext(DocumentModel item)
	{
		this.hostContext = item;
	}
	public bool IsHeaderVisible()
	{
		return this.headerVisible;
	}
	public void SetHeaderVisible(bool item)
	{
		this.headerVisible = item;
		// Hiding removes the spacer and hides the header; showing puts both back below the header.
		this.headerPanel.Visible = this.headerVisible;
		if (!this.headerVisible && this.bodyPanel.Controls.Contains(this.headerSpacer))
		{
			this.bodyPanel.Controls.Remove(this.headerSpacer);
		}
		else if (this.headerVisible && !this.bodyPanel.Controls.Contains(this.headerSpacer))
		{
			this.bodyPanel.Controls.Add(this.headerSpacer);
			this.bodyPanel.Controls.SetChildIndex(this.headerSpacer, this.bodyPanel.Controls.GetChildIndex(this.headerPanel));
		}
	}
	public Image GetHeaderIcon()
	{
		return this.headerIcon;
	}
	public void SetHeaderIcon(Image item)
	{
		// No repaint here; the icon shows on the next header paint.
		this.headerIcon = item;
	}
	private void RefreshContent()
	{
		if (this.contentControl != null)
		{
			this.contentControl.Refresh();
		}
	}
	private void OnContentMouseMove(Object sender, MouseEventArgs e)
	{
		try
		{
			// Form follows the content's cursor, but the four sizing cursors become the default,
			// so only the frame shows resize arrows.
			Cursor = this.contentControl.Cursor;
			if (Cursors.SizeWE == Cursor
				|| Cursors.SizeNS == Cursor
				|| Cursors.SizeNWSE == Cursor
				|| Cursors.SizeNESW == Cursor)
			{
				Cursor = Cursors.Default;
			}
		}
		catch
		{
		}
	}
	private Color Darken(Color color)
	{
		// Subtracts 8 per channel, stopping at 0 (a channel of 5 becomes 0); FromArgb(r, g, b)
		// makes the result opaque whatever the input alpha.
		int dv = 8;
		int r = color.R;
		if (r < dv)
		{
			r = 0;
		}
		else
		{
			r -= dv;
		}
		int g = color.G;
		if (g < dv)
		{
			g = 0;
		}
		else
		{
			g -= dv;
		}
		int b = color.B;
		if (b < dv)
		{
			b = 0;
		}
		else
		{
			b -= dv;
		}
		Color source = Color.FromArgb(r, g, b);
		return source;
	}
	private Color Lighten(Color color)
	{
		int dv = 8;
		int num = color.R;
		// Clamps when adding 8 would pass 255: 248 has room 7 and becomes 255, while 247 has room
		// 8 and reaches 255 by addition.
		if (dv > byte.MaxValue-num)
		{
			num = byte.MaxValue;
		}
		else
		{
			num += dv;
		}
		int num1 = color.G;
		if (dv > byte.MaxValue-num1)
		{
			num1 = byte.MaxValue;
		}
		else
		{
			num1 += dv;
		}
		int num2 = color.B;
		if (dv > byte.MaxValue-num2)
		{
			num2 = byte.MaxValue;
		}
		else
		{
			num2 += dv;
		}
		Color source = Color.FromArgb(num, num1, num2);
		return source;
	}
	#endregion appearance
	#region dispose
	protected override void Dispose(bool item)
	{
		// components owns panelMenu, so disposing it releases the menu; child controls go with the
		// base Dispose.
		if (item && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(item);
	}
	#endregion dispose

	#region designer
	/// <summary>
	/// Nests closeLabel in headerPanel and both panels in bodyPanel; bodyPanel's position and size
	/// here are overwritten by LayoutPanels, and the right anchor keeps the close label at the
	/// header's right edge.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(FloatingPanelForm));
		this.bodyPanel = new Panel();
		this.headerSpacer = new Panel();
		this.headerPanel = new Panel();
		this.closeLabel = new Label();
		this.panelMenu = new ContextMenuStrip(this.components);
		this.topMenuItem = new ToolStripMenuItem();
		this.menuSeparator = new ToolStripSeparator();
		this.bottomMenuItem = new ToolStripMenuItem();
		this.bodyPanel.SuspendLayout();
		this.headerPanel.SuspendLayout();
		this.panelMenu.SuspendLayout();
		this.SuspendLayout();
		// bodyPanel
		this.bodyPanel.Controls.Add(this.headerSpacer);
		this.bodyPanel.Controls.Add(this.headerPanel);
		this.bodyPanel.Location = new Point(8, 8);
		this.bodyPanel.Name = EmbeddedStrings.LookupString( -896215771 );
		this.bodyPanel.Size = new Size(104, 140);
		this.bodyPanel.TabIndex = 0;
		// headerSpacer
		this.headerSpacer.Location = new Point(8, 32);
		this.headerSpacer.Name = EmbeddedStrings.LookupString( -896246984 );
		this.headerSpacer.Size = new Size(64, 16);
		this.headerSpacer.TabIndex = 1;
		// headerPanel
		this.headerPanel.Controls.Add(this.closeLabel);
		this.headerPanel.Location = new Point(4, 4);
		this.headerPanel.Name = EmbeddedStrings.LookupString( -896215247 );
		this.headerPanel.Size = new Size(80, 24);
		this.headerPanel.TabIndex = 0;
		// closeLabel
		this.closeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
		this.closeLabel.Location = new Point(60, 5);
		this.closeLabel.Name = EmbeddedStrings.LookupString( -896247021 );
		this.closeLabel.Size = new Size(16, 13);
		this.closeLabel.TabIndex = 1;
		this.closeLabel.Text = EmbeddedStrings.LookupString( -896247011 );
		// panelMenu
		this.panelMenu.Items.AddRange(new ToolStripItem[]
		{
			this.topMenuItem,
			this.menuSeparator,
			this.bottomMenuItem
		});
		this.panelMenu.Name = EmbeddedStrings.LookupString( -896207524 );
		this.panelMenu.Size = new Size(116, 54);
		// topMenuItem
		this.topMenuItem.Name = EmbeddedStrings.LookupString( -896207470 );
		this.topMenuItem.Size = new Size(115, 22);
		this.topMenuItem.Text = EmbeddedStrings.LookupString( -896237404 );
		// menuSeparator
		this.menuSeparator.Name = EmbeddedStrings.LookupString( -896246855 );
		this.menuSeparator.Size = new Size(112, 6);
		// bottomMenuItem
		this.bottomMenuItem.Name = EmbeddedStrings.LookupString( -896234227 );
		this.bottomMenuItem.Size = new Size(115, 22);
		this.bottomMenuItem.Text = EmbeddedStrings.LookupString( -896216866 );
		// form
		this.AutoScaleDimensions = new SizeF(6F, 12F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(292, 266);
		this.Controls.Add(this.bodyPanel);
		this.FormBorderStyle = FormBorderStyle.None;
		this.Icon = (Icon)resources.GetObject(EmbeddedStrings.LookupString( -896214967 ));
		this.Name = EmbeddedStrings.LookupString( -896158525 );
		this.bodyPanel.ResumeLayout(false);
		this.headerPanel.ResumeLayout(false);
		this.panelMenu.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion designer
}
