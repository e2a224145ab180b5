/// <summary>
/// 资源文本。
/// </summary>
internal static class ResourceStrings
{
    /// <summary>
    /// Each method here returns the text EmbeddedStrings.LookupString gives for one fixed integer
    /// key. The class keeps no copy, so every call repeats the lookup and gets whatever that lookup
    /// returns at the time.
    /// </summary>
    internal static string ResourceText01()
    {
        // Callers depend on the key, not on the method number: swapping two keys swaps the texts
        // those callers show, while the method names stay the same.
        return EmbeddedStrings.LookupString(-896206074);
    }
    /// <summary>
    /// No method here catches anything, so any failure of the lookup passes straight to the caller.
    /// </summary>
    internal static string ResourceText02()
    {
        return EmbeddedStrings.LookupString(-896217361);
    }
    internal static string ResourceText03()
    {
        return EmbeddedStrings.LookupString(-896219544);
    }
    internal static string ResourceText04()
    {
        return EmbeddedStrings.LookupString(-896219568);
    }
    internal static string ResourceText05()
    {
        return EmbeddedStrings.LookupString(-896259590);
    }
    internal static string ResourceText06()
    {
        return EmbeddedStrings.LookupString(-896259666);
    }
    internal static string ResourceText07()
    {
        return EmbeddedStrings.LookupString(-896150783);
    }
    internal static string ResourceText08()
    {
        return EmbeddedStrings.LookupString(-896260387);
    }
    internal static string ResourceText09()
    {
        return EmbeddedStrings.LookupString(-896150775);
    }
    internal static string ResourceText10()
    {
        return EmbeddedStrings.LookupString(-896260312);
    }
    internal static string ResourceText11()
    {
        return EmbeddedStrings.LookupString(-896150543);
    }
    internal static string ResourceText12()
    {
        return EmbeddedStrings.LookupString(-896150535);
    }
    internal static string ResourceText13()
    {
        return EmbeddedStrings.LookupString(-896150559);
    }
    /// <summary>
    /// Keys are not ascending by method number; the numbering only follows declaration order, so a
    /// method's position tells nothing about its text.
    /// </summary>
    internal static string ResourceText14()
    {
        return EmbeddedStrings.LookupString(-896233230);
    }
    internal static string ResourceText15()
    {
        return EmbeddedStrings.LookupString(-896150551);
    }
    internal static string ResourceText16()
    {
        return EmbeddedStrings.LookupString(-896150575);
    }
    internal static string ResourceText17()
    {
        return EmbeddedStrings.LookupString(-896150567);
    }
    internal static string ResourceText18()
    {
        return EmbeddedStrings.LookupString(-896150591);
    }
    internal static string ResourceText19()
    {
        return EmbeddedStrings.LookupString(-896150583);
    }
    internal static string ResourceText20()
    {
        return EmbeddedStrings.LookupString(-896150607);
    }
    internal static string ResourceText21()
    {
        return EmbeddedStrings.LookupString(-896150599);
    }
    internal static string ResourceText22()
    {
        return EmbeddedStrings.LookupString(-896233246);
    }
    internal static string ResourceText23()
    {
        return EmbeddedStrings.LookupString(-896233222);
    }
    internal static string ResourceText24()
    {
        return EmbeddedStrings.LookupString(-896150623);
    }
    internal static string ResourceText25()
    {
        return EmbeddedStrings.LookupString(-896150615);
    }
    internal static string ResourceText26()
    {
        return EmbeddedStrings.LookupString(-896150639);
    }
    internal static string ResourceText27()
    {
        return EmbeddedStrings.LookupString(-896150631);
    }
    internal static string ResourceText28()
    {
        return EmbeddedStrings.LookupString(-896150655);
    }
    internal static string ResourceText29()
    {
        return EmbeddedStrings.LookupString(-896233470);
    }
    internal static string ResourceText30()
    {
        return EmbeddedStrings.LookupString(-896233462);
    }
    internal static string ResourceText31()
    {
        return EmbeddedStrings.LookupString(-896150647);
    }
    internal static string ResourceText32()
    {
        return EmbeddedStrings.LookupString(-896151439);
    }
    internal static string ResourceText33()
    {
        return EmbeddedStrings.LookupString(-896151431);
    }
    internal static string ResourceText34()
    {
        return EmbeddedStrings.LookupString(-896219624);
    }
    internal static string ResourceText35()
    {
        return EmbeddedStrings.LookupString(-896151455);
    }
    internal static string ResourceText36()
    {
        return EmbeddedStrings.LookupString(-896151447);
    }
    internal static string ResourceText37()
    {
        return EmbeddedStrings.LookupString(-896151471);
    }
    internal static string ResourceText38()
    {
        return EmbeddedStrings.LookupString(-896151463);
    }
    internal static string ResourceText39()
    {
        return EmbeddedStrings.LookupString(-896151487);
    }
    internal static string ResourceText40()
    {
        return EmbeddedStrings.LookupString(-896151479);
    }
    internal static string ResourceText41()
    {
        return EmbeddedStrings.LookupString(-896151503);
    }
    internal static string ResourceText42()
    {
        return EmbeddedStrings.LookupString(-896151495);
    }
    internal static string ResourceText43()
    {
        return EmbeddedStrings.LookupString(-896151519);
    }
    internal static string ResourceText44()
    {
        return EmbeddedStrings.LookupString(-896151511);
    }
    internal static string ResourceText45()
    {
        return EmbeddedStrings.LookupString(-896151535);
    }
    internal static string ResourceText46()
    {
        return EmbeddedStrings.LookupString(-896151527);
    }
    internal static string ResourceText47()
    {
        return EmbeddedStrings.LookupString(-896151551);
    }
    internal static string ResourceText48()
    {
        return EmbeddedStrings.LookupString(-896151543);
    }
    internal static string ResourceText49()
    {
        return EmbeddedStrings.LookupString(-896151311);
    }
    internal static string ResourceText50()
    {
        return EmbeddedStrings.LookupString(-896151303);
    }
    internal static string ResourceText51()
    {
        return EmbeddedStrings.LookupString(-896151327);
    }
    internal static string ResourceText52()
    {
        return EmbeddedStrings.LookupString(-896151319);
    }
    internal static string ResourceText53()
    {
        return EmbeddedStrings.LookupString(-896151343);
    }
    internal static string ResourceText54()
    {
        return EmbeddedStrings.LookupString(-896151335);
    }
    internal static string ResourceText55()
    {
        return EmbeddedStrings.LookupString(-896151359);
    }
    internal static string ResourceText56()
    {
        return EmbeddedStrings.LookupString(-896151351);
    }
    internal static string ResourceText57()
    {
        return EmbeddedStrings.LookupString(-896151375);
    }
    internal static string ResourceText58()
    {
        return EmbeddedStrings.LookupString(-896151367);
    }
    internal static string ResourceText59()
    {
        return EmbeddedStrings.LookupString(-896151391);
    }
    internal static string ResourceText60()
    {
        return EmbeddedStrings.LookupString(-896151383);
    }
    internal static string ResourceText61()
    {
        return EmbeddedStrings.LookupString(-896151407);
    }
    internal static string ResourceText62()
    {
        return EmbeddedStrings.LookupString(-896151399);
    }
    internal static string ResourceText63()
    {
        // Adding another text means a new method with its own key passed to the same lookup.
        return EmbeddedStrings.LookupString(-896211177);
    }
}
