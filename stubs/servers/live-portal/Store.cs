// Stand-in for the live portal's data (races, routes, subscriptions, results, sign-in sessions), kept in memory and,
// when a file is named, read from it at start and written back after every change.
using System.Text.Json;
using System.Text.Json.Nodes;

public class RouteRec
{
    public int id_race_route { get; set; }
    public int id_race { get; set; }
    public int race_route_lap_length { get; set; }
    public int? race_route_wave_id { get; set; }
    public int race_route_laps_number { get; set; }
    public string race_route_description { get; set; } = "";
}

public class RaceRec
{
    public int id_race { get; set; }
    /// <summary>Account that pushed the race; null: seen by every account.</summary>
    public string owner { get; set; }
    public string race_title { get; set; } = "";
    public DateTime race_date { get; set; }
    public int race_discipline_id { get; set; }
    public string race_gmaps_address { get; set; } = "";
    public string race_organizer_name { get; set; } = "";
    public List<RouteRec> routes { get; set; } = new();
    /// <summary>Entry fees and categories as the portal lists them (set up in the store file; a pushed race has none).</summary>
    public List<JsonObject> subscription_taxes { get; set; } = new();
    public List<JsonObject> categories { get; set; } = new();
    public List<JsonObject> intertempi { get; set; } = new();
    /// <summary>Published result rows, as sent page by page; "official" and "complete" from the last page seen.</summary>
    public List<JsonObject> results { get; set; } = new();
    public string ufficiali { get; set; }
    public bool results_complete { get; set; }
    /// <summary>Results file of the older publish call (name and size).</summary>
    public string results_file { get; set; }
}

/// <summary>A race subscription, with the fields of the client's SubscriptionsLiveUpdate.</summary>
public class SubRec
{
    public int id_subscription { get; set; }
    public int id_user { get; set; }
    public int id_race { get; set; }
    public int id_race_route { get; set; }
    public string bib { get; set; } = "";
    public string chip_1 { get; set; } = "";
    public string name { get; set; } = "";
    public string surname { get; set; } = "";
    public string birth_date { get; set; } = "";
    public string team_code { get; set; } = "";
    public string team_name { get; set; } = "";
    public string team_group { get; set; } = "";
    public string detached_race_category_description { get; set; } = "";
    public string gender { get; set; } = "";
    public string sports_card_number { get; set; } = "";
    public int? sports_card_validation_status { get; set; } = 0;
    public string fiscal_code { get; set; } = "";
    public string payment_method { get; set; } = "";
    public int paid { get; set; }
    public int? medical_certificate_validation_status { get; set; } = 0;
    public string nationality { get; set; } = "";
    public string email { get; set; } = "";
    public int id_race_subscription_tax { get; set; }
    public int? id_subscriptions_order { get; set; }
    public int? id_circuit_subscription { get; set; }
    public int? id_circuit_subscription_tax { get; set; }
    public string circuit_subscription_tax_description { get; set; } = "";
}

public class StoreData
{
    public int next_id { get; set; } = 1001;
    /// <summary>Sign-in token to account e-mail.</summary>
    public Dictionary<string, string> tokens { get; set; } = new();
    public List<RaceRec> races { get; set; } = new();
    public List<SubRec> subscriptions { get; set; } = new();
    /// <summary>Licence requests and licence-key calls received (none is ever granted).</summary>
    public List<JsonObject> licence_requests { get; set; } = new();
}

public class Store
{
    public static readonly JsonSerializerOptions Json = new() { WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    readonly string file;
    public StoreData Data { get; }
    public object Lock { get; } = new();

    public Store(string file)
    {
        this.file = file;
        Data = file != null && File.Exists(file) ? JsonSerializer.Deserialize<StoreData>(File.ReadAllText(file), Json) : new StoreData();
    }

    public int NewId() => Data.next_id++;

    /// <summary>Writes the store file, when one was named (call inside Lock).</summary>
    public void Save()
    {
        if (file == null) return;
        var tmp = file + ".tmp";
        File.WriteAllText(tmp, JsonSerializer.Serialize(Data, Json));
        File.Move(tmp, file, true);
    }
}
