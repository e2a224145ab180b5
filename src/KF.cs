/// <summary>
/// Keys of the special-folder list (the rows ToolbarDataFactory.FillMainRows writes), which
/// ShellLauncher switches on. Each value is the strings stand-in's text for the key's id.
/// </summary>
internal static class KF
{
    internal static class OC
    {
        internal const string IQ = "_3398820325";
        internal const string IR = "_3398820311";
        internal const string IS = "_3398820294";
        internal const string IT = "_3398820278";
        internal const string IU = "_3398820262";
        internal const string IV = "_3398820244";
        internal const string IW = "_3398819445";
        internal const string IX = "_3398820235";
        internal const string JW = "_3398819403";
        internal const string JO = "_3398819389";
        internal const string GC = "_3398819334";
        internal const string HH = "_3398819344";
        internal const string IY = "_3398819520";
        internal const string IZ = "_3398819509";
        internal const string FI = "_3398819493";
        internal const string EL = "_3398819472";
        internal const string PH = "_3398819457";
        internal const string NO = "_3398819469";
    }
}
