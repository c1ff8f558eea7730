using System.Diagnostics;
using CyleRel.classes;
using CyleRel.Properties;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CyleRel.Tests;

/// <summary>
/// The program started once for the test run, the way Program.Main starts it, on a database of
/// its own that does not exist before the run.
/// </summary>
public static class App
{
    public static readonly string DbName = "cylerel_test_" + Process.GetCurrentProcess().Id;
    static bool started;

    public static void Start()
    {
        lock (typeof(App))
        {
            if (started) return;
            Settings.Default.db_name = DbName;
            Settings.Default.privacy_accepted = true;
            Ui.Run(() => Program.Start());
            started = true;
        }
    }

    public static object Scalar(string sql, params (string, object)[] args)
    {
        using var conn = new NpgsqlConnection(globals.StringaConnessione);
        conn.Open();
        using var cmd = new NpgsqlCommand(sql, conn);
        foreach (var (name, value) in args)
            cmd.Parameters.AddWithValue(name, value);
        return cmd.ExecuteScalar();
    }

    public static int Execute(string sql, params (string, object)[] args)
    {
        using var conn = new NpgsqlConnection(globals.StringaConnessione);
        conn.Open();
        using var cmd = new NpgsqlCommand(sql, conn);
        foreach (var (name, value) in args)
            cmd.Parameters.AddWithValue(name, value);
        return cmd.ExecuteNonQuery();
    }
}
