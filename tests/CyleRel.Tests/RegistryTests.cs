using System.Reflection;
using CyleRel.forms;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.Windows.Forms.Grid;
using static CyleRel.Tests.RacesTests;

namespace CyleRel.Tests;

/// <summary>The registry (main → bCards): athletes, teams, general categories (J21, J22, J23).</summary>
public class RegistryTests
{
    static readonly string Tmp = Path.Combine(Path.GetTempPath(), "registry_tests_" + System.Diagnostics.Process.GetCurrentProcess().Id);

    static string Unique(string p) => p + Guid.NewGuid().ToString("N").Substring(0, 8);

    static int Count(string sql, params (string, object)[] args) => Convert.ToInt32(App.Scalar(sql, args));

    /// <summary>main → bCards → the registry page's side button → its page, loaded.</summary>
    static (form_tesseramenti reg, T page, SfDataGrid grid) Open<T>(string button, string grid) where T : Form
    {
        main m = App.Main();
        Click(m, "bCards");
        var reg = Child<form_tesseramenti>(m);
        Click(reg, button);
        var page = Child<T>(reg);
        var g = Ui.Find<SfDataGrid>(page, grid);
        Ui.WaitFor(() => g.DataSource != null);
        return (reg, page, g);
    }

    static void Close(Form f) => Ui.Run(() => f.Close());

    /// <summary>Fills in the open file dialog (Mono's DialogForm; its controls are private fields, hence reflection) and presses Open/Save.</summary>
    static void AnswerFileDialog(string path)
    {
        Form box = null;
        Ui.WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible)) != null);
        Ui.Run(() =>
        {
            object dialog = box.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            T Field<T>(string name) => (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            Field<ComboBox>("fileNameComboBox").Text = path;
            Field<Button>("openSaveButton").PerformClick();
        });
    }

    /// <summary>Starts a new row in the grid's add-new row, waits for the row the program writes at once, then types into the cell.</summary>
    static void TypeInNewRow(SfDataGrid g, bool top, string table, string column, string text)
    {
        var d = Inner(g);
        int before = Count("SELECT COUNT(*) FROM " + table);
        int row = Ui.Run(() => top ? 0 : d.RowCount - 1);
        Ui.Run(() => { d.CurrentCell = d.Rows[row].Cells[column]; d.BeginEdit(true); });
        Ui.WaitFor(() => Count("SELECT COUNT(*) FROM " + table) == before + 1);
        Ui.Run(() => { d.EditingControl.Text = text; d.EndEdit(); });
    }

    /// <summary>The page's export button: the save dialog answered with a new file, the "exported" box answered.</summary>
    static string Export(Form page, string name)
    {
        Directory.CreateDirectory(Tmp);
        string file = Path.Combine(Tmp, name + ".csv");
        PostClick(page, "bDownloadCsv");
        AnswerFileDialog(file);
        Ui.Answer(DialogResult.OK);
        Ui.WaitFor(() => new FileInfo(file).Length > 0); // the file is closed once the box's handler returns
        return File.ReadAllText(file);
    }

    /// <summary>
    /// The page's import button with that file: in the import dialog the header line of the file is
    /// removed as a user does (right click on row 1, "delete row"), the columns mapped (row 0's
    /// combo boxes), and the import confirmed; answers the "records inserted" box and returns it.
    /// </summary>
    static string Import(Form page, string file, params string[] mapping)
    {
        PostClick(page, "bImportCsv");
        AnswerFileDialog(file);
        var imp = Ui.OpenForm<csv_excel_import>();
        var grid = Ui.Find<GridControl>(imp, "grid_csv");
        Ui.Run(() =>
        {
            grid.Model.SelectedRanges.Clear(); // the right click's selection
            grid.Model.Selections.Add(GridRangeInfo.Row(1));
            grid.ContextMenuStrip.Items[0].PerformClick();
            for (int j = 0; j < mapping.Length; j++)
                grid[0, j + 1].CellValue = mapping[j];
        });
        PostClick(imp, "bDownloadCsv");
        string text = Ui.Answer(DialogResult.OK);
        try { Ui.WaitFor(() => imp.IsDisposed || !imp.Visible, 5); }
        catch (TimeoutException)
        {
            // refused: the dialog stays open; close it (its closing box answered) and fail
            Ui.Post(() => imp.Close());
            Ui.Answer(DialogResult.OK);
            throw new Exception("import refused: " + text);
        }
        return text;
    }

    /// <summary>Deletes the one selected row with the page's delete button (with nothing selected the button deletes every row).</summary>
    static void DeleteSelected(Form page, SfDataGrid grid, int row, string column)
    {
        Select(grid, row, column);
        Ui.WaitFor(() => grid.SelectedItems.Count == 1);
        PostClick(page, "bDeleteData");
        Ui.Answer(DialogResult.Yes);
    }

    [Fact]
    public void Athletes_are_added_searched_edited_exported_deleted_and_imported_back()
    {
        string surname = Unique("Reg"), card = Unique("T");
        var (reg, page, grid) = Open<tes_anagrafica>("bTesserati", "DataGridTesseramenti");
        try
        {
            // add: the registry's add dialog
            PostClick(page, "bAddNew");
            var add = Ui.OpenForm<user_add>();
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(add, "txtNome").Text = "Anna";
                Ui.Find<TextBox>(add, "txtCognome").Text = surname;
                Ui.Find<TextBox>(add, "txtTessera").Text = card;
                Ui.Find<TextBox>(add, "txtEnte").Text = "FIDAL";
            });
            Click(add, "bSalva");
            Ui.WaitFor(() => Count("SELECT COUNT(*) FROM tesseramenti WHERE cognome=@c AND n_tessera=@t", ("c", surname), ("t", card)) == 1);
            Close(add);

            // search, once the list has reloaded after the dialog: its result holds new records (with this athlete
            // alone in the list, row and count match before it ends)
            Ui.WaitFor(() => Ui.Run(() => Ui.Find<Label>(page, "lblCount").Text) == Count("SELECT COUNT(*) FROM tesseramenti").ToString());
            object shown = Ui.Run(() => grid.View.Records.FirstOrDefault()?.Data);
            Ui.Run(() => Ui.Find<TextBox>(page, "txtSearchBox").Text = surname);
            Key(Ui.Find<TextBox>(page, "txtSearchBox"), Keys.Enter);
            Ui.WaitFor(() => Ui.Find<Label>(page, "lblCount").Text == "1" && RowOf(grid, "Cognome", surname) == 0 && Ui.Run(() => grid.View.Records[0].Data) != shown);

            // edit a cell
            EditCell(grid, 0, "Nome", "Edited");
            Ui.WaitFor(() => (string)App.Scalar("SELECT nome FROM tesseramenti WHERE cognome=@c", ("c", surname)) == "Edited");

            // export
            string csv = Export(page, surname);
            Assert.Contains(surname, csv);
            Assert.Contains("Edited", csv);
            string xlsx = Path.Combine(Tmp, surname + ".xlsx");
            PostClick(page, "bExportExcel");
            AnswerFileDialog(xlsx);
            Ui.WaitFor(() => File.Exists(xlsx) && new FileInfo(xlsx).Length > 0);
            using (var wb = new ClosedXML.Excel.XLWorkbook(xlsx))
                Assert.Contains(wb.Worksheet(1).CellsUsed(), c => c.GetString() == surname);

            // delete the selected row
            DeleteSelected(page, grid, 0, "Cognome");
            Ui.WaitFor(() => Count("SELECT COUNT(*) FROM tesseramenti WHERE cognome=@c", ("c", surname)) == 0);

            // import the exported file: its first two columns (ID, ID LIVE) are not imported, the others map in order
            var fields = CyleRel.classes.globals.dic_columns_anagrafica_db.Values.ToList();
            Import(page, Path.Combine(Tmp, surname + ".csv"), new[] { "-", "-" }.Concat(fields.Take(20)).ToArray());
            Assert.Equal("Edited|" + card, App.Scalar("SELECT nome || '|' || n_tessera FROM tesseramenti WHERE cognome=@c", ("c", surname)));
        }
        finally { Close(reg); }
    }

    [Fact]
    public void Teams_are_added_edited_exported_deleted_and_imported_back()
    {
        string name = Unique("Team "), code = Unique("C");
        var (reg, page, grid) = Open<tes_team>("bTeam", "DGTeam");
        try
        {
            TypeInNewRow(grid, true, "team", "nome_team", name);
            Ui.WaitFor(() => Count("SELECT COUNT(*) FROM team WHERE nome_team=@n", ("n", name)) == 1);
            int row = RowOf(grid, "nome_team", name);
            EditCell(grid, row, "codice_team", code);
            EditCell(grid, row, "ente", "UISP");
            Ui.WaitFor(() => (string)App.Scalar("SELECT codice_team || ente FROM team WHERE nome_team=@n", ("n", name)) == code + "UISP");

            string csv = Export(page, code);
            Assert.Contains(name, csv);

            DeleteSelected(page, grid, RowOf(grid, "nome_team", name), "nome_team");
            Ui.WaitFor(() => Count("SELECT COUNT(*) FROM team WHERE nome_team=@n", ("n", name)) == 0);

            // the exported file imports with the dialog's own column mapping
            Import(page, Path.Combine(Tmp, code + ".csv"));
            Assert.Equal(code + "|UISP", App.Scalar("SELECT codice_team || '|' || ente FROM team WHERE nome_team=@n", ("n", name)));
            Ui.WaitFor(() => RowOf(grid, "nome_team", name) >= 0);
        }
        finally { Close(reg); }
    }

    [Fact]
    public void General_categories_are_added_edited_exported_deleted_imported_and_copied_into_a_race()
    {
        string cat = Unique("Cat ");
        var (reg, page, grid) = Open<tes_categorie>("bCategorie", "DGCategorie");
        try
        {
            TypeInNewRow(grid, false, "categorie_generali", "categoria", cat);
            Ui.WaitFor(() => Count("SELECT COUNT(*) FROM categorie_generali WHERE categoria=@c", ("c", cat)) == 1);
            EditCell(grid, RowOf(grid, "categoria", cat), "anno_max", "39");
            Ui.WaitFor(() => Count("SELECT anno_max FROM categorie_generali WHERE categoria=@c", ("c", cat)) == 39);

            string csv = Export(page, "cat" + cat.GetHashCode());
            Assert.Contains(cat, csv);

            DeleteSelected(page, grid, RowOf(grid, "categoria", cat), "categoria");
            Ui.WaitFor(() => Count("SELECT COUNT(*) FROM categorie_generali WHERE categoria=@c", ("c", cat)) == 0);

            // the file holds every general category (the import adds the others again): this one's row is checked
            Import(page, Path.Combine(Tmp, "cat" + cat.GetHashCode() + ".csv"));
            Assert.Equal(39, Count("SELECT SUM(anno_max) FROM categorie_generali WHERE categoria=@c", ("c", cat)));
        }
        finally { Close(reg); }

        // copy into a race: race list → settings → categories → from the general categories
        string race = Unique("Reg race ");
        int id = NewRace(race);
        var (_, list, rgrid) = OpenRaceList();
        Search(list, race);
        // the search's result, not the race's row in the list shown before it (the click would miss it)
        Ui.WaitFor(() => rgrid.View.Records.Count == 1 && RowOf(rgrid, "nome_gara", race) == 0);
        ClickCell(rgrid, 0, "SettingsRace");
        var settings = Ui.OpenForm<race_settings_main>();
        try
        {
            Click(settings, "bCategorie");
            var racecat = Child<tes_categorie>(settings);
            PostClick(racecat, "bImportDaGenerali");
            var sel = Ui.OpenForm<tes_categorie_select>();
            var sgrid = Ui.Find<SfDataGrid>(sel, "DGCategorie");
            Ui.WaitFor(() => RowOf(sgrid, "categoria", cat) >= 0);
            Select(sgrid, RowOf(sgrid, "categoria", cat), "categoria");
            PostClick(sel, "bAddDevice");
            Ui.Answer(DialogResult.OK);
            Ui.WaitFor(() => Count("SELECT COUNT(*) FROM categorie WHERE id_gara=@g AND categoria=@c AND anno_max=39", ("g", id), ("c", cat)) == 1);
            Ui.WaitFor(() => RowOf(Ui.Find<SfDataGrid>(racecat, "DGCategorie"), "categoria", cat) >= 0);

            // delete with nothing selected (asked first): this race's categories go, another race's stay
            int other = NewRace(Unique("Reg other "));
            App.Execute("INSERT INTO categorie (id_gara, categoria) VALUES (@g, @c)", ("g", other), ("c", cat));
            Ui.Run(() => Ui.Find<SfDataGrid>(racecat, "DGCategorie").ClearSelection());
            PostClick(racecat, "bDeleteData");
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => Count("SELECT COUNT(*) FROM categorie WHERE id_gara=@g", ("g", id)) == 0);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM categorie WHERE id_gara=@g", ("g", other)));
        }
        finally { Close(settings); }
    }

    [Fact]
    public void Athlete_without_a_name_is_refused_and_a_short_search_is_ignored()
    {
        var (reg, page, grid) = Open<tes_anagrafica>("bTesserati", "DataGridTesseramenti");
        try
        {
            PostClick(page, "bAddNew");
            var add = Ui.OpenForm<user_add>();
            int before = Count("SELECT COUNT(*) FROM tesseramenti");
            Ui.Run(() => Ui.Find<TextBox>(add, "txtCognome").Text = Unique("NoName"));
            PostClick(add, "bSalva");
            Ui.Answer(DialogResult.OK);
            Assert.Equal(before, Count("SELECT COUNT(*) FROM tesseramenti"));
            Close(add);

            Ui.WaitFor(() => Ui.Find<Label>(page, "lblCount").Text == before.ToString());
            Ui.Run(() => Ui.Find<TextBox>(page, "txtSearchBox").Text = "zq");
            Key(Ui.Find<TextBox>(page, "txtSearchBox"), Keys.Enter);
            Thread.Sleep(500);
            Assert.Equal(before.ToString(), Ui.Run(() => Ui.Find<Label>(page, "lblCount").Text));
        }
        finally { Close(reg); }
    }

    [Fact]
    public void An_empty_file_is_not_imported_on_any_registry_page()
    {
        Directory.CreateDirectory(Tmp);
        string empty = Path.Combine(Tmp, "empty.csv");
        File.WriteAllText(empty, "");
        foreach (var (button, type) in new[] { ("bTesserati", typeof(tes_anagrafica)), ("bTeam", typeof(tes_team)), ("bCategorie", typeof(tes_categorie)) })
        {
            main m = App.Main();
            Click(m, "bCards");
            var reg = Child<form_tesseramenti>(m);
            try
            {
                Click(reg, button);
                Form page = null;
                Ui.WaitFor(() => (page = Ui.All<Form>(reg).FirstOrDefault(f => f.GetType() == type && !f.IsDisposed)) != null);
                PostClick(page, "bImportCsv");
                AnswerFileDialog(empty);
                Assert.Contains(CyleRel.Properties.resource.tes_anagrafica_msg_no_data, Ui.Answer(DialogResult.OK));
                Assert.Empty(Ui.Run(() => Application.OpenForms.OfType<csv_excel_import>().ToList()));
            }
            finally { Close(reg); }
        }
    }
}
