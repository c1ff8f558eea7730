// Stand-in for System.DateOnly (.NET 6), which net48 lacks: the EF models in src/CyleRel/Models declare DateOnly? properties.
namespace System;

/// <summary>A calendar date without a time of day.</summary>
public readonly struct DateOnly : IEquatable<DateOnly>, IComparable<DateOnly>
{
    private readonly DateTime date;
    public DateOnly(int year, int month, int day) => date = new DateTime(year, month, day);
    public int Year => date.Year;
    public int Month => date.Month;
    public int Day => date.Day;
    public static DateOnly FromDateTime(DateTime dateTime) => new(dateTime.Year, dateTime.Month, dateTime.Day);
    public DateTime ToDateTime(TimeSpan time) => date + time;
    public bool Equals(DateOnly other) => date == other.date;
    public override bool Equals(object obj) => obj is DateOnly d && Equals(d);
    public override int GetHashCode() => date.GetHashCode();
    public int CompareTo(DateOnly other) => date.CompareTo(other.date);
    public static bool operator ==(DateOnly a, DateOnly b) => a.Equals(b);
    public static bool operator !=(DateOnly a, DateOnly b) => !a.Equals(b);
    public override string ToString() => date.ToString("d");
}
