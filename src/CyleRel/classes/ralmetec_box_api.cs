/*
 * Collects the live status of locally configured devices and parses a box's delimited TCP
 * parameter reply. GetListStatusLocal checks each device's reachability in turn. It then queries
 * one device type with a plain-text STATUS command over TCP, and the other through the HTTP
 * endpoint in get_device_local_status. Unreachable or failing devices get a default record built
 * from their stored firmware version and antenna count. The field separator for TCP replies is ";"
 * unless the tcp_protocol_type setting is 1, in which case it is ",".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRel.classes;
using RestSharp;
using System.Text.Json;
using System.Net;
using System.Diagnostics;

namespace CyleRel.classes
{
    public class ralmetec_box_api
    {

        /// <summary>
        /// Failures are turned into a response with ResponseStatus.Error instead of an exception,
        /// so callers only inspect StatusCode. The url argument is a host, optionally with a port,
        /// and the http scheme is added here.
        /// </summary>
        public static async Task<RestResponse> get_device_local_status(string url)
        {
            var response = new RestResponse();
            try
            {
                var client = new RestClient("http://" + url + "/");

                var request = new RestRequest("api/box-settings/");
                response = await client.GetAsync(request);

            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;
        }


        /// <summary>
        /// Returns a dictionary keyed by each device's id_dispositivo; a later device with the same
        /// id overwrites the earlier one. Devices are awaited one at a time. Because the catch sits
        /// outside the loop, one exception ends the scan and leaves later devices out. An online
        /// device of any other tipologia gets no entry.
        /// </summary>
        public static async Task<Dictionary<string, DeviceStatusSerializer>> GetListStatusLocal(List<db_ralmetec.dispositivi> dev_local_list)
        {
            Dictionary<string, DeviceStatusSerializer> dic_dev_status = new Dictionary<string, DeviceStatusSerializer>();
            try
            {
                foreach (var dev in dev_local_list)
                {

                    bool is_connected = await globals.IsIpOnline(dev.indirizzo_ip);
                    if (is_connected)
                    {
                        if (dev.tipologia == "ralmetec_box_old")
                        {

                            bool rf_status_bool = false;
                            bool box_connected = true;
                            try
                            {
                                // If this send throws, box_connected stays true and reader_status
                                // false, so the box is reported online with the reader off.
                                var rf_status = await tcp_send_local.send_local(dev.indirizzo_ip, dev.porta_tcp_comandi, "STATUS", 2000);

                                string separator = ";";
                                if (Properties.Settings.Default.tcp_protocol_type == 1)
                                {
                                    separator = ",";
                                }
                                // A reply whose first field is one character or shorter counts as
                                // no answer and marks the box offline. Only an exact "RF ON" marks
                                // the reader as active.
                                string[] msg_split = rf_status.Split(separator[0]);
                                if (msg_split[0].Length > 1)
                                {
                                    if (msg_split[0] == "RF ON")
                                    {
                                        rf_status_bool = true;
                                    }

                                }
                                else
                                {
                                    box_connected = false;
                                }
                            }
                            catch { }
                            DeviceStatusSerializer dev_status = new DeviceStatusSerializer
                            {
                                box_id = dev.id_dispositivo,
                                is_online = box_connected,
                                fw_version = dev.versione_fw,
                                reader_status = rf_status_bool,
                                read_window_value = 0,
                                battery_level = 0,
                                enable_gps = "",
                                gps_status = "",
                                gps_lat = "",
                                gps_lon = "",
                                gps_alt = "",
                                n_chip_daily = 0,
                                antennas = "",
                            };
                            dic_dev_status[dev.id_dispositivo] = dev_status;
                        }
                        else if (dev.tipologia == "ralmetec_box")
                        {
                            RestResponse res_dev = await get_device_local_status(dev.indirizzo_ip);
                            if (res_dev.StatusCode == HttpStatusCode.OK)
                            {


                                // System.Text.Json matches property names case-sensitively by
                                // default, so fields whose names differ in case stay at their
                                // defaults. A null Content throws here and ends the whole scan
                                // through the outer catch.
                                api_box_status status = JsonSerializer.Deserialize<api_box_status>(res_dev.Content);
                                DeviceStatusSerializer dev_status = new DeviceStatusSerializer()
                                {
                                    box_id = status.box_id,
                                    is_online = true,
                                    fw_version = status.fw_version,
                                    reader_status = status.reader_status,
                                    read_window_value = status.read_window_value,
                                    battery_level = 0,
                                    enable_gps = status.gps_status,
                                    gps_status = status.gps_status,
                                    gps_lat = status.gps_lat,
                                    gps_lon = status.gps_lon,
                                    gps_alt = status.gps_alt,
                                    n_chip_daily = 0,
                                    antennas = status.n_antennas,
                                };

                                dic_dev_status[dev.id_dispositivo] = dev_status;
                            }
                            else
                            {
                                // Also reached for non-OK HTTP codes, where ErrorMessage may be
                                // empty; the device is then reported offline with its stored
                                // values.
                                Console.WriteLine(res_dev.ErrorMessage);
                                DeviceStatusSerializer dev_status = new DeviceStatusSerializer()
                                {
                                    box_id = dev.id_dispositivo,
                                    is_online = false,
                                    fw_version = dev.versione_fw,
                                    reader_status = false,
                                    read_window_value = 0,
                                    battery_level =0,
                                    enable_gps = "",
                                    gps_status = "",
                                    gps_lat = "",
                                    gps_lon = "",
                                    gps_alt = "",
                                    n_chip_daily = 0,
                                    antennas = dev.num_antenne.ToString(),                                    
                                };                                

                                dic_dev_status[dev.id_dispositivo] = dev_status;
                            }

                        }
                    }
                    else
                    {
                        DeviceStatusSerializer dev_status = new DeviceStatusSerializer()
                        {
                            box_id = dev.id_dispositivo,
                            is_online = false,
                            fw_version = dev.versione_fw,
                            reader_status = false,
                            read_window_value = 0,
                            battery_level = 0,
                            enable_gps = "",
                            gps_status = "",
                            gps_lat = "",
                            gps_lon = "",
                            gps_alt = "",
                            n_chip_daily = 0,
                            antennas = dev.num_antenne.ToString(),
                        };

                        dic_dev_status[dev.id_dispositivo] = dev_status;
                    }


                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
            }
            return dic_dev_status;
        }
        /// <summary>
        /// Returns an empty BoxTcpParametersResp unless the reply is non-null and splits into
        /// exactly 12 fields, that is, 11 separators. Fields 3 to 5 are "|"-separated per-antenna
        /// lists; the twelfth field is not read. Any exception also yields the partly or wholly
        /// empty object.
        /// </summary>
        public static BoxTcpParametersResp GetBoxParametersTCP(string parameters_response)
        {
            BoxTcpParametersResp output = new BoxTcpParametersResp();
            try
            {
                if (parameters_response != null)
                {
                    string separator = ";";
                    if (Properties.Settings.Default.tcp_protocol_type == 1)
                    {
                        separator = ",";
                    }


                    List<string> strlist = new List<string>();
                    strlist = parameters_response.Split(separator[0]).ToList();

                    if (strlist.Count == 12)
                    {
                        output.read_window = strlist[0];
                        output.time_box = strlist[1];
                        output.n_antenna = strlist[2];

                        string[] en_ant = strlist[3].Split('|');
                        output.en_antennas = en_ant;

                        string[] ant_pow = strlist[4].Split('|');
                        output.ant_power = ant_pow;

                        string[] ant_stat = strlist[5].Split('|');
                        output.ant_status = ant_stat;

                        output.rf_status = strlist[6];
                        output.n_tags = strlist[7];
                        output.gps_status = strlist[8];
                        output.box_id = strlist[9];
                        output.fw_version = strlist[10];
                    }
                }
            }
            catch { }

            return output;

        }

    }
}
