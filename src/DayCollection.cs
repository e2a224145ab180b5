/*
 * Typed wrapper over CollectionBase that stores CalendarDay items. Each method passes straight to
 * the base List and casts the result on read.
 */
using System;
using System.Collections;
using System.Reflection;

[DefaultMember("Item")]
internal sealed class DayCollection : CollectionBase {
    public DayCollection() {
    }

    public CalendarDay GetDay(int index) {
        return (CalendarDay) base.List[index];
    }

    /// <summary>
    /// Returns the same instance it was given, so a caller can add and keep a reference in one
    /// step.
    /// </summary>
    public CalendarDay AddDay(CalendarDay day) {
        base.List.Add(day);
        return day;
    }

    /// <summary>
    /// Throws before adding anything when the array is null; otherwise adds the items in array
    /// order through AddDay.
    /// </summary>
    public void AddDays(CalendarDay[] days) {
        if (days == null) {
            throw new ArgumentNullException(EmbeddedStrings.LookupString(-896221264));
        }
        foreach (CalendarDay day in days) {
            this.AddDay(day);
        }
    }

    public void RemoveDay(CalendarDay day) {
        base.List.Remove(day);
    }

    public int IndexOfDay(CalendarDay day) {
        return base.List.IndexOf(day);
    }

    public void InsertDay(int index, CalendarDay day) {
        CalendarDay item = day;
        base.List.Insert(index, item);
    }

    public bool ContainsDay(CalendarDay day) {
        return base.List.Contains(day);
    }
}
