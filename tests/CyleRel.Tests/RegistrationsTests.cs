using System.Diagnostics;
using System.Reflection;
using CyleRel.classes;
using CyleRel.forms;
using CyleRel.Properties;
using Syncfusion.WinForms.DataGrid;
using static CyleRel.Tests.RacesTests;

namespace CyleRel.Tests;

public class RegistrationsTests
{
    static int Count(string sql, params (string, object)[] args) => Convert.ToInt32(App.Scalar(sql, args));

    static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>An entry on the race's first route; returns its id.</summary>
    static int AddEntrant(int race, string bib, string name, string surname, string team = "", DateTime? born = null) =>
        Convert.ToInt32(App.Scalar("INSERT INTO iscrizioni (id_gara, id_percorso, pettorale, nome, cognome, sesso, codice_team, data_nascita) " +
            "VALUES (@g, (SELECT min(id) FROM percorsi WHERE id_gara=@g), @b, @n, @c, 'M', @t, @d) RETURNING id",
            ("g", race), ("b", bib), ("n", name), ("c", surname), ("t", team), ("d", (object)born ?? DBNull.Value)));

    /// <summary>main → Eventi → the race's "registrations" button in the events list; waits until its grid is filled.</summary>
    static (form_iscrizioni form, SfDataGrid grid) OpenRegistrations(string race, int rows)
    {
        var (_, list, grid) = OpenRaceList();
        Search(list, race);
        Ui.WaitFor(() => RowOf(grid, "nome_gara", race) >= 0);
        form_iscrizioni fi = null;
        for (int attempt = 0; fi == null; attempt++) // again if the click came while the list was reloading
        {
            ClickCell(grid, RowOf(grid, "nome_gara", race), "OpenSubscriptions");
            try { Ui.WaitFor(() => (fi = Application.OpenForms.OfType<form_iscrizioni>().FirstOrDefault(f => f.Opacity > 0.5)) != null, 10); }
            catch (TimeoutException) when (attempt < 3) { }
        }
        var dg = Ui.Find<SfDataGrid>(fi, "dgIscrizioni");
        Ui.WaitFor(() => dg.View.Records.Count == rows);
        return (fi, dg);
    }

    /// <summary>Selects those rows as clicks with ctrl held do.</summary>
    static void SelectRows(SfDataGrid g, params int[] rows)
    {
        Ui.Run(() =>
        {
            Select(g, rows[0], "cognome");
            foreach (int r in rows.Skip(1)) Inner(g).Rows[r].Selected = true;
        });
        Ui.WaitFor(() => g.SelectedItems.Count == rows.Length);
    }

    /// <summary>A right click on a cell of that row as it reaches the grid inside (press, release: the row menu opens).</summary>
    static void RightClick(SfDataGrid g, int row) => Ui.Run(() =>
    {
        var inner = Inner(g);
        Press(inner, row, inner.Columns["cognome"].Index, MouseButtons.Right, "OnMouseDown", "OnMouseUp");
    });

    /// <summary>Does the step, then waits until the screen has reloaded its list from the database (FillDataset).</summary>
    static void Reloading(SfDataGrid g, Action step)
    {
        var old = Ui.Run(() => g.DataSource);
        step();
        Ui.WaitFor(() => g.DataSource != old);
    }

    static ToolStripItem MenuItem(ToolStripItemCollection items, string name) =>
        items.Cast<ToolStripItem>().Select(i => i.Name == name ? i : i is ToolStripDropDownItem d ? MenuItem(d.DropDownItems, name) : null).FirstOrDefault(i => i != null);

    static string PdfText(string path)
    {
        var p = Process.Start(new ProcessStartInfo("pdftotext", $"\"{path}\" -") { UseShellExecute = false, RedirectStandardOutput = true });
        string text = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return text;
    }

    /// <summary>Closes the registrations screen and any window a failed step left open above it.</summary>
    static void CloseAll(Form fi) => Ui.Run(() =>
    {
        foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal || f is user_add or pdfviewer_form or log_history_form or form_iscrizioni_campi_extra || f.GetType().Name == "PrintingDialog").ToList()) f.Dispose();
        fi.Dispose();
    });

    static string Temp(string name) { string f = Path.Combine(Path.GetTempPath(), name); File.Delete(f); return f; }

    // ---- J13 ----

    [Fact]
    public void J13_registrations_add_refuse_duplicate_bibs_edit_bulk_route_bib_panels_search_and_delete()
    {
        string race = "T13 reg " + Tag();
        int id = NewRace(race, 2);
        AddEntrant(id, "", "Carla", "Neri");
        var (fi, grid) = OpenRegistrations(race, 1);
        try
        {
            // add two entries through the add dialog
            Click(fi, "bAddNew");
            var ua = Ui.OpenForm<user_add>();
            foreach (var (nome, cognome, bib) in new[] { ("Mario", "Rossi", "7"), ("Anna", "Verdi", "8") })
            {
                Ui.Run(() => { Ui.Find<Control>(ua, "txtNome").Text = nome; Ui.Find<Control>(ua, "txtCognome").Text = cognome; Ui.Find<Control>(ua, "txtPettorale").Text = bib; });
                Click(ua, "bSalva");
                Ui.WaitFor(() => Ui.Find<Label>(ua, "lblEsito").Text == resource.msg_salvataggio_dati_ok);
                Assert.Equal(1, Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND pettorale=@p", ("g", id), ("p", bib)));
            }
            // the harmless mistake: a bib already taken is refused
            Ui.Run(() => { Ui.Find<Control>(ua, "txtNome").Text = "Luca"; Ui.Find<Control>(ua, "txtCognome").Text = "Bianchi"; Ui.Find<Control>(ua, "txtPettorale").Text = "7"; });
            PostClick(ua, "bSalva");
            Ui.Answer(DialogResult.OK);
            Assert.Equal(3, Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g", ("g", id)));
            Ui.Run(() => ua.Close());
            Ui.WaitFor(() => Inner(grid).RowCount == 3);
            Assert.Equal("3", Ui.Run(() => Ui.Find<Label>(fi, "lblCount").Text));

            // edit a cell; a bib typed in the grid that another entry has is refused too
            EditCell(grid, RowOf(grid, "cognome", "Verdi"), "cognome", "Verdini");
            Ui.WaitFor(() => Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND cognome='Verdini'", ("g", id)) == 1);
            Ui.Post(() => EditCell(grid, RowOf(grid, "cognome", "Verdini"), "pettorale", "7"));
            Assert.Contains(resource.msg_chip_pettorale_presente, Ui.Answer(DialogResult.OK));
            Assert.Equal(1, Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND pettorale='7'", ("g", id)));
            Ui.WaitFor(() => RowOf(grid, "pettorale", "8") >= 0); // the grid reloads what is stored

            // bib panel: two bibs given, 8 the highest, 1-6 missing
            Click(fi, "bShowPettoraleInfo");
            var labels = Ui.Run(() => Ui.All<Label>(fi).Where(l => l.Visible).Select(l => l.Text).ToList());
            Assert.Contains(resource.numeri_mancanti + ": 6", labels);
            Assert.Equal(new[] { "2", resource.pettorale_piu_alto + ":", "8" }, labels.SkipWhile(t => t != resource.pettorali_assegnati + ":").Skip(1).Take(3));

            // auto-assign: the entry with no bib on route 1 gets the first free number from 20, and the chip with it
            Click(fi, "bShowAssignPettorale");
            var from = Child<NumericUpDown>(fi);
            Assert.Equal(9, Ui.Run(() => (int)from.Value));
            Ui.Run(() => from.Value = 20);
            Reloading(grid, () => Ui.Run(() => Ui.All<Button>(fi).First(b => b.Text == resource.assegna_pettorali).PerformClick()));
            Ui.WaitFor(() => Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND cognome='Neri' AND pettorale='20' AND codice_chip<>''", ("g", id)) == 1);

            // bulk edit: the two selected entries move to route 2 from the row menu, opened by a right click on one of them
            SelectRows(grid, RowOf(grid, "cognome", "Rossi"), RowOf(grid, "cognome", "Verdini"));
            RightClick(grid, RowOf(grid, "cognome", "Verdini"));
            Assert.Equal(2, Ui.Run(() => grid.SelectedItems.Count));
            Reloading(grid, () => Ui.Run(() => ((ToolStripComboBox)MenuItem(grid.RecordContextMenu.Items, "toolStripCmbPercorso")).SelectedItem = "Route 2"));
            Ui.Run(() => grid.RecordContextMenu.Close());
            Ui.WaitFor(() => Count("SELECT count(*) FROM iscrizioni i JOIN percorsi p ON p.id=i.id_percorso WHERE i.id_gara=@g AND p.nome='Route 2'", ("g", id)) == 2);

            // search
            var box = Ui.Find<TextBox>(fi, "txtSearchBox");
            Ui.Run(() => box.Text = "Rossi");
            Key(box, Keys.Enter);
            Ui.WaitFor(() => Inner(grid).RowCount == 1);

            // delete the one found
            Select(grid, 0, "cognome");
            PostClick(fi, "bDeleteData");
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g", ("g", id)) == 2);
            Assert.Equal(0, Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND cognome='Rossi'", ("g", id)));

            // columns: "nome" picked in the column chooser is hidden, picked again shown; the grid follows and the race's saved choice (as the screen reloads it) too
            var cmb = Ui.Find<Syncfusion.WinForms.ListView.SfComboBox>(fi, "cmbShowColumns");
            foreach (bool shown in new[] { false, true })
            {
                Ui.Run(() =>
                {
                    cmb.SelectedIndex = cmb.Items.Cast<KeyValuePair<string, string>>().ToList().FindIndex(p => p.Key == "nome");
                    // a click on an item of the open list commits the pick; ComboBox has no public way to raise it
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cmb, new object[] { EventArgs.Empty });
                });
                Assert.Equal(shown, Ui.Run(() => Inner(grid).Columns["nome"].Visible));
                Assert.Equal(shown, IscrizioniConfig.CaricaConfigurazioneIscrizioni(id.ToString()).nome);
            }
        }
        finally { CloseAll(fi); IscrizioniConfig.EliminaConfigurazioneIscrizioni(id.ToString()); }
    }

    // ---- J14 ----

    [Fact]
    public void J14_registrations_import_the_programs_csv_template_then_export_csv_excel_pdf_and_labels()
    {
        string tag = Tag(), race = "T14 io " + tag;
        int id = NewRace(race);
        var (fi, grid) = OpenRegistrations(race, 0);
        try
        {
            // the template the program makes, filled in below its header with three rows
            string csv = Temp("t14_" + tag + ".csv");
            PostClick(fi, "bCreaModello");
            AnswerFileDialog(csv);
            Ui.Answer(DialogResult.OK);
            var lines = File.ReadAllLines(csv);
            Assert.Equal(2, lines.Length);
            File.WriteAllLines(csv, new[] { lines[0] }.Concat(new[] { ("31", "Alba"), ("32", "Bruni"), ("33", "Conti") }
                .Select(r => $"{r.Item1},00{r.Item1},Ugo,{r.Item2}{tag},1985-02-05,ITA,,,,M,,,0,,")));

            PostClick(fi, "bImportCsv");
            AnswerFileDialog(csv);
            var imp = Ui.OpenForm<csv_excel_import>();
            var gc = Ui.Find<Syncfusion.Windows.Forms.Grid.GridControl>(imp, "grid_csv");
            Assert.Equal(4, Ui.Run(() => gc.RowCount));
            // the header line comes in as a row: with it the import is refused (its cells are not valid) ...
            PostClick(imp, "bDownloadCsv");
            Assert.Contains(resource.msg_celle_non_valide, Ui.Answer(DialogResult.OK));
            Assert.Equal(0, Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g", ("g", id)));
            // ... so a right click on it, "delete row"
            var view = Ui.All<DataGridView>(gc).First();
            Ui.Run(() => typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view, new object[] { new DataGridViewCellMouseEventArgs(0, 1, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)) }));
            Ui.Run(() => { gc.ContextMenuStrip.Items[0].PerformClick(); gc.ContextMenuStrip.Close(); });
            Assert.Equal(3, Ui.Run(() => gc.RowCount));
            PostClick(imp, "bDownloadCsv");
            Assert.Contains(resource.inseriti + ": 3", Ui.Answer(DialogResult.OK));
            Ui.WaitFor(() => grid.View.Records.Count == 3);
            Assert.Equal(3, Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND cognome LIKE @c AND data_nascita='1985-02-05'", ("g", id), ("c", "%" + tag)));

            string[] surnames = { "Alba" + tag, "Bruni" + tag, "Conti" + tag };

            // CSV export
            string outCsv = Temp("t14_out_" + tag + ".csv");
            PostClick(fi, "bDownloadCsv");
            AnswerFileDialog(outCsv);
            Ui.Answer(DialogResult.OK);
            Assert.All(surnames, s => Assert.Contains(s, File.ReadAllText(outCsv)));

            // Excel export
            string xlsx = Temp("t14_" + tag + ".xlsx");
            PostClick(fi, "bExportExcel");
            AnswerFileDialog(xlsx);
            Ui.WaitFor(() => File.Exists(xlsx) && new FileInfo(xlsx).Length > 0);
            using (var wb = new ClosedXML.Excel.XLWorkbook(xlsx))
                Assert.All(surnames, s => Assert.Contains(wb.Worksheet(1).CellsUsed(), c => c.GetString() == s));

            // PDF print of the list: the viewer holds the document (the stand-in viewer keeps it in a private field)
            PostClick(fi, "bStampa");
            var pv = Ui.OpenForm<pdfviewer_form>();
            var viewer = Ui.All<Syncfusion.Windows.Forms.PdfViewer.PdfViewerControl>(pv).First();
            string pdf = Temp("t14_" + tag + ".pdf");
            File.WriteAllBytes(pdf, (byte[])typeof(Syncfusion.Windows.Forms.PdfViewer.PdfViewerControl).GetField("document", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewer));
            Assert.All(surnames, s => Assert.Contains(s, PdfText(pdf)));
            Ui.Run(() => pv.Close());

            // labels, saved as PDF from the preview
            string labels = Temp("t14_labels_" + tag + ".pdf");
            PostClick(fi, "bEtichetteBuste");
            var preview = Ui.OpenForm<PrintPreviewDialog>();
            try { Ui.Answer(DialogResult.OK, 5); } catch (TimeoutException) { } // Mono's preview says "No printers are installed" where there is none
            var bar = Child<ToolBar>(preview);
            var pdfButton = Ui.Run(() => bar.Buttons.Cast<ToolBarButton>().First(b => b.Text == resource.salva_pdf));
            Ui.Post(() => typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(pdfButton) }));
            AnswerFileDialog(labels);
            Ui.Answer(DialogResult.OK);
            Ui.Run(() => preview.Close());
            string text = PdfText(labels);
            Assert.All(new[] { "31", "32", "33" }, b => Assert.Contains(b, text));
        }
        finally { CloseAll(fi); }
    }

    // ---- J15 ----

    [Fact]
    public void J15_registration_utilities_categories_teams_tidy_routes_by_bib_groups_extra_fields_and_change_log()
    {
        string tag = Tag(), race = "T15 util " + tag;
        int id = NewRace(race, 2);
        App.Execute("UPDATE percorsi SET en_associa_per_pettorale=true, da_pettorale=100, a_pettorale=199 WHERE id=(SELECT max(id) FROM percorsi WHERE id_gara=@g)", ("g", id));
        App.Execute("INSERT INTO categorie (id_gara, categoria, sesso, per_eta, anno_min, anno_max) VALUES (@g, 'M40', 'M', true, 40, 49), (@g, 'M50', 'M', true, 50, 59)", ("g", id));
        App.Execute("INSERT INTO team (codice_team, nome_team) VALUES (@c, @n)", ("c", "TT" + tag), ("n", "Team " + tag));
        int field = Convert.ToInt32(App.Scalar("INSERT INTO iscrizioni_gara_campi_extra_definizioni (id_gara, id_percorso, nome_campo, tipo_campo) VALUES (@g, 0, 'Taglia', 'text') RETURNING id", ("g", id)));
        int a = AddEntrant(id, "150", "  ugo ", "bassi ", "TT" + tag, DateTime.Today.AddYears(-45));
        int b = AddEntrant(id, "5", "eva", "rossi", "none", DateTime.Today.AddYears(-55));
        string Of(int e, string col) => Convert.ToString(App.Scalar($"SELECT {col} FROM iscrizioni WHERE id=@i", ("i", e)));
        var (fi, grid) = OpenRegistrations(race, 2);
        try
        {
            void Utility(string button, int changed)
            {
                Reloading(grid, () =>
                {
                    PostClick(fi, button);
                    Ui.Answer(DialogResult.Yes);
                    Assert.Contains(resource.iscrizioni_msg_record_modificati + " " + changed, Ui.Answer(DialogResult.OK));
                });
            }
            // categories from age and sex, the team name from the team code, the route from the bib range
            Utility("bCalcolaCategorie", 2);
            Assert.Equal(("M40", "M50"), (Of(a, "categoria"), Of(b, "categoria")));
            Utility("bAssegnaTeam", 1);
            Assert.Equal("Team " + tag, Of(a, "nome_team"));
            Utility("bAssociaPercorsi", 1);
            Assert.Equal(Count("SELECT max(id) FROM percorsi WHERE id_gara=@g", ("g", id)), Count("SELECT id_percorso FROM iscrizioni WHERE id=@i", ("i", a)));
            Assert.Equal(Count("SELECT min(id) FROM percorsi WHERE id_gara=@g", ("g", id)), Count("SELECT id_percorso FROM iscrizioni WHERE id=@i", ("i", b)));

            // tidy: spaces trimmed, then capitals
            Reloading(grid, () => Click(fi, "bTrimNomeCognomeTeam"));
            Assert.Equal(("ugo", "bassi"), (Of(a, "nome"), Of(a, "cognome")));
            Reloading(grid, () => Click(fi, "bConvertUpperCase"));
            Assert.Equal(("UGO", "ROSSI"), (Of(a, "nome"), Of(b, "cognome")));

            // groups: without a group name nothing changes, then M40 and M50 become M40-59
            PostClick(fi, "bRaggruppaCategorie");
            var grp = Ui.OpenForm<iscr_group_categorie>();
            var lst = Ui.Find<CheckedListBox>(grp, "lstCategorie");
            Ui.WaitFor(() => lst.Items.Count == 2);
            Ui.Run(() => { lst.SetItemChecked(0, true); lst.SetItemChecked(1, true); });
            PostClick(grp, "bRaggruppa");
            Ui.Answer(DialogResult.OK);
            Assert.Equal("M40", Of(a, "categoria"));
            Ui.Run(() => Ui.Find<TextBox>(grp, "txtNomeGruppo").Text = "M40-59");
            Click(grp, "bRaggruppa");
            Ui.WaitFor(() => lst.Items.Count == 1 && (string)lst.Items[0] == "M40-59");
            Assert.Equal(2, Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND categoria='M40-59'", ("g", id)));
            Reloading(grid, () => Ui.Run(() => grp.Close()));

            // extra field of the entry, from its row's button
            ClickCell(grid, RowOf(grid, "pettorale", "150"), "DetailFields");
            var ex = Ui.OpenForm<form_iscrizioni_campi_extra>();
            Ui.WaitFor(() => ex.Controls.Find("campo_" + field, true).Length == 1);
            Ui.Run(() => ex.Controls.Find("campo_" + field, true)[0].Text = "XL");
            Click(ex, "bSalva");
            Ui.WaitFor(() => "XL".Equals(App.Scalar("SELECT valore_campo FROM iscrizioni_gara_campi_extra_valori WHERE id_iscrizione=@i AND id_campo_extra=@f", ("i", a), ("f", field))));

            // change log of the entry, from its row menu: every change above is listed
            Select(grid, RowOf(grid, "pettorale", "150"), "cognome");
            Ui.Run(() => MenuItem(grid.RecordContextMenu.Items, "toolStripHistory").PerformClick());
            var log = Ui.OpenForm<log_history_form>();
            var dgLog = Ui.Find<SfDataGrid>(log, "dgLog");
            int changes = Count("SELECT count(*) FROM tabella_log_iscrizioni WHERE id=@i", ("i", a));
            Assert.True(changes >= 6);
            Ui.WaitFor(() => dgLog.View.Records.Count == changes);
            Ui.Run(() => log.Close());
        }
        finally
        {
            App.Execute("DELETE FROM team WHERE codice_team=@c", ("c", "TT" + tag)); // the registry's team page is left as found
            CloseAll(fi);
        }
    }
}
