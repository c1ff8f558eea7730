/*
 * Holds one detection record as a plain data object: the constructor sets all six values and
 * read-write properties expose them, with no checks or behavior of their own.
 */
using System;

namespace CyleRel.forms
{
    public class Detections
    {
        string epc;
        string antenna;
        string box_id;
        string date;
        DateTime time;
        string rssi;

        public string Epc { get => epc; set => epc = value; }
        public string Antenna { get => antenna; set => antenna = value; }
        public string BoxId { get => box_id; set => box_id = value; }
        /// <summary>
        /// Date is kept as text alongside the DateTime in Time, and nothing here checks that the
        /// two agree.
        /// </summary>
        public string Date { get => date; set => date = value; }
        public DateTime Time { get => time; set => time = value; }
        public string Rssi { get => rssi; set => rssi = value; }

        public Detections(string epc, string antenna, string box_id, string date, DateTime time, string rssi)
        {
            BoxId = box_id;
            Antenna = antenna;
            Epc = epc;
            Date = date;
            Time = time;
            Rssi = rssi;
        }
    }
}
