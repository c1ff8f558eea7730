using System.Reflection;
using CyleRel.classes;
using CyleRel.forms;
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
        App.Main();
        string json = LiveVelmetra.login_api("demo@example.com", "demo", out _);
        globals.live_token = JObject.Parse(json)["api_access_token"].ToString();
    }

    /// <summary>Leaves the program logged out, as it starts, and main's icons with it.</summary>
    static void LogOut()
    {
        globals.live_token = "";
        globals.UpdateAccountSettings("LiveToken", "");
        // main's own refresh of its icons (private; set_account's logout calls it the same way)
        Ui.Run(() => typeof(main).GetMethod("UpdateSegnali", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(App.Main(), null));
    }

    static string Unique(string what) => what + " " + Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>A local race far ahead (first page of the race list), with routes of these lengths.</summary>
    static int NewRace(string name, params int[] routeLengths)
    {
        int id = Convert.ToInt32(App.Scalar("INSERT INTO gare (nome_gara, data_gara, luogo, disciplina, descrizione, organizzazione) VALUES (@n, @d, 'Roma', '1', '', '') RETURNING id",
            ("n", name), ("d", DateTime.Today.AddYears(5).AddMinutes(new Random().Next(100000)))));
        foreach (int len in routeLengths)
            App.Execute("INSERT INTO percorsi (id_gara, nome, descrizione, lunghezza, num_giri) VALUES (@g, @n, @n, @l, 3)", ("g", id), ("n", name + " " + len), ("l", len));
        return id;
    }

    /// <summary>main → bRace → form_races, which shows race_list.</summary>
    static (form_races races, race_list list) OpenRaceList()
    {
        main m = App.Main();
        Ui.Find<IconButton>(m, "bRace").PerformClick();
        var races = Ui.OpenForm<form_races>();
        race_list list = null;
        Ui.WaitFor(() => (list = Ui.All<race_list>(races).FirstOrDefault()) != null && list.Opacity > 0);
        return (races, list);
    }

    static int RowOf(SfDataGrid grid, Func<object, bool> match) =>
        Ui.Run(() => grid.View.Records.ToList().FindIndex(r => match(r.Data)));

    /// <summary>Selects the rows as the user's click does (the grid's current cell, ctrl for more rows).</summary>
    static void Select(SfDataGrid grid, params Func<object, bool>[] rows)
    {
        foreach (var match in rows)
        {
            int r = -1;
            Ui.WaitFor(() => (r = RowOf(grid, match)) >= 0);
            Ui.Run(() =>
            {
                var inner = Ui.All<DataGridView>(grid).First();
                var keep = inner.SelectedRows.Cast<DataGridViewRow>().ToList();
                grid.MoveToCurrentCell(new RowColumnIndex(r + 1, 1));
                foreach (var k in keep) k.Selected = true;
            });
        }
        Ui.WaitFor(() => grid.SelectedItems.Count == rows.Length);
    }

    /// <summary>A left click on a cell of the grid (the grid's DataGridView raising its CellMouseClick).</summary>
    static void ClickCell(SfDataGrid grid, Func<object, bool> match, string column)
    {
        int r = -1;
        Ui.WaitFor(() => (r = RowOf(grid, match)) >= 0);
        Ui.Post(() =>
        {
            var inner = Ui.All<DataGridView>(grid).First();
            int c = grid.Columns.ToList().FindIndex(x => x.MappingName == column);
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(inner, new object[] { new DataGridViewCellMouseEventArgs(c, r, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        });
    }

    /// <summary>What the stand-in holds, read back with the signed-in account.</summary>
    static JObject Portal(string call)
    {
        using var http = new System.Net.Http.HttpClient();
        http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", globals.live_token);
        return JObject.Parse(http.GetStringAsync(LiveVelmetra.web_portal + "api/it/v2/ralmetec-client/" + call).Result);
    }

    // ---------- J3 ----------

    [Fact]
    public void J3_login_to_live_from_main_refuses_a_wrong_password_and_then_signs_in()
    {
        main m = App.Main();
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
            Assert.Contains("401", Ui.Answer(DialogResult.OK));
            Assert.Equal("", globals.live_token);
            Assert.True(Ui.Run(() => log.Visible));

            Ui.Run(() =>
            {
                Ui.Find<TextBox>(log, "txtPassword").Text = "demo";
                Ui.Find<Button>(log, "bLogin").PerformClick();
            });
            Ui.WaitFor(() => !log.Visible);
            Ui.Run(() => log.Dispose());

            Assert.NotEqual("", globals.live_token);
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
        int id = NewRace(name, 5000, 10000), idBare = NewRace(bare);
        var (races, list) = OpenRaceList();
        try
        {
            var grid = Ui.Find<SfDataGrid>(list, "dgGare");
            Select(grid, g => ((db_ralmetec.gare)g).id == id, g => ((db_ralmetec.gare)g).id == idBare);

            // push: both races are created, the one with no route too (nothing to send for it)
            Ui.Post(() => Ui.Find<IconButton>(list, "bUploadRaceToLive").PerformClick());
            Assert.Contains("2", Ui.Answer(DialogResult.OK));
            int live = Convert.ToInt32(App.Scalar("SELECT id_gara_live FROM gare WHERE id=@i", ("i", id)));
            Assert.NotEqual(0, live);
            Assert.EndsWith("/" + live, (string)App.Scalar("SELECT live_link_public FROM gare WHERE id=@i", ("i", id)));
            Assert.Equal(0, Convert.ToInt32(App.Scalar("SELECT count(*) FROM percorsi WHERE id_gara=@i AND id_percorso_live=0", ("i", id))));
            Assert.NotEqual(0, Convert.ToInt32(App.Scalar("SELECT id_gara_live FROM gare WHERE id=@i", ("i", idBare))));
            var onLive = (JObject)Portal("search-races?race_title_to_search=" + Uri.EscapeDataString(name))["races_found"].Single();
            Assert.Equal(new[] { 5000, 10000 }, onLive["routes"].Select(r => (int)r["race_route_lap_length"]).OrderBy(x => x));

            // unlink: the local race forgets its live race and routes
            Select(grid, g => ((db_ralmetec.gare)g).id == id);
            Ui.Post(() => Ui.Find<IconButton>(list, "bUnlinkLive").PerformClick());
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => Convert.ToInt32(App.Scalar("SELECT id_gara_live FROM gare WHERE id=@i", ("i", id))) == 0);
            Assert.Equal(0, Convert.ToInt32(App.Scalar("SELECT count(*) FROM percorsi WHERE id_gara=@i AND id_percorso_live<>0", ("i", id))));

            // download: the live race comes back as a new local race with its routes
            Ui.Run(() => Ui.Find<IconButton>(list, "bCloudDownload").PerformClick());
            var down = Ui.OpenForm<live_race_list>();
            var liveGrid = Ui.Find<SfDataGrid>(down, "dgGare");
            Select(liveGrid, r => ((Race)r).id_race == live);
            Ui.Post(() => Ui.Find<IconButton>(down, "bSeleziona").PerformClick());
            Assert.Contains("1", Ui.Answer(DialogResult.OK));
            Ui.WaitFor(() => down.IsDisposed || !down.Visible);
            int local = Convert.ToInt32(App.Scalar("SELECT id FROM gare WHERE id_gara_live=@l", ("l", live)));
            Assert.NotEqual(id, local);
            Assert.Equal(name, (string)App.Scalar("SELECT nome_gara FROM gare WHERE id=@i", ("i", local)));
            Assert.Equal(15000L, Convert.ToInt64(App.Scalar("SELECT sum(lunghezza) FROM percorsi WHERE id_gara=@i AND id_percorso_live<>0", ("i", local))));
        }
        finally
        {
            Ui.Run(() => races.Close());
            LogOut();
        }
    }
}
