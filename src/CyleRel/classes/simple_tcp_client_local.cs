/*
 * Keeps TCP connections to remote devices, reassembles their text stream into CRLF-terminated
 * lines and turns each valid line into a rilevazioni record queued on DataQueue. ConnectClient
 * registers one SimpleTcpClient per ClientInfo in list_clients and wires the event handlers.
 * Events_DataReceived keeps any unfinished tail per remote IpPort in pending_data, and
 * Events_Disconnected drops that tail. The tcp_protocol_type setting chooses the line format: 0
 * means semicolon-separated fields, and any other value means comma-separated fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace CyleRel.classes
{
    public class simple_tcp_client_local
    {
        /// <summary>
        /// Keyed by ClientInfo, so whether a second connection is refused depends on ClientInfo's
        /// equality.
        /// </summary>
        public static Dictionary<ClientInfo, SuperSimpleTcp.SimpleTcpClient> list_clients = new Dictionary<ClientInfo, SuperSimpleTcp.SimpleTcpClient>();

        // Incomplete trailing line received from each connection, keyed by IpPort.
        private static readonly Dictionary<string, string> pending_data = new Dictionary<string, string>();

        /// <summary>
        /// Returns true only when a new client was created and Connect returned. An
        /// already-registered key or a failed connect gives false.
        /// </summary>
        public static bool ConnectClient(ClientInfo info)
        {
            bool connected = false;

            try
            {
                if (list_clients.ContainsKey(info) == false)
                {
                    SuperSimpleTcp.SimpleTcpClient c = new SuperSimpleTcp.SimpleTcpClient(info.Ip + ":" + info.Port);
                    c.Events.Connected += Events_Connected;
                    c.Events.Disconnected += Events_Disconnected;
                    c.Events.DataReceived += Events_DataReceived;
                    c.Events.DataSent += Events_DataSent;

                    // Connect runs before the client is stored, so an exception here leaves
                    // list_clients unchanged.
                    c.Connect();

                    list_clients[info] = c;
                    connected = true;
                }
            }
            catch (Exception)
            {
            }
            return connected;
        }

        /// <summary>
        /// An unknown key throws inside the try, is logged, and the method returns false.
        /// </summary>
        public static async Task<bool> DisconnectClient(ClientInfo cli)
        {
            bool result = false;
            try
            {
                await list_clients[cli].DisconnectAsync();
                list_clients.Remove(cli);
                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                globals.log.Error("DisconnectClient: " + ex.Message);
            }
            return result;

        }

        public static async Task<bool> DisconnectAllClients()
        {
            bool result = false;
            try
            {
                foreach (var info in list_clients)
                {
                    await info.Value.DisconnectAsync();
                    list_clients.Remove(info.Key);
                }
                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                globals.log.Error("DisconnectAllClients: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Only writes the byte count to the debug output.
        /// </summary>
        public static void Events_DataSent(object sender, SuperSimpleTcp.DataSentEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("[" + e.IpPort + "] sent " + e.BytesSent.ToString() + " bytes");
        }

        public static void Events_DataReceived(object sender, SuperSimpleTcp.DataReceivedEventArgs e)
        {
            try
            {
                // convert payload from bytes to string
                string receivedMessage;
                // Joins the stored tail with the new bytes and splits at the last CRLF. With tail
                // "A;1" and new data ";2\r\nB;", the text "A;1;2" is processed and "B;" is stored
                // for the next chunk. Without any CRLF everything is stored and nothing is
                // processed.
                lock (pending_data)
                {
                    pending_data.TryGetValue(e.IpPort, out var pending);
                    receivedMessage = pending + System.Text.Encoding.UTF8.GetString(e.Data.Array, 0, e.Data.Count);
                    int lastBreak = receivedMessage.LastIndexOf("\r\n", StringComparison.Ordinal);
                    pending_data[e.IpPort] = lastBreak >= 0 ? receivedMessage.Substring(lastBreak + 2) : receivedMessage;
                    receivedMessage = lastBreak >= 0 ? receivedMessage.Substring(0, lastBreak) : "";
                }

                // Splitting on CRLF yields each finished line. Empty lines, including the single
                // empty string when no CRLF arrived, fail the field-count checks and are skipped.
                foreach (var message in receivedMessage.Split(new[] { "\r\n" }, StringSplitOptions.None))
                {
                    try
                    {
                        // The setting is read for each line, so a change applies from the next
                        // line received.
                        if (Properties.Settings.Default.tcp_protocol_type == 0)
                        {
                            // Semicolon format: field 0 is a chip code longer than 6 characters, 1
                            // the time, 2 the antenna, 3 the device id, 4 the date as yyyyMMdd and
                            // 5 the RSSI. Extra fields are ignored.
                            if (message.Split(';').Length >= 6)
                            {
                                string[] rawMessage = message.Split(';');

                                if (rawMessage[0].Length > 6)
                                {
                                    string mydata = "";
                                    if (DateTime.TryParseExact(rawMessage[4], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var data))
                                    {
                                        mydata = data.ToString("yyyy-MM-dd");
                                        // The date is rewritten as yyyy-MM-dd and joined with the
                                        // raw time text. Convert.ToDateTime parses that with the
                                        // current culture, and a bad time throws, which the
                                        // per-line catch logs.
                                        DateTime my_date = Convert.ToDateTime(mydata + " " + rawMessage[1]);

                                        var my_rilevazione = new db_ralmetec.rilevazioni
                                        {

                                            codice_chip = rawMessage[0],
                                            antenna = rawMessage[2],
                                            id_dispositivo = rawMessage[3],
                                            orario_rilevazione = my_date,
                                            rssi = rawMessage[5]
                                        };
                                        if (rawMessage[0].Length > 0)
                                        {
                                            DataQueue.Enqueue(my_rilevazione);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Comma format: field 1 is a chip code longer than 6 characters, 2 the
                            // date as yyyyMMdd, 3 the time, 4 the device id and 5 the antenna.
                            // Field 0 is not read, and RSSI is left empty.
                            if (message.Split(',').Length >= 6)
                            {
                                string[] rawMessage = message.Split(',');

                                if (rawMessage[1].Length > 6)
                                {
                                    string mydata = "";
                                    if (DateTime.TryParseExact(rawMessage[2], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var data))
                                    {
                                        mydata = data.ToString("yyyy-MM-dd");
                                        DateTime my_date = Convert.ToDateTime(mydata + " " + rawMessage[3]);
                                        var my_rilevazione = new db_ralmetec.rilevazioni
                                        {
                                            codice_chip = rawMessage[1],
                                            antenna = rawMessage[5],
                                            id_dispositivo = rawMessage[4],
                                            orario_rilevazione = my_date,
                                            rssi = ""

                                        };
                                        DataQueue.Enqueue(my_rilevazione);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A bad line is logged and skipped, and the remaining lines of the chunk
                        // are still processed.
                        globals.log.Error("tcp rx data: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("tcp rx main data: " + ex.Message);
            }
        }

        /// <summary>
        /// Dropping the tail means a later connection from the same IpPort does not start with
        /// stale partial data.
        /// </summary>
        private static void Events_Disconnected(object sender, SuperSimpleTcp.ConnectionEventArgs e)
        {
            lock (pending_data)
            {
                pending_data.Remove(e.IpPort);
            }

        }

        private static void Events_Connected(object sender, SuperSimpleTcp.ConnectionEventArgs e)
        {
        }
    }
}
