/*
 * Checks a first start against an empty database: App.Start must create the database, the listed
 * tables and at least seven migration history rows, then opening main must leave the program in
 * demo mode.
 */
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

        App.Main();

        Assert.True(globals.is_demo);
    }
}
