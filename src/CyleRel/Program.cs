/*
 * Starts the desktop program. Start sets the thread culture, opens a daily rolling error log, and
 * loads account values from the configuration file into globals. It then builds two PostgreSQL
 * connection strings, creates tables, applies migrations and starts the REST API. Main shows the
 * main window only after Start returns, and stops the API once that window closes. Database,
 * migration and API failures are logged, not thrown, so the window still opens.
 */
using System.Globalization;
using CyleRel.classes;
using CyleRel.Properties;
using Npgsql;
using Serilog;

namespace CyleRel
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run(new main());
            // Run blocks until the main window closes, and Wait keeps the process alive until the
            // server has stopped.
            ServerRestApi.StopServer().Wait();
        }

        /// <summary>
        /// Everything the program does before its main window: culture, log, account values,
        /// connection strings, database and tables, migrations, the REST API.
        /// </summary>
        internal static void Start()
        {
            var culture = new CultureInfo(Settings.Default.lingua);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            // The log has to exist here, because every failure later in Start is written to it.
            globals.log = new LoggerConfiguration().WriteTo.File(Path.Combine(globals.app_path, globals.LogErrorFile), rollingInterval: RollingInterval.Day).CreateLogger();

            globals.EnsureConfigurationFileExists();
            // Each missing string value becomes an empty string through the null-coalescing
            // operator, while the official-timer flag goes through StringToBoolean instead.
            globals.live_username = globals.ReadConfigurationValue("LiveUsername") ?? "";
            globals.live_password = globals.ReadConfigurationValue("LivePassword") ?? "";
            globals.live_token = globals.ReadConfigurationValue("LiveToken") ?? "";
            globals.live_team = globals.ReadConfigurationValue("LiveTeam") ?? "";
            globals.cloud_username = globals.ReadConfigurationValue("CloudUsername") ?? "";
            globals.cloud_password = globals.ReadConfigurationValue("CloudPassword") ?? "";
            globals.cloud_token = globals.ReadConfigurationValue("CloudToken") ?? "";
            globals.cloud_team = globals.ReadConfigurationValue("CloudTeam") ?? "";
            globals.cloud_official_timer = globals.StringToBoolean(globals.ReadConfigurationValue("CloudOfficialTimer"));
            globals.fidal_username = globals.ReadConfigurationValue("fidal_username") ?? "";
            globals.fidal_password = globals.ReadConfigurationValue("fidal_password") ?? "";

            // Both strings share host, port and credentials and differ only in the database. With
            // the default settings, one ends in Database=db_torvatia; and the other in
            // Database=postgres;.
            string server = $"Server={Settings.Default.db_ip};Port={Settings.Default.db_port};User Id={Settings.Default.db_user};Password={Settings.Default.db_password};";
            globals.StringaConnessione = server + $"Database={Settings.Default.db_name};";
            globals.StringaConnessioneDefault = server + "Database=postgres;";

            // CreateDatabaseTables reports a failure as a non-empty string rather than an
            // exception, and startup continues either way.
            string error = database_creator.CreateDatabaseTables();
            if (error != "")
                globals.log.Error(error);
            try
            {
                // Migrations run after the table script, and a failure here is logged and skips
                // the type reload below.
                new MigrationManager(new NpgsqlConnection(globals.StringaConnessione)).ApplyMigrations();
                // The enum types the script and the migrations create are read from here on.
                using var connection = new NpgsqlConnection(globals.StringaConnessione);
                connection.Open();
                connection.ReloadTypes();
            }
            catch (Exception ex)
            {
                globals.log.Error(ex, "Migrations");
            }

            fic_dec.InitEnc();
            // The integer setting, 1 by default, is passed on as its decimal text.
            TabVelmeTra.TabelloneChina.ComPort = Settings.Default.tabellone_com.ToString(); // the LED board's saved port

            try
            {
                ServerRestApi.StartServer();
            }
            catch (Exception ex)
            {
                globals.log.Error(ex, "REST API");
            }
        }
    }
}
