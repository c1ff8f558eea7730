/*
 * Holds one record as plain auto-properties with no logic, validation or defaults of its own, so
 * every value comes from the code that fills it.
 */
using System;

namespace CyleRel.forms
{
    public class Tesseramento
    {
        /// <summary>
        /// Id and IdLive are separate integer values; both stay 0 until assigned.
        /// </summary>
        public int Id { get; set; }
        public int IdLive { get; set; }

        public string Ente { get; set; }

        public string NTessera { get; set; }

        public string Cognome { get; set; }

        public string Nome { get; set; }

        public string Sesso { get; set; }

        /// <summary>
        /// DateTime cannot be null, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DataNascita { get; set; }

        public string LuogoNascita { get; set; }

        public string CF { get; set; }

        public string SiglaCategoria { get; set; }

        public string Categoria { get; set; }

        public string CodiceTeam { get; set; }

        public string NomeTeam { get; set; }

        public string Indirizzo { get; set; }

        public string CAP { get; set; }

        public string LuogoResidenza { get; set; }

        public string IndirizzoResidenza { get; set; }

        public string Nazionalita { get; set; }

        public string Regione { get; set; }

        public string Telefono { get; set; }

        public string Email { get; set; }

        public DateTime DataTesseramento { get; set; }

        public DateTime DataScadenza { get; set; }
        /// <summary>
        /// Nothing here sets these timestamps; the caller must fill them.
        /// </summary>
        public DateTime InsertedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
