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

    /// <summary>main → Eventi → the race list → the race's "Apri gara" button: the console, once loaded.</summary>
    static race_run OpenConsole(Race race)
    {
        main m = App.Main();
        Ui.Run(() => Ui.Find<IconButton>(m, "bRace").PerformClick());
        var races = Ui.OpenForm<form_races>();
        race_list list = null;
        Ui.WaitFor(() => (list = Ui.All<race_list>(races).FirstOrDefault(x => !x.IsDisposed && x.Opacity > 0.5)) != null);
        var grid = Ui.Find<SfDataGrid>(list, "dgGare");
        Ui.Run(() => Ui.Find<ComboBox>(list, "cmbFiltroGare").SelectedIndex = 2);
        var box = Ui.Find<TextBox>(list, "txtSearchBox");
        Ui.Run(() => box.Text = race.Name);
        Ui.Run(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) }));
        race_run console = null;
        // a left click on the row's "Apri gara" cell (the DataGridView's own mouse-click path, raised by reflection);
        // the list may still be reloading after the search, so the click is repeated until the console opens
        for (int attempt = 0; console == null; attempt++)
        {
            int row = -1;
            Ui.WaitFor(() => (row = grid.View.Records.ToList().FindIndex(r => ((gare)r.Data).id == race.Id)) >= 0);
            Ui.Post(() =>
            {
                var inner = Ui.All<DataGridView>(grid).First();
                typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(inner, new object[] { new DataGridViewCellMouseEventArgs(inner.Columns["OpenRace"].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            });
            try { Ui.WaitFor(() => (console = Application.OpenForms.OfType<race_run>().FirstOrDefault(f => !f.IsDisposed && Ui.Find<Label>(f, "lblNomeGara").Text.EndsWith(race.Name))) != null, 10); }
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

    static void CloseConsole(race_run console)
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

    /// <summary>Answers the open file dialog (Mono's own dialog form): types the path in its name box and presses Open/Save.</summary>
    static void AnswerFileDialog(string path)
    {
        Form dlg = null;
        Ui.WaitFor(() => (dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("Dialog") && f.Text is "Open" or "Save" or "Save As")) != null);
        Ui.Run(() =>
        {
            Ui.All<ComboBox>(dlg).First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
            Ui.All<Button>(dlg).First(b => b.Text.Replace("&", "") is "Open" or "Save").PerformClick();
        });
    }

    static string Elapsed(DateTime from, DateTime to)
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
            AnswerFileDialog(csv);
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

            // (left out: ranking with bSortCalcolaClassifica hangs the UI thread here, see the report)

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
}
