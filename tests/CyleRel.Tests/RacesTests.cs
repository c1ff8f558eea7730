using System.Reflection;
using CyleRel.classes;
using CyleRel.forms;
using Syncfusion.WinForms.DataGrid;

namespace CyleRel.Tests;

public class RacesTests
{
    // ---- helpers private to this file ----

    internal static T Child<T>(Control root, int seconds = 30) where T : Control
    {
        T c = null;
        Ui.WaitFor(() => (c = Ui.All<T>(root).FirstOrDefault(x => !x.IsDisposed)) != null, seconds);
        return c;
    }

    internal static void Click(Control root, string name) => Ui.Run(() => Ui.Find<Button>(root, name).PerformClick());

    internal static void PostClick(Control root, string name) { var b = Ui.Find<Button>(root, name); Ui.Post(() => b.PerformClick()); }

    internal static DataGridView Inner(SfDataGrid g) => Ui.Run(() => Ui.All<DataGridView>(g).First());

    /// <summary>The shown row (0-based) whose column holds that text, -1 if none.</summary>
    internal static int RowOf(SfDataGrid g, string column, string text) => Ui.Run(() =>
    {
        var d = Ui.All<DataGridView>(g).First();
        for (int i = 0; i < d.RowCount; i++)
            if (Convert.ToString(d.Rows[i].Cells[column].Value) == text) return i;
        return -1;
    });

    /// <summary>Makes that row the current one (and so selected), as a click on it does.</summary>
    internal static void Select(SfDataGrid g, int row, string column) => Ui.Run(() =>
    {
        var d = Ui.All<DataGridView>(g).First();
        d.ClearSelection();
        d.CurrentCell = d.Rows[row].Cells[column];
        d.Rows[row].Selected = true;
    });

    /// <summary>A left click on a cell (the DataGridView's own mouse-click path, raised by reflection: there is no mouse here).</summary>
    internal static void ClickCell(SfDataGrid g, int row, string column)
    {
        var d = Inner(g);
        Ui.Post(() => typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(d, new object[] { new DataGridViewCellMouseEventArgs(d.Columns[column].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) }));
    }

    /// <summary>Types a value into a cell and leaves it.</summary>
    internal static void EditCell(SfDataGrid g, int row, string column, string text) => Ui.Run(() =>
    {
        var d = Ui.All<DataGridView>(g).First();
        d.CurrentCell = d.Rows[row].Cells[column];
        d.BeginEdit(true);
        d.EditingControl.Text = text;
        d.EndEdit();
    });

    /// <summary>Raises a key press on a control, as the keyboard would (OnKeyDown by reflection).</summary>
    internal static void Key(Control c, Keys key) => Ui.Run(() =>
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(key) }));

    /// <summary>Answers a file dialog (Mono's own dialog form): types the path in its name box and presses Open/Save.</summary>
    internal static void AnswerFileDialog(string path)
    {
        Form dlg = null;
        Ui.WaitFor(() => (dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("FileDialog"))) != null);
        Ui.Run(() =>
        {
            Ui.All<ComboBox>(dlg).First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
            Ui.All<Button>(dlg).First(b => b.Text.Replace("&", "") is "Open" or "Save").PerformClick();
        });
    }

    static int Count(string sql, params (string, object)[] args) => Convert.ToInt32(App.Scalar(sql, args));

    internal static int NewRace(string name, int routes = 1)
    {
        App.Start();
        int id = Convert.ToInt32(App.Scalar("INSERT INTO gare (nome_gara, data_gara, luogo, disciplina, descrizione, organizzazione, live_link_edit, live_link_public) VALUES (@n, @d, 'Loc', '1', '', '', '', '') RETURNING id",
            ("n", name), ("d", DateTime.Today.AddDays(10))));
        for (int i = 1; i <= routes; i++)
            App.Execute("INSERT INTO percorsi (id_gara, nome, gun_start) VALUES (@g, @n, @t)", ("g", id), ("n", "Route " + i), ("t", DateTime.MinValue));
        return id;
    }

    /// <summary>main → Eventi → the events list (the default page of form_races).</summary>
    internal static (form_races races, race_list list, SfDataGrid grid) OpenRaceList()
    {
        main m = App.Main();
        Click(m, "bRace");
        var races = Child<form_races>(m);
        Click(races, "bEventsList");
        race_list list = null;
        Ui.WaitFor(() => (list = Ui.All<race_list>(races).FirstOrDefault(x => !x.IsDisposed && x.Opacity > 0.5)) != null);
        var grid = Ui.Find<SfDataGrid>(list, "dgGare");
        // every race, not just the upcoming ones
        Ui.Run(() => Ui.Find<ComboBox>(list, "cmbFiltroGare").SelectedIndex = 2);
        return (races, list, grid);
    }

    internal static void Search(race_list list, string text)
    {
        var box = Ui.Find<TextBox>(list, "txtSearchBox");
        Ui.Run(() => box.Text = text);
        Key(box, Keys.Enter);
    }

    // ---- tests ----

    [Fact]
    public void New_race_is_refused_without_a_name_then_made_with_two_routes_and_waves()
    {
        string name = "T8 new " + Guid.NewGuid().ToString("N").Substring(0, 8);
        File.AppendAllText("/tmp/t8.log", "1\n"); // STEP
        main m = App.Main();
        File.AppendAllText("/tmp/t8.log", "2\n"); // STEP
        Click(m, "bRace");
        File.AppendAllText("/tmp/t8.log", "3\n"); // STEP
        var races = Child<form_races>(m);
        File.AppendAllText("/tmp/t8.log", "4\n"); // STEP
        Click(races, "bCreate");
        File.AppendAllText("/tmp/t8.log", "5\n"); // STEP
        var rn = Child<race_new>(races);
        File.AppendAllText("/tmp/t8.log", "6\n"); // STEP

        // the harmless mistake: no name
        PostClick(rn, "bProceed");
        File.AppendAllText("/tmp/t8.log", "7\n"); // STEP
        Ui.Answer(DialogResult.OK);
        File.AppendAllText("/tmp/t8.log", "8\n"); // STEP
        Assert.Empty(Ui.Run(() => Application.OpenForms.OfType<race_percorsi_new>().ToList()));
        File.AppendAllText("/tmp/t8.log", "9\n"); // STEP

        Ui.Run(() => Ui.Find<TextBox>(rn, "txtEventName").Text = name);
        File.AppendAllText("/tmp/t8.log", "10\n"); // STEP
        PostClick(rn, "bProceed");
        File.AppendAllText("/tmp/t8.log", "11\n"); // STEP
        var rp = Ui.OpenForm<race_percorsi_new>();
        File.AppendAllText("/tmp/t8.log", "12\n"); // STEP
        Ui.WaitFor(() => Ui.Find<SfDataGrid>(rp, "dgPercorsi").RowCount > 1);
        File.AppendAllText("/tmp/t8.log", "13\n"); // STEP
        Click(rp, "bAddPercorso");
        File.AppendAllText("/tmp/t8.log", "14\n"); // STEP
        Click(rp, "bSalva");
        File.AppendAllText("/tmp/t8.log", "15\n"); // STEP
        Ui.Answer(DialogResult.OK); // "race created"
        int id = Convert.ToInt32(App.Scalar("SELECT id FROM gare WHERE nome_gara=@n", ("n", name)));
        File.AppendAllText("/tmp/t8.log", "16\n"); // STEP
        Assert.Equal(2, Count("SELECT count(*) FROM percorsi WHERE id_gara=@g", ("g", id)));
        File.AppendAllText("/tmp/t8.log", "17\n"); // STEP

        // the list comes back: open the race's routes and add two waves to the first route
        race_list list = null;
        File.AppendAllText("/tmp/t8.log", "18\n"); // STEP
        Ui.WaitFor(() => (list = Ui.All<race_list>(races).FirstOrDefault(x => !x.IsDisposed && x.Opacity > 0.5)) != null);
        File.AppendAllText("/tmp/t8.log", "19\n"); // STEP
        var grid = Ui.Find<SfDataGrid>(list, "dgGare");
        File.AppendAllText("/tmp/t8.log", "20\n"); // STEP
        Search(list, name);
        File.AppendAllText("/tmp/t8.log", "21\n"); // STEP
        Ui.WaitFor(() => RowOf(grid, "nome_gara", name) >= 0);
        File.AppendAllText("/tmp/t8.log", "22\n"); // STEP
        ClickCell(grid, RowOf(grid, "nome_gara", name), "DetailRace");
        File.AppendAllText("/tmp/t8.log", "23\n"); // STEP
        var rp2 = Ui.OpenForm<race_percorsi_new>();
        File.AppendAllText("/tmp/t8.log", "24\n"); // STEP
        var dgp = Ui.Find<SfDataGrid>(rp2, "dgPercorsi");
        File.AppendAllText("/tmp/t8.log", "25\n"); // STEP
        Ui.WaitFor(() => Inner(dgp).RowCount == 2);
        File.AppendAllText("/tmp/t8.log", "26\n"); // STEP
        Select(dgp, 0, "nome");
        File.AppendAllText("/tmp/t8.log", "27\n"); // STEP
        PostClick(rp2, "bOndate");
        File.AppendAllText("/tmp/t8.log", "28\n"); // STEP
        var ond = Ui.OpenForm<race_percorsi_ondate>();
        File.AppendAllText("/tmp/t8.log", "29\n"); // STEP
        Click(ond, "bCreaOndata");
        File.AppendAllText("/tmp/t8.log", "30\n"); // STEP
        Ui.WaitFor(() => Count("SELECT count(*) FROM ondate WHERE id_gara=@g", ("g", id)) == 1);
        File.AppendAllText("/tmp/t8.log", "31\n"); // STEP
        Click(ond, "bCreaOndata");
        File.AppendAllText("/tmp/t8.log", "32\n"); // STEP
        Ui.WaitFor(() => Count("SELECT count(*) FROM ondate WHERE id_gara=@g", ("g", id)) == 2);
        File.AppendAllText("/tmp/t8.log", "33\n"); // STEP
        Assert.Equal(new[] { 1, 2 }, ((int[])App.Scalar("SELECT array_agg(num_ondata ORDER BY num_ondata) FROM ondate WHERE id_gara=@g", ("g", id))));
        File.AppendAllText("/tmp/t8.log", "34\n"); // STEP
        Ui.Run(() => ond.Close());
        File.AppendAllText("/tmp/t8.log", "35\n"); // STEP
        Ui.Run(() => rp2.Close());
        File.AppendAllText("/tmp/t8.log", "36\n"); // STEP
    }

    [Fact]
    public void Race_list_filters_searches_edits_resets_timings_and_deletes()
    {
        string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        File.AppendAllText("/tmp/t8.log", "37\n"); // STEP
        string a = "T8 list A " + tag, b = "T8 list B " + tag;
        File.AppendAllText("/tmp/t8.log", "38\n"); // STEP
        int idA = NewRace(a), idB = NewRace(b);
        File.AppendAllText("/tmp/t8.log", "39\n"); // STEP
        App.Execute("UPDATE gare SET data_gara=@d WHERE id=@g", ("d", DateTime.Today.AddDays(-30)), ("g", idB));
        File.AppendAllText("/tmp/t8.log", "40\n"); // STEP
        App.Execute("INSERT INTO rilevazioni (id_gara, codice_chip, orario_rilevazione) VALUES (@g, 'C1', now())", ("g", idA));
        File.AppendAllText("/tmp/t8.log", "41\n"); // STEP

        var (_, list, grid) = OpenRaceList();
        File.AppendAllText("/tmp/t8.log", "42\n"); // STEP
        var filter = Ui.Find<ComboBox>(list, "cmbFiltroGare");
        File.AppendAllText("/tmp/t8.log", "43\n"); // STEP
        // upcoming races only: the past race B is not listed, then every race
        Ui.Run(() => filter.SelectedIndex = 0);
        File.AppendAllText("/tmp/t8.log", "44\n"); // STEP
        Ui.WaitFor(() => RowOf(grid, "nome_gara", a) >= 0 || Inner(grid).RowCount >= 20);
        File.AppendAllText("/tmp/t8.log", "45\n"); // STEP
        Ui.Run(() => filter.SelectedIndex = 1);
        File.AppendAllText("/tmp/t8.log", "46\n"); // STEP
        Ui.WaitFor(() => RowOf(grid, "nome_gara", a) < 0);
        File.AppendAllText("/tmp/t8.log", "47\n"); // STEP
        Ui.Run(() => filter.SelectedIndex = 2);
        File.AppendAllText("/tmp/t8.log", "48\n"); // STEP

        Search(list, tag);
        File.AppendAllText("/tmp/t8.log", "49\n"); // STEP
        Ui.WaitFor(() => Inner(grid).RowCount == 2);
        File.AppendAllText("/tmp/t8.log", "50\n"); // STEP
        Assert.Equal("2", Ui.Run(() => Ui.Find<Label>(list, "lblCount").Text));
        File.AppendAllText("/tmp/t8.log", "51\n"); // STEP

        // inline edit of the place
        EditCell(grid, RowOf(grid, "nome_gara", a), "luogo", "Trento");
        File.AppendAllText("/tmp/t8.log", "52\n"); // STEP
        Ui.WaitFor(() => "Trento".Equals(App.Scalar("SELECT luogo FROM gare WHERE id=@g", ("g", idA))));
        File.AppendAllText("/tmp/t8.log", "53\n"); // STEP

        // reset timings of race A
        Select(grid, RowOf(grid, "nome_gara", a), "nome_gara");
        File.AppendAllText("/tmp/t8.log", "54\n"); // STEP
        PostClick(list, "bResetRace");
        File.AppendAllText("/tmp/t8.log", "55\n"); // STEP
        Ui.Answer(DialogResult.Yes);
        File.AppendAllText("/tmp/t8.log", "56\n"); // STEP
        Ui.Answer(DialogResult.OK);
        File.AppendAllText("/tmp/t8.log", "57\n"); // STEP
        Assert.Equal(0, Count("SELECT count(*) FROM rilevazioni WHERE id_gara=@g", ("g", idA)));
        File.AppendAllText("/tmp/t8.log", "58\n"); // STEP

        // delete race B
        Ui.WaitFor(() => Inner(grid).RowCount == 2);
        File.AppendAllText("/tmp/t8.log", "59\n"); // STEP
        Select(grid, RowOf(grid, "nome_gara", b), "nome_gara");
        File.AppendAllText("/tmp/t8.log", "60\n"); // STEP
        PostClick(list, "bDeleteData");
        File.AppendAllText("/tmp/t8.log", "61\n"); // STEP
        Ui.Answer(DialogResult.Yes);
        File.AppendAllText("/tmp/t8.log", "62\n"); // STEP
        Ui.WaitFor(() => Count("SELECT count(*) FROM gare WHERE id=@g", ("g", idB)) == 0);
        File.AppendAllText("/tmp/t8.log", "63\n"); // STEP
        Assert.Equal(1, Count("SELECT count(*) FROM gare WHERE id=@g", ("g", idA)));
        File.AppendAllText("/tmp/t8.log", "64\n"); // STEP
    }

    [Fact]
    public void Race_backup_exported_from_the_list_imports_back_as_a_new_race()
    {
        string name = "T8 backup " + Guid.NewGuid().ToString("N").Substring(0, 8);
        File.AppendAllText("/tmp/t8.log", "65\n"); // STEP
        int id = NewRace(name, 2);
        File.AppendAllText("/tmp/t8.log", "66\n"); // STEP
        App.Execute("INSERT INTO iscrizioni (id_gara, id_percorso, nome, cognome, pettorale) SELECT @g, min(id), 'Ada', 'Byron', '5' FROM percorsi WHERE id_gara=@g", ("g", id));
        File.AppendAllText("/tmp/t8.log", "67\n"); // STEP
        string file = Path.Combine(Path.GetTempPath(), "t8_backup_" + id + ".json");
        File.AppendAllText("/tmp/t8.log", "68\n"); // STEP
        File.Delete(file);
        File.AppendAllText("/tmp/t8.log", "69\n"); // STEP

        var (_, list, grid) = OpenRaceList();
        File.AppendAllText("/tmp/t8.log", "70\n"); // STEP
        Search(list, name);
        File.AppendAllText("/tmp/t8.log", "71\n"); // STEP
        Ui.WaitFor(() => RowOf(grid, "nome_gara", name) >= 0);
        File.AppendAllText("/tmp/t8.log", "72\n"); // STEP
        ClickCell(grid, RowOf(grid, "nome_gara", name), "BackupRace");
        File.AppendAllText("/tmp/t8.log", "73\n"); // STEP
        AnswerFileDialog(file);
        File.AppendAllText("/tmp/t8.log", "74\n"); // STEP
        Ui.Answer(DialogResult.OK);
        File.AppendAllText("/tmp/t8.log", "75\n"); // STEP
        Assert.Contains(name, File.ReadAllText(file));
        File.AppendAllText("/tmp/t8.log", "76\n"); // STEP

        PostClick(list, "bImportFromFile");
        File.AppendAllText("/tmp/t8.log", "77\n"); // STEP
        AnswerFileDialog(file);
        File.AppendAllText("/tmp/t8.log", "78\n"); // STEP
        Ui.Answer(DialogResult.OK);
        File.AppendAllText("/tmp/t8.log", "79\n"); // STEP
        Assert.Equal(2, Count("SELECT count(*) FROM gare WHERE nome_gara=@n", ("n", name)));
        File.AppendAllText("/tmp/t8.log", "80\n"); // STEP
        int copy = Convert.ToInt32(App.Scalar("SELECT max(id) FROM gare WHERE nome_gara=@n", ("n", name)));
        File.AppendAllText("/tmp/t8.log", "81\n"); // STEP
        Assert.Equal(2, Count("SELECT count(*) FROM percorsi WHERE id_gara=@g", ("g", copy)));
        File.AppendAllText("/tmp/t8.log", "82\n"); // STEP
        Assert.Equal(1, Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND cognome='Byron'", ("g", copy)));
        File.AppendAllText("/tmp/t8.log", "83\n"); // STEP
    }
}
