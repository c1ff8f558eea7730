using System.Diagnostics;
using CyleRel.classes;
using CyleRel.controls;
using CyleRel.forms;
using CyleRel.Properties;
using FontAwesome.Sharp;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.ListView;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.Tests;

/// <summary>
/// J16 with devices (issues 9 and 11): the reads of a timing box, an Impinj reader and a cloud device (the stand-ins
/// stubs/servers/timing-box, impinj-reader-sim and cloud) reach a running race in the race console.
/// </summary>
public class RaceDevicesTests
{
    static readonly int Pid = Process.GetCurrentProcess().Id;
    static readonly string Tag = (Pid % 100000).ToString("00000");
    static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "race_devices_tests")).FullName + "/";

    /// <summary>Ui.WaitFor naming the step that did not come.</summary>
    static void Wait(string step, Func<bool> cond, int seconds = 30)
    {
        try { Ui.WaitFor(cond, seconds); }
        catch (TimeoutException) { throw new TimeoutException(step); }
    }

    static T Get<T>(Control root, string name) where T : Control => Ui.Find<T>(root, name);

    static string Http(string url, string json = null)
    {
        using var w = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 };
        if (json == null) return w.DownloadString(url);
        w.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";
        return w.UploadString(url, json);
    }

    [Fact]
    public void J16_reads_of_a_box_a_reader_and_a_cloud_device_become_detections_and_results_of_the_running_race()
    {
        App.Main();
        string boxIp = $"127.3.{Pid / 250 % 250 + 1}.{Pid % 250 + 2}", readerIp = $"127.4.{Pid / 250 % 250 + 1}.{Pid % 250 + 2}";
        string boxId = "7" + Tag, cloudId = "RC" + Tag, readerId = "4-X" + (Pid % 1000).ToString("000");   // the reader's id: "4-" + its serial's last 4
        string boxChip = "E2801210" + Tag, cloudChip = "E2801220" + Tag, readerChip = "49440000000000000A1" + Tag;   // the code form the reader manager accepts

        // the race: one route of 2 laps, one entrant per device
        string name = "RD " + Tag + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        int race = Convert.ToInt32(App.Scalar("INSERT INTO gare (nome_gara, data_gara, luogo, disciplina, descrizione, organizzazione, live_link_edit, live_link_public) VALUES (@n, @d, 'Loc', '1', '', '', '', '') RETURNING id",
            ("n", name), ("d", DateTime.Today)));
        int route = Convert.ToInt32(App.Scalar("INSERT INTO percorsi (id_gara, nome, descrizione, num_giri, lunghezza) VALUES (@g, 'Route R', 'Route R', 2, 1000) RETURNING id", ("g", race)));
        var entrant = new[] { ("1", boxChip), ("2", readerChip), ("3", cloudChip) }.ToDictionary(x => x.Item2, x => Convert.ToInt32(App.Scalar(
            "INSERT INTO iscrizioni (id_gara, id_percorso, pettorale, codice_chip, nome, cognome, sesso, categoria, nome_team, stato_gara, n_ondata) VALUES (@g, @p, @b, @c, 'Name', @s, 'M', 'SEN', 'Team', '0', 0) RETURNING id",
            ("g", race), ("p", route), ("b", x.Item1), ("c", x.Item2), ("s", "Surname" + x.Item1))));

        var (protocol, cmd, rx) = (Settings.Default.tcp_protocol_type, Settings.Default.tcp_client_cmd, Settings.Default.tcp_client_rx);
        var (endpoint, token) = (Settings.Default.cloud_api_endpoint, globals.cloud_token);
        Process sim = null;
        race_run console = null;
        try
        {
            // the cloud, signed in through the program's own login window
            string cloud = $"http://127.0.0.1:{App.StartServer("cloud", $"--user rd{Tag}:pw{Tag}")}/";
            Settings.Default.cloud_api_endpoint = cloud;
            var login = Ui.Run(() => { var l = new login_cloud(); l.Show(); return l; });
            Ui.Run(() => { Get<TextBox>(login, "txtUsername").Text = "rd" + Tag; Get<TextBox>(login, "txtPassword").Text = "pw" + Tag; });
            Ui.Run(() => Get<Button>(login, "bLogin").PerformClick());
            Wait("cloud sign-in", () => login.IsDisposed);
            Http(cloud + "setup/devices", $"[{{\"box_id\":\"{cloudId}\",\"box_label\":\"cloud {Tag}\",\"n_antennas\":2}}]");

            // the timing box (protocol 0, its own loopback address: the command port is the fixed 20001) sends its read once RF is on
            File.WriteAllText(Dir + "box_" + Tag + ".txt", boxChip + " 2 -51\n");
            (Settings.Default.tcp_protocol_type, Settings.Default.tcp_client_cmd, Settings.Default.tcp_client_rx) = (0, 20001, App.FreePort());
            App.StartServer("timing-box", $"--ip {boxIp} --cmd-port 20001 --rx-port {Settings.Default.tcp_client_rx} --box-id {boxId} --fw 1.9.0 --file {Dir}box_{Tag}.txt");

            // the reader simulator (it takes no --urls, so it is started here) reports its tag once a client reads
            File.WriteAllText(Dir + "tags_" + Tag + ".txt", readerChip + ",1,-48\n");
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "CyleRel.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            string dll = Directory.GetFiles(Path.Combine(root, "stubs/servers/impinj-reader-sim/bin"), "impinj-reader-sim.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            sim = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --ip {readerIp} --serial SIM-RACE-X{Pid % 1000:000} --interval 100 {Dir}tags_{Tag}.txt") { UseShellExecute = false, RedirectStandardInput = true });
            Wait("reader simulator", () => { try { using var c = new System.Net.Sockets.TcpClient(readerIp, 5084); return true; } catch { return false; } });

            // the three devices, as the devices screen saves them (lap detections)
            foreach (var (id, type, ip) in new[] { (boxId, "ralmetec_box_old", boxIp), (readerId, "impinj", readerIp), (cloudId, "cloud", "") })
                App.Execute("INSERT INTO dispositivi (id_dispositivo, tipologia, indirizzo_ip, porta_tcp_ascolto, porta_tcp_comandi, num_antenne, etichetta, versione_fw, tipo_rilevazione) VALUES (@i, @t, @a, @r, 20001, 4, @i, '1.9.0', 0)",
                    ("i", id), ("t", type), ("a", ip), ("r", Settings.Default.tcp_client_rx));

            // the console joins them: the box's detection port, the cloud's websocket, the reader
            console = ConsoleTests.OpenConsole(race, name);
            Wait("box connected", () => simple_tcp_client_local.list_clients.Keys.Any(k => k.Id == boxId));
            Wait("cloud websocket open", () => Http(cloud + "setup/state").Contains("\"" + cloudId + "\""));
            Wait("reader connected", () => Get<Panel>(console, "pnlDev").Controls[readerId] is dev_race_status t && t.StatusIconColor == globals.color_ok);

            // start every route (RF on with it: the connect toggle is on), then the cloud device reads
            Ui.Run(() => { var cmb = Get<SfComboBox>(console, "cmbPercorsi"); cmb.SelectedIndex = Enumerable.Range(0, cmb.Items.Count).First(i => ((percorsi)cmb.Items[i]).id == 0); });
            Ui.Run(() => Get<Button>(console, "bStartStop").PerformClick());
            Wait("race started", () => Get<IconButton>(console, "bStartStop").IconChar == IconChar.Stop && App.Scalar("SELECT gun_start FROM percorsi WHERE id=@p", ("p", route)) is DateTime);
            DateTime gun = (DateTime)App.Scalar("SELECT gun_start FROM percorsi WHERE id=@p", ("p", route));
            Http(cloud + "setup/detections", $"{{\"box_id\":\"{cloudId}\",\"epc\":\"{cloudChip}\",\"antenna\":\"3\"}}");

            // each read: a detection of its entrant from its device, and one lap timed from the gun in the results
            foreach (var (chip, device, source) in new[] { (boxChip, boxId, "box"), (readerChip, readerId, "reader"), (cloudChip, cloudId, "cloud") })
            {
                int a = entrant[chip];
                Wait(source + " detection stored", () => Convert.ToInt32(App.Scalar("SELECT count(*) FROM rilevazioni WHERE id_gara=@g AND id_atleta=@a AND codice_chip=@c AND id_dispositivo=@d AND id_percorso=@p",
                    ("g", race), ("a", a), ("c", chip), ("d", device), ("p", route))) == 1);
                DateTime at = (DateTime)App.Scalar("SELECT orario_rilevazione FROM rilevazioni WHERE id_atleta=@a", ("a", a));
                Wait(source + " result", () => Get<SfDataGrid>(console, "dgRisultati").View.Records.Select(r => (iscrizioni)r.Data)
                    .Any(i => i.id == a && i.n_giri == 1 && i.tempo_totale == ConsoleTests.Elapsed(gun, at)));
                Assert.Equal((1, ConsoleTests.Elapsed(gun, at)), (Convert.ToInt32(App.Scalar("SELECT n_giri FROM iscrizioni WHERE id=@a", ("a", a))), (string)App.Scalar("SELECT tempo_totale FROM iscrizioni WHERE id=@a", ("a", a))));
            }
        }
        finally
        {
            ConsoleTests.CloseConsole(console);
            try { sim?.Kill(); sim?.WaitForExit(5000); } catch { }
            foreach (var p in Process.GetProcessesByName("dotnet"))   // the box and the cloud (App.StartServer keeps them to the end of the run)
                try { string c = File.ReadAllText("/proc/" + p.Id + "/cmdline"); if (c.Contains("box_" + Tag) || c.Contains("rd" + Tag + ":")) { p.Kill(); p.WaitForExit(5000); } } catch { }
            App.Execute("DELETE FROM dispositivi WHERE id_dispositivo = ANY(@i)", ("i", new[] { boxId, readerId, cloudId }));   // other consoles would join them
            (Settings.Default.tcp_protocol_type, Settings.Default.tcp_client_cmd, Settings.Default.tcp_client_rx) = (protocol, cmd, rx);
            Settings.Default.cloud_api_endpoint = endpoint;
            globals.cloud_token = token;
            globals.UpdateAccountSettings("CloudToken", token ?? "");
        }
    }
}
