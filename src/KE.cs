/// <summary>
/// Further ShellLauncher keys that no default row of the special-folder list uses.
/// </summary>
internal static class KE
{
    internal static class M3
    {
        internal const string PS = "M3.PS";
        internal const string PT = "M3.PT";
        internal const string PU = "M3.PU";
        internal const string PV = "M3.PV";
        internal const string PW = "M3.PW";
        internal const string PX = "M3.PX";
    }
}
