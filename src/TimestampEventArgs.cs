/*
 * Carries one DateTime in an EventArgs subclass; the value stays DateTime.MinValue until
 * Timestamp(value) sets it.
 */
using System;
using System.Windows.Forms;

//疑似カレンダーのクリック日時イベントクラス-------------
internal sealed class TimestampEventArgs : EventArgs
{
	private DateTime timestamp;

	public TimestampEventArgs()
	{
	}

	internal System.DateTime Timestamp()
	{
		return timestamp;
	}
	internal void Timestamp(System.DateTime value)
	{
		timestamp = value;
	}
}
