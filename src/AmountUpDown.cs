/*
 * A TextBox for decimal amounts that keeps its value between minimum and maximum and reformats its
 * text around focus changes. On Enter it strips commas and limits typing to the widest integer
 * part of the bounds plus the decimal places. On Validating it reparses, clamps and rewrites the
 * text with a custom format built from the scale and three flags. StringToDecimal and
 * GetDecimalFormat read the shared fields, so bound and format changes take effect at the next
 * parse or reformat.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

public sealed partial class AmountUpDown : TextBox {
	
	//--------------------------------------------------------------
	// プライベート
	//--------------------------------------------------------------
	private decimal maximum;
	private decimal minimum;
	private decimal? value;
	private int scale;
	/// <summary>
	/// Selects a grouped integer part ("#,0") in GetDecimalFormat; read and written through
	/// GetLeadingZero and SetLeadingZero.
	/// </summary>
	private bool useThousandSeparator;
	/// <summary>
	/// Makes GetDecimalFormat append '0' rather than '#' to the integer part; exposed as
	/// GetGroupSeparator and SetGroupSeparator.
	/// </summary>
	private bool displayDesignatedDigits;
	/// <summary>
	/// Makes every decimal place a '0' so trailing zeros are written; exposed as GetTrailingZeros
	/// and SetTrailingZeros.
	/// </summary>
	private bool displayIfMinimum;
	private EventHandler valueChanged;

	//==============================================================
	// 公開メソッド
	//==============================================================

	//--------------------------------------------------------------
	// 関数名 AmountUpDown
	//
	// 機能 コンストラクタ
	//
	// 返却値 なし
	// 
	// 引数 なし
	//--------------------------------------------------------------
	public AmountUpDown() {
		this.InitializeComponent();

		this.ImeMode = ImeMode.Disable;
		base.TextAlign = HorizontalAlignment.Right;
		this.maximum = 99999;
		this.minimum = 0;
		this.scale = 0;
		this.useThousandSeparator = false;
		this.value = null;
		this.displayDesignatedDigits = false;
		this.displayIfMinimum = false;
	}

	#region ObjectProperties

	public decimal GetMaximum() {
		return maximum;
	}

	public void SetMaximum(decimal value) {
		this.maximum = value;
	}

	public decimal GetMinimum() {
		return minimum;
	}

	public void SetMinimum(decimal value) {
		this.minimum = value;
	}

	public decimal? GetValue() {
		string val = this.Text;
		// Reparses Text on every read, so the result is the typed text clamped to the bounds, or
		// null for blank or unparsable text; grouped text such as "1,234" still parses because
		// decimal.TryParse allows thousands separators by default.
		this.value = this.StringToDecimal(val);
		return this.value;
	}

	public void SetValue(decimal? value) {
		string val = string.Empty;
		if (value.HasValue) {
			// Round-trips through a string so StringToDecimal applies the same clamping as typed
			// input; with maximum 99999, SetValue(150000) shows 99999.
			val = value.ToString();
		}
		this.value = this.StringToDecimal(val);
		if (this.value.HasValue) {
			decimal v_dec = this.value.Value;
			string fmt = this.GetDecimalFormat();
			// Assigning Text raises TextChanged, so ValueChanged subscribers are notified.
			this.Text = v_dec.ToString(fmt);
		} else {
			this.Text = string.Empty;
		}
	}

	public int GetDecimalPlaces() {
		return scale;
	}

	public void SetDecimalPlaces(int value) {
		this.scale = value;
	}

	public bool GetLeadingZero() {
		return useThousandSeparator;
	}

	public void SetLeadingZero(bool value) {
		this.useThousandSeparator = value;
	}

	public bool GetGroupSeparator() {
		return displayDesignatedDigits;
	}

	public void SetGroupSeparator(bool value) {
		this.displayDesignatedDigits = value;
	}

	public bool GetTrailingZeros() {
		return displayIfMinimum;
	}

	public void SetTrailingZeros(bool value) {
		this.displayIfMinimum = value;
	}

	/// <summary>
	/// The properties the dialogs call, joined to the methods above.
	/// </summary>
	public decimal? Value { get { return this.GetValue(); } set { this.SetValue(value); } }
	public decimal Minimum { get { return this.GetMinimum(); } set { this.SetMinimum(value); } }
	public decimal Maximum { get { return this.GetMaximum(); } set { this.SetMaximum(value); } }
	public int DecimalPlaces { get { return this.GetDecimalPlaces(); } set { this.SetDecimalPlaces(value); } }

	#endregion

	//--------------------------------------------------------------
	// イベント
	//--------------------------------------------------------------
	public void AddValueChanged(EventHandler value) {
		// Handlers run from AmountUpDown_TextChanged on every text change, including the ones
		// SetValue, Enter and Validating make.
		valueChanged += value;
	}

	public void RemoveValueChanged(EventHandler value) {
		valueChanged -= value;
	}

	//==============================================================
	// プライベートメソッド
	//==============================================================

	//--------------------------------------------------------------
	// 関数名 AmountUpDown_Enter
	//
	// 機能 AmountUpDown_Enter
	// 
	// 返却値 なし
	// 
	// 引数 object sender
	//		EventArgs e
	//--------------------------------------------------------------
	private void AmountUpDown_Enter(object sender, EventArgs e) {
		// 桁区切りを外し、入力可能な桁数を設定する。
		decimal val = 0;
		// Commas are removed only from text that parses as a decimal.
		if (decimal.TryParse(this.Text, out val)) {
			this.Text = this.Text.Replace(",", string.Empty);
		}

		string wk_minmax1 = maximum.ToString();
		string wk_minmax2 = minimum.ToString();

		string[] wk_minmax1_split = wk_minmax1.Split('.');
		string[] wk_minmax2_split = wk_minmax2.Split('.');

		// Width is the longer integer part of the two bounds as written, sign included; maximum
		// 99999 and minimum 0 give 5, and scale 2 adds 3 for the point and two decimals, so
		// MaxLength becomes 8.
		int wk_intLen = wk_minmax1_split[0].Length;
		if (wk_intLen < wk_minmax2_split[0].Length) {
			wk_intLen = wk_minmax2_split[0].Length;
		}
		if (0 < scale) {
			wk_intLen += scale + 1;
		}
		this.MaxLength = wk_intLen;
		this.SelectAll();
	}

	//--------------------------------------------------------------
	// 関数名 AmountUpDown_TextChanged
	//
	// 機能 AmountUpDown_TextChanged
	// 
	// 返却値 なし
	// 
	// 引数 object sender
	//		EventArgs e
	//--------------------------------------------------------------
	private void AmountUpDown_TextChanged(object sender, EventArgs e) {
		if (this.valueChanged != null) {
			this.valueChanged(this, new EventArgs());
		}
	}

	//--------------------------------------------------------------
	// 関数名 AmountUpDown_Validating
	//
	// 機能 AmountUpDown_Validating
	// 
	// 返却値 なし
	// 
	// 引数 object sender
	//		CancelEventArgs e
	//--------------------------------------------------------------
	private void AmountUpDown_Validating(object sender, CancelEventArgs e) {
		// Lifts the typing limit set on Enter.
		this.MaxLength = short.MaxValue;

		string val = this.Text;
		val = val.Trim();
		decimal? v_decimal = this.StringToDecimal(val);
		// Empty or unparsable text is cleared rather than rejected; this handler never sets
		// e.Cancel.
		if (!v_decimal.HasValue) {
			this.Text = string.Empty;
			return;
		}
		decimal v_dec = v_decimal.Value;
		string fmt = this.GetDecimalFormat();
		this.Text = v_dec.ToString(fmt);
	}

	//--------------------------------------------------------------
	// 関数名 StringToDecimal
	//
	// 機能 文字列を小数に変換
	// 
	// 返却値 decimal?
	// 
	// 引数 string value
	//--------------------------------------------------------------
	private decimal? StringToDecimal(string value) {
		// Blank or whitespace-only input gives null; parsed values are clamped with maximum
		// checked first, so if minimum exceeds maximum the result is always minimum.
		if (value.Trim().Equals(string.Empty)) {
			return null;
		}
		decimal v_dec;
		if (!decimal.TryParse(value, out v_dec)) {
			return null;
		}
		if (this.maximum < v_dec) {
			v_dec = this.maximum;
		}
		if (v_dec < this.minimum) {
			v_dec = this.minimum;
		}

		return v_dec;
	}

	//--------------------------------------------------------------
	// 関数名 GetDecimalFormat
	//
	// 機能 小数の表示形式を取得
	// 
	// 返却値 string
	// 
	// 引数 なし
	//--------------------------------------------------------------
	private string GetDecimalFormat() {
		// Builds a .NET custom numeric format. With grouping on, displayDesignatedDigits off,
		// scale 2 and displayIfMinimum off, this gives "#,0#", then "#,0#.##", which the Replace
		// turns into "#,0#.0#", so at least one decimal digit is written whenever scale is
		// positive.
		string rslt = string.Empty;
		if (this.useThousandSeparator) {
			rslt = "#,0";
		} else {
			rslt = "#0";
		}

		if (this.displayDesignatedDigits) {
			rslt += 0;
		} else {
			rslt += "#";
		}

		if (0 < this.scale) {
			rslt += ".";
			for (int i = 0; i < this.scale; i++) {
				if (this.displayIfMinimum) {
					rslt += 0;
				} else {
					rslt += "#";
				}
			}
			rslt = rslt.Replace(".#", ".0");
		}

		return rslt;
	}
}
