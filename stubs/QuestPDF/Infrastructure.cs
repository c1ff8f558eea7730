// Stand-in for QuestPDF (not served here): the settings, infrastructure types (IContainer, Size, Unit,
// LicenseType, TextStyle) and helpers (PageSizes, Colors) that CyleRel's PDF reports call.
using QuestPDF.Elements;

namespace QuestPDF
{
    public static class Settings
    {
        // Accepted and stored; the stand-in has no licence logic.
        public static Infrastructure.LicenseType? License { get; set; }
    }
}

namespace QuestPDF.Infrastructure
{
    public enum LicenseType { Community, Professional, Enterprise }

    public enum Unit { Point, Centimetre, Millimetre, Inch }

    public readonly struct Size
    {
        public float Width { get; }
        public float Height { get; }
        public Size(float width, float height) { Width = width; Height = height; }
        public static Size Zero => new(0, 0);
    }

    /// <summary>Something that holds one child element; every fluent call fills it.</summary>
    public interface IContainer
    {
        Element? Child { get; set; }
    }

    /// <summary>Text style; unset members (null) are inherited from the enclosing default style.</summary>
    public sealed class TextStyle
    {
        internal float? Size;
        internal string[]? Family;
        internal bool? IsBold;
        internal bool? IsItalic;
        internal string? Color;

        public static TextStyle Default => new();

        internal TextStyle With(Action<TextStyle> change) { var s = (TextStyle)MemberwiseClone(); change(s); return s; }

        /// <summary>Members set on <paramref name="over"/> win over this style's.</summary>
        internal TextStyle Override(TextStyle? over) => over == null ? this : new TextStyle
        {
            Size = over.Size ?? Size, Family = over.Family ?? Family, IsBold = over.IsBold ?? IsBold,
            IsItalic = over.IsItalic ?? IsItalic, Color = over.Color ?? Color
        };

        public TextStyle FontSize(float value) => With(s => s.Size = value);
        public TextStyle FontFamily(params string[] values) => With(s => s.Family = values);
        public TextStyle FontColor(string color) => With(s => s.Color = color);
        public TextStyle Bold(bool value = true) => With(s => s.IsBold = value);
        public TextStyle SemiBold() => Bold();
        public TextStyle Italic(bool value = true) => With(s => s.IsItalic = value);
    }

    internal static class UnitExtensions
    {
        internal static float ToPoints(this float value, Unit unit) => unit switch
        {
            Unit.Centimetre => value * 72f / 2.54f,
            Unit.Millimetre => value * 72f / 25.4f,
            Unit.Inch => value * 72f,
            _ => value
        };
    }
}

namespace QuestPDF.Helpers
{
    public sealed class PageSize
    {
        public float Width { get; }
        public float Height { get; }
        public PageSize(float width, float height) { Width = width; Height = height; }
        public PageSize Landscape() => new(Math.Max(Width, Height), Math.Min(Width, Height));
        public PageSize Portrait() => new(Math.Min(Width, Height), Math.Max(Width, Height));
    }

    public static class PageSizes
    {
        public static PageSize A4 => new(595.4f, 842f);
    }

    /// <summary>Colours are "#RRGGBB" strings.</summary>
    public static class Colors
    {
        public const string White = "#FFFFFF";
        public const string Black = "#000000";

        public static class Grey
        {
            public const string Lighten3 = "#EEEEEE";
            public const string Medium = "#9E9E9E";
            public const string Darken2 = "#616161";
        }
    }
}
