/*
 * Edits one customer entry in an OK/Cancel dialog whose fields are spread over four tabs. The
 * caller pushes values in through the Set methods before showing the dialog and reads them back
 * through the Get methods afterwards. Each getter re-reads its control, so the string fields hold
 * the last value set or read, not a separate copy of the data. Typing into the two phonetic boxes
 * feeds their readings into the two boxes of the second group. A lookup button fills the code box
 * and three related fields from a search dialog, and a five-way picker of image panels and radio
 * buttons maps to one of four ObjectBrowser keys or to an empty string.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Dialog built on OkCancelDialog, which supplies the OK and Cancel buttons and the divider; it
/// overrides Validate to require text in txtMemberNo.
/// </summary>
sealed class EntryEditorForm2
	: OkCancelDialog
{
#region Declaration Section
	private System.ComponentModel.IContainer components = null;
	private PhoneticTextBox txtMemberNo;
	private Label lblMemberNo;
	private Label lblName;
	private PhoneticTextBox txtName;
	private GroupBox grpPerson;
	private GroupBox grpLatinName;
	private Label lblFirstNameInEn;
	private Label lblLastNameInEn;
	private TextBox txtFirstNameInEn;
	private TextBox txtLastNameInEn;
	private Label lblData;
	private Label lblMonth;
	private TextBox txtData;
	private TextBox txtBirthdayGengo;
	private TabControl tabHonkanyataiview;
	private TabPage tppage_Detail;
	private TabPage tabPage2;
	private Label lblClientAppearance;
	private TextBox txtClientAppearance;
	private Label lbl_Memo;
	private TextBox txt_guideFarmer;
	private Label lb_guidFarmer;
	private TextBox txt_inviteViaInformation;
	private Label lblTel;
	private TextBox txtTel;
	private Label lblEigyoshoTel;
	private Label lblAddress;
	private TextBox txtAddress;
	private TextBox txtEigyoshoTel;
	private ComboBox cmb_position;
	private Label lb_inviteViaInformation;
	private TextBox txtCompanyNo;
	private Label lb_positon;
	private Button btnGetAddress;
	private DelayedToolTip toolTip;
	private ImageList imglist;
	private TabPage tabPage1;
	private TabPage tabPage3;
	private GroupBox grpFurigana;
	private RadioButton rdo_Font1;
	private Panel panel1;
	private RadioButton rdo_Font3;
	private Panel panel3;
	private RadioButton rdo_Font4;
	private Panel panel4;
	private RadioButton rdo_Font2;
	private Panel panel2;
	private ImageList iconlist;
	private RadioButton rdo_FontDefault;
	private Panel panelFontDefault;
	/// <summary>
	/// Supplies lookupTable on demand in btnGetAddress_Click, so it must be set before the lookup
	/// button is first clicked while lookupTable is still null.
	/// </summary>
	private MainForm4 dataSource;
	/// <summary>
	/// Bound into cmb_position with a blank row by SetPrimaryTable, and handed to the search dialog
	/// through its SetLookupTable.
	/// </summary>
	private DataTable primaryTable;

	/// <summary>
	/// Rows offered by the search dialog; loaded from dataSource on the first lookup click if no
	/// caller has set it.
	/// </summary>
	private DataTable lookupTable;
	/// <summary>
	/// Each of these cache fields mirrors one control: its Get overwrites the field from the
	/// control, and its Set writes the same value to both.
	/// </summary>
	private string firstValue = "";
	private string secondValue = "";
	private string firstField = "";
	private string secondField = "";
	private string thirdField = "";
	private string fourthField = "";
	private string fifthField = "";
	private string code = "";
	private string category = "";
	private string note = "";
	private string memo = "";
	private string remark = "";
	private string extra = "";
	private string tag = "";
	private string colorChoice = "";		// 選択したフォント
#endregion Declaration Section
#region Constructor/Destructor	
	public EntryEditorForm2()
		: base()
	{
		// Designer setup must run first, since every line below touches controls and the iconlist
		// that it creates.
		InitializeComponent();

		// 20070528
		this.panel1.BackColor = System.Drawing.Color.White;
		this.panel2.BackColor = System.Drawing.Color.White;
		this.panel3.BackColor = System.Drawing.Color.White;
		this.panel4.BackColor = System.Drawing.Color.White;
		this.panelFontDefault.BackColor = System.Drawing.Color.White;

		this.panel1.BackgroundImageLayout = ImageLayout.Center;
		this.panel2.BackgroundImageLayout = ImageLayout.Center;
		this.panel3.BackgroundImageLayout = ImageLayout.Center;
		this.panel4.BackgroundImageLayout = ImageLayout.Center;
		this.panelFontDefault.BackgroundImageLayout = ImageLayout.Center;

		// Pairing used throughout: panel1 shows the StringKeyY image, panel2 Z, panel3 X and
		// panel4 W, matching the key that GetColorChoice returns for the radio button beside each
		// panel; panelFontDefault gets no image.
		this.panel1.BackgroundImage = this.iconlist.Images[ObjectBrowser.StringKeyY];
		this.panel2.BackgroundImage = this.iconlist.Images[ObjectBrowser.StringKeyZ];
		this.panel3.BackgroundImage = this.iconlist.Images[ObjectBrowser.StringKeyX];
		this.panel4.BackgroundImage = this.iconlist.Images[ObjectBrowser.StringKeyW];

		// Starts on the no-selection choice, so GetColorChoice returns an empty string until the
		// user or SetColorChoice picks another.
		this.rdo_FontDefault.Checked = true;

		// 20070528 パネルをフォントを選んだ際も選択出来るように追加
		this.panel1.Click += new EventHandler(panel_Click);
		// All five panels share panel_Click, which checks the radio button beside the clicked
		// panel, so the sample image itself can be clicked.
		this.panel2.Click += new EventHandler(panel_Click);
		this.panel3.Click += new EventHandler(panel_Click);
		this.panel4.Click += new EventHandler(panel_Click);
		this.panelFontDefault.Click += new EventHandler(panel_Click);

		// Readings from txtMemberNo go to txtFirstNameInEn and readings from txtName go to
		// txtLastNameInEn; clearing a source box also clears its target box.
		txtMemberNo.AddTextCleared(new EventHandler(this.txtMemberNo_TextCleared));
		txtMemberNo.AddPhonetic(new EventHandler<TextEventArgs5>(this.txtMemberNo_Phonetic));
		txtName.AddTextCleared(new EventHandler(this.txtName_TextCleared));
		txtName.AddPhonetic(new EventHandler<TextEventArgs5>(this.txtName_Phonetic));

		// Hyphens are stripped when focus leaves the code box; see txtCompanyNo_Validated.
		this.txtCompanyNo.Validated += new EventHandler(this.txtCompanyNo_Validated);
		this.Load += new EventHandler(this.EntryEditorForm2_Load);
		this.Shown += new EventHandler(this.EntryEditorForm2_Shown);
		this.btnGetAddress.Click += new EventHandler(this.btnGetAddress_Click);
	}
	/// <summary> 
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Only the managed path releases the container, which owns both image lists.
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	#region Windows フォーム デザイナで生成されたコード 
	/// <summary> 
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容
	/// をコード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditorForm2));
		this.txtMemberNo = new PhoneticTextBox();
		this.lblMemberNo = new System.Windows.Forms.Label();
		this.lblName = new System.Windows.Forms.Label();
		this.txtName = new PhoneticTextBox();
		this.grpPerson = new System.Windows.Forms.GroupBox();
		this.grpLatinName = new System.Windows.Forms.GroupBox();
		this.lblFirstNameInEn = new System.Windows.Forms.Label();
		this.lblLastNameInEn = new System.Windows.Forms.Label();
		this.txtFirstNameInEn = new System.Windows.Forms.TextBox();
		this.txtLastNameInEn = new System.Windows.Forms.TextBox();
		this.lblClientAppearance = new System.Windows.Forms.Label();
		this.txtClientAppearance = new System.Windows.Forms.TextBox();
		this.lblData = new System.Windows.Forms.Label();
		this.lblMonth = new System.Windows.Forms.Label();
		this.txtData = new System.Windows.Forms.TextBox();
		this.txtBirthdayGengo = new System.Windows.Forms.TextBox();
		this.tabHonkanyataiview = new System.Windows.Forms.TabControl();
		this.tppage_Detail = new System.Windows.Forms.TabPage();
		this.grpFurigana = new System.Windows.Forms.GroupBox();
		this.rdo_FontDefault = new System.Windows.Forms.RadioButton();
		this.panelFontDefault = new System.Windows.Forms.Panel();
		this.rdo_Font2 = new System.Windows.Forms.RadioButton();
		this.panel2 = new System.Windows.Forms.Panel();
		this.rdo_Font1 = new System.Windows.Forms.RadioButton();
		this.panel1 = new System.Windows.Forms.Panel();
		this.rdo_Font3 = new System.Windows.Forms.RadioButton();
		this.panel3 = new System.Windows.Forms.Panel();
		this.rdo_Font4 = new System.Windows.Forms.RadioButton();
		this.panel4 = new System.Windows.Forms.Panel();
		this.tabPage1 = new System.Windows.Forms.TabPage();
		this.tabPage2 = new System.Windows.Forms.TabPage();
		this.btnGetAddress = new System.Windows.Forms.Button();
		this.cmb_position = new System.Windows.Forms.ComboBox();
		this.lb_positon = new System.Windows.Forms.Label();
		this.lb_inviteViaInformation = new System.Windows.Forms.Label();
		this.txt_inviteViaInformation = new System.Windows.Forms.TextBox();
		this.txtCompanyNo = new System.Windows.Forms.TextBox();
		this.lb_guidFarmer = new System.Windows.Forms.Label();
		this.txt_guideFarmer = new System.Windows.Forms.TextBox();
		this.lbl_Memo = new System.Windows.Forms.Label();
		this.tabPage3 = new System.Windows.Forms.TabPage();
		this.lblEigyoshoTel = new System.Windows.Forms.Label();
		this.lblAddress = new System.Windows.Forms.Label();
		this.lblTel = new System.Windows.Forms.Label();
		this.txtAddress = new System.Windows.Forms.TextBox();
		this.txtTel = new System.Windows.Forms.TextBox();
		this.txtEigyoshoTel = new System.Windows.Forms.TextBox();
		this.imglist = new System.Windows.Forms.ImageList(this.components);
		this.toolTip = new DelayedToolTip();
		this.iconlist = new System.Windows.Forms.ImageList(this.components);
		this.grpPerson.SuspendLayout();
		this.grpLatinName.SuspendLayout();
		this.tabHonkanyataiview.SuspendLayout();
		this.tppage_Detail.SuspendLayout();
		this.grpFurigana.SuspendLayout();
		this.tabPage1.SuspendLayout();
		this.tabPage2.SuspendLayout();
		this.tabPage3.SuspendLayout();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(368, 290);
		this.cancelButton.TabIndex = 3;
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(8, 290);
		this.okButton.TabIndex = 2;
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point(4, 282);
		this.divider.Size = new System.Drawing.Size(448, 2);
		this.divider.TabIndex = 1;

		txtMemberNo.Location = new System.Drawing.Point(8, 36);
		txtMemberNo.Name = "txtMemberNo";
		txtMemberNo.SetConversionMode(InputMode.Katakana);
		txtMemberNo.Size = new System.Drawing.Size(204, 19);
		txtMemberNo.TabIndex = 1;

		lblMemberNo.Location = new System.Drawing.Point(8, 16);
		lblMemberNo.Name = "lblMemberNo";
		lblMemberNo.Size = new System.Drawing.Size(168, 20);
		lblMemberNo.TabIndex = 0;
		lblMemberNo.Text = "氏名";
		lblMemberNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		lblName.Location = new System.Drawing.Point(8, 60);
		lblName.Name = "lblName";
		lblName.Size = new System.Drawing.Size(168, 20);
		lblName.TabIndex = 2;
		lblName.Text = "フリガナ";
		lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		txtName.Location = new System.Drawing.Point(8, 80);
		txtName.Name = "txtName";
		txtName.SetConversionMode(InputMode.Katakana);
		txtName.Size = new System.Drawing.Size(204, 19);
		txtName.TabIndex = 3;

		grpPerson.Controls.Add(this.lblMemberNo);
		grpPerson.Controls.Add(this.lblName);
		grpPerson.Controls.Add(this.txtMemberNo);
		grpPerson.Controls.Add(this.txtName);
		grpPerson.Location = new System.Drawing.Point(4, 8);
		grpPerson.Name = "grpPerson";
		grpPerson.Size = new System.Drawing.Size(288, 108);
		grpPerson.TabIndex = 0;
		grpPerson.TabStop = false;
		grpPerson.Text = "お客様基本情報";

		grpLatinName.Controls.Add(this.lblFirstNameInEn);
		grpLatinName.Controls.Add(this.lblLastNameInEn);
		grpLatinName.Controls.Add(this.txtFirstNameInEn);
		grpLatinName.Controls.Add(this.txtLastNameInEn);
		grpLatinName.Location = new System.Drawing.Point(4, 124);
		grpLatinName.Name = "grpLatinName";
		grpLatinName.Size = new System.Drawing.Size(288, 108);
		grpLatinName.TabIndex = 1;
		grpLatinName.TabStop = false;
		grpLatinName.Text = "英語名";

		lblFirstNameInEn.Location = new System.Drawing.Point(8, 16);
		lblFirstNameInEn.Name = "lblFirstNameInEn";
		lblFirstNameInEn.Size = new System.Drawing.Size(168, 20);
		lblFirstNameInEn.TabIndex = 0;
		lblFirstNameInEn.Text = "名";
		lblFirstNameInEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		lblLastNameInEn.Location = new System.Drawing.Point(8, 60);
		lblLastNameInEn.Name = "lblLastNameInEn";
		lblLastNameInEn.Size = new System.Drawing.Size(168, 20);
		lblLastNameInEn.TabIndex = 2;
		lblLastNameInEn.Text = "姓";
		lblLastNameInEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		txtFirstNameInEn.ImeMode = System.Windows.Forms.ImeMode.Katakana;
		txtFirstNameInEn.Location = new System.Drawing.Point(8, 36);
		txtFirstNameInEn.Name = "txtFirstNameInEn";
		txtFirstNameInEn.Size = new System.Drawing.Size(204, 19);
		txtFirstNameInEn.TabIndex = 1;

		txtLastNameInEn.ImeMode = System.Windows.Forms.ImeMode.Katakana;
		txtLastNameInEn.Location = new System.Drawing.Point(8, 80);
		txtLastNameInEn.Name = "txtLastNameInEn";
		txtLastNameInEn.Size = new System.Drawing.Size(204, 19);
		txtLastNameInEn.TabIndex = 3;

		lblClientAppearance.Location = new System.Drawing.Point(8, 96);
		lblClientAppearance.Name = "lblClientAppearance";
		lblClientAppearance.Size = new System.Drawing.Size(424, 20);
		lblClientAppearance.TabIndex = 4;
		lblClientAppearance.Text = "部署名";
		lblClientAppearance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		txtClientAppearance.ImeMode = System.Windows.Forms.ImeMode.Disable;
		txtClientAppearance.Location = new System.Drawing.Point(8, 116);
		txtClientAppearance.Name = "txtClientAppearance";
		txtClientAppearance.Size = new System.Drawing.Size(424, 19);
		txtClientAppearance.TabIndex = 5;

		lblData.Location = new System.Drawing.Point(8, 8);
		lblData.Name = "lblData";
		lblData.Size = new System.Drawing.Size(424, 20);
		lblData.TabIndex = 0;
		lblData.Text = "電話番号";
		lblData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		lblMonth.Location = new System.Drawing.Point(8, 52);
		lblMonth.Name = "lblMonth";
		lblMonth.Size = new System.Drawing.Size(424, 20);
		lblMonth.TabIndex = 2;
		lblMonth.Text = "生年月日";
		lblMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
		txtData.Location = new System.Drawing.Point(8, 28);
		txtData.Name = "txtData";
		txtData.Size = new System.Drawing.Size(424, 19);
		txtData.TabIndex = 1;

		txtBirthdayGengo.ImeMode = System.Windows.Forms.ImeMode.Disable;
		txtBirthdayGengo.Location = new System.Drawing.Point(8, 72);
		txtBirthdayGengo.Name = "txtBirthdayGengo";
		txtBirthdayGengo.Size = new System.Drawing.Size(424, 19);
		txtBirthdayGengo.TabIndex = 3;

		tabHonkanyataiview.Controls.Add(this.tppage_Detail);
		tabHonkanyataiview.Controls.Add(this.tabPage1);
		tabHonkanyataiview.Controls.Add(this.tabPage2);
		tabHonkanyataiview.Controls.Add(this.tabPage3);
		tabHonkanyataiview.ItemSize = new System.Drawing.Size(42, 24);
		tabHonkanyataiview.Location = new System.Drawing.Point(4, 4);
		tabHonkanyataiview.Name = "tabHonkanyataiview";
		tabHonkanyataiview.SelectedIndex = 0;
		tabHonkanyataiview.Size = new System.Drawing.Size(448, 272);
		tabHonkanyataiview.TabIndex = 0;

		tppage_Detail.Controls.Add(this.grpFurigana);
		tppage_Detail.Controls.Add(this.grpPerson);
		tppage_Detail.Controls.Add(this.grpLatinName);
		tppage_Detail.Location = new System.Drawing.Point(4, 28);
		tppage_Detail.Name = "tppage_Detail";
		tppage_Detail.Padding = new System.Windows.Forms.Padding(3);
		tppage_Detail.Size = new System.Drawing.Size(440, 240);
		tppage_Detail.TabIndex = 0;
		tppage_Detail.Text = "お客様基本情報";
		tppage_Detail.UseVisualStyleBackColor = true;

		grpFurigana.Controls.Add(this.rdo_FontDefault);
		grpFurigana.Controls.Add(this.panelFontDefault);
		grpFurigana.Controls.Add(this.rdo_Font2);
		grpFurigana.Controls.Add(this.panel2);
		grpFurigana.Controls.Add(this.rdo_Font1);
		grpFurigana.Controls.Add(this.panel1);
		grpFurigana.Controls.Add(this.rdo_Font3);
		grpFurigana.Controls.Add(this.panel3);
		grpFurigana.Controls.Add(this.rdo_Font4);
		grpFurigana.Controls.Add(this.panel4);
		grpFurigana.Location = new System.Drawing.Point(300, 8);
		grpFurigana.Name = "grpFurigana";
		grpFurigana.Size = new System.Drawing.Size(132, 224);
		grpFurigana.TabIndex = 2;
		grpFurigana.TabStop = false;
		grpFurigana.Text = "フリガナの種類を選択してください";

		// 
		// rdo_FontDefault
		// 
		this.rdo_FontDefault.Location = new System.Drawing.Point(48, 180);
		this.rdo_FontDefault.Name = "rdo_FontDefault";
		this.rdo_FontDefault.Size = new System.Drawing.Size(80, 32);
		this.rdo_FontDefault.TabIndex = 9;
		this.rdo_FontDefault.TabStop = true;
		this.rdo_FontDefault.Text = "指定なし";
		this.rdo_FontDefault.UseVisualStyleBackColor = true;

		// 
		// panelFontDefault
		// 
		this.panelFontDefault.Location = new System.Drawing.Point(12, 180);
		this.panelFontDefault.Name = "panelFontDefault";
		this.panelFontDefault.Size = new System.Drawing.Size(32, 32);
		this.panelFontDefault.TabIndex = 8;

		// 
		// rdo_Font2
		// 
		this.rdo_Font2.Location = new System.Drawing.Point(48, 140);
		this.rdo_Font2.Name = "rdo_Font2";
		this.rdo_Font2.Size = new System.Drawing.Size(80, 32);
		this.rdo_Font2.TabIndex = 7;
		this.rdo_Font2.TabStop = true;
		this.rdo_Font2.Text = "Font2";
		this.rdo_Font2.UseVisualStyleBackColor = true;

		// 
		// panel2
		// 
		this.panel2.Location = new System.Drawing.Point(12, 140);
		this.panel2.Name = "panel2";
		this.panel2.Size = new System.Drawing.Size(32, 32);
		this.panel2.TabIndex = 6;

		// 
		// rdo_Font1
		// 
		this.rdo_Font1.Location = new System.Drawing.Point(48, 100);
		this.rdo_Font1.Name = "rdo_Font1";
		this.rdo_Font1.Size = new System.Drawing.Size(80, 32);
		this.rdo_Font1.TabIndex = 5;
		this.rdo_Font1.TabStop = true;
		this.rdo_Font1.Text = "Font1";
		this.rdo_Font1.UseVisualStyleBackColor = true;

		// 
		// panel1
		// 
		this.panel1.Location = new System.Drawing.Point(12, 100);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(32, 32);
		this.panel1.TabIndex = 4;

		// 
		// rdo_Font3
		// 
		this.rdo_Font3.Location = new System.Drawing.Point(48, 60);
		this.rdo_Font3.Name = "rdo_Font3";
		this.rdo_Font3.Size = new System.Drawing.Size(80, 32);
		this.rdo_Font3.TabIndex = 3;
		this.rdo_Font3.TabStop = true;
		this.rdo_Font3.Text = "Font3";
		this.rdo_Font3.UseVisualStyleBackColor = true;

		// 
		// panel3
		// 
		this.panel3.Location = new System.Drawing.Point(12, 60);
		this.panel3.Name = "panel3";
		this.panel3.Size = new System.Drawing.Size(32, 32);
		this.panel3.TabIndex = 2;

		// 
		// rdo_Font4
		// 
		this.rdo_Font4.Location = new System.Drawing.Point(48, 20);
		this.rdo_Font4.Name = "rdo_Font4";
		this.rdo_Font4.Size = new System.Drawing.Size(80, 32);
		this.rdo_Font4.TabIndex = 1;
		this.rdo_Font4.TabStop = true;
		this.rdo_Font4.Text = "Font4";
		this.rdo_Font4.UseVisualStyleBackColor = true;

		// 
		// panel4
		// 
		this.panel4.Location = new System.Drawing.Point(12, 20);
		this.panel4.Name = "panel4";
		this.panel4.Size = new System.Drawing.Size(32, 32);
		this.panel4.TabIndex = 0;

		// tabPage1

		this.tabPage1.Controls.Add(this.lblData);
		this.tabPage1.Controls.Add(this.txtData);
		this.tabPage1.Controls.Add(this.lblMonth);
		this.tabPage1.Controls.Add(this.txtBirthdayGengo);
		this.tabPage1.Controls.Add(this.lblClientAppearance);
		this.tabPage1.Controls.Add(this.txtClientAppearance);
		this.tabPage1.Location = new System.Drawing.Point(4, 28);
		this.tabPage1.Name = "tabPage1";
		this.tabPage1.Size = new System.Drawing.Size(440, 240);
		this.tabPage1.TabIndex = 2;
		this.tabPage1.Text = "お客様情報";
		this.tabPage1.UseVisualStyleBackColor = true;

		this.tabPage2.Controls.Add(this.btnGetAddress);
		this.tabPage2.Controls.Add(this.cmb_position);
		this.tabPage2.Controls.Add(this.lb_positon);
		this.tabPage2.Controls.Add(this.lb_inviteViaInformation);
		this.tabPage2.Controls.Add(this.txt_inviteViaInformation);
		this.tabPage2.Controls.Add(this.txtCompanyNo);
		this.tabPage2.Controls.Add(this.lb_guidFarmer);
		this.tabPage2.Controls.Add(this.txt_guideFarmer);
		this.tabPage2.Controls.Add(this.lbl_Memo);
		this.tabPage2.Location = new System.Drawing.Point(4, 28);
		this.tabPage2.Name = "tabPage2";
		this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage2.Size = new System.Drawing.Size(440, 240);
		this.tabPage2.TabIndex = 1;
		this.tabPage2.Text = "その他情報";
		this.tabPage2.UseVisualStyleBackColor = true;

		this.btnGetAddress.Location = new System.Drawing.Point(92, 20);
		this.btnGetAddress.Name = "btnGetAddress";
		this.btnGetAddress.Size = new System.Drawing.Size(28, 28);
		this.btnGetAddress.TabIndex = 2;
		this.toolTip.SetToolTip(this.btnGetAddress, "電話帳検索");
		this.btnGetAddress.UseVisualStyleBackColor = true;

		this.cmb_position.FormattingEnabled = true;
		this.cmb_position.Location = new System.Drawing.Point(8, 72);
		this.cmb_position.Name = "cmb_position";
		this.cmb_position.Size = new System.Drawing.Size(84, 20);
		this.cmb_position.TabIndex = 4;

		this.lb_positon.Location = new System.Drawing.Point(8, 9);
		this.lb_positon.Name = "lb_positon";
		this.lb_positon.Size = new System.Drawing.Size(82, 20);
		this.lb_positon.TabIndex = 0;
		this.lb_positon.Text = "会員番号";
		this.lb_positon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		this.lb_inviteViaInformation.Location = new System.Drawing.Point(8, 52);
		this.lb_inviteViaInformation.Name = "lb_inviteViaInformation";
		this.lb_inviteViaInformation.Size = new System.Drawing.Size(90, 20);
		this.lb_inviteViaInformation.TabIndex = 3;
		this.lb_inviteViaInformation.Text = "紹介都道府県";
		this.lb_inviteViaInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		this.txt_inviteViaInformation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.txt_inviteViaInformation.Location = new System.Drawing.Point(8, 116);
		this.txt_inviteViaInformation.Name = "txt_inviteViaInformation";
		this.txt_inviteViaInformation.Size = new System.Drawing.Size(424, 19);
		this.txt_inviteViaInformation.TabIndex = 6;

		txtCompanyNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
		txtCompanyNo.Location = new System.Drawing.Point(8, 29);
		txtCompanyNo.MaxLength = 8;
		txtCompanyNo.Name = "txtCompanyNo";
		txtCompanyNo.Size = new System.Drawing.Size(84, 19);
		txtCompanyNo.TabIndex = 1;

		this.lb_guidFarmer.Location = new System.Drawing.Point(8, 96);
		this.lb_guidFarmer.Name = "lb_guidFarmer";
		this.lb_guidFarmer.Size = new System.Drawing.Size(424, 20);
		this.lb_guidFarmer.TabIndex = 5;
		this.lb_guidFarmer.Text = "案内農家";
		this.lb_guidFarmer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		this.txt_guideFarmer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.txt_guideFarmer.Location = new System.Drawing.Point(8, 160);
		this.txt_guideFarmer.Name = "txt_guideFarmer";
		this.txt_guideFarmer.Size = new System.Drawing.Size(424, 19);
		this.txt_guideFarmer.TabIndex = 8;

		this.lbl_Memo.Location = new System.Drawing.Point(8, 140);
		this.lbl_Memo.Name = "lbl_Memo";
		this.lbl_Memo.Size = new System.Drawing.Size(424, 20);
		this.lbl_Memo.TabIndex = 7;
		this.lbl_Memo.Text = "備考";
		this.lbl_Memo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		tabPage3.Controls.Add(lblEigyoshoTel);
		tabPage3.Controls.Add(lblAddress);
		tabPage3.Controls.Add(lblTel);
		tabPage3.Controls.Add(txtAddress);
		tabPage3.Controls.Add(txtTel);
		tabPage3.Controls.Add(txtEigyoshoTel);
		tabPage3.Location = new System.Drawing.Point(4, 28);
		tabPage3.Name = "tabPage3";
		tabPage3.Size = new System.Drawing.Size(440, 240);
		tabPage3.TabIndex = 3;
		tabPage3.Text = "その他項目";
		tabPage3.UseVisualStyleBackColor = true;

		txtTel.ImeMode = System.Windows.Forms.ImeMode.Off;
		txtTel.Location = new System.Drawing.Point(8, 28);
		txtTel.Name = "txtTel";
		txtTel.Size = new System.Drawing.Size(424, 19);
		txtTel.TabIndex = 1;

		lblTel.Location = new System.Drawing.Point(8, 8);
		lblTel.Name = "lblTel";
		lblTel.Size = new System.Drawing.Size(424, 20);
		lblTel.TabIndex = 0;
		lblTel.Text = "TEL";
		lblTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		lblAddress.Location = new System.Drawing.Point(8, 96);
		lblAddress.Name = "lblAddress";
		lblAddress.Size = new System.Drawing.Size(424, 20);
		lblAddress.TabIndex = 4;
		lblAddress.Text = "住所";
		lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		txtAddress.ImeMode = System.Windows.Forms.ImeMode.Off;
		txtAddress.Location = new System.Drawing.Point(8, 72);
		txtAddress.Name = "txtAddress";
		txtAddress.Size = new System.Drawing.Size(424, 19);
		txtAddress.TabIndex = 3;

		lblEigyoshoTel.Location = new System.Drawing.Point(8, 52);
		lblEigyoshoTel.Name = "lblEigyoshoTel";
		lblEigyoshoTel.Size = new System.Drawing.Size(424, 20);
		lblEigyoshoTel.TabIndex = 2;
		lblEigyoshoTel.Text = "営業所TEL";
		lblEigyoshoTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		txtEigyoshoTel.ImeMode = System.Windows.Forms.ImeMode.Off;
		txtEigyoshoTel.Location = new System.Drawing.Point(8, 116);
		txtEigyoshoTel.Name = "txtEigyoshoTel";
		txtEigyoshoTel.Size = new System.Drawing.Size(424, 19);
		txtEigyoshoTel.TabIndex = 5;

		// imglist
		// 
		this.imglist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(rm.GetObject("imglist.ImageStream")));
		this.imglist.TransparentColor = System.Drawing.Color.Transparent;
		this.imglist.Images.SetKeyName(0, "help.jpg");
		// 
		// toolTip
		// 
		this.toolTip.AutoPopDelay = 5000;
		this.toolTip.InitialDelay = 500;
		this.toolTip.ReshowDelay = 100;

		// iconlist
		// 
		this.iconlist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(rm.GetObject("iconlist.ImageStream")));
		this.iconlist.TransparentColor = System.Drawing.Color.Transparent;
		this.iconlist.Images.SetKeyName(0, "fontsample_int.bmp");
		this.iconlist.Images.SetKeyName(1, "fontsample_ltn.bmp");
		this.iconlist.Images.SetKeyName(2, "syokikichi.bmp");
		this.iconlist.Images.SetKeyName(3, "syokikichi2.bmp");
		this.iconlist.Images.SetKeyName(4, "image4.bmp");

		// 
		// EntryEditorForm2
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(456, 326);
		this.Controls.Add(this.tabHonkanyataiview);
		this.Name = "EntryEditorForm2";
		this.Text = "EntryEditorForm2";

		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.Controls.SetChildIndex(this.tabHonkanyataiview, 0);

		this.grpPerson.ResumeLayout(false);
		this.grpPerson.PerformLayout();
		this.grpLatinName.ResumeLayout(false);
		this.grpLatinName.PerformLayout();
		this.tabHonkanyataiview.ResumeLayout(false);
		this.tppage_Detail.ResumeLayout(false);
		this.grpFurigana.ResumeLayout(false);
		this.tabPage1.ResumeLayout(false);
		this.tabPage1.PerformLayout();
		this.tabPage2.ResumeLayout(false);
		this.tabPage2.PerformLayout();
		this.tabPage3.ResumeLayout(false);
		this.tabPage3.PerformLayout();
		this.ResumeLayout(false);
	}
	#endregion
#endregion Constructor/Destructor

#region Propertys
	internal MainForm4 GetDataSource() { return dataSource; }
	internal void SetDataSource(MainForm4 val) { dataSource = val; }

	public DataTable GetPrimaryTable() { return primaryTable; }
	/// <summary>
	/// Binding runs only for a non-null table; passing null stores null and leaves the combo as it
	/// was.
	/// </summary>
	public void SetPrimaryTable(DataTable val) { primaryTable = val; if (primaryTable != null) AppUtilities.BindComboWithBlankRow(primaryTable, cmb_position); }

	public DataTable GetLookupTable() { return lookupTable; }
	public void SetLookupTable(DataTable val) { lookupTable = val; }

	/// <summary>
	/// The getter refreshes its field from the control before returning it, so text the user typed
	/// is returned, not the value last passed to SetFirstValue.
	/// </summary>
	internal string GetFirstValue() { firstValue = this.txtMemberNo.Text; return firstValue; }
	internal void SetFirstValue(string val) { this.txtMemberNo.Text = firstValue = val; }

	internal string GetSecondValue() { secondValue = this.txtName.Text; return secondValue; }
	internal void SetSecondValue(string val) { this.txtName.Text = secondValue = val; }

	internal string GetFirstField() { firstField = this.txtFirstNameInEn.Text; return firstField; }
	internal void SetFirstField(string val) { this.txtFirstNameInEn.Text = firstField = val; }

	internal string GetSecondField() { secondField = this.txtLastNameInEn.Text; return secondField; }
	internal void SetSecondField(string val) { this.txtLastNameInEn.Text = secondField = val; }

	internal string GetThirdField() { thirdField = this.txtData.Text; return thirdField; }
	internal void SetThirdField(string val) { this.txtData.Text = thirdField = val; }

	internal string GetFourthField() { fourthField = this.txtBirthdayGengo.Text; return fourthField; }
	internal void SetFourthField(string val) { this.txtBirthdayGengo.Text = fourthField = val; }

	internal string GetFifthField() { fifthField = this.txtClientAppearance.Text; return fifthField; }
	internal void SetFifthField(string val) { this.txtClientAppearance.Text = fifthField = val; }

	internal string GetCode() { code = this.txtCompanyNo.Text; return code; }
	internal void SetCode(string val) { this.txtCompanyNo.Text = code = val; }

	internal string GetCategory() { category = this.cmb_position.Text; return category; }
	/// <summary>
	/// The selection index is reset to -1 before the new text is written.
	/// </summary>
	internal void SetCategory(string val) { this.cmb_position.SelectedIndex = -1; this.cmb_position.Text = category = val; }

	internal string GetNote() { note = this.txt_inviteViaInformation.Text; return note; }
	internal void SetNote(string val) { this.txt_inviteViaInformation.Text = note = val; }

	internal string GetMemo() { memo = this.txt_guideFarmer.Text; return memo; }
	internal void SetMemo(string val) { this.txt_guideFarmer.Text = memo = val; }

	internal string GetRemark() { remark = this.txtAddress.Text; return remark; }
	internal void SetRemark(string val) { this.txtAddress.Text = remark = val; }

	internal string GetExtra() { extra = this.txtEigyoshoTel.Text; return extra; }
	internal void SetExtra(string val) { this.txtEigyoshoTel.Text = extra = val; }

	internal string GetTag() { tag = this.txtTel.Text; return tag; }
	internal void SetTag(string val) { this.txtTel.Text = tag = val; }

	/// <summary>
	/// The checks run in the order W, X, Y, Z, and the last checked button wins. The buttons share
	/// grpFurigana, so at most one of them is checked. rdo_FontDefault matches none of the checks
	/// and yields an empty string.
	/// </summary>
	internal string GetColorChoice()
	{
		colorChoice = string.Empty;
		if (this.rdo_Font4.Checked)
		{
			colorChoice = ObjectBrowser.StringKeyW;
		}
		if (this.rdo_Font3.Checked)
		{
			colorChoice = ObjectBrowser.StringKeyX;
		}
		if (this.rdo_Font1.Checked)
		{
			colorChoice = ObjectBrowser.StringKeyY;
		}
		if (this.rdo_Font2.Checked)
		{
			colorChoice = ObjectBrowser.StringKeyZ;
		}
		return colorChoice;
	}
	/// <summary>
	/// Inverse of GetColorChoice: passing StringKeyX checks rdo_Font3. Any value equal to none of
	/// the four keys, including null or empty, selects rdo_FontDefault. The value is cached exactly
	/// as given.
	/// </summary>
	internal void SetColorChoice(string val)
	{
		colorChoice = val;
		if (ObjectBrowser.StringKeyW == colorChoice)
		{
			this.rdo_Font4.Checked = true;
		}
		else
		{
			if (ObjectBrowser.StringKeyX == colorChoice)
			{
				this.rdo_Font3.Checked = true;
			} else {
				if (ObjectBrowser.StringKeyY == colorChoice)
				{
					this.rdo_Font1.Checked = true;
				}
				else
				{
					if (ObjectBrowser.StringKeyZ == colorChoice)
					{
						this.rdo_Font2.Checked = true;
					}
					else
					{
						// 20070528 フォント指定なしを追加
						this.rdo_FontDefault.Checked = true;
					}
				}
			}
		}
	}
#endregion Propertys

#region Method
	private void EntryEditorForm2_Load(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// This key matches the name given to index 0 of imglist in InitializeComponent.
			this.btnGetAddress.Image = this.imglist.Images["help.jpg"];
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

#region Foucus
	private void EntryEditorForm2_Shown(object sender, System.EventArgs e)
	{
		// Focus is set on Shown, once the form is visible, so editing starts in the first box.
		this.txtMemberNo.Focus();
	}
	private void txtName_TextCleared(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Resets the reading text built up in txtLastNameInEn, so a fresh entry starts empty.
			this.txtLastNameInEn.Text = "";
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
	private void txtName_Phonetic(object sender, TextEventArgs5 e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Appends rather than replaces, so reading chunks build up; for example, an empty box
			// followed by events carrying "ヤマ" and then "ダ" ends as "ヤマダ".
			this.txtLastNameInEn.Text += e.GetText();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
	private void txtMemberNo_TextCleared(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Same reset as txtName_TextCleared, for the txtFirstNameInEn target.
			this.txtFirstNameInEn.Text = "";
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
	private void txtMemberNo_Phonetic(object sender, TextEventArgs5 e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Appends in the same way as txtName_Phonetic, into txtFirstNameInEn.
			this.txtFirstNameInEn.Text += e.GetText();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
	private void txtCompanyNo_Validated(object sender, System.EventArgs e)
	{
		try
		{
			// For example, "12-3456" becomes "123456". Only the ASCII hyphen is removed; other
			// dash characters stay.
			string sb = this.txtCompanyNo.Text;

			sb = sb.Replace("-", "");

			this.txtCompanyNo.Text = sb;
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
#endregion Foucus
	private void btnGetAddress_Click(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// 20070427 形式を調整
			// ハイフンを外す
			string selectedCode = this.txtCompanyNo.Text;
			// The search dialog receives the code without hyphens, the same form the validator
			// leaves in the box.
			selectedCode = selectedCode.Replace("-", "");

			string selectedCategory = "";
			string selectedSubcategory = "";
			string selectedDetail = "";

			// Lazy load: the first click without a table asks dataSource to prepare and return
			// one, which requires SetDataSource to have been called.
			if ((null == lookupTable))
			{
				this.dataSource.PrepareResults();
				this.SetLookupTable(this.dataSource.GetTable());
			}
			// If the source still has no table, the button is disabled and nothing in this form
			// enables it again.
			if ((null == lookupTable))
			{
				this.btnGetAddress.Enabled = false;
				return;
			}

			using (RecordSearchForm dlg = new RecordSearchForm())
			{
				// This form's lookupTable goes to SetDataTable8 and primaryTable goes to the
				// dialog's SetLookupTable.
				dlg.SetDataTable8(this.lookupTable);
				dlg.SetLookupTable(this.primaryTable);
				dlg.SetAllowClose(true);
				dlg.SetSelectedCode(selectedCode);
				// Cancelling the search leaves every field untouched.
				if (DialogResult.Cancel == dlg.ShowDialog(this))
				{
					return;
				}
				selectedCode = dlg.GetSelectedName();
				selectedCategory = dlg.GetSelectedCategory();
				selectedSubcategory = dlg.GetSelectedSubcategory();
				selectedDetail = dlg.GetSelectedDetail();
			}
			// The code box is overwritten before the confirmation below. If that prompt is
			// cancelled, the new code stays but the old category, note and memo remain.
			this.txtCompanyNo.Text = selectedCode;

			// The prompt appears only when at least one of the three target boxes already has
			// text; if all are empty, the results are written straight in.
			if (0 < this.cmb_position.Text.Length ||
				0 < this.txt_inviteViaInformation.Text.Length ||
				0 < this.txt_guideFarmer.Text.Length)
			{
				string rv = "";

				rv += "入力されている[備考]、[紹介都道府県]、[案内農家]は";
				rv += "\r\n";
				rv += "クリアされますが、よろしいですか？";

				// ダイアログを表示する
				if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, rv)) // キャンセルされたとき
				{
					return;
				}
			}

			// The three results overwrite the boxes even when a result is empty.
			this.cmb_position.Text = selectedCategory;
			this.txt_inviteViaInformation.Text = selectedSubcategory;
			this.txt_guideFarmer.Text = selectedDetail;
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// Maps the clicked panel to the radio button beside it; checking that button unchecks the
	/// others in grpFurigana. A sender that matches no panel leaves the selection unchanged.
	/// </summary>
	private void panel_Click(object sender, System.EventArgs e)
	{
		RadioButton rdo = null;

		if (sender == this.panel4)
		{
			rdo = this.rdo_Font4;
		}
		if (sender == this.panel3)
		{
			rdo = this.rdo_Font3;
		}
		if (sender == this.panel2)
		{
			rdo = this.rdo_Font2;
		}
		if (sender == this.panel1)
		{
			rdo = this.rdo_Font1;
		}
		if (sender == this.panelFontDefault)
		{
			rdo = this.rdo_FontDefault;
		}

		if (null != rdo)
		{
			rdo.Checked = true;
		}
	}

	// 20070528 必須エラー　見えにくいのでメッセージボックスに表示する
	protected override bool Validate()
	{
		// Only txtMemberNo is checked, and only for zero length, so text made only of spaces
		// passes. An empty box shows a warning, moves focus there and returns false; otherwise the
		// method returns true.
		string memberNo = this.txtMemberNo.Text;
		string name = this.txtName.Text;

		if (memberNo.Length == 0)
		{
			AppUtilities.ShowWarning("氏名は必須入力項目です。");
			this.txtMemberNo.Focus();

			return false;
		}
		return true;
	}
#endregion Method
}
