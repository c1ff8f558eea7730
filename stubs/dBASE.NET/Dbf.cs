// Stand-in for the dBASE.NET package (Dbf table writer used by classes/dBaseExport.cs).
// Writes a real dBASE III file: header, field descriptors, fixed-width records, end-of-file mark 0x1A.
using System.Globalization;
using System.Text;

namespace dBASE.NET;

public enum DbfFieldType { Character = 'C', Numeric = 'N', Date = 'D' }

/// <summary>Version byte written in the header; Unknown writes plain dBASE III (0x03).</summary>
public enum DbfVersion { Unknown = 0, dBase3 = 0x03 }

public class DbfField
{
    public DbfField(string name, DbfFieldType type, byte length, byte precision)
    {
        Name = name; Type = type; Length = length; Precision = precision;
    }
    public string Name { get; }
    public DbfFieldType Type { get; }
    public byte Length { get; }
    public byte Precision { get; }
}

public class DbfRecord
{
    internal DbfRecord(int fieldCount) => Data = Enumerable.Repeat<object>(null, fieldCount).ToList();
    /// <summary>One value per field, in field order.</summary>
    public List<object> Data { get; }
}

public class Dbf
{
    private static readonly Encoding Enc = Encoding.GetEncoding(1252);
    public List<DbfField> Fields { get; } = new();
    private readonly List<DbfRecord> Records = new();

    /// <summary>Adds an empty record with one slot per field defined so far.</summary>
    public DbfRecord CreateRecord()
    {
        var r = new DbfRecord(Fields.Count);
        Records.Add(r);
        return r;
    }

    public void Write(string path, DbfVersion version = DbfVersion.dBase3)
    {
        using var w = new BinaryWriter(File.Create(path));
        short headerLength = (short)(32 + 32 * Fields.Count + 1);
        short recordLength = (short)(1 + Fields.Sum(f => f.Length));
        var now = DateTime.Now;
        w.Write((byte)(version == DbfVersion.Unknown ? 0x03 : (byte)version));
        w.Write((byte)(now.Year - 1900)); w.Write((byte)now.Month); w.Write((byte)now.Day);
        w.Write(Records.Count);
        w.Write(headerLength);
        w.Write(recordLength);
        w.Write(new byte[17]);
        w.Write((byte)0x57);            // language driver: Windows ANSI (code page 1252)
        w.Write(new byte[2]);
        foreach (var f in Fields)
        {
            var name = new byte[11];
            Enc.GetBytes(f.Name.Length > 10 ? f.Name.Substring(0, 10) : f.Name).CopyTo(name, 0);
            w.Write(name);
            w.Write((byte)f.Type);
            w.Write(new byte[4]);
            w.Write(f.Length);
            w.Write(f.Precision);
            w.Write(new byte[14]);
        }
        w.Write((byte)0x0D);
        foreach (var r in Records)
        {
            w.Write((byte)' ');          // not deleted
            for (int i = 0; i < Fields.Count; i++)
                w.Write(Enc.GetBytes(Format(Fields[i], i < r.Data.Count ? r.Data[i] : null)));
        }
        w.Write((byte)0x1A);
    }

    private static string Format(DbfField f, object v)
    {
        string s = f.Type switch
        {
            DbfFieldType.Date => v is DateTime d ? d.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "",
            DbfFieldType.Numeric => v == null ? "" :
                Convert.ToDecimal(v, CultureInfo.InvariantCulture).ToString("F" + f.Precision, CultureInfo.InvariantCulture),
            _ => Convert.ToString(v, CultureInfo.InvariantCulture) ?? "",
        };
        if (s.Length > f.Length) s = s.Substring(0, f.Length);
        return f.Type == DbfFieldType.Numeric ? s.PadLeft(f.Length) : s.PadRight(f.Length);
    }
}
