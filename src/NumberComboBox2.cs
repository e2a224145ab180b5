/*
 * Offers the twelve months as a list-only drop-down; each item shows the number followed by 月 and
 * carries the number as its value. Items are built into an array and bound through DataSource,
 * with DisplayMember and ValueMember pointing at NumberItem's Text and Value properties. When
 * allowEmpty is on, a blank item with value -1 is placed first. SetAllowEmpty rebuilds the list,
 * and the selection is read and written through GetSelectedValue and SetSelectedValue.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

	/// <summary>
	/// 月を選択するコンボボックス。
	/// </summary>
	internal sealed class NumberComboBox2 : ComboBox
	{
		/// <summary>
		/// 必要なデザイナ変数。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// 使用されているリソースすべてをクリーンアップします。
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

		#region Windows フォーム デザイナで生成されたコード
		
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		
		private bool allowEmpty;
		private int selectedValue;
		
		public NumberComboBox2() : base()
		{
			this.InitializeComponent();
			
			this.DropDownStyle = ComboBoxStyle.DropDownList;	// ドロップダウンからの選択のみ可とする。
			this.allowEmpty = false;
			this.DisplayMember = "Text";
			this.ValueMember = "Value";
			this.MaxDropDownItems = 12;
			this.UpdateItems();
		}
		
		public bool GetAllowEmpty()
		{
			return this.allowEmpty;
		}
		
		public void SetAllowEmpty(bool allowEmpty)
		{
			this.allowEmpty = allowEmpty;
			this.UpdateItems();
		}

		public int GetSelectedValue()
		{
			NumberComboBox2.NumberItem h = (NumberComboBox2.NumberItem)this.SelectedItem;

			if( h == null )
			{
				// No selection also reports -1, the same value as the blank item, so callers
				// cannot tell the two apart.
				return -1;
			}
			else
			{
				this.selectedValue = h.Value;
				return this.selectedValue;
			}
		}

		public void SetSelectedValue(int value)
		{
			this.selectedValue = value;
			bool b = false;
			for( int i = 0; i < this.Items.Count; i++ )
			{
				NumberComboBox2.NumberItem h = (NumberComboBox2.NumberItem)this.Items[i];
				if( h.Value == this.selectedValue )
				{
					this.SelectedIndex = i;
					b = true;
					break;
				}
			}
			// An unmatched value falls back to the first item, which is the blank entry when
			// allowEmpty is on and 1月 otherwise; selectedValue still keeps the requested value.
			if( !b && 0 < this.Items.Count )
			{
				this.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// コンボボックスの選択項目を更新する。
		/// </summary>
		private void UpdateItems()
		{
			if( this.DesignMode )
			{
				return;
			}
			ArrayList al = new ArrayList();

			if( this.allowEmpty )
			{
				al.Add( new NumberComboBox2.NumberItem( string.Empty, -1 ) );
			}

			for( int i = 1; i <= 12; i++ )
			{
				al.Add( new NumberComboBox2.NumberItem( i.ToString() + "月", i ) );
			}

			NumberComboBox2.NumberItem[] items = (NumberComboBox2.NumberItem[])al.ToArray(typeof(NumberComboBox2.NumberItem));
			// Replacing DataSource rebuilds the items, so this method does not carry the current
			// selection over.
			this.DataSource = items;
		}


		/// <summary>
		/// コンボボックスの項目。
		/// </summary>
		public sealed class NumberItem
		{
			public string Text { get; set; }
			public int Value { get; set; }

			internal NumberItem()
			{
				this.Text = string.Empty;
			}

			internal NumberItem( string text, int value )
			{
				this.Text = text;
				this.Value = value;
			}

			public override string ToString()
			{
				return this.Text;
			}
		}
	}
