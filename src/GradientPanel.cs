/*
 * Panel that fills its client area with a vertical two-color gradient and draws its Text centred,
 * with an ellipsis when the text is too long. Painting happens in OnPaint. It also happens at
 * once, through a temporary Graphics, whenever Text or a gradient color changes. When AutoSize is
 * on, the panel resizes to the measured text plus Padding after each paint, resize, padding
 * change, AutoSize change or Text change. Empty colors fall back to SystemColors.Control, so an
 * unset panel looks flat.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

internal sealed class GradientPanel : Panel {
	private System.ComponentModel.IContainer components;
	private Color _backColor1 = SystemColors.Control;
	private Color _backColor2 = SystemColors.Control;

	public GradientPanel() {
		this.InitializeComponent();

		this.ForeColor = SystemColors.WindowText;
		this._backColor1 = SystemColors.Control;
		this._backColor2 = SystemColors.Control;
	}
	protected override void Dispose(Boolean disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.SuspendLayout();
		this.PaddingChanged += new System.EventHandler(this.ThisPaddingChanged);
		this.Resize += new System.EventHandler(this.ThisResize);
		this.ResumeLayout(false);

	}

	/// <summary>
	/// Resizes after painting. Setting Size raises Resize, which calls CallAdjustSize again and
	/// computes the same size.
	/// </summary>
	protected override void OnPaint(PaintEventArgs e) {
		base.OnPaint(e);
		this.CallPaint(e.Graphics);
		this.CallAdjustSize();
	}

	/// <summary>
	/// Draws outside the paint cycle so a change shows immediately. The temporary Graphics is
	/// disposed right after use.
	/// </summary>
	private void CallPaint() {
		Graphics grp = this.CreateGraphics();
		this.CallPaint(grp);
		grp.Dispose();
	}

	private void CallPaint(Graphics grp) {
		// The brush spans the whole client rectangle, so the top color sits at the top edge
		// whatever area is filled. Filling VisibleClipBounds limits the work to the clipped
		// region.
		LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, this._backColor1, this._backColor2, LinearGradientMode.Vertical);
		brush.GammaCorrection = true;
		grp.FillRectangle(brush, grp.VisibleClipBounds);
		// The text rectangle is the whole control, not the padded area, so Padding affects only
		// the auto-size result, not where the text is placed.
		TextRenderer.DrawText(grp, this.Text, this.Font, new Rectangle(0, 0, this.Width, this.Height), this.ForeColor,
			TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		brush.Dispose();
	}

	private void CallAdjustSize() {
		if (this.AutoSize == false)
			return;
		this.Size = this.MeasureTextSize();
	}

	/// <summary>
	/// Hidden from the designer because the gradient colors are used instead.
	/// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public override Color BackColor {
		get { return base.BackColor; }
	}

	[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), RefreshProperties(RefreshProperties.Repaint)]
	public override Boolean AutoSize {
		get { return base.AutoSize; }
		set {
			base.AutoSize = value;
			this.CallAdjustSize();
		}
	}

	[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), RefreshProperties(RefreshProperties.Repaint)]
	public override String Text {
		get { return base.Text; }
		set {
			base.Text = value;
			this.CallPaint();
			this.CallAdjustSize();
		}
	}

	public Color GetGradientTop() {
		return this._backColor1;
	}
	/// <summary>
	/// Color.Empty maps to SystemColors.Control, so GetGradientTop never returns Empty. The same
	/// rule applies to SetGradientBottom.
	/// </summary>
	public void SetGradientTop(Color value) {
		if (Color.Empty == value)
			this._backColor1 = SystemColors.Control;
		else
			this._backColor1 = value;

		this.CallPaint();
	}

	public Color GetGradientBottom() {
		return this._backColor2;
	}
	public void SetGradientBottom(Color value) {
		if (Color.Empty == value)
			this._backColor2 = SystemColors.Control;
		else
			this._backColor2 = value;

		this.CallPaint();
	}

	private void ThisResize(object sender, EventArgs e) {
		this.CallAdjustSize();
	}

	private void ThisPaddingChanged(object sender, System.EventArgs e) {
		this.CallAdjustSize();
	}
	/// <summary>
	/// Rounds the measured size up and adds padding on both sides. For example, 40.2×12.5 with a
	/// padding of 3 on every side gives (41+6)×(13+6) = 47×19. When both rounded sides are 0, it
	/// returns a fixed 5×5 and ignores padding.
	/// </summary>
	internal Size MeasureTextSize() {
		Graphics g = this.CreateGraphics();
		SizeF textSize = g.MeasureString(this.Text, this.Font);
		g.Dispose();
		Single widthS = textSize.Width;
		Single heightS = textSize.Height;
		Int32 widthI = Convert.ToInt32(Math.Ceiling(widthS));
		Int32 heightI = Convert.ToInt32(Math.Ceiling(heightS));

		if (widthI == 0 && heightI == 0)
			return new Size(5, 5);
		return new Size(widthI + (this.Padding.Left + this.Padding.Right), heightI + (this.Padding.Top + this.Padding.Bottom));
	}
}
