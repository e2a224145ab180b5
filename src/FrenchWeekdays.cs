/// <summary>
/// Weekday captions that CalendarView shows in the French layout. The text is hidden, so each is a
/// placeholder in the shape of the string table's.
/// </summary>
internal static class FrenchWeekdays
{
    internal const string Sunday = "_900014";
    internal const string Monday = "_900015";
    internal const string Tuesday = "_900016";
    internal const string Wednesday = "_900017";
    internal const string Thursday = "_900018";
    internal const string Friday = "_900019";
    internal const string Saturday = "_900020";
}
