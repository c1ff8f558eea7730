/*
 * Exercises the race management screens through the program's own forms: creating a race with
 * routes and waves, the race list's filter, search, inline edit, timing reset and delete,
 * exporting a backup and importing it back, and the race settings for extra fields, category
 * conditions and fees. Test data is written straight to the database with App.Scalar and
 * App.Execute, and results are checked with SQL counts. The helpers reach cells through the
 * DataGridView inside each SfDataGrid and raise mouse and key events by reflection, because no
 * real input device is used. Row numbers in these helpers are positions among the inner grid's
 * displayed rows.
 */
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
        // Disposed controls are skipped, so a form closed earlier is never returned in place of
        // the new one.
        T c = null;
        Ui.WaitFor(() => (c = Ui.All<T>(root).FirstOrDefault(x => !x.IsDisposed)) != null, seconds);
        return c;
    }

    /// <summary>
    /// Click runs the handler on the UI thread and returns when it ends. PostClick finds the button
    /// first, so a wrong name fails at once, then queues the click and returns, for handlers that
    /// show a modal dialog the caller answers next.
    /// </summary>
    internal static void Click(Control root, string name) => Ui.Run(() => Ui.Find<Button>(root, name).PerformClick());

    internal static void PostClick(Control root, string name) { var b = Ui.Find<Button>(root, name); Ui.Post(() => b.PerformClick()); }

    internal static DataGridView Inner(SfDataGrid g) => Ui.Run(() => Ui.All<DataGridView>(g).First());

    /// <summary>The shown row (0-based) whose column holds that text, -1 if none.</summary>
    internal static int RowOf(SfDataGrid g, string column, string text) => Ui.Run(() =>
    {
        // Convert.ToString turns a null cell into "", so an empty text matches empty cells. The
        // first match wins.
        var d = Ui.All<DataGridView>(g).First();
        for (int i = 0; i < d.RowCount; i++)
            if (Convert.ToString(d.Rows[i].Cells[column].Value) == text) return i;
        return -1;
    });

    /// <summary>Makes that row the current one (and so selected), as a click on it does.</summary>
    internal static void Select(SfDataGrid g, int row, string column) =>
        Ui.Run(() => g.MoveToCurrentCell(new Syncfusion.WinForms.GridCommon.ScrollAxis.RowColumnIndex(row + 1, Ui.All<DataGridView>(g).First().Columns[column].Index)));

    /// <summary>A left click on a shown cell (the DataGridView's own mouse-click path, raised by reflection: there is no mouse here).</summary>
    internal static void ClickCell(SfDataGrid g, int row, string column)
    {
        // A hidden column cannot be clicked by a user, so the assert names the column instead of
        // clicking it.
        var d = Inner(g);
        Assert.True(Ui.Run(() => d.Columns[column].Visible), column + " is not shown");
        // Posted because the click usually opens a form; the protected OnCellMouseClick is reached
        // by reflection with the column's index and a single left click.
        Ui.Post(() => typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(d, new object[] { new DataGridViewCellMouseEventArgs(d.Columns[column].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) }));
    }

    /// <summary>Mouse events (OnMouseDown, OnMouseUp) on the middle of a shown cell, as they reach the DataGridView; on the UI thread.</summary>
    internal static void Press(DataGridView d, int row, int column, MouseButtons button, params string[] events)
    {
        // The point is the cell's centre: for a cell at X=100 with width 60, the x is 130. A cell
        // that is not displayed gives an empty rectangle and so the point (0, 0).
        var at = d.GetCellDisplayRectangle(column, row, false);
        var e = new MouseEventArgs(button, 1, at.X + at.Width / 2, at.Y + at.Height / 2, 0);
        // The event method names are invoked in the order given, for example OnMouseDown then
        // OnMouseUp; the caller must already be on the UI thread.
        foreach (var m in events)
            typeof(Control).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { e });
    }

    /// <summary>Types a value into a cell and leaves it.</summary>
    internal static void EditCell(SfDataGrid g, int row, string column, string text) => Ui.Run(() =>
    {
        var d = Ui.All<DataGridView>(g).First();
        d.CurrentCell = d.Rows[row].Cells[column];
        // BeginEdit(true) selects the cell's text, so the new text replaces it, and EndEdit
        // commits it to the bound row. A cell that cannot be edited leaves EditingControl null,
        // and the next line then throws.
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
        // On timeout, the error lists every open form with its title and label texts, so a failed
        // run shows what was on screen instead.
        try { Ui.WaitFor(() => (dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("DialogForm"))) != null); }
        catch (TimeoutException) { throw new TimeoutException("no file dialog; open: " + string.Join(", ", Ui.Run(() => Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "' " + string.Join("/", Ui.All<Label>(f).Select(l => l.Text))).ToList()))); }
        Ui.Run(() =>
        {
            // The file name box is the editable ComboBox of exactly that type, not a subclass.
            Ui.All<ComboBox>(dlg).First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
            // The mnemonic ampersand is removed before the text is compared, so "&Open" also
            // matches.
            Ui.All<Button>(dlg).First(b => b.Text.Replace("&", "") is "Open" or "Save").PerformClick();
        });
    }

    static int Count(string sql, params (string, object)[] args) => Convert.ToInt32(App.Scalar(sql, args));

    internal static int NewRace(string name, int routes = 1)
    {
        // The program is started first, so the database helpers have something to run against.
        App.Start();
        // Ten days ahead puts the race among the upcoming ones. The live link columns get ''
        // rather than NULL.
        int id = Convert.ToInt32(App.Scalar("INSERT INTO gare (nome_gara, data_gara, luogo, disciplina, descrizione, organizzazione, live_link_edit, live_link_public) VALUES (@n, @d, 'Loc', '1', '', '', '', '') RETURNING id",
            ("n", name), ("d", DateTime.Today.AddDays(10))));
        // Routes are named Route 1 to Route n with an unset gun start; routes = 0 gives a race
        // with no routes.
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
        // bEventsList is clicked even though it is the default page, so the list is shown whatever
        // page was left open.
        Click(races, "bEventsList");
        race_list list = null;
        // The condition keeps only a list that is not disposed and has faded in past half opacity.
        Ui.WaitFor(() => (list = Ui.All<race_list>(races).FirstOrDefault(x => !x.IsDisposed && x.Opacity > 0.5)) != null);
        var grid = Ui.Find<SfDataGrid>(list, "dgGare");
        // every race, not just the upcoming ones
        Ui.Run(() => Ui.Find<ComboBox>(list, "cmbFiltroGare").SelectedIndex = 2);
        // the list's own loads are done once it counts every race (a row found before may move when they end)
        Ui.WaitFor(() => Ui.Find<Label>(list, "lblCount").Text == App.Scalar("SELECT count(*) FROM gare").ToString());
        return (races, list, grid);
    }

    internal static void Search(race_list list, string text)
    {
        var box = Ui.Find<TextBox>(list, "txtSearchBox");
        Ui.Run(() => box.Text = text);
        // Enter is raised by reflection because the search starts on the key, not on the text
        // change.
        Key(box, Keys.Enter);
    }

    // ---- tests ----

    [Fact]
    public void New_race_is_refused_without_a_name_then_made_with_two_routes_and_waves()
    {
        string name = "T8 new " + Guid.NewGuid().ToString("N").Substring(0, 8);
        main m = App.Main();
        Click(m, "bRace");
        var races = Child<form_races>(m);
        Click(races, "bCreate");
        var rn = Child<race_new>(races);

        // the harmless mistake: no name
        PostClick(rn, "bProceed");
        Ui.Answer(DialogResult.OK);
        Assert.Empty(Ui.Run(() => Application.OpenForms.OfType<race_percorsi_new>().ToList()));

        Ui.Run(() => Ui.Find<TextBox>(rn, "txtEventName").Text = name);
        PostClick(rn, "bProceed");
        var rp = Ui.OpenForm<race_percorsi_new>();
        // The routes grid has to be filled before a route is added.
        Ui.WaitFor(() => Ui.Find<SfDataGrid>(rp, "dgPercorsi").RowCount > 1);
        Click(rp, "bAddPercorso");
        Click(rp, "bSalva");
        Ui.Answer(DialogResult.OK); // "race created"
        int id = Convert.ToInt32(App.Scalar("SELECT id FROM gare WHERE nome_gara=@n", ("n", name)));
        // The form starts with one route, and bAddPercorso adds the second.
        Assert.Equal(2, Count("SELECT count(*) FROM percorsi WHERE id_gara=@g", ("g", id)));

        // the list comes back: open the race's routes and add two waves to the first route
        race_list list = null;
        Ui.WaitFor(() => (list = Ui.All<race_list>(races).FirstOrDefault(x => !x.IsDisposed && x.Opacity > 0.5)) != null);
        var grid = Ui.Find<SfDataGrid>(list, "dgGare");
        Search(list, name);
        // After the search, the new race must be the first and only row, so the click below hits
        // it.
        Ui.WaitFor(() => RowOf(grid, "nome_gara", name) == 0 && Inner(grid).RowCount == 1);
        // DetailRace opens the same routes form for the existing race.
        ClickCell(grid, RowOf(grid, "nome_gara", name), "DetailRace");
        var rp2 = Ui.OpenForm<race_percorsi_new>();
        var dgp = Ui.Find<SfDataGrid>(rp2, "dgPercorsi");
        Ui.WaitFor(() => Inner(dgp).RowCount == 2);
        // Waves are added to the selected route, here the first row.
        Select(dgp, 0, "nome");
        PostClick(rp2, "bOndate");
        var ond = Ui.OpenForm<race_percorsi_ondate>();
        // Each click stores one wave, waited for in the database before the next click.
        Click(ond, "bCreaOndata");
        Ui.WaitFor(() => Count("SELECT count(*) FROM ondate WHERE id_gara=@g", ("g", id)) == 1);
        Click(ond, "bCreaOndata");
        Ui.WaitFor(() => Count("SELECT count(*) FROM ondate WHERE id_gara=@g", ("g", id)) == 2);
        Assert.Equal(new[] { 1, 2 }, ((int[])App.Scalar("SELECT array_agg(num_ondata ORDER BY num_ondata) FROM ondate WHERE id_gara=@g", ("g", id))));
        // wave 1 deleted from its row's menu: a new wave takes the number after the highest
        var dgo = Ui.Find<SfDataGrid>(ond, "dgOndate");
        Ui.WaitFor(() => Inner(dgo).RowCount == 2);
        // Wave 1 is selected and deleted from the first item of its row's menu, confirmed with
        // Yes.
        Select(dgo, RowOf(dgo, "num_ondata", "1"), "num_ondata");
        Ui.Post(() => dgo.RecordContextMenu.Items[0].PerformClick());
        Ui.Answer(DialogResult.Yes);
        Ui.WaitFor(() => Count("SELECT count(*) FROM ondate WHERE id_gara=@g", ("g", id)) == 1);
        Click(ond, "bCreaOndata");
        Ui.WaitFor(() => Count("SELECT count(*) FROM ondate WHERE id_gara=@g", ("g", id)) == 2);
        // The new wave gets 3, one more than the highest left (2), not the freed number 1.
        Assert.Equal(new[] { 2, 3 }, ((int[])App.Scalar("SELECT array_agg(num_ondata ORDER BY num_ondata) FROM ondate WHERE id_gara=@g", ("g", id))));
        Ui.Run(() => ond.Close());
        Ui.Run(() => rp2.Close());
    }

    [Fact]
    public void Race_list_filters_searches_edits_resets_timings_and_deletes()
    {
        string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        string a = "T8 list A " + tag, b = "T8 list B " + tag;
        int idA = NewRace(a), idB = NewRace(b);
        // A 400 days ahead, B 30 days back: each on the first page of 20 of the upcoming and of the past races
        App.Execute("UPDATE gare SET data_gara=@d WHERE id=@g", ("d", DateTime.Today.AddDays(400)), ("g", idA));
        App.Execute("UPDATE gare SET data_gara=@d WHERE id=@g", ("d", DateTime.Today.AddDays(-30)), ("g", idB));
        // A detection on race A gives the timing reset something to remove.
        App.Execute("INSERT INTO rilevazioni (id_gara, codice_chip, orario_rilevazione) VALUES (@g, 'C1', now())", ("g", idA));

        var (_, list, grid) = OpenRaceList();
        var filter = Ui.Find<ComboBox>(list, "cmbFiltroGare");
        // upcoming races only: the past race B is not listed, then every race
        Ui.Run(() => filter.SelectedIndex = 0);
        Ui.WaitFor(() => RowOf(grid, "nome_gara", a) >= 0 && RowOf(grid, "nome_gara", b) < 0);
        Ui.Run(() => filter.SelectedIndex = 1);
        Ui.WaitFor(() => RowOf(grid, "nome_gara", a) < 0 && RowOf(grid, "nome_gara", b) >= 0);
        Ui.Run(() => filter.SelectedIndex = 2);
        Ui.WaitFor(() => RowOf(grid, "nome_gara", a) >= 0);

        // the search filters the pager's first page of 20: A and B are moved after every other race's date to be on it
        App.Execute("UPDATE gare SET data_gara=@d WHERE id IN (@a, @b)", ("d", new DateTime(9000, 1, 1)), ("a", idA), ("b", idB));
        Ui.Run(() => filter.SelectedIndex = 0);
        Ui.WaitFor(() => RowOf(grid, "nome_gara", a) >= 0 && RowOf(grid, "nome_gara", b) >= 0);
        // The tag is in both names, so the search must leave exactly these two rows, with the
        // counter showing 2.
        Search(list, tag);
        Ui.WaitFor(() => Inner(grid).RowCount == 2);
        Assert.Equal("2", Ui.Run(() => Ui.Find<Label>(list, "lblCount").Text));

        // inline edit of the place
        EditCell(grid, RowOf(grid, "nome_gara", a), "luogo", "Trento");
        Ui.WaitFor(() => "Trento".Equals(App.Scalar("SELECT luogo FROM gare WHERE id=@g", ("g", idA))));

        // reset timings of race A
        Select(grid, RowOf(grid, "nome_gara", a), "nome_gara");
        // The reset is confirmed with Yes, then its result message is answered OK.
        PostClick(list, "bResetRace");
        Ui.Answer(DialogResult.Yes);
        Ui.Answer(DialogResult.OK);
        Assert.Equal(0, Count("SELECT count(*) FROM rilevazioni WHERE id_gara=@g", ("g", idA)));

        // delete race B
        Ui.WaitFor(() => Inner(grid).RowCount == 2);
        Select(grid, RowOf(grid, "nome_gara", b), "nome_gara");
        PostClick(list, "bDeleteData");
        Ui.Answer(DialogResult.Yes);
        // Only race B is deleted; race A must remain.
        Ui.WaitFor(() => Count("SELECT count(*) FROM gare WHERE id=@g", ("g", idB)) == 0);
        Assert.Equal(1, Count("SELECT count(*) FROM gare WHERE id=@g", ("g", idA)));
    }

    [Fact]
    public void Race_backup_exported_from_the_list_imports_back_as_a_new_race()
    {
        string name = "T8 backup " + Guid.NewGuid().ToString("N").Substring(0, 8);
        int id = NewRace(name, 2);
        // One entrant on the route with the lowest id of the race.
        App.Execute("INSERT INTO iscrizioni (id_gara, id_percorso, nome, cognome, pettorale) SELECT @g, min(id), 'Ada', 'Byron', '5' FROM percorsi WHERE id_gara=@g", ("g", id));
        string file = Path.Combine(Path.GetTempPath(), "t8_backup_" + id + ".json");
        // A file left by an earlier run is removed so the check below reads a fresh export;
        // File.Delete does nothing if the file does not exist.
        File.Delete(file);

        var (_, list, grid) = OpenRaceList();
        Search(list, name);
        Ui.WaitFor(() => RowOf(grid, "nome_gara", name) == 0 && Inner(grid).RowCount == 1);
        // The BackupRace cell asks for a file through the save dialog, and the export reports its
        // end with a message.
        ClickCell(grid, RowOf(grid, "nome_gara", name), "BackupRace");
        AnswerFileDialog(file);
        Ui.Answer(DialogResult.OK);
        Assert.Contains(name, File.ReadAllText(file));

        // importing it while the race is still there adds it as a new race, its routes and entries under new ids
        PostClick(list, "bImportFromFile");
        AnswerFileDialog(file);
        Ui.Answer(DialogResult.OK);
        // The imported copy has the same name as the original and the highest id among those
        // races.
        int copy = Convert.ToInt32(App.Scalar("SELECT max(id) FROM gare WHERE nome_gara=@n", ("n", name)));
        Assert.NotEqual(id, copy);
        Assert.Equal(2, Count("SELECT count(*) FROM percorsi WHERE id_gara=@g", ("g", copy)));
        // The join requires the copied entrant to point to a route of the copy, so its references
        // moved to the new ids.
        Assert.Equal(1, Count("SELECT count(*) FROM iscrizioni i JOIN percorsi p ON p.id=i.id_percorso AND p.id_gara=@g WHERE i.id_gara=@g AND i.cognome='Byron'", ("g", copy)));
        Ui.WaitFor(() => RowOf(grid, "nome_gara", name) >= 0);
    }

    [Fact]
    public void Race_settings_extra_fields_category_condition_on_a_field_and_fees()
    {
        string name = "T8 set " + Guid.NewGuid().ToString("N").Substring(0, 8);
        int id = NewRace(name);
        // A category and a 15 fee with no live race are prepared for the settings screens to list.
        int cat = Convert.ToInt32(App.Scalar("INSERT INTO categorie (id_gara, categoria) VALUES (@g, 'SEN') RETURNING id", ("g", id)));
        App.Execute("INSERT INTO quote_iscrizione (id_gara, id_race_live, race_subscription_tax_description, race_subscription_tax_price) VALUES (@g, 0, @d, 15)", ("g", id), ("d", name + " fee"));
        var (_, list, grid) = OpenRaceList();
        Search(list, name);
        Ui.WaitFor(() => RowOf(grid, "nome_gara", name) == 0 && Inner(grid).RowCount == 1);
        ClickCell(grid, RowOf(grid, "nome_gara", name), "SettingsRace");
        var rs = Ui.OpenForm<race_settings_main>();
        try
        {
            // extra fields: an empty name is refused, then a list field with two values
            Click(rs, "bCampiExtra");
            var ef = Child<race_settings_extra_fields>(rs);
            // The route combo must be filled before adding, or the form would not yet be ready.
            Ui.WaitFor(() => Ui.Find<ComboBox>(ef, "cmbPercorso").Items.Count > 0);
            // Adding with an empty name shows a message, answered OK.
            PostClick(ef, "bAggiungi");
            Ui.Answer(DialogResult.OK);
            Ui.Run(() => { Ui.Find<TextBox>(ef, "txtNomeCampo").Text = "Taglia"; Ui.Find<ComboBox>(ef, "cmbTipoCampo").SelectedValue = db_ralmetec.tipi_campi.array; });
            Click(ef, "bAggiungi");
            // The field is stored with the array type chosen in the combo.
            Ui.WaitFor(() => Count("SELECT count(*) FROM iscrizioni_gara_campi_extra_definizioni WHERE id_gara=@g AND tipo_campo='array'", ("g", id)) == 1);
            var dgc = Ui.Find<SfDataGrid>(ef, "dgCampi");
            Ui.WaitFor(() => RowOf(dgc, "nome_campo", "Taglia") >= 0);
            Select(dgc, RowOf(dgc, "nome_campo", "Taglia"), "nome_campo");
            // The values panel appears only once the list field's row is selected.
            Ui.WaitFor(() => Ui.Find<Panel>(ef, "pnlValori").Visible);
            foreach (var v in new[] { "M", "L" })
            {
                Ui.Run(() => Ui.Find<TextBox>(ef, "txtValore").Text = v);
                Click(ef, "bAggiungiValore");
                // Each value must show in the list before the next one is typed.
                Ui.WaitFor(() => Ui.Find<ListBox>(ef, "lstValori").Items.Contains(v));
            }
            int field = Convert.ToInt32(App.Scalar("SELECT id FROM iscrizioni_gara_campi_extra_definizioni WHERE id_gara=@g", ("g", id)));
            Assert.Equal(2, Count("SELECT count(*) FROM campi_extra_valori WHERE id_campo_extra=@c", ("c", field)));

            // race categories: a condition on the extra field
            Click(rs, "bCategorie");
            var tc = Child<tes_categorie>(rs);
            var dgcat = Ui.Find<SfDataGrid>(tc, "DGCategorie");
            Ui.WaitFor(() => RowOf(dgcat, "categoria", "SEN") >= 0);
            ClickCell(dgcat, RowOf(dgcat, "categoria", "SEN"), "DetailCategory");
            var cond = Ui.OpenForm<race_categorie_condizioni_extra>();
            // The field combo must list exactly one item, the extra field made above.
            Ui.WaitFor(() => Ui.Find<ComboBox>(cond, "cmbCampoExtra").Items.Count == 1);
            Click(cond, "bAddCampo");
            // bAddCampo stores a condition linking the category to that field.
            Ui.WaitFor(() => Count("SELECT count(*) FROM categorie_condizioni WHERE id_categoria=@c AND id_campo_extra=@f", ("c", cat), ("f", field)) == 1);
            Ui.Run(() => cond.Close());

            // fees of the race
            Click(rs, "bQuote");
            var q = Child<race_settings_quote>(rs);
            // The fees screen must list the fee inserted at the start under its description.
            Ui.WaitFor(() => RowOf(Ui.Find<SfDataGrid>(q, "dgQuoteIscrizione"), "race_subscription_tax_description", name + " fee") >= 0);
        }
        finally { Ui.Run(() => rs.Dispose()); }
    }
}
