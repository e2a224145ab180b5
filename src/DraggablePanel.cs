/*
 * Gives a panel a press-and-release feel: a left press nudges it one pixel down and right, moving
 * the pointer outside its client bounds while the button is held puts it back, and a left release
 * while still pressed restores the position and raises the handlers added through
 * AddDragCompleted. The three mouse handlers share the saved location, press point and pressed
 * flag, so MouseDown must run first in each gesture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class DraggablePanel : Panel {
	System.ComponentModel.IContainer components;
	MouseEventHandler dragCompleted;
	/// <summary>
	/// Position before the one-pixel nudge; both MouseMove and MouseUp restore the panel to it.
	/// </summary>
	Point originalLocation;
	Point mouseDownPoint;
	bool isPressed;

	public DraggablePanel() {
		InitializeComponent(); 
		this.BackgroundImageLayout = ImageLayout.Center;
		this.MouseDown += new MouseEventHandler(HandleMouseDown);
		this.MouseMove += new MouseEventHandler(HandleMouseMove);
		this.MouseUp += new MouseEventHandler(HandleMouseUp);
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) { components.Dispose(); }
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		components = new System.ComponentModel.Container();
	}

	internal void AddDragCompleted(MouseEventHandler handler) { dragCompleted = (MouseEventHandler)Delegate.Combine(dragCompleted, handler); }

	internal void RemoveDragCompleted(MouseEventHandler handler) { dragCompleted = (MouseEventHandler)Delegate.Remove(dragCompleted, handler); }

	private void HandleMouseDown(object sender, MouseEventArgs e) {
		if (MouseButtons.Left != e.Button) { return; }
		mouseDownPoint = new Point(e.X, e.Y);
		originalLocation = this.Location;
		this.Location = new Point(originalLocation.X + 1, originalLocation.Y + 1);
		isPressed = true;
	}

	private void HandleMouseMove(object sender, MouseEventArgs e) {
		if (MouseButtons.Left != e.Button) { return; }
		Point current = new Point(e.X, e.Y);
		// No movement since the press leaves the state as it is.
		if (current.X == mouseDownPoint.X && current.Y == mouseDownPoint.Y) { return; }
		int width = this.Width;
		int height = this.Height;
		Point topLeft = new Point(0, 0);
		Point bottomRight = new Point(width, height);
		bool outside = false;
		// Bounds are inclusive: with Width 100, an X of 100 still counts as inside and an X of 101
		// as outside.
		if (current.X < topLeft.X || current.Y < topLeft.Y) { outside = true; }
		if (bottomRight.X < current.X || bottomRight.Y < current.Y) { outside = true; }
		if (outside) {
			this.Location = originalLocation;
			isPressed = false;
		} else {
			this.Location = new Point(originalLocation.X + 1, originalLocation.Y + 1);
			isPressed = true;
		}
	}

	private void HandleMouseUp(object sender, MouseEventArgs e) {
		if (MouseButtons.Left != e.Button) { return; }
		if (isPressed) {
			this.Location = originalLocation;
			if (dragCompleted != null) { dragCompleted(this, e); }
		}
		isPressed = false;
	}
}
