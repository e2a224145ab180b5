using System.Drawing;

/// <summary>
/// Fixed values shared by the program: name, formats, sizes, table and row names, file names and dialog filters.
/// </summary>
internal static class ThemeCatalog
{
    // Program name (also the mutex name and a folder name).
    internal const string LeadingBracket = "App";

    // Date and time formats. TaskQueue must give 8 chars (yyyyMMdd) and TaskTag 4 chars (HHmm): both are parsed back.
    internal const string TaskQueue = "yyyyMMdd";
    internal const string TaskTag = "HHmm";
    internal const string ConfigFile = "yyyy-MM-dd";
    internal const string ConfigValue = "HH:mm";
    internal const string ConfigName = "HH:mm";
    internal const string ConfigPath = "yyyy-MM-dd";
    internal const string StyleSheet = "yyyy-MM";
    internal const string StyleValue = "HH:mm";
    internal const string ConfigSection = "yyyy-MM-dd HH:mm:ss";
    internal const string HeadingTag = "yyyy-MM-dd HH:mm:ss";

    // Number formats. Key formats are digits only and fixed width, so string order equals number order.
    internal const string ButtonText = "00000000";
    internal const string ButtonLabel = "00000000";
    internal const string StyleClass = "#,##0";
    internal const string FontName = "#,##0";
    internal const string HeadingText = "#,##0.0";
    internal const string HeadingLabel = "#,##0";

    // Numbers.
    internal const decimal Threshold = 1024m;
    internal const int DefaultTimeout = 100;
    internal const float DefaultOpacity = 30f;
    internal const int DefaultMargin = 150;
    internal const int DefaultPadding = 16;
    internal const int DefaultSpacing = 18;
    internal const int MaxBufferSize = 255;

    // DataTable names (distinct, also ignoring case).
    internal const string AuthHeader = "AuthHeader";
    internal const string RegistryPath = "RegistryPath";
    internal const string CacheKey = "CacheKey";
    internal const string ModeKey = "ModeKey";
    internal const string StateKey = "StateKey";
    internal const string LogFile = "LogFile";
    internal const string OptionKey = "OptionKey";
    internal const string XmlNamespace = "XmlNamespace";
    internal const string XmlPrefix = "XmlPrefix";
    internal const string XmlRoot = "XmlRoot";
    internal const string XmlComment = "XmlComment";
    internal const string XmlValue = "XmlValue";
    internal const string XmlElement = "XmlElement";
    internal const string XmlAttribute = "XmlAttribute";
    internal const string XmlCdata = "XmlCdata";
    internal const string XmlDeclaration = "XmlDeclaration";
    internal const string XmlVersion = "XmlVersion";
    internal const string SqlTable = "SqlTable";
    internal const string SqlWhere = "SqlWhere";
    internal const string SqlOrder = "SqlOrder";
    internal const string SqlJoin = "SqlJoin";
    internal const string SqlGroup = "SqlGroup";
    internal const string SqlLimit = "SqlLimit";
    internal const string JsonName = "JsonName";
    internal const string JsonValue = "JsonValue";
    internal const string JsonBody = "JsonBody";
    internal const string JsonArray = "JsonArray";
    internal const string ImageFormat = "ImageFormat";
    internal const string ImageSize = "ImageSize";
    internal const string ImageAlt = "ImageAlt";
    internal const string ImageSource = "ImageSource";
    internal const string ImagePath = "ImagePath";
    internal const string ImageTag = "ImageTag";
    internal const string LocalePrefix = "LocalePrefix";
    internal const string LocaleCode = "LocaleCode";
    internal const string LocaleName = "LocaleName";
    internal const string LocaleLang = "LocaleLang";
    internal const string LocaleZone = "LocaleZone";
    internal const string LocaleScript = "LocaleScript";
    internal const string LocaleTag = "LocaleTag";
    internal const string LocaleRegion = "LocaleRegion";
    internal const string LogLevel = "LogLevel";
    internal const string LogFormat = "LogFormat";
    internal const string ViewKey = "ViewKey";
    internal const string ScreenKey = "ScreenKey";
    internal const string TokenKey = "TokenKey";

    // Window row names (distinct, no quote characters).
    internal const string BannerText = "BannerText";
    internal const string BannerLabel = "BannerLabel";
    internal const string BannerHint = "BannerHint";
    internal const string BannerCaption = "BannerCaption";
    internal const string BannerFooter = "BannerFooter";
    internal const string LogPath = "LogPath";
    internal const string LogTag = "LogTag";
    internal const string LogHeader = "LogHeader";
    internal const string LogFooter = "LogFooter";
    internal const string ThreadName = "ThreadName";
    internal const string ThreadPrefix = "ThreadPrefix";
    internal const string TaskName = "TaskName";

    // File dialog filters and titles.
    internal const string ExtensionText = "*.csv|*.csv|*.txt|*.txt|*.*|*.*";
    internal const string HeaderText = "*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico|*.*|*.*";
    internal const string ContentEncoding = "*.*|*.*";
    internal const string HostName = "*.rtf|*.rtf|*.*|*.*";
    internal const string ConcatenatedKey = "*.*|*.*";
    internal const string FontFamily = "_FontFamily";
    internal const string FontStyle = "_FontStyle";

    // File names, paths, separators and programs.
    internal const string ProtocolName = "_ProtocolName.txt";
    internal const string KeyPrefix = "filelist";
    internal const string ErrorText = ".txt";
    internal const string ObjectLabel = "workspace";
    internal const string ValueName = ".dat";
    internal const string ProfileKey = "profile.csv";
    internal const string SessionKey = "notify.wav";
    internal const string ListLabel = "";
    internal const string CookieName = "\\";
    internal const string ButtonTag = ".";
    internal const string StatusText = "xdg-open";
    internal const string StatusTag = "";
    internal const string ListName = "";

    /// <summary>Text lengths.</summary>
    internal static class ConfigKeys
    {
        internal const int BlockSize = 255;
    }

    /// <summary>Shell folder paths and registry key names.</summary>
    internal static class MessageText
    {
        internal const string ErrorTitle = "";
        internal const string ErrorBody = "";
        internal const string WarningBody = "";
        internal const string CancelLabel = "CancelLabel";
        internal const string ApplyLabel = "ApplyLabel";
        internal const string PromptTitle = "PromptTitle";
        internal const string ConfirmLabel = "ConfirmLabel";
        internal const string PromptBody = "PromptBody";
    }

    /// <summary>Item kind names; KeyList is indexed by the kind number.</summary>
    internal sealed class NameList
    {
        internal const string ListItemOne = "_ListItemOne";
        internal const string ListItemTwo = "_ListItemTwo";
        internal const string ListItemThree = "_ListItemThree";
        internal const string ListItemFour = "_ListItemFour";
        internal const string ListItemFive = "_ListItemFive";
        internal readonly string[] KeyList = { ListItemOne, ListItemTwo, ListItemThree, ListItemFour, ListItemFive };
    }

    /// <summary>Colours of one theme.</summary>
    internal sealed class ColorScheme
    {
        private readonly Color baseColor;
        private readonly Color borderColor;
        internal ColorScheme(Color baseColor, Color borderColor) { this.baseColor = baseColor; this.borderColor = borderColor; }
        internal Color GetBaseColor() { return baseColor; }
        internal Color GetBorderColor() { return borderColor; }
        internal Color GetBackColor() { return baseColor; }
    }

    /// <summary>Delete confirmation text for an item.</summary>
    internal static string BuildTag(string itemText) { return "_BuildTag " + itemText; }

    /// <summary>Icon names, one per image of the 13-image list.</summary>
    internal static string[] GetNames() { return new string[] { "_Name1", "_Name2", "_Name3", "_Name4", "_Name5", "_Name6", "_Name7", "_Name8", "_Name9", "_Name10", "_Name11", "_Name12", "_Name13" }; }

    /// <summary>Colours for a theme; any other value gets the yellow scheme.</summary>
    internal static ColorScheme GetScheme(ColorTheme theme)
    {
        switch (theme)
        {
            case ColorTheme.Gray: return new ColorScheme(Color.Gainsboro, Color.DimGray);
            case ColorTheme.White: return new ColorScheme(Color.White, Color.Gray);
            case ColorTheme.Black: return new ColorScheme(Color.DarkGray, Color.Black);
            case ColorTheme.Red: return new ColorScheme(Color.MistyRose, Color.IndianRed);
            case ColorTheme.Green: return new ColorScheme(Color.Honeydew, Color.SeaGreen);
            case ColorTheme.Blue: return new ColorScheme(Color.AliceBlue, Color.SteelBlue);
            case ColorTheme.Purple: return new ColorScheme(Color.Lavender, Color.MediumPurple);
            case ColorTheme.Orange: return new ColorScheme(Color.Bisque, Color.DarkOrange);
            case ColorTheme.Pink: return new ColorScheme(Color.Pink, Color.PaleVioletRed);
            default: return new ColorScheme(Color.LightYellow, Color.Goldenrod);
        }
    }
}
