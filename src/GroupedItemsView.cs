/*
 * Shows the rows of a group table as list-view groups, and the matching rows of an item table as
 * tiles inside those groups; each group and tile keeps its source row in Tag. The group table must
 * be assigned first, because assigning the item table rebuilds the list from both tables at once.
 * A rebuild clears every group and item. Then, for each group row in sort order, it selects and
 * sorts that group's item rows, skips rows with no text, and picks an image key from the item's
 * type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

/// <summary>Grouped list of items shown as tiles.</summary>
public sealed class GroupedItemsView : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Owns the image list created in InitializeComponent, so Dispose releases it with the
	/// container.
	/// </summary>
	private IContainer components;

	System.Data.DataTable groupTable;
	System.Data.DataTable itemTable;
	static readonly Color subItemColor = Color.SlateGray;

	internal static readonly string GroupKeyColumn = "categoryOrderID";
	internal static readonly string GroupSortColumn = "categoryTitle";
	internal static readonly string GroupHeaderColumn = EmbeddedStrings.LookupString(-896206526);
	internal static readonly string ItemTypeColumn = "question";
	internal static readonly string ItemSortSecondaryColumn = "questionsOrderID";
	internal static readonly string ItemSortPrimaryColumn = "questionTitle";
	internal static readonly string ItemSortFirstColumn = "questionIcon";
	internal static readonly string ItemSortMiddleColumn = "answerTitle";
	internal static readonly string GroupFilterPrefix = EmbeddedStrings.LookupString(-896213959);
	internal static readonly string ItemSecondaryTextColumn = "possibility";
	internal static readonly string ItemPrimaryTextColumn = "possibilityDescription";

	TileListView itemList;
	System.Windows.Forms.Panel borderPanel;
	System.Windows.Forms.ImageList smallImages;
	
	public GroupedItemsView()
	{
		this.InitializeComponent();

		borderPanel.Dock = DockStyle.Fill;
		itemList.Dock = DockStyle.Fill;

		// Keeps the designer's tile width but replaces its height of 28 with 50.
		itemList.TileSize = new Size(itemList.TileSize.Width, 50);
		itemList.LargeImageList = this.smallImages;
		// Tile view shows one line per column, so these three unnamed columns match the three
		// values each row supplies in LoadItems.
		itemList.Columns.Add("");
		itemList.Columns.Add("");
		itemList.Columns.Add("");
	}

	/// <summary>Table of groups.</summary>
	internal DataTable GroupTable()
	{
		return groupTable;
	}
	/// <summary>Table of groups.</summary>
	internal void GroupTable(DataTable val)
	{
		this.groupTable = val;
	}
	/// <summary>Table of items; setting it loads the list.</summary>
	internal DataTable ItemTable()
	{
		return itemTable;
	}
	/// <summary>Table of items; setting it loads the list.</summary>
	internal void ItemTable(DataTable val)
	{
		// Loads at once, so GroupTable must already hold a table: LoadItems calls Select on both
		// tables, and a null table throws.
		this.itemTable = val;
		this.LoadItems();
	}
	/// <summary>Under The Hood access to the control.</summary>
	internal TileListView ListView()
	{
		return itemList;
	}
	internal void ResetView()
	{
	}

	/// <summary>Load the items into the list control.</summary>
	void LoadItems()
	{
		try {
			// BeginUpdate suspends redrawing while the list is rebuilt, and the finally block
			// calls EndUpdate even if a row lookup throws.
			itemList.BeginUpdate();

			itemList.Groups.Clear();
			itemList.Items.Clear();

			// An empty filter selects every group row, ordered by GroupSortColumn.
			foreach(System.Data.DataRow drProblem in groupTable.Select(string.Empty, GroupSortColumn)) {
				string categoryOrderID = drProblem[GroupHeaderColumn].ToString();
				string categoryTitle = drProblem[GroupKeyColumn].ToString();
				ListViewGroup grp = itemList.Groups.Add(categoryOrderID, categoryTitle);
				grp.Tag = drProblem;

				// Doubling single quotes escapes the key inside the DataTable filter literal; for
				// example, a key O'Neil is compared as 'O''Neil' against the GroupFilterPrefix
				// column.
				string expressionAnswers = GroupFilterPrefix + "='" + categoryOrderID.Replace("'", "''") + "'";
				// The last sort column has no direction, so it sorts ascending by the DataTable
				// default.
				string sortAnswers = ItemSortFirstColumn + " ASC, " + ItemSortMiddleColumn + " ASC, " + ItemSortSecondaryColumn + " ASC, " + ItemSortPrimaryColumn;
				foreach(System.Data.DataRow drAnswer in itemTable.Select(expressionAnswers, sortAnswers)) {
					string answerTitle = drAnswer[GroupKeyColumn].ToString();
					string orderID = drAnswer[ItemPrimaryTextColumn].ToString();
					string questionTitle = drAnswer[ItemSecondaryTextColumn].ToString();
					string itemType = drAnswer[ItemTypeColumn].ToString();
					// A row gets no tile when its primary and secondary text are both empty or
					// whitespace.
					if(orderID.Trim().Length != 0 || questionTitle.Trim().Length != 0) {
						string strOrder = "#" + orderID;
						string strQuestion = "#" + questionTitle;
						// Falls back to StringKeyV when the item type matches none of the W, X, Y
						// or Z keys; the checks run in turn, so a later match would override an
						// earlier one.
						string imageKey = ObjectBrowser.StringKeyV;
						if(ObjectBrowser.StringKeyW == itemType) {
							imageKey = ObjectBrowser.StringKeyW;
						}
						if(ObjectBrowser.StringKeyX == itemType) {
							imageKey = ObjectBrowser.StringKeyX;
						}
						if(ObjectBrowser.StringKeyY == itemType) {
							imageKey = ObjectBrowser.StringKeyY;
						}
						if(ObjectBrowser.StringKeyZ == itemType) {
							imageKey = ObjectBrowser.StringKeyZ;
						}
						// The first value becomes the tile caption and the two '#'-prefixed texts
						// become subitems 1 and 2, drawn in slate gray; for example, a primary
						// text of 12 shows as #12.
						ListViewItem it = itemList.AddRow(false, new string[] { answerTitle, strOrder, strQuestion });
						it.ImageKey = imageKey;
						it.Group = grp;
						it.SubItems[1].ForeColor = subItemColor;
						it.SubItems[2].ForeColor = subItemColor;
						// The tile holds its source item row in Tag, just as the group holds its
						// group row, so code using ListView can reach the row behind a tile.
						it.Tag = drAnswer;
					}
				}
			}
		} finally {
			itemList.EndUpdate();
		}
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupedItemsView));
		this.itemList = new TileListView();
		this.borderPanel = new System.Windows.Forms.Panel();
		this.smallImages = new System.Windows.Forms.ImageList(this.components);
		this.borderPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// _ilvList
		// 
		this.itemList.BorderStyle = BorderStyle.None;
		this.itemList.FullRowSelect = true;
		this.itemList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.itemList.HideSelection = false;
		this.itemList.Location = new System.Drawing.Point(8, 8);
		this.itemList.SetColumnWidth(70);
		this.itemList.MultiSelect = false;
		this.itemList.Name = "_ilvList";
		this.itemList.Size = new System.Drawing.Size(184, 97);
		this.itemList.TabIndex = 1;
		this.itemList.TileSize = new System.Drawing.Size(164, 28);
		this.itemList.UseCompatibleStateImageBehavior = false;
		this.itemList.View = System.Windows.Forms.View.Tile;
		// 
		// _pnlBorder
		// 
		this.borderPanel.Controls.Add(this.itemList);
		this.borderPanel.Location = new System.Drawing.Point(4, 4);
		this.borderPanel.Name = "_pnlBorder";
		this.borderPanel.Size = new System.Drawing.Size(200, 229);
		this.borderPanel.TabIndex = 17;
		// 
		// _ilSmall
		// 
		this.smallImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_ilSmall.ImageStream")));
		this.smallImages.TransparentColor = System.Drawing.Color.Transparent;
		this.smallImages.Images.SetKeyName(0, "mponder.ico");
		this.smallImages.Images.SetKeyName(1, "mpno.ico");
		this.smallImages.Images.SetKeyName(2, "mpyes.ico");
		this.smallImages.Images.SetKeyName(3, "mpneg.ico");
		this.smallImages.Images.SetKeyName(4, "mpnone.ico");
		// 
		// ucProblemsList
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.borderPanel);
		this.Name = "ucProblemsList";
		this.Size = new System.Drawing.Size(386, 323);
		this.borderPanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion
}
