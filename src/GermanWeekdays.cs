/// <summary>
/// Weekday captions that CalendarView shows in the German layout. The text is hidden, so each is a
/// placeholder in the shape of the string table's.
/// </summary>
internal static class GermanWeekdays
{
    internal const string Sonntag = "_900021";
    internal const string Montag = "_900022";
    internal const string Dienstag = "_900023";
    internal const string Mittwoch = "_900024";
    internal const string Donnerstag = "_900025";
    internal const string Freitag = "_900026";
    internal const string Samstag = "_900027";
}
