using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public partial class ScheduleTests
{
    private static void PumpUntil(Func<bool> done, int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    [Fact]
    public void TimerCountsDownToZeroAndReportsTheEnd()
    {
        using (ClockDisplayControl clock = new ClockDisplayControl())
        {
            bool completed = false;
            clock.AddCompleted((s, e) => completed = true);
            clock.SetMode(ClockMode.DigitalMode);
            clock.SetTime(0, 0, 2);
            clock.StartTimer();
            PumpUntil(() => completed, 6);
            Assert.True(completed);
            Assert.Equal(0, clock.GetHours() + clock.GetMinutes() + clock.GetSeconds());
        }
    }

    [Fact]
    public void TimerAdjustButtonsWrapAroundTheHour()
    {
        using (ClockDisplayControl clock = new ClockDisplayControl())
        {
            clock.SetTime(1, 0, 59);
            Assert.Equal(0, clock.AdvanceUnit(DigitPosition.Seconds));
            Assert.Equal(59, clock.RetreatUnit(DigitPosition.Minutes));
            Assert.Equal(2, clock.AdvanceUnit(DigitPosition.Hours));
            Assert.Equal(new TimeSpan(2, 59, 0), clock.BuildDateTime().TimeOfDay);
        }
    }

    [Fact]
    public void WeekOfMonthCountsEachWeekdayFromTheFirst()
    {
        MonthCalendar month = new MonthCalendar(2024, 5);
        Assert.Equal(1, month.GetNthX(WeekDay.Sun, 7));
        Assert.Equal(2, month.GetNthX(WeekDay.Mon, 14));
        Assert.Equal(3, month.GetNthX(WeekDay.Sun, 15));
        Assert.Equal(WeekDay.Wed, month.FirstWeekday());
        Assert.Equal(5, month.WeekCount());
        Assert.Equal(31, month.GetCell(5, WeekDay.Fri).DayNumber());
    }
}
