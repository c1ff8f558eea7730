using System.Reflection;
using System.Text.RegularExpressions;
using CyleRel.classes;
using CyleRel.forms;
using CyleRel.report;
using CyleRel.Properties;
using FontAwesome.Sharp;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.ListView;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.Tests;

/// <summary>
/// The race console (issue 9, jobs J16-J18): a race of two routes and four entrants opened from the race list's
/// "Apri gara", run, timed and exported through the console's own screens.
/// </summary>
public class ConsoleTests
{
    // ---- helpers private to this file ----

    class Race { public int Id, R1, R2; public string Name; public Dictionary<string, int> Entrant; }

    static string Chip(string bib) => "E2000000000000000000" + bib;

    /// <summary>A race of two routes (2 laps of 1000 m) with bibs 101, 102 on the first and 201, 202 on the second.</summary>
    static Race NewRace(string tag)
    {
        App.Start();
        string name = "T9 " + tag + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        int id = Convert.ToInt32(App.Scalar("INSERT INTO gare (nome_gara, data_gara, luogo, disciplina, descrizione, organizzazione, live_link_edit, live_link_public) VALUES (@n, @d, 'Loc', '1', '', '', '', '') RETURNING id",
            ("n", name), ("d", DateTime.Today)));
        int Route(string n) => Convert.ToInt32(App.Scalar("INSERT INTO percorsi (id_gara, nome, descrizione, num_giri, lunghezza) VALUES (@g, @n, @n, 2, 1000) RETURNING id", ("g", id), ("n", n)));
        int r1 = Route("Route A"), r2 = Route("Route B");
        var entrant = new Dictionary<string, int>();
        foreach (var (bib, route, sex) in new[] { ("101", r1, "M"), ("102", r1, "F"), ("201", r2, "M"), ("202", r2, "F") })
            entrant[bib] = Convert.ToInt32(App.Scalar("INSERT INTO iscrizioni (id_gara, id_percorso, pettorale, codice_chip, nome, cognome, sesso, categoria, nome_team, stato_gara, n_ondata) VALUES (@g, @p, @b, @c, 'Name', @s, @x, 'SEN', 'Team', '0', 0) RETURNING id",
                ("g", id), ("p", route), ("b", bib), ("c", Chip(bib)), ("s", "Surname" + bib), ("x", sex)));
        return new Race { Id = id, Name = name, R1 = r1, R2 = r2, Entrant = entrant };
    }

    static race_run OpenConsole(Race race) => OpenConsole(race.Id, race.Name);

    /// <summary>main → Eventi → the race list → the race's "Apri gara" button: the console, once loaded.</summary>
    internal static race_run OpenConsole(int raceId, string raceName)
    {
        main m = App.Main();
        Ui.Run(() => Ui.Find<IconButton>(m, "bRace").PerformClick());
        var races = Ui.OpenForm<form_races>();
        race_list list = null;
        Ui.WaitFor(() => (list = Ui.All<race_list>(races).FirstOrDefault(x => !x.IsDisposed && x.Opacity > 0.5)) != null);
        var grid = Ui.Find<SfDataGrid>(list, "dgGare");
        Ui.Run(() => Ui.Find<ComboBox>(list, "cmbFiltroGare").SelectedIndex = 2);
        var box = Ui.Find<TextBox>(list, "txtSearchBox");
        Ui.Run(() => box.Text = raceName);
        Ui.Run(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) }));
        race_run console = null;
        // a left click on the row's "Apri gara" cell (the DataGridView's own mouse-click path, raised by reflection);
        // the list may still be reloading after the search, so the click is repeated until the console opens
        for (int attempt = 0; console == null; attempt++)
        {
            int row = -1;
            // the search filters the pager's page of 20: a race further down the list is on a later page (the pager's ">")
            Ui.WaitFor(() =>
            {
                if ((row = grid.View.Records.ToList().FindIndex(r => ((gare)r.Data).id == raceId)) >= 0) return true;
                if (Ui.Find<Label>(list, "lblCount").Text == "1") Ui.Run(() => Ui.All<Button>(Ui.Find<Control>(list, "dataPager")).First(b => b.Text == ">").PerformClick());
                return false;
            });
            Ui.Post(() =>
            {
                var inner = Ui.All<DataGridView>(grid).First();
                typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(inner, new object[] { new DataGridViewCellMouseEventArgs(inner.Columns["OpenRace"].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            });
            try { Ui.WaitFor(() => (console = Application.OpenForms.OfType<race_run>().FirstOrDefault(f => !f.IsDisposed && Ui.Find<Label>(f, "lblNomeGara").Text.EndsWith(raceName))) != null, 10); }
            catch (TimeoutException) when (attempt < 3) { }
        }
        Ui.WaitFor(() => console.Opacity >= 1, 60);
        return console;
    }

    /// <summary>Closes the console as the user does (its question answered Yes); after a failure, whatever it takes.</summary>
    static void CloseConsole(race_run console, bool done)
    {
        try { CloseConsole(console); }
        catch when (!done)
        {
            foreach (var f in Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f is not main and not form_races and not race_list).ToList()))
                try { Ui.Run(() => f.Dispose()); } catch { }
        }
    }

    internal static void CloseConsole(race_run console)
    {
        if (console == null || console.IsDisposed) return;
        foreach (var f in Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f.Owner == console || f is race_detections_list or race_best_lap or print_preview).ToList()))
            Ui.Run(() => f.Dispose());
        Ui.Post(() => console.Close());
        Ui.Answer(DialogResult.Yes);
        Ui.WaitFor(() => console.IsDisposed);
    }

    static T Get<T>(Control root, string name) where T : Control => Ui.Find<T>(root, name);

    static void Click(Control root, string name) => Ui.Run(() => Get<Button>(root, name).PerformClick());

    static void PostClick(Control root, string name) { var b = Get<Button>(root, name); Ui.Post(() => b.PerformClick()); }

    /// <summary>Picks the route (0 = all routes) in the console's route box.</summary>
    static void PickRoute(race_run c, int route) => Ui.Run(() =>
    {
        var cmb = Get<SfComboBox>(c, "cmbPercorsi");
        cmb.SelectedIndex = Enumerable.Range(0, cmb.Items.Count).First(i => ((percorsi)cmb.Items[i]).id == route);
    });

    static DateTime? GunStart(int route) => App.Scalar("SELECT gun_start FROM percorsi WHERE id=@p", ("p", route)) as DateTime?;

    static int Count(string sql, params (string, object)[] args) => Convert.ToInt32(App.Scalar(sql, args));

    /// <summary>The results grid's rows, in the order shown.</summary>
    static List<iscrizioni> Results(race_run c) => Ui.Run(() => Get<SfDataGrid>(c, "dgRisultati").View.Records.Select(r => (iscrizioni)r.Data).ToList());

    /// <summary>Every route and entrant started at gun, and detections (bib, seconds after gun) stored as the console stores
    /// a box's reads (a chip nobody has gets id_atleta 0). Returns the detections' ids in the given order.</summary>
    static List<int> Detections(Race race, DateTime gun, params (string bib, double sec)[] reads)
    {
        App.Execute("UPDATE percorsi SET gun_start=@t WHERE id_gara=@g", ("t", gun), ("g", race.Id));
        App.Execute("UPDATE iscrizioni SET gun_start=@t WHERE id_gara=@g", ("t", gun), ("g", race.Id));
        return reads.Select(r =>
        {
            race.Entrant.TryGetValue(r.bib, out int who);
            int route = r.bib.StartsWith("2") ? race.R2 : race.R1;
            return Convert.ToInt32(App.Scalar("INSERT INTO rilevazioni (id_gara, id_percorso, id_atleta, id_dispositivo, antenna, orario_rilevazione, codice_chip) VALUES (@g, @p, @a, 'BOX1', '1', @t, @c) RETURNING id",
                ("g", race.Id), ("p", who == 0 ? 0 : route), ("a", who), ("t", gun.AddSeconds(r.sec)), ("c", Chip(r.bib))));
        }).ToList();
    }

    /// <summary>A menu item of a grid's record menu (the right-click menu the grid opens on a row).</summary>
    static void PostMenu(SfDataGrid grid, string name)
    {
        var item = Ui.Run(() => (ToolStripMenuItem)grid.RecordContextMenu.Items.Find(name, true).Single());
        Ui.Post(() => item.PerformClick());
    }

    /// <summary>Makes the row whose column shows text the current (selected) one, as a click does.</summary>
    static void SelectRow(SfDataGrid grid, string column, object text)
    {
        int row = -1;
        Ui.WaitFor(() => (row = RacesTests.RowOf(grid, column, Convert.ToString(text))) >= 0);
        RacesTests.Select(grid, row, column);
        Ui.WaitFor(() => Ui.Run(() => grid.SelectedItems.Count == 1 && Convert.ToString(grid.View.GetPropertyAccessProvider().GetValue(grid.SelectedItems[0], column)) == Convert.ToString(text)));
    }

    /// <summary>A new file name (the database, and so the race ids, start afresh each run; a file dialog asks before overwriting).</summary>
    static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), $"t9_{Guid.NewGuid():N}.{ext}");

    static object Col(string column, int id) => App.Scalar($"SELECT {column} FROM iscrizioni WHERE id=@i", ("i", id));

    /// <summary>The console's "export" button, then one item of the menu it shows, then the save dialog answered with path.</summary>
    static void Export(race_run c, string item, string path)
    {
        Click(c, "bExportFile");
        var menu = (ContextMenuStrip)typeof(race_run).GetField("contextEsportaFile", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
        var it = Ui.Run(() => menu.Items.Find(item, true).Single());
        Ui.Post(() => { it.PerformClick(); menu.Close(); });
        RacesTests.AnswerFileDialog(path);
    }

    /// <summary>The records of a dBASE III file, field name to trimmed text, read from its header and field descriptors.</summary>
    static List<Dictionary<string, string>> ReadDbf(string path)
    {
        var b = File.ReadAllBytes(path);
        Assert.Equal(0x03, b[0]);
        int count = BitConverter.ToInt32(b, 4), header = BitConverter.ToInt16(b, 8), size = BitConverter.ToInt16(b, 10);
        var fields = new List<(string name, int len)>();
        for (int o = 32; b[o] != 0x0D; o += 32) fields.Add((System.Text.Encoding.ASCII.GetString(b, o, 11).TrimEnd('\0'), b[o + 16]));
        return Enumerable.Range(0, count).Select(r =>
        {
            int at = header + r * size + 1; // after the deletion flag
            return fields.ToDictionary(f => f.name, f => { var v = System.Text.Encoding.ASCII.GetString(b, at, f.len).Trim(); at += f.len; return v; });
        }).ToList();
    }

    internal static string Elapsed(DateTime from, DateTime to)
    {
        var t = to - from;
        return $"{(int)t.TotalHours:D2}:{t.Minutes:D2}:{t.Seconds:D2}.{t.Milliseconds:D3}";
    }

    // ---- tests ----

    [Fact]
    public void J16_route_then_all_started_clock_runs_manual_and_csv_detections_become_results_then_stop()
    {
        var race = NewRace("J16");
        var console = OpenConsole(race);
        race_run_devices devices = null;
        bool done = false;
        try
        {
            // one route: only it gets a gun start
            PickRoute(console, race.R1);
            Click(console, "bStartStop");
            Ui.WaitFor(() => GunStart(race.R1) != null);
            Assert.Null(GunStart(race.R2));
            // the clock runs from the route's start
            var timer = Get<Label>(console, "lblTimer");
            string first = null;
            Ui.WaitFor(() => Regex.IsMatch(first = timer.Text, @"^00:00:\d\d$"));
            Ui.WaitFor(() => timer.Text != first);
            // stop, then start every route: the first keeps its gun start, the second gets one
            PickRoute(console, 0);
            PostClick(console, "bStartStop");
            Ui.Answer(DialogResult.Yes);
            DateTime gun1 = GunStart(race.R1).Value;
            Ui.WaitFor(() => Get<IconButton>(console, "bStartStop").IconChar == IconChar.Play);
            Click(console, "bStartStop");
            Ui.WaitFor(() => GunStart(race.R2) != null);
            Assert.Equal(gun1, GunStart(race.R1));
            DateTime gun2 = GunStart(race.R2).Value;
            Assert.NotEqual(gun1, gun2); // the box's time, not the first route's

            // manual entry (the devices panel): a bib nobody has is ignored, bib 101 makes its two laps
            Click(console, "bBox");
            devices = Ui.OpenForm<race_run_devices>();
            Click(devices, "bEditManualTime");
            void Manual(string bib, DateTime at)
            {
                Ui.Run(() =>
                {
                    Get<Control>(devices, "txtManInsertTime").Text = at.ToString("HH:mm:ss");
                    Get<TextBox>(devices, "txtBibInsertManual").Text = bib;
                    Get<Button>(devices, "bInsertManual").PerformClick();
                });
            }
            DateTime sec1 = gun1.AddTicks(-(gun1.Ticks % TimeSpan.TicksPerSecond)), lap1 = sec1.AddSeconds(61), lap2 = lap1.AddSeconds(60);
            Manual("999", lap1);
            Manual("101", lap1);
            Ui.WaitFor(() => Count("SELECT count(*) FROM rilevazioni WHERE id_gara=@g", ("g", race.Id)) == 1);
            Manual("101", lap2);
            Ui.WaitFor(() => Count("SELECT count(*) FROM rilevazioni WHERE id_gara=@g", ("g", race.Id)) == 2);
            Assert.Equal(2, Count("SELECT count(*) FROM rilevazioni WHERE id_atleta=@a AND codice_chip=@c AND id_percorso=@p", ("a", race.Entrant["101"]), ("c", Chip("101")), ("p", race.R1)));

            // a CSV file of detections (reader protocol 0 layout), imported as manual lap detections
            Settings.Default.tcp_protocol_type = 0;
            string csv = Path.Combine(Path.GetTempPath(), $"t9_detections_{race.Id}.csv");
            DateTime sec2 = gun2.AddTicks(-(gun2.Ticks % TimeSpan.TicksPerSecond)), c102 = sec1.AddSeconds(90.25), c201 = sec2.AddSeconds(70.5), c202 = sec2.AddSeconds(50.75);
            File.WriteAllLines(csv, new[] { (Chip("102"), c102), (Chip("201"), c201), (Chip("202"), c202) }
                .Select(d => $"{d.Item1};{d.Item2:HH:mm:ss.fff};1;99;{d.Item2:yyyyMMdd};-50"));
            PostClick(console, "bImportCsv");
            RacesTests.AnswerFileDialog(csv);
            var import = Ui.OpenForm<import_csv_detections>();
            Ui.WaitFor(() => Get<DataGridView>(import, "dgRilevazioni").RowCount == 3);
            Ui.Run(() => Get<CheckBox>(import, "chkManuale").Checked = true);
            PostClick(import, "bConfirm");
            Assert.Contains("(3)", Ui.Answer(DialogResult.OK));
            Ui.WaitFor(() => Count("SELECT count(*) FROM rilevazioni WHERE id_gara=@g", ("g", race.Id)) == 5);

            // each detection updated its entrant: laps, total time, average, state
            Ui.WaitFor(() => Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND n_giri > 0", ("g", race.Id)) == 4);
            var row = Results(console).ToDictionary(i => i.pettorale);
            Assert.Equal((2, Elapsed(gun1, lap2), "1"), (row["101"].n_giri, row["101"].tempo_totale, row["101"].stato_gara));
            Assert.Equal((1, Elapsed(gun1, c102), "0"), (row["102"].n_giri, row["102"].tempo_totale, row["102"].stato_gara));
            Assert.Equal((1, Elapsed(gun2, c202)), (row["202"].n_giri, row["202"].tempo_totale));
            Assert.All(row.Values, i => Assert.True(double.Parse(i.media, System.Globalization.CultureInfo.InvariantCulture) > 0, i.media));
            Assert.Equal(Elapsed(gun2, c201), App.Scalar("SELECT tempo_totale FROM iscrizioni WHERE id=@i", ("i", race.Entrant["201"])));

            // the ranking button sorts the results (more laps first, then total time) and numbers the positions
            Click(console, "bSortCalcolaClassifica");
            Assert.Equal(new[] { ("101", 1), ("202", 2), ("201", 3), ("102", 4) }, Results(console).Select(i => (i.pettorale, i.posizione)));

            // stop the race: the clock stops
            PickRoute(console, 0);
            PostClick(console, "bStartStop");
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => Get<IconButton>(console, "bStartStop").IconChar == IconChar.Play);
            string stopped = Ui.Run(() => timer.Text);
            Thread.Sleep(2500);
            Assert.Equal(stopped, Ui.Run(() => timer.Text));
            done = true;
        }
        finally
        {
            if (devices != null) try { Ui.Run(() => devices.Close()); } catch when (!done) { }
            CloseConsole(console, done);
        }
    }

    [Fact]
    public void J17_recalculation_detection_list_delete_and_export_unknown_chip_handicap_dsq_dnf_dns_and_points()
    {
        var race = NewRace("J17");
        DateTime gun = DateTime.Today.AddHours(10);
        var ids = Detections(race, gun, ("101", 60), ("101", 120), ("102", 90), ("201", 70), ("202", 80), ("103", 100));
        var console = OpenConsole(race);
        var results = Get<SfDataGrid>(console, "dgRisultati");
        race_detections_list list = null;
        bool done = false;
        try
        {
            // recalculation of every entrant from the detections (asked first)
            PostClick(console, "bRicalcolaTempi");
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND n_giri > 0", ("g", race.Id)) == 4);
            Assert.Equal((2, "00:02:00.000", "1"), ((int)Col("n_giri", race.Entrant["101"]), (string)Col("tempo_totale", race.Entrant["101"]), (string)Col("stato_gara", race.Entrant["101"])));
            Assert.Equal((1, "00:01:30.000", "0"), ((int)Col("n_giri", race.Entrant["102"]), (string)Col("tempo_totale", race.Entrant["102"]), (string)Col("stato_gara", race.Entrant["102"])));

            // the detections list: 101's second detection deleted (asked first), then the list exported as CSV
            Click(console, "bRilevazioniDettagli");
            list = Ui.OpenForm<race_detections_list>();
            var dets = Get<SfDataGrid>(list, "dgRilevazioni");
            SelectRow(dets, "id", ids[1]);
            PostMenu(dets, "cancellaToolStripMenuItem");
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => Count("SELECT count(*) FROM rilevazioni WHERE id_gara=@g", ("g", race.Id)) == 5);
            Assert.Equal(0, Count("SELECT count(*) FROM rilevazioni WHERE id=@i", ("i", ids[1])));
            string csv = TempFile("csv");
            PostClick(list, "bDownloadCsv");
            RacesTests.AnswerFileDialog(csv);
            Ui.Answer(DialogResult.OK);
            string sep = Settings.Default.csv_separator;
            var lines = File.ReadAllLines(csv).Where(l => l.Length > 0).ToList();
            Assert.Equal(5, lines.Count); // the header and the four entrants with detections
            Assert.EndsWith(sep + "00:01:00.000" + sep, lines.Single(l => l.StartsWith("101" + sep)));
            Assert.EndsWith(sep + "00:01:30.000" + sep, lines.Single(l => l.StartsWith("102" + sep)));
            Ui.Run(() => list.Close());
            // the console's detections panel takes the reloaded list: the deleted detection is gone from it
            var panel = Get<SfDataGrid>(console, "dgDetections");
            Ui.WaitFor(() => panel.View.Records.Count == 5 && panel.View.Records.All(r => ((rilevazioni)r.Data).id != ids[1]));

            // 101 recalculated alone (its row's menu): one lap left
            SelectRow(results, "pettorale", "101");
            PostMenu(results, "ricalcolo_tot");
            Ui.WaitFor(() => (int)Col("n_giri", race.Entrant["101"]) == 1);
            Assert.Equal(("00:01:00.000", "0"), ((string)Col("tempo_totale", race.Entrant["101"]), (string)Col("stato_gara", race.Entrant["101"])));

            // the unknown chip's detection is given to a new entrant (bib 103, route A), who gets its lap
            SelectRow(Get<SfDataGrid>(console, "dgDetections"), "codice_chip", Chip("103"));
            PostMenu(Get<SfDataGrid>(console, "dgDetections"), "assegnaNuovoToolStripMenuItem");
            var add = Ui.OpenForm<user_add>();
            Ui.WaitFor(() => Get<ComboBox>(add, "cmbPercorso").Items.Count == 2);
            Ui.Run(() =>
            {
                Assert.Equal(Chip("103"), Get<Control>(add, "txtChip").Text);
                Get<Control>(add, "txtNome").Text = "Name";
                Get<Control>(add, "txtCognome").Text = "Surname103";
                Get<Control>(add, "txtPettorale").Text = "103";
                Get<ComboBox>(add, "cmbPercorso").SelectedValue = race.R1;
            });
            Click(add, "bSalva");
            Ui.WaitFor(() => add.update_on_close);
            Ui.Run(() => add.Close());
            int e103 = Convert.ToInt32(App.Scalar("SELECT id FROM iscrizioni WHERE id_gara=@g AND pettorale='103'", ("g", race.Id)));
            Ui.WaitFor(() => (int)Col("n_giri", e103) == 1);
            Assert.Equal(e103, Count("SELECT id_atleta FROM rilevazioni WHERE id=@i", ("i", ids[5])));
            Assert.Equal("00:01:40.000", Col("tempo_totale", e103));

            // a 25 s handicap for 102 (90 s → 65 s): it moves up to second
            SelectRow(results, "pettorale", "102");
            PostMenu(results, "assegnaHandicapToolStripMenuItem");
            var handicap = Ui.OpenForm<race_handicap>();
            Ui.Run(() => Get<NumericUpDown>(handicap, "numHandicap").Value = 25);
            Click(handicap, "bConfirm");
            Ui.WaitFor(() => Results(console).Single(i => i.pettorale == "102").tempo_real_time == "00:01:05.000");
            Assert.Equal(("00:01:05.000", 25), Results(console).Where(i => i.pettorale == "102").Select(i => (i.tempo_totale, i.penalita)).Single());
            Assert.Equal(("00:01:05.000", 25), ((string)Col("tempo_totale", race.Entrant["102"]), Convert.ToInt32(Col("penalita", race.Entrant["102"]))));
            Click(console, "bSortCalcolaClassifica");
            Assert.Equal(new[] { ("101", 1), ("102", 2), ("201", 3), ("202", 4), ("103", 5) }, Results(console).Select(i => (i.pettorale, i.posizione)));

            // DSQ, DNF, DNS: out of the ranking (position 0, after the others)
            foreach (var (bib, item, state) in new[] { ("201", "dsq", "2"), ("202", "dnf", "3"), ("103", "dns", "4") })
            {
                int who = bib == "103" ? e103 : race.Entrant[bib];
                SelectRow(results, "pettorale", bib);
                PostMenu(results, item);
                Ui.WaitFor(() => (string)Col("stato_gara", who) == state);
            }
            Click(console, "bSortCalcolaClassifica");
            var ranked = Results(console);
            Assert.Equal(new[] { ("101", 1), ("102", 2) }, ranked.Take(2).Select(i => (i.pettorale, i.posizione)));
            Assert.All(ranked.Skip(2), i => Assert.Equal(0, i.posizione));

            // points by position from the points table
            App.Execute("DELETE FROM punteggi WHERE posizione IN (1, 2)");
            App.Execute("INSERT INTO punteggi (posizione, punti) VALUES (1, 25), (2, 18)");
            Settings.Default.report_punteggi = 0;
            Click(console, "bCalcolaPunteggi");
            Ui.WaitFor(() => Convert.ToInt32(Col("punti", race.Entrant["102"])) == 18);
            Assert.Equal(25, Convert.ToInt32(Col("punti", race.Entrant["101"])));
            Assert.Equal(new[] { 25, 18, 0, 0, 0 }, Results(console).Select(i => i.punti));

            // more laps than the route's two (101 gets three more, one deleted in the list so the console reloads them): still finished
            var extra = Detections(race, gun, ("101", 180), ("101", 240), ("101", 300));
            Click(console, "bRilevazioniDettagli");
            list = Ui.OpenForm<race_detections_list>();
            SelectRow(Get<SfDataGrid>(list, "dgRilevazioni"), "id", extra[2]);
            PostMenu(Get<SfDataGrid>(list, "dgRilevazioni"), "cancellaToolStripMenuItem");
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => Count("SELECT count(*) FROM rilevazioni WHERE id=@i", ("i", extra[2])) == 0);
            Ui.Run(() => list.Close());
            Ui.WaitFor(() => Get<SfDataGrid>(console, "dgDetections").View.Records.Count == 7);
            SelectRow(results, "pettorale", "101");
            PostMenu(results, "ricalcolo_tot");
            Ui.WaitFor(() => (int)Col("n_giri", race.Entrant["101"]) == 3);
            Assert.Equal("1", Col("stato_gara", race.Entrant["101"]));
            done = true;
        }
        finally
        {
            if (list != null && !list.IsDisposed) try { Ui.Run(() => list.Dispose()); } catch when (!done) { }
            CloseConsole(console, done);
        }
    }

    [Fact]
    public void J18_results_exported_as_csv_dbf_json_html_and_excel_best_lap_and_print_preview_behind_the_demo_check()
    {
        var race = NewRace("J18");
        DateTime gun = DateTime.Today.AddHours(9);
        Detections(race, gun, ("101", 60), ("101", 115), ("102", 90), ("201", 70), ("202", 80));
        foreach (var (bib, laps, time) in new[] { ("101", 2, "00:01:55.000"), ("102", 1, "00:01:30.000"), ("201", 1, "00:01:10.000"), ("202", 1, "00:01:20.000") })
            App.Execute("UPDATE iscrizioni SET n_giri=@n, tempo_totale=@t, tempo_real_time=@t, media='30.0', stato_gara=@s WHERE id=@i",
                ("n", laps), ("t", time), ("s", laps == 2 ? "1" : "0"), ("i", race.Entrant[bib]));
        var console = OpenConsole(race);
        bool done = false;
        try
        {
            // ranked at opening: 101 (two laps), then 201, 202, 102 by time
            Assert.Equal(new[] { ("101", 1), ("201", 2), ("202", 3), ("102", 4) }, Results(console).Select(i => (i.pettorale, i.posizione)));
            string sep = Settings.Default.csv_separator;

            string csv = TempFile("csv");
            Export(console, "fileCSVToolStripMenuItem", csv);
            Ui.Answer(DialogResult.OK);
            var rows = File.ReadAllLines(csv).Where(l => l.Length > 0).ToList();
            Assert.Equal(5, rows.Count);
            Assert.StartsWith($"1{sep}{race.Entrant["101"]}{sep}{race.R1}{sep}101{sep}{Chip("101")}{sep}Name{sep}Surname101{sep}", rows[1]);
            Assert.EndsWith($"{sep}2{sep}{sep}00:01:55.000{sep}", rows[1]);
            Assert.StartsWith($"4{sep}{race.Entrant["102"]}{sep}", rows[4]);

            string dbf = TempFile("dbf");
            Export(console, "dBFToolStripMenuItem", dbf);
            Ui.Answer(DialogResult.OK);
            var recs = ReadDbf(dbf);
            Assert.Equal(new[] { ("Surname101 Name", "1", "01:55"), ("Surname201 Name", "2", "01:10"), ("Surname202 Name", "3", "01:20"), ("Surname102 Name", "4", "01:30") },
                recs.Select(r => (r["TESTO"], r["PIAZ"], r["RIS_CAR"])));
            Assert.Equal("Loc", recs[0]["LUOGO"]);
            Assert.Equal(race.Id.ToString(), recs[0]["GARA"]);

            string json = TempFile("json");
            Export(console, "jsonToolStripMenuItem", json);
            Ui.Answer(DialogResult.OK);
            var results = (Newtonsoft.Json.Linq.JArray)Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(json))["results"];
            Assert.Equal(new[] { ("101", 1, "00:01:55.000", 2000), ("201", 2, "00:01:10.000", 1000), ("202", 3, "00:01:20.000", 1000), ("102", 4, "00:01:30.000", 1000) },
                results.Select(r => ((string)r["pettorale"], (int)r["posizione"], (string)r["tempo_totale"], (int)r["distanza"])));

            string html = TempFile("html");
            Export(console, "hTMLToolStripMenuItem", html);
            Ui.Answer(DialogResult.OK);
            string page = File.ReadAllText(html);
            Assert.Contains(System.Net.WebUtility.HtmlEncode(race.Name), page);
            Assert.True(page.IndexOf("Surname101") < page.IndexOf("Surname201") && page.IndexOf("Surname201") < page.IndexOf("Surname102"), "rows in ranking order");
            Assert.Contains("00:01:55.000", page);

            string xlsx = TempFile("xlsx");
            Export(console, "excelToolStripMenuItem", xlsx);
            ClosedXML.Excel.XLWorkbook Open() { try { return new ClosedXML.Excel.XLWorkbook(xlsx); } catch (Exception) { return null; } }
            ClosedXML.Excel.XLWorkbook workbook = null;
            Ui.WaitFor(() => File.Exists(xlsx) && (workbook = Open()) != null);
            using (var wb = workbook)
            {
                var ws = wb.Worksheets.First();
                var cell = ws.CellsUsed().Single(c => c.GetString() == "Surname101");
                Assert.Contains(ws.Row(cell.Address.RowNumber).CellsUsed(), c => c.GetString() == "00:01:55.000");
                Assert.Equal(4, ws.CellsUsed().Count(c => c.GetString().StartsWith("Surname")));
            }

            // best lap: 101's second lap (55 s) over all routes; on route B, 201's first lap
            Click(console, "bBestLap");
            var best = Ui.OpenForm<race_best_lap>();
            Assert.Equal(("101 - Name Surname101", "2"), Ui.Run(() => (Get<Label>(best, "lblAtleta").Text, Get<Label>(best, "lblLap").Text)));
            Assert.Contains("55", Ui.Run(() => Get<Label>(best, "lblTempo").Text));
            Ui.Run(() => Get<ComboBox>(best, "cmbSelezionaPercorso").SelectedValue = race.R2);
            Assert.Equal(("201 - Name Surname201", "1"), Ui.Run(() => (Get<Label>(best, "lblAtleta").Text, Get<Label>(best, "lblLap").Text)));
            Ui.Run(() => best.Close());

            // print: the demo check refuses it here...
            PostClick(console, "bStampa");
            Assert.Contains(resource.msg_vietato_demo, Ui.Answer(DialogResult.OK));
            Assert.Empty(Ui.Run(() => Application.OpenForms.OfType<race_print_settings>().ToList()));
            // ...so the test begins behind it, doing what bStampa_Click does after the check (its private steps by reflection):
            // rank, then the print settings window with the console's entrants and routes, its closing handled by the console
            Ui.Run(() =>
            {
                var t = typeof(race_run);
                const BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
                t.GetMethod("SortBindingListClassifica", f).Invoke(console, null);
                t.GetMethod("CalculatePositions", f).Invoke(console, null);
                var entrants = (SortableBindingList<iscrizioni>)t.GetField("bIscrizioni", f).GetValue(console);
                globals.CalcolaTuttiDistacchi(entrants, Get<SfComboBox>(console, "cmbOrdinamentoClassifica").SelectedIndex, (GaraConfig)t.GetField("config", f).GetValue(console));
                var settings = new race_print_settings((gare)t.GetField("GARA", f).GetValue(console), entrants, (System.ComponentModel.BindingList<percorsi>)t.GetField("bPercorsi", f).GetValue(console));
                t.GetField("form_print_set", f).SetValue(console, settings);
                settings.FormClosing += (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), console, t.GetMethod("Form_print_set_FormClosing", f));
                settings.Show(console);
                t.GetField("ReportFormIsOpen", f).SetValue(console, true);
            });
            var print = Ui.OpenForm<race_print_settings>();

            // its points page: another ranking for the points and one value typed in the table, both saved
            App.Execute("DELETE FROM punteggi WHERE posizione IN (1, 2)");
            App.Execute("INSERT INTO punteggi (posizione, punti) VALUES (1, 25), (2, 18)");
            Click(print, "bPunteggi");
            race_print_set_punteggi points = null;
            Ui.WaitFor(() => (points = Ui.All<race_print_set_punteggi>(print).FirstOrDefault()) != null);
            var pointsGrid = Get<Syncfusion.Windows.Forms.Grid.GridControl>(points, "gridPunteggi");
            int second = 0, ranking = Settings.Default.report_punteggi == 1 ? 2 : 1;
            Ui.WaitFor(() => (second = Enumerable.Range(1, pointsGrid.RowCount).FirstOrDefault(r => pointsGrid[r, 1].Text == "2" && pointsGrid[r, 2].Text == "18")) > 0);
            Ui.Run(() =>
            {
                Get<ComboBox>(points, "cmbTipo").SelectedValue = ranking;
                var cells = Ui.All<DataGridView>(pointsGrid).First();
                cells.CurrentCell = cells.Rows[second].Cells[1];
                cells.BeginEdit(true);
                cells.EditingControl.Text = "20";
                cells.EndEdit();
            });
            PostClick(points, "bSalva");
            Assert.Contains(resource.msg_salvataggio_dati_ok, Ui.Answer(DialogResult.OK));
            Assert.Equal((ranking, 25, 20), (Settings.Default.report_punteggi, Count("SELECT punti FROM punteggi WHERE posizione=1"), Count("SELECT punti FROM punteggi WHERE posizione=2")));
            Settings.Default.report_punteggi = 0;

            // its HTML report page: the laps column added and the team column taken away in the fields dialog, then the report written
            // (the first commit's designer hides its button, Visible = false: shown here, then clicked)
            Ui.Run(() => { var b = Get<Button>(print, "bHtmlReport"); b.Visible = true; b.PerformClick(); });
            race_html_report report = null;
            Ui.WaitFor(() => (report = Ui.All<race_html_report>(print).FirstOrDefault()) != null);
            Ui.Run(() => Get<ComboBox>(report, "cmbTemplate").SelectedItem = "absolute_classification");
            PostClick(report, "bConfiguraCampi");
            var fields = Ui.OpenForm<TemplateFieldsSelector>();
            Ui.Run(() =>
            {
                var list = Get<CheckedListBox>(fields, "lstFields");
                list.SetItemChecked(list.Items.IndexOf(resource.n_giri), true);
                list.SetItemChecked(list.Items.IndexOf(resource.anagrafica_nome_team), false);
            });
            Click(fields, "btnSave");
            Ui.WaitFor(() => fields.IsDisposed);
            Click(report, "bGenera");
            string reportPage = File.ReadAllText(Ui.Run(() => Get<Label>(report, "lblEsito").Text));
            var reportRows = Regex.Matches(reportPage, "<tr><td>.*?</tr>").Cast<Match>().Select(m => m.Value).ToList();
            Assert.Equal(new[] { "101", "201", "202", "102" }, reportRows.Select(r => Regex.Match(r, "<td>Surname(\\d+) Name</td>").Groups[1].Value));
            Assert.Contains("<td>00:01:55.000</td><td>2</td></tr>", reportRows[0]);
            Assert.DoesNotContain("<td>Team</td>", reportPage);

            App.CopyReports();
            Click(print, "bStampa");
            var preview = Ui.OpenForm<print_preview>();
            DataGridView table = null;
            Ui.WaitFor(() => (table = Ui.All<DataGridView>(preview).FirstOrDefault(g => g.Rows.Cast<DataGridViewRow>().Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == "Surname101")))) != null);
            var shown = Ui.Run(() => table.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToList());
            Assert.Equal(4, shown.Count);
            Assert.Contains(shown, r => r.Contains("Surname101") && r.Contains("00:01:55"));
            Ui.Run(() => preview.Close());

            // the relay reports' rankings: a team with no passes yet has no pace; the men's legs keep the women's passes
            // between them (by last pass: 201 at 70 s, 202, 102 at 90 s, 101 at 115 s)
            App.Execute("INSERT INTO iscrizioni (id_gara, id_percorso, pettorale, codice_chip, nome, cognome, sesso, nome_team, stato_gara, n_ondata) VALUES (@g, @p, '301', @c, 'Name', 'Surname301', 'M', 'Late', '0', 0)",
                ("g", race.Id), ("p", race.R1), ("c", Chip("301")));
            var teams = db_ralmetec.GetTeamResultsAsync(race.Id, 1000).Result;
            Assert.Equal(new[] { ("Team", 5), ("Late", 0) }, teams.Select(t => (t.NomeTeam, t.GiriTotali)));
            Assert.Equal("", teams[1].Media);
            var men = db_ralmetec.GetStaffettaClassificaConcorrentiAsync(race.Id, 1000, db_ralmetec.FiltroSesso.Maschi).Result;
            Assert.Equal(new[] { ("Surname101", "00:00:25"), ("Surname201", "00:01:10") }, men.Select(m => (m.Cognome, m.TempoTotale)));

            done = true;
        }
        finally { CloseConsole(console, done); }
    }
}
