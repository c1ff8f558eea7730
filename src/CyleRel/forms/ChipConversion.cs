/*
 * Pairs an epc string with its converted counterpart; the constructor sets both, and the
 * properties leave them writable afterwards.
 */
using RestSharp;
using System.Text.Json;

namespace CyleRel.forms
{
    public class ChipConversion
    {
        private string epc;
        private string epc_converted;

        public string Epc { get => epc; set => epc = value; }
        public string EpcConverted { get => epc_converted; set => epc_converted = value; }


        /// <summary>
        /// Nothing is checked here, so null or empty values are stored as passed.
        /// </summary>
        public ChipConversion(string epc, string epc_converted)
        {
            Epc = epc;
            EpcConverted = epc_converted;
        }
    }
}
