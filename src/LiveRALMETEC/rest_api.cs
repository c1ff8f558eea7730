/*
 * Data shapes for creating and listing races: a Race aggregates its routes, subscription fees and
 * categories as nested lists, RacesResponse wraps the races found, and CreateRaceResponse returns
 * the new race's id and its two links. All classes are property bags, and nested lists stay null
 * unless filled.
 */
using System;
using System.Collections.Generic;

//  CREAZIONE GARA
namespace LiveRALMETEC
{
    public class RaceSubscriptionsTaxes
    {
        public int id_race_subscription_tax { get; set; }
        public int id_race { get; set; }
        public string race_subscription_tax_description { get; set; }
        public int id_race_category { get; set; }
        public int id_race_route { get; set; }
        /// <summary>
        /// Price is a double, so amounts such as 0.1 are held in binary floating point, not
        /// exactly.
        /// </summary>
        public double race_subscription_tax_price { get; set; }
        /// <summary>
        /// End date is kept as a string; no date format is enforced here.
        /// </summary>
        public string race_subscription_tax_end_date { get; set; }
        public int race_subscription_tax_max_subscribers { get; set; }
    }
    public class RaceRouteLive
    {
        public int id_race_route { get; set; }
        public int id_race { get; set; }
        public int race_route_lap_length { get; set; }
        /// <summary>
        /// Nullable so a route can carry no wave at all rather than a 0 wave id.
        /// </summary>
        public Nullable<int> race_route_wave_id { get; set; }
        public int race_route_laps_number { get; set; }
        public string race_route_description { get; set; }
    }
    public class RaceCategoriesLive
    {
        public int id_race_category { get; set; }
        public int id_race { get; set; }
        /// <summary>
        /// Categories carry both an age range and a birth-year range; nothing here ties the two
        /// together or checks min against max.
        /// </summary>
        public int race_category_min_age { get; set; }
        public int race_category_max_age { get; set; }
        public int race_category_min_birth_year { get; set; }
        public int race_category_max_birth_year { get; set; }
        public string race_category_gender { get; set; }
        public string race_category_description { get; set; }
        public int manual_race_category_year { get; set; }
        public DateTime created_at { get; set; }
        public DateTime updated_at { get; set; }
        public int race_category_year { get; set; }
    }
    public class Race
    {
        public int id_race { get; set; }
        public string race_title { get; set; }
        public DateTime race_date { get; set; }
        public int race_discipline_id { get; set; }
        public string race_gmaps_address { get; set; }
        public string race_organizer_name { get; set; }
        public string race_manager_edit_link { get; set; }
        public string race_public_link { get; set; }
        public List<RaceRouteLive> routes { get; set; }
        public List<RaceSubscriptionsTaxes> subscription_taxes { get; set; }
        public List<RaceCategoriesLive> categories { get; set; }
    }
    public class RacesResponse
    {
        public List<Race> races_found { get; set; }
    }
    public class CreateRaceResponse
    {
        public int new_race_id { get; set; }
        public string new_race_edit_url { get; set; }
        public string new_race_public_link { get; set; }
    }
}
