// Stand-in for an Impinj RFID reader (Speedway-class, LLRP port 5084), for the Impinj.OctaneSdk stand-in in stubs/.
// Usage: dotnet run -- [--ip 127.0.0.1] [--port 5084] [--serial S] [--model M] [--interval ms] [--apply-ms ms] [tagfile]
// Each line typed on stdin, or read from tagfile, is "EPC[,antenna[,rssi]]" and is reported as one tag read to every
// connected client that has started reading and has that antenna enabled. Tagfile lines are sent once a client reads,
// one every --interval ms. Like a real reader, applying settings takes a moment (--apply-ms, default 200).
// Line protocol (UTF-8, one command per line):
//   FEATURES -> "FEATURES serial|model|firmware"    STATUS -> "STATUS ok idle|reading"
//   START    -> "OK START"                          STOP   -> "OK STOP"
//   SETTINGS <enabled antenna ports, e.g. 1,2,3,4>  -> "OK SETTINGS"               anything else -> "ERR unknown command"
//   pushed while started: "TAG epc,antenna,rssi"
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

var ip = IPAddress.Loopback;
int port = 5084, interval = 500, applyMs = 200;
string serial = null, model = "Speedway R420 (simulator)", file = null;
for (int i = 0; i < args.Length; i++)
{
    switch (args[i])
    {
        case "--ip": ip = IPAddress.Parse(args[++i]); break;
        case "--port": port = int.Parse(args[++i]); break;
        case "--serial": serial = args[++i]; break;
        case "--model": model = args[++i]; break;
        case "--interval": interval = int.Parse(args[++i]); break;
        case "--apply-ms": applyMs = int.Parse(args[++i]); break;
        default: file = args[i]; break;
    }
}
// the program names a reader by the last 4 characters of its serial: the last part of the address keeps them apart
serial ??= $"SIM-{port}-{ip.GetAddressBytes()[^1]:0000}";

var clients = new ConcurrentDictionary<Client, bool>();
var listener = new TcpListener(ip, port);
listener.Start();
Console.WriteLine($"Impinj reader simulator {serial} ({model}) on {ip}:{port}. Type EPC[,antenna[,rssi]] lines to report tags.");

_ = Task.Run(async () =>
{
    while (true)
    {
        var tcp = await listener.AcceptTcpClientAsync();
        var client = new Client(tcp);
        clients[client] = true;
        Console.WriteLine($"client {tcp.Client.RemoteEndPoint} connected");
        _ = Task.Run(() => Serve(client));
    }
});

if (file != null)
{
    _ = Task.Run(async () =>
    {
        foreach (var line in File.ReadLines(file))
        {
            while (!clients.Keys.Any(c => c.Reading)) await Task.Delay(200);
            Report(line);
            await Task.Delay(interval);
        }
        Console.WriteLine($"{file}: all lines reported");
    });
}

string input;
while ((input = Console.ReadLine()) != null) Report(input);
await Task.Delay(Timeout.Infinite);   // stdin closed: keep serving the file and the clients

void Report(string line)
{
    line = line.Trim();
    if (line.Length == 0 || line.StartsWith('#')) return;
    var f = line.Split(',', StringSplitOptions.TrimEntries);
    string epc = f[0].ToUpperInvariant();
    if (!ushort.TryParse(f.ElementAtOrDefault(1) ?? "1", out var antenna) ||
        !double.TryParse(f.ElementAtOrDefault(2) ?? "-50", NumberStyles.Float, CultureInfo.InvariantCulture, out var rssi))
    {
        Console.WriteLine($"ignored (expected EPC[,antenna[,rssi]]): {line}");
        return;
    }
    int sent = 0;
    foreach (var c in clients.Keys.Where(c => c.Reading && (c.Antennas == null || c.Antennas.Contains(antenna))))
        if (c.Send(string.Create(CultureInfo.InvariantCulture, $"TAG {epc},{antenna},{rssi:F1}"))) sent++;
    Console.WriteLine($"tag {epc} antenna {antenna} rssi {rssi:F1}: reported to {sent} client(s)");
}

void Serve(Client c)
{
    try
    {
        string cmd;
        while ((cmd = c.Reader.ReadLine()) != null)
        {
            var words = cmd.Trim().ToUpperInvariant().Split(' ', 2);
            switch (words[0])
            {
                case "SETTINGS":
                    var ports = (words.ElementAtOrDefault(1) ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
                    if (!ports.All(p => ushort.TryParse(p, out _))) { c.Send("ERR bad antenna list"); break; }
                    c.Antennas = ports.Select(ushort.Parse).ToHashSet();
                    Thread.Sleep(applyMs);
                    c.Send("OK SETTINGS");
                    Console.WriteLine($"settings applied: antennas {string.Join(",", c.Antennas)} enabled");
                    break;
                case "FEATURES": c.Send($"FEATURES {serial}|{model}|8.0.0-sim"); break;
                case "STATUS": c.Send($"STATUS ok {(c.Reading ? "reading" : "idle")}"); break;
                case "START": c.Reading = true; c.Send("OK START"); Console.WriteLine("client started reading"); break;
                case "STOP": c.Reading = false; c.Send("OK STOP"); Console.WriteLine("client stopped reading"); break;
                default: c.Send("ERR unknown command"); break;
            }
        }
    }
    catch (Exception) { }
    clients.TryRemove(c, out _);
    c.Tcp.Close();
    Console.WriteLine("client disconnected");
}

class Client(TcpClient tcp)
{
    public TcpClient Tcp { get; } = tcp;
    public StreamReader Reader { get; } = new(tcp.GetStream(), Encoding.UTF8);
    private readonly StreamWriter writer = new(tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
    public volatile bool Reading;
    public HashSet<ushort> Antennas;   // null until the client applies settings: every antenna

    public bool Send(string line)
    {
        try { lock (writer) writer.WriteLine(line); return true; }
        catch (Exception) { return false; }
    }
}
