/*
 * An edit dialog for one entry's name, number and memo text plus an icon chosen from three stock
 * images or a custom picture loaded from file. The Set methods store a value and push it into the
 * controls, and the Get methods read the controls back into the same fields, so each field holds
 * whichever value passed last. The three stock image panels and the custom panel act as click
 * targets for the radio buttons beside them, and the browse button is enabled only while the
 * custom option is checked. Validate blocks acceptance until the name, the number and, for the
 * custom option, an image are present.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public sealed partial class EntryDialog : OkCancelDialog {
	//--------------------------------------------------------------
	// プライベート
	//--------------------------------------------------------------
	private string spotTitle;
	private string spotSubtitle;
	private string spotMemo;
	private string spotIcon;
	private Image spotImage;

	//==============================================================
	// 公開メソッド
	//==============================================================

	//--------------------------------------------------------------
	// 関数名 EntryDialog
	//
	// 機能 コンストラクタ
	// 
	// 返却値 なし
	// 
	// 引数 なし
	//--------------------------------------------------------------
	public EntryDialog() {
		this.InitializeComponent();
		this.Text = "漁場編集";
		// These IME and length settings replace the designer values; memo's IME goes from Off to
		// Disable, for instance.
		this.reName.ImeMode = ImeMode.Hiragana;
		this.reId.ImeMode = ImeMode.Off;
		this.memo.ImeMode = ImeMode.Disable;
		this.reName.MaxLength = 20;
		this.reId.MaxLength = 20;
		this.memo.MaxLength = 256;
		// Checking rL by default means GetSelectedImageKey returns Icon1 unless the user chooses
		// otherwise.
		this.rL.Checked = true;
		this.rLA.BackColor = Color.White;
		this.rLB.BackColor = Color.White;
		this.rLC.BackColor = Color.White;
		this.rDesign.BackColor = Color.White;
		this.rLA.BackgroundImageLayout = ImageLayout.Center;
		this.rLB.BackgroundImageLayout = ImageLayout.Center;
		this.rLC.BackgroundImageLayout = ImageLayout.Center;
		this.rDesign.BackgroundImageLayout = ImageLayout.Center;

		this.rLA.BackgroundImage = this.fImageList.Images[ImageKeys.Icon1];
		this.rLB.BackgroundImage = this.fImageList.Images[ImageKeys.Icon2];
		this.rLC.BackgroundImage = this.fImageList.Images[ImageKeys.Icon3];
		// Stays disabled until rF is checked; rOriginal_CheckedChanged keeps it in step.
		this.buDrawingSelect.Enabled = false;
		this.rLA.Click += new EventHandler(rLA_Click);
		this.rLB.Click += new EventHandler(rLB_Click);
		this.rLC.Click += new EventHandler(rLC_Click);
		this.rDesign.Click += new EventHandler(rDesign_Click);
		this.rF.CheckedChanged += new EventHandler(rOriginal_CheckedChanged);
		this.buDrawingSelect.Click += new EventHandler(buDrawingSelect_Click);
	}

	#region ObjectProperties

	internal string GetTitle() {
		spotTitle = this.reName.Text;
		return spotTitle;
	}

	internal void SetTitle(string value) {
		spotTitle = value;
		this.reName.Text = spotTitle;
	}

	internal string GetSubtitle() {
		spotSubtitle = this.reId.Text;
		return spotSubtitle;
	}

	internal void SetSubtitle(string value) {
		spotSubtitle = value;
		this.reId.Text = spotSubtitle;
	}

	internal string GetDescription() {
		spotMemo = this.memo.Text;
		return spotMemo;
	}

	internal void SetDescription(string value) {
		spotMemo = value;
		this.memo.Text = spotMemo;
	}

	internal string GetSelectedImageKey() {
		spotIcon = string.Empty;
		// The four radio buttons share the form as container, so only one is checked at a time;
		// while rF is checked none of these match and the result is an empty string.
		if (this.rL.Checked) {
			spotIcon = ImageKeys.Icon1;
		}
		if (this.rLSL.Checked) {
			spotIcon = ImageKeys.Icon2;
		}
		if (this.rSR.Checked) {
			spotIcon = ImageKeys.Icon3;
		}

		return spotIcon;
	}

	internal void SetSelectedImageKey(string value) {
		spotIcon = value;
		// Any unknown key falls back to rL. Because checking rL unchecks rF, call this before
		// SetCustomImage when restoring both, or the custom choice is lost.
		if (this.spotIcon == ImageKeys.Icon1) {
			this.rL.Checked = true;
		} else if (this.spotIcon == ImageKeys.Icon2) {
			this.rLSL.Checked = true;
		} else if (this.spotIcon == ImageKeys.Icon3) {
			this.rSR.Checked = true;
		} else {
			this.rL.Checked = true;
		}
	}

	internal Image GetCustomImage() {
		spotImage = null;
		// Returns null unless the custom option is checked, even if an image was loaded earlier.
		if (this.rF.Checked) {
			try {
				spotImage = this.rDesign.BackgroundImage;
			} catch {
			}
		}

		return spotImage;
	}

	internal void SetCustomImage(Image value) {
		spotImage = value;
		// A null image leaves the panel and the current choice unchanged.
		if (this.spotImage != null) {
			this.rDesign.BackgroundImage = this.spotImage;
			this.rF.Checked = true;
		}
	}
	#endregion

	//==============================================================
	// プライベートメソッド
	//==============================================================

	//--------------------------------------------------------------
	// 関数名 rLA_Click
	//
	// 機能 アイコン1の選択
	// 
	// 返却値 なし
	// 
	// 引数 object sender
	//		EventArgs e
	//--------------------------------------------------------------
	private void rLA_Click(object sender, EventArgs e) {
		// Clicking a stock image panel selects the radio button beside it.
		this.rL.Checked = true;
	}

	//--------------------------------------------------------------
	// 関数名 rLB_Click
	//
	// 機能 アイコン2の選択
	// 
	// 返却値 なし
	// 
	// 引数 object sender
	//		EventArgs e
	//--------------------------------------------------------------
	private void rLB_Click(object sender, EventArgs e) {
		this.rLSL.Checked = true;
	}

	//--------------------------------------------------------------
	// 関数名 rLC_Click
	//
	// 機能 アイコン3の選択
	// 
	// 返却値 なし
	// 
	// 引数 object sender
	//		EventArgs e
	//--------------------------------------------------------------
	private void rLC_Click(object sender, EventArgs e) {
		this.rSR.Checked = true;
	}

	//--------------------------------------------------------------
	// 関数名 rDesign_Click
	//
	// 機能 任意画像の選択
	// 
	// 返却値 なし
	// 
	// 引数 object sender
	//		EventArgs e
	//--------------------------------------------------------------
	private void rDesign_Click(object sender, EventArgs e) {
		this.rF.Checked = true;
	}

	//--------------------------------------------------------------
	// 関数名 rOriginal_CheckedChanged
	//
	// 機能 任意画像の選択状態変更
	// 
	// 返却値 なし
	// 
	// 引数 object sender
	//		EventArgs e
	//--------------------------------------------------------------
	private void rOriginal_CheckedChanged(object sender, EventArgs e) {
		// Also fires when rF is unchecked by choosing another option, which disables the button
		// again.
		this.buDrawingSelect.Enabled = this.rF.Checked;
	}

	//--------------------------------------------------------------
	// 関数名 buDrawingSelect_Click
	//
	// 機能 画像の参照
	// 
	// 返却値 なし
	// 
	// 引数 object sender
	//		EventArgs e
	//--------------------------------------------------------------
	private void buDrawingSelect_Click(object sender, EventArgs e) {
		try {
			// Any exception from picking or loading the file is shown as an error, and the cursor
			// is restored in every case.
			this.Cursor = Cursors.WaitCursor;
			this.DrawingSelect();
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	//--------------------------------------------------------------
	// 関数名 DrawingSelect
	//
	// 機能 画像の参照
	// 
	// 返却値 なし
	// 
	// 引数 なし
	//--------------------------------------------------------------
	private void DrawingSelect() {
		OpenFileDialog dlg = new OpenFileDialog();
		try {
			dlg.Title = ThemeCatalog.FontFamily;
			dlg.Filter = ThemeCatalog.HeaderText;
			// Cancelling leaves the current custom image as it was.
			if (DialogResult.Cancel == dlg.ShowDialog(this)) {
				return;
			}
			Image image = AppUtilities.TryLoadImage(dlg.FileName);
			// The picture is resized to the panel's current size before display, so GetCustomImage
			// later returns the image FitImageToBox produced, not the one loaded from file.
			Image img = AppUtilities.FitImageToBox(image, this.rDesign.Width, this.rDesign.Height);
			this.rDesign.BackgroundImage = img;
		} finally {
			// Disposed in finally so the file dialog is released on cancel or error too.
			dlg.Dispose();
		}
	}

	//--------------------------------------------------------------
	// 関数名 Validate
	//
	// 機能 妥当性検査
	// 
	// 返却値 bool
	// 
	// 引数 なし
	//--------------------------------------------------------------
	protected override bool Validate() {
		string val = this.reName.Text;
		// Checks run in order and stop at the first failure, warning and focusing that field; only
		// zero length counts as missing, so text of spaces passes.
		if (val.Length == 0) {
			string message = "漁場名が入力されていませんでした。";
			AppUtilities.ShowWarning(this, message);
			this.reName.Focus();
			return false;
		}
		string number = this.reId.Text;
		if (number.Length == 0) {
			string message = "漁場番号を入力してください。";
			AppUtilities.ShowWarning(this, message);
			this.reId.Focus();
			return false;
		}

		// The custom option needs an image in the panel, which only DrawingSelect or
		// SetCustomImage put there.
		if (this.rF.Checked && this.rDesign.BackgroundImage == null) {
			string message = "漁場図を選択してください。";
			AppUtilities.ShowWarning(this, message);
			this.buDrawingSelect.Focus();
			return false;
		}

		return true;
	}
}
