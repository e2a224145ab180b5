/*
 * Event data that carries one string, null until SetText is called.
 */
using System;

internal sealed class TextEventArgs7 : EventArgs {
    private string text;

    internal TextEventArgs7() {
    }

    internal string GetText() {
        return this.text;
    }

    internal void SetText(string value) {
        this.text = value;
    }
}
