using System.Drawing;
using System.Resources;
using System.Windows.Forms;

public sealed partial class DirectoryBrowser : UserControl
{
	private System.ComponentModel.IContainer components = null;

	private Panel panLeft;

	private NodeTreeEditor objFolderBrowser;

	private ToolStrip tbrLeft;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripButton btnFolderNew;

	private ToolStripSeparator toolStripSeparator2;

	private ToolStripButton btnFolderRename;

	private ToolStripSeparator toolStripSeparator3;

	private ToolStripButton btnFolderCopy;

	private ToolStripButton btnFolderDelete;

	private ImageList imgFolderBrowser;

	private ContextMenuStrip ctxFolderBrowser;

	private ToolStripMenuItem ctiFolderNew;

	private ToolStripSeparator ctsSep1;

	private ToolStripMenuItem ctiFolderRename;

	private ToolStripSeparator ctsSep3;

	private ToolStripMenuItem ctiFolderCopy;

	private ToolStripMenuItem ctiFolderDelete;

	private ImageList imgToolbarSmall;

	private ToolStripButton btnFolderOpen;

	private ToolStripMenuItem ctiFolderOpen;

	private ToolStripSeparator ctsSep5;

	private ToolStripMenuItem ctiOptions;

	private SectionHeader ucHead;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectoryBrowser));
		this.panLeft = new System.Windows.Forms.Panel();
		this.objFolderBrowser = new NodeTreeEditor();
		this.tbrLeft = new System.Windows.Forms.ToolStrip();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.btnFolderNew = new System.Windows.Forms.ToolStripButton();
		this.btnFolderOpen = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.btnFolderRename = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.btnFolderCopy = new System.Windows.Forms.ToolStripButton();
		this.btnFolderDelete = new System.Windows.Forms.ToolStripButton();
		this.imgFolderBrowser = new System.Windows.Forms.ImageList(this.components);
		this.ctxFolderBrowser = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.ctiFolderNew = new System.Windows.Forms.ToolStripMenuItem();
		this.ctiFolderOpen = new System.Windows.Forms.ToolStripMenuItem();
		this.ctsSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.ctiFolderRename = new System.Windows.Forms.ToolStripMenuItem();
		this.ctsSep3 = new System.Windows.Forms.ToolStripSeparator();
		this.ctiFolderCopy = new System.Windows.Forms.ToolStripMenuItem();
		this.ctiFolderDelete = new System.Windows.Forms.ToolStripMenuItem();
		this.ctsSep5 = new System.Windows.Forms.ToolStripSeparator();
		this.ctiOptions = new System.Windows.Forms.ToolStripMenuItem();
		this.imgToolbarSmall = new System.Windows.Forms.ImageList(this.components);
		this.ucHead = new SectionHeader();
		this.panLeft.SuspendLayout();
		this.tbrLeft.SuspendLayout();
		this.ctxFolderBrowser.SuspendLayout();
		base.SuspendLayout();
		this.panLeft.Controls.Add(this.objFolderBrowser);
		this.panLeft.Controls.Add(this.tbrLeft);
		this.panLeft.Location = new System.Drawing.Point(0, 24);
		this.panLeft.Name = "panLeft";
		this.panLeft.Size = new System.Drawing.Size(176, 264);
		this.panLeft.TabIndex = 1;
		this.objFolderBrowser.SetDataTable(null);
		this.objFolderBrowser.SetIsReadOnly(false);
		this.objFolderBrowser.SetRootSelected(false);
		this.objFolderBrowser.Location = new System.Drawing.Point(20, 68);
		this.objFolderBrowser.Name = "objFolderBrowser";
		this.objFolderBrowser.Size = new System.Drawing.Size(104, 68);
		this.objFolderBrowser.TabIndex = 1;
		this.tbrLeft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.tbrLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.toolStripSeparator1,
			this.btnFolderNew,
			this.btnFolderOpen,
			this.toolStripSeparator2,
			this.btnFolderRename,
			this.toolStripSeparator3,
			this.btnFolderCopy,
			this.btnFolderDelete
		});
		this.tbrLeft.Location = new System.Drawing.Point(0, 0);
		this.tbrLeft.Name = "tbrLeft";
		this.tbrLeft.Size = new System.Drawing.Size(176, 25);
		this.tbrLeft.TabIndex = 0;
		this.tbrLeft.Text = "ToolStrip1";
		this.toolStripSeparator1.Name = "ToolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		this.btnFolderNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.btnFolderNew.Image = (System.Drawing.Image)resources.GetObject("btnFolderNew.Image");
		this.btnFolderNew.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btnFolderNew.Name = "btnFolderNew";
		this.btnFolderNew.Size = new System.Drawing.Size(23, 22);
		this.btnFolderNew.Text = "New Folder ...";
		this.btnFolderOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.btnFolderOpen.Image = (System.Drawing.Image)resources.GetObject("btnFolderOpen.Image");
		this.btnFolderOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btnFolderOpen.Name = "btnFolderOpen";
		this.btnFolderOpen.Size = new System.Drawing.Size(23, 22);
		this.btnFolderOpen.Text = "Open Folder ...";
		this.toolStripSeparator2.Name = "ToolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
		this.btnFolderRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.btnFolderRename.Image = (System.Drawing.Image)resources.GetObject("btnFolderRename.Image");
		this.btnFolderRename.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btnFolderRename.Name = "btnFolderRename";
		this.btnFolderRename.Size = new System.Drawing.Size(23, 22);
		this.btnFolderRename.Text = "Rename Folder ...";
		this.toolStripSeparator3.Name = "ToolStripSeparator3";
		this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
		this.btnFolderCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.btnFolderCopy.Image = (System.Drawing.Image)resources.GetObject("btnFolderCopy.Image");
		this.btnFolderCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btnFolderCopy.Name = "btnFolderCopy";
		this.btnFolderCopy.Size = new System.Drawing.Size(23, 22);
		this.btnFolderCopy.Text = "Copy Folder ...";
		this.btnFolderDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.btnFolderDelete.Image = (System.Drawing.Image)resources.GetObject("btnFolderDelete.Image");
		this.btnFolderDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btnFolderDelete.Name = "btnFolderDelete";
		this.btnFolderDelete.Size = new System.Drawing.Size(23, 22);
		this.btnFolderDelete.Text = "Delete Folder ...";
		this.imgFolderBrowser.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imgFolderBrowser.ImageStream");
		this.imgFolderBrowser.TransparentColor = System.Drawing.Color.Transparent;
		this.imgFolderBrowser.Images.SetKeyName(0, "");
		this.imgFolderBrowser.Images.SetKeyName(1, "");
		this.imgFolderBrowser.Images.SetKeyName(2, "");
		this.ctxFolderBrowser.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.ctiFolderNew,
			this.ctiFolderOpen,
			this.ctsSep1,
			this.ctiFolderRename,
			this.ctsSep3,
			this.ctiFolderCopy,
			this.ctiFolderDelete,
			this.ctsSep5,
			this.ctiOptions
		});
		this.ctxFolderBrowser.Name = "ctxFolderBrowser";
		this.ctxFolderBrowser.Size = new System.Drawing.Size(192, 154);
		this.ctiFolderNew.Name = "ctiFolderNew";
		this.ctiFolderNew.Size = new System.Drawing.Size(191, 22);
		this.ctiFolderNew.Text = "New Folder ...";
		this.ctiFolderOpen.Name = "ctiFolderOpen";
		this.ctiFolderOpen.Size = new System.Drawing.Size(191, 22);
		this.ctiFolderOpen.Text = "Open Folder ...";
		this.ctsSep1.Name = "ctsSep1";
		this.ctsSep1.Size = new System.Drawing.Size(188, 6);
		this.ctiFolderRename.Name = "ctiFolderRename";
		this.ctiFolderRename.ShortcutKeyDisplayString = "F2";
		this.ctiFolderRename.Size = new System.Drawing.Size(191, 22);
		this.ctiFolderRename.Text = "Rename Folder ...";
		this.ctsSep3.Name = "ctsSep3";
		this.ctsSep3.Size = new System.Drawing.Size(188, 6);
		this.ctiFolderCopy.Name = "ctiFolderCopy";
		this.ctiFolderCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up;
		this.ctiFolderCopy.Size = new System.Drawing.Size(191, 22);
		this.ctiFolderCopy.Text = "Copy Folder ...";
		this.ctiFolderDelete.Name = "ctiFolderDelete";
		this.ctiFolderDelete.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down;
		this.ctiFolderDelete.Size = new System.Drawing.Size(191, 22);
		this.ctiFolderDelete.Text = "Delete Folder ...";
		this.ctsSep5.Name = "ctsSep5";
		this.ctsSep5.Size = new System.Drawing.Size(188, 6);
		this.ctiOptions.Name = "ctiOptions";
		this.ctiOptions.Size = new System.Drawing.Size(191, 22);
		this.ctiOptions.Text = "Settings ...";
		this.imgToolbarSmall.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imgToolbarSmall.ImageStream");
		this.imgToolbarSmall.TransparentColor = System.Drawing.Color.Transparent;
		this.imgToolbarSmall.Images.SetKeyName(0, "btnFolderNew.Image");
		this.imgToolbarSmall.Images.SetKeyName(1, "btnFolderRename.Image");
		this.imgToolbarSmall.Images.SetKeyName(2, "btnFolderDelete.Image");
		this.imgToolbarSmall.Images.SetKeyName(3, "btnFolderCopy.Image");
		this.imgToolbarSmall.Images.SetKeyName(4, "");
		this.imgToolbarSmall.Images.SetKeyName(5, "btnFolderOpen.Image");
		this.imgToolbarSmall.Images.SetKeyName(6, "ctiOptions.Image");
		this.ucHead.BackColor = System.Drawing.Color.SlateGray;
		this.ucHead.Dock = System.Windows.Forms.DockStyle.Top;
		this.ucHead.ForeColor = System.Drawing.Color.White;
		this.ucHead.BackgroundImage((System.Drawing.Image)resources.GetObject("ucHead.Image"));
		this.ucHead.Location = new System.Drawing.Point(0, 0);
		this.ucHead.Name = "ucHead";
		this.ucHead.BottomLineVisible(true);
		this.ucHead.LeftBorderVisible(true);
		this.ucHead.RightBorderVisible(true);
		this.ucHead.Size = new System.Drawing.Size(208, 24);
		this.ucHead.TabIndex = 5;
		this.ucHead.TabStop = false;
		this.ucHead.Caption("Folders");
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.panLeft);
		base.Controls.Add(this.ucHead);
		base.Name = "ucFolders";
		base.Size = new System.Drawing.Size(208, 339);
		this.panLeft.ResumeLayout(false);
		this.panLeft.PerformLayout();
		this.tbrLeft.ResumeLayout(false);
		this.tbrLeft.PerformLayout();
		this.ctxFolderBrowser.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
