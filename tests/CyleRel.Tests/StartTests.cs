using CyleRel.classes;

namespace CyleRel.Tests;

public class StartTests
{
    [Fact]
    public void Start_creates_the_tables_in_an_empty_database_and_opens_main_in_demo_mode()
    {
        App.Start();

        Assert.Equal(1, Convert.ToInt32(App.Scalar("SELECT count(*) FROM pg_database WHERE datname=@n", ("n", App.DbName))));
        foreach (var table in new[] { "gare", "percorsi", "iscrizioni", "rilevazioni", "categorie", "campionati", "tessere", "dispositivi" })
            Assert.NotNull(App.Scalar("SELECT to_regclass(@t)::text", ("t", "public." + table)));
        Assert.True(Convert.ToInt32(App.Scalar("SELECT count(*) FROM _migrationhistory")) >= 7);

        main m = null;
        File.AppendAllText("/tmp/t.log", "before main\n");
        Ui.Post(() => { File.AppendAllText("/tmp/t.log", "in post\n"); m = new main(); File.AppendAllText("/tmp/t.log", "ctor done\n"); });
        Thread.Sleep(5000); File.AppendAllText("/tmp/t.log", "open: " + string.Join(",", Ui.Run(() => Application.OpenForms.Cast<Form>().Select(f => f.Name + ":" + f.Visible).ToArray())) + "\n");
        Ui.WaitFor(() => m != null && m.Visible, 60);

        File.AppendAllText("/tmp/t.log", "waited\n");
        Assert.True(globals.is_demo);
        Assert.True(Ui.Run(() => Ui.Find<Label>(m, "lblDemo").Visible));
        File.AppendAllText("/tmp/t.log", "asserted\n");
        Ui.Post(() => m.Close());
        Ui.Answer(DialogResult.Yes);
        Ui.WaitFor(() => m.IsDisposed);
        File.AppendAllText("/tmp/t.log", "closed\n");
    }
}
