// Stand-in for the Impinj Octane SDK (Impinj.OctaneSdk), the members classes/ImpinjReaderManager.cs calls.
// The reader is a device: this ImpinjReader talks a small line protocol over TCP (System.Net.Sockets) to the reader
// simulator in stubs/servers/impinj-reader-sim (default port 5084; "host:port" is accepted as address):
//   client -> sim: FEATURES | STATUS | START | STOP | SETTINGS <enabled antenna ports, comma-separated>
//   sim -> client: one reply line per request, in order; and at any time while started: TAG <epc-hex>,<antenna>,<peak-rssi-dbm>
// Settings are kept by this client; ApplySettings hands the enabled antennas to the simulator, which reports only those.
using System.Collections.Concurrent;
using System.Globalization;
using System.Net.Sockets;
using System.Text;

namespace Impinj.OctaneSdk;

public class OctaneSdkException : Exception
{
    public OctaneSdkException(string message) : base(message) { }
}

public enum ConnectAsyncResult { Success, Failure }
public enum ReaderMode { AutoSetDenseReader }
public enum SearchMode { DualTarget }
public enum ReportMode { Individual }

public class AntennaConfig
{
    public ushort PortNumber { get; set; }
    public bool IsEnabled { get; set; } = true;
    public bool MaxTxPower { get; set; }
    public double TxPowerInDbm { get; set; } = 30;
    internal AntennaConfig Clone() => (AntennaConfig)MemberwiseClone();
}

public class AntennaConfigGroup
{
    public List<AntennaConfig> AntennaConfigs { get; } = new();
    /// <summary>The config of one antenna port, or null if the reader has no such port.</summary>
    public AntennaConfig GetAntenna(ushort portNumber) => AntennaConfigs.FirstOrDefault(a => a.PortNumber == portNumber);
}

public class ReportConfig
{
    public bool IncludeAntennaPortNumber { get; set; }
    public bool IncludePeakRssi { get; set; }
    public bool IncludeFirstSeenTime { get; set; }
    public bool IncludeLastSeenTime { get; set; }
    public ReportMode Mode { get; set; }
    internal ReportConfig Clone() => (ReportConfig)MemberwiseClone();
}

public class Settings
{
    public AntennaConfigGroup Antennas { get; private set; } = new();
    public ReportConfig Report { get; private set; } = new();
    public ReaderMode ReaderMode { get; set; }
    public SearchMode SearchMode { get; set; }
    public ushort Session { get; set; }

    internal static Settings Default(int antennas)
    {
        var s = new Settings { ReaderMode = ReaderMode.AutoSetDenseReader, SearchMode = SearchMode.DualTarget, Session = 2 };
        for (ushort p = 1; p <= antennas; p++) s.Antennas.AntennaConfigs.Add(new AntennaConfig { PortNumber = p });
        return s;
    }

    internal Settings Clone()
    {
        var s = (Settings)MemberwiseClone();
        s.Report = Report.Clone();
        s.Antennas = new AntennaConfigGroup();
        s.Antennas.AntennaConfigs.AddRange(Antennas.AntennaConfigs.Select(a => a.Clone()));
        return s;
    }
}

public class FeatureSet
{
    public string SerialNumber { get; internal set; }
    public string ModelName { get; internal set; }
    public string FirmwareVersion { get; internal set; }
}

public class Status
{
    public bool IsConnected { get; internal set; }
    public bool IsSingulating { get; internal set; }
}

/// <summary>A reader time: microseconds since 1970-01-01 UTC.</summary>
public class ImpinjTimestamp
{
    public ulong Utc { get; internal set; }
}

public class TagData
{
    private readonly string hex;
    internal TagData(string hex) => this.hex = hex;
    public string ToHexString() => hex;
    public override string ToString() => hex;
}

public class Tag
{
    public TagData Epc { get; internal set; }
    public ushort AntennaPortNumber { get; internal set; }
    public double PeakRssiInDbm { get; internal set; }
}

public class TagReport : IEnumerable<Tag>
{
    public List<Tag> Tags { get; } = new();
    public IEnumerator<Tag> GetEnumerator() => Tags.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public class ImpinjReader
{
    public delegate void ConnectAsyncCompleteHandler(ImpinjReader reader, ConnectAsyncResult result, string errorMessage);
    public delegate void TagsReportedHandler(ImpinjReader reader, TagReport report);
    public delegate void ConnectionLostHandler(ImpinjReader reader);

    public event ConnectAsyncCompleteHandler ConnectAsyncComplete;
    public event TagsReportedHandler TagsReported;
    public event ConnectionLostHandler ConnectionLost;

    private const int DefaultPort = 5084;
    /// <summary>
    /// Every connection gets four antenna ports, so defaults and settings always hold ports 1 to 4;
    /// the real SDK builds the antenna list from the connected reader, whose port count can differ.
    /// </summary>
    private const int AntennaCount = 4;
    private TcpClient tcp;
    private StreamWriter writer;
    private BlockingCollection<string> replies;
    private readonly object requestLock = new();
    private Settings settings = Settings.Default(AntennaCount);

    public string Address { get; private set; }
    public bool IsConnected => tcp?.Connected == true;

    /// <summary>Connects to "host" (port 5084) or "host:port", within 5 s; throws OctaneSdkException on failure.</summary>
    public void Connect(string address)
    {
        Disconnect();
        Address = address;
        int colon = address.LastIndexOf(':');
        string host = colon > 0 ? address.Substring(0, colon) : address;
        int port = colon > 0 ? int.Parse(address.Substring(colon + 1)) : DefaultPort;
        var c = new TcpClient();
        try
        {
            if (!c.ConnectAsync(host, port).Wait(5000)) throw new TimeoutException("timeout");
        }
        catch (Exception ex)
        {
            c.Close();
            throw new OctaneSdkException($"Unable to connect to reader {address}: {(ex as AggregateException)?.InnerException?.Message ?? ex.Message}");
        }
        var stream = c.GetStream();
        var q = new BlockingCollection<string>();
        tcp = c;
        replies = q;
        writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
        // Settings restart from the defaults on each connection, so QuerySettings shows nothing
        // applied before it; the real SDK reads the current settings from the reader.
        settings = Settings.Default(AntennaCount);
        new Thread(() => ReadLoop(c, new StreamReader(stream, Encoding.UTF8), q)) { IsBackground = true, Name = "ImpinjReader " + address }.Start();
    }

    /// <summary>Connects in the background and raises ConnectAsyncComplete with the outcome.</summary>
    public void ConnectAsync(string address)
    {
        Task.Run(() =>
        {
            ConnectAsyncResult result = ConnectAsyncResult.Success;
            string message = "";
            try { Connect(address); }
            catch (Exception ex) { result = ConnectAsyncResult.Failure; message = ex.Message; }
            ConnectAsyncComplete?.Invoke(this, result, message);
        });
    }

    public void Disconnect()
    {
        var c = tcp;
        tcp = null;
        c?.Close();
        replies?.CompleteAdding();
    }

    public void Start() => Request("START");
    public void Stop() => Request("STOP");

    public Status QueryStatus()
    {
        var parts = Request("STATUS").Split(' ');
        return new Status { IsConnected = true, IsSingulating = parts.Length > 2 && parts[2] == "reading" };
    }

    public FeatureSet QueryFeatureSet()
    {
        var parts = Request("FEATURES").Substring("FEATURES ".Length).Split('|');
        return new FeatureSet { SerialNumber = parts[0], ModelName = parts.ElementAtOrDefault(1), FirmwareVersion = parts.ElementAtOrDefault(2) };
    }

    public Settings QueryDefaultSettings()
    {
        RequireConnection();
        return Settings.Default(AntennaCount);
    }

    public Settings QuerySettings()
    {
        RequireConnection();
        return settings.Clone();
    }

    public void ApplySettings(Settings newSettings)
    {
        // Only the numbers of the enabled ports are sent (ports 1 and 3 enabled give "SETTINGS
        // 1,3"). Power, session, modes and report options are only stored and change nothing that
        // is read; the real SDK configures the reader with all of them.
        Request("SETTINGS " + string.Join(",", newSettings.Antennas.AntennaConfigs.Where(a => a.IsEnabled).Select(a => a.PortNumber)));
        settings = newSettings.Clone();
    }

    private void RequireConnection()
    {
        if (!IsConnected) throw new OctaneSdkException("Reader is not connected");
    }

    /// <summary>Sends one command line and waits (3 s at most) for its reply line.</summary>
    private string Request(string command)
    {
        lock (requestLock)
        {
            RequireConnection();
            var q = replies;
            try
            {
                writer.WriteLine(command);
                if (q.TryTake(out var reply, 3000))
                {
                    if (reply.StartsWith("ERR")) throw new OctaneSdkException($"{command}: {reply}");
                    return reply;
                }
            }
            catch (OctaneSdkException) { throw; }
            catch (Exception ex) { throw new OctaneSdkException($"{command}: {ex.Message}"); }
            throw new OctaneSdkException($"{command}: no answer from reader {Address}");
        }
    }

    private void ReadLoop(TcpClient c, StreamReader reader, BlockingCollection<string> q)
    {
        try
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.StartsWith("TAG ")) ReportTag(line.Substring(4));
                else if (!q.IsAddingCompleted) q.Add(line);
            }
        }
        catch { }
        q.CompleteAdding();
        if (tcp != c) return;   // closed by Disconnect
        tcp = null;
        c.Close();
        try { ConnectionLost?.Invoke(this); } catch { }
    }

    private void ReportTag(string text)
    {
        try
        {
            var f = text.Split(',');
            // The report options are ignored here. Port and RSSI are taken from the line when
            // present, and otherwise set to port 1 and -50 dBm. The real SDK fills these fields
            // only when the report settings include them.
            var tag = new Tag
            {
                Epc = new TagData(f[0].Trim().ToUpperInvariant()),
                AntennaPortNumber = f.Length > 1 ? ushort.Parse(f[1].Trim()) : (ushort)1,
                PeakRssiInDbm = f.Length > 2 ? double.Parse(f[2].Trim(), CultureInfo.InvariantCulture) : -50,
            };
            var report = new TagReport();
            report.Tags.Add(tag);
            TagsReported?.Invoke(this, report);
        }
        catch { }
    }
}
