/*
 * Declares a private alignment choice nested in the form, a five-field registration key with value
 * equality, and a lookup that turns race ids into display names. The converter only reads the
 * dictionary passed to its constructor.
 */
using CsvHelper;
using CsvHelper.Configuration;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using Npgsql;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CyleRel.forms
{
    public partial class race_campionati_dettagli : Form
    {
        private enum TextAlignment
        {
            Left,
            Center,
            Right
        }
    }

    public class IscrizioniKey : IEquatable<IscrizioniKey>
    {
        public string Nome { get; set; }
        public string Cognome { get; set; }
        public string Pettorale { get; set; }
        public string CodiceChip { get; set; }
        public string CodiceTessera { get; set; }

        /// <summary>
        /// Two keys match only when all five strings are equal by ordinal comparison, with null
        /// equal only to null.
        /// </summary>
        public bool Equals(IscrizioniKey other)
        {
            if (other == null) return false;

            return Nome == other.Nome &&
                   Cognome == other.Cognome &&
                   Pettorale == other.Pettorale &&
                   CodiceChip == other.CodiceChip &&
                   CodiceTessera == other.CodiceTessera;
        }

        public override int GetHashCode()
        {
            // Hashes only the first non-null field, which keeps equal keys hashing alike; Nome
            // null and Cognome "Rossi" hashes as "Rossi", and all-null gives 0.
            return (Nome?.GetHashCode() ??
                   Cognome?.GetHashCode() ??
                   Pettorale?.GetHashCode() ??
                   CodiceChip?.GetHashCode() ??
                   CodiceTessera?.GetHashCode()) ?? 0;
        }
    }

    #region pdf_race_campionati
    public class GaraNameConverter
    {
        private readonly Dictionary<int, string> _garaNames;

        public GaraNameConverter(Dictionary<int, string> garaNames)
        {
            _garaNames = garaNames;
        }

        public string Convert(int idGara)
        {
            // An id missing from the map falls back to its number as text, so 42 shows as "42".
            return _garaNames.TryGetValue(idGara, out var name) ? name : idGara.ToString();
        }
    }
    #endregion pdf_race_campionati
}
