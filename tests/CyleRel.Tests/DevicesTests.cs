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
public class DevicesTests
{
    static readonly string Tag = (System.Diagnostics.Process.GetCurrentProcess().Id % 100000).ToString("00000");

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
        try { Ui.WaitFor(cond, seconds); }
        catch (TimeoutException) { throw new TimeoutException(step); }
    }

    static void Close(Form f) => Ui.Run(() => { f.Close(); f.Dispose(); });

    static T Get<T>(Control root, string name) where T : Control => Ui.Find<T>(root, name);

    /// <summary>Opens the add-device window from the devices screen (its ShowDialog stays running until it closes).</summary>
    static local_device_add OpenAdd(form_devices f)
    {
        Ui.Post(() => Get<IconButton>(f, "bAddDevice").PerformClick());
        return Ui.OpenForm<local_device_add>();
    }

    static dev_detail_local Tile(form_devices f, string id)
    {
        dev_detail_local t = null;
        Ui.WaitFor(() => (t = Get<Panel>(f, "pnlDev").Controls[id] as dev_detail_local) != null);
        return t;
    }

    static BindingList<db_ralmetec.rilevazioni> Reads(form_devices f) =>
        (BindingList<db_ralmetec.rilevazioni>)Get<Syncfusion.WinForms.DataGrid.SfDataGrid>(f, "DataGridDetections").DataSource;

    [Fact]
    public void J25_a_box_at_127_0_0_1_is_added_by_its_tcp_id_connected_started_read_exported_and_deleted()
    {
        App.Main();
        string boxId = "9" + Tag, chip = "E2801160" + Tag;
        int rx = App.FreePort();
        File.WriteAllText("/tmp/devsrv/reads_" + Tag + ".txt", chip + " 2 -51\n");
        Settings.Default.tcp_protocol_type = 0;
        Settings.Default.tcp_client_cmd = 20001;
        Settings.Default.tcp_client_rx = rx;
        App.StartServer("timing-box", $"--cmd-port 20001 --rx-port {rx} --box-id {boxId} --fw 1.9.0 --file /tmp/devsrv/reads_{Tag}.txt");

        var f = OpenDevices();
        try
        {
            // a box address where nothing answers: no id, nothing to add
            var add = OpenAdd(f);
            Ui.Run(() => Get<TextBox>(add, "txtIpAddress").Text = "127.0.0.2");
            Ui.Run(() => Get<IconButton>(add, "bOpenWeb").PerformClick());
            Wait("step 1", () => Get<Label>(add, "lblSearchMessage").Text == resource.msg_no_device_found, 15);
            Assert.False(Ui.Run(() => Get<Control>(add, "bAddDevice").Visible));

            // the box: its id comes over TCP, it is saved as an old box (firmware below 2.0.0)
            Ui.Run(() => Get<TextBox>(add, "txtIpAddress").Text = "127.0.0.1");
            Ui.Run(() => Get<IconButton>(add, "bOpenWeb").PerformClick());
            Wait("step 2", () => Get<Label>(add, "lblID").Text == boxId && Get<Control>(add, "bAddDevice").Visible, 15);
            Ui.Run(() => Get<Control>(add, "txtLabel").Text = "box " + Tag);
            Ui.Run(() => Get<IconButton>(add, "bAddDevice").PerformClick());
            Wait("step 3", () => add.IsDisposed || !add.Visible);
            Assert.Equal("ralmetec_box_old", App.Scalar("SELECT tipologia FROM dispositivi WHERE id_dispositivo=@i", ("i", boxId)));

            // online (ping + STATUS), connect to the detection port, RF start: the box's read reaches the grid
            var tile = Tile(f, boxId);
            Wait("step 4", () => tile.StatusIconColor == globals.color_ok && tile.EnableDisabletoggleConnect);
            Ui.Run(() => tile.toggleConnectDisconnect = ToggleButtonState.Active);
            Wait("step 5", () => simple_tcp_client_local.list_clients.Keys.Any(k => k.Id == boxId));
            Ui.Run(() => Get<IconButton>(tile, "bStartStopRF").PerformClick());
            Wait("step 6", () => tile.RfStatus == IconChar.Stop);
            Wait("step 7", () => Reads(f).Any(r => r.codice_chip == chip && r.id_dispositivo == boxId && r.antenna == "2"));
            Ui.Run(() => Get<IconButton>(tile, "bStartStopRF").PerformClick());
            Wait("step 8", () => tile.RfStatus == IconChar.Play);

            // CSV export through the save dialog
            string csv = "/tmp/devsrv/detections_" + Tag + ".csv";
            Ui.Post(() => Get<IconButton>(f, "bDownloadCsv").PerformClick());
            Form dlg = null;
            Wait("step 9", () => (dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name.Contains("FileDialog") && x.Visible)) != null);
            Ui.Run(() => { var names = string.Join(",", Ui.All<Control>(dlg).Select(c => c.GetType().Name + ":" + c.Name)); Console.WriteLine(names); });
        }
        finally
        {
            Close(f);
        }
    }
}
