/// <summary>
/// The enums that the program's files use and no file declares, with the members their uses name.
/// </summary>

public enum CalendarCulture { Japanese, Korean, English, EnglishFull, EnglishInitial, Australian, French, German, Chinese }
public enum CalendarMode { Sun, Mon, SundayFirst, MondayFirst }
public enum CategoryKind { Primary, Secondary, Confirmed }
public enum ClockMode { Countdown, Jissoku, DigitalMode }
public enum ColorPreset { Standard, TextAndSpectrum, Custom }
public enum ColorTheme { First, Second, Third, Fourth, Fifth, Sixth, Seventh, Eighth, Ninth, Tenth, Gray, Yellow, White, Black, Red, Green, Blue, Purple, Orange, Pink, None }
public enum ContentFormat { Rtf, Text }
public enum ControlMode { Normal, Simple, RichText }
public enum ControlState { Disable, OtherMonth, NextMonth, Sat_Normal, Sun_Normal, Normal, Today, CalendarSunday, CalendarSaturday, CalendarWeekDay, CalendarTodayHighlighted, Sunday, Saturday, Weekday, InActive, WeekStart, WeekEnd, Regular, TodayDate, CalendarHoliday, BaseMonoB, Mono, BaseMetallicA, BaseMetallic, Hilight, Disabled, Selected, Warning, Error, Highlighted, Booked, Occupied, Reserved }
public enum DateRangeKind { LastMonth, Range, CaptionLeft, CaptionRight }
public enum DetailLevel { Normal }
public enum DigitPosition { Hour, Minute, Second, Hours, Minutes, Seconds }
public enum DigitState { Blank, Zero }
public enum DisplayColor { White, Red, Yellow, Green, Blue }
public enum DisplayMode { Both, StartOnly, EndOnly, None }
public enum DisplayMode2 { Default }
public enum DisplayMode3 { Top, Middle, Bottom }
public enum DisplayStyle { Admit, Depart, Car }
public enum DockEdge { Down, Up, Right, Left, Top, Bottom, Fill, None }
public enum Document { ToObj, FromObj, TakeObj, CreateObj, ShowAllObj, ShowObj, DeleteObj, CutObj, ReplaceObj, yc, ma, ok, fuk, aus, mssh, ef, h }
public enum DragMode { Move, AutoMove, AutoCopyMove, MoveOnly, MOVE_MODE, ReadOnly, ReadWrite, Disabled, CopyOrMove, CLICK_MODE, COPY_MODE, MoveOrCopy, None }
public enum DragMode2 { Move, Copy, None }
public enum DragMode3 { Move, Copy }
public enum DropPlacement { BreadthFirst, All, Leaf, NodeOnly, TYPE1_Mine_To_Brother, Anywhere, IntoNode, TopLevel, NodeOrRoot, RootOnly, TYPE0_Mine_To_Parent, TYPE2_Parent_To_Mine }
public enum DropPosition { ExplorerStyleTreeView, DataTable, ExplorerTreeView }
public enum DropZone { Child, Sibling, Root, None }
public enum EntryGroup { Nothing, Wake, Breakfast, Lunch, Dinner, Night, First, Second, Third, Fourth, Fifth, None }
public enum EntryKind { Directory, File, pUPLOADFLAG_REGULAR }
public enum EntryKind2 { RoleThree, CoreAttr, UserAttr, DbaAttr, CoreAttrOption, Zero, One, Two, Three, RoleZero, RoleOne, RoleTwo }
public enum ErrorKind { Name, Path, Kind, Code, Profile }
public enum ExpandMode { OnDemand }
public enum FilterMode { Label, MenuItem, PictureBox, ComboBoxDrawItem, Horizontal, Vertical, Separator }
public enum FolderKind { XyAxis, XyDisplayed, TrakyAxis, TrakyDisplayed }
public enum GradientStyle2 { NS, Vertical, NWSE, NESW, WE, BackwardDiagonal, ForwardDiagonal, Horizontal }
public enum ImageMode { Standard, Shell }
public enum InputMode { Katakana, Hiragana, Hanagul, Katagana }
public enum IoctlFlags { SmallSystemIcon }
public enum ItemKind { Folder, File, Network, Url, Other, Mail, Unknown, FILE, Command, DIRECTORY, URL, DATA_SOURCE, TABLE, Directory, Link, Program, Document, Shortcut, Invalid, UnknownLink, FolderLink, FileLink, NormalLink, ExecComm, RunComm, WEB, 初心者, None }
public enum LinkKind { NormalLink, SpecialFolder, SpecialFunction, Unknow }
public enum MinuteIncrement { One }
public enum NodeLevel { Root, Group, Item, Branch, Leaf, Folder, Page }
public enum NotifyLevel { Information, Warning }
public enum PanelId { Main, Viewer, Passage, Diary, Addin, First, Second, Third, Fourth, Fifth }
public enum PrintAlignment { BottomLeft, BottomCenter, Center, TopLeft, None }
public enum PrintFrame { None }
public enum ReportScope { All, Body, SecondGroup, ThirdGroup, FourthGroup }
public enum SearchKind { All, Folders, Files, File, Directory }
public enum SearchTarget { All, Folders, Files }
public enum SortMode { Ascending }
public enum TextAlignment { Left, Right, Center }
public enum UnitKind { CaptionLeft, CaptionRight, Choice }
public enum ViewMode { SmallIcon, NameDescription, NamePath, NamePathDescription, List, Tree, Name, LargeIcon, Search, Details, General, None }
public enum WeekDay { Non, Sun, Mon, Tue, Wed, Thu, Fri, Sat }
public enum WindowsVersion { Unknown, WindowsMe, Windows98, Windows95, WindowsNT4, Windows2000, WindowsXP, WindowsServer2003, WindowsVista, Windows7 }
