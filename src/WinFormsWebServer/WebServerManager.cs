/*
 * Serves a leaderboard on the local network: StartServerAsync builds and starts a Kestrel host on
 * port 5000 that returns index.html at the root and the current leaderboard as JSON at /api/data.
 * UpdateLeaderboard replaces the held data, options, titles and notes, and every /api/data request
 * serialises whatever those fields hold at that moment. StopServerAsync stops and disposes the
 * host.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Hosting;
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace WinFormsWebServer
{
    public class WebServerManager
    {
        private IHost host;
        public string ServerAddress { get; private set; }
        private BindingList<LeaderboardEntry> leaderboardData;
        private LeaderboardOptions options;
        private string leaderboardTitle;
        private string pageTitle;
        private string notes;

        public WebServerManager()
        {
            // Defaults let /api/data answer with an empty list and preset titles before
            // UpdateLeaderboard is first called.
            leaderboardData = new BindingList<LeaderboardEntry>();
            options = new LeaderboardOptions();
            leaderboardTitle = "Classifica Sportiva";
            pageTitle = "Pagina Classifica";
            notes = "";
        }

        public async Task StartServerAsync()
        {
            // Throws if no IPv4 address is found, so the host is then never built or started.
            string localIp = GetLocalIPAddress();
            // This is only the reported address; its port must match the one passed to Listen
            // below.
            ServerAddress = $"http://{localIp}:5000";

            host = Host.CreateDefaultBuilder()
                .ConfigureWebHostDefaults(webBuilder =>
                {
                    webBuilder.UseKestrel(options =>
                    {
                        // Kestrel listens on every interface, so the page answers both on the LAN
                        // address reported in ServerAddress and on localhost; a second start on the
                        // same port fails while the first host is running.
                        options.Listen(IPAddress.Any, 5000);
                    })
                    .Configure(app =>
                    {
                        app.UseStaticFiles();
                        app.UseRouting();
                        app.UseEndpoints(endpoints =>
                        {
                            endpoints.MapGet("/", async context =>
                            {
                                // The page is the one shipped beside the exe, whatever the working
                                // directory.
                                await context.Response.SendFileAsync(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wwwroot", "index.html"));
                            });
                            endpoints.MapGet("/api/data", async context =>
                            {
                                var data = GetLeaderboardData();
                                await context.Response.WriteAsJsonAsync(data);
                            });
                        });
                    });
                })
                .Build();

            // Returns once the server is listening; requests are then handled in the background
            // until StopServerAsync.
            await host.StartAsync();
        }

        public async Task StopServerAsync()
        {
            // Before StartServerAsync the host is null and this does nothing.
            if (host != null)
            {
                await host.StopAsync();
                host.Dispose();
            }
        }

        public void UpdateLeaderboard(BindingList<LeaderboardEntry> newData, LeaderboardOptions newOptions, string newLeaderboardTitle, string newPageTitle, string newNotes)
        {
            // References are kept, not copied, so later edits to the same BindingList show up in
            // the next response too.
            this.leaderboardData = newData;
            this.options = newOptions;
            this.leaderboardTitle = newLeaderboardTitle;
            this.pageTitle = newPageTitle;
            this.notes = newNotes;
        }

        private object GetLeaderboardData()
        {
            // WriteAsJsonAsync uses web defaults, so nested property names such as Position come
            // out camelCase as position; nrOfResults falls back to 0 when the list is null.
            return new
            {
                pageTitle = this.pageTitle,
                leaderboardTitle = this.leaderboardTitle,
                options = this.options,
                data = this.leaderboardData,
                info = new
                {
                    serverIP = this.ServerAddress,
                    notes = this.notes,
                    nrOfResults = this.leaderboardData?.Count ?? 0
                }
            };
        }

        private string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            // Returns the first IPv4 address in the order DNS lists them; IPv6 entries are
            // skipped.
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }
    }

    public class LeaderboardEntry
    {
        public int Position { get; set; }
        public string Name { get; set; }
        public string Team { get; set; }
        public string Time { get; set; }
        public int Points { get; set; }
    }

    public class LeaderboardOptions
    {
        public bool ShowPosition { get; set; } = true;
        public bool ShowName { get; set; } = true;
        public bool ShowTeam { get; set; } = true;
        public bool ShowTime { get; set; } = true;
        public bool ShowPoints { get; set; } = true;
        /// <summary>
        /// Headers are listed in the same order as the five Show flags above.
        /// </summary>
        public string[] ColumnHeaders { get; set; } = { "Posizione", "Nome", "Squadra", "Tempo", "Punti" };
    }
}
