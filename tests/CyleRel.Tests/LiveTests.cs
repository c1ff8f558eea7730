/*
 * Drives the program's live-portal features through its own forms and checks both the local tables
 * and what the portal returns. Each test signs in with LogIn and signs out with LogOut in a
 * finally block, because globals.live_token is shared by every form and would otherwise leak into
 * the next test. Races are created directly in the database, and live races are created through
 * LiveVelmetra calls and linked by storing their live ids. The tests then click buttons on the
 * race list, the race console or the registrations form. Ui.Post is used where a click opens a
 * modal message box, which Ui.Answer then closes with the given result.
 */
using System.Reflection;
using CyleRel.classes;
using CyleRel.forms;
using CyleRel.Properties;
using FontAwesome.Sharp;
using LiveRALMETEC;
using Newtonsoft.Json.Linq;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.GridCommon.ScrollAxis;

namespace CyleRel.Tests;

/// <summary>
/// Jobs against the live-portal stand-in: log in from main, push / download / unlink races from
/// the race list, publish and delete results, registrations up and down, the gender guess.
/// </summary>
public class LiveTests
{
    // ---------- helpers ----------

    /// <summary>Signs in as login_live does (its own job is tested through the form below).</summary>
    static void LogIn()
    {
        // The token comes from the api_access_token field of the login response and is held only
        // in memory; unlike LogOut, nothing here writes it to the account settings.
        App.Main();
        string json = LiveVelmetra.login_api("demo@example.com", "demo", out _);
        globals.live_token = JObject.Parse(json)["api_access_token"].ToString();
    }

    /// <summary>Leaves the program logged out, as it starts, and main's icons with it.</summary>
    static void LogOut()
    {
        // Both the in-memory token and the saved LiveToken setting are emptied, because J3 later
        // checks that a login writes the same token to that setting.
        globals.live_token = "";
        globals.UpdateAccountSettings("LiveToken", "");
        // main's own refresh of its icons (private; main runs it after every login attempt)
        Ui.Run(() => typeof(main).GetMethod("UpdateSegnali", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(App.Main(), null));
    }

    /// <summary>
    /// Eight hex digits of a new GUID make each name distinct across runs, for example "Live push"
    /// becomes "Live push 3f9a0c12". J12 relies on this when its portal search by name must find
    /// exactly one race.
    /// </summary>
    static string Unique(string what) => what + " " + Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>A local race far ahead (first page of the race list), with routes of these lengths.</summary>
    static int NewRace(string name, params int[] routeLengths)
    {
        // The date is five years ahead plus up to 100000 random minutes (about 69 days), so the
        // race is upcoming and its timestamp rarely collides with another test's race. RETURNING
        // id gives back the new key.
        int id = Convert.ToInt32(App.Scalar("INSERT INTO gare (nome_gara, data_gara, luogo, disciplina, descrizione, organizzazione) VALUES (@n, @d, 'Roma', '1', '', '') RETURNING id",
            ("n", name), ("d", DateTime.Today.AddYears(5).AddMinutes(new Random().Next(100000)))));
        // Each length becomes one route of 3 laps named after the race and its length. With no
        // lengths the race has no routes, which is how J12 builds its bare race.
        foreach (int len in routeLengths)
            App.Execute("INSERT INTO percorsi (id_gara, nome, descrizione, lunghezza, num_giri) VALUES (@g, @n, @n, @l, 3)", ("g", id), ("n", name + " " + len), ("l", len));
        return id;
    }

    /// <summary>main → bRace → form_races, which shows race_list.</summary>
    static (form_races races, race_list list) OpenRaceList()
    {
        main m = App.Main();
        // The click is run and awaited on the UI thread, then the races form is taken from the
        // open forms.
        Ui.Run(() => Ui.Find<IconButton>(m, "bRace").PerformClick());
        var races = Ui.OpenForm<form_races>();
        race_list list = null;
        // The assignment inside the condition keeps the race_list found. It counts as ready only
        // once its Opacity is above zero.
        Ui.WaitFor(() => (list = Ui.All<race_list>(races).FirstOrDefault()) != null && list.Opacity > 0);
        return (races, list);
    }

    /// <summary>A race already on the live portal (made there through the program's calls) and linked locally.</summary>
    static (int id, int live, int route) NewLinkedRace(string name)
    {
        int id = NewRace(name, 4000);
        // The portal's answer is JSON whose new_race_id field is the live race id. The date is
        // sent as yyyy/MM/dd with a 10:00 start and discipline "1".
        int live = (int)JObject.Parse(Ui.Await(() => LiveVelmetra.create_race(globals.live_token, name, DateTime.Today.AddYears(5).ToString("yyyy/MM/dd"), "1", "10:00")).Content)["new_race_id"];
        // One live route of 4000 m and 3 laps, matching the single local route made on the line
        // above.
        int route = (int)JObject.Parse(Ui.Await(() => LiveVelmetra.create_race_route(globals.live_token, live, 4000, 3, name)).Content)["new_race_route_id"];
        // Linking is only these two updates. Every local route of the race gets the same live
        // route id, which is right here because NewRace gave it one route.
        App.Execute("UPDATE gare SET id_gara_live=@l WHERE id=@i", ("l", live), ("i", id));
        App.Execute("UPDATE percorsi SET id_percorso_live=@r WHERE id_gara=@i", ("r", route), ("i", id));
        return (id, live, route);
    }

    /// <summary>
    /// The route comes from a scalar subquery, so the race must have exactly one route: PostgreSQL
    /// rejects a subquery that returns more rows. A null time is stored as NULL in both time
    /// columns, which marks an entrant that has not finished.
    /// </summary>
    static void AddEntrant(int race, string bib, string name, string surname, string time = null) =>
        App.Execute("INSERT INTO iscrizioni (id_gara, id_percorso, pettorale, nome, cognome, sesso, quota_iscrizione, tempo_totale, tempo_real_time, media, n_giri, stato_gara, data_nascita) " +
            "VALUES (@g, (SELECT id FROM percorsi WHERE id_gara=@g), @b, @n, @c, '', 1, @t, @t, '18.0', 3, '0', '1990-05-01')",
            ("g", race), ("b", bib), ("n", name), ("c", surname), ("t", (object)time ?? DBNull.Value));

    /// <summary>The race list's button cell on the race's row, repeated while the list may still be reloading.</summary>
    static T OpenFromList<T>(race_list list, int race, string column) where T : Form
    {
        var grid = Ui.Find<SfDataGrid>(list, "dgGare");
        // Each attempt clicks the cell again, because a click made while the list reloads can be
        // lost. Timeouts are swallowed only while attempt is below 3, so there are four tries of
        // 10 seconds, and the fourth timeout reaches the caller.
        for (int attempt = 0; ; attempt++)
        {
            ClickCell(grid, g => ((db_ralmetec.gare)g).id == race, column);
            try { return Ui.OpenForm<T>(10); }
            catch (TimeoutException) when (attempt < 3) { }
        }
    }

    /// <summary>
    /// The index in View.Records of the first record whose bound object matches, or -1 if none. It
    /// is read on the UI thread.
    /// </summary>
    static int RowOf(SfDataGrid grid, Func<object, bool> match) =>
        Ui.Run(() => grid.View.Records.ToList().FindIndex(r => match(r.Data)));

    /// <summary>Selects the rows as the user's click does (the grid's current cell, ctrl for more rows).</summary>
    static void Select(SfDataGrid grid, params Func<object, bool>[] rows)
    {
        foreach (var match in rows)
        {
            int r = -1;
            // The wait gives the grid time to load the row before its index is used.
            Ui.WaitFor(() => (r = RowOf(grid, match)) >= 0);
            Ui.Run(() =>
            {
                var inner = Ui.All<DataGridView>(grid).First();
                // Moving the current cell replaces the selection, so the rows already selected are
                // saved here and selected again afterwards; this is how several rows end up
                // selected, as with ctrl.
                var keep = inner.SelectedRows.Cast<DataGridViewRow>().ToList();
                // Row r + 1 addresses record r in the grid's row numbering, as the same offset
                // does in RacesTests.
                grid.MoveToCurrentCell(new RowColumnIndex(r + 1, 1));
                foreach (var k in keep) k.Selected = true;
            });
        }
        // Two matchers that hit the same row leave one row selected, so the count never reaches
        // rows.Length and the wait times out.
        Ui.WaitFor(() => grid.SelectedItems.Count == rows.Length);
    }

    /// <summary>A left click on a cell of the grid (the grid's DataGridView raising its CellMouseClick).</summary>
    static void ClickCell(SfDataGrid grid, Func<object, bool> match, string column)
    {
        int r = -1;
        Ui.WaitFor(() => (r = RowOf(grid, match)) >= 0);
        // The click is posted rather than run because it may open a modal form, which would block
        // a Ui.Run call until that form closed.
        Ui.Post(() =>
        {
            var inner = Ui.All<DataGridView>(grid).First();
            // The column is found by its MappingName; a name not in the grid gives -1.
            int c = grid.Columns.ToList().FindIndex(x => x.MappingName == column);
            // OnCellMouseClick is protected, so it is called by reflection with the column and row
            // found above and a single left click.
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(inner, new object[] { new DataGridViewCellMouseEventArgs(c, r, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        });
    }

    /// <summary>What the stand-in holds, read back with the signed-in account.</summary>
    static JObject Portal(string call, string version = "v2")
    {
        using var http = new System.Net.Http.HttpClient();
        // The portal is read as the signed-in account by sending the current token as a Bearer
        // header.
        http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", globals.live_token);
        // For example, Portal("race-results?id_race=7") reads web_portal +
        // "api/it/v2/ralmetec-client/race-results?id_race=7". The .Result wait blocks, and a
        // non-success status throws.
        return JObject.Parse(http.GetStringAsync(LiveVelmetra.web_portal + "api/it/" + version + "/ralmetec-client/" + call).Result);
    }

    // ---------- J3 ----------

    [Fact]
    public void J3_login_to_live_from_main_refuses_a_wrong_password_and_then_signs_in()
    {
        main m = App.Main();
        // Starting logged out makes bLoginLive visible, which the first assert needs.
        LogOut();
        try
        {
            var bLoginLive = Ui.Find<IconButton>(m, "bLoginLive");
            Assert.True(Ui.Run(() => bLoginLive.Visible));
            Ui.Post(() => bLoginLive.PerformClick());
            var log = Ui.OpenForm<login_live>();
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(log, "txtUsername").Text = "demo@example.com";
                Ui.Find<TextBox>(log, "txtPassword").Text = "wrong";
                Ui.Find<Button>(log, "bLogin").PerformClick();
            });
            // The wrong password produces a message containing the 401 status, answered with OK.
            // The token stays empty and the login window stays open for a second try.
            Assert.Contains("401", Ui.Answer(DialogResult.OK));
            Assert.Equal("", globals.live_token);
            Assert.True(Ui.Run(() => log.Visible));

            Ui.Run(() =>
            {
                // The second attempt reuses the same window with only the password changed.
                Ui.Find<TextBox>(log, "txtPassword").Text = "demo";
                Ui.Find<Button>(log, "bLogin").PerformClick();
            });
            Ui.WaitFor(() => !log.Visible);
            // The window is only hidden after a successful login, so it is disposed here
            // explicitly.
            Ui.Run(() => log.Dispose());

            Assert.NotEqual("", globals.live_token);
            // After the login, the token in memory and the saved LiveToken setting must be equal,
            // main must show the live icon and the login button must be hidden.
            Assert.Equal(globals.live_token, globals.ReadConfigurationValue("LiveToken"));
            Assert.True(Ui.Run(() => Ui.Find<IconPictureBox>(m, "iconLive").Visible));
            Assert.False(Ui.Run(() => bLoginLive.Visible));
        }
        finally { LogOut(); }
    }

    // ---------- J12 ----------

    [Fact]
    public void J12_push_races_to_live_then_unlink_and_download_back_from_live()
    {
        LogIn();
        string name = Unique("Live push"), bare = Unique("Live push no route");
        // The race with routes of 5000 and 10000 m and the race with no route are pushed together.
        int id = NewRace(name, 5000, 10000), idBare = NewRace(bare);
        var (races, list) = OpenRaceList();
        try
        {
            var grid = Ui.Find<SfDataGrid>(list, "dgGare");
            Select(grid, g => ((db_ralmetec.gare)g).id == id, g => ((db_ralmetec.gare)g).id == idBare);

            // push: both races are created, the one with no route too (nothing to send for it)
            Ui.Post(() => Ui.Find<IconButton>(list, "bUploadRaceToLive").PerformClick());
            Assert.Contains(resource.creazione_gare_ok_msg, Ui.Answer(DialogResult.OK));
            // The push writes the live id back to gare, and the public link must end with "/" plus
            // that id.
            int live = Convert.ToInt32(App.Scalar("SELECT id_gara_live FROM gare WHERE id=@i", ("i", id)));
            Assert.NotEqual(0, live);
            Assert.EndsWith("/" + live, (string)App.Scalar("SELECT live_link_public FROM gare WHERE id=@i", ("i", id)));
            // Every local route must have been given a live route id, so no route is left with 0.
            Assert.Equal(0, Convert.ToInt32(App.Scalar("SELECT count(*) FROM percorsi WHERE id_gara=@i AND id_percorso_live=0", ("i", id))));
            Assert.NotEqual(0, Convert.ToInt32(App.Scalar("SELECT id_gara_live FROM gare WHERE id=@i", ("i", idBare))));
            // Single throws unless the portal search finds exactly one race, which the unique name
            // makes possible.
            var onLive = (JObject)Portal("search-races?race_title_to_search=" + Uri.EscapeDataString(name))["races_found"].Single();
            // Route lengths are sorted before comparing, because the portal's route order is not
            // relied on.
            Assert.Equal(new[] { 5000, 10000 }, onLive["routes"].Select(r => (int)r["race_route_lap_length"]).OrderBy(x => x));

            // unlink: the local race forgets its live race and routes
            Select(grid, g => ((db_ralmetec.gare)g).id == id);
            Ui.Post(() => Ui.Find<IconButton>(list, "bUnlinkLive").PerformClick());
            // The unlink asks for confirmation, answered Yes.
            Ui.Answer(DialogResult.Yes);
            // The wait ends only when no route keeps a live id and the list is enabled again, so
            // the next click does not reach a disabled list.
            Ui.WaitFor(() => Convert.ToInt32(App.Scalar("SELECT count(*) FROM percorsi WHERE id_gara=@i AND id_percorso_live<>0", ("i", id))) == 0 && list.Enabled);
            Assert.Equal(0, Convert.ToInt32(App.Scalar("SELECT id_gara_live FROM gare WHERE id=@i", ("i", id))));

            // download: the live race comes back as a new local race with its routes
            Ui.Run(() => Ui.Find<IconButton>(list, "bCloudDownload").PerformClick());
            var down = Ui.OpenForm<live_race_list>();
            var liveGrid = Ui.Find<SfDataGrid>(down, "dgGare");
            // The portal race list is bound to Race objects, matched by id_race.
            Select(liveGrid, r => ((Race)r).id_race == live);
            Ui.Post(() => Ui.Find<IconButton>(down, "bSeleziona").PerformClick());
            // The import reports one record.
            Assert.Contains(resource.record_importati_msg + " 1", Ui.Answer(DialogResult.OK));
            Ui.WaitFor(() => down.IsDisposed || !down.Visible);
            // The original race was unlinked, so the only local race with this live id is the one
            // the download created.
            int local = Convert.ToInt32(App.Scalar("SELECT id FROM gare WHERE id_gara_live=@l", ("l", live)));
            Assert.NotEqual(id, local);
            Assert.Equal(name, (string)App.Scalar("SELECT nome_gara FROM gare WHERE id=@i", ("i", local)));
            // 5000 + 10000 = 15000: both live routes came back and are linked.
            Assert.Equal(15000L, Convert.ToInt64(App.Scalar("SELECT sum(lunghezza) FROM percorsi WHERE id_gara=@i AND id_percorso_live<>0", ("i", local))));
        }
        finally
        {
            // Closing the races form in finally keeps later tests from finding this list.
            Ui.Run(() => races.Close());
            LogOut();
        }
    }

    [Fact]
    public void J12_publish_results_to_live_then_delete_them()
    {
        LogIn();
        string name = Unique("Live results");
        var (id, live, _) = NewLinkedRace(name);
        // Two entrants with finish times, and a third with none, which must not be published.
        AddEntrant(id, "1", "Anna", "Rossi", "00:40:00.000");
        AddEntrant(id, "2", "Marco", "Bianchi", "00:42:10.000");
        AddEntrant(id, "3", "Luca", "Verdi");   // no time yet: not published
        // A second linked race whose only entrant has no time, used for the empty publish at the
        // end.
        var (untimed, untimedLive, _) = NewLinkedRace(name + " untimed");
        AddEntrant(untimed, "1", "Sara", "Neri");
        var (races, list) = OpenRaceList();
        race_run console = null;
        try
        {
            // The OpenRace cell opens the race console, which is given up to 60 seconds to fade in
            // fully.
            console = OpenFromList<race_run>(list, id, "OpenRace");
            Ui.WaitFor(() => console.Opacity >= 1, 60);
            Ui.Run(() => Ui.Find<Button>(console, "bPubblica").PerformClick());
            var publish = Ui.OpenForm<race_live_publish_settings>();

            // Publishing confirms with a message containing msg_operazione_successo.
            Ui.Post(() => Ui.Find<Button>(publish, "bPubblica").PerformClick());
            Assert.Contains(resource.msg_operazione_successo, Ui.Answer(DialogResult.OK));
            var results = Portal("race-results?id_race=" + live);
            // Only the two timed surnames are on the portal, and last_page_received shows that the
            // final page arrived.
            Assert.Equal(new[] { "Bianchi", "Rossi" }, results["results"].Select(r => (string)r["cognome"]).OrderBy(x => x));
            Assert.True((bool)results["last_page_received"]);
            // The permalink the portal reports is stored in gare.live_link_risultati.
            Assert.Equal((string)results["results_perma_link"], (string)App.Scalar("SELECT live_link_risultati FROM gare WHERE id=@i", ("i", id)));

            // Deleting the results empties them on the portal and clears the stored link to "".
            Ui.Post(() => Ui.Find<Button>(publish, "bCancellaRisultati").PerformClick());
            Assert.Contains(resource.msg_operazione_successo, Ui.Answer(DialogResult.OK));
            Assert.Empty(Portal("race-results?id_race=" + live)["results"]);
            Assert.Equal("", (string)App.Scalar("SELECT live_link_risultati FROM gare WHERE id=@i", ("i", id)));
            Ui.Run(() => publish.Close());

            // a race where nobody has a time yet publishes one empty last page
            Ui.Post(() => console.Close());
            // Closing the console asks for confirmation, answered Yes.
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => console.IsDisposed);
            console = OpenFromList<race_run>(list, untimed, "OpenRace");
            Ui.WaitFor(() => console.Opacity >= 1, 60);
            Ui.Run(() => Ui.Find<Button>(console, "bPubblica").PerformClick());
            publish = Ui.OpenForm<race_live_publish_settings>();
            Ui.Post(() => Ui.Find<Button>(publish, "bPubblica").PerformClick());
            Assert.Contains(resource.msg_operazione_successo, Ui.Answer(DialogResult.OK));
            // With no timed entrant, the publish still sends a page marked as the last.
            Assert.True((bool)Portal("race-results?id_race=" + untimedLive)["last_page_received"]);
            Ui.Run(() => publish.Close());
        }
        finally
        {
            // A console left open by a failed step is closed with the same confirmation, so no
            // running console stays behind.
            if (console != null && !console.IsDisposed)
            {
                Ui.Post(() => console.Close());
                Ui.Answer(DialogResult.Yes);
                Ui.WaitFor(() => console.IsDisposed);
            }
            Ui.Run(() => races.Close());
            LogOut();
        }
    }

    // ---------- J15 ----------

    [Fact]
    public void J15_registrations_go_up_to_live_come_back_down_and_get_a_gender_guess()
    {
        LogIn();
        string name = Unique("Live entries");
        // The race is linked on live with one route; AddEntrant leaves both entrants with an empty
        // sesso.
        var (id, live, route) = NewLinkedRace(name);
        AddEntrant(id, "11", "Giulia", "Neri");
        AddEntrant(id, "12", "Marco", "Gialli");
        var (races, list) = OpenRaceList();
        form_iscrizioni form = null;
        try
        {
            // The OpenSubscriptions cell opens the registrations form for this race.
            form = OpenFromList<form_iscrizioni>(list, id, "OpenSubscriptions");
            Ui.WaitFor(() => form.Opacity >= 1, 60);
            var grid = Ui.Find<SfDataGrid>(form, "dgIscrizioni");

            // up: both entries are created on live and get their live ids
            Select(grid, r => ((db_ralmetec.iscrizioni)r).pettorale == "11", r => ((db_ralmetec.iscrizioni)r).pettorale == "12");
            Ui.Post(() => Ui.Find<Button>(form, "bUploadIscrizioni").PerformClick());
            // The message is filled with 2 and 0, the two counts the upload reports.
            Assert.Contains(string.Format(resource.msg_sincronizza_upload_iscritti_ok, 2, 0), Ui.Answer(DialogResult.OK));
            // coalesce makes a NULL live id count as not uploaded, so every entry must now carry a
            // live id.
            Assert.Equal(0, Convert.ToInt32(App.Scalar("SELECT count(*) FROM iscrizioni WHERE id_gara=@i AND coalesce(id_iscrizione_live,0)=0", ("i", id))));
            var onLive = Portal("race-subscriptions?id_race=" + live)["subscriptions"];
            Assert.Equal(new[] { "Gialli", "Neri" }, onLive.Select(s => (string)s["surname"]).OrderBy(x => x));
            // Each uploaded entry sits on the live route the race is linked to.
            Assert.All(onLive, s => Assert.Equal(route, (int)s["id_race_route"]));

            // down: an entry made on the portal comes into the local race, on its route
            var made = new SubscriptionsLiveCreate { id_race = live, id_race_route = route, bib = "13", name = "Beatrice", surname = "Viola", gender = "f", birth_date = "1988-02-03", id_race_subscription_tax = 1 };
            Assert.Equal(System.Net.HttpStatusCode.OK, Ui.Await(() => LiveVelmetra.subscriptions_create(globals.live_token, new List<SubscriptionsLiveCreate> { made })).StatusCode);
            Ui.Post(() => Ui.Find<Button>(form, "bDownloadIscrizioni").PerformClick());
            // The download asks for confirmation (Yes) and then reports its result (OK).
            Ui.Answer(DialogResult.Yes);
            Ui.Answer(DialogResult.OK);
            Assert.Equal(3, Convert.ToInt32(App.Scalar("SELECT count(*) FROM iscrizioni WHERE id_gara=@i", ("i", id))));
            // The new entry must land on the race's single local route.
            Assert.Equal("Viola", (string)App.Scalar("SELECT cognome FROM iscrizioni WHERE id_gara=@i AND pettorale='13' AND id_percorso=(SELECT id FROM percorsi WHERE id_gara=@i)", ("i", id)));

            // the gender guess from the first names (the registrations' utility)
            Ui.WaitFor(() => form.Enabled && grid.View.Records.Count == 3);
            Ui.Post(() => Ui.Find<Button>(form, "bCalcolaGender").PerformClick());
            Ui.Answer(DialogResult.Yes);
            // Two entries change: the two added with an empty sesso get F and M from their first
            // names.
            Assert.Contains(resource.iscrizioni_msg_record_modificati + " 2", Ui.Answer(DialogResult.OK));
            Assert.Equal("F", (string)App.Scalar("SELECT sesso FROM iscrizioni WHERE id_gara=@i AND nome='Giulia'", ("i", id)));
            Assert.Equal("M", (string)App.Scalar("SELECT sesso FROM iscrizioni WHERE id_gara=@i AND nome='Marco'", ("i", id)));
        }
        finally
        {
            // The registrations form is disposed rather than closed, and the races form and the
            // login are released after it.
            if (form != null) Ui.Run(() => form.Dispose());
            Ui.Run(() => races.Close());
            LogOut();
        }
    }
}
