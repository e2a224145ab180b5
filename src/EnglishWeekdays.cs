/// <summary>
/// Weekday captions that CalendarView shows in the English layout. The text is hidden, so each is a
/// placeholder in the shape of the string table's.
/// </summary>
internal static class EnglishWeekdays
{
    internal const string Monday = "_900008";
    internal const string Tuesday = "_900009";
    internal const string Wednesday = "_900010";
    internal const string Thursday = "_900011";
    internal const string Friday = "_900012";
    internal const string Saturday = "_900013";
}
