/*
 * Plain data classes for race details, race routes and upload replies. Their properties use
 * snake_case names and have no attributes, so they bind to JSON fields only when the field names
 * match. Most values are strings, even counts and lengths.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace LiveRALMETEC
{
    public class RaceRoute
    {
        /// <summary>
        /// This is the only int here; a quoted JSON value fails to bind under default
        /// System.Text.Json options.
        /// </summary>
        public int route_wave_id { get; set; }
        public string route_length { get; set; }
        public string route_rounds_number { get; set; }
        public string route_name { get; set; }
    }

    public class RootRace
    {
        public string id_race { get; set; }
        /// <summary>
        /// Holds the routes of a single race.
        /// </summary>
        public List<RaceRoute> race_routes { get; set; }
    }

    public class UploadMessageResponse
    {
        public string message { get; set; }
        public string race_results_url { get; set; }
    }

    public class ActiveRaceDownload
	{
        public string id_race { get; set; }
        public string race_title { get; set; }
        public string race_discipline_id { get; set; }
        public string race_date { get; set; }
        public string race_time { get; set; }
        public string race_manager_edit_link { get; set; }
    }

    public class ActiveRouteRaceDownload
    {
        public string id_race_route { get; set; }
        /// <summary>
        /// Holds the same kind of race id as ActiveRaceDownload.id_race.
        /// </summary>
        public string id_race { get; set; }
        public string race_route_lap_length { get; set; }
        public string race_route_wave_id { get; set; }
        public string race_route_laps_number { get; set; }
        public string race_route_description { get; set; }
    }
}
