// Stand-in for the live portal (the address of the setting live_api_endpoint; callers: src/LiveRALMETEC/LiveVelmetra.cs),
// for the gender guess service (setting genderize_api_endpoint, caller globals.GetGender) and for the start-up update
// file (setting update_check_url, caller main.CheckForUpdate through AutoUpdater).
// Usage: dotnet run -- [--urls http://127.0.0.1:5080] [--user email:password]... [--store file.json] [--app-version 1.0.0.0]
//   users also from LIVE_PORTAL_USERS="a@x:pw;b@y:pw2"; with none given, demo@example.com:demo signs in.
//   --store: the data is read from that file at start (when it exists) and written back after every change.
// Sign-in gives a token; every ralmetec-client call but login needs it (else 401 {"message"}). The licence-key call
// always refuses (403): no key is ever made, the program stays in demo mode. Listens on loopback only.
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

// Answers HTTP calls shaped like those of the live portal, of genderize.io and of the AutoUpdater
// version file, on loopback only, for accounts given on the command line or in LIVE_PORTAL_USERS.
// The ralmetec-client handlers find the account from the bearer token with Account and gather
// parameters from the query, a form or a JSON body with Read. They then read or change races,
// routes, subscriptions and results in store.Data while holding store.Lock, reaching a race only
// through Race, which hides races owned by other accounts. The browser pages under /it/ look races
// up by id with no account at all.
string storeFile = null, appVersion = "1.0.0.0";
var users = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
void AddUser(string s) { int c = s.IndexOf(':'); if (c > 0) users[s[..c].Trim()] = s[(c + 1)..]; }
for (int i = 0; i + 1 < args.Length; i++)
    switch (args[i])
    {
        case "--user": AddUser(args[++i]); break;
        case "--store": storeFile = args[++i]; break;
        case "--app-version": appVersion = args[++i]; break;
    }
foreach (var u in (Environment.GetEnvironmentVariable("LIVE_PORTAL_USERS") ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries)) AddUser(u);
if (users.Count == 0) users["demo@example.com"] = "demo";

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var urls = builder.Configuration["urls"];
if (string.IsNullOrEmpty(urls)) builder.WebHost.UseUrls(urls = "http://127.0.0.1:5080");
foreach (var u in urls.Split(';', StringSplitOptions.RemoveEmptyEntries))
    if (!Uri.TryCreate(u.Replace("*", "x").Replace("+", "x"), UriKind.Absolute, out var uri) || !(uri.Host is "127.0.0.1" or "localhost" or "[::1]"))
    {
        Console.Error.WriteLine($"live-portal: {u} is not a loopback address; only 127.0.0.1/localhost are served.");
        return 2;
    }

var store = new Store(storeFile);
var app = builder.Build();
var opts = new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
var readOpts = new JsonSerializerOptions { NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString };

app.Use(async (ctx, next) =>
{
    await next();
    Console.WriteLine($"{DateTime.Now:HH:mm:ss} {ctx.Request.Method} {ctx.Request.Path}{ctx.Request.QueryString} -> {ctx.Response.StatusCode}");
});

// ---------- helpers ----------
IResult Json(object o, int status = 200) => Results.Json(o, opts, statusCode: status);
IResult Err(int status, string message, string errors = null) =>
    Json(errors == null ? new { message } : new { message, errors }, status);
IResult Invalid(string errors) => Err(422, "The given data was invalid.", errors);
IResult Unauth() => Err(401, "Unauthenticated.");
string Base(HttpRequest r) => $"{r.Scheme}://{r.Host}{r.PathBase}/";

string Account(HttpRequest r)
{
    string h = r.Headers.Authorization.ToString();
    if (!h.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return null;
    lock (store.Lock) return store.Data.tokens.GetValueOrDefault(h[7..].Trim());
}

// Parameters from the query, a form (urlencoded or multipart) and the top level of a JSON body; the JSON body itself.
async Task<(Dictionary<string, string> p, JsonNode body, IFormFileCollection files)> Read(HttpRequest r)
{
    var p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    foreach (var q in r.Query) p[q.Key] = q.Value.ToString();
    JsonNode body = null;
    IFormFileCollection files = null;
    if (r.HasFormContentType)
    {
        var f = await r.ReadFormAsync();
        foreach (var kv in f) p[kv.Key] = kv.Value.ToString();
        files = f.Files;
    }
    else
    {
        string text = await new StreamReader(r.Body, Encoding.UTF8).ReadToEndAsync();
        try
        {
            body = string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);
            // a JSON text sent as a JSON string: read what it holds
            if (body is JsonValue v && v.TryGetValue<string>(out var inner)) body = JsonNode.Parse(inner);
        }
        catch (JsonException) { }
        if (body is JsonObject o)
            foreach (var kv in o)
                if (kv.Value is JsonValue) p[kv.Key] = kv.Value.ToString();
    }
    return (p, body, files);
}

int Int(Dictionary<string, string> p, string k) =>
    double.TryParse(p.GetValueOrDefault(k), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? (int)d : 0;
int IntOf(string s) => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? (int)d : 0;
int NodeInt(JsonNode n) => n == null ? 0 : IntOf(n.ToString());

// A race the account may see (one set up in the store file with no owner is everybody's).
RaceRec Race(int id, string account) => store.Data.races.FirstOrDefault(r => r.id_race == id && (r.owner == null || string.Equals(r.owner, account, StringComparison.OrdinalIgnoreCase)));

string EditLink(HttpRequest r, int id) => Base(r) + $"it/race-manager/gara/edit/{id}";
string PublicLink(HttpRequest r, int id) => Base(r) + $"it/gara/{id}";
string ResultsLink(HttpRequest r, int id) => Base(r) + $"it/risultati/{id}";

object RaceJson(HttpRequest req, RaceRec r) => new
{
    r.id_race, r.race_title, race_date = r.race_date.ToString("yyyy-MM-ddTHH:mm:ss"), r.race_discipline_id,
    r.race_gmaps_address, r.race_organizer_name,
    race_manager_edit_link = EditLink(req, r.id_race), race_public_link = PublicLink(req, r.id_race),
    r.routes, r.subscription_taxes, r.categories,
};

// Race fields of create/update: title, date (yyyy/MM/dd or yyyy-MM-dd), time HH:mm, discipline.
string RaceFields(Dictionary<string, string> p, RaceRec r)
{
    var errors = new List<string>();
    string title = p.GetValueOrDefault("race_title")?.Trim();
    if (string.IsNullOrEmpty(title)) errors.Add("race_title: the race title is required.");
    if (!DateTime.TryParseExact(p.GetValueOrDefault("race_date")?.Trim(), new[] { "yyyy/MM/dd", "yyyy-MM-dd", "dd/MM/yyyy" },
            CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
        errors.Add("race_date: a date yyyy/MM/dd is required.");
    string t = p.GetValueOrDefault("race_time")?.Trim();
    TimeSpan time = TimeSpan.Zero;
    if (!string.IsNullOrEmpty(t) && !TimeSpan.TryParseExact(t, new[] { @"hh\:mm", @"hh\:mm\:ss", @"h\:mm" }, CultureInfo.InvariantCulture, out time))
        errors.Add("race_time: a time HH:mm is expected.");
    int disc = Int(p, "race_discipline_id");
    if (disc <= 0) errors.Add("race_discipline_id: a discipline is required.");
    if (errors.Count > 0) return string.Join(" ", errors);
    r.race_title = title; r.race_date = date + time; r.race_discipline_id = disc;
    return null;
}

// Routes synchronisation: each route is matched by its live route id (route_wave_id) or by its wave, else added.
List<RouteRec> SyncRoutes(RaceRec race, IEnumerable<(int wave, string length, string rounds, string name)> routes)
{
    foreach (var (wave, length, rounds, name) in routes)
    {
        var rt = race.routes.FirstOrDefault(x => x.id_race_route == wave) ?? race.routes.FirstOrDefault(x => x.race_route_wave_id == wave);
        if (rt == null) race.routes.Add(rt = new RouteRec { id_race_route = store.NewId(), id_race = race.id_race });
        rt.race_route_wave_id = wave;
        rt.race_route_lap_length = IntOf(length);
        rt.race_route_laps_number = IntOf(rounds);
        rt.race_route_description = name ?? "";
    }
    return race.routes;
}

string Html(string title, string body) =>
    $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{WebUtility.HtmlEncode(title)}</title></head><body><h1>{WebUtility.HtmlEncode(title)}</h1>{body}</body></html>";
string Table(IEnumerable<string> heads, IEnumerable<IEnumerable<string>> rows) =>
    "<table border=\"1\"><tr>" + string.Concat(heads.Select(h => $"<th>{WebUtility.HtmlEncode(h)}</th>")) + "</tr>" +
    string.Concat(rows.Select(r => "<tr>" + string.Concat(r.Select(c => $"<td>{WebUtility.HtmlEncode(c)}</td>")) + "</tr>")) + "</table>";

const string C = "/api/{lang}/v1/ralmetec-client/";
const string C2 = "/api/{lang}/v2/ralmetec-client/";

// ---------- sign-in and licence ----------
app.MapPost(C + "login", async (HttpRequest req) =>
{
    var (p, _, _) = await Read(req);
    string email = p.GetValueOrDefault("email")?.Trim(), password = p.GetValueOrDefault("password");
    if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password)) return Invalid("email, password: both are required.");
    if (!users.TryGetValue(email, out var pw) || pw != password) return Err(401, "These credentials do not match our records.");
    string token = Convert.ToHexString(System.Security.Cryptography.RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
    lock (store.Lock) { store.Data.tokens[token] = email; store.Save(); }
    string local = email.Split('@')[0];
    return Json(new
    {
        id_user = (users.Keys.ToList().FindIndex(k => string.Equals(k, email, StringComparison.OrdinalIgnoreCase)) + 1).ToString(),
        name = local, surname = "", gender = "", birth_date = "", email = email.ToLowerInvariant(), user_type = "race_manager",
        nationality = "IT", fiscal_code = "", address = "", city = "", country = "", state = "", postal_code = "", nation = "",
        phone_number = "", active = "1", confirm_token = "", api_access_token = token,
        created_at = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"), updated_at = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
        business_name = "",
    });
});

app.MapPost(C + "license-key", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (_, body, _) = await Read(req);
    lock (store.Lock)
    {
        store.Data.licence_requests.Add(new JsonObject { ["account"] = account, ["hw_ids"] = body?["hw_ids"]?.DeepClone(), ["at"] = DateTime.Now.ToString("s") });
        store.Save();
    }
    return Err(403, "No licence is available for this account: the program stays in demo mode.");
});

// Licence request by mail (php_race_manager_request): recorded (subject and sender only), never answered with a key.
app.MapPost(C + "notify-new-race-manager-request", async (HttpRequest req) =>
{
    var (p, _, _) = await Read(req);
    if (string.IsNullOrEmpty(p.GetValueOrDefault("to_response"))) return Invalid("to_response: an e-mail address is required.");
    lock (store.Lock)
    {
        store.Data.licence_requests.Add(new JsonObject { ["to_response"] = p["to_response"], ["msgsubject"] = p.GetValueOrDefault("msgsubject"), ["at"] = DateTime.Now.ToString("s") });
        store.Save();
    }
    return Json(new { message = "Request received." });
});

// ---------- races and routes ----------
app.MapPost(C2 + "race/create", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, _, _) = await Read(req);
    var race = new RaceRec { owner = account };
    var errors = RaceFields(p, race);
    if (errors != null) return Invalid(errors);
    lock (store.Lock) { race.id_race = store.NewId(); store.Data.races.Add(race); store.Save(); }
    return Json(new { new_race_id = race.id_race, new_race_edit_url = EditLink(req, race.id_race), new_race_public_link = PublicLink(req, race.id_race) });
});

app.MapPost(C2 + "race/update", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, _, _) = await Read(req);
    lock (store.Lock)
    {
        var race = Race(Int(p, "id_race"), account);
        if (race == null) return Err(404, $"Race {p.GetValueOrDefault("id_race")} not found for this account.");
        var errors = RaceFields(p, race);
        if (errors != null) return Invalid(errors);
        store.Save();
        return Json(new { message = "Race updated.", id_race = race.id_race });
    }
});

app.MapGet(C2 + "search-races", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, _, _) = await Read(req);
    DateTime? from = DateTime.TryParse(p.GetValueOrDefault("date_range_start"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var f) ? f.Date : null;
    DateTime? to = DateTime.TryParse(p.GetValueOrDefault("date_range_end"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var t) ? t.Date : null;
    string title = p.GetValueOrDefault("race_title_to_search")?.Trim() ?? "";
    lock (store.Lock)
    {
        var found = store.Data.races.Where(r => Race(r.id_race, account) != null
                && (from == null || r.race_date.Date >= from) && (to == null || r.race_date.Date <= to)
                && r.race_title.Contains(title, StringComparison.OrdinalIgnoreCase))
            .OrderByDescending(r => r.race_date).Select(r => RaceJson(req, r)).ToList();
        return Json(new { races_found = found });
    }
});

IResult RouteFields(Dictionary<string, string> p, RouteRec rt)
{
    int len = Int(p, "race_route_lap_length"), laps = Int(p, "race_route_laps_number");
    if (len < 0 || laps < 0) return Invalid("race_route_lap_length, race_route_laps_number: must not be negative.");
    rt.race_route_lap_length = len; rt.race_route_laps_number = laps;
    rt.race_route_description = p.GetValueOrDefault("race_route_description") ?? "";
    return null;
}

app.MapPost(C2 + "race-route/create", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, _, _) = await Read(req);
    lock (store.Lock)
    {
        var race = Race(Int(p, "id_race"), account);
        if (race == null) return Invalid($"id_race: the selected race ({p.GetValueOrDefault("id_race")}) does not exist.");
        var rt = new RouteRec { id_race = race.id_race };
        if (RouteFields(p, rt) is IResult bad) return bad;
        rt.id_race_route = store.NewId();
        race.routes.Add(rt);
        store.Save();
        return Json(new { message = "Race route created.", new_race_route_id = rt.id_race_route });
    }
});

app.MapPost(C2 + "race-route/update", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, _, _) = await Read(req);
    lock (store.Lock)
    {
        var race = Race(Int(p, "id_race"), account);
        if (race == null) return Invalid($"id_race: the selected race ({p.GetValueOrDefault("id_race")}) does not exist.");
        var rt = race.routes.FirstOrDefault(x => x.id_race_route == Int(p, "id_race_route"));
        if (rt == null) return Invalid($"id_race_route: route {p.GetValueOrDefault("id_race_route")} does not belong to race {race.id_race}.");
        if (RouteFields(p, rt) is IResult bad) return bad;
        store.Save();
        return Json(new { message = "Race route updated.", id_race_route = rt.id_race_route });
    }
});

app.MapPost(C2 + "race-routes/synchronize", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, body, _) = await Read(req);
    var routes = (body?["routes"] as JsonArray)?.OfType<JsonObject>().ToList() ?? new();
    lock (store.Lock)
    {
        var race = Race(Int(p, "id_race"), account);
        if (race == null) return Invalid($"id_race: the selected race ({p.GetValueOrDefault("id_race")}) does not exist.");
        if (routes.Count == 0) return Invalid("routes: at least one route is required.");
        SyncRoutes(race, routes.Select(r => (NodeInt(r["route_wave_id"]), r["route_length"]?.ToString(), r["route_rounds_number"]?.ToString(), r["route_name"]?.ToString())));
        store.Save();
        return Json(new { message = "Race routes synchronized.", routes = race.routes });
    }
});

app.MapPost(C2 + "split-times/synchronize", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, body, _) = await Read(req);
    lock (store.Lock)
    {
        var race = Race(Int(p, "id_race"), account);
        if (race == null) return Invalid($"id_race: the selected race ({p.GetValueOrDefault("id_race")}) does not exist.");
        race.intertempi = (body?["intertempi"] as JsonArray)?.OfType<JsonObject>().Select(o => (JsonObject)o.DeepClone()).ToList() ?? new();
        store.Save();
        return Json(new { message = "Split times synchronized.", split_times = race.intertempi.Count });
    }
});

// v1 calls of LiveVelmetra (download_list_races, sync_routes, upload_results_api): the same data, older shapes.
app.MapPost(C + "user-active-races", (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    lock (store.Lock)
        return Json(new
        {
            active_races_json = store.Data.races.Where(r => Race(r.id_race, account) != null && r.race_date.Date >= DateTime.Today).Select(r => new
            {
                id_race = r.id_race.ToString(), r.race_title, race_discipline_id = r.race_discipline_id.ToString(),
                race_date = r.race_date.ToString("yyyy-MM-dd"), race_time = r.race_date.ToString("HH:mm"), race_manager_edit_link = EditLink(req, r.id_race),
                routes = r.routes.Select(x => new
                {
                    id_race_route = x.id_race_route.ToString(), id_race = x.id_race.ToString(), race_route_lap_length = x.race_route_lap_length.ToString(),
                    race_route_wave_id = x.race_route_wave_id?.ToString(), race_route_laps_number = x.race_route_laps_number.ToString(), x.race_route_description,
                }),
            }).ToList()
        });
});

async Task<IResult> V1Routes(HttpRequest req, bool results)
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, _, files) = await Read(req);
    JsonNode details = null;
    try { details = JsonNode.Parse(p.GetValueOrDefault("race_details_json") ?? ""); } catch (JsonException) { }
    var routes = (details?["race_routes"] as JsonArray)?.OfType<JsonObject>().ToList() ?? new();
    var file = files?.GetFile("race_results_file");
    lock (store.Lock)
    {
        var race = Race(NodeInt(details?["id_race"]), account);
        if (race == null) return Invalid("race_details_json.id_race: the selected race does not exist.");
        if (routes.Count == 0) return Invalid("race_details_json.race_routes: at least one route is required.");
        SyncRoutes(race, routes.Select(r => (NodeInt(r["route_wave_id"]), r["route_length"]?.ToString(), r["route_rounds_number"]?.ToString(), r["route_name"]?.ToString())));
        if (results)
        {
            if (file == null || file.Length == 0) return Invalid("race_results_file: a results file is required.");
            race.results_file = $"{file.FileName} ({file.Length} bytes)";
        }
        store.Save();
        return Json(new { message = results ? "Results published." : "Race routes synchronized.", race_results_url = ResultsLink(req, race.id_race) });
    }
}
app.MapPost(C + "race/sincronize-routes", (HttpRequest req) => V1Routes(req, false));
app.MapPost(C + "race/publish-results", (HttpRequest req) => V1Routes(req, true));

// ---------- subscriptions ----------
app.MapGet(C2 + "race-subscriptions", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, _, _) = await Read(req);
    lock (store.Lock)
    {
        var race = Race(Int(p, "id_race"), account);
        if (race == null) return Err(404, $"Race {p.GetValueOrDefault("id_race")} not found for this account.");
        return Json(new { id_race = race.id_race, subscriptions = store.Data.subscriptions.Where(s => s.id_race == race.id_race).ToList() });
    }
});

SubRec ReadSub(JsonObject o)
{
    var s = o.Deserialize<SubRec>(readOpts);
    foreach (var pr in typeof(SubRec).GetProperties().Where(x => x.PropertyType == typeof(string)))
        pr.SetValue(s, pr.GetValue(s) ?? "");
    return s;
}

string CheckSub(SubRec s, string account, int i)
{
    var race = Race(s.id_race, account);
    if (race == null) return $"subscriptions.{i}.id_race: the selected race ({s.id_race}) does not exist.";
    if (!race.routes.Any(r => r.id_race_route == s.id_race_route)) return $"subscriptions.{i}.id_race_route: route {s.id_race_route} does not belong to race {s.id_race}.";
    if (s.name.Trim() == "" && s.surname.Trim() == "") return $"subscriptions.{i}.name: a name or surname is required.";
    return null;
}

app.MapPost(C2 + "race-subscriptions/create", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (_, body, _) = await Read(req);
    List<SubRec> items;
    try { items = (body?["subscriptions"] as JsonArray)?.OfType<JsonObject>().Select(ReadSub).ToList(); }
    catch (JsonException e) { return Invalid("subscriptions: " + e.Message); }
    if (items == null || items.Count == 0) return Invalid("subscriptions: at least one subscription is required.");
    lock (store.Lock)
    {
        var errors = items.Select((s, i) => CheckSub(s, account, i)).Where(e => e != null).ToList();
        if (errors.Count > 0) return Invalid(string.Join(" ", errors));
        var created = new List<object>();
        foreach (var s in items)
        {
            // the same person (e-mail, or name, surname and birth date) keeps one user id
            var same = store.Data.subscriptions.FirstOrDefault(x => s.email != "" ? string.Equals(x.email, s.email, StringComparison.OrdinalIgnoreCase)
                : x.email == "" && string.Equals(x.name, s.name, StringComparison.OrdinalIgnoreCase) && string.Equals(x.surname, s.surname, StringComparison.OrdinalIgnoreCase) && x.birth_date == s.birth_date);
            s.id_user = same?.id_user ?? store.NewId();
            s.id_subscription = store.NewId();
            s.id_subscriptions_order = store.NewId();
            store.Data.subscriptions.Add(s);
            created.Add(new { s.id_user, s.id_subscription, s.id_subscriptions_order });
        }
        store.Save();
        return Json(new { message = $"{created.Count} subscriptions created.", new_subscriptions = created });
    }
});

app.MapPost(C2 + "race-subscriptions/update", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (_, body, _) = await Read(req);
    List<SubRec> items;
    try { items = (body?["subscriptions"] as JsonArray)?.OfType<JsonObject>().Select(ReadSub).ToList(); }
    catch (JsonException e) { return Invalid("subscriptions: " + e.Message); }
    if (items == null || items.Count == 0) return Invalid("subscriptions: at least one subscription is required.");
    lock (store.Lock)
    {
        var failed = new List<int>();
        for (int i = 0; i < items.Count; i++)
        {
            var s = items[i];
            int at = store.Data.subscriptions.FindIndex(x => x.id_subscription == s.id_subscription);
            if (at < 0 || Race(store.Data.subscriptions[at].id_race, account) == null || CheckSub(s, account, i) != null) { failed.Add(s.id_subscription); continue; }
            var old = store.Data.subscriptions[at];
            if (s.id_user == 0) s.id_user = old.id_user;
            s.id_subscriptions_order ??= old.id_subscriptions_order;
            store.Data.subscriptions[at] = s;
        }
        store.Save();
        return Json(new { message = $"{items.Count - failed.Count} of {items.Count} subscriptions updated.", subscriptions_with_errors = failed });
    }
});

app.MapPost(C2 + "race-subscriptions/delete", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, body, _) = await Read(req);
    var ids = (body?["subscriptions"] as JsonArray)?.Select(n => n is JsonObject o ? NodeInt(o["id_subscription"]) : NodeInt(n)).ToList() ?? new();
    if (p.ContainsKey("id_subscription")) ids.Add(Int(p, "id_subscription"));
    lock (store.Lock)
    {
        var failed = ids.Where(id => !store.Data.subscriptions.Any(x => x.id_subscription == id && Race(x.id_race, account) != null)).ToList();
        int n = store.Data.subscriptions.RemoveAll(x => ids.Contains(x.id_subscription) && !failed.Contains(x.id_subscription));
        store.Save();
        return Json(new { message = $"{n} subscriptions deleted.", subscriptions_with_errors = failed });
    }
});

// ---------- results ----------
app.MapPost(C2 + "race-results/save", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, body, _) = await Read(req);
    lock (store.Lock)
    {
        var race = Race(Int(p, "id_race"), account);
        if (race == null) return Invalid($"id_race: the selected race ({p.GetValueOrDefault("id_race")}) does not exist.");
        if (body?["results"] is not JsonArray rows) return Invalid("results: a list of results is required.");
        int inserted = 0;
        var failures = new List<string>();
        foreach (var (row, i) in rows.Select((r, i) => (r, i)))
        {
            if (row is not JsonObject o) { failures.Add($"results.{i}: not an object"); continue; }
            o = (JsonObject)o.DeepClone();
            // a row sent again for the same entry (id) replaces the earlier one
            string id = o["id"]?.ToString();
            int at = id == null ? -1 : race.results.FindIndex(x => x["id"]?.ToString() == id);
            if (at >= 0) race.results[at] = o; else { race.results.Add(o); inserted++; }
        }
        race.ufficiali = p.GetValueOrDefault("ufficiali");
        race.results_complete = string.Equals(p.GetValueOrDefault("last_page"), "True", StringComparison.OrdinalIgnoreCase);
        store.Save();
        return Json(new { new_results_inserted = inserted, total_successful_inserts = race.results.Count, insertion_failures = failures, results_perma_link = ResultsLink(req, race.id_race) });
    }
});

app.MapPost(C2 + "race-results/delete", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, _, _) = await Read(req);
    lock (store.Lock)
    {
        var race = Race(Int(p, "id_race"), account);
        if (race == null) return Invalid($"id_race: the selected race ({p.GetValueOrDefault("id_race")}) does not exist.");
        int n = race.results.Count;
        race.results.Clear(); race.ufficiali = null; race.results_complete = false; race.results_file = null;
        store.Save();
        return Json(new { message = "Race results deleted.", deleted_results = n });
    }
});

// Read-back of the published results (not called by the program; for checks).
app.MapGet(C2 + "race-results", async (HttpRequest req) =>
{
    var account = Account(req);
    if (account == null) return Unauth();
    var (p, _, _) = await Read(req);
    lock (store.Lock)
    {
        var race = Race(Int(p, "id_race"), account);
        if (race == null) return Err(404, $"Race {p.GetValueOrDefault("id_race")} not found for this account.");
        return Json(new { race.id_race, race.ufficiali, last_page_received = race.results_complete, race.results_file, race.results, results_perma_link = ResultsLink(req, race.id_race) });
    }
});

// ---------- pages the program opens in a browser ----------
IResult RacePage(int id)
{
    lock (store.Lock)
    {
        var r = store.Data.races.FirstOrDefault(x => x.id_race == id);
        if (r == null) return Results.Content(Html("Race not found", ""), "text/html", Encoding.UTF8, 404);
        return Results.Content(Html(r.race_title, $"<p>{r.race_date:yyyy-MM-dd HH:mm} - {WebUtility.HtmlEncode(r.race_gmaps_address)}</p>" +
            Table(new[] { "id", "route", "lap length", "laps" }, r.routes.Select(x => new[] { x.id_race_route.ToString(), x.race_route_description, x.race_route_lap_length.ToString(), x.race_route_laps_number.ToString() }))),
            "text/html", Encoding.UTF8);
    }
}
app.MapGet("/it/gara/{id:int}", (int id) => RacePage(id));
app.MapGet("/it/race-manager/gara/edit/{id:int}", (int id) => RacePage(id));
app.MapGet("/it/race-manager/gara/subscribers-list/{id:int}", (int id) =>
{
    lock (store.Lock)
        return Results.Content(Html($"Subscribers of race {id}", Table(new[] { "bib", "surname", "name", "gender", "birth date", "team", "route" },
            store.Data.subscriptions.Where(s => s.id_race == id).Select(s => new[] { s.bib, s.surname, s.name, s.gender, s.birth_date, s.team_name, s.id_race_route.ToString() }))),
            "text/html", Encoding.UTF8);
});
app.MapGet("/it/risultati/{id:int}", (int id) =>
{
    lock (store.Lock)
    {
        var r = store.Data.races.FirstOrDefault(x => x.id_race == id);
        if (r == null) return Results.Content(Html("Race not found", ""), "text/html", Encoding.UTF8, 404);
        var cols = new[] { "posizione", "pettorale", "cognome", "nome", "nome_team", "categoria", "sesso", "tempo_totale", "media", "n_giri", "distanza" };
        return Results.Content(Html($"{r.race_title} - {(r.ufficiali == "True" ? "official results" : "results")}",
            Table(cols, r.results.Select(x => cols.Select(c => x[c]?.ToString() ?? "")))), "text/html", Encoding.UTF8);
    }
});

// ---------- gender guess (genderize.io shape: count, name, gender, probability) ----------
// Rule of this stand-in, on the first word of the name: Italian endings, no list of names (see each line).
var asked = new System.Collections.Concurrent.ConcurrentDictionary<string, int>(StringComparer.OrdinalIgnoreCase);
app.MapGet("/genderize", (string name) =>
{
    string first = (name ?? "").Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? "";
    string w = new string(first.Normalize(NormalizationForm.FormD).Where(char.IsLetter).ToArray()).ToLowerInvariant();
    (string gender, double probability) = w.Length == 0 ? (null, 0.0)
        : w.EndsWith("ice") || w.EndsWith("ina") ? ("female", 0.95)   // Beatrice, Martina
        : w.EndsWith('a') ? ("female", 0.9)                            // Maria, Giulia (the rule misses Andrea, Luca)
        : w.EndsWith('o') || w.EndsWith('i') ? ("male", 0.95)          // Marco, Giovanni
        : w.EndsWith('e') ? ("male", 0.7)                              // Michele, Daniele (and misses Irene)
        : ("male", 0.6);                                               // consonant endings: foreign names, a guess
    // Unlike genderize.io, where count is the number of data samples behind the answer, count here
    // is how many times this process has been asked for that first name since it started, keyed by
    // letters only with accents stripped and case ignored, so it is 1 on the first call; an empty
    // name gives 0 and is not counted.
    int count = w.Length == 0 ? 0 : asked.AddOrUpdate(w, 1, (_, c) => c + 1);
    return Json(new { count, name = first, gender, probability });
});

// ---------- start-up update check (AutoUpdater reads <item><version/><url/></item>) ----------
app.MapGet("/download/software/rm/update/version.xml", (HttpRequest req) =>
    Results.Content($"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<item>\n  <version>{appVersion}</version>\n  <url>{Base(req)}download/software/rm/update/CyleRel-{appVersion}.zip</url>\n  <mandatory>false</mandatory>\n</item>\n",
        "application/xml", Encoding.UTF8));

app.MapFallback((HttpRequest req) => Err(404, $"No such call on the live-portal stand-in: {req.Method} {req.Path}"));

Console.WriteLine($"live-portal stand-in on {urls}; accounts: {string.Join(", ", users.Keys)}; store: {storeFile ?? "(memory only)"}");
app.Run();
return 0;
