/*
 * Orders font families by name using the string's culture-aware CompareTo, with families whose
 * Name is null placed before all others; FontPicker uses it to sort the installed families before
 * listing them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

public sealed class FontFamilyComparer : IComparer<FontFamily>
{
    public FontFamilyComparer()
    { 
    
    }

    public int Compare(FontFamily a, FontFamily b)
    {
        string s1 = a.Name,
               s2 = b.Name;
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            return -1;
        }
        if (s2 == null)
            return 1;

        int result = s1.CompareTo(s2);
        if (result != 0)
            return result;

        return s1.CompareTo(s2);
    }
}
