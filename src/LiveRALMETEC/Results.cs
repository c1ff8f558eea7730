/*
 * Plain data classes for live race results with no logic of their own: RaceResults carries one
 * race's batch of Results rows plus paging fields, and IntermediLive holds a single split as three
 * strings. Times and averages are strings, so no format is checked here; only orario_gun_start is
 * a DateTime.
 */
using System;
using System.Collections.Generic;

namespace LiveRALMETEC
{
    public class IntermediLive
    {
        public string nome { get; set; }
        public string tempo { get; set; }
        public string posizione { get; set; }
    }
    public class Results
    {
        public int id { get; set; } 
        public int id_percorso { get; set; }
        public int id_user_live { get; set; }
        public string pettorale { get; set; }
        public string codice_chip { get; set; }
        public string nome { get; set; }
        public string cognome { get; set; }
        public string nome_team { get; set; }
        public string categoria { get; set; }
        public string sesso { get; set; }
        public string real_time_start { get; set; }
        public string ente { get; set; }
        public string nazionalita { get; set; }
        public int posizione { get; set; } 
        public string tempo_totale { get; set; } 
        public string media { get; set; } 
        public int n_giri { get; set; }
        public string tempo_real_time { get; set; } 
        public int punti { get; set; } 
        public DateTime orario_gun_start { get; set; } 
        public int distanza { get; set; }
        public int id_gara { get; set; } 

    }
    public class RaceResults
    {
        public int id_race { get; set; } 
        public string ufficiali { get; set; } 
        /// <summary>
        /// One entry per athlete row; it stays null unless assigned, since there is no initialiser.
        /// </summary>
        public List <Results> results { get; set; }
        public bool last_page { get; set; }
        public int total_results_sent { get; set; }

    }
}
