// Stand-in for the FontAwesome.Sharp package (icon buttons and picture boxes drawn from the Font Awesome font).
// The glyph is a placeholder image of IconSize pixels drawn in IconColor: a thin frame holding the initials of the
// icon's name (Square "S", SquareCheck "SC"), so each button can be found and two icons told apart; text, colours,
// layout and clicks are the real WinForms ones.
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
    /// <summary>A square of the icon size with a thin frame and the initials of the icon's name, in the icon colour.</summary>
    public static Image Draw(IconChar icon, int size, Color color)
    {
        if (icon == IconChar.None || size <= 0) return null;
        string initials = new(icon.ToString().Where(c => char.IsUpper(c) || char.IsDigit(c)).Take(3).ToArray());
        int px = Math.Max(1, size * 11 / (10 * (initials.Length + 1)));
        // Controls are made on more than one thread; GDI+ under Mono draws text safely on one at a time.
        lock (Fonts)
        {
            var image = new Bitmap(size, size);
            using var g = Graphics.FromImage(image);
            using var pen = new Pen(color);
            using var brush = new SolidBrush(color);
            if (!Fonts.TryGetValue(px, out var font)) Fonts[px] = font = new Font(Family, px, FontStyle.Bold, GraphicsUnit.Pixel);
            g.DrawRectangle(pen, 0, 0, size - 1, size - 1);
            g.DrawString(initials, font, brush, new RectangleF(0, 0, size, size), Centred);
            return image;
        }
    }

    // One family and one font a size, kept for the run: no GDI+ object of the icons is left to the finalizer thread.
    static readonly FontFamily Family = FontFamily.GenericSansSerif;
    static readonly Dictionary<int, Font> Fonts = new();
    static readonly StringFormat Centred = new() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
}

/// <summary>An icon's name, size and colour, and the placeholder drawn from them (the one drawn before is disposed).</summary>
internal sealed class IconState
{
    public IconChar Char;
    public int Size;
    public Color Color = SystemColors.ControlText;
    private Image drawn;
    public IconState(int size) { Size = size; }
    public void Redraw(Control owner, Action<Image> show)
    {
        // Set from another thread (a device's status): drawn on the control's own thread, as GDI+ under Mono needs.
        if (owner.IsHandleCreated && owner.InvokeRequired)
        {
            try { owner.BeginInvoke(new Action(() => Redraw(owner, show))); } catch (InvalidOperationException) { }
            return;
        }
        var old = drawn;
        show(drawn = IconImage.Draw(Char, Size, Color));
        old?.Dispose();
    }
}

public class IconButton : Button
{
    private readonly IconState icon = new(48);
    public IconChar IconChar { get => icon.Char; set { icon.Char = value; icon.Redraw(this, i => Image = i); } }
    public int IconSize { get => icon.Size; set { icon.Size = value; icon.Redraw(this, i => Image = i); } }
    public Color IconColor { get => icon.Color; set { icon.Color = value; icon.Redraw(this, i => Image = i); } }
    public IconFont IconFont { get; set; } = IconFont.Auto;
}

public class IconPictureBox : PictureBox
{
    private readonly IconState icon = new(32);
    public IconChar IconChar { get => icon.Char; set { icon.Char = value; icon.Redraw(this, i => Image = i); } }
    public int IconSize { get => icon.Size; set { icon.Size = value; icon.Redraw(this, i => Image = i); } }
    public Color IconColor { get => icon.Color; set { icon.Color = value; icon.Redraw(this, i => Image = i); } }
    public IconFont IconFont { get; set; } = IconFont.Auto;
}
