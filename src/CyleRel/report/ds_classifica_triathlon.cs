// Typed DataSet for the triathlon ranking reports (report_ranking_triathlon*.rdl, data set DsClassificaTri).
// print_preview fills one dtTriathlonRanking row per TriathlonRanking, with up to five splits
// (TempoT1..5, PosizioneT1..5, MediaT1..5) set by column name.
using System.Data;

namespace CyleRel.report
{
    public partial class ds_classifica_triathlon : DataSet
    {
        /// <summary>
        /// Builds the single table and adds it to Tables; the get-only property below keeps a
        /// reference to that same instance.
        /// </summary>
        public ds_classifica_triathlon()
        {
            DataSetName = "ds_classifica_triathlon";
            dtTriathlonRanking = new dtTriathlonRankingDataTable();
            Tables.Add(dtTriathlonRanking);
        }

        public dtTriathlonRankingDataTable dtTriathlonRanking { get; }

        public partial class dtTriathlonRankingDataTable : DataTable
        {
            public dtTriathlonRankingDataTable() : base("dtTriathlonRanking")
            {
                // The int columns default to 0, so a new row reads 0 for a position that is never
                // set; the string columns have no default and start as DBNull.
                foreach (var name in new[] { "Posizione", "PosizioneCategoria", "PosizioneSesso" })
                    Columns.Add(name, typeof(int)).DefaultValue = 0;
                foreach (var name in new[] { "Pettorale", "Nome", "Cognome", "Team", "Categoria", "Sesso", "TempoTotale", "Distacco" })
                    Columns.Add(name, typeof(string));
                // Adds fifteen columns in groups of three, TempoT1, PosizioneT1, MediaT1 through
                // TempoT5, PosizioneT5, MediaT5; none has a typed property, so they are set by
                // name, as row["TempoT3"].
                for (int i = 1; i <= 5; i++)
                {
                    Columns.Add("TempoT" + i, typeof(string));
                    Columns.Add("PosizioneT" + i, typeof(int)).DefaultValue = 0;
                    Columns.Add("MediaT" + i, typeof(string));
                }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder below builds every row of this table as a
            /// dtTriathlonRankingRow.
            /// </summary>
            public dtTriathlonRankingRow NewdtTriathlonRankingRow() => (dtTriathlonRankingRow)NewRow();

            /// <summary>
            /// Tells DataTable which row class this table uses, to match NewRowFromBuilder.
            /// </summary>
            protected override Type GetRowType() => typeof(dtTriathlonRankingRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new dtTriathlonRankingRow(builder);
        }

        public partial class dtTriathlonRankingRow : DataRow
        {
            internal dtTriathlonRankingRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The int getters cast directly, so a DBNull stored in one of these columns would
            /// throw; the 0 defaults keep fresh rows readable.
            /// </summary>
            public int Posizione { get => (int)this["Posizione"]; set => this["Posizione"] = value; }
            public int PosizioneCategoria { get => (int)this["PosizioneCategoria"]; set => this["PosizioneCategoria"] = value; }
            public int PosizioneSesso { get => (int)this["PosizioneSesso"]; set => this["PosizioneSesso"] = value; }
            /// <summary>
            /// The string getters turn DBNull into null through as, and the setters store DBNull
            /// for null, so null round-trips in both directions.
            /// </summary>
            public string Pettorale { get => this["Pettorale"] as string; set => this["Pettorale"] = (object)value ?? DBNull.Value; }
            public string Nome { get => this["Nome"] as string; set => this["Nome"] = (object)value ?? DBNull.Value; }
            public string Cognome { get => this["Cognome"] as string; set => this["Cognome"] = (object)value ?? DBNull.Value; }
            public string Team { get => this["Team"] as string; set => this["Team"] = (object)value ?? DBNull.Value; }
            public string Categoria { get => this["Categoria"] as string; set => this["Categoria"] = (object)value ?? DBNull.Value; }
            public string Sesso { get => this["Sesso"] as string; set => this["Sesso"] = (object)value ?? DBNull.Value; }
            public string TempoTotale { get => this["TempoTotale"] as string; set => this["TempoTotale"] = (object)value ?? DBNull.Value; }
            public string Distacco { get => this["Distacco"] as string; set => this["Distacco"] = (object)value ?? DBNull.Value; }
        }
    }
}
