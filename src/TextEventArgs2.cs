/*
 * Event data carrying one string, which stays null until SetText is called.
 */
using System;
using System.Security.Permissions;

internal sealed class TextEventArgs2 : EventArgs {    
    string text;

    internal TextEventArgs2() { }

    internal string GetText() {
        return this.text;
    }
    internal void SetText(string value) {
        this.text = value;
    }
}
