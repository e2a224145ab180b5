/// <summary>
/// The enums that the program's files use and no file declares, with the members their uses name.
/// </summary>

public enum CalendarCulture { Japanese, Korean, English, EnglishFull, EnglishInitial, Australian, French, German, Chinese }
public enum CalendarMode { SundayFirst, MondayFirst, Sun = SundayFirst, Mon = MondayFirst }
public enum CategoryKind { Primary, Secondary, Confirmed }
public enum ClockMode { Countdown, Jissoku, DigitalMode = Countdown }
public enum ColorPreset { Standard, TextAndSpectrum, Custom }
public enum ColorTheme { First, Second, Third, Fourth, Fifth, Sixth, Seventh, Eighth, Ninth, Tenth, Gray, Yellow, White, Black, Red, Green, Blue, Purple, Orange, Pink, None }
public enum ContentFormat { Rtf, Text }
public enum ControlMode { Normal, Simple, RichText }
public enum ControlState { CalendarWeekDay, CalendarSaturday, CalendarSunday, CalendarHoliday, NextMonth, CalendarTodayHighlighted, Normal = CalendarWeekDay, Weekday = CalendarWeekDay, Regular = CalendarWeekDay, BaseMonoB = CalendarWeekDay, Selected = CalendarSaturday, Saturday = CalendarSaturday, WeekEnd = CalendarSaturday, Sat_Normal = CalendarSaturday, Mono = CalendarSaturday, Booked = CalendarSunday, Warning = CalendarSunday, Sunday = CalendarSunday, WeekStart = CalendarSunday, Sun_Normal = CalendarSunday, BaseMetallicA = CalendarSunday, Occupied = CalendarHoliday, Error = CalendarHoliday, BaseMetallic = CalendarHoliday, Disabled = NextMonth, Disable = NextMonth, OtherMonth = NextMonth, InActive = NextMonth, Reserved = CalendarTodayHighlighted, Highlighted = CalendarTodayHighlighted, Hilight = CalendarTodayHighlighted, Today = CalendarTodayHighlighted, TodayDate = CalendarTodayHighlighted }
public enum DateRangeKind { LastMonth, Range, CaptionLeft = LastMonth, CaptionRight = Range }
public enum DetailLevel { Normal }
public enum DigitPosition { Hour, Minute, Second, Hours = Hour, Minutes = Minute, Seconds = Second }
public enum DigitState { Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Blank }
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
public enum EntryGroup { None, First, Second, Third, Fourth, Fifth, Nothing = None, Wake = First, Breakfast = Second, Lunch = Third, Dinner = Fourth, Night = Fifth }
public enum EntryKind { Directory, File, pUPLOADFLAG_REGULAR }
public enum EntryKind2 { Zero, One, Two, Three, RoleZero = Zero, RoleOne = One, RoleTwo = Two, RoleThree = Three, CoreAttr = Zero, UserAttr = One, DbaAttr = Two, CoreAttrOption = Three }
public enum ErrorKind { Name, Path, Kind, Code, Profile }
public enum ExpandMode { OnDemand }
public enum FilterMode { Label, MenuItem, PictureBox, ComboBoxDrawItem, Horizontal, Vertical, Separator }
public enum FolderKind { XyAxis, XyDisplayed, TrakyAxis, TrakyDisplayed }
public enum GradientStyle2 { NS, Vertical, NWSE, NESW, WE, BackwardDiagonal, ForwardDiagonal, Horizontal }
public enum ImageMode { Standard, Shell }
public enum InputMode { Katakana, Hiragana, Hanagul, Katagana }
public enum IoctlFlags { SmallSystemIcon }
public enum ItemKind { File = 0, FILE = 0, FileLink = 0, Program = 0, Folder = 1, DIRECTORY = 1, Directory = 1, FolderLink = 1, Url = 2, URL = 2, WEB = 2, Link = 2, NormalLink = 2, Mail = 3, ExecComm = 3, Command = 4, RunComm = 4, Other = 4, Unknown = 5, UnknownLink = 5, Network = 5, 初心者 = 5, None = 6, Invalid = 6, Document = 7, Shortcut = 8, DATA_SOURCE = 9, TABLE = 10 }
public enum LinkKind { NormalLink, SpecialFolder, SpecialFunction, Unknow }
public enum MinuteIncrement { One = 1 }
public enum NodeLevel { Root, Group, Item, Branch, Leaf, Folder, Page }
public enum NotifyLevel { Information, Warning }
public enum PanelId { Main, Viewer, Passage, Diary, Addin, First, Second, Third, Fourth, Fifth }
public enum PrintAlignment { BottomLeft, BottomCenter, Center, TopLeft, None }
public enum PrintFrame { None }
public enum ReportScope { All, Body, SecondGroup, ThirdGroup, FourthGroup }
public enum SearchKind { All = 0, Folders = 1, Directory = 1, Files = 2, File = 2 }
public enum SearchTarget { All, Folders, Files }
public enum SortMode { Ascending }
public enum TextAlignment { Left, Right, Center }
public enum UnitKind { CaptionLeft, CaptionRight, Choice = CaptionLeft }
public enum ViewMode { None = 0, Name = 1, LargeIcon = 1, NameDescription = 2, List = 2, NamePath = 3, SmallIcon = 3, NamePathDescription = 4, Details = 4, Search = 5, General = 5, Tree = 6 }
public enum WeekDay { Non, Sun, Mon, Tue, Wed, Thu, Fri, Sat }
public enum WindowsVersion { Unknown, WindowsMe, Windows98, Windows95, WindowsNT4, Windows2000, WindowsXP, WindowsServer2003, WindowsVista, Windows7 }
