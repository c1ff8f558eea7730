using CyleRel.forms;
using Syncfusion.WinForms.DataGrid;
using static CyleRel.Tests.RacesTests;

namespace CyleRel.Tests;

public class RegistrationsTests
{
    static int Count(string sql, params (string, object)[] args) => Convert.ToInt32(App.Scalar(sql, args));

    /// <summary>main → Eventi → the race's "registrations" button in the events list.</summary>
    static (form_iscrizioni form, SfDataGrid grid) OpenRegistrations(string race)
    {
        var (_, list, grid) = OpenRaceList();
        Search(list, race);
        Ui.WaitFor(() => RowOf(grid, "nome_gara", race) >= 0);
        ClickCell(grid, RowOf(grid, "nome_gara", race), "OpenSubscriptions");
        form_iscrizioni fi = null;
        Ui.WaitFor(() => (fi = Application.OpenForms.OfType<form_iscrizioni>().FirstOrDefault(f => f.Opacity > 0.5)) != null);
        return (fi, Ui.Find<SfDataGrid>(fi, "dgIscrizioni"));
    }

    [Fact]
    public void Registrations_add_refuse_a_duplicate_bib_edit_search_and_delete()
    {
        string race = "T8 reg " + Guid.NewGuid().ToString("N").Substring(0, 8);
        int id = NewRace(race);
        var (fi, grid) = OpenRegistrations(race);
        try
        {
            // add two entries through the add dialog
            Click(fi, "bAddNew");
            var ua = Ui.OpenForm<user_add>();
            foreach (var (nome, cognome, bib) in new[] { ("Mario", "Rossi", "7"), ("Anna", "Verdi", "8") })
            {
                Ui.Run(() => { Ui.Find<Control>(ua, "txtNome").Text = nome; Ui.Find<Control>(ua, "txtCognome").Text = cognome; Ui.Find<Control>(ua, "txtPettorale").Text = bib; });
                Click(ua, "bSalva");
                Ui.WaitFor(() => Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND pettorale=@p", ("g", id), ("p", bib)) == 1);
            }
            // the harmless mistake: a bib already taken is refused
            Ui.Run(() => { Ui.Find<Control>(ua, "txtNome").Text = "Luca"; Ui.Find<Control>(ua, "txtCognome").Text = "Bianchi"; Ui.Find<Control>(ua, "txtPettorale").Text = "7"; });
            PostClick(ua, "bSalva");
            Ui.Answer(DialogResult.OK);
            Assert.Equal(2, Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g", ("g", id)));
            Ui.Run(() => ua.Close());
            Ui.WaitFor(() => Inner(grid).RowCount == 2);
            Assert.Equal("2", Ui.Run(() => Ui.Find<Label>(fi, "lblCount").Text));

            // edit a cell
            EditCell(grid, RowOf(grid, "cognome", "Verdi"), "cognome", "Verdini");
            Ui.WaitFor(() => Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND cognome='Verdini'", ("g", id)) == 1);

            // search
            var box = Ui.Find<TextBox>(fi, "txtSearchBox");
            Ui.Run(() => box.Text = "Rossi");
            Key(box, Keys.Enter);
            Ui.WaitFor(() => Inner(grid).RowCount == 1);

            // delete the one found
            Select(grid, 0, "cognome");
            PostClick(fi, "bDeleteData");
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g", ("g", id)) == 1);
            Assert.Equal(0, Count("SELECT count(*) FROM iscrizioni WHERE id_gara=@g AND cognome='Rossi'", ("g", id)));
        }
        finally { Ui.Run(() => fi.Dispose()); }
    }
}
