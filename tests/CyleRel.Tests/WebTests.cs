/*
 * Checks the program's two HTTP services with one shared client: the REST API on port 4900, which
 * serves races, courses and entries from the database, and the leaderboard on port 5000, served
 * while a race console is open. NewRace inserts a race straight into the database with two
 * finishers, so each test has rows of its own. Requests block on .Result from the test thread.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using CyleRel.classes;
using CyleRel.forms;
using FontAwesome.Sharp;
using Newtonsoft.Json.Linq;

namespace CyleRel.Tests;

public class WebTests
{
    const string Api = "http://127.0.0.1:4900/api/v1/";
    const string Board = "http://127.0.0.1:5000/";
    static readonly HttpClient http = new(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(30) };

    static string GetText(string url, HttpStatusCode status = HttpStatusCode.OK)
    {
        using var r = http.GetAsync(url).Result;
        string body = r.Content.ReadAsStringAsync().Result;
        // The message carries the URL, the status and the body, so a failing check shows what came
        // back.
        Assert.True(r.StatusCode == status, $"{url}: {r.StatusCode} {body}");
        return body;
    }

    static JToken Get(string url, HttpStatusCode status = HttpStatusCode.OK) => JToken.Parse(GetText(url, status));

    /// <summary>
    /// Row ids in the order the API gave them, so the comparisons made with Equal also check order.
    /// </summary>
    static int[] Ids(JToken rows) => rows.Select(r => (int)r["id"]).ToArray();

    /// <summary>
    /// A race of its own (far-future date, so it is among the recent ones) with one course and two
    /// finishers on 3 laps: Rossi in 00:31:00, Bianchi in 00:29:00.
    /// </summary>
    static (int gara, int percorso, int rossi, int bianchi) NewRace(string name)
    {
        App.Start();
        int gara = Convert.ToInt32(App.Scalar("INSERT INTO gare (nome_gara, data_gara) VALUES (@n, @d) RETURNING id", ("n", name), ("d", new DateTime(2900, 1, 1))));
        int percorso = Convert.ToInt32(App.Scalar("INSERT INTO percorsi (id_gara, nome) VALUES (@g, @n) RETURNING id", ("g", gara), ("n", name + " 10k")));
        // Each entry has state '1', 3 laps and a total time; RETURNING id gives the row id that
        // the tests compare with.
        int Add(string cognome, string pettorale, string tempo) => Convert.ToInt32(App.Scalar(
            "INSERT INTO iscrizioni (id_gara, id_percorso, pettorale, nome, cognome, nome_team, stato_gara, n_giri, tempo_totale) " +
            "VALUES (@g, @p, @b, 'Mario', @c, 'Team Web', '1', 3, @t) RETURNING id",
            ("g", gara), ("p", percorso), ("b", pettorale), ("c", cognome), ("t", tempo)));
        return (gara, percorso, Add("Rossi", "1", "00:31:00"), Add("Bianchi", "2", "00:29:00"));
    }

    [Fact]
    public void Rest_api_answers_with_the_rows_of_a_race_with_results()
    {
        // A GUID in the name keeps this race apart from races made by other runs.
        string name = "Web api " + Guid.NewGuid().ToString("N");
        var (gara, percorso, rossi, bianchi) = NewRace(name);

        Assert.Contains(gara, Ids(Get(Api + "gare")["data"]));
        Assert.Equal(name, (string)Get(Api + "gare/" + gara)["data"]["nome_gara"]);
        Assert.Contains(gara, Ids(Get(Api + "gare/recenti")["data"]));
        Assert.Equal(new[] { percorso }, Ids(Get(Api + "percorsi?id_gara=" + gara)["data"]));
        Assert.Equal(name, (string)Get(Api + "percorsi/" + percorso)["data"]["nome_gara"]);
        Assert.Equal(new[] { percorso }, Ids(Get(Api + "percorsi/gara/" + gara)["data"]));
        // ROSS matches only the first entry's surname, so the filter must take part of a surname
        // and ignore case.
        Assert.Equal(new[] { rossi }, Ids(Get(Api + $"iscrizioni?id_gara={gara}&cognome=ROSS")["data"]));
        Assert.Equal("Bianchi", (string)Get(Api + "iscrizioni/" + bianchi)["data"]["cognome"]);
        // results: the faster on the same laps first
        Assert.Equal(new[] { bianchi, rossi }, Ids(Get(Api + $"iscrizioni/gara/{gara}/risultati")["data"]));
        Assert.Equal("online", (string)Get(Api + "server/status")["status"]);
    }

    [Fact]
    public void Rest_api_answers_404_for_a_missing_id()
    {
        App.Start();
        // int.MaxValue serves as an id no row has; each route must answer 404 with success false.
        foreach (var path in new[] { "gare/", "percorsi/", "iscrizioni/" })
            Assert.False((bool)Get(Api + path + int.MaxValue, HttpStatusCode.NotFound)["success"]);
    }

    static bool Answers(string url)
    {
        // Any HTTP answer counts, even an error status; only a failed connection, raised through
        // .Result as AggregateException, means nothing is listening.
        try { using var r = http.GetAsync(url).Result; return true; }
        catch (AggregateException) { return false; }
    }

    /// <summary>
    /// Unlike Ui.WaitFor, this runs the condition on the calling thread, since the HTTP checks need
    /// no UI thread.
    /// </summary>
    static void Eventually(Func<bool> condition, int seconds = 30)
    {
        var sw = Stopwatch.StartNew();
        while (!condition())
        {
            if (sw.Elapsed.TotalSeconds > seconds) throw new TimeoutException("condition not met in " + seconds + " s");
            Thread.Sleep(200);
        }
    }

    [Fact]
    public void Race_console_serves_the_leaderboard_page_and_standings_that_follow_the_results()
    {
        string name = "Web board " + Guid.NewGuid().ToString("N");
        var (gara, _, rossi, _) = NewRace(name);
        // The race row is read back through the program's own data layer, because the console's
        // constructor takes that record.
        var record = db_ralmetec.SelectRecordsAsyncList<db_ralmetec.gare>("public.gare", "id", gara).Result.Single();
        App.Main();
        // opened as race_list's OpenRace button opens it
        race_run console = Ui.Run(() => new race_run(record));
        Ui.Run(() => console.Show());
        try
        {
            // Opacity above zero is taken as the console being shown; the wait allows up to 60
            // seconds.
            Ui.WaitFor(() => console.Opacity > 0, 60);

            // the page shipped beside the program is served whatever the working directory
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetTempPath();
            // The served page must contain the /api/data path that the next requests read.
            try { Assert.Contains("/api/data", GetText(Board)); }
            finally { Environment.CurrentDirectory = cwd; }
            var board = Get(Board + "api/data");
            Assert.Equal(name, (string)board["leaderboardTitle"]);
            // The faster finisher comes first, with names given as first name then surname.
            Assert.Equal(new[] { "Mario Bianchi", "Mario Rossi" }, board["data"].Select(r => (string)r["name"]));
            Assert.Equal(new[] { 1, 2 }, board["data"].Select(r => (int)r["position"]));
            Assert.Equal("00:29:00", (string)board["data"][0]["time"]);

            // Rossi's time improves; the console's full refresh (the separate-courses toggle reloads
            // the results) hands the new standings to the page.
            App.Execute("UPDATE iscrizioni SET tempo_totale = '00:28:00' WHERE id = @i", ("i", rossi));
            Ui.Run(() => Ui.Find<IconButton>(console, "bPercorsiSeparati").PerformClick());
            // Polled, because the standings on the page change only after the console's refresh
            // has run.
            Eventually(() => (string)Get(Board + "api/data")["data"][0]["name"] == "Mario Rossi");
            Assert.Equal("00:28:00", (string)Get(Board + "api/data")["data"][0]["time"]);
        }
        finally
        {
            // Close is posted because it asks for confirmation; Yes lets it close, and the wait
            // ends once the form is disposed.
            Ui.Post(() => console.Close());
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => console.IsDisposed);
        }
        // The board server must stop answering once the console is closed.
        Eventually(() => !Answers(Board + "api/data"));
    }
}
