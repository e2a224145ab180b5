/*
 * Event data that holds one string, which starts empty and is read or replaced through the
 * overloaded Text methods.
 */
using System;
using System.Windows.Forms;

internal sealed class TextEventArgs4 : System.EventArgs
{
    private string m_text;

    internal TextEventArgs4()
        : base()
    {
        m_text = string.Empty;
    }

    internal string Text()
    {
        return m_text;
    }

    internal void Text(string aText)
    {
        m_text = aText;
    }
}
