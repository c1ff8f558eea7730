// Stand-in for the FontAwesome.Sharp package (icon buttons and picture boxes drawn from the Font Awesome font).
// The glyph is a blank placeholder image of IconSize pixels; text, colours, layout and clicks are the real WinForms ones.
namespace FontAwesome.Sharp;

/// <summary>The icons the program names (glyph art is not reproduced).</summary>
public enum IconChar
{
    None = 0,
    AddressBook, AddressCard, AngleRight, AnglesLeft, AnglesRight, ArrowDown19, ArrowRightArrowLeft, 
    ArrowRotateLeft, ArrowUpFromBracket, ArrowUpWideShort, Ban, Bars, Book, BusinessTime, CalendarDays, 
    Certificate, ChartSimple, Check, ChevronDown, ChevronUp, CircleCheck, CircleExclamation, 
    CirclePause, CirclePlay, CirclePlus, CircleXmark, Clock, Cloud, CloudArrowDown, CloudArrowUp, Code, 
    CommentDots, CreativeCommonsZero, Database, Desktop, Download, Envelope, Eraser, EuroSign, 
    FileArrowDown, FileArrowUp, FileCirclePlus, FileCsv, FileExcel, FileExport, FileImport, 
    FilterCircleXmark, FlagCheckered, FloppyDisk, FolderOpen, Gear, Gears, Globe, Image, LinkSlash, 
    ListOl, LocationDot, MagnifyingGlass, NetworkWired, PaperPlane, Paste, Pen, Pencil, PeopleGroup, 
    PeopleLine, Play, Plus, PowerOff, Print, RightToBracket, Rotate, Route, SatelliteDish, 
    ShareFromSquare, Sliders, SolarPanel, Square, SquareCheck, Stop, Stopwatch, Suitcase, Tag, 
    Thumbtack, TrashCan, TriangleExclamation, Trophy, User, UsersLine, Water, X, Xmark
}

public enum IconFont { Auto, Solid, Regular, Brands }

internal static class IconImage
{
    /// <summary>A transparent square of the icon size, so the text keeps the place the glyph would take.</summary>
    public static Image Blank(IconChar icon, int size) => icon == IconChar.None || size <= 0 ? null : new Bitmap(size, size);
}

public class IconButton : Button
{
    private IconChar iconChar;
    private int iconSize = 48;
    public IconChar IconChar { get => iconChar; set { iconChar = value; Image = IconImage.Blank(iconChar, iconSize); } }
    public int IconSize { get => iconSize; set { iconSize = value; Image = IconImage.Blank(iconChar, iconSize); } }
    public Color IconColor { get; set; } = SystemColors.ControlText;
    public IconFont IconFont { get; set; } = IconFont.Auto;
}

public class IconPictureBox : PictureBox
{
    private IconChar iconChar;
    private int iconSize = 32;
    public IconChar IconChar { get => iconChar; set { iconChar = value; Image = IconImage.Blank(iconChar, iconSize); } }
    public int IconSize { get => iconSize; set { iconSize = value; Image = IconImage.Blank(iconChar, iconSize); } }
    public Color IconColor { get; set; } = SystemColors.ControlText;
    public IconFont IconFont { get; set; } = IconFont.Auto;
}
