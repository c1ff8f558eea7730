using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CyleRel.classes
{
    // JSON shapes of the cloud (RalmeTecCloudRestApi, websocket_listener) and of the box's status page
    // (ralmetec_box_api). They are read and written with System.Text.Json, so the JSON names are the
    // property names below, as they are.

    /// <summary>
    /// Answer of the cloud login.
    /// </summary>
    public class CloudLoginSerializer
    {
        public string token { get; set; }
        public string team { get; set; }
        public bool official_timer { get; set; }
    }

    /// <summary>
    /// Answer of the device list: box_list is itself a JSON text holding a list of DeviceSerializer.
    /// </summary>
    public class DeviceListSerializer
    {
        public string box_list { get; set; }
    }

    /// <summary>
    /// A device of the cloud account.
    /// </summary>
    public class DeviceSerializer
    {
        public int id { get; set; }
        public string box_id { get; set; }
        public string fw_version { get; set; }
        public int n_antennas { get; set; }
        public string box_label { get; set; }
        public string type { get; set; }

        // The values it is saved with in dispositivi (dev_cloud_list), for CheckIfCloudDevSaved.
        [JsonIgnore] public string id_dispositivo => box_id;
        [JsonIgnore] public string tipologia => globals.DeviceType.cloud.ToString();
        [JsonIgnore] public int tipo_rilevazione => 0;
    }

    /// <summary>
    /// Status of one device, from the cloud (status list) or built from a local box.
    /// </summary>
    public class DeviceStatusSerializer
    {
        public string box_id { get; set; }
        public bool is_online { get; set; }
        public string fw_version { get; set; }
        public bool reader_status { get; set; }
        public int read_window_value { get; set; }
        public int battery_level { get; set; }
        public string enable_gps { get; set; }
        public string gps_status { get; set; }
        public string gps_lat { get; set; }
        public string gps_lon { get; set; }
        public string gps_alt { get; set; }
        public int n_chip_daily { get; set; }
        public string antennas { get; set; }
    }

    /// <summary>
    /// Reader start (true) / stop (false) request for a cloud device.
    /// </summary>
    public class DeviceSetStatusSerializer
    {
        public string box_id { get; set; }
        public bool reader_status { get; set; }
    }

    /// <summary>
    /// Status page of a timing box (http://ip/api/box-settings/).
    /// </summary>
    public class api_box_status
    {
        public string box_id { get; set; }
        public string fw_version { get; set; }
        public bool reader_status { get; set; }
        public int read_window_value { get; set; }
        public string gps_status { get; set; }
        public string gps_lat { get; set; }
        public string gps_lon { get; set; }
        public string gps_alt { get; set; }
        public string n_antennas { get; set; }
    }

    /// <summary>
    /// The 12 fields of a box's parameters line over TCP (ralmetec_box_api.GetBoxParametersTCP).
    /// </summary>
    public class BoxTcpParametersResp
    {
        public string read_window { get; set; }
        public string time_box { get; set; }
        public string n_antenna { get; set; }
        public string[] en_antennas { get; set; }
        public string[] ant_power { get; set; }
        public string[] ant_status { get; set; }
        public string rf_status { get; set; }
        public string n_tags { get; set; }
        public string gps_status { get; set; }
        public string box_id { get; set; }
        public string fw_version { get; set; }
    }

    /// <summary>
    /// One chip read of a cloud device (detections list and websocket messages). datetime_tag is
    /// "yyyy-MM-ddTHH:mm:ss.ffffff".
    /// </summary>
    public class ChipDetectionsSerializer
    {
        public string epc { get; set; }
        public string antenna { get; set; }
        public string label_box { get; set; }
        public string datetime_tag { get; set; }
        public string rssi { get; set; }
    }

    public class PercorsiSerializer
    {
        public string percorso { get; set; }
        public int distanza { get; set; }
        public int numero_giri { get; set; }
        public int numero_iscritti { get; set; }
    }

    public class LiveMonitorRouteSerializer
    {
        public int id_gara { get; set; }
        public List<PercorsiSerializer> percorsi { get; set; }
    }

    public class CategoriaSerializer
    {
        public string categoria { get; set; }
        public int id_local { get; set; }
    }

    public class LiveMonitorCategoriesSerializer
    {
        public int id_gara { get; set; }
        public List<CategoriaSerializer> categorie { get; set; }
    }

    public class LiveMonitorResultsSerializer
    {
        public int id_gara { get; set; }
        public string percorso { get; set; }
        public int posizione { get; set; }
        public int posizione_categoria { get; set; }
        public int posizione_sesso { get; set; }
        public string pettorale { get; set; }
        public string nome { get; set; }
        public string cognome { get; set; }
        public string team { get; set; }
        public string categoria { get; set; }
        public string sesso { get; set; }
        public string tempo { get; set; }
        public DateTime ultima_rilevazione { get; set; }
        public int id_local { get; set; }
        public int giri { get; set; }
    }

    public class LiveMonitorResultsDeleteSerializer
    {
        public int id_gara { get; set; }
    }

    /// <summary>
    /// Answer of the FIDAL/RUNCARD athlete search.
    /// </summary>
    public class FidalResponseSerializer
    {
        public bool success { get; set; }
        public int count { get; set; }
        public List<FidalAtletaSerializer> data { get; set; }
    }

    public class FidalAtletaSerializer
    {
        public string tessera { get; set; }
        public string cognome { get; set; }
        public string nome { get; set; }
        public string nascita { get; set; }
        public string categoria { get; set; }
        public string societa { get; set; }
        public string data_emissione { get; set; }
        public string scadenza { get; set; }
        public string tipo_card { get; set; }
        public string cod_conv { get; set; }
    }
}
