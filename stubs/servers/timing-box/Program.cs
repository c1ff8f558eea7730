// Stand-in for a timing box (the box the devices screen adds by IP; callers: src/CyleRel/forms/local_device_add.cs,
// form_devices.cs, race_run.Devices.cs, race_run_devices.cs, classes/tcp_send_local.cs, simple_tcp_client_local.cs,
// ralmetec_box_api.cs).
// Usage: dotnet run -- [--ip 127.0.0.1] [--cmd-port 20001] [--rx-port 20000] [--urls http://127.0.0.1:80]
//          [--box-id 100001] [--fw 1.9.0] [--protocol 0|1] [--antennas 4] [--rf on] [--file detections.txt]
//          [--web http://<ip>:80] (one more address for the HTTP status page, next to --urls)
// Command port (and the detection port too), one CRLF-ended command a line, each answered with one CRLF-ended line:
//   INFO, VERSION -> firmware (--fw; below 2.0.0 the program takes it for an old box, read over TCP; from 2.0.0 on a
//   new box, whose status it reads over HTTP on port 80 of the box address)   BOXID -> the box id (digits)
//   START / STOP -> OK (RF on/off)   STATUS -> "RF ON|RF OFF;box id;firmware;reads" (',' with --protocol 1)
//   GET DATE -> yyyyMMdd   GET TIME -> HH:mm:ss.fff   SET DATE yyyyMMdd / SET TIME HH:mm:ss -> OK (box clock)
//   anything else -> KO
// Detection port: every connected client gets, while RF is on, one line per read (CRLF-ended):
//   protocol 0: chip;HH:mm:ss.fff;antenna;box id;yyyyMMdd;rssi     protocol 1: n,chip,yyyyMMdd,HH:mm:ss.fff,box id,antenna
// The reads come from what the user gives: lines typed on stdin, the lines of --file, or POST /detections (text, one
// read a line), each "chip [antenna] [rssi]". A line given while RF is off waits until RF is switched on; it is
// timed by the box clock when it is sent.
// HTTP (--urls): GET /api/box-settings/ -> the status JSON (api_box_status). Loopback addresses only.
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

var ip = IPAddress.Loopback;
int cmdPort = 20001, rxPort = 20000, protocol = 0, antennas = 4;
string boxId = "100001", fw = "1.9.0", file = null, web = null;
bool rf = false;
for (int i = 0; i + 1 < args.Length; i++)
    switch (args[i])
    {
        case "--ip": ip = IPAddress.Parse(args[++i]); break;
        case "--cmd-port": cmdPort = int.Parse(args[++i]); break;
        case "--rx-port": rxPort = int.Parse(args[++i]); break;
        case "--box-id": boxId = args[++i]; break;
        case "--fw": fw = args[++i]; break;
        case "--protocol": protocol = int.Parse(args[++i]); break;
        case "--antennas": antennas = int.Parse(args[++i]); break;
        case "--rf": rf = args[++i] is "on" or "1" or "true"; break;
        case "--file": file = args[++i]; break;
        case "--web": web = args[++i]; break;
    }
if (!IPAddress.IsLoopback(ip)) { Console.Error.WriteLine($"timing-box: {ip} is not a loopback address."); return 2; }

// no file watching (config reload): it needs an inotify instance each, and many small servers run side by side
Environment.SetEnvironmentVariable("DOTNET_hostBuilder__reloadConfigOnChange", "false");
Environment.SetEnvironmentVariable("DOTNET_USE_POLLING_FILE_WATCHER", "true");
var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var urls = builder.Configuration["urls"];
if (string.IsNullOrEmpty(urls)) urls = $"http://{ip}:80";
if (web != null) urls += ";" + web;
builder.WebHost.UseUrls(urls);
foreach (var u in urls.Split(';', StringSplitOptions.RemoveEmptyEntries))
    if (!Uri.TryCreate(u, UriKind.Absolute, out var uri) || !(uri.Host is "localhost" || IPAddress.TryParse(uri.Host.Trim('[', ']'), out var a) && IPAddress.IsLoopback(a)))
    {
        Console.Error.WriteLine($"timing-box: {u} is not a loopback address.");
        return 2;
    }

var gate = new object();
TimeSpan clockOffset = TimeSpan.Zero;                 // box clock = now + offset (SET DATE / SET TIME)
DateTime Clock() { lock (gate) return DateTime.Now + clockOffset; }
var pending = new BlockingCollection<string>();       // reads given by the user, sent while RF is on
var rxClients = new ConcurrentDictionary<TcpClient, NetworkStream>();
int sent = 0;
char sep = protocol == 1 ? ',' : ';';

string Answer(string cmd)
{
    var c = cmd.Trim();
    var up = c.ToUpperInvariant();
    switch (up)
    {
        case "INFO": case "VERSION": return fw;
        case "BOXID": return boxId;
        case "START": lock (gate) rf = true; return "OK";
        case "STOP": lock (gate) rf = false; return "OK";
        case "STATUS": lock (gate) return string.Join(sep, rf ? "RF ON" : "RF OFF", boxId, fw, sent.ToString());
        case "GET DATE": return Clock().ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        case "GET TIME": return Clock().ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture);
    }
    if (up.StartsWith("SET DATE ") && DateTime.TryParseExact(c[9..].Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
    {
        lock (gate) { var now = DateTime.Now; clockOffset = d.Date + (now + clockOffset).TimeOfDay - now; }
        return "OK";
    }
    if (up.StartsWith("SET TIME ") && TimeSpan.TryParseExact(c[9..].Trim(), new[] { @"hh\:mm\:ss", @"hh\:mm\:ss\.fff" }, CultureInfo.InvariantCulture, out var t))
    {
        lock (gate) { var now = DateTime.Now; clockOffset = (now + clockOffset).Date + t - now; }
        return "OK";
    }
    return "KO";
}

async Task Serve(TcpClient client, bool rx)
{
    using var _ = client;
    var stream = client.GetStream();
    if (rx) rxClients[client] = stream;
    var buf = new byte[4096];
    var text = new StringBuilder();
    try
    {
        int n;
        while ((n = await stream.ReadAsync(buf)) > 0)
        {
            text.Append(Encoding.ASCII.GetString(buf, 0, n));
            string all = text.ToString();
            int nl;
            while ((nl = all.IndexOf('\n')) >= 0)
            {
                string line = all[..nl].TrimEnd('\r');
                all = all[(nl + 1)..];
                if (line.Trim() == "") continue;
                string reply = Answer(line);
                Console.WriteLine($"{DateTime.Now:HH:mm:ss} {(rx ? "rx" : "cmd")} {line} -> {reply}");
                var bytes = Encoding.ASCII.GetBytes(reply + "\r\n");
                lock (stream) stream.Write(bytes);
            }
            text.Clear().Append(all);
        }
    }
    catch (Exception) { }
    finally { rxClients.TryRemove(client, out NetworkStream _); }
}

// binds at once (a port in use ends the program with the error), then accepts in the background
void Listen(int port, bool rx)
{
    var l = new TcpListener(ip, port);
    l.Start();
    Console.WriteLine($"timing-box: {(rx ? "detection" : "command")} port {ip}:{port}");
    _ = Task.Run(async () => { while (true) _ = Serve(await l.AcceptTcpClientAsync(), rx); });
}

// the reads: sent to every client of the detection port while RF is on
_ = Task.Run(() =>
{
    foreach (var read in pending.GetConsumingEnumerable())
    {
        while (!Volatile.Read(ref rf)) Thread.Sleep(50);
        var p = read.Split(new[] { ' ', '\t', ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
        string chip = p[0], ant = p.Length > 1 ? p[1] : "1", rssi = p.Length > 2 ? p[2] : "-60";
        var now = Clock();
        int seq = Interlocked.Increment(ref sent);
        string line = protocol == 1
            ? string.Join(',', seq, chip, now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture), boxId, ant)
            : string.Join(';', chip, now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture), ant, boxId, now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), rssi);
        var bytes = Encoding.ASCII.GetBytes(line + "\r\n");
        foreach (var (c, s) in rxClients)
            try { lock (s) s.Write(bytes); } catch { rxClients.TryRemove(c, out NetworkStream _); }
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} read {line} -> {rxClients.Count} client(s)");
        Thread.Sleep(20);
    }
});
void Give(string line) { if (!string.IsNullOrWhiteSpace(line) && !line.TrimStart().StartsWith('#')) pending.Add(line.Trim()); }
if (file != null) foreach (var line in File.ReadAllLines(file)) Give(line);
_ = Task.Run(() => { string line; while ((line = Console.In.ReadLine()) != null) Give(line); });

Listen(cmdPort, rxPort == cmdPort);
if (rxPort != cmdPort) Listen(rxPort, true);

var app = builder.Build();
app.MapGet("/api/box-settings/", () =>
{
    lock (gate)
        return Results.Json(new
        {
            box_id = boxId, fw_version = fw, reader_status = rf, read_window_value = 0,
            gps_status = "0", gps_lat = "", gps_lon = "", gps_alt = "", n_antennas = antennas.ToString(),
        });
});
app.MapPost("/detections", async (HttpRequest r) =>
{
    string body = await new StreamReader(r.Body).ReadToEndAsync();
    int n = 0;
    foreach (var line in body.Split('\n')) if (!string.IsNullOrWhiteSpace(line)) { Give(line); n++; }
    return Results.Json(new { queued = n });
});
app.Run();
return 0;
