// Stand-in for the SuperSimpleTcp package (SimpleTcpClient and its events), built on System.Net.Sockets.
// Connect really connects; a background loop reads the stream and raises DataReceived for each chunk.
using System.Net.Sockets;
using System.Text;

namespace SuperSimpleTcp;

public class ConnectionEventArgs : EventArgs
{
    internal ConnectionEventArgs(string ipPort) => IpPort = ipPort;
    public string IpPort { get; }
}

public class DataReceivedEventArgs : EventArgs
{
    internal DataReceivedEventArgs(string ipPort, ArraySegment<byte> data) { IpPort = ipPort; Data = data; }
    public string IpPort { get; }
    public ArraySegment<byte> Data { get; }
}

public class DataSentEventArgs : EventArgs
{
    internal DataSentEventArgs(string ipPort, long bytesSent) { IpPort = ipPort; BytesSent = bytesSent; }
    public string IpPort { get; }
    public long BytesSent { get; }
}

public class SimpleTcpClientEvents
{
    public event EventHandler<ConnectionEventArgs> Connected;
    public event EventHandler<ConnectionEventArgs> Disconnected;
    public event EventHandler<DataReceivedEventArgs> DataReceived;
    public event EventHandler<DataSentEventArgs> DataSent;
    internal void OnConnected(object s, ConnectionEventArgs e) => Connected?.Invoke(s, e);
    internal void OnDisconnected(object s, ConnectionEventArgs e) => Disconnected?.Invoke(s, e);
    internal void OnDataReceived(object s, DataReceivedEventArgs e) => DataReceived?.Invoke(s, e);
    internal void OnDataSent(object s, DataSentEventArgs e) => DataSent?.Invoke(s, e);
}

public class SimpleTcpClient
{
    private readonly string host;
    private readonly int port;
    private TcpClient tcp;
    private NetworkStream stream;
    private readonly object sendLock = new();

    /// <param name="ipPort">Server address as "ip:port".</param>
    public SimpleTcpClient(string ipPort)
    {
        int colon = ipPort?.LastIndexOf(':') ?? -1;
        if (colon <= 0) throw new ArgumentException("Expected ip:port", nameof(ipPort));
        host = ipPort.Substring(0, colon);
        port = int.Parse(ipPort.Substring(colon + 1));
        ServerIpPort = ipPort;
    }

    private readonly string ServerIpPort;
    public SimpleTcpClientEvents Events { get; } = new();
    public bool IsConnected => tcp?.Connected == true;

    /// <summary>Connects (at most 5 s) and starts reading in the background; throws if the server cannot be reached.</summary>
    public void Connect()
    {
        if (IsConnected) return;
        var c = new TcpClient();
        try
        {
            // The 5000 ms connect timeout is fixed here; SuperSimpleTcp takes it from its client
            // settings (ConnectTimeoutMs).
            if (!c.ConnectAsync(host, port).Wait(5000)) throw new TimeoutException("Timeout connecting to " + ServerIpPort);
        }
        catch (Exception ex)
        {
            c.Close();
            if (ex is AggregateException ae) throw ae.InnerException;
            throw;
        }
        tcp = c;
        stream = c.GetStream();
        Events.OnConnected(this, new ConnectionEventArgs(ServerIpPort));
        new Thread(() => ReadLoop(c, stream)) { IsBackground = true, Name = "SimpleTcpClient " + ServerIpPort }.Start();
    }

    private void ReadLoop(TcpClient c, NetworkStream s)
    {
        var buffer = new byte[65536];
        try
        {
            int n;
            while ((n = s.Read(buffer, 0, buffer.Length)) > 0)
            {
                var data = new byte[n];
                Array.Copy(buffer, data, n);
                try { Events.OnDataReceived(this, new DataReceivedEventArgs(ServerIpPort, new ArraySegment<byte>(data))); }
                catch { }
            }
        }
        catch { }
        c.Close();
        if (tcp == c)
        {
            tcp = null;
            stream = null;
        }
        try { Events.OnDisconnected(this, new ConnectionEventArgs(ServerIpPort)); } catch { }
    }

    public void Send(string text)
    {
        var data = Encoding.UTF8.GetBytes(text ?? "");
        var s = stream ?? throw new IOException("Not connected to " + ServerIpPort);
        lock (sendLock) s.Write(data, 0, data.Length);
        Events.OnDataSent(this, new DataSentEventArgs(ServerIpPort, data.Length));
    }

    /// <summary>Closes the connection; the read loop then raises Disconnected.</summary>
    public Task DisconnectAsync()
    {
        var c = tcp;
        tcp = null;
        stream = null;
        c?.Close();
        return Task.CompletedTask;
    }
}
