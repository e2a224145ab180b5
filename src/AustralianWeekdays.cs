/// <summary>
/// Weekday captions that CalendarView shows in the Australian layout. The text is hidden, so each is a
/// placeholder in the shape of the string table's.
/// </summary>
internal static class AustralianWeekdays
{
    internal const string Sunday = "_900001";
    internal const string Monday = "_900002";
    internal const string Tuesday = "_900003";
    internal const string Wednesday = "_900004";
    internal const string Thursday = "_900005";
    internal const string Friday = "_900006";
    internal const string Saturday = "_900007";
}
