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
            // The program keeps per-race files under the user's application data, named by race id;
            // each run has a database of its own, so it gets a folder of its own too.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), DbName));
            Settings.Default.db_name = DbName;
            Settings.Default.privacy_accepted = true;
            string live = "http://127.0.0.1:" + StartServer("live-portal") + "/";
            Settings.Default.live_api_endpoint = live;
            Settings.Default.genderize_api_endpoint = live + "genderize";
            Settings.Default.update_check_url = live + "download/software/rm/update/version.xml";
            Settings.Default.internet_check_host = "127.0.0.1";
            Ui.Run(() => Program.Start());
            started = true;
        }
    }

    static readonly List<Process> servers = new List<Process>();

    /// <summary>A free loopback port.</summary>
    public static int FreePort()
    {
        var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>
    /// Starts a stand-in server of stubs/servers (its build, as the solution makes it) on a free
    /// loopback port, ended with the test run; returns the port.
    /// </summary>
    public static int StartServer(string name, string args = "")
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "CyleRel.sln")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        string dll = Directory.GetFiles(Path.Combine(root, "stubs", "servers", name, "bin"), name + ".dll", SearchOption.AllDirectories)
            .OrderByDescending(File.GetLastWriteTimeUtc).First();
        int port = FreePort();
        // The shell ends the server when the test process is gone (its exit handlers do not run
        // under Mono's test host).
        string watch = $"dotnet \"{dll}\" --urls http://127.0.0.1:{port} {args} & s=$!; " +
            $"while kill -0 {Process.GetCurrentProcess().Id} 2>/dev/null && kill -0 $s 2>/dev/null; do sleep 1; done; kill $s";
        var p = Process.Start(new ProcessStartInfo("/bin/sh", "-c '" + watch.Replace("'", "'\\''") + "'") { UseShellExecute = false });
        servers.Add(p);
        for (int i = 0; i < 100; i++)
        {
            try { using var c = new System.Net.Sockets.TcpClient("127.0.0.1", port); return port; }
            catch { Thread.Sleep(200); }
        }
        throw new Exception(name + " did not start");
    }

    /// <summary>
    /// Puts the report files beside the program as its build does: the previews read them beside
    /// Application.ExecutablePath, which under the test host is the host's folder.
    /// </summary>
    public static void CopyReports()
    {
        string reports = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "report");
        Directory.CreateDirectory(reports);
        foreach (var rdl in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "report"), "*.rdl"))
            File.Copy(rdl, Path.Combine(reports, Path.GetFileName(rdl)), true);
    }

    static main mainWindow;

    /// <summary>The program's main window, opened once for the run as Program.Main opens it.</summary>
    public static main Main()
    {
        Start();
        lock (typeof(App))
        {
            if (mainWindow == null)
            {
                main m = null;
                Ui.Post(() => m = new main());
                Ui.WaitFor(() => m != null && m.Visible, 60);
                mainWindow = m;
            }
            return mainWindow;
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
