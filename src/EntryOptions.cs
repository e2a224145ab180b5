using System;
using System.Data;
using System.Drawing;

/// <summary>
/// The options of the settings document, read from the first row of its options table
/// (SettingsSchema.SettingsColumn01 to 37); colours are stored there as OLE numbers.
/// </summary>
internal sealed class EntryOptions
{
    internal EntryOptions(DataTable settingsTable)
    {
        DataRow row = settingsTable.Rows[0];
        this.ShowHeaders = Convert.ToBoolean(row[SettingsSchema.SettingsColumn01]);
        this.Title = row[SettingsSchema.SettingsColumn02].ToString();
        this.Description = row[SettingsSchema.SettingsColumn03].ToString();
        this.Author = row[SettingsSchema.SettingsColumn04].ToString();
        this.Version = row[SettingsSchema.SettingsColumn05].ToString();
        this.Website = row[SettingsSchema.SettingsColumn06].ToString();
        this.Email = row[SettingsSchema.SettingsColumn07].ToString();
        this.Copyright = row[SettingsSchema.SettingsColumn08].ToString();
        this.ShowGridLines = Convert.ToBoolean(row[SettingsSchema.SettingsColumn09]);
        this.AllowSorting = Convert.ToBoolean(row[SettingsSchema.SettingsColumn10]);
        this.AllowResize = Convert.ToBoolean(row[SettingsSchema.SettingsColumn11]);
        this.HideSelection = Convert.ToBoolean(row[SettingsSchema.SettingsColumn12]);
        this.MultiSelect = Convert.ToBoolean(row[SettingsSchema.SettingsColumn13]);
        this.FullRowSelect = Convert.ToBoolean(row[SettingsSchema.SettingsColumn14]);
        this.ShowTooltips = Convert.ToBoolean(row[SettingsSchema.SettingsColumn15]);
        this.IconKey = row[SettingsSchema.SettingsColumn16].ToString();
        this.ShowIcons = Convert.ToBoolean(row[SettingsSchema.SettingsColumn17]);
        this.IsEnabled = Convert.ToBoolean(row[SettingsSchema.SettingsColumn18]);
        this.PrimaryColor = ColorTranslator.FromOle(Convert.ToInt32(row[SettingsSchema.SettingsColumn19]));
        this.AccentColor = ColorTranslator.FromOle(Convert.ToInt32(row[SettingsSchema.SettingsColumn20]));
        this.IsVisible = Convert.ToBoolean(row[SettingsSchema.SettingsColumn21]);
        this.IsBold = Convert.ToBoolean(row[SettingsSchema.SettingsColumn22]);
        this.Width = Convert.ToInt32(row[SettingsSchema.SettingsColumn23]);
        this.Height = Convert.ToInt32(row[SettingsSchema.SettingsColumn24]);
        this.BackgroundColor = ColorTranslator.FromOle(Convert.ToInt32(row[SettingsSchema.SettingsColumn25]));
        this.ForegroundColor = ColorTranslator.FromOle(Convert.ToInt32(row[SettingsSchema.SettingsColumn26]));
        this.BorderColor = ColorTranslator.FromOle(Convert.ToInt32(row[SettingsSchema.SettingsColumn27]));
        this.SelectionColor = ColorTranslator.FromOle(Convert.ToInt32(row[SettingsSchema.SettingsColumn28]));
        this.HoverColor = ColorTranslator.FromOle(Convert.ToInt32(row[SettingsSchema.SettingsColumn29]));
        this.DisabledColor = ColorTranslator.FromOle(Convert.ToInt32(row[SettingsSchema.SettingsColumn30]));
        this.IsLocked = Convert.ToBoolean(row[SettingsSchema.SettingsColumn31]);
        this.IsDirty = Convert.ToBoolean(row[SettingsSchema.SettingsColumn32]);
        this.FontName = row[SettingsSchema.SettingsColumn33].ToString();
        this.Font = (DisplayColor)Convert.ToInt32(row[SettingsSchema.SettingsColumn34]);
        this.IsDefault = Convert.ToBoolean(row[SettingsSchema.SettingsColumn35]);
        this.IsCustom = Convert.ToBoolean(row[SettingsSchema.SettingsColumn36]);
        this.Label = row[SettingsSchema.SettingsColumn37].ToString();
    }

    internal bool ShowHeaders { get; private set; }
    internal string Title { get; private set; }
    internal string Description { get; private set; }
    internal string Author { get; private set; }
    internal string Version { get; private set; }
    internal string Website { get; private set; }
    internal string Email { get; private set; }
    internal string Copyright { get; private set; }
    internal bool ShowGridLines { get; private set; }
    internal bool AllowSorting { get; private set; }
    internal bool AllowResize { get; private set; }
    internal bool HideSelection { get; private set; }
    internal bool MultiSelect { get; private set; }
    internal bool FullRowSelect { get; private set; }
    internal bool ShowTooltips { get; private set; }
    internal string IconKey { get; private set; }
    internal bool ShowIcons { get; private set; }
    internal bool IsEnabled { get; private set; }
    internal Color PrimaryColor { get; private set; }
    internal Color AccentColor { get; private set; }
    internal bool IsVisible { get; private set; }
    internal bool IsBold { get; private set; }
    internal int Width { get; private set; }
    internal int Height { get; private set; }
    internal Color BackgroundColor { get; private set; }
    internal Color ForegroundColor { get; private set; }
    internal Color BorderColor { get; private set; }
    internal Color SelectionColor { get; private set; }
    internal Color HoverColor { get; private set; }
    internal Color DisabledColor { get; private set; }
    internal bool IsLocked { get; private set; }
    internal bool IsDirty { get; private set; }

    /// <summary>The password, as stored (transformed).</summary>
    internal string FontName { get; private set; }

    /// <summary>The colour of the timer's digits.</summary>
    internal DisplayColor Font { get; private set; }

    internal bool IsDefault { get; private set; }
    internal bool IsCustom { get; private set; }
    internal string Label { get; private set; }
}
