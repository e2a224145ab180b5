/*
 * Drives a six-tube LED-style clock whose digit controls are the only store of the hours, minutes
 * and seconds it shows. In Jissoku mode a 100 ms timer copies the system time onto the tubes. In
 * Countdown mode a 1 s timer reads the tubes back, subtracts one second and writes the result, and
 * it calls the completed handlers when the total reaches zero. Callers load a countdown with
 * SetTime or AdvanceUnit/RetreatUnit, then call StartTimer, and SetTimerEnabled stops it. The
 * chosen color is pushed to every tube and to the two separator panels' background image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

	/// <summary>
	/// LED 風の時計表示コントロール。
	/// </summary>
	internal sealed class ClockDisplayControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owns imageList1 and timer1, which are created with it as their container, so disposing
		/// it in Dispose also frees them.
		/// </summary>
		private System.ComponentModel.IContainer components;	// 必要なデザイナ変数です。

		// ネオン管特有の管理変数
		private System.Windows.Forms.Panel displayPanel;
		private DigitDisplay hourTensDigit;
		private DigitDisplay	secondOnesDigit;
		private DigitDisplay	secondTensDigit;
		private DigitDisplay	minuteOnesDigit;
		private DigitDisplay	minuteTensDigit;
		private DigitDisplay	hourOnesDigit;
		/// <summary>
		/// Seven-pixel separator between the minute and second columns (x 115); it shows the color
		/// image set in ApplyColor.
		/// </summary>
		private System.Windows.Forms.Panel borderBase;
		/// <summary>
		/// Separator between the hour and minute columns (x 54), sharing the same image object as
		/// borderBase.
		/// </summary>
		private System.Windows.Forms.Panel backBase;
		/// <summary>
		/// Holds one background bitmap per DisplayColor, keyed by the file names that ApplyColor
		/// switches on.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// カウントダウン終了時に呼び出すイベント。
		/// </summary>
		private EventHandler completed;

		/// <summary>
		/// Last color passed to SetColor; ApplyColor reads it rather than taking a parameter.
		/// </summary>
		private DisplayColor color;
		/// <summary>
		/// Chooses what timer1_Tick does: show the current time or count down.
		/// </summary>
		private ClockMode mode;
		/// <summary>
		/// Set only by StartTimer; while it is false SetTimerEnabled ignores stop requests.
		/// </summary>
		private bool timerStarted;

		/// <summary>
		/// Serves both as seconds per minute and as minutes per hour, so an hour is TimeBase *
		/// TimeBase = 3600 seconds.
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
			this.displayPanel.Location = new System.Drawing.Point( 0, 0 );
			this.displayPanel.BackColor = Color.Black;
			this.backBase.BackColor = Color.Black;
			this.backBase.BackgroundImageLayout = ImageLayout.Center;

			// 見た目の初期値としてWhiteを設定しておく
			this.backBase.BackColor = Color.Black;
			this.backBase.BackgroundImageLayout = ImageLayout.Center;
			// Must run after InitializeComponent, because ApplyColor needs the tubes and
			// imageList1 to exist; it also sets the separator images.
			this.SetColor( DisplayColor.White );

			// カウントダウン表示で開始する
			this.mode = ClockMode.Countdown;
			// Shrinks the control from the designer's 192 x 62 to the fixed 176 x 45 panel size.
			this.ResetSize();

			// タイマーの初期間隔は1秒
			this.timer1.Interval = 1000;

			this.timer1.Tick += new EventHandler( this.timer1_Tick );
			this.Resize += new EventHandler( this.ClockDisplayControl_Resize );
			// Load decides whether the timer runs at first display; see LoadedPanel.
			this.Load += new EventHandler( this.LoadedPanel );

			this.ResetDigits();

			// The timer stays stopped until StartTimer, so SetTimerEnabled does nothing before
			// then.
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
			this.displayPanel = new System.Windows.Forms.Panel();
			this.borderBase = new System.Windows.Forms.Panel();
			this.backBase = new System.Windows.Forms.Panel();
			this.secondOnesDigit = new DigitDisplay();
			this.secondTensDigit = new DigitDisplay();
			this.minuteOnesDigit = new DigitDisplay();
			this.minuteTensDigit = new DigitDisplay();
			this.hourOnesDigit = new DigitDisplay();
			this.hourTensDigit = new DigitDisplay();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.displayPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// displayPanel
			// 
			this.displayPanel.Controls.Add(this.borderBase);
			this.displayPanel.Controls.Add(this.backBase);
			this.displayPanel.Controls.Add(this.secondOnesDigit);
			this.displayPanel.Controls.Add(this.secondTensDigit);
			this.displayPanel.Controls.Add(this.minuteOnesDigit);
			this.displayPanel.Controls.Add(this.minuteTensDigit);
			this.displayPanel.Controls.Add(this.hourOnesDigit);
			this.displayPanel.Controls.Add(this.hourTensDigit);
			this.displayPanel.Location = new System.Drawing.Point( 0, 0 );
			this.displayPanel.Name = "CDisplayPanel";
			this.displayPanel.Size = new System.Drawing.Size(176, 45);
			this.displayPanel.TabIndex = 0;
			// 
			// borderBase
			// 
			this.borderBase.Location = new System.Drawing.Point(115, 4);
			this.borderBase.Name = "BorderBase";
			this.borderBase.Size = new System.Drawing.Size(7, 37);
			this.borderBase.TabIndex = 7;
			// 
			// backBase
			// 
			this.backBase.Location = new System.Drawing.Point(54, 4);
			this.backBase.Name = "BackBase";
			this.backBase.Size = new System.Drawing.Size(7, 37);
			this.backBase.TabIndex = 6;
			// 
			// secondOnesDigit
			// 
			this.secondOnesDigit.Location = new System.Drawing.Point(150, 4);
			this.secondOnesDigit.Name = "CNeonByte6";
			this.secondOnesDigit.SetState( DigitState.Zero );
			this.secondOnesDigit.Size = new System.Drawing.Size(22, 37);
			this.secondOnesDigit.TabIndex = 5;
			// 
			// secondTensDigit
			// 
			this.secondTensDigit.Location = new System.Drawing.Point(126, 4);
			this.secondTensDigit.Name = "CNeonByte5";
			this.secondTensDigit.SetState( DigitState.Zero );
			this.secondTensDigit.Size = new System.Drawing.Size(22, 37);
			this.secondTensDigit.TabIndex = 4;
			// 
			// minuteOnesDigit
			// 
			this.minuteOnesDigit.Location = new System.Drawing.Point(89, 4);
			this.minuteOnesDigit.Name = "CNeonByte4";
			this.minuteOnesDigit.SetState( DigitState.Zero );
			this.minuteOnesDigit.Size = new System.Drawing.Size(22, 37);
			this.minuteOnesDigit.TabIndex = 3;
			// 
			// minuteTensDigit
			// 
			this.minuteTensDigit.Location = new System.Drawing.Point(65, 4);
			this.minuteTensDigit.Name = "CNeonByte3";
			this.minuteTensDigit.SetState( DigitState.Zero );
			this.minuteTensDigit.Size = new System.Drawing.Size(22, 37);
			this.minuteTensDigit.TabIndex = 2;
			// 
			// hourOnesDigit
			// 
			this.hourOnesDigit.Location = new System.Drawing.Point(28, 4);
			this.hourOnesDigit.Name = "CNeonByte2";
			this.hourOnesDigit.SetState( DigitState.Zero );
			this.hourOnesDigit.Size = new System.Drawing.Size(22, 37);
			this.hourOnesDigit.TabIndex = 1;
			// 
			// hourTensDigit
			// 
			this.hourTensDigit.Location = new System.Drawing.Point(4, 4);
			this.hourTensDigit.Name = "CNeonByte1";
			this.hourTensDigit.SetState( DigitState.Zero );
			this.hourTensDigit.Size = new System.Drawing.Size(22, 37);
			this.hourTensDigit.TabIndex = 0;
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
			this.Controls.Add(this.displayPanel);
			this.Name = "CDisplay";
			this.Size = new System.Drawing.Size(192, 62);
			this.displayPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// カウントダウン終了時のハンドラを追加する。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		internal void AddCompleted( EventHandler value )
		{
			// Synchronized locks on this instance for the call, so concurrent Add and Remove calls
			// cannot lose a handler from the combined delegate.
			this.completed = (EventHandler)System.Delegate.Combine(this.completed, value);
		}

		/// <summary>
		/// カウントダウン終了時のハンドラを削除する。
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
		internal void RemoveCompleted( EventHandler value )
		{
			// Removes the last matching occurrence; once the last handler is gone completed is
			// null, and a finished countdown then leaves the timer running.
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
			// Applies at once, so changing the color redraws all six tubes and swaps the separator
			// image.
			this.ApplyColor();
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
			// Only the interval and the digits change here; whether timer1 runs is left to
			// LoadedPanel, StartTimer and SetTimerEnabled.
			if( this.mode == ClockMode.Jissoku )
			{
				// 時刻表示なので、0.1秒ごとに更新する
				this.timer1.Interval = 100;	// 0.1s
				// Shows the time immediately instead of waiting up to 100 ms for the first tick.
				this.ShowCurrentTime();
			}
			else
			{
				// カウントダウン表示なので、1秒ごとに更新する
				this.timer1.Interval = 1000;	// 1.0s
				// Leaving Jissoku sets the display to 00:00:00, so a countdown starts from zero
				// until SetTime or the Advance/Retreat methods load a value.
				this.ResetDigits();
			}
		}

		/// <summary>
		/// Combines today's date with the displayed hours, minutes and seconds; the DateTime
		/// constructor throws ArgumentOutOfRangeException when the tubes show an hour above 23.
		/// </summary>
		internal System.DateTime BuildDateTime()
		{
			System.DateTime today = System.DateTime.Today;		// 年月日取得
			int hour = this.GetHours();
			int minute = this.GetMinutes();
			int second = this.GetSeconds();

			System.DateTime dt = new System.DateTime( today.Year, today.Month, today.Day, hour, minute, second );

			return dt;
		}

		/// <summary>
		/// 時 の取得。
		/// </summary>
		internal int GetHours()
		{
			int hours = -1;

			// The tubes run left to right as hourTensDigit, hourOnesDigit, minuteTensDigit,
			// minuteOnesDigit, secondTensDigit, secondOnesDigit (x = 4, 28, 65, 89, 126, 150).
			int tens = DigitDisplay.ToNumber( this.hourTensDigit.GetState() ) * 10;
			int ones = DigitDisplay.ToNumber( this.hourOnesDigit.GetState() );
			// Example: tubes showing 1 and 4 give 1 * 10 + 4 = 14.
			hours = tens + ones;

			return hours;
		}

		/// <summary>
		/// 分 の取得。
		/// </summary>
		internal int GetMinutes()
		{
			int minutes = -1;

			int tens = DigitDisplay.ToNumber( this.minuteTensDigit.GetState() ) * 10;
			int ones = DigitDisplay.ToNumber( this.minuteOnesDigit.GetState() );
			minutes = tens + ones;

			return minutes;
		}

		/// <summary>
		/// 秒 の取得。
		/// </summary>
		internal int GetSeconds()
		{
			int seconds = -1;

			int tens = DigitDisplay.ToNumber( this.secondTensDigit.GetState() ) * 10;
			int ones = DigitDisplay.ToNumber( this.secondOnesDigit.GetState() );
			seconds = tens + ones;

			return seconds;
		}

		/// <summary>
		/// BCD表示エリアをクリアする。
		/// </summary>
		internal void ClearDigits()
		{
			// Blank differs from Zero: ClearDigits leaves the tubes unlit, while ResetDigits shows
			// 00:00:00.
			this.secondOnesDigit.SetState( DigitState.Blank );
			this.hourOnesDigit.SetState( DigitState.Blank );
			this.minuteTensDigit.SetState( DigitState.Blank );
			this.minuteOnesDigit.SetState( DigitState.Blank );
			this.secondTensDigit.SetState( DigitState.Blank );
			this.hourTensDigit.SetState( DigitState.Blank );
		}

		/// <summary>
		/// BCD表示エリアをリセット(0cl)する。
		/// </summary>
		internal void ResetDigits()
		{
			this.secondOnesDigit.SetState( DigitState.Zero );
			this.hourOnesDigit.SetState( DigitState.Zero );
			this.minuteTensDigit.SetState( DigitState.Zero );
			this.minuteOnesDigit.SetState( DigitState.Zero );
			this.secondTensDigit.SetState( DigitState.Zero );
			this.hourTensDigit.SetState( DigitState.Zero );
		}
		/// <summary>
		/// 指定した位置の値を1つ進める。
		/// </summary>
		///<param name="position">進める位置</param>
		internal int AdvanceUnit( DigitPosition position )
		{
			DigitDisplay tensDigit = null;
			DigitDisplay onesDigit = null;

			int max = 59;
			int value = -1;

			// The unit is read from the tubes themselves, so advancing continues from whatever is
			// currently displayed.
			switch( position )
			{
				case DigitPosition.Hour:		// 時
					value = this.GetHours();
					tensDigit = this.hourTensDigit;
					onesDigit = this.hourOnesDigit;
					break;
				case DigitPosition.Minute:	// 分
					tensDigit = this.minuteTensDigit;
					onesDigit = this.minuteOnesDigit;
					value = this.GetMinutes();
					break;
				case DigitPosition.Second:	// 秒
					tensDigit = this.secondTensDigit;
					onesDigit = this.secondOnesDigit;
					value = this.GetSeconds();
					break;
			}

			// 繰り上がりチェック
			if( max <= value )
			{
				value = -1;
			}

			value++;

			// "00" always yields two characters. tens is the tens digit and
			// goes to the left tube: 7 gives "07", so 0 goes left and 7 goes right.
			string digits = value.ToString( "00" );
			int tens = System.Convert.ToInt32( digits.Substring( 0, 1 ) );
			int ones = System.Convert.ToInt32( digits.Substring( 1, 1 ) );

			tensDigit.SetNumber( tens );
			onesDigit.SetNumber( ones );

			// Returns the new value, for example 8 after advancing 07, so callers need not read
			// the tubes back.
			return value;
		}

		/// <summary>
		/// 指定した位置の値を1つ戻す。
		/// </summary>
		internal int RetreatUnit( DigitPosition position )
		{
			DigitDisplay tensDigit = null;
			DigitDisplay onesDigit = null;

			int min = 0;
			int value = -1;

			switch( position )
			{
				case DigitPosition.Hour:		// 時
					value = this.GetHours();
					tensDigit = this.hourTensDigit;
					onesDigit = this.hourOnesDigit;
					break;
				case DigitPosition.Minute:	// 分
					tensDigit = this.minuteTensDigit;
					onesDigit = this.minuteOnesDigit;
					value = this.GetMinutes();
					break;
				case DigitPosition.Second:	// 秒
					tensDigit = this.secondTensDigit;
					onesDigit = this.secondOnesDigit;
					value = this.GetSeconds();
					break;
			}

			// Every unit wraps below zero to 59: 0 becomes 60 here and 59 after the decrement,
			// while 10 becomes 9 and shows as 0 and 9.
			if( value <= min )
			{
				// 最小値をオーバーするので、最大値に修正する
				value = 60;
			}

			value--;

			string digits = value.ToString( "00" );
			int tens = System.Convert.ToInt32( digits.Substring( 0, 1 ) );
			int ones = System.Convert.ToInt32( digits.Substring( 1, 1 ) );

			tensDigit.SetNumber( tens );
			onesDigit.SetNumber( ones );

			return value;
		}

		/// <summary>
		/// タイマーを開始する。
		/// </summary>
		internal void StartTimer()
		{
			// timerStarted is raised only after Enabled has been set; the interval chosen by
			// SetMode decides the tick spacing.
			this.timerStarted = false;
			this.timer1.Enabled = true;
			this.timerStarted = true;
		}

		/// <summary>
		/// タイマーを停止する。
		/// </summary>
		internal void SetTimerEnabled( bool reset )
		{
			// Without an earlier StartTimer nothing happens, even when LoadedPanel has enabled the
			// timer in Jissoku mode.
			if( this.timerStarted )
			{
				this.timer1.Enabled = false;
				if( reset )
				{
					// With reset true the display returns to 00:00:00; with false the remaining
					// time stays shown and StartTimer resumes from it.
					this.ResetDigits();
				}
			}
		}

		private void LoadedPanel( Object sender, EventArgs e )
		{
			// In the designer the timer is left untouched, so the form editor shows a static
			// display.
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

			// Only the live clock starts on load; a countdown waits for StartTimer.
			if( this.mode == ClockMode.Jissoku )
			{
				this.timer1.Enabled = true;
			}
		}

		private void ClockDisplayControl_Resize( object sender, EventArgs e )
		{
			// Any resize is undone, keeping the control at its fixed 176 x 45.
			this.ResetSize();
		}

		/// <summary>
		/// コントロールの画面サイズを初期値に戻します。
		/// </summary>
		private void ResetSize()
		{
			this.displayPanel.Size = new System.Drawing.Size(176, 45);
			this.Size = new System.Drawing.Size(176, 45);
		}

		/// <summary>
		/// 色を更新する。
		/// </summary>
		private void ApplyColor()
		{
			// ネオン管6本の色をセットする
			this.hourTensDigit.SetColor( this.color );
			this.hourOnesDigit.SetColor( this.color );
			this.minuteTensDigit.SetColor( this.color );
			this.minuteOnesDigit.SetColor( this.color );
			this.secondTensDigit.SetColor( this.color );
			this.secondOnesDigit.SetColor( this.color );

			// 背景表示を色に合わせて変更する
			string imageKey = string.Empty;
			switch( this.color )
			{
				case DisplayColor.Red: imageKey = "CNeonRed.bmp"; break;	// 赤
				case DisplayColor.Yellow: imageKey = "CNeonYellow.bmp"; break;	// 黄
				case DisplayColor.Green: imageKey = "CNeonGreen.bmp"; break;	// 緑
				case DisplayColor.Blue: imageKey = "CNeonBlue.bmp"; break;	// 青
				case DisplayColor.White: imageKey = "CNeonWhite.bmp"; break;	// 白
			}
			// Cloning gives the separators their own copy instead of the list's image; the single
			// clone is shared by both panels.
			Image bImage = (Image)this.imageList1.Images[imageKey].Clone();
			this.backBase.BackgroundImage = bImage;
			this.borderBase.BackgroundImage = bImage;
		}

		private void timer1_Tick( object sender, EventArgs e )
		{
			try
			{
				// Both mode checks are separate ifs, but mode holds one value, so at most one
				// branch runs per tick.
				if( this.mode == ClockMode.Jissoku )
				{
					this.ShowCurrentTime();
				}

				if( this.mode == ClockMode.Countdown )
				{
					int remaining = this.CountDownOneSecond();	// 1秒減算する
					// Zero comes back both on the tick that reaches 00:00:00 and on every later
					// tick, because CountDownOneSecond stops at zero.
					if( remaining == 0 )
					{
						if( this.completed != null )
						{
							// The timer is stopped before the handlers run, so handlers see a
							// stopped timer and may restart it.
							this.timer1.Enabled = false;

							this.completed( this, e );
						}
					}
				}
			}
			catch( Exception ex )
			{
				string message = ex.Message;
			}
			finally
			{
				// Pumps pending window messages after every tick, whether or not the tick threw.
				System.Windows.Forms.Application.DoEvents();		// 他のイベントが入る機会を作る
			}
		}

		/// <summary>
		/// LED数字 の更新。
		/// </summary>
		private void ShowCurrentTime()
		{
			// 現在の時分秒を取得する
			System.DateTime dt = System.DateTime.Now;
			// HH is the 24-hour format with a leading zero, so each string has exactly two digits
			// to split.
			string hour = dt.ToString( "HH" );
			string minute = dt.ToString( "mm" );
			string second = dt.ToString( "ss" );
			
			// 桁単位で分解する
			int hourTens = System.Convert.ToInt32( hour.Substring( 0, 1 ) );
			int hourOnes = System.Convert.ToInt32( hour.Substring( 1, 1 ) );
			int minuteTens = System.Convert.ToInt32( minute.Substring( 0, 1 ) );
			int minuteOnes = System.Convert.ToInt32( minute.Substring( 1, 1 ) );
			int secondTens = System.Convert.ToInt32( second.Substring( 0, 1 ) );
			int secondOnes = System.Convert.ToInt32( second.Substring( 1, 1 ) );

            // Uses SetState with ToState, whereas SetTime and the Advance/Retreat methods go
            // through SetNumber.
            this.secondOnesDigit.SetState( DigitDisplay.ToState(secondOnes) );
            this.secondTensDigit.SetState( DigitDisplay.ToState(secondTens) );
			this.minuteOnesDigit.SetState( DigitDisplay.ToState(minuteOnes) );
			this.minuteTensDigit.SetState( DigitDisplay.ToState(minuteTens) );
			this.hourOnesDigit.SetState( DigitDisplay.ToState(hourOnes) );
			this.hourTensDigit.SetState( DigitDisplay.ToState(hourTens) );
		}

		private int CountDownOneSecond()
		{
			int hour = this.GetHours();
			int minute = this.GetMinutes();
			int second = this.GetSeconds();

			// Works in total seconds, so borrowing across units needs no special cases.
			int hoursInSeconds = hour * TimeBase * TimeBase;
			int minutesInSeconds = minute * TimeBase;

			int Seconds = hoursInSeconds + minutesInSeconds + second;

			// Clamped at zero, so a finished countdown stays at 00:00:00.
			Seconds--;
			if( Seconds < 0 )
			{
				Seconds = 0;
			}

			// Example: 01:00:00 is 3600 seconds and 3599 after the decrement, giving 3599 / 3600 =
			// 0 hours, 3599 % 3600 / 60 = 59 minutes and 3599 % 60 = 59 seconds.
			int Hours = Seconds / (TimeBase * TimeBase);
			int Minutes = (Seconds % (TimeBase * TimeBase)) / TimeBase;
			int Seconds1 = Seconds % TimeBase;
			this.SetTime( Hours, Minutes, Seconds1 );

			// Returns the remaining total, which timer1_Tick compares with zero.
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
			
			// Each argument must be 0 to 99: a negative value formats with a minus sign that
			// Convert.ToInt32 rejects, and 100 or more yields three characters, of which only the
			// first two are shown.
			string hours = hour.ToString( "00" );
			int hourTens = System.Convert.ToInt32( hours.Substring( 0, 1 ) );
			int hourOnes = System.Convert.ToInt32( hours.Substring( 1, 1 ) );

			string minutes = minute.ToString( "00" );
			int minuteTens = System.Convert.ToInt32( minutes.Substring( 0, 1 ) );
			int minuteOnes = System.Convert.ToInt32( minutes.Substring( 1, 1 ) );

			string seconds = second.ToString( "00" );
			int secondTens = System.Convert.ToInt32( seconds.Substring( 0, 1 ) );
			int secondOnes = System.Convert.ToInt32( seconds.Substring( 1, 1 ) );

			this.secondOnesDigit.SetNumber( secondOnes );
			this.secondTensDigit.SetNumber( secondTens );
			this.minuteOnesDigit.SetNumber( minuteOnes );
			this.minuteTensDigit.SetNumber( minuteTens );
			this.hourOnesDigit.SetNumber( hourOnes );
			this.hourTensDigit.SetNumber( hourTens );
		}
	}
