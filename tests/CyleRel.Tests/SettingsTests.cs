/*
 * Drives the settings window end to end on the UI thread that Ui holds. Each test opens main,
 * clicks the settings button and then a side button, waits for the page form and works its
 * controls by name. It answers message boxes and file dialogs as a user would. Results are checked
 * in Settings, the stored configuration values, the database or files under Tmp. Each test puts
 * back what it changed in a finally block, so later tests in the run see the earlier settings.
 * Ui.Post is used wherever a click opens a modal box, which leaves the test thread free to answer
 * it.
 */
using System.IO.Compression;
using System.Reflection;
using CyleRel.classes;
using CyleRel.forms;
using CyleRel.Properties;
using FontAwesome.Sharp;
using Npgsql;

namespace CyleRel.Tests;

public class SettingsTests
{
    /// <summary>
    /// Scratch folder for this test process, created on demand by each test that writes there. The
    /// process id keeps backup, zip, CSV and LED frame files of runs on the same machine apart.
    /// </summary>
    static readonly string Tmp = Path.Combine(Path.GetTempPath(), "cylerel_settings_" + System.Diagnostics.Process.GetCurrentProcess().Id);

    /// <summary>main → bSettings → form_settings → the side button of the page.</summary>
    static T OpenPage<T>(string button) where T : Form
    {
        main m = App.Main();
        // Run waits for the click to return, so this expects the settings window to open without a
        // modal loop; OpenForm then polls Application.OpenForms for it.
        Ui.Run(() => Ui.Find<IconButton>(m, "bSettings").PerformClick());
        var settings = Ui.OpenForm<form_settings>();
        // The page is found by its type, not through the button: OpenForm returns the first open
        // form of type T, so a page of that type left open earlier would be returned instead.
        Ui.Run(() => Ui.Find<IconButton>(settings, button).PerformClick());
        return Ui.OpenForm<T>();
    }

    /// <summary>A control of the form by name (the designer's fields are private); read it on the UI thread.</summary>
    static Control C(Control root, string name) => root.Controls.Find(name, true).First();

    /// <summary>
    /// ToList copies the open forms before any is closed, because closing removes a form from
    /// Application.OpenForms while it would still be enumerated. When no settings window is open,
    /// this does nothing, which is why the finally blocks can call it freely.
    /// </summary>
    static void CloseSettings() => Ui.Run(() => Application.OpenForms.OfType<form_settings>().ToList().ForEach(f => f.Close()));

    /// <summary>
    /// Fills in the file dialog that is open (Mono's own FileDialog form) and presses its Open/Save
    /// button, as a user does; its controls are private fields of the dialog, hence reflection.
    /// </summary>
    static void AnswerFileDialog(string path)
    {
        Form box = null;
        // Matched by the type name "DialogForm" and by visibility, so a dialog that exists but is
        // not shown yet is not answered.
        Ui.WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible)) != null);
        Ui.Run(() =>
        {
            // The dialog form keeps the FileDialog it belongs to in its private owner field. The
            // name box and the button are then read as fields declared on FileDialog, so the same
            // code serves both open and save dialogs.
            object dialog = box.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            T Field<T>(string name) => (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            // Setting the text and clicking the button lets the dialog close by its own path,
            // after which the posted call in the test goes on with this file name.
            Field<ComboBox>("fileNameComboBox").Text = path;
            Field<Button>("openSaveButton").PerformClick();
        });
    }

    [Fact]
    public void Database_page_saves_tests_creates_a_database_with_its_tables_and_backs_it_up()
    {
        App.Main(); // the start and the main window set the official-timer flag (off without a cloud login): set below after them
        // The name is upper-case and unique to the process, and the page must save it lower-cased;
        // every check below compares against db.ToLower().
        string db = ("cylerel_t7_" + System.Diagnostics.Process.GetCurrentProcess().Id).ToUpper();
        // Both values are restored in finally, because saving the page changes the db_name setting
        // and, after the create step, the connection string used by later tests.
        string savedConn = globals.StringaConnessione, savedName = Settings.Default.db_name;
        Directory.CreateDirectory(Tmp);
        string backup = Path.Combine(Tmp, "backup.sql");
        globals.cloud_official_timer = true; // as a cloud login of an official timer sets it: the create button shows
        try
        {
            var page = OpenPage<set_database>("bDatabase");
            // Waits until the page shows the current database name and the create button is still
            // hidden, so the edit below is not overwritten by the page's own load.
            Ui.WaitFor(() => C(page, "txtDbName").Text == App.DbName && !C(page, "bImportDb").Visible);

            // Save with a database that does not exist yet: saved lower-cased, the create button shows.
            Ui.Run(() => C(page, "txtDbName").Text = db);
            // Posted, not run: apply shows a message box, which Ui.Answer on this thread closes
            // with OK while returning its text.
            Ui.Post(() => ((Button)C(page, "bApply")).PerformClick());
            Assert.Contains(resource.msg_salvataggio_dati_ok, Ui.Answer(DialogResult.OK));
            Ui.WaitFor(() => C(page, "bImportDb").Visible && C(page, "iconAlarmDatabase").Visible);
            Assert.Equal(db.ToLower(), Settings.Default.db_name);
            // A new Settings instance reads the stored values, so this checks that the save
            // reached storage and not just the in-memory default.
            Assert.Equal(db.ToLower(), new Settings().db_name);
            Ui.Post(() => ((Button)C(page, "bTestServer")).PerformClick());
            // The server test reports an error here because the saved database has not been
            // created yet.
            Assert.Contains(resource.db_error, Ui.Answer(DialogResult.OK));

            // Create it: database and tables, then the button hides again.
            Ui.Post(() => ((Button)C(page, "bImportDb")).PerformClick());
            // Two boxes come in order: a question about the missing database, answered Yes, and
            // then the confirmation that it was created.
            Assert.Contains(resource.msg_database_non_presente, Ui.Answer(DialogResult.Yes));
            Assert.Contains(resource.msg_database_creato, Ui.Answer(DialogResult.OK));
            Ui.WaitFor(() => !C(page, "bImportDb").Visible && !C(page, "iconAlarmDatabase").Visible);
            // This check opens its own connection. The connection string must now name the new
            // database. to_regclass gives the table name as text only when public.gare exists, and
            // null otherwise.
            using (var conn = new NpgsqlConnection(globals.StringaConnessione))
            {
                conn.Open();
                Assert.Equal(db.ToLower(), conn.Database);
                Assert.Equal("gare", new NpgsqlCommand("SELECT to_regclass('public.gare')::text", conn).ExecuteScalar());
            }
            Ui.Post(() => ((Button)C(page, "bTestServer")).PerformClick());
            Assert.Contains(resource.db_ok, Ui.Answer(DialogResult.OK));

            // Backup with pg_dump to the file picked in the save dialog.
            Ui.Run(() => C(page, "txtDbName").Text = db.ToLower());
            Ui.Post(() => ((Button)C(page, "bBackup")).PerformClick());
            // The backup button opens a save dialog, which is filled with the Tmp path before the
            // confirmation box appears.
            AnswerFileDialog(backup);
            Assert.Contains(resource.backup_db_msg, Ui.Answer(DialogResult.OK));
            // The dump must hold the definition of the gare table, which ties the backup to the
            // database that was just created.
            Assert.Contains("CREATE TABLE public.gare", File.ReadAllText(backup));
        }
        finally
        {
            CloseSettings();
            globals.cloud_official_timer = false;
            // The previous name is saved back, so later starts read the original database again.
            Settings.Default.db_name = savedName;
            Settings.Default.Save();
            globals.StringaConnessione = savedConn;
            // Pooled connections keep sessions open on the test database. Clearing the pools,
            // together with FORCE, lets DROP DATABASE go through even if a session remains.
            NpgsqlConnection.ClearAllPools();
            App.Execute($"DROP DATABASE IF EXISTS {db.ToLower()} WITH (FORCE)");
        }
    }

    [Fact]
    public void Create_tables_and_migrations_run_again_on_an_existing_database_cleanly()
    {
        App.Start();
        // The count is taken before the rerun, so a migration applied a second time would show up
        // as extra history rows.
        object applied = App.Scalar("SELECT count(*) FROM _migrationhistory");

        // On a database that already has its tables, the create call must return an empty string.
        Assert.Equal("", database_creator.CreateDatabaseTables());
        new MigrationManager(new NpgsqlConnection(globals.StringaConnessione)).ApplyMigrations();

        // Equal counts mean ApplyMigrations recorded nothing new, so every migration already
        // applied was skipped.
        Assert.Equal(applied, App.Scalar("SELECT count(*) FROM _migrationhistory"));
    }

    [Fact]
    public void Live_login_and_logout_on_the_account_page_and_main_follows()
    {
        main m = App.Main();
        // J7: the start finished (main shown) and the update check offered nothing.
        Assert.DoesNotContain(Ui.Run(() => Application.OpenForms.Cast<Form>().Select(f => f.Text).ToList()), t => t == "Update available");
        var page = OpenPage<set_account>("bAccount");
        try
        {
            // The login form opens from a posted click; it is found with OpenForm and then filled
            // and submitted in a single Run.
            Ui.Post(() => ((Button)C(page, "bLoginLive")).PerformClick());
            var login = Ui.OpenForm<login_live>();
            Ui.Run(() => { C(login, "txtUsername").Text = "demo@example.com"; C(login, "txtPassword").Text = "demo"; ((Button)C(login, "bLogin")).PerformClick(); });
            // Waits for the login form to hide and for the page to swap its login button for the
            // account label.
            Ui.WaitFor(() => !login.Visible && C(page, "lblAccountLive").Visible && !C(page, "bLoginLive").Visible);
            Assert.Equal("demo@example.com", Ui.Run(() => C(page, "lblAccountLive").Text));
            Assert.NotEqual("", globals.live_token);
            // The token and user name must be stored in the configuration with the same values as
            // in globals.
            Assert.Equal((globals.live_token, "demo@example.com"), (globals.ReadConfigurationValue("LiveToken"), globals.ReadConfigurationValue("LiveUsername")));
            // The main window is checked only after settings is closed: its live icon must show
            // and its login button must hide.
            CloseSettings();
            Ui.WaitFor(() => C(m, "iconLive").Visible && !C(m, "bLoginLive").Visible);

            page = OpenPage<set_account>("bAccount");
            Ui.Post(() => ((Button)C(page, "bLogoutLive")).PerformClick());
            // Logout asks for confirmation, and Yes goes ahead.
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => C(page, "bLoginLive").Visible && !C(page, "bLogoutLive").Visible);
            Assert.Equal("", globals.live_token);
            // Logout must clear the stored token as well as the one in globals.
            Assert.Equal("", globals.ReadConfigurationValue("LiveToken"));
            CloseSettings();
            Ui.WaitFor(() => C(m, "bLoginLive").Visible && !C(m, "iconLive").Visible);
        }
        finally { CloseSettings(); }
    }

    [Fact]
    public void Cloud_login_on_the_account_page_opens_the_FIDAL_credentials_that_are_saved_and_logout_clears_it()
    {
        main m = App.Main();
        // Another test may keep its own cloud sign-in for the run: put it aside, start signed out.
        var saved = (globals.cloud_token, globals.cloud_username, globals.cloud_password, globals.cloud_team);
        globals.cloud_token = "";
        string endpoint = Settings.Default.cloud_api_endpoint;
        // Points the cloud client at a local server started for the run, whose port comes from
        // App.StartServer. The user argument carries the user name, password and team that the
        // login and the asserts below use.
        Settings.Default.cloud_api_endpoint = "http://127.0.0.1:" + App.StartServer("cloud", "--user t7cloud:pw7:TeamT7") + "/";
        var page = OpenPage<set_account>("bAccount");
        try
        {
            Ui.Post(() => ((Button)C(page, "bLoginCloud")).PerformClick());
            var login = Ui.OpenForm<login_cloud>();
            Ui.Run(() => { C(login, "txtUsername").Text = "t7cloud"; C(login, "txtPassword").Text = "pw7"; ((Button)C(login, "bLogin")).PerformClick(); });
            // After login the page shows the account label and the panel for the second pair of
            // credentials.
            Ui.WaitFor(() => !login.Visible && C(page, "lblAccountCloud").Visible && C(page, "panelFidal").Visible);
            Assert.Equal(("t7cloud", "TeamT7"), (globals.cloud_username, globals.cloud_team));
            // The token in globals must equal the one stored under CloudToken.
            Assert.Equal(globals.cloud_token, globals.ReadConfigurationValue("CloudToken"));

            Ui.Run(() => { C(page, "txtUsernameFidal").Text = "fidal7"; C(page, "txtPasswordFidal").Text = "secret7"; });
            // bApply2 saves the credentials typed in the panel; its OK box is answered without
            // checking the text.
            Ui.Post(() => ((Button)C(page, "bApply2")).PerformClick());
            Ui.Answer(DialogResult.OK);
            // Both values must be stored under their own configuration keys.
            Assert.Equal(("fidal7", "secret7"), (globals.ReadConfigurationValue("fidal_username"), globals.ReadConfigurationValue("fidal_password")));
            CloseSettings();
            Ui.WaitFor(() => C(m, "iconCloud").Visible);

            page = OpenPage<set_account>("bAccount");
            Ui.Post(() => ((Button)C(page, "bLogoutCloud")).PerformClick());
            Ui.Answer(DialogResult.Yes);
            // Logout hides the credentials panel again and brings back the login button.
            Ui.WaitFor(() => C(page, "bLoginCloud").Visible && !C(page, "panelFidal").Visible);
            Assert.Equal("", globals.cloud_token);
            Assert.Equal("", globals.ReadConfigurationValue("CloudToken"));
            CloseSettings();
            Ui.WaitFor(() => !C(m, "iconCloud").Visible);
        }
        finally
        {
            CloseSettings();
            Settings.Default.cloud_api_endpoint = endpoint;
            // The credential keys are blanked both in storage and in globals, so they do not carry
            // over to later tests.
            Ui.Run(() => new[] { "fidal_username", "fidal_password" }.ToList().ForEach(k => globals.UpdateAccountSettings(k, "")));
            globals.fidal_username = globals.fidal_password = "";
            (globals.cloud_token, globals.cloud_username, globals.cloud_password, globals.cloud_team) = saved;
            // Logout cleared the stored CloudToken, so the saved token is written back to storage
            // as well as to globals.
            Ui.Run(() => globals.UpdateAccountSettings("CloudToken", saved.cloud_token));
        }
    }

    [Fact]
    public void Support_page_reads_the_system_information_and_shares_the_log_as_a_zip()
    {
        App.Start();
        // Writes a known line to the log, so the zipped log can be searched for it below.
        globals.log.Error("settings test: a line for the shared log");
        var page = OpenPage<set_support>("bSupport");
        try
        {
            Directory.CreateDirectory(Tmp);
            string zip = Path.Combine(Tmp, "logs.zip");
            // Each system information label must hold some text once the page is open.
            Assert.All(Ui.Run(() => new[] { "lblBios", "lblHardDisk", "lblMotherboard" }.Select(n => Ui.Find<Control>(page, n).Text).ToList()), t => Assert.NotEmpty(t));

            // The share button is hidden by the designer: its handler is raised directly.
            Ui.Post(() => typeof(set_support).GetMethod("bCondividi_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty }));
            Ui.Answer(DialogResult.No); // save rather than mail
            AnswerFileDialog(zip);
            // The final box mentions the path of the saved zip.
            Assert.Contains(zip, Ui.Answer(DialogResult.OK));
            using var archive = ZipFile.OpenRead(zip);
            // The archive must hold the system information file and at least one .log file
            // containing the line written at the start.
            Assert.Contains(archive.Entries, e => e.Name == "SystemInfo.txt");
            var log = archive.Entries.Where(e => e.Name.EndsWith(".log")).ToList();
            Assert.NotEmpty(log);
            Assert.Contains(log, e => new StreamReader(e.Open()).ReadToEnd().Contains("a line for the shared log"));
        }
        finally { CloseSettings(); }
    }

    [Fact]
    public void Led_settings_are_saved_and_read_back_by_a_fresh_load()
    {
        var page = OpenPage<set_tab_lcd>("bLed");
        // Taken before any change, so finally can restore all four settings and save them.
        var saved = (Settings.Default.tabellone_abilitato, Settings.Default.tabellone_tipologia, Settings.Default.tabellone_n_digit, Settings.Default.tabellone_com);
        // The enable button toggles, so the expected value is the opposite of the one found now.
        bool enabled = saved.tabellone_abilitato;
        try
        {
            Ui.Run(() =>
            {
                // All steps run in one Run and in this order: set the values, save them with
                // apply, then flip the enabled flag with the toggle.
                Ui.Find<ComboBox>(page, "cmbTabType").SelectedIndex = 1;
                Ui.Find<ComboBox>(page, "cmbTabNCifre").SelectedItem = "6";
                Ui.Find<NumericUpDown>(page, "nUpDownTabCOM").Value = 7;
                Ui.Find<Button>(page, "bApply3").PerformClick();
                Ui.Find<IconButton>(page, "bEnLedTab").PerformClick();
            });
            var fresh = new Settings();
            // A fresh load must give back index 1 as the type, the item "6" as 6 digits, the port
            // number 7 and the flipped flag.
            Assert.Equal((1, 6, 7, !enabled), (fresh.tabellone_tipologia, fresh.tabellone_n_digit, fresh.tabellone_com, fresh.tabellone_abilitato));
            // The board class also holds the new port number, as a string, right after apply.
            Assert.Equal("7", TabVelmeTra.TabelloneChina.ComPort);
        }
        finally
        {
            CloseSettings();
            (Settings.Default.tabellone_abilitato, Settings.Default.tabellone_tipologia, Settings.Default.tabellone_n_digit, Settings.Default.tabellone_com) = saved;
            Settings.Default.Save();
        }
    }

    [Fact]
    public void Led_board_on_its_port_receives_the_manual_and_the_runners_time_frames()
    {
        // Walks up from the output folder to the folder that holds the solution file, where the
        // board script lives.
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "CyleRel.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
        // Mono's SerialPort opens a pty only with the board stand-in's ptysig.so preloaded (see README, LED board).
        Assert.Contains("ptysig.so", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "LD_PRELOAD is not set");
        Directory.CreateDirectory(Tmp);
        // The script gets port 97 and the current directory, and the test waits for COM97 to
        // appear there. Frames is the file whose bytes are compared at the end.
        string frames = Path.Combine(Tmp, "led.bin"), link = Path.Combine(Environment.CurrentDirectory, "COM97");
        // Any link or frames left by an earlier run are deleted, so the waits below see only what
        // this run makes.
        File.Delete(link);
        File.Delete(frames);
        var board = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("bash",
            $"\"{root}/stubs/servers/led-board/led-board.sh\" 97 \"{Environment.CurrentDirectory}\" \"{frames}\"") { UseShellExecute = false, RedirectStandardError = true });
        // Reading stderr asynchronously keeps the script from blocking on a full pipe.
        board.BeginErrorReadLine();
        // The five LED settings this test touches, restored and saved in finally.
        var saved = (Settings.Default.tabellone_abilitato, Settings.Default.tabellone_tempo_visualizzato, Settings.Default.tabellone_tipologia, Settings.Default.tabellone_n_digit, Settings.Default.tabellone_com);
        led_panel_form led = null;
        try
        {
            Ui.WaitFor(() => File.Exists(link));
            var page = OpenPage<set_tab_lcd>("bLed");
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(page, "cmbTabType").SelectedIndex = 0;
                Ui.Find<ComboBox>(page, "cmbTabNCifre").SelectedItem = "6";
                Ui.Find<NumericUpDown>(page, "nUpDownTabCOM").Value = 97;
                Ui.Find<Button>(page, "bApply3").PerformClick();
                // The button toggles, so clicking it only when enabled leaves the setting off,
                // whatever it was before.
                if (Settings.Default.tabellone_abilitato) Ui.Find<IconButton>(page, "bEnLedTab").PerformClick();
            });
            CloseSettings();

            // The port is made once per run and a changed number is ignored until the next start
            // (TabelloneChina.InitCom): start from no port, as a fresh start after the change does.
            Ui.Run(() => { TabVelmeTra.TabelloneChina.CloseCom(); TabVelmeTra.TabelloneChina.UART = null; });
            // The race console's LED panel: a manual start time, then automatic runners' times.
            led = Ui.Run(() => { var f = new led_panel_form(); f.Show(); return f; });
            // On the panel, in one Run and in this order: enter the manual time, start the count,
            // enable the board, then switch the time type to index 1.
            Ui.Run(() =>
            {
                Ui.Find<MaskedTextBox>(led, "textTimeToInsert").Text = "01:30:00";
                Ui.Find<IconButton>(led, "bStartConteggio").PerformClick();
                Ui.Find<IconButton>(led, "bEnTab").PerformClick();
                Ui.Find<ComboBox>(led, "cmbTipoTempo").SelectedIndex = 1;
            });
            globals.TabelloneSetTempoConcorrente("00:12:34"); // as race_run does for each finisher

            // Each frame is the head bytes, then the ASCII text, then the tail bytes.
            byte[] head = { 0, 0, 0, 0, 0, 1, 0xFF, 0xFF, 0xFF, 0xFF, 2 }, tail = { 3, 4 };
            // BitConverter.ToString writes bytes as hex pairs joined by dashes. Two frames joined
            // with a dash therefore equal the dashed hex of both frames written back to back in
            // the file.
            string Frame(string text) => BitConverter.ToString(head.Concat(System.Text.Encoding.ASCII.GetBytes(text)).Concat(tail).ToArray());
            string expected = Frame("E2013000") + "-" + Frame("W001234");
            // The file must hold exactly these two frames and nothing more; this wait allows 10
            // seconds.
            Ui.WaitFor(() => File.Exists(frames) && BitConverter.ToString(File.ReadAllBytes(frames)) == expected, 10);
        }
        finally
        {
            Ui.Run(() => led?.Dispose());
            CloseSettings();
            // The script is killed before its link is deleted, and the settings are restored after
            // that.
            board.Kill();
            File.Delete(link);
            (Settings.Default.tabellone_abilitato, Settings.Default.tabellone_tempo_visualizzato, Settings.Default.tabellone_tipologia, Settings.Default.tabellone_n_digit, Settings.Default.tabellone_com) = saved;
            Settings.Default.Save();
        }
    }

    [Fact]
    public void Chip_conversion_mode_is_saved_and_the_list_imports_exports_and_deletes()
    {
        Directory.CreateDirectory(Tmp);
        string csv = Path.Combine(Tmp, "chips.csv"), exported = Path.Combine(Tmp, "chips_out.csv");
        // Two rows with the ; separator and one without; only the two T7CHIP rows must reach the
        // table.
        File.WriteAllLines(csv, new[] { "T7CHIPA;100", "T7CHIPB;101", "no separator here" });
        // Restored and saved in finally, together with the removal of the imported rows.
        var saved = (Settings.Default.chip_mask_enable, Settings.Default.chip_use_conversion_list, Settings.Default.chip_mask);
        var page = OpenPage<set_chip_advanced>("bChip");
        try
        {
            var combo = Ui.Find<ComboBox>(page, "cmbChipConvertion");
            // Index 2 turns the mask on with its text and the list off; index 1 does the reverse,
            // as the two asserts show.
            Ui.Run(() => { combo.SelectedIndex = 2; Ui.Find<TextBox>(page, "txtChipMask").Text = "T7MASK"; Ui.Find<Button>(page, "bApply2").PerformClick(); });
            Assert.True(Settings.Default.chip_mask_enable && !Settings.Default.chip_use_conversion_list && Settings.Default.chip_mask == "T7MASK");
            Ui.Run(() => { combo.SelectedIndex = 1; Ui.Find<Button>(page, "bApply2").PerformClick(); });
            Assert.True(!Settings.Default.chip_mask_enable && Settings.Default.chip_use_conversion_list);

            Ui.Post(() => ((Button)Ui.Find<Control>(page, "bImportCsv")).PerformClick());
            AnswerFileDialog(csv);
            // The import shows no box to answer, so the database is polled until both rows appear.
            Ui.WaitFor(() => Convert.ToInt32(App.Scalar("SELECT count(*) FROM chip_mask WHERE epc LIKE 'T7CHIP%'")) == 2);
            Assert.Equal("100", App.Scalar("SELECT epc_masked FROM chip_mask WHERE epc='T7CHIPA'"));
            var count = Ui.Find<Label>(page, "lblCountDetections");
            // The page's count label must match the count of the whole table, including rows this
            // test did not make.
            Ui.WaitFor(() => count.Text == App.Scalar("SELECT count(*) FROM chip_mask").ToString());

            Ui.Post(() => ((Button)Ui.Find<Control>(page, "bExportCsv")).PerformClick());
            AnswerFileDialog(exported);
            Ui.WaitFor(() => File.Exists(exported));
            Assert.Contains("T7CHIPB;101", File.ReadAllText(exported));

            // Delete the selected row only (selected as a click on its cell does).
            var grid = (Syncfusion.WinForms.DataGrid.SfDataGrid)Ui.Find<Control>(page, "DataGridChipConversion");
            // The row index is the record's place in the view plus one; the wait below confirms
            // that it selects the T7CHIPA row alone.
            Ui.Run(() => grid.MoveToCurrentCell(new Syncfusion.WinForms.GridCommon.ScrollAxis.RowColumnIndex(
                grid.View.Records.ToList().FindIndex(r => ((ChipConversion)r.Data).Epc == "T7CHIPA") + 1, 1)));
            Ui.WaitFor(() => grid.SelectedItems.Count == 1 && ((ChipConversion)grid.SelectedItems[0]).Epc == "T7CHIPA");
            Ui.Post(() => ((Button)Ui.Find<Control>(page, "bDelete")).PerformClick());
            // Delete asks for confirmation with the selected-rows message, and Yes goes ahead.
            Assert.Contains(resource.set_chip_advanced_delete_selected_msg, Ui.Answer(DialogResult.Yes));
            Ui.WaitFor(() => Convert.ToInt32(App.Scalar("SELECT count(*) FROM chip_mask WHERE epc LIKE 'T7CHIP%'")) == 1);
            // Only the selected row is gone, while the other imported row stays; count(*) comes
            // back as a long, hence 1L.
            Assert.Equal(1L, App.Scalar("SELECT count(*) FROM chip_mask WHERE epc='T7CHIPB'"));
        }
        finally
        {
            CloseSettings();
            // Removes every row with the T7CHIP prefix, matched through a parameter, whether the
            // import or the delete step was reached.
            App.Execute("DELETE FROM chip_mask WHERE epc LIKE @p", ("p", "T7CHIP%"));
            (Settings.Default.chip_mask_enable, Settings.Default.chip_use_conversion_list, Settings.Default.chip_mask) = saved;
            Settings.Default.Save();
        }
    }
}
