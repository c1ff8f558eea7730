using System;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace CyleRel.classes
{
    /// <summary>
    /// Listens to the detections a cloud device pushes over the cloud's websocket
    /// (cloud_api_endpoint with ws/wss, path ws/box/{box_id}/?token=...). Each text message is one
    /// ChipDetectionsSerializer in JSON and raises dataReceivedEvent on the thread that awaited
    /// RunWebSocketClient.
    /// </summary>
    public class websocket_listener
    {
        public ClientWebSocket websocket = new ClientWebSocket();

        public event EventHandler<dataReceivedEventArgs> dataReceivedEvent;

        public class dataReceivedEventArgs : EventArgs
        {
            public ChipDetectionsSerializer detection { get; set; }
        }

        /// <summary>
        /// Connects and reads until the socket is closed (websocket.CloseAsync) or fails; errors are
        /// logged.
        /// </summary>
        public async Task RunWebSocketClient(string token, string box_id)
        {
            try
            {
                string url = Properties.Settings.Default.cloud_api_endpoint.Replace("https://", "wss://").Replace("http://", "ws://")
                    + "ws/box/" + Uri.EscapeDataString(box_id) + "/?token=" + Uri.EscapeDataString(token ?? "");
                await websocket.ConnectAsync(new Uri(url), CancellationToken.None);

                byte[] buffer = new byte[8192];
                StringBuilder msg = new StringBuilder();
                while (websocket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult res = await websocket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (res.MessageType == WebSocketMessageType.Close) break;
                    msg.Append(Encoding.UTF8.GetString(buffer, 0, res.Count));
                    if (!res.EndOfMessage) continue;
                    try
                    {
                        var det = JsonSerializer.Deserialize<ChipDetectionsSerializer>(msg.ToString());
                        if (det != null) dataReceivedEvent?.Invoke(this, new dataReceivedEventArgs { detection = det });
                    }
                    catch (Exception e)
                    {
                        globals.log?.Error("ws message " + box_id + ": " + e.Message);
                    }
                    msg.Clear();
                }
            }
            catch (Exception e)
            {
                globals.log?.Error("ws " + box_id + ": " + e.Message);
            }
        }
    }
}
