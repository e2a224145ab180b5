/*
 * Shows a dialog built on OkCancelDialog that displays a tree node's title, icon image and path
 * and lets the user pick an entry from a combo of tree nodes. The caller sets the current node,
 * target node, title and image path before showing it. OnLoad copies those values into the
 * controls. It loads the icon from the image path, falling back to a built-in image, and fills the
 * combo with the current node and its flattened descendants. Focus moves to the combo once the
 * dialog is shown. Validate stores the chosen item's secondary text, which the caller reads with
 * GetSelectedKind.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class PathPickerDialog : OkCancelDialog
{
	private System.ComponentModel.IContainer components;
	private Label groupLabel;
	private Label kindLabel;
	private ImageComboBox kindComboBox;
	private TextBox targetPathTextBox;
	private Panel iconPanel;
	private TextBox titleTextBox;
	private Label headerLabel;
	private Panel kindImagePanel;
	private ImageList iconImageList;
	private ImageList kindImageList;
	private BorderPanel iconBorderPanel;
	private Panel targetImagePanel;
	private TextBox imagePathTextBox;

	public PathPickerDialog()
	{
		InitializeComponent();

		this.Text = EmbeddedStrings.LookupString(-896249415);
		iconPanel.BringToFront();
		iconPanel.Dock = DockStyle.Fill;	// 上につけて置いた部分の後にやらないと画像位置がおかしくなる
		iconPanel.BackgroundImageLayout = ImageLayout.Center;
		iconPanel.BackColor = Color.White;
		targetImagePanel.BackgroundImageLayout = ImageLayout.Center;
		kindImagePanel.BackgroundImageLayout = ImageLayout.Center;
		// These three text boxes are borderless and take the form's background colour so they look
		// like plain text, but they stay editable.
		titleTextBox.BorderStyle = BorderStyle.None;
		titleTextBox.ReadOnly = false;
		titleTextBox.BackColor = this.BackColor;
		imagePathTextBox.BorderStyle = BorderStyle.None;
		imagePathTextBox.ReadOnly = false;
		imagePathTextBox.BackColor = this.BackColor;
		targetPathTextBox.BorderStyle = BorderStyle.None;
		targetPathTextBox.ReadOnly = false;
		targetPathTextBox.BackColor = this.BackColor;
		// The owner-drawn combo gets its image list here, before OnLoad adds any items.
		kindComboBox.SetImageList(kindImageList);
		kindComboBox.MaxDropDownItems = 20;
		// Focus is set on Shown rather than in OnLoad, because the dialog is visible by then.
		Shown += new EventHandler(HandleShown);
	}

	/// <summary>
	///  使用されているリソースに後処理を実行します。
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows フォーム デザイナで生成されたコード
	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathPickerDialog));
		this.groupLabel = new System.Windows.Forms.Label();
		this.kindLabel = new System.Windows.Forms.Label();
		this.kindComboBox = new ImageComboBox();
		this.targetPathTextBox = new System.Windows.Forms.TextBox();
		this.iconPanel = new System.Windows.Forms.Panel();
		this.titleTextBox = new System.Windows.Forms.TextBox();
		this.headerLabel = new System.Windows.Forms.Label();
		this.kindImagePanel = new System.Windows.Forms.Panel();
		this.iconImageList = new System.Windows.Forms.ImageList(this.components);
		this.kindImageList = new System.Windows.Forms.ImageList(this.components);
		this.iconBorderPanel = new BorderPanel();
		this.targetImagePanel = new System.Windows.Forms.Panel();
		this.imagePathTextBox = new System.Windows.Forms.TextBox();
		this.iconBorderPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(344, 240);
		this.cancelButton.TabIndex = 12;
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(8, 240);
		this.okButton.TabIndex = 11;
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point(4, 232);
		this.divider.Size = new System.Drawing.Size(424, 2);
		this.divider.TabIndex = 10;
		// 
		// groupLabel
		// 
		this.groupLabel.Location = new System.Drawing.Point(8, 96);
		this.groupLabel.Name = "groupLabel";
		this.groupLabel.Size = new System.Drawing.Size(144, 24);
		this.groupLabel.TabIndex = 4;
		this.groupLabel.Text = "レイアウトグループ";
		this.groupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// kindLabel
		// 
		this.kindLabel.Location = new System.Drawing.Point(8, 173);
		this.kindLabel.Name = "kindLabel";
		this.kindLabel.Size = new System.Drawing.Size(144, 24);
		this.kindLabel.TabIndex = 8;
		this.kindLabel.Text = "レイアウトアイテム種別";
		this.kindLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// kindComboBox
		// 
		this.kindComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.kindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.kindComboBox.FormattingEnabled = true;
		this.kindComboBox.ItemHeight = 18;
		this.kindComboBox.Location = new System.Drawing.Point(8, 200);
		this.kindComboBox.Name = "kindComboBox";
		this.kindComboBox.Size = new System.Drawing.Size(416, 24);
		this.kindComboBox.TabIndex = 9;
		// 
		// targetPathTextBox
		// 
		this.targetPathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.targetPathTextBox.Location = new System.Drawing.Point(32, 124);
		this.targetPathTextBox.Name = "targetPathTextBox";
		this.targetPathTextBox.Size = new System.Drawing.Size(390, 19);
		this.targetPathTextBox.TabIndex = 6;
		// 
		// iconPanel
		// 
		this.iconPanel.Location = new System.Drawing.Point(4, 4);
		this.iconPanel.Name = "iconPanel";
		this.iconPanel.Size = new System.Drawing.Size(48, 48);
		this.iconPanel.TabIndex = 0;
		// 
		// titleTextBox
		// 
		this.titleTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.titleTextBox.Location = new System.Drawing.Point(72, 36);
		this.titleTextBox.Name = "titleTextBox";
		this.titleTextBox.Size = new System.Drawing.Size(352, 19);
		this.titleTextBox.TabIndex = 2;
		// 
		// headerLabel
		// 
		this.headerLabel.Location = new System.Drawing.Point(7, 4);
		this.headerLabel.Name = "headerLabel";
		this.headerLabel.Size = new System.Drawing.Size(144, 24);
		this.headerLabel.TabIndex = 0;
		this.headerLabel.Text = "レイアウトアイテム";
		this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// kindImagePanel
		// 
		this.kindImagePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LayoutItemTypeImagePanel.BackgroundImage")));
		this.kindImagePanel.Location = new System.Drawing.Point(30, 144);
		this.kindImagePanel.Name = "kindImagePanel";
		this.kindImagePanel.Size = new System.Drawing.Size(28, 28);
		this.kindImagePanel.TabIndex = 7;
		// 
		// iconImageList
		// 
		this.iconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_IconImageList.ImageStream")));
		this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.iconImageList.Images.SetKeyName(0, "");
		// 
		// kindImageList
		// 
		this.kindImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_LayoutItemTypeImageList.ImageStream")));
		this.kindImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.kindImageList.Images.SetKeyName(0, "");
		this.kindImageList.Images.SetKeyName(1, "");
		// 
		// iconBorderPanel
		// 
		this.iconBorderPanel.SetBorderColor(Color.LightSlateGray);
		this.iconBorderPanel.Controls.Add(this.iconPanel);
		this.iconBorderPanel.Location = new System.Drawing.Point(8, 28);
		this.iconBorderPanel.Name = "iconBorderPanel";
		this.iconBorderPanel.Size = new System.Drawing.Size(60, 60);
		this.iconBorderPanel.TabIndex = 1;
		// 
		// targetImagePanel
		// 
		this.targetImagePanel.Location = new System.Drawing.Point(12, 120);
		this.targetImagePanel.Name = "targetImagePanel";
		this.targetImagePanel.Size = new System.Drawing.Size(20, 20);
		this.targetImagePanel.TabIndex = 5;
		// 
		// imagePathTextBox
		// 
		this.imagePathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.imagePathTextBox.Location = new System.Drawing.Point(72, 64);
		this.imagePathTextBox.Name = "imagePathTextBox";
		this.imagePathTextBox.Size = new System.Drawing.Size(352, 19);
		this.imagePathTextBox.TabIndex = 3;
		// 
		// PathPickerDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(432, 276);
		this.Controls.Add(this.imagePathTextBox);
		this.Controls.Add(this.targetImagePanel);
		this.Controls.Add(this.iconBorderPanel);
		this.Controls.Add(this.kindImagePanel);
		this.Controls.Add(this.titleTextBox);
		this.Controls.Add(this.headerLabel);
		this.Controls.Add(this.targetPathTextBox);
		this.Controls.Add(this.kindComboBox);
		this.Controls.Add(this.kindLabel);
		this.Controls.Add(this.groupLabel);
		this.Name = "LayoutItemDialog";
		this.Text = "LayoutItemDialog";
		this.Controls.SetChildIndex(this.groupLabel, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.Controls.SetChildIndex(this.kindLabel, 0);
		this.Controls.SetChildIndex(this.kindComboBox, 0);
		this.Controls.SetChildIndex(this.targetPathTextBox, 0);
		this.Controls.SetChildIndex(this.headerLabel, 0);
		this.Controls.SetChildIndex(this.titleTextBox, 0);
		this.Controls.SetChildIndex(this.kindImagePanel, 0);
		this.Controls.SetChildIndex(this.iconBorderPanel, 0);
		this.Controls.SetChildIndex(this.targetImagePanel, 0);
		this.Controls.SetChildIndex(this.imagePathTextBox, 0);
		this.iconBorderPanel.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	/// <summary>
	/// Set currentNode and targetNode before the dialog loads. OnLoad reads targetNode.FullPath,
	/// and FillKindComboBox reads currentNode, outside any try block.
	/// </summary>
	private TreeNode currentNode;
	internal TreeNode GetCurrentNode()
	{
		return currentNode;
	}
	internal void SetCurrentNode(TreeNode node)
	{
		currentNode = node;
	}
	private TreeNode targetNode;
	internal TreeNode GetTargetNode()
	{
		return targetNode;
	}
	internal void SetTargetNode(TreeNode node)
	{
		targetNode = node;
	}
	/// <summary>
	/// The title and imagePath values only flow into the text boxes at load time; the getters
	/// return what the caller set, not the text box contents.
	/// </summary>
	private string title;
	internal string GetTitle()
	{
		return title;
	}
	internal void SetTitle(string value)
	{
		title = value;
	}
	private string imagePath;
	internal string GetImagePath()
	{
		return imagePath;
	}
	internal void SetImagePath(string value)
	{
		imagePath = value;
	}
	/// <summary>
	/// Stays unset until Validate runs; it then holds the chosen combo item's secondary text.
	/// </summary>
	private string selectedKind;
	internal string GetSelectedKind()
	{
		return selectedKind;
	}
	protected override void OnLoad(EventArgs e)
	{
		// In the designer it returns before base.OnLoad, so Load handlers don't run and no file or
		// node is accessed.
		if (this.DesignMode)
		{
			return;
		}
		base.OnLoad(e);

		// 値セット
		bool useDefault = false;
		try
		{
			// A null or missing path fails File.Exists, and any exception while loading or fitting
			// the image lands in the catch. Each of these outcomes falls back to the first image
			// in iconImageList.
			if (!System.IO.File.Exists(imagePath))
			{ // ファイル無し
				useDefault = true; // 例外
			}
			else
			{
				Image image = AppUtilities.TryLoadImage(imagePath);
				if (image == null)
				{ // ファイル不正 → 「null」に成らないかも知れないが、一応…
					useDefault = true; // 例外
				}
				else
				{
					// The image is fitted to the 48x48 size of iconPanel.
					Image fitted = AppUtilities.FitImageToBox(image, 48, 48);
					iconPanel.BackgroundImage = fitted;
				}
			}
		}
		catch
		{
			useDefault = true; // 例外
		}
		if (useDefault)
		{ // ファイルなし or 壊れている → デフォルト
			iconPanel.BackgroundImage = iconImageList.Images[0];
		}

		titleTextBox.Text = title;
		imagePathTextBox.Text = imagePath;
		try
		{
			// The image is cloned so the panel holds its own copy. If the tree has no ImageList or
			// the key is missing, the empty catch leaves the panel without an image.
			Image nodeImage = (Image)targetNode.TreeView.ImageList.Images[targetNode.ImageKey].Clone();
			targetImagePanel.BackgroundImage = nodeImage;
		}
		catch
		{
		}
		targetPathTextBox.Text = targetNode.FullPath;
		FillKindComboBox();
	}
	private void HandleShown(object sender, EventArgs e)
	{
		try
		{
			kindComboBox.Focus();
		}
		catch
		{
		}
	}
	/// <summary>
	/// The current node is added first with key "g" and indent 0. Each node from FlattenTreeNodes
	/// follows with key "i". Every item's secondary text comes from PairReader applied to its
	/// node's Tag.
	/// </summary>
	private void FillKindComboBox()
	{
		// ローカル変数
		string imageKey;	// イメージキー
		string text;	// テキスト
		int indent;	// 階層
		ImageItem item;
		ArrayList nodes;

		imageKey = "g";
		text = currentNode.Text;
		indent = 0;
		item = new ImageItem(text, imageKey, indent, currentNode.Tag);
		item.SetSecondaryText(PairReader.GetPrimaryText(currentNode.Tag));
		kindComboBox.Items.Add(item);

		imageKey = "i";
		nodes = AppUtilities.FlattenTreeNodes(currentNode);
		for (int i = 0; i < nodes.Count; i++)
		{
			TreeNode node = (TreeNode)nodes[i];
			int level = node.Level;
			// Indent grows with depth: a node at Level 2 gets twice the DefaultPadding of a node
			// at Level 1.
			indent = level * ThemeCatalog.DefaultPadding;
			ImageItem childItem = new ImageItem(node.Text, imageKey, indent, node.Tag);
			childItem.SetSecondaryText(PairReader.GetPrimaryText(node.Tag));
			kindComboBox.Items.Add(childItem);
		}//for

		// 項目が無い場合もあるので、「0 < (=1!) の場合だけ」にしている
		if (0 < kindComboBox.Items.Count)
		{
			// 初期値
			kindComboBox.SelectedIndex = 0;
		}
	}
	protected override bool Validate()
	{
		// 選択されているレイアウトアイテム種別
		ImageItem selected = (ImageItem)kindComboBox.SelectedItem;
		// FillKindComboBox selected index 0, so an item is selected here. The method always
		// returns true; its only work is copying the secondary text into selectedKind.
		selectedKind = selected.GetSecondaryText();
		return true;
	}
}
