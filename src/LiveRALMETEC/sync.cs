/*
 * Payloads for syncing a race's routes and intermediate-time points, plus the reply to publishing
 * results. Route length is a string while each intermediate distance is an int, so the two use
 * different representations.
 */
using System.Collections.Generic;

namespace LiveRALMETEC
{
    public class RoutesSync
    {
        public int route_wave_id { get; set; }
        public string route_length { get; set; }
        public int route_rounds_number { get; set; }
        public string route_name { get; set; }
    }
    
    public class RaceRoutesSync
    {
        public int id_race { get; set; }
        public List<RoutesSync> routes { get; set; }
    }
    public class IntertempoSync
    {
        public  string label { get; set; }
        public  int distanza { get; set; }
        public int id_locale { get; set; }
    }
   
    public class IntertempiConfSync
    {
        public int id_race { get; set; }
        public List <IntertempoSync> intertempi { get; set; }
    }
    
    public class ResponsePublishResults
    {
        public int new_results_inserted { get; set; }
        public int total_successful_inserts { get; set; }
        /// <summary>
        /// One string per failed insertion; it stays null unless the reply sets it.
        /// </summary>
        public List <string> insertion_failures { get; set; }
        public string results_perma_link { get; set; }

    }
   
}
