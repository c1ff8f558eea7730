// Stand-in for the timing cloud (the address of the setting cloud_api_endpoint; callers: src/CyleRel/classes/
// RalmeTecCloudRestApi.cs and websocket_listener.cs, with the JSON shapes of CloudSerializers.cs).
// Usage: dotnet run -- [--urls http://127.0.0.1:5090] [--user name:password[:team]]... [--data file.json]
//   users also from CLOUD_USERS="a:pw;b:pw2:Team B"; with none given, demo:demo signs in.
//   --data: {"devices":[DeviceSerializer + optional "online":false],"athletes":{"fidal":[FidalAtletaSerializer],
//            "runcard":[...]},"detections":[{"box_id","epc","antenna","rssi","datetime_tag"}]} read at start.
// Setup while running (no token needed): POST /setup/devices, /setup/athletes?db=fidal|runcard (one object or a list),
//   POST /setup/detections (one or a list of {box_id, epc, antenna, rssi, datetime_tag?, label_box?}), or type on
//   stdin "box_id epc [antenna] [rssi]": each detection is stored and pushed at once to the websockets of its box.
// Read back (no token needed): GET api/live-monitor/routes/|categories/|results/?id_gara=, GET /setup/state.
// Every api/ call but login needs the sign-in token (Bearer), else 401. Listens on loopback only.
using System.Collections.Concurrent;
using System.Globalization;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

string dataFile = null;
var users = new Dictionary<string, (string pw, string team)>(StringComparer.OrdinalIgnoreCase);
void AddUser(string s)
{
    var p = s.Split(':');
    if (p.Length >= 2 && p[0].Trim() != "") users[p[0].Trim()] = (p[1], p.Length > 2 ? p[2] : p[0].Trim());
}
for (int i = 0; i + 1 < args.Length; i++)
    switch (args[i])
    {
        case "--user": AddUser(args[++i]); break;
        case "--data": dataFile = args[++i]; break;
    }
foreach (var u in (Environment.GetEnvironmentVariable("CLOUD_USERS") ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries)) AddUser(u);
if (users.Count == 0) users["demo"] = ("demo", "Demo team");

// no file watching (config reload): it needs an inotify instance each, and many small servers run side by side
Environment.SetEnvironmentVariable("DOTNET_hostBuilder__reloadConfigOnChange", "false");
Environment.SetEnvironmentVariable("DOTNET_USE_POLLING_FILE_WATCHER", "true");
var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var urls = builder.Configuration["urls"];
if (string.IsNullOrEmpty(urls)) builder.WebHost.UseUrls(urls = "http://127.0.0.1:5090");
foreach (var u in urls.Split(';', StringSplitOptions.RemoveEmptyEntries))
    if (!Uri.TryCreate(u.Replace("*", "x").Replace("+", "x"), UriKind.Absolute, out var uri) || !(uri.Host is "127.0.0.1" or "localhost" or "[::1]"))
    {
        Console.Error.WriteLine($"cloud: {u} is not a loopback address; only 127.0.0.1/localhost are served.");
        return 2;
    }

var gate = new object();
var tokens = new Dictionary<string, string>();                       // token -> user
var devices = new List<JsonObject>();                                 // DeviceSerializer (+ online, reader_status)
var athletes = new Dictionary<string, List<JsonObject>>(StringComparer.OrdinalIgnoreCase);
var detections = new List<JsonObject>();                              // ChipDetectionsSerializer + box_id
var routes = new Dictionary<int, JsonNode>();                         // id_gara -> LiveMonitorRouteSerializer
var categories = new Dictionary<int, JsonNode>();                     // id_gara -> LiveMonitorCategoriesSerializer
var results = new List<JsonObject>();                                 // LiveMonitorResultsSerializer, one per (id_gara, id_local)
var sockets = new ConcurrentDictionary<WebSocket, (string box, SemaphoreSlim send)>();

IEnumerable<JsonObject> Many(JsonNode n) => n is JsonArray a ? a.OfType<JsonObject>() : n is JsonObject o ? new[] { o } : Array.Empty<JsonObject>();
string Str(JsonNode n, string k) => n?[k]?.ToString();
int Int(JsonNode n, string k) => int.TryParse(Str(n, k), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : 0;
bool Flag(JsonNode n, string k, bool def) => n?[k] is JsonValue v ? (v.TryGetValue<bool>(out var b) ? b : !(v.ToString() is "0" or "false")) : def;

void AddDevice(JsonObject d)
{
    string id = Str(d, "box_id");
    if (string.IsNullOrEmpty(id)) return;
    devices.RemoveAll(x => Str(x, "box_id") == id);
    var dev = new JsonObject
    {
        ["id"] = d["id"] != null ? Int(d, "id") : devices.Count + 1,
        ["box_id"] = id,
        ["fw_version"] = Str(d, "fw_version") ?? "3.0.0",
        ["n_antennas"] = d["n_antennas"] != null ? Int(d, "n_antennas") : 4,
        ["box_label"] = Str(d, "box_label") ?? id,
        ["type"] = Str(d, "type") ?? "box",
        ["online"] = Flag(d, "online", true),
        ["reader_status"] = Flag(d, "reader_status", false),
    };
    devices.Add(dev);
}
void AddAthlete(string db, JsonObject a)
{
    if (!athletes.TryGetValue(db, out var l)) athletes[db] = l = new List<JsonObject>();
    l.Add((JsonObject)a.DeepClone());
}
JsonObject AddDetection(JsonObject d)
{
    string box = Str(d, "box_id") ?? Str(d, "label_box");
    if (string.IsNullOrEmpty(box) || string.IsNullOrEmpty(Str(d, "epc"))) return null;
    var det = new JsonObject
    {
        ["epc"] = Str(d, "epc"),
        ["antenna"] = Str(d, "antenna") ?? "1",
        ["label_box"] = Str(d, "label_box") ?? box,
        ["datetime_tag"] = Str(d, "datetime_tag") ?? DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.ffffff", CultureInfo.InvariantCulture),
        ["rssi"] = Str(d, "rssi") ?? "-60",
    };
    lock (gate) detections.Add(new JsonObject { ["box_id"] = box, ["detection"] = det.DeepClone() });
    string text = det.ToJsonString();
    foreach (var (ws, (b, send)) in sockets)
        if (b == box) _ = Push(ws, send, text);
    Console.WriteLine($"{DateTime.Now:HH:mm:ss} detection {box} {Str(det, "epc")}");
    return det;
}
async Task Push(WebSocket ws, SemaphoreSlim send, string text)
{
    await send.WaitAsync();
    try { if (ws.State == WebSocketState.Open) await ws.SendAsync(Encoding.UTF8.GetBytes(text), WebSocketMessageType.Text, true, CancellationToken.None); }
    catch { }
    finally { send.Release(); }
}

if (dataFile != null && File.Exists(dataFile))
{
    var data = JsonNode.Parse(File.ReadAllText(dataFile));
    lock (gate)
    {
        foreach (var d in Many(data?["devices"])) AddDevice(d);
        if (data?["athletes"] is JsonObject ath)
            foreach (var kv in ath)
                foreach (var a in Many(kv.Value)) AddAthlete(kv.Key, a);
    }
    foreach (var d in Many(data?["detections"])) AddDetection(d);
}

var app = builder.Build();
app.UseWebSockets();
app.Use(async (ctx, next) =>
{
    await next();
    Console.WriteLine($"{DateTime.Now:HH:mm:ss} {ctx.Request.Method} {ctx.Request.Path}{ctx.Request.QueryString} -> {ctx.Response.StatusCode}");
});

string User(HttpRequest r)
{
    string h = r.Headers.Authorization.ToString();
    string t = h.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? h[7..].Trim() : r.Query["token"].ToString();
    lock (gate) return tokens.GetValueOrDefault(t ?? "");
}
async Task<JsonNode> Body(HttpRequest r)
{
    string text = await new StreamReader(r.Body, Encoding.UTF8).ReadToEndAsync();
    try { return string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text); } catch (JsonException) { return null; }
}
IResult Unauth() => Results.Json(new { detail = "Invalid token." }, statusCode: 401);
IResult Bad(string m) => Results.Json(new { detail = m }, statusCode: 400);
JsonObject Status(JsonObject d)
{
    string id = Str(d, "box_id");
    string today = DateTime.Now.ToString("yyyy-MM-dd");
    return new JsonObject
    {
        ["box_id"] = id, ["is_online"] = Flag(d, "online", true), ["fw_version"] = Str(d, "fw_version"),
        ["reader_status"] = Flag(d, "reader_status", false), ["read_window_value"] = 0, ["battery_level"] = 100,
        ["enable_gps"] = "0", ["gps_status"] = "0", ["gps_lat"] = "", ["gps_lon"] = "", ["gps_alt"] = "",
        ["n_chip_daily"] = detections.Count(x => Str(x, "box_id") == id && (Str(x["detection"], "datetime_tag") ?? "").StartsWith(today)),
        ["antennas"] = Str(d, "n_antennas"),
    };
}

// ---------- sign-in ----------
app.MapPost("/api/login/", async (HttpRequest r) =>
{
    var b = await Body(r);
    string name = Str(b, "username") ?? "", pw = Str(b, "password") ?? "";
    if (!users.TryGetValue(name.Trim(), out var u) || u.pw != pw) return Results.Json(new { detail = "Invalid credentials." }, statusCode: 401);
    string token = Guid.NewGuid().ToString("N");
    lock (gate) tokens[token] = name.Trim();
    return Results.Json(new { token, team = u.team, official_timer = false });
});

// ---------- devices ----------
app.MapGet("/api/box-list/", (HttpRequest r) =>
{
    if (User(r) == null) return Unauth();
    lock (gate)
    {
        var list = new JsonArray(devices.Select(d => (JsonNode)new JsonObject
        {
            ["id"] = Int(d, "id"), ["box_id"] = Str(d, "box_id"), ["fw_version"] = Str(d, "fw_version"),
            ["n_antennas"] = Int(d, "n_antennas"), ["box_label"] = Str(d, "box_label"), ["type"] = Str(d, "type"),
        }).ToArray());
        return Results.Json(new { box_list = list.ToJsonString() });
    }
});
app.MapPost("/api/box-status-list/", async (HttpRequest r) =>
{
    if (User(r) == null) return Unauth();
    var ids = (await Body(r))?["box_ids"] as JsonArray;
    if (ids == null) return Bad("box_ids is required.");
    var want = ids.Select(x => x?.ToString()).ToHashSet();
    lock (gate) return Results.Json(new JsonArray(devices.Where(d => want.Contains(Str(d, "box_id"))).Select(d => (JsonNode)Status(d)).ToArray()));
});
app.MapPost("/api/box-set-status/", async (HttpRequest r) =>
{
    if (User(r) == null) return Unauth();
    var b = await Body(r);
    lock (gate)
    {
        var d = devices.FirstOrDefault(x => Str(x, "box_id") == Str(b, "box_id"));
        if (d == null) return Results.Json(new { detail = "Unknown box." }, statusCode: 404);
        if (!Flag(d, "online", true)) return Results.Json(new { detail = "Box offline." }, statusCode: 409);
        d["reader_status"] = Flag(b, "reader_status", false);
        return Results.Json(new { box_id = Str(d, "box_id"), reader_status = Flag(d, "reader_status", false) });
    }
});
app.MapGet("/api/box-detections/", (HttpRequest r) =>
{
    if (User(r) == null) return Unauth();
    string box = r.Query["box_id"];
    DateTime? Parse(string s) => DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out var t) ? t : null;
    var from = Parse(r.Query["date_from"]); var to = Parse(r.Query["date_to"]);
    lock (gate)
        return Results.Json(new JsonArray(detections.Where(x => Str(x, "box_id") == box).Select(x => x["detection"])
            .Where(d => Parse(Str(d, "datetime_tag")) is DateTime t && (from == null || t >= from) && (to == null || t <= to))
            .Select(d => d.DeepClone()).ToArray()));
});

// websocket: one ChipDetectionsSerializer JSON per text message, for the detections of the box that arrive from now on
app.Map("/ws/box/{box_id}/", async (HttpContext ctx, string box_id) =>
{
    if (!ctx.WebSockets.IsWebSocketRequest) { ctx.Response.StatusCode = 400; return; }
    if (User(ctx.Request) == null) { ctx.Response.StatusCode = 401; return; }
    using var ws = await ctx.WebSockets.AcceptWebSocketAsync();
    sockets[ws] = (box_id, new SemaphoreSlim(1, 1));
    var buf = new byte[1024];
    try
    {
        while (ws.State == WebSocketState.Open)
        {
            var res = await ws.ReceiveAsync(buf, CancellationToken.None);
            if (res.MessageType == WebSocketMessageType.Close)
            {
                await ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "bye", CancellationToken.None);
                break;
            }
        }
    }
    catch { }
    finally { sockets.TryRemove(ws, out _); }
});

// ---------- live monitor ----------
app.MapPost("/api/live-monitor/routes/", async (HttpRequest r) =>
{
    if (User(r) == null) return Unauth();
    var b = await Body(r);
    if (b?["id_gara"] == null) return Bad("id_gara is required.");
    lock (gate) routes[Int(b, "id_gara")] = b;
    return Results.Json(b, statusCode: 201);
});
app.MapPost("/api/live-monitor/categories/", async (HttpRequest r) =>
{
    if (User(r) == null) return Unauth();
    var b = await Body(r);
    if (b?["id_gara"] == null) return Bad("id_gara is required.");
    lock (gate) categories[Int(b, "id_gara")] = b;
    return Results.Json(b, statusCode: 201);
});
app.MapPost("/api/live-monitor/results/", async (HttpRequest r) =>
{
    if (User(r) == null) return Unauth();
    var list = Many(await Body(r)).ToList();
    if (list.Count == 0 || list.Any(x => x["id_gara"] == null)) return Bad("id_gara is required.");
    lock (gate)
        foreach (var x in list)
        {
            results.RemoveAll(o => Int(o, "id_gara") == Int(x, "id_gara") && Int(o, "id_local") == Int(x, "id_local"));
            results.Add(x);
        }
    return Results.Json(list.Count == 1 ? list[0] : new JsonArray(list.ToArray()), statusCode: 201);
});
app.MapPost("/api/live-monitor/results/delete/", async (HttpRequest r) =>
{
    if (User(r) == null) return Unauth();
    var b = await Body(r);
    if (b?["id_gara"] == null) return Bad("id_gara is required.");
    int n;
    lock (gate) n = results.RemoveAll(o => Int(o, "id_gara") == Int(b, "id_gara"));
    return Results.Json(new { deleted = n });
});
int? Gara(HttpRequest r) => int.TryParse(r.Query["id_gara"], out var g) ? g : null;
app.MapGet("/api/live-monitor/routes/", (HttpRequest r) => { lock (gate) return Results.Json(new JsonArray(routes.Where(k => Gara(r) is not int g || k.Key == g).Select(k => k.Value.DeepClone()).ToArray())); });
app.MapGet("/api/live-monitor/categories/", (HttpRequest r) => { lock (gate) return Results.Json(new JsonArray(categories.Where(k => Gara(r) is not int g || k.Key == g).Select(k => k.Value.DeepClone()).ToArray())); });
app.MapGet("/api/live-monitor/results/", (HttpRequest r) => { lock (gate) return Results.Json(new JsonArray(results.Where(o => Gara(r) is not int g || Int(o, "id_gara") == g).Select(o => o.DeepClone()).ToArray())); });

// ---------- FIDAL / RUNCARD search ----------
app.MapPost("/api/athlete-search/", async (HttpRequest r) =>
{
    if (User(r) == null) return Unauth();
    var b = await Body(r);
    string db = Str(b, "db") ?? "fidal", nome = (Str(b, "nome") ?? "").Trim(), cognome = (Str(b, "cognome") ?? "").Trim();
    if (string.IsNullOrEmpty(Str(b, "username")) || string.IsNullOrEmpty(Str(b, "password")))
        return Results.Json(new { success = false, count = 0, data = Array.Empty<object>(), message = "FIDAL credentials are required." });
    if (nome == "" && cognome == "") return Results.Json(new { success = false, count = 0, data = Array.Empty<object>(), message = "nome or cognome is required." });
    bool Has(JsonNode a, string k, string v) => v == "" || (Str(a, k) ?? "").Contains(v, StringComparison.OrdinalIgnoreCase);
    lock (gate)
    {
        var found = athletes.GetValueOrDefault(db, new List<JsonObject>()).Where(a => Has(a, "nome", nome) && Has(a, "cognome", cognome))
            .Select(a => a.DeepClone()).ToArray();
        return Results.Json(new JsonObject { ["success"] = true, ["count"] = found.Length, ["data"] = new JsonArray(found) });
    }
});

// ---------- setup (tests, demos) ----------
app.MapPost("/setup/devices", async (HttpRequest r) => { var b = await Body(r); lock (gate) foreach (var d in Many(b)) AddDevice(d); return Results.Ok(); });
app.MapPost("/setup/athletes", async (HttpRequest r) =>
{
    var b = await Body(r);
    string db = r.Query["db"].ToString() is { Length: > 0 } q ? q : "fidal";
    lock (gate) foreach (var a in Many(b)) AddAthlete(db, a);
    return Results.Ok();
});
app.MapPost("/setup/detections", async (HttpRequest r) =>
{
    var made = Many(await Body(r)).Select(AddDetection).Where(d => d != null).ToArray();
    return made.Length == 0 ? Bad("box_id and epc are required.") : Results.Json(new JsonArray(made.Select(d => d.DeepClone()).ToArray()));
});
app.MapGet("/setup/state", () =>
{
    lock (gate)
        return Results.Json(new JsonObject
        {
            ["devices"] = new JsonArray(devices.Select(d => d.DeepClone()).ToArray()),
            ["detections"] = detections.Count,
            ["websockets"] = new JsonArray(sockets.Values.Select(v => (JsonNode)v.box).ToArray()),
        });
});

// stdin: "box_id epc [antenna] [rssi]"
_ = Task.Run(() =>
{
    string line;
    while ((line = Console.In.ReadLine()) != null)
    {
        var p = line.Split(new[] { ' ', '\t', ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (p.Length < 2) { if (p.Length > 0) Console.Error.WriteLine("cloud: type \"box_id epc [antenna] [rssi]\""); continue; }
        AddDetection(new JsonObject { ["box_id"] = p[0], ["epc"] = p[1], ["antenna"] = p.Length > 2 ? p[2] : null, ["rssi"] = p.Length > 3 ? p[3] : null });
    }
});

Console.WriteLine($"cloud: listening on {urls}");
app.Run();
return 0;
