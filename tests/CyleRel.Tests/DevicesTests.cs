/*
 * Drives the program's devices screen, registrations and race console through the UI helpers,
 * against a timing box, a cloud server and reader simulators run as separate processes. Each run
 * gets its own loopback addresses and a five-digit tag in every name, id and card code, so
 * parallel or leftover runs don't collide. The cloud server is started and signed into at most
 * once per class: `Cloud` records its port in a static field under a lock, and the class fixture's
 * `Dispose` stops it and clears the stored token. Tests that change `Settings.Default` or insert
 * device rows put them back in `finally`, because later screens read them.
 */
using System.ComponentModel;
using CyleRel.classes;
using CyleRel.forms;
using CyleRel.Properties;
using DalreDor.Controls;
using FontAwesome.Sharp;
using Syncfusion.Windows.Forms.Tools;

namespace CyleRel.Tests;

/// <summary>
/// Devices (issue 11): the devices screen with the timing-box and cloud stand-ins (stubs/servers/timing-box, cloud).
/// </summary>
public class DevicesTests : IClassFixture<DevicesTests.Servers>
{
    /// <summary>
    /// The process id makes every name unique to this run; the other static values are all derived
    /// from it.
    /// </summary>
    static readonly int Pid = System.Diagnostics.Process.GetCurrentProcess().Id;
    /// <summary>
    /// Worked example: pid 1234567 gives 34567, so the tag is "34567". Pid 123 gives "00123",
    /// because the format pads to five digits.
    /// </summary>
    static readonly string Tag = (Pid % 100000).ToString("00000");
    /// <summary>
    /// The trailing slash lets file names be appended straight onto `Dir`, as in `Dir + "reads_" +
    /// Tag + ".txt"`.
    /// </summary>
    static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "devices_tests")).FullName + "/";
    // The program asks a box on the fixed port 20001, so each run's box has a loopback address of its own (all of
    // 127/8 is loopback and answers ping): runs side by side, or a box left over, never answer for this one.
    static readonly string BoxIp = $"127.0.{Pid / 250 % 250 + 1}.{Pid % 250 + 2}";

    /// <summary>At the end of the class: the cloud stand-in stopped and the program signed out of it.</summary>
    public class Servers : IDisposable
    {
        /// <summary>
        /// Called once, after the class's last test has run.
        /// </summary>
        public void Dispose()
        {
            // A zero port means no test called `Cloud`, so nothing was started or signed in.
            if (cloudPort == 0) return;
            // The cloud process is found by the user argument `Cloud` passed to it, which carries
            // this run's tag.
            Stop($"dev{Tag}:pw{Tag}");
            // Clearing only the in-memory token would leave the saved one behind.
            globals.cloud_token = "";
            globals.UpdateAccountSettings("CloudToken", "");   // the sign-in keeps it for the next start
            cloudPort = 0;
        }
    }

    /// <summary>
    /// Zero until `Cloud` has started the server and signed in; `Servers.Dispose` sets it back to
    /// zero.
    /// </summary>
    static int cloudPort;

    /// <summary>The cloud stand-in (one for the class) with the program pointed at it and signed in through its own login window.</summary>
    static string Cloud()
    {
        // Tests that share this static state may run at the same time, so only one of them starts
        // and signs in.
        lock (typeof(DevicesTests))
        {
            // Makes sure the main window exists before the login window is opened.
            App.Main();
            if (cloudPort == 0)
            {
                // The `--user` argument sets the credentials the server accepts, and `Stop` later
                // finds the process by them.
                int port = App.StartServer("cloud", $"--user dev{Tag}:pw{Tag}");
                // Every later cloud call from the program goes to this local server.
                Settings.Default.cloud_api_endpoint = $"http://127.0.0.1:{port}/";
                // The login window is created and shown on the UI thread, and that returned
                // instance is the one the next lines fill in.
                var login = Ui.Run(() => { var l = new login_cloud(); l.Show(); return l; });
                Ui.Run(() => { Get<TextBox>(login, "txtUsername").Text = "dev" + Tag; Get<TextBox>(login, "txtPassword").Text = "pw" + Tag; });
                Ui.Run(() => Get<Button>(login, "bLogin").PerformClick());
                // The login window disposes itself after a successful sign-in, which is taken as
                // the sign-in being done.
                Wait("cloud sign-in", () => login.IsDisposed);
                Assert.False(string.IsNullOrEmpty(globals.cloud_token));
                // The port is stored only once sign-in has succeeded, so a failed attempt is tried
                // again by the next caller.
                cloudPort = port;
            }
            return $"http://127.0.0.1:{cloudPort}/";
        }
    }

    /// <summary>
    /// Sends a JSON body to the test servers' setup endpoints and returns the reply text; a failing
    /// HTTP status throws.
    /// </summary>
    static string Post(string url, string json)
    {
        // UTF-8 is set explicitly so that non-ASCII names keep their characters in both
        // directions.
        using var w = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 };
        w.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";
        return w.UploadString(url, json);
    }

    /// <summary>
    /// Reads a test server's state or the live-monitor data as text, for substring assertions.
    /// </summary>
    static string GetText(string url)
    {
        using var w = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 };
        return w.DownloadString(url);
    }

    /// <summary>A race with one route (2 laps of 1000 m) and the given entrants (name, surname, card code); returns its id and
    /// the entrants' ids.</summary>
    static (int race, string name, int route, int[] entrants) NewRace(params (string nome, string cognome, string tessera)[] people)
    {
        // The tag plus six random hex digits keeps the name unique even when one run creates
        // several races, so the race-list search finds exactly one.
        string name = "Dev " + Tag + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        // `RETURNING id` lets `App.Scalar` hand back the new row's key in the same statement.
        int id = Convert.ToInt32(App.Scalar("INSERT INTO gare (nome_gara, data_gara, luogo, disciplina, descrizione, organizzazione, live_link_edit, live_link_public) VALUES (@n, @d, 'Loc', '1', '', '', '', '') RETURNING id",
            ("n", name), ("d", DateTime.Today)));
        // The route is stored as 2 laps of 1000 m; the live-monitor test checks for exactly these
        // values.
        int route = Convert.ToInt32(App.Scalar("INSERT INTO percorsi (id_gara, nome, descrizione, num_giri, lunghezza) VALUES (@g, 'Route D', 'Route D', 2, 1000) RETURNING id", ("g", id)));
        // Entrant i gets bib i+1 and chip "E2000000" + tag + i. Every entrant starts with card
        // state 5, which the card-check test expects to stay unchanged for an unknown card.
        var ids = people.Select((x, i) => Convert.ToInt32(App.Scalar("INSERT INTO iscrizioni (id_gara, id_percorso, pettorale, codice_chip, nome, cognome, codice_tessera, sesso, categoria, nome_team, stato_gara, n_ondata, stato_tessera) VALUES (@g, @p, @b, @c, @n, @s, @t, 'M', 'SEN', 'Team', '0', 0, 5) RETURNING id",
            ("g", id), ("p", route), ("b", (i + 1).ToString()), ("c", "E2000000" + Tag + i), ("n", x.nome), ("s", x.cognome), ("t", x.tessera)))).ToArray();
        return (id, name, route, ids);
    }

    /// <summary>main → Eventi → the race list → the race's button in that column ("OpenSubscriptions", "OpenRace").</summary>
    static void OpenFromRaceList(string raceName, int raceId, string column)
    {
        // `App.Main` returns the program's main window, the root for the button lookups.
        main m = App.Main();
        Ui.Run(() => Get<IconButton>(m, "bRace").PerformClick());
        var races = Ui.OpenForm<form_races>();
        race_list list = null;
        // Polls until a race list is open and not faded out, since a disposed or still-hidden list
        // can sit among the form's children.
        Wait("race list", () => (list = Ui.All<race_list>(races).FirstOrDefault(x => !x.IsDisposed && x.Opacity > 0.5)) != null);
        var grid = Get<Syncfusion.WinForms.DataGrid.SfDataGrid>(list, "dgGare");
        // Fixes the list's filter before searching, so the new race is not left out by the current
        // filter choice.
        Ui.Run(() => Get<ComboBox>(list, "cmbFiltroGare").SelectedIndex = 2);
        var box = Get<TextBox>(list, "txtSearchBox");
        Ui.Run(() => box.Text = raceName);
        // There is no keyboard, so the Enter handler that runs the search is called by reflection
        // on the text box.
        Ui.Run(() => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) }));
        int row = -1;
        // The row index is needed for the click. It is taken only once the search leaves a single
        // record, so it cannot point into a list that is still filtering.
        Wait("race found", () => (row = grid.View.Records.ToList().FindIndex(r => ((db_ralmetec.gare)r.Data).id == raceId)) >= 0 && grid.View.Records.Count == 1);
        // a left click on the row's button cell (the DataGridView's own mouse-click path, raised by reflection: no mouse here)
        Ui.Post(() =>
        {
            // The Syncfusion grid wraps a plain DataGridView, and the click is raised on that
            // inner grid.
            var inner = Ui.All<DataGridView>(grid).First();
            typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(inner, new object[] { new DataGridViewCellMouseEventArgs(inner.Columns[column].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        });
    }

    /// <summary>Selects the grid's rows as a user's click and shift-click do (mouse down raised by reflection, then the rows).</summary>
    static void SelectRows(Syncfusion.WinForms.DataGrid.SfDataGrid g, Func<DataGridViewRow, bool> which) => Ui.Run(() =>
    {
        // The plain DataGridView inside the Syncfusion grid receives the mouse-down and the
        // selection.
        var grid = Ui.All<DataGridView>(g).First();
        // `which` must match at least one row, or `rows[0]` throws.
        var rows = grid.Rows.Cast<DataGridViewRow>().Where(which).ToList();
        // The mouse-down on the first chosen row comes first, so the grid takes focus and its
        // first selection as a click would give them.
        RacesTests.Press(grid, rows[0].Index, 0, MouseButtons.Left, "OnMouseDown");
        foreach (var r in rows) r.Selected = true;
    });

    /// <summary>
    /// Opens the devices screen from the main window's button and returns it once it is visible.
    /// </summary>
    static form_devices OpenDevices()
    {
        main m = App.Main();
        Ui.Run(() => Ui.Find<IconButton>(m, "bDispositivi").PerformClick());
        var f = Ui.OpenForm<form_devices>();
        Ui.WaitFor(() => f.Visible);
        return f;
    }

    /// <summary>Ui.WaitFor naming the step that did not come.</summary>
    static void Wait(string step, Func<bool> cond, int seconds = 30)
    {
        // The timeout is rethrown carrying the step's name, so a failed test shows which step
        // never happened.
        try { Ui.WaitFor(cond, seconds); }
        catch (TimeoutException) { throw new TimeoutException(step); }
    }

    /// <summary>Ends the stand-in started with that marker in its arguments (App.StartServer keeps it to the end
    /// of the run; the timing box holds the fixed command port 20001).</summary>
    static void Stop(string marker)
    {
        // The simulated servers run as `dotnet` processes. The marker is looked for in each one's
        // command line under `/proc`, which exists only on Linux.
        foreach (var p in System.Diagnostics.Process.GetProcessesByName("dotnet"))
            try { if (File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(marker)) { p.Kill(); p.WaitForExit(5000); } }
            catch { }
    }

    /// <summary>
    /// The form is also disposed, so tests that wait on `IsDisposed` see it gone.
    /// </summary>
    static void Close(Form f) => Ui.Run(() => { f.Close(); f.Dispose(); });

    static T Get<T>(Control root, string name) where T : Control => Ui.Find<T>(root, name);

    /// <summary>Shown with its window made on the UI thread, so a user can see and click it.</summary>
    static bool Clickable(Control c) => Ui.Run(() => c.Visible && c.IsHandleCreated && !c.InvokeRequired);

    /// <summary>Opens the add-device window from the devices screen (its ShowDialog stays running until it closes).</summary>
    static local_device_add OpenAdd(form_devices f)
    {
        // Posted rather than run, because the click opens a modal dialog that would block a
        // synchronous UI call until it closed.
        Ui.Post(() => Get<IconButton>(f, "bAddDevice").PerformClick());
        return Ui.OpenForm<local_device_add>();
    }

    /// <summary>
    /// Waits for the device's tile, which is a child of `pnlDev` named after the device id.
    /// </summary>
    static dev_detail_local Tile(form_devices f, string id)
    {
        dev_detail_local t = null;
        // The tile is added when the device is saved or the screen loads, so it can appear after
        // the call starts.
        Ui.WaitFor(() => (t = Get<Panel>(f, "pnlDev").Controls[id] as dev_detail_local) != null);
        return t;
    }

    /// <summary>
    /// The detection grid's data source is the live binding list, so reads show up in it as they
    /// arrive.
    /// </summary>
    static BindingList<db_ralmetec.rilevazioni> Reads(form_devices f) =>
        (BindingList<db_ralmetec.rilevazioni>)Get<Syncfusion.WinForms.DataGrid.SfDataGrid>(f, "DataGridDetections").DataSource;

    /// <summary>
    /// Uses the command port 20001 the program asks on, a free detection port, and a file holding
    /// one read: antenna 2, RSSI -51.
    /// </summary>
    [Fact]
    public void J25_a_box_on_loopback_is_added_by_its_tcp_id_connected_started_read_exported_and_deleted()
    {
        App.Main();
        string boxId = "9" + Tag, chip = "E2801160" + Tag;
        // A free port chosen at run time, so parallel runs do not clash on the detection
        // connection.
        int rx = App.FreePort();
        File.WriteAllText(Dir + "reads_" + Tag + ".txt", chip + " 2 -51\n");
        // The three TCP settings are saved here and put back in `finally`, because other tests
        // read the same settings.
        var (protocol, cmd, rxWas) = (Settings.Default.tcp_protocol_type, Settings.Default.tcp_client_cmd, Settings.Default.tcp_client_rx);
        Settings.Default.tcp_protocol_type = 0;
        Settings.Default.tcp_client_cmd = 20001;
        Settings.Default.tcp_client_rx = rx;
        int web = App.StartServer("timing-box", $"--ip {BoxIp} --cmd-port 20001 --rx-port {rx} --box-id {boxId} --fw 1.9.0 --file {Dir}reads_{Tag}.txt");

        var f = OpenDevices();
        try
        {
            // a box address where nothing answers: no id, nothing to add
            var add = OpenAdd(f);
            Ui.Run(() => Get<TextBox>(add, "txtIpAddress").Text = "127.255." + BoxIp.Substring(6));
            Ui.Run(() => Get<IconButton>(add, "bOpenWeb").PerformClick());
            // The search gets 15 seconds instead of the default 30.
            Wait("no device found", () => Get<Label>(add, "lblSearchMessage").Text == resource.msg_no_device_found, 15);
            // With no id found, the add button stays hidden.
            Assert.False(Ui.Run(() => Get<Control>(add, "bAddDevice").Visible));

            // the box: its id comes over TCP, it is saved as an old box (firmware below 2.0.0)
            Ui.Run(() => Get<TextBox>(add, "txtIpAddress").Text = BoxIp);
            Ui.Run(() => Get<IconButton>(add, "bOpenWeb").PerformClick());
            // The add button also has to be clickable, not just visible, before it is pressed.
            Wait("box id over TCP", () => Get<Label>(add, "lblID").Text == boxId && Clickable(Get<Control>(add, "bAddDevice")), 15);
            Ui.Run(() => Get<Control>(add, "txtLabel").Text = "box " + Tag);
            Ui.Run(() => Get<IconButton>(add, "bAddDevice").PerformClick());
            // The add window may close or only hide after saving, so both count as done.
            Wait("box saved", () => add.IsDisposed || !add.Visible);
            // The box was started with firmware 1.9.0, so it is stored as the old box type.
            Assert.Equal("ralmetec_box_old", App.Scalar("SELECT tipologia FROM dispositivi WHERE id_dispositivo=@i", ("i", boxId)));

            // online (ping + STATUS), connect to the detection port, RF start: the box's read reaches the grid
            dev_detail_local Connect(form_devices screen)
            {
                var t = Tile(screen, boxId);
                // The connect toggle is used only once the box shows the OK colour and the toggle
                // is enabled.
                Wait("box online", () => t.StatusIconColor == globals.color_ok && t.EnableDisabletoggleConnect);
                Ui.Run(() => t.toggleConnectDisconnect = ToggleButtonState.Active);
                // The connection counts as open once the program's client list holds a key with
                // this box's id.
                Wait("connected to the detection port", () => simple_tcp_client_local.list_clients.Keys.Any(k => k.Id == boxId));
                return t;
            }
            var tile = Connect(f);
            Wait("rf button enabled once connected", () => tile.EnableDisableRfToggle);
            Ui.Run(() => Get<IconButton>(tile, "bStartStopRF").PerformClick());
            // The stop icon on the RF button means reading is running; the play icon means it is
            // stopped.
            Wait("rf on", () => tile.RfStatus == IconChar.Stop);
            // The read from the file arrives with antenna 2, so the grid row has to match chip,
            // device and antenna.
            Wait("read in the grid", () => Reads(f).Any(r => r.codice_chip == chip && r.id_dispositivo == boxId && r.antenna == "2"));

            // another screen, then back: once connected again the box's next read reaches the new screen's grid
            Ui.Run(() => Ui.Find<IconButton>(App.Main(), "bRace").PerformClick());
            // Going to the race screen disposes the devices screen, so the next open builds a new
            // one.
            Wait("devices screen left", () => f.IsDisposed);
            f = OpenDevices();
            // The new screen has a new tile that has to be connected again, which the local
            // function does.
            tile = Connect(f);
            // The read is pushed through the box's web port; its antenna 3 tells it apart from the
            // first read.
            Post($"http://127.0.0.1:{web}/detections", chip + " 3 -44");
            // The count label has to agree with the grid's rows at the same moment.
            Wait("new read in the new grid", () => Reads(f).Any(r => r.codice_chip == chip && r.antenna == "3") && Get<Label>(f, "lblCountDetections").Text == Reads(f).Count.ToString());
            // RF was left running, so the new tile has to show it on, with its button enabled.
            Wait("rf still on, its button enabled", () => tile.RfStatus == IconChar.Stop && tile.EnableDisableRfToggle);
            Ui.Run(() => Get<IconButton>(tile, "bStartStopRF").PerformClick());
            Wait("rf off", () => tile.RfStatus == IconChar.Play);

            // CSV export through the save dialog
            string csv = Dir + "detections_" + Tag + ".csv";
            // Posted, because the save dialog is modal.
            Ui.Post(() => Get<IconButton>(f, "bDownloadCsv").PerformClick());
            Form dlg = null;
            // The save dialog is found among the open forms by its title.
            Wait("save dialog", () => (dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == "Save As" && x.Visible)) != null);
            Ui.Run(() =>
            {
                // The file-name box is the combo whose text starts with the default name. It is
                // replaced by the full path in this run's folder.
                Ui.All<ComboBox>(dlg).First(c => c.Text.StartsWith("detections_")).Text = csv;
                Ui.All<Button>(dlg).First(b => b.Text == "Save").PerformClick();
            });
            // Waits until the file exists and holds the chip, since writing can finish after the
            // dialog closes.
            Wait("csv written", () => File.Exists(csv) && File.ReadAllText(csv).Contains(chip));
            // The separator is escaped so that a character such as '.' or '|' is matched
            // literally.
            string sep = System.Text.RegularExpressions.Regex.Escape(Settings.Default.csv_separator);
            // Expected row: chip, time hh:mm:ss.fff, antenna 2, box id, eight digits, RSSI -51,
            // then a trailing separator.
            Assert.Matches("^" + chip + sep + @"\d\d:\d\d:\d\d\.\d{3}" + sep + "2" + sep + boxId + sep + @"\d{8}" + sep + "-51" + sep + "$",
                File.ReadAllLines(csv).First(l => l.StartsWith(chip)));

            // delete, once confirmed
            Ui.Post(() => Get<IconButton>(tile, "bDelete").PerformClick());
            Ui.Answer(DialogResult.Yes);
            Wait("tile removed", () => Get<Panel>(f, "pnlDev").Controls[boxId] == null);
            // The device's row is gone from the database as well as from the screen.
            Assert.Equal(0L, App.Scalar("SELECT count(*) FROM dispositivi WHERE id_dispositivo=@i", ("i", boxId)));
        }
        finally
        {
            Close(f);
            // The box process is found by the name of its read file, which is in its command line.
            Stop("reads_" + Tag);
            (Settings.Default.tcp_protocol_type, Settings.Default.tcp_client_cmd, Settings.Default.tcp_client_rx) = (protocol, cmd, rxWas);
        }
    }

    [Fact]
    public void J25_cloud_devices_are_added_from_the_account_list_then_connected_started_and_their_reads_pushed_to_the_grid()
    {
        // The `C` prefix keeps the cloud device's id apart from the boxes' numeric ids.
        string cloud = Cloud(), boxId = "C" + Tag, chip = "E2801170" + Tag;
        // Registers a device with two antennas on the cloud account, so it shows up in the
        // account's device list.
        Post(cloud + "setup/devices", $"[{{\"box_id\":\"{boxId}\",\"box_label\":\"cloud {Tag}\",\"n_antennas\":2}}]");
        var f = OpenDevices();
        try
        {
            var add = OpenAdd(f);
            // Entry 1 of the device-type list leads to the account's cloud device list instead of
            // an address search.
            Ui.Run(() => Get<ComboBox>(add, "cmbDeviceType").SelectedIndex = 1);
            Ui.Run(() => Get<IconButton>(add, "bOpenWeb").PerformClick());
            // The list window opens from the add window's button.
            var list = Ui.OpenForm<dev_cloud_list>();
            // a click on the device's row (the DataGridView's own mouse-down path, raised by reflection: no mouse here)
            Ui.Run(() =>
            {
                // The cloud list is a plain DataGridView, so the click is raised on it directly.
                var grid = Ui.All<DataGridView>(list).First();
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["BoxId"].Value) == boxId);
                // The mouse-down goes to the centre of the box-id cell, so the grid's hit test
                // lands on that row.
                var at = grid.GetCellDisplayRectangle(grid.Columns["BoxId"].Index, row.Index, false);
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X + at.Width / 2, at.Y + at.Height / 2, 0) });
                row.Selected = true;
            });
            Ui.Run(() => Get<Button>(list, "bAddDevice").PerformClick());
            // Choosing the device saves it and closes or hides the add window.
            Wait("device saved", () => add.IsDisposed || !add.Visible);
            Assert.Equal("cloud", App.Scalar("SELECT tipologia FROM dispositivi WHERE id_dispositivo=@i", ("i", boxId)));
            // the account's list, asked again, leaves out the device now saved
            add = OpenAdd(f);
            Ui.Run(() => Get<ComboBox>(add, "cmbDeviceType").SelectedIndex = 1);
            Ui.Run(() => Get<IconButton>(add, "bOpenWeb").PerformClick());
            list = Ui.OpenForm<dev_cloud_list>();
            // The ids are read on the UI thread into a list before the assertion checks them.
            Assert.DoesNotContain(boxId, Ui.Run(() => Ui.All<DataGridView>(list).First().Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["BoxId"].Value)).ToList()));
            Ui.Run(() => list.Close());
            Ui.Run(() => add.Close());

            var tile = Tile(f, boxId);
            // A cloud device has its RF toggle enabled as soon as it is online, unlike the boxes.
            Wait("cloud device online", () => tile.StatusIconColor == globals.color_ok && tile.EnableDisabletoggleConnect && tile.EnableDisableRfToggle);
            Ui.Run(() => tile.toggleConnectDisconnect = ToggleButtonState.Active);
            // The server's state lists the box id once the program's websocket for it is open.
            Wait("websocket open", () => GetText(cloud + "setup/state").Contains("\"" + boxId + "\""));
            Ui.Run(() => Get<IconButton>(tile, "bStartStopRF").PerformClick());
            Wait("reader started", () => tile.RfStatus == IconChar.Stop);
            // The server records the start command as its reader status.
            Assert.Contains("\"reader_status\":true", GetText(cloud + "setup/state"));

            // A read pushed from the cloud side has to reach the program over the open connection.
            Post(cloud + "setup/detections", $"{{\"box_id\":\"{boxId}\",\"epc\":\"{chip}\",\"antenna\":\"2\",\"rssi\":\"-61\"}}");
            // The RSSI has to come through unchanged, not just the chip.
            Wait("read in the grid with its RSSI", () => Reads(f).Any(r => r.codice_chip == chip && r.id_dispositivo == boxId && r.antenna == "2" && r.rssi == "-61"));
        }
        finally
        {
            Close(f);
            App.Execute("DELETE FROM dispositivi WHERE id_dispositivo=@i", ("i", boxId));
        }
    }

    [Fact]
    public void J15_J24_membership_cards_of_registrations_are_checked_through_the_cloud_and_shown()
    {
        // The card databases are seeded with the athletes, each one in its own database.
        string cloud = Cloud();
        // FIDAL knows the first (card valid), RUNCARD the second (card expired), nobody the third
        Post(cloud + "setup/athletes?db=fidal", $"{{\"tessera\":\"FA{Tag}\",\"nome\":\"Mario\",\"cognome\":\"Rossi{Tag}\",\"scadenza\":\"{DateTime.Today.AddYears(1):yyyy-MM-dd}\",\"societa\":\"ASD {Tag}\"}}");
        // Expiry one year back makes this card expired. The third entrant's card is in neither
        // database.
        Post(cloud + "setup/athletes?db=runcard", $"{{\"tessera\":\"RC{Tag}\",\"nome\":\"Luisa\",\"cognome\":\"Bianchi{Tag}\",\"scadenza\":\"{DateTime.Today.AddYears(-1):yyyy-MM-dd}\"}}");
        var race = NewRace(("Mario", "Rossi" + Tag, "FA" + Tag), ("Luisa", "Bianchi" + Tag, "RC" + Tag), ("Ugo", "Nessuno" + Tag, "X1"));
        // These credentials are set because the check uses them; they are cleared in `finally`.
        globals.fidal_username = "fidal" + Tag;   // the FIDAL credentials the account settings keep
        globals.fidal_password = "pw";
        form_iscrizioni isc = null;
        try
        {
            OpenFromRaceList(race.name, race.race, "OpenSubscriptions");
            isc = Ui.OpenForm<form_iscrizioni>();
            var grid = Get<Syncfusion.WinForms.DataGrid.SfDataGrid>(isc, "dgIscrizioni");
            // All three of the race's registrations have to be loaded before they are selected.
            Wait("registrations shown", () => grid.View.Records.Count == 3);
            SelectRows(grid, r => true);
            Wait("selected", () => grid.SelectedItems.Count == 3);
            // Posted, because the check ends in a modal message box.
            Ui.Post(() => grid.RecordContextMenu.Items["verificaTessereToolStripMenuItem"].PerformClick());
            // Returns after the result message has been shown and answered, so the database checks
            // that follow see the results.
            Ui.Answer(DialogResult.OK);

            // Reads one entrant's stored card state by index in `race.entrants`.
            int Stato(int i) => Convert.ToInt32(App.Scalar("SELECT stato_tessera FROM iscrizioni WHERE id=@i", ("i", race.entrants[i])));
            Assert.Equal(1, Stato(0));
            Assert.Equal(2, Stato(1));
            // The unknown card keeps the 5 that `NewRace` inserted.
            Assert.Equal(5, Stato(2));
            // One card row per known athlete, stored by database name and card code and ordered by
            // database name.
            Assert.Equal("fidal:FA" + Tag + ",runcard:RC" + Tag, App.Scalar("SELECT string_agg(tipo_db || ':' || tessera, ',' ORDER BY tipo_db) FROM tessere WHERE id_gara=@g", ("g", race.race)));

            // J24: the race's cards
            Ui.Run(() => Get<IconButton>(isc, "bVerificaTessere").PerformClick());
            var view = Ui.OpenForm<form_visualizza_tessere>();
            var cards = Get<Syncfusion.WinForms.DataGrid.SfDataGrid>(view, "dgTessere");
            // Two cards, one per known athlete, and the total label has to agree.
            Wait("cards shown", () => cards.View != null && cards.View.Records.Count == 2 && Get<Label>(view, "lblTotale").Text == "2");
            // The club sent with the first athlete is stored with the card.
            Assert.Contains(Ui.Run(() => cards.View.Records.Select(r => ((db_ralmetec.tessere)r.Data).societa).ToList()), x => x == "ASD " + Tag);
            Close(view);
        }
        finally
        {
            // The chained assignment clears both fields.
            globals.fidal_username = globals.fidal_password = "";
            // `isc` is null if the registrations screen never opened.
            if (isc != null) Close(isc);
        }
    }

    [Fact]
    public void J19_the_live_monitor_pushes_routes_categories_and_results_to_the_cloud_which_holds_them()
    {
        string cloud = Cloud();
        // Empty card codes, since only routes, categories and results are tested here.
        var race = NewRace(("Anna", "Verdi" + Tag, ""), ("Bruno", "Neri" + Tag, ""));
        // One read, five minutes old, for the first entrant only, so only she has a result.
        App.Execute("INSERT INTO rilevazioni (id_gara, id_percorso, id_atleta, codice_chip, orario_rilevazione, antenna, id_dispositivo) VALUES (@g, @p, @a, 'E2000000X', @t, '1', 'B1')",
            ("g", race.race), ("p", race.route), ("a", race.entrants[0]), ("t", DateTime.Now.AddMinutes(-5)));
        // An id of this run on the cloud. Example: tag 34567 gives 734567.
        int cloudRace = 700000 + int.Parse(Tag);
        race_run console = null;
        try
        {
            OpenFromRaceList(race.name, race.race, "OpenRace");
            // The console is found by its race-name label, since others may be open; loading gets
            // 60 seconds.
            Wait("console", () => (console = Application.OpenForms.OfType<race_run>().FirstOrDefault(f => !f.IsDisposed && Get<Label>(f, "lblNomeGara").Text.EndsWith(race.name))) != null, 60);
            // The console is ready once it is fully opaque.
            Wait("console loaded", () => console.Opacity >= 1, 60);
            Ui.Run(() => Get<Button>(console, "bMonitorEsterno").PerformClick());
            var panel = Ui.OpenForm<live_monitor_panel>();
            // The program takes the cloud race id from the end of the link typed here.
            Ui.Run(() => Get<Control>(panel, "txtLiveMonitorLink").Text = "https://live.example/monitor/" + cloudRace);
            Ui.Post(() => Get<Button>(panel, "bSincronizzaPercorsi").PerformClick());
            // `Ui.Answer` returns the text of the message it answered, which has to be the success
            // message.
            Assert.Contains(resource.msg_operazione_successo, Ui.Answer(DialogResult.OK));

            string q = "?id_gara=" + cloudRace;
            // Exact values from `NewRace`: the route's name, 1000 m, 2 laps and two entrants.
            Assert.Contains("\"percorso\":\"Route D\",\"distanza\":1000,\"numero_giri\":2,\"numero_iscritti\":2", GetText(cloud + "api/live-monitor/routes/" + q));
            Assert.Contains("\"categoria\":\"SEN\"", GetText(cloud + "api/live-monitor/categories/" + q));
            string results = GetText(cloud + "api/live-monitor/results/" + q);
            Assert.Contains("Verdi" + Tag, results);          // read once
            // Only entrants with a read have results.
            Assert.DoesNotContain("Neri" + Tag, results);     // never read: not online yet

            // the race's results deleted from the cloud, once confirmed
            Ui.Post(() => Get<Button>(panel, "bCancellaRisultati").PerformClick());
            Ui.Answer(DialogResult.Yes);
            Assert.Contains(resource.msg_operazione_successo, Ui.Answer(DialogResult.OK));
            // After the delete, the cloud's results list for this race is empty.
            Assert.Equal("[]", GetText(cloud + "api/live-monitor/results/" + q));
            Close(panel);
        }
        finally
        {
            // Closing the console asks for confirmation, answered Yes below.
            if (console != null && !console.IsDisposed)
            {
                Ui.Post(() => console.Close());
                Ui.Answer(DialogResult.Yes);
                Wait("console closed", () => console.IsDisposed);
            }
        }
    }

    [Fact]
    public void J25_a_reader_is_added_connected_and_started_and_its_tags_reach_the_grid()
    {
        App.Main();
        // the reader simulator takes no --urls (App.StartServer's way), so it is started here, on an address of this run
        string readerIp = $"127.1.{Pid / 250 % 250 + 1}.{Pid % 250 + 2}", epc = "49440000000000000A0" + Tag;   // the code form the reader manager accepts
        // One tag line: code, antenna 1, RSSI -48.
        File.WriteAllText(Dir + "tags_" + Tag + ".txt", epc + ",1,-48\n");
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "CyleRel.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
        // When several builds exist, the most recently written simulator build is used.
        string dll = Directory.GetFiles(Path.Combine(root, "stubs/servers/impinj-reader-sim/bin"), "impinj-reader-sim.dll", SearchOption.AllDirectories)
            .OrderByDescending(File.GetLastWriteTimeUtc).First();
        // Each simulator reads the tag file again every 100 ms on its own address.
        System.Diagnostics.Process Sim(string ip) => System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("dotnet", $"\"{dll}\" --ip {ip} --interval 100 {Dir}tags_{Tag}.txt") { UseShellExecute = false, RedirectStandardInput = true });
        var sim = Sim(readerIp);
        // a second reader, already saved, that the screen connects when it opens
        string readerIp2 = $"127.3.{Pid / 250 % 250 + 1}.{Pid % 250 + 3}";
        // The second reader's last octet is offset by 3 instead of 2, while its 127.3 prefix
        // already keeps it apart from the first.
        var sim2 = Sim(readerIp2);
        form_devices f = null;
        try
        {
            // Waits until both simulators accept TCP on port 5084; each probe connection is closed
            // at once.
            Wait("reader simulator", () => { try { using var c = new System.Net.Sockets.TcpClient(readerIp, 5084); using var c2 = new System.Net.Sockets.TcpClient(readerIp2, 5084); return true; } catch { return false; } });
            // Saved before the screen opens, so the screen connects it on load.
            App.Execute("INSERT INTO dispositivi (id_dispositivo, tipologia, indirizzo_ip, etichetta) VALUES (@d, 'impinj', @i, 'second')", ("d", "R2" + Tag), ("i", readerIp2));
            f = OpenDevices();
            var add = OpenAdd(f);
            // Entry 2 of the device-type list is the reader type.
            Ui.Run(() => Get<ComboBox>(add, "cmbDeviceType").SelectedIndex = 2);
            Ui.Run(() => Get<TextBox>(add, "txtIpAddress").Text = readerIp);
            Ui.Run(() => Get<IconButton>(add, "bOpenWeb").PerformClick());
            // The id is shown only after the reader answered at the typed address.
            Wait("reader found", () => Get<Label>(add, "lblID").Text != "" && Clickable(Get<Control>(add, "bAddDevice")));
            string id = Ui.Run(() => Get<Label>(add, "lblID").Text);
            Ui.Run(() => Get<Control>(add, "txtLabel").Text = "reader " + Tag);
            Ui.Run(() => Get<IconButton>(add, "bAddDevice").PerformClick());
            Wait("reader saved", () => add.IsDisposed || !add.Visible);
            Assert.Equal("impinj", App.Scalar("SELECT tipologia FROM dispositivi WHERE id_dispositivo=@i", ("i", id)));

            var tile = Tile(f, id);
            // A reader's tile connects by itself after saving; no toggle is pressed here.
            Wait("reader connected", () => tile.toggleConnectDisconnect == ToggleButtonState.Active && tile.EnableDisableRfToggle);
            Ui.Run(() => Get<IconButton>(tile, "bStartStopRF").PerformClick());
            Wait("reading", () => tile.RfStatus == IconChar.Stop);
            Wait("tag in the grid", () => Reads(f).Any(r => r.codice_chip == epc && r.id_dispositivo == id));
            // the second reader's toggle turned off disconnects that reader alone: the first goes on reading
            var tile2 = Tile(f, "R2" + Tag);
            Wait("second reader connected", () => tile2.toggleConnectDisconnect == ToggleButtonState.Active);
            Ui.Run(() => tile2.toggleConnectDisconnect = ToggleButtonState.Inactive);
            // The screen's private reader manager is read by reflection to check which readers are
            // still registered.
            var readers = (ImpinjReaderManager)typeof(form_devices).GetField("_impinjManager", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
            Wait("second reader disconnected", () => !readers.GetRegisteredReaders().Contains(readerIp2));
            // The first reader keeps reading after the second has been disconnected.
            Assert.True(readers.IsReading(readerIp));
            Ui.Run(() => Get<IconButton>(tile, "bStartStopRF").PerformClick());
            Wait("stopped", () => tile.RfStatus == IconChar.Play);
        }
        finally
        {
            if (f != null) Close(f);
            // Kill errors are swallowed, so cleanup goes on if a simulator has already exited.
            try { sim.Kill(); sim.WaitForExit(5000); sim2.Kill(); sim2.WaitForExit(5000); } catch { }
            // Deleted by address, because the first reader's id came from the reader itself.
            App.Execute("DELETE FROM dispositivi WHERE indirizzo_ip IN (@i, @i2)", ("i", readerIp), ("i2", readerIp2));   // other screens would try to connect to them
        }
    }

    [Fact]
    public void J25_a_new_box_on_protocol_1_with_one_port_is_read_over_http_and_started_over_its_detection_connection()
    {
        App.Main();
        // protocol 1: the window asks on port 20000, commands go over the open detection connection (one port), a box
        // of firmware 2.0.0 or later is a new box whose status is its HTTP page on port 80
        string ip = $"127.2.{Pid / 250 % 250 + 1}.{Pid % 250 + 2}", boxId = "8" + Tag, chip = "E2801190" + Tag;
        File.WriteAllText(Dir + "reads1_" + Tag + ".txt", chip + " 3\n");
        var (protocol, cmd, rx) = (Settings.Default.tcp_protocol_type, Settings.Default.tcp_client_cmd, Settings.Default.tcp_client_rx);
        (Settings.Default.tcp_protocol_type, Settings.Default.tcp_client_cmd, Settings.Default.tcp_client_rx) = (1, 20000, 20000);
        // Firmware 2.1.0 makes this a new box, and its status page is served on port 80 of its own
        // loopback address.
        App.StartServer("timing-box", $"--ip {ip} --cmd-port 20000 --rx-port 20000 --protocol 1 --box-id {boxId} --fw 2.1.0 --web http://{ip}:80 --file {Dir}reads1_{Tag}.txt");
        var f = OpenDevices();
        try
        {
            var add = OpenAdd(f);
            Ui.Run(() => Get<TextBox>(add, "txtIpAddress").Text = ip);
            Ui.Run(() => Get<IconButton>(add, "bOpenWeb").PerformClick());
            // Unlike the first box test, the button only has to be visible here.
            Wait("box id", () => Get<Label>(add, "lblID").Text == boxId && Get<Control>(add, "bAddDevice").Visible, 15);
            Ui.Run(() => Get<Control>(add, "txtLabel").Text = "box1 " + Tag);
            Ui.Run(() => Get<IconButton>(add, "bAddDevice").PerformClick());
            Wait("saved", () => add.IsDisposed || !add.Visible);
            // Firmware 2.0.0 or later is stored as the new box type.
            Assert.Equal("ralmetec_box", App.Scalar("SELECT tipologia FROM dispositivi WHERE id_dispositivo=@i", ("i", boxId)));

            var tile = Tile(f, boxId);
            // The new box counts as online by its HTTP status page.
            Wait("online by its status page", () => tile.StatusIconColor == globals.color_ok && tile.EnableDisabletoggleConnect);
            Ui.Run(() => tile.toggleConnectDisconnect = ToggleButtonState.Active);
            Wait("rf button enabled once connected", () => tile.EnableDisableRfToggle);
            Ui.Run(() => Get<IconButton>(tile, "bStartStopRF").PerformClick());
            Wait("read in the grid", () => Reads(f).Any(r => r.codice_chip == chip && r.id_dispositivo == boxId && r.antenna == "3"));
            // The RF icon follows the status page, so it may change only after the read arrives.
            Wait("rf shown on from the status page", () => tile.RfStatus == IconChar.Stop);
        }
        finally
        {
            Close(f);
            Stop("reads1_" + Tag);
            // Deleting the row stops later screens from asking this box's address.
            App.Execute("DELETE FROM dispositivi WHERE id_dispositivo=@i", ("i", boxId));   // other screens would ask it again
            (Settings.Default.tcp_protocol_type, Settings.Default.tcp_client_cmd, Settings.Default.tcp_client_rx) = (protocol, cmd, rx);
        }
    }
}
