using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

	/// <summary>
	/// LED 風の時計表示コントロール。
	/// </summary>
	internal sealed class ClockDisplayControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;	// 必要なデザイナ変数です。

		// ネオン管特有の管理変数
		private System.Windows.Forms.Panel forhcDisplayPanel;
		private DigitDisplay kohByte1;
		private DigitDisplay	kohByte2;
		private DigitDisplay	kohByte3;
		private DigitDisplay	kohByte4;
		private DigitDisplay	kohByte5;
		private DigitDisplay	kohByte6;
		private System.Windows.Forms.Panel itfxBorderBase;
		private System.Windows.Forms.Panel qdhywBackBase;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// カウントダウン終了時に呼び出すイベント。
		/// </summary>
		private EventHandler completed;

		private DisplayColor color;
		private ClockMode mode;
		private bool timerStarted;

		/// <summary>
		/// The same 60 serves as seconds per minute and minutes per hour, so TimeBase * TimeBase
		/// gives the 3600 seconds in an hour.
		/// </summary>
		private static readonly int TimeBase = 60;

		/// <summary>
		/// 新しいインスタンスを初期化する。
		/// </summary>
		public ClockDisplayControl() : base()
		{
			//
			// Windows.Forms クラス デザイナ サポートに必要です。
			//
			this.InitializeComponent();

			// レイアウト処理
			this.forhcDisplayPanel.Location = new System.Drawing.Point( 0, 0 );
			this.forhcDisplayPanel.BackColor = Color.Black;
			this.qdhywBackBase.BackColor = Color.Black;
			this.qdhywBackBase.BackgroundImageLayout = ImageLayout.Center;

			// 見た目の初期値としてWhiteを設定しておく
			this.qdhywBackBase.BackColor = Color.Black;
			this.qdhywBackBase.BackgroundImageLayout = ImageLayout.Center;
			this.SetColor( DisplayColor.White );

			// カウントダウン表示で開始する
			this.mode = ClockMode.Countdown;
			// The Resize handler is attached later, so the initial size is set directly here.
			this.ResetSize();

			// タイマーの初期間隔は1秒
			this.timer1.Interval = (int)1000;

			this.timer1.Tick += new EventHandler( this.timer1_Tick );
			this.Resize += new EventHandler( this.ClockDisplayControl_Resize );
			this.Load += new EventHandler( this.LoadedPanel );

			this.ResetDigits();

			this.timerStarted = false;
		}
		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClockDisplayControl));
			this.forhcDisplayPanel = new System.Windows.Forms.Panel();
			this.itfxBorderBase = new System.Windows.Forms.Panel();
			this.qdhywBackBase = new System.Windows.Forms.Panel();
			this.kohByte2 = new DigitDisplay();
			this.kohByte3 = new DigitDisplay();
			this.kohByte4 = new DigitDisplay();
			this.kohByte5 = new DigitDisplay();
			this.kohByte6 = new DigitDisplay();
			this.kohByte1 = new DigitDisplay();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.forhcDisplayPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// forhcDisplayPanel
			// 
			this.forhcDisplayPanel.Controls.Add(this.itfxBorderBase);
			this.forhcDisplayPanel.Controls.Add(this.qdhywBackBase);
			this.forhcDisplayPanel.Controls.Add(this.kohByte2);
			this.forhcDisplayPanel.Controls.Add(this.kohByte3);
			this.forhcDisplayPanel.Controls.Add(this.kohByte4);
			this.forhcDisplayPanel.Controls.Add(this.kohByte5);
			this.forhcDisplayPanel.Controls.Add(this.kohByte6);
			this.forhcDisplayPanel.Controls.Add(this.kohByte1);
			this.forhcDisplayPanel.Location = new System.Drawing.Point( 0, 0 );
			this.forhcDisplayPanel.Name = "CDisplayPanel";
			this.forhcDisplayPanel.Size = new System.Drawing.Size(176, 45);
			this.forhcDisplayPanel.TabIndex = 0;
			// 
			// itfxBorderBase
			// 
			this.itfxBorderBase.Location = new System.Drawing.Point(115, 4);
			this.itfxBorderBase.Name = "BorderBase";
			this.itfxBorderBase.Size = new System.Drawing.Size(7, 37);
			this.itfxBorderBase.TabIndex = 7;
			// 
			// qdhywBackBase
			// 
			this.qdhywBackBase.Location = new System.Drawing.Point(54, 4);
			this.qdhywBackBase.Name = "BackBase";
			this.qdhywBackBase.Size = new System.Drawing.Size(7, 37);
			this.qdhywBackBase.TabIndex = 6;
			// 
			// kohByte2
			// 
			this.kohByte2.Location = new System.Drawing.Point(150, 4);
			this.kohByte2.Name = "CNeonByte6";
			this.kohByte2.SetState( DigitState.Zero );
			this.kohByte2.Size = new System.Drawing.Size(22, 37);
			this.kohByte2.TabIndex = 5;
			// 
			// kohByte3
			// 
			this.kohByte3.Location = new System.Drawing.Point(126, 4);
			this.kohByte3.Name = "CNeonByte5";
			this.kohByte3.SetState( DigitState.Zero );
			this.kohByte3.Size = new System.Drawing.Size(22, 37);
			this.kohByte3.TabIndex = 4;
			// 
			// kohByte4
			// 
			this.kohByte4.Location = new System.Drawing.Point(89, 4);
			this.kohByte4.Name = "CNeonByte4";
			this.kohByte4.SetState( DigitState.Zero );
			this.kohByte4.Size = new System.Drawing.Size(22, 37);
			this.kohByte4.TabIndex = 3;
			// 
			// kohByte5
			// 
			this.kohByte5.Location = new System.Drawing.Point(65, 4);
			this.kohByte5.Name = "CNeonByte3";
			this.kohByte5.SetState( DigitState.Zero );
			this.kohByte5.Size = new System.Drawing.Size(22, 37);
			this.kohByte5.TabIndex = 2;
			// 
			// kohByte6
			// 
			this.kohByte6.Location = new System.Drawing.Point(28, 4);
			this.kohByte6.Name = "CNeonByte2";
			this.kohByte6.SetState( DigitState.Zero );
			this.kohByte6.Size = new System.Drawing.Size(22, 37);
			this.kohByte6.TabIndex = 1;
			// 
			// kohByte1
			// 
			this.kohByte1.Location = new System.Drawing.Point(4, 4);
			this.kohByte1.Name = "CNeonByte1";
			this.kohByte1.SetState( DigitState.Zero );
			this.kohByte1.Size = new System.Drawing.Size(22, 37);
			this.kohByte1.TabIndex = 0;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "CNeonRed.bmp");
			this.imageList1.Images.SetKeyName(1, "CNeonYellow.bmp");
			this.imageList1.Images.SetKeyName(2, "CNeonGreen.bmp");
			this.imageList1.Images.SetKeyName(3, "CNeonBlue.bmp");
			this.imageList1.Images.SetKeyName(4, "CNeonWhite.bmp");
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			// 
			// CDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.forhcDisplayPanel);
			this.Name = "CDisplay";
			this.Size = new System.Drawing.Size(192, 62);
			this.forhcDisplayPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// カウントダウン終了時のハンドラを追加する。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		internal void AddCompleted( EventHandler value )
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler.
			this.completed = (EventHandler)System.Delegate.Combine(this.completed, value);
		}

		/// <summary>
		/// カウントダウン終了時のハンドラを削除する。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		internal void RemoveCompleted( EventHandler value )
		{
			this.completed = (EventHandler)System.Delegate.Remove(this.completed, value);
		}

		/// <summary>
		/// LED の色の取得。
		/// </summary>
		public DisplayColor GetColor()
		{
			return this.color;
		}

		/// <summary>
		/// LED の色の設定。
		/// </summary>
		public void SetColor( DisplayColor newColor )
		{
			this.color = newColor;
			this.saColorset();
		}

		/// <summary>
		/// 表示モードの取得。
		/// </summary>
		public ClockMode GetMode()
		{
			return this.mode;
		}

		/// <summary>
		/// 表示モードの設定。
		/// </summary>
		public void SetMode( ClockMode newMode )
		{
			this.mode = newMode;
			// Time mode polls every 100 ms so each second change appears promptly. Countdown mode
			// ticks once a second and starts again from all zeros.
			if( this.mode == ClockMode.Jissoku )
			{
				// 時刻表示なので、0.1秒ごとに更新する
				this.timer1.Interval = (int)100;	// 0.1s
				this.saJissokuSyori();
			}
			else
			{
				// カウントダウン表示なので、1秒ごとに更新する
				this.timer1.Interval = (int)1000;	// 1.0s
				this.ResetDigits();
			}
		}

		internal System.DateTime BuildDateTime()
		{
			System.DateTime today = System.DateTime.Today;		// 年月日取得
			int hour = this.GetHours();
			int minute = this.GetMinutes();
			int second = this.GetSeconds();

			// The DateTime constructor throws if the tubes hold an hour above 23 or minutes or
			// seconds above 59.
			System.DateTime dt = new System.DateTime( today.Year, today.Month, today.Day, hour, minute, second );

			return dt;
		}

		/// <summary>
		/// 時 の取得。
		/// </summary>
		internal int GetHours()
		{
			int hours = -1;

			// The tubes run left to right as kohByte1, 6, 5, 4, 3, 2 (x = 4, 28, 65, 89, 126,
			// 150). kohByte1 is the hour tens digit and kohByte6 the hour ones digit.
			int tens = DigitDisplay.ToNumber( this.kohByte1.GetState() ) * 10;
			int ones = DigitDisplay.ToNumber( this.kohByte6.GetState() );
			hours = tens + ones;

			return hours;
		}

		/// <summary>
		/// 分 の取得。
		/// </summary>
		internal int GetMinutes()
		{
			int minutes = -1;

			int tens = DigitDisplay.ToNumber( this.kohByte5.GetState() ) * 10;
			int ones = DigitDisplay.ToNumber( this.kohByte4.GetState() );
			minutes = tens + ones;

			return minutes;
		}

		/// <summary>
		/// 秒 の取得。
		/// </summary>
		internal int GetSeconds()
		{
			int seconds = -1;

			int tens = DigitDisplay.ToNumber( this.kohByte3.GetState() ) * 10;
			int ones = DigitDisplay.ToNumber( this.kohByte2.GetState() );
			seconds = tens + ones;

			return seconds;
		}

		/// <summary>
		/// BCD表示エリアをクリアする。
		/// </summary>
		internal void ClearDigits()
		{
			this.kohByte2.SetState( DigitState.Blank );
			this.kohByte6.SetState( DigitState.Blank );
			this.kohByte5.SetState( DigitState.Blank );
			this.kohByte4.SetState( DigitState.Blank );
			this.kohByte3.SetState( DigitState.Blank );
			this.kohByte1.SetState( DigitState.Blank );
		}

		/// <summary>
		/// BCD表示エリアをリセット(0cl)する。
		/// </summary>
		internal void ResetDigits()
		{
			this.kohByte2.SetState( DigitState.Zero );
			this.kohByte6.SetState( DigitState.Zero );
			this.kohByte5.SetState( DigitState.Zero );
			this.kohByte4.SetState( DigitState.Zero );
			this.kohByte3.SetState( DigitState.Zero );
			this.kohByte1.SetState( DigitState.Zero );
		}
		/// <summary>
		/// 指定した位置の値を1つ進める。
		/// </summary>
		///<param name="position">進める位置</param>
		internal int AdvanceUnit( DigitPosition position )
		{
			DigitDisplay control1 = null;
			DigitDisplay control10 = null;

			int max = 59;
			int value = -1;

			switch( position )
			{
				case DigitPosition.Hour:		// 時
					value = this.GetHours();
					control1 = this.kohByte1;
					control10 = this.kohByte6;
					break;
				case DigitPosition.Minute:	// 分
					control1 = this.kohByte5;
					control10 = this.kohByte4;
					value = this.GetMinutes();
					break;
				case DigitPosition.Second:	// 秒
					control1 = this.kohByte3;
					control10 = this.kohByte2;
					value = this.GetSeconds();
					break;
			}

			// 繰り上がりチェック
			if( max <= value )
			{
				value = -1;
			}

			value++;

			// "00" always yields two characters. number1 is the tens digit despite its name and
			// goes to the left tube: 7 gives "07", so 0 goes left and 7 goes right.
			string numer = value.ToString( "00" );
			int number1 = System.Convert.ToInt32( numer.Substring( 0, 1 ) );
			int number10 = System.Convert.ToInt32( numer.Substring( 1, 1 ) );

			control1.SetNumber( number1 );
			control10.SetNumber( number10 );

			return value;
		}

		/// <summary>
		/// 指定した位置の値を1つ戻す。
		/// </summary>
		internal int RetreatUnit( DigitPosition position )
		{
			DigitDisplay control1 = null;
			DigitDisplay control10 = null;

			int min = 0;
			int value = -1;

			switch( position )
			{
				case DigitPosition.Hour:		// 時
					value = this.GetHours();
					control1 = this.kohByte1;
					control10 = this.kohByte6;
					break;
				case DigitPosition.Minute:	// 分
					control1 = this.kohByte5;
					control10 = this.kohByte4;
					value = this.GetMinutes();
					break;
				case DigitPosition.Second:	// 秒
					control1 = this.kohByte3;
					control10 = this.kohByte2;
					value = this.GetSeconds();
					break;
			}

			// The value wraps below zero, so 0 becomes 59 after the decrement.
			if( value <= min )
			{
				// 最小値をオーバーするので、最大値に修正する
				value = 60;
			}

			value--;

			string numer = value.ToString( "00" );
			int number1 = System.Convert.ToInt32( numer.Substring( 0, 1 ) );
			int number10 = System.Convert.ToInt32( numer.Substring( 1, 1 ) );

			control1.SetNumber( number1 );
			control10.SetNumber( number10 );

			return value;
		}

		/// <summary>
		/// タイマーを開始する。
		/// </summary>
		internal void StartTimer()
		{
			// The flag is set only after the timer is enabled, so SetTimerEnabled does nothing
			// until StartTimer has run once.
			this.timerStarted = false;
			this.timer1.Enabled = true;
			this.timerStarted = true;
		}

		/// <summary>
		/// タイマーを停止する。
		/// </summary>
		internal void SetTimerEnabled( bool reset )
		{
			// The timer is stopped only if it was started. With reset, all six tubes return to 0.
			if( this.timerStarted )
			{
				this.timer1.Enabled = false;
				if( reset )
				{
					this.ResetDigits();
				}
			}
		}

		private void LoadedPanel( Object sender, EventArgs e )
		{
			if( this.DesignMode )
			{
				return;
			}
			this.timer1.Enabled = false;

			if( this.DesignMode )
			{
				this.timer1.Enabled = false;
				return;
			}

			// On load, only time mode starts by itself. A countdown waits for StartTimer.
			if( this.mode == ClockMode.Jissoku )
			{
				this.timer1.Enabled = true;
			}
		}

		private void ClockDisplayControl_Resize( object sender, EventArgs e )
		{
			this.ResetSize();
		}

		/// <summary>
		/// コントロールの画面サイズを初期値に戻します。
		/// </summary>
		private void ResetSize()
		{
			// Setting Size inside Resize raises Resize again, but with the same size, so the
			// control always snaps back to 176x45.
			this.forhcDisplayPanel.Size = new System.Drawing.Size(176, 45);
			this.Size = new System.Drawing.Size(176, 45);
		}

		/// <summary>
		/// 色を更新する。
		/// </summary>
		private void saColorset()
		{
			// ネオン管6本の色をセットする
			this.kohByte1.SetColor( this.color );
			this.kohByte6.SetColor( this.color );
			this.kohByte5.SetColor( this.color );
			this.kohByte4.SetColor( this.color );
			this.kohByte3.SetColor( this.color );
			this.kohByte2.SetColor( this.color );

			// 背景表示を色に合わせて変更する
			string colsCouleur = string.Empty;
			switch( this.color )
			{
				case DisplayColor.Red: colsCouleur = "CNeonRed.bmp"; break;	// 赤
				case DisplayColor.Yellow: colsCouleur = "CNeonYellow.bmp"; break;	// 黄
				case DisplayColor.Green: colsCouleur = "CNeonGreen.bmp"; break;	// 緑
				case DisplayColor.Blue: colsCouleur = "CNeonBlue.bmp"; break;	// 青
				case DisplayColor.White: colsCouleur = "CNeonWhite.bmp"; break;	// 白
			}
			// The key must match a name set in InitializeComponent. Both panels share the one
			// cloned image rather than the ImageList's copy.
			Image bImage = (Image)this.imageList1.Images[colsCouleur].Clone();
			this.qdhywBackBase.BackgroundImage = bImage;
			this.itfxBorderBase.BackgroundImage = bImage;
		}

		private void timer1_Tick( object sender, EventArgs e )
		{
			try
			{
				if( this.mode == ClockMode.Jissoku )
				{
					this.saJissokuSyori();
				}

				if( this.mode == ClockMode.Countdown )
				{
					// The countdown stops and fires completed only when a handler is attached.
					// Without one, the timer keeps ticking and holds at 00:00:00.
					int remaining = this.CountDownOneSecond();	// 1秒減算する
					if( remaining == 0 )
					{
						if( this.completed != null )
						{
							this.timer1.Enabled = false;

							this.completed( this, e );
						}
					}
				}
			}
			catch( Exception ex )
			{
				// Exceptions are caught here so a failing tick does not escape the timer callback.
				string message = ex.Message;
			}
			finally
			{
				// DoEvents runs on every tick, even after an exception.
				System.Windows.Forms.Application.DoEvents();		// 他のイベントが入る機会を作る
			}
		}

		/// <summary>
		/// LED数字 の更新。
		/// </summary>
		private void saJissokuSyori()
		{
			// 現在の時分秒を取得する
			System.DateTime dt = System.DateTime.Now;
			// "HH" is 24-hour with a leading zero, so every part is exactly two digits, from 00 to
			// 23.
			string hour = dt.ToString( "HH" );
			string minute = dt.ToString( "mm" );
			string second = dt.ToString( "ss" );
			
			// 桁単位で分解する
			int hour1 = System.Convert.ToInt32( hour.Substring( 0, 1 ) );
			int hour10 = System.Convert.ToInt32( hour.Substring( 1, 1 ) );
			int minute1 = System.Convert.ToInt32( minute.Substring( 0, 1 ) );
			int minute10 = System.Convert.ToInt32( minute.Substring( 1, 1 ) );
			int second1 = System.Convert.ToInt32( second.Substring( 0, 1 ) );
			int second10 = System.Convert.ToInt32( second.Substring( 1, 1 ) );

            this.kohByte2.SetState( DigitDisplay.ToState(second10) );
            this.kohByte3.SetState( DigitDisplay.ToState(second1) );
			this.kohByte4.SetState( DigitDisplay.ToState(minute10) );
			this.kohByte5.SetState( DigitDisplay.ToState(minute1) );
			this.kohByte6.SetState( DigitDisplay.ToState(hour10) );
			this.kohByte1.SetState( DigitDisplay.ToState(hour1) );
		}

		private int CountDownOneSecond()
		{
			int hour = this.GetHours();
			int str2m = this.GetMinutes();
			int str2s = this.GetSeconds();

			// For example, 01:00:00 is 3600 seconds; after the decrement it is 3599, which
			// displays as 00:59:59.
			int str2_hour = hour * TimeBase * TimeBase;
			int str2_minute = str2m * TimeBase;
			int str2_second = str2s;

			int Seconds = str2_hour + str2_minute + str2_second;

			Seconds--;
			// The count is clamped at zero, so ticks after the end keep returning 0 and showing
			// 00:00:00.
			if( Seconds < 0 )
			{
				Seconds = 0;
			}

			int Hours = Seconds / (TimeBase * TimeBase);
			int Minutes = (Seconds % (TimeBase * TimeBase)) / TimeBase;
			int Seconds1 = Seconds % TimeBase;
			this.SetTime( Hours, Minutes, Seconds1 );

			return Seconds;
		}

		/// <summary>
		/// 「時分秒」のLED を更新する
		/// </summary>
		///<param name="hour">時</param>
		///<param name="minute">分</param>
		///<param name="second">秒</param>
		internal void SetTime( int hour, int minute, int second )
		{
			
			// Only the first two characters are used, so each part is expected to lie between 0
			// and 99.
			string hors = hour.ToString( "00" );
			int hour1 = System.Convert.ToInt32( hors.Substring( 0, 1 ) );
			int hour10 = System.Convert.ToInt32( hors.Substring( 1, 1 ) );

			string minutes = minute.ToString( "00" );
			int minute1 = System.Convert.ToInt32( minutes.Substring( 0, 1 ) );
			int minute10 = System.Convert.ToInt32( minutes.Substring( 1, 1 ) );

			string seconds = second.ToString( "00" );
			int second1 = System.Convert.ToInt32( seconds.Substring( 0, 1 ) );
			int second10 = System.Convert.ToInt32( seconds.Substring( 1, 1 ) );

			this.kohByte2.SetNumber( second10 );
			this.kohByte3.SetNumber( second1 );
			this.kohByte4.SetNumber( minute10 );
			this.kohByte5.SetNumber( minute1 );
			this.kohByte6.SetNumber( hour10 );
			this.kohByte1.SetNumber( hour1 );
		}
	}
