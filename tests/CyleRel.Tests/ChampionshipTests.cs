using System.Diagnostics;
using System.Reflection;
using CyleRel.classes;
using CyleRel.forms;
using CyleRel.Properties;
using FontAwesome.Sharp;
using LiveRALMETEC;
using Newtonsoft.Json.Linq;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.GridCommon.ScrollAxis;
using Syncfusion.WinForms.ListView;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.Tests;

/// <summary>
/// J20: championships, from main → Eventi → Campionati: make one, link two races with results,
/// its standings across both races, exports and reports, publish to live, delete.
/// </summary>
public class ChampionshipTests
{
    // ---------- helpers ----------

    static string Unique(string what) => what + " " + Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>
    /// Two races, one route each, with finishers: by gun time Bianchi leads (1:19:30 vs 1:20:00),
    /// by real time Rossi does (1:18:00 vs 1:19:10); Verdi (F, team A) runs both, Neri only the first.
    /// </summary>
    static (int r1, int r2) NewRacesWithResults(string tag)
    {
        // App.Start comes first, so the program has started on this run's database before
        // App.Scalar opens a connection from globals.StringaConnessione.
        App.Start();
        int Race(string name, DateTime date)
        {
            // RETURNING id makes ExecuteScalar hand back the new race id, which links its route
            // and results.
            int id = Convert.ToInt32(App.Scalar("INSERT INTO gare (nome_gara, data_gara, luogo, disciplina, descrizione, organizzazione) VALUES (@n, @d, 'Roma', '1', '', '') RETURNING id",
                ("n", name), ("d", date)));
            // Exactly one route per race: the later subqueries SELECT id FROM percorsi WHERE
            // id_gara=@g are used as single values and rely on it.
            App.Execute("INSERT INTO percorsi (id_gara, nome, descrizione, lunghezza) VALUES (@g, '10K', '10K', 10000)", ("g", id));
            return id;
        }
        // Every result is a finisher (stato_gara '1'), with the team name used as team code too
        // and the category derived from sex, SF for F and SM otherwise.
        void Result(int race, string bib, string name, string surname, string team, string sex, string tot, string rt, int points) =>
            App.Execute("INSERT INTO iscrizioni (id_gara, id_percorso, pettorale, nome, cognome, nome_team, codice_team, categoria, sesso, stato_gara, tempo_totale, tempo_real_time, media, punti, quota_iscrizione, data_nascita) " +
                "VALUES (@g, (SELECT id FROM percorsi WHERE id_gara=@g), @b, @n, @c, @t, @t, @cat, @s, '1', @tot, @rt, '15.0', @p, 0, '1990-05-01')",
                ("g", race), ("b", bib), ("n", name), ("c", surname), ("t", team), ("cat", sex == "F" ? "SF" : "SM"), ("s", sex), ("tot", tot), ("rt", rt), ("p", points));
        // The two stage dates are a month apart, and both stage names start with the tag so
        // exports can be matched to them.
        int r1 = Race(tag + " stage 1", new DateTime(2026, 3, 1, 9, 0, 0)), r2 = Race(tag + " stage 2", new DateTime(2026, 4, 1, 9, 0, 0));
        // Worked sums: the first pair gives gun 40:00+40:00 = 1:20:00, real 39:00+39:00 = 1:18:00,
        // 22 points, while the second gives 39:30+40:00 = 1:19:30, 39:20+39:50 = 1:19:10, 12+10 =
        // 22 points.
        Result(r1, "1", "Mario", "Rossi", "Team A", "M", "00:40:00.000", "00:39:00.000", 10);
        Result(r1, "2", "Luca", "Bianchi", "Team B", "M", "00:39:30.000", "00:39:20.000", 12);
        Result(r1, "3", "Anna", "Verdi", "Team A", "F", "00:45:00.000", "00:44:50.000", 8);
        // Only the first race has bib 4, so that athlete counts one race and is absent from
        // anything limited to those who ran every stage.
        Result(r1, "4", "Paolo", "Neri", "Team B", "M", "00:50:00.000", "00:49:50.000", 5);
        Result(r2, "1", "Mario", "Rossi", "Team A", "M", "00:40:00.000", "00:39:00.000", 12);
        Result(r2, "2", "Luca", "Bianchi", "Team B", "M", "00:40:00.000", "00:39:50.000", 10);
        Result(r2, "3", "Anna", "Verdi", "Team A", "F", "00:44:00.000", "00:43:50.000", 9);
        return (r1, r2);
    }

    /// <summary>A championship grouping by name and surname, linked to these races' routes (as the link window stores them).</summary>
    static int NewChampionship(string name, params int[] races)
    {
        App.Start();
        // associa_nome and associa_cognome are both true, so athletes across races are matched by
        // name and surname without ticking them in the grid.
        int id = Convert.ToInt32(App.Scalar("INSERT INTO campionati (nome, descrizione, disciplina, associa_nome, associa_cognome, data_creazione, data_inizio, live_link_edit, live_link_public, live_link_risultati) " +
            "VALUES (@n, '', '1', true, true, now(), @d, '', '', '') RETURNING id", ("n", name), ("d", new DateTime(2026, 3, 1, 9, 0, 0))));
        // With no races passed, no link rows are written, which gives the empty championship of
        // the last test.
        foreach (int r in races)
            App.Execute("INSERT INTO gare_campionati (id_campionato, id_gara, id_percorso_gara) VALUES (@c, @g, (SELECT id FROM percorsi WHERE id_gara=@g))", ("c", id), ("g", r));
        return id;
    }

    /// <summary>main → Eventi → Campionati: the championships list inside form_races.</summary>
    static (form_races races, race_campionati list, SfDataGrid grid) OpenChampionships()
    {
        main m = App.Main();
        Ui.Run(() => Ui.Find<IconButton>(m, "bRace").PerformClick());
        // Ui.OpenForm returns the form_races window that the bRace click opened.
        var races = Ui.OpenForm<form_races>();
        Ui.Run(() => Ui.Find<IconButton>(races, "bCampionati").PerformClick());
        race_campionati list = null;
        // Only an instance that is not disposed is taken, since an earlier test may leave a
        // disposed list inside a closed form_races.
        Ui.WaitFor(() => (list = Ui.All<race_campionati>(races).FirstOrDefault(x => !x.IsDisposed)) != null);
        var grid = Ui.Find<SfDataGrid>(list, "dgCampionati");
        // The grid is usable only once its columns exist; the column lookups by MappingName below
        // depend on it.
        Ui.WaitFor(() => grid.Columns.Count > 0);
        return (races, list, grid);
    }

    /// <summary>
    /// Gives -1 when no record matches, which callers poll on until the row appears or, after a
    /// delete, until it is gone.
    /// </summary>
    static int RowOf(SfDataGrid grid, Func<object, bool> match) =>
        Ui.Run(() => grid.View.Records.ToList().FindIndex(r => match(r.Data)));

    /// <summary>
    /// Assumes the grid is bound to campionati records; any other record type would fail the cast.
    /// </summary>
    static Func<object, bool> Champ(int id) => o => ((campionati)o).id == id;

    /// <summary>A left click on a cell of the grid (its DataGridView's CellMouseClick: there is no mouse here).</summary>
    static void ClickCell(SfDataGrid grid, Func<object, bool> match, string column)
    {
        int r = -1;
        // The row index is taken in the grid's view order, which is also the inner DataGridView's
        // row order used below.
        Ui.WaitFor(() => (r = RowOf(grid, match)) >= 0);
        Ui.Post(() =>
        {
            var inner = Ui.All<DataGridView>(grid).First();
            int c = grid.Columns.ToList().FindIndex(x => x.MappingName == column);
            inner.CurrentCell = inner.Rows[r].Cells[c]; // a click makes the cell current first
            // OnCellMouseClick is protected, so it is invoked by reflection with the found column
            // and row indexes and a single left click.
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(inner, new object[] { new DataGridViewCellMouseEventArgs(c, r, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        });
    }

    /// <summary>Ticks a check box of the championship's row, and waits for it to be stored.</summary>
    static void Tick(SfDataGrid grid, int id, string column)
    {
        // The column name doubles as the campionati property name, so a column must be bound to a
        // property of the same name.
        bool Shown() => (bool)typeof(campionati).GetProperty(column).GetValue(grid.View.Records.Select(r => r.Data).Single(Champ(id)));
        ClickCell(grid, Champ(id), column);
        try { Ui.WaitFor(Shown, 5); }
        catch (TimeoutException) { ClickCell(grid, Champ(id), column); Ui.WaitFor(Shown, 5); } // the click came while the grid was rebuilding its rows
        // The tick counts only when the database row holds true, not merely the grid record.
        Ui.WaitFor(() => Equals(true, App.Scalar("SELECT " + column + " FROM campionati WHERE id=@i", ("i", id))));
    }

    /// <summary>Selects the rows as the user's clicks do (current cell, ctrl for more rows).</summary>
    static void Select(SfDataGrid grid, params Func<object, bool>[] rows)
    {
        foreach (var match in rows)
        {
            int r = -1;
            Ui.WaitFor(() => (r = RowOf(grid, match)) >= 0);
            Ui.Run(() =>
            {
                // Moving the current cell drops the earlier selection, so the already selected
                // rows are kept and selected again, as a ctrl-click does.
                var inner = Ui.All<DataGridView>(grid).First();
                var keep = inner.SelectedRows.Cast<DataGridViewRow>().ToList();
                // The record index is shifted by one because row 0 of the grid's row index is its
                // header row.
                grid.MoveToCurrentCell(new RowColumnIndex(r + 1, 1));
                foreach (var k in keep) k.Selected = true;
            });
        }
        // Passes only when exactly the requested rows are selected, with no leftover from before.
        Ui.WaitFor(() => grid.SelectedItems.Count == rows.Length);
    }

    /// <summary>The details window of that championship, once its standings are loaded.</summary>
    static (race_campionati_dettagli det, SfDataGrid grid) OpenDetails(SfDataGrid list, int id, string name, int rows)
    {
        // Opening from the OpenCampionato cell is the same click the user makes; the window is
        // then recognised by its title ending with the championship name.
        ClickCell(list, Champ(id), "OpenCampionato");
        race_campionati_dettagli det = null;
        Ui.WaitFor(() => (det = Application.OpenForms.OfType<race_campionati_dettagli>().FirstOrDefault(f => f.Text.EndsWith(name))) != null);
        var grid = Ui.Find<SfDataGrid>(det, "dgRisultati");
        // Waits for the expected record count, since the standings are loaded after the window
        // appears.
        Ui.WaitFor(() => grid.View != null && grid.View.Records.Count == rows && grid.Columns.Count > 0);
        return (det, grid);
    }

    static List<iscrizioni_campionato> Standings(SfDataGrid grid) =>
        Ui.Run(() => grid.View.Records.Select(r => (iscrizioni_campionato)r.Data).ToList());

    /// <summary>Answers a save dialog (Mono's own dialog form): the path in its name box, then Save.</summary>
    static void AnswerSaveDialog(string path)
    {
        Form dlg = null;
        // The save dialog is found as a visible form whose type name holds "Dialog" and which
        // contains an editable ComboBox of exactly that type, the file name box.
        Ui.WaitFor(() => (dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("Dialog")
            && Ui.All<ComboBox>(f).Any(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)))) != null);
        Ui.Run(() =>
        {
            Ui.All<ComboBox>(dlg).First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
            // The mnemonic ampersand is stripped before matching the button text to Save or OK.
            Ui.All<Button>(dlg).First(b => b.Text.Replace("&", "") is "Save" or "OK").PerformClick();
        });
    }

    /// <summary>Waits for the file to be written in full (its text holding every word).</summary>
    static string WaitForFile(string path, params string[] words)
    {
        string text = "";
        var sw = Stopwatch.StartNew();
        // Polls every 200 ms for up to 30 s, because files are written after the dialog closes and
        // may be partly written when first seen.
        while (sw.Elapsed.TotalSeconds < 30)
        {
            if (File.Exists(path))
            {
                try { text = Path.GetExtension(path) == ".pdf" ? PdfText(path) : Path.GetExtension(path) == ".xlsx" ? XlsxText(path) : File.ReadAllText(path); }
                catch (Exception) { } // still being written
                if (words.All(w => text.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)) return text; // the PDFs print names in capitals
            }
            Thread.Sleep(200);
        }
        // Fails with the last text read, which shows what the file held when time ran out.
        Assert.Fail(path + " does not hold " + string.Join(", ", words) + ": " + text);
        return text;
    }

    static string PdfText(string path)
    {
        // Runs pdftotext with "-" as output so the text arrives on standard output; pdftotext must
        // be on the PATH.
        var p = Process.Start(new ProcessStartInfo("pdftotext", $"\"{path}\" -") { UseShellExecute = false, RedirectStandardOutput = true });
        string text = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return text;
    }

    static string XlsxText(string path)
    {
        using var wb = new ClosedXML.Excel.XLWorkbook(path);
        // Only the first worksheet's used range is read, cells joined by ';' and rows by newlines,
        // so the word check sees plain text.
        return string.Join("\n", wb.Worksheet(1).RangeUsed().Rows().Select(r => string.Join(";", r.Cells().Select(c => c.GetString()))));
    }

    /// <summary>
    /// Searches depth-first through drop-down sub-items and returns the first item with that name,
    /// or null when none has it.
    /// </summary>
    static ToolStripItem MenuItem(ToolStripItemCollection items, string name) =>
        items.Cast<ToolStripItem>().Select(i => i.Name == name ? i : i is ToolStripDropDownItem d ? MenuItem(d.DropDownItems, name) : null).FirstOrDefault(i => i != null);

    /// <summary>
    /// The results the live stand-in holds for that race. LiveVelmetra is touched only in helpers: its address
    /// is read from the settings when the type is first met, which must be after App.Start.
    /// </summary>
    static JObject Results(int live)
    {
        using var http = new System.Net.Http.HttpClient();
        // The bearer token is the one LogIn stored in globals.live_token, so LogIn must have run
        // before.
        http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", globals.live_token);
        return JObject.Parse(http.GetStringAsync(LiveVelmetra.web_portal + "api/it/v2/ralmetec-client/race-results?id_race=" + live).Result);
    }

    static void LogIn()
    {
        string json = LiveVelmetra.login_api("demo@example.com", "demo", out _);
        globals.live_token = JObject.Parse(json)["api_access_token"].ToString();
    }

    static void CloseAll(race_campionati_dettagli det, form_races races)
    {
        Ui.Run(() =>
        {
            // Publish and preview windows are disposed by type because they are not reachable from
            // det, and det is null when a test fails before opening it.
            foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f is race_live_publish_settings or CyleRel.report.print_preview_campionato).ToList()) f.Dispose();
            det?.Dispose();
            races.Close();
        });
    }

    // ---------- tests ----------

    [Fact]
    public void J20_championship_made_and_linked_in_the_list_gives_standings_across_both_races_sorted_and_timed_as_chosen()
    {
        // The random suffix keeps race and championship names distinct between tests and runs, so
        // title lookups find only this test's windows.
        string tag = Unique("J20 make"), name = tag + " cup";
        var (r1, r2) = NewRacesWithResults(tag);
        var (races, list, grid) = OpenChampionships();
        race_campionati_dettagli det = null;
        try
        {
            // create: a cell of the add-new row, then its name
            int before = Convert.ToInt32(App.Scalar("SELECT coalesce(max(id),0) FROM campionati"));
            Ui.Run(() =>
            {
                var inner = Ui.All<DataGridView>(grid).First();
                // Making a cell of the add-new row current and starting an edit is what creates
                // the record; the name is typed only once that record exists.
                inner.CurrentCell = inner.Rows.Cast<DataGridViewRow>().First(r => r.IsNewRow).Cells[grid.Columns.ToList().FindIndex(c => c.MappingName == "nome")];
                inner.BeginEdit(true);
            });
            int id = 0;
            Ui.WaitFor(() => (id = Convert.ToInt32(App.Scalar("SELECT coalesce(max(id),0) FROM campionati"))) > before
                && grid.View.Records.Any(r => ((campionati)r.Data).id == id));
            Ui.Run(() =>
            {
                var inner = Ui.All<DataGridView>(grid).First();
                inner.EditingControl.Text = name;
                // EndEdit commits the typed name, which the next wait checks in the database.
                inner.EndEdit();
            });
            Ui.WaitFor(() => App.Scalar("SELECT nome FROM campionati WHERE id=@i", ("i", id)) as string == name);
            // athletes are the same across races by name and surname
            Tick(grid, id, "associa_nome");
            Tick(grid, id, "associa_cognome");

            // link the two races
            ClickCell(grid, Champ(id), "AddGare");
            var link = Ui.OpenForm<race_campionati_associa_gara>();
            var races2 = Ui.Find<SfDataGrid>(link, "dgGare");
            // Both races are selected in the link window before applying, so one apply links two
            // races.
            Select(races2, o => ((GaraPercorso)o).IdGara == r1, o => ((GaraPercorso)o).IdGara == r2);
            Ui.Post(() => Ui.Find<Button>(link, "bApplica").PerformClick());
            // The confirmation message carries the number of races linked, 2 here.
            Assert.Contains(string.Format(resource.msg_associa_gare, 2), Ui.Answer(DialogResult.OK));
            Ui.WaitFor(() => link.IsDisposed || !link.Visible);
            // id_percorso_gara<>0 checks that each link also carries its route, not only the race.
            Assert.Equal(2L, Convert.ToInt64(App.Scalar("SELECT count(*) FROM gare_campionati WHERE id_campionato=@i AND id_percorso_gara<>0", ("i", id))));
            // The list shows the links only after it reloads the championship with its two
            // gare_campionati.
            Ui.WaitFor(() => grid.View.Records.Any(r => ((campionati)r.Data).id == id && ((campionati)r.Data)._gare_campionati?.Count == 2));

            // details: one row per athlete, times and points summed over both races, by gun time
            SfDataGrid standings;
            (det, standings) = OpenDetails(grid, id, name, 4);
            // Index 0 sorts by gun time; setting it explicitly overrides a stored choice.
            Ui.Run(() => Ui.Find<SfComboBox>(det, "cmbOrdinamentoClassifica").SelectedIndex = 0); // a settings file of an earlier run's championship with this id may hold another
            var rows = Standings(standings);
            // By gun time: 1:19:30 ahead of 1:20:00, then 45:00+44:00 = 1:29:00, then the one-race
            // athlete last, as asserted.
            Assert.Equal(new[] { "Bianchi", "Rossi", "Verdi", "Neri" }, rows.OrderBy(r => r.posizione).Select(r => r.cognome));
            var bianchi = rows.Single(r => r.cognome == "Bianchi");
            Assert.Equal((2, "01:19:30.000", "01:19:10.000", 22), (bianchi.n_gare, bianchi.tempo_totale, bianchi.tempo_real_time, bianchi.punti));
            Assert.Equal(1, rows.Single(r => r.cognome == "Neri").n_gare);
            // The only F athlete is first among her sex.
            Assert.Equal(1, rows.Single(r => r.cognome == "Verdi").posizione_sesso);

            // per-race detail: the selected athlete's two results under the standings
            int at = Ui.Run(() => standings.View.Records.ToList().FindIndex(r => ((iscrizioni_campionato)r.Data).cognome == "Rossi"));
            // Again record index plus one for the header row; making a standings row current shows
            // that athlete's per-race grid.
            Ui.Run(() => standings.MoveToCurrentCell(new RowColumnIndex(at + 1, 1)));
            SfDataGrid perRace = null;
            // The per-race grid is the nested grid named id_atleti, taken only when it and its
            // parent are visible.
            Ui.WaitFor(() => (perRace = Ui.All<SfDataGrid>(standings).FirstOrDefault(g => g.Name == "id_atleti" && g.Visible && g.Parent.Visible)) != null);
            var stages = Ui.Run(() => perRace.View.Records.Select(r => (iscrizioni)r.Data).OrderBy(x => x.id_gara).ToList());
            // Both stages of that athlete have a gun time of 40:00, one row per race ordered by
            // race id.
            Assert.Equal(new[] { (r1, "00:40:00.000"), (r2, "00:40:00.000") }, stages.Select(s => (s.id_gara, s.tempo_totale)));

            // sort by real time: Rossi leads; the choice is kept for the championship
            Ui.Run(() => Ui.Find<SfComboBox>(det, "cmbOrdinamentoClassifica").SelectedIndex = 1);
            // By real time 1:18:00 beats 1:19:10, so the order of the top two flips.
            Assert.Equal("Rossi", Standings(standings).Single(r => r.posizione == 1).cognome);
            // The choice is stored in the configuration keyed "c" plus the championship id.
            Assert.Equal(1, GaraConfig.CaricaConfigurazione("c" + id).TipoDiOrdinamentoCampionato);

            // time format: kept for the championship
            Ui.Run(() => Ui.Find<SfComboBox>(det, "cmbFormatoTempi").SelectedIndex = 0);
            Ui.Run(() => Ui.Find<SfComboBox>(det, "cmbFormatoTempi").SelectedIndex = 1);
            // Index 1 of the time format is stored as HH:mm:ss.ff.
            Assert.Equal("HH:mm:ss.ff", GaraConfig.CaricaConfigurazione("c" + id).formato_tempi);
        }
        finally { CloseAll(det, races); }
    }

    [Fact]
    public void J20_exports_and_every_report_hold_the_standings_and_the_team_preview_its_teams()
    {
        string tag = Unique("J20 exp"), name = tag + " cup";
        var (r1, r2) = NewRacesWithResults(tag);
        int id = NewChampionship(name, r1, r2);
        // A fresh temporary folder per test run keeps exported files from matching an earlier
        // run's files.
        string dir = Path.Combine(Path.GetTempPath(), "j20_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var (races, list, grid) = OpenChampionships();
        race_campionati_dettagli det = null;
        try
        {
            SfDataGrid standings;
            (det, standings) = OpenDetails(grid, id, name, 4);

            // Excel
            Ui.Post(() => Ui.Find<IconButton>(det, "bExportExcel").PerformClick());
            AnswerSaveDialog(Path.Combine(dir, "ind.xlsx"));
            WaitForFile(Path.Combine(dir, "ind.xlsx"), "Rossi", "Bianchi", "01:19:30.000");

            // the file menu: individual and team CSV, JSON, HTML (the menu is a private field: reached by reflection)
            Ui.Run(() => Ui.Find<IconButton>(det, "bExportFile").PerformClick());
            // The export menu is a private field, read by reflection after the button has built
            // it, then closed so each item can be clicked on its own.
            var menu = (ContextMenuStrip)typeof(race_campionati_dettagli).GetField("contextEsportaFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(det);
            Ui.Run(() => menu.Close());
            // Each entry is a menu item, its file name and words its text must hold; the
            // individual CSV must also name the second stage.
            foreach (var (item, file, words) in new[]
            {
                ("fileCSVToolStripMenuItem", "ind.csv", new[] { "Rossi", "01:19:30.000", tag + " stage 2" }),
                ("jsonToolStripMenuItem", "ind.json", new[] { "Rossi", "01:19:30.000" }),
                ("hTMLToolStripMenuItem", "ind.html", new[] { "Rossi", "01:19:30.000" }),
                ("cSVTeamToolStripMenuItem", "team.csv", new[] { "Team A", "Team B" }),
                ("jsonTeamToolStripMenuItem", "team.json", new[] { "Team A", "Team B" }),
                ("hTMLTeamToolStripMenuItem", "team.html", new[] { "Team A", "Team B" }),
            })
            {
                var mi = MenuItem(menu.Items, item);
                Ui.Post(() => mi.PerformClick());
                AnswerSaveDialog(Path.Combine(dir, file));
                // Each export ends with a confirmation message that is answered before its file is
                // checked.
                Assert.Contains(resource.tes_anagrafica_msg_export, Ui.Answer(DialogResult.OK));
                WaitForFile(Path.Combine(dir, file), words);
            }

            // Copied once before the report loop, since every preview reads the report definitions
            // beside the executable.
            App.CopyReports();

            // the reports: every PDF type holds the standings; type 2 is the team points preview
            foreach (int type in new[] { 0, 1, 3, 4, 5, 6, 7, 2 })
            {
                Ui.Post(() => Ui.Find<IconButton>(det, "bPrint").PerformClick());
                var settings = Ui.OpenForm<race_campionati_report_settings>();
                // Waits until all 8 report types are listed, so the index set below is valid.
                Ui.WaitFor(() => Ui.Find<SfComboBox>(settings, "cmbTipoReport").Items.Count == 8);
                Ui.Run(() =>
                {
                    Ui.Find<SfComboBox>(settings, "cmbTipoReport").SelectedIndex = type;
                    Ui.Find<TextBox>(settings, "txtTitolo").Text = "Report " + type;
                    Ui.Find<IconButton>(settings, "bStampa").PerformClick();
                });
                if (type == 2) break;
                string pdf = Path.Combine(dir, "report" + type + ".pdf");
                AnswerSaveDialog(pdf);
                // Up to 60 s is allowed here, since rendering a PDF report takes longer than the
                // other exports.
                Assert.Contains(resource.tes_anagrafica_msg_export, Ui.Answer(DialogResult.OK, 60));
                // Report type 3 is a team report, so it is checked for team names instead of
                // athletes.
                WaitForFile(pdf, type == 3 ? new[] { "Team A", "Team B" } : new[] { "Rossi", "Bianchi", "Verdi" });
            }
            var preview = Ui.OpenForm<CyleRel.report.print_preview_campionato>();
            DataGridView teams = null;
            Ui.WaitFor(() => (teams = Ui.All<DataGridView>(preview).FirstOrDefault(g => g.Columns.Contains("NomeTeam") && g.RowCount > 0)) != null);
            // Team points summed over both races: Team A 10+12+8+9 = 39, Team B 12+10+5 = 27.
            Assert.Equal(new[] { "Team A 39", "Team B 27" }, Ui.Run(() => teams.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NomeTeam"].Value + " " + r.Cells["SommaPunti"].Value).OrderBy(x => x).ToArray()));
        }
        finally
        {
            CloseAll(det, races);
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }

    [Fact]
    public void J20_publish_to_live_creates_the_live_race_then_publishes_the_standings()
    {
        string tag = Unique("J20 live"), name = tag + " cup";
        var (r1, r2) = NewRacesWithResults(tag);
        int id = NewChampionship(name, r1, r2);
        // App.Main starts the program before LogIn first touches LiveVelmetra.
        App.Main();
        LogIn();
        var (races, list, grid) = OpenChampionships();
        race_campionati_dettagli det = null;
        try
        {
            SfDataGrid standings;
            (det, standings) = OpenDetails(grid, id, name, 4);
            // no live race yet: the program offers to make it
            Ui.Post(() => Ui.Find<IconButton>(det, "bUploadRaceToLive").PerformClick());
            // No live race is linked yet, so the first upload click asks to create one; Yes
            // creates a single live race.
            Assert.Contains(resource.msg_live_nessuna_gara, Ui.Answer(DialogResult.Yes));
            Assert.Contains(string.Format(resource.creazione_gare_ok_msg, 1), Ui.Answer(DialogResult.OK));
            // The created live race id is stored on the championship, with its live route id
            // checked next.
            int live = Convert.ToInt32(App.Scalar("SELECT id_live FROM campionati WHERE id=@i", ("i", id)));
            Assert.NotEqual(0, live);
            Assert.NotEqual(0, Convert.ToInt32(App.Scalar("SELECT id_percorso_live FROM campionati WHERE id=@i", ("i", id))));

            // then the publish window sends those who ran every stage
            Ui.Run(() => Ui.Find<IconButton>(det, "bUploadRaceToLive").PerformClick());
            var publish = Ui.OpenForm<race_live_publish_settings>();
            Ui.Post(() => Ui.Find<Button>(publish, "bPubblica").PerformClick());
            Assert.Contains(resource.msg_operazione_successo, Ui.Answer(DialogResult.OK, 60));
            var results = Results(live);
            // The athlete with only the first stage is left out, so three of the four are
            // published.
            Assert.Equal(new[] { "Bianchi", "Rossi", "Verdi" }, results["results"].Select(r => (string)r["cognome"]).OrderBy(x => x));
            Assert.Equal((string)results["results_perma_link"], (string)App.Scalar("SELECT live_link_risultati FROM campionati WHERE id=@i", ("i", id)));
        }
        finally
        {
            CloseAll(det, races);
            // Clears the token so the following tests are not signed in.
            globals.live_token = "";
        }
    }

    [Fact]
    public void J20_details_without_races_warn_and_a_championship_is_deleted_from_the_list()
    {
        string name = Unique("J20 empty");
        // No races are passed, so the championship has no linked races.
        int id = NewChampionship(name);
        var (races, list, grid) = OpenChampionships();
        race_campionati_dettagli det = null;
        try
        {
            // the harmless mistake: no race linked yet
            ClickCell(grid, Champ(id), "OpenCampionato");
            // Opening a championship with no races shows this warning first.
            Assert.Contains(resource.campionato_associa_gara, Ui.Answer(DialogResult.OK));
            // the window (opened modeless, so its DialogResult = Cancel leaves it open) shows no standings
            det = Ui.Run(() => Application.OpenForms.OfType<race_campionati_dettagli>().Single(f => f.Text.EndsWith(name)));
            // View may be null when nothing was loaded, which counts as zero records.
            Assert.Equal(0, Ui.Run(() => Ui.Find<SfDataGrid>(det, "dgRisultati").View?.Records.Count ?? 0));
            Assert.Equal(0L, Convert.ToInt64(App.Scalar("SELECT count(*) FROM gare_campionati WHERE id_campionato=@i", ("i", id))));

            // delete it from the list's menu, after the confirmation
            Select(grid, Champ(id));
            // Delete is an item of the grid's context menu, found by name through any sub-menus.
            var delete = MenuItem(grid.ContextMenuStrip.Items, "toolStripCancellaCampionato");
            Ui.Post(() => delete.PerformClick());
            Ui.Answer(DialogResult.Yes);
            // The row leaves the grid before the database is checked for the deleted record.
            Ui.WaitFor(() => RowOf(grid, Champ(id)) < 0);
            Assert.Equal(0L, Convert.ToInt64(App.Scalar("SELECT count(*) FROM campionati WHERE id=@i", ("i", id))));
        }
        finally { CloseAll(det, races); }
    }
}
