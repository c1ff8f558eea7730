// Stand-in for the AutoUpdaterDotNET package (update check at start, main.cs CheckForUpdate).
// Reads the XML version file (<item><version>..</version><url>..</url></item>) in the background and compares it with
// the running program's version; when it is newer it says so. Offline or on any error it ends quietly. Never blocks the UI.
using System.Net;
using System.Reflection;
using System.Xml.Linq;

namespace AutoUpdaterDotNET;

public static class AutoUpdater
{
    /// <summary>Icon of the update window (stored).</summary>
    public static Bitmap Icon { get; set; }
    /// <summary>Shows the update message above other windows.</summary>
    public static bool TopMost { get; set; }

    public static void Start(string appCast)
    {
        var running = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
        Task.Run(() =>
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(appCast);
                request.Timeout = request.ReadWriteTimeout = 10000;
                XElement item;
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                    item = XDocument.Load(stream).Root;
                var latest = new Version(item.Element("version").Value.Trim());
                if (latest <= running.Version) return;
                string url = item.Element("url")?.Value.Trim();
                MessageBox.Show($"{running.Name} {latest} is available (running {running.Version}).\n{url}", "Update available",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                    TopMost ? MessageBoxOptions.DefaultDesktopOnly : 0);
            }
            catch
            {
                // offline, unreachable or malformed: no update is offered
            }
        });
    }
}
