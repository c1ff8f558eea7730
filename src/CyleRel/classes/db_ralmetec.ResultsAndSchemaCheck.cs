/*
 * Reads race timing data from PostgreSQL through Npgsql and checks the database schema against a
 * bundled table script. The lookup and ranking methods each open their own connection from
 * globals.StringaConnessione, run one parameterised command and map the rows into result objects.
 * The chip lookup and the team ranking log failures to globals.log and return an empty or partial
 * result, while the individual relay ranking lets exceptions reach the caller. The schema check
 * parses CREATE TABLE statements from an embedded resource, reads each table's column names from
 * information_schema and compares the two lists. The nested classes are plain row records, and the
 * two static lists pair sex codes with display labels.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Npgsql;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;


namespace CyleRel.classes
{
    public partial class db_ralmetec
    {
        /// <summary>
        /// Returns the latest pass time recorded for an athlete, or null when there is none. The
        /// query asks for MAX(orario_rilevazione) over every row of that athlete, in any race.
        /// </summary>
        public static async Task<DateTime?> GetLastOrarioRilevazioneAsync(int idAtleta)
        {
            DateTime lastOrarioRilevazione;

            using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                using (var command = new Npgsql.NpgsqlCommand())
                {
                    command.Connection = connection;
                    command.CommandType = System.Data.CommandType.Text;
                    command.CommandText = "SELECT MAX(orario_rilevazione) FROM public.rilevazioni WHERE id_atleta = @idAtleta";
                    command.Parameters.AddWithValue("idAtleta", idAtleta);

                    // MAX over zero rows yields SQL NULL, which comes back as DBNull rather than a
                    // DateTime, so an athlete with no passes takes the null branch below.
                    object result = await command.ExecuteScalarAsync();

                    if (result is DateTime)
                    {
                        lastOrarioRilevazione = (DateTime)result;
                        await connection.CloseAsync();
                        return lastOrarioRilevazione;
                    }
                    else
                    {
                        await connection.CloseAsync();
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the chip code registered for a bib in one race. It returns "" when there is no
        /// matching entry, when the chip is NULL, or when any exception occurs; exceptions are
        /// logged, not rethrown.
        /// </summary>
        public static async Task<string> GetChipFromBib(int id_gara, string bib)
        {
            string record = "";
            try
            {
                using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();
                    string selectQuery = @"SELECT codice_chip FROM public.iscrizioni WHERE id_gara = @IdGara AND pettorale = @Pettorale";
                    using (var command = new Npgsql.NpgsqlCommand(selectQuery, connection))
                    {
                        command.Parameters.AddWithValue("IdGara", id_gara);
                        command.Parameters.AddWithValue("Pettorale", bib);

                        using (var reader = await command.ExecuteReaderAsync())
                        {
                            // Only codice_chip is selected, so each row has one field. The first
                            // non-NULL value found returns at once. If several entries share the
                            // bib, the chip of the first row the database returns wins.
                            while (await reader.ReadAsync())
                            {
                                // Iterate over all fields in the record
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    string columnName = reader.GetName(i);
                                    object columnValue = reader.GetValue(i);

                                    // If the column value is not NULL, return it
                                    if (columnValue != DBNull.Value)
                                    {
                                        await connection.CloseAsync();
                                        return columnValue.ToString();
                                    }
                                }
                            }
                        }
                        await connection.CloseAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. The caller gets "" and cannot tell a failure from a
                // bib that has no chip.
                globals.log.Error("select chip from bib : " + ex.Message);
            }

            // Reached when no row matched or every matching chip was NULL.
            return record;
        }

        /// <summary>
        /// Builds the team relay standings for a race, optionally limited to passes between
        /// orarioInizio and orarioFine. The time format is first converted from .NET tokens to
        /// PostgreSQL TO_CHAR tokens, as in GetStaffettaClassificaConcorrentiAsync. categoria_info
        /// prefixes the team's rank within its category, so rank 2 in "M40" reads "(2) M40".
        /// DistanzaTotale is computed here from lunghezzaGiro, while the pace in SQL always uses a
        /// fixed 3000 m lap.
        /// </summary>
        public static async Task<List<TeamStaffettaRisultati>> GetTeamResultsAsync(
        int idGara,
        int lunghezzaGiro,
        string formatoTempo = "HH24:MI:SS",
        DateTime? orarioInizio = null,
        DateTime? orarioFine = null // Nuovo parametro opzionale
    )
        {
            // The first_position CTE finds the leader's lap count, so gap reads "--" for teams on
            // the leader's lap and "-N" for teams N laps behind. Example: leader on 12 laps and a
            // team on 10 gives "-2". DENSE_RANK gives tied teams the same position. Pace divides
            // total seconds by kilometres, where kilometres come from giri_totali * 3000 / 1000 in
            // integer arithmetic. Example: 10 laps in 2h30m is 9000 s / 30 km = 300 s, shown as
            // "05:00". A team with zero laps gets tempo_totale 00:00:00 through COALESCE and an empty pace.
            string query = @"
            WITH first_position AS (
    SELECT MAX(giri_totali) as max_giri
    FROM (
        SELECT 
            nome_team,
            COALESCE(COUNT(r.orario_rilevazione), 0) AS giri_totali                            
        FROM
            iscrizioni t
        LEFT JOIN
            rilevazioni r ON t.codice_chip = r.codice_chip AND t.id_gara = r.id_gara
        WHERE
            t.id_gara = @idGara
            AND (@orarioInizio IS NULL OR r.orario_rilevazione >= @orarioInizio)
            AND (@orarioFine IS NULL OR r.orario_rilevazione <= @orarioFine)
            AND (NULL IS NULL OR t.sesso = NULL)
            AND (NULL IS NULL OR t.categoria = NULL)
        GROUP BY
            t.nome_team
    ) AS max_count
)
SELECT
    nome_team,
    primo_pettorale,
    CONCAT('(', categoria_rank, ') ', categoria) as categoria_info,
    TO_CHAR(tempo_totale, @formatoTempo) AS tempo_totale_formattato,
    giri_totali,
    CASE 
        WHEN giri_totali = first_position.max_giri THEN '--'
        ELSE CONCAT('-', first_position.max_giri - giri_totali)
    END as gap,
    COALESCE(TO_CHAR(
        make_interval(secs => 
            EXTRACT(EPOCH FROM tempo_totale) / NULLIF(giri_totali * lunghezza_giro / 1000, 0)
        ),
        'MI:SS'
    ), '') as pace_min_km,
    DENSE_RANK() OVER (ORDER BY giri_totali DESC, tempo_totale ASC) AS posizione
FROM
(
    SELECT
        t.nome_team,
        MIN(t.pettorale) as primo_pettorale,
        MIN(t.categoria) as categoria,
        DENSE_RANK() OVER (
            PARTITION BY MIN(t.categoria) 
            ORDER BY COUNT(r.orario_rilevazione) DESC, 
                     MAX(r.orario_rilevazione) - MIN(t.gun_start) ASC
        ) as categoria_rank,
        COALESCE(MAX(r.orario_rilevazione) - MIN(t.gun_start), '00:00:00'::INTERVAL) AS tempo_totale,
        COALESCE(COUNT(r.orario_rilevazione), 0) AS giri_totali,
        3000 as lunghezza_giro
    FROM
        iscrizioni t
    LEFT JOIN
        rilevazioni r ON t.codice_chip = r.codice_chip AND t.id_gara = r.id_gara
    WHERE
        t.id_gara = @idGara
        AND (@orarioInizio IS NULL OR r.orario_rilevazione >= @orarioInizio)
        AND (@orarioFine IS NULL OR r.orario_rilevazione <= @orarioFine)
        AND (NULL IS NULL OR t.sesso = NULL)
        AND (NULL IS NULL OR t.categoria = NULL)
    GROUP BY
        t.nome_team
) AS subquery
CROSS JOIN first_position
ORDER BY
    giri_totali DESC,
    tempo_totale ASC;
            ";

            // Converti il formato dal formato C# al formato PostgreSQL
            string formatoPostgres = formatoTempo
                .Replace("HH24", "HH")
                .Replace("HH", "HH24")
                .Replace("mm", "MI")
                .Replace("ss", "SS")
                .Replace(".fff", ".MS")
                .Replace(".ff", ".00")
                .Replace(".f", ".0");

            // Stays empty, or keeps only the rows read so far, if any exception is caught below;
            // the caller always receives a list, never null.
            var results = new List<TeamStaffettaRisultati>();

            try
            {
                // The await using declarations dispose the connection, command and reader when the
                // try block ends, whether it ends normally or through an exception.
                await using var conn = new Npgsql.NpgsqlConnection(globals.StringaConnessione);
                await conn.OpenAsync();

                using var cmd = new Npgsql.NpgsqlCommand(query, conn);
                // Npgsql matches "@idGara" to the @idGara placeholder in the query text, so the
                // leading @ in these names is accepted.
                cmd.Parameters.AddWithValue("@idGara", idGara);
                cmd.Parameters.AddWithValue("@formatoTempo", formatoPostgres);

                // Gestisce i parametri nullable usando il tipo appropriato
                if (orarioInizio.HasValue)
                    cmd.Parameters.Add(new Npgsql.NpgsqlParameter("@orarioInizio", NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = orarioInizio.Value });
                else
                    cmd.Parameters.Add(new Npgsql.NpgsqlParameter("@orarioInizio", NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = DBNull.Value });

                // Both window bounds are declared as Timestamp even when their value is DBNull.
                // Without a declared type, PostgreSQL cannot infer the type of "@orarioFine IS
                // NULL" when the value is null.
                if (orarioFine.HasValue)
                    cmd.Parameters.Add(new Npgsql.NpgsqlParameter("@orarioFine", NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = orarioFine.Value });
                else
                    cmd.Parameters.Add(new Npgsql.NpgsqlParameter("@orarioFine", NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = DBNull.Value });

                await using var reader = await cmd.ExecuteReaderAsync();
                while (await reader.ReadAsync())
                {
                    // The columns are read by position, so the SELECT order must stay nome_team,
                    // primo_pettorale, categoria_info, tempo_totale_formattato, giri_totali, gap,
                    // pace_min_km, posizione. For example, 10 laps with lunghezzaGiro 3000 give
                    // DistanzaTotale 30000.
                    results.Add(new TeamStaffettaRisultati
                    {
                        NomeTeam = reader.GetString(0),
                        Pettorale = reader.GetString(1),
                        Categoria = reader.GetString(2),
                        TempoTotale = reader.GetString(3),
                        GiriTotali = reader.GetInt32(4),
                        DistanzaTotale = lunghezzaGiro * reader.GetInt32(4),
                        Gap = reader.GetString(5),
                        Media = reader.GetString(6),
                        Posizione = reader.GetInt32(7)
                    });
                }
            }
            catch (Npgsql.PostgresException pgEx)
            {
                // Errori specifici di PostgreSQL
                globals.log.Error($"GetTeamResultsAsync PostgreSQL: {pgEx.Message}");
            }
            catch (Npgsql.NpgsqlException npgEx)
            {
                // Altri errori Npgsql
                globals.log.Error($"GetTeamResultsAsync Npgsql: {npgEx.Message}");
            }
            catch (Exception ex)
            {
                // PostgresException derives from NpgsqlException, so its catch must come before
                // the NpgsqlException catch, which in turn must come before this general one.
                globals.log.Error($"GetTeamResultsAsync generico: {ex.Message}");
            }

            // On an exception this holds only the teams added before the failure, so the standings
            // may be partial without any sign beyond the log entry.
            return results;
        }

        /// <summary>
        /// Ranks individual relay runners by their own leg. Only each chip's latest pass is used.
        /// Legs within a team are ordered by when that latest pass occurred. The first leg is timed
        /// from the entry's gun start; each later leg is timed from the previous leg's latest pass.
        /// Rows are numbered with ROW_NUMBER, so ties still get distinct positions. The sex filter
        /// picks rows after the legs are timed, so a leg after a runner of the other sex still
        /// starts at that runner's pass. Database errors are not caught here and reach the caller.
        /// </summary>
        public static async Task<List<TeamStaffettaIndividuale>> GetStaffettaClassificaConcorrentiAsync(
    int idGara,
    int lunghezzaTracciato,
    FiltroSesso filtroSesso, // Nuovo parametro per il filtro sesso
    string formatoTempo = "HH24:MI:SS"
)
        {
            // Converts .NET time tokens to PostgreSQL TO_CHAR tokens. "HH24" is first reduced to
            // "HH" so the next step cannot produce "HH2424". Example: "HH:mm:ss" becomes
            // "HH24:MI:SS", and the default "HH24:MI:SS" passes through unchanged. ".fff" must be
            // replaced before ".ff" and ".f", or it would turn into ".00f".
            string formatoPostgres = formatoTempo
                .Replace("HH24", "HH")
                .Replace("HH", "HH24")
                .Replace("mm", "MI")
                .Replace("ss", "SS")
                .Replace(".fff", ".MS")
                .Replace(".ff", ".00")
                .Replace(".f", ".0");

            // team_order numbers each team's chips by the time of their latest pass.
            // tempi_calcolati subtracts the previous chip's latest pass with LAG, or the entry's
            // gun_start for the first chip. Example: gun start 09:00, the first leg's last pass at
            // 09:40 and the second at 10:25 give legs of 40 and 45 minutes.
            string query = @"
            WITH ranked_rilevazioni AS (
                SELECT 
                r.*,
                i.nome_team,
                i.nome,
                i.cognome,
                i.pettorale AS pettorale_iscrizione,
                i.n_giri,
                i.sesso
                FROM rilevazioni r
                JOIN iscrizioni i ON r.codice_chip = i.codice_chip AND r.id_gara = i.id_gara
                WHERE r.id_gara = @idGara
            ),
            last_rilevazioni AS (
                SELECT DISTINCT ON (codice_chip)
                *
                FROM ranked_rilevazioni
                ORDER BY codice_chip, orario_rilevazione DESC
            ),
            team_order AS (
                SELECT 
                nome_team,
                codice_chip,
                MIN(orario_rilevazione) as primo_passaggio,
                ROW_NUMBER() OVER (PARTITION BY nome_team ORDER BY MIN(orario_rilevazione)) as team_order
                FROM last_rilevazioni
                GROUP BY nome_team, codice_chip
            ),
            tempi_calcolati AS (
                SELECT 
                lr.id_gara,
                lr.codice_chip,
                lr.nome_team,
                lr.nome,
                lr.cognome,
                lr.pettorale,
                lr.n_giri,
                lr.sesso,
                lr.orario_rilevazione as ultimo_passaggio,
                CASE 
                    WHEN t_ord.team_order = 1 THEN lr.orario_rilevazione - i.gun_start
                    ELSE lr.orario_rilevazione - LAG(lr.orario_rilevazione) OVER (PARTITION BY lr.nome_team ORDER BY t_ord.team_order)
                END as tempo_totale
                FROM last_rilevazioni lr
                JOIN team_order t_ord ON lr.codice_chip = t_ord.codice_chip AND lr.nome_team = t_ord.nome_team
                JOIN iscrizioni i ON lr.codice_chip = i.codice_chip AND lr.id_gara = i.id_gara
            )
            SELECT 
                ROW_NUMBER() OVER (ORDER BY n_giri DESC, tempo_totale) as posizione,
                tc.pettorale,  -- Aggiungi l'alias tc per tempi_calcolati
                tc.nome,
                tc.cognome,
                tc.nome_team,
                tc.sesso,
                tc.n_giri,
                tc.n_giri * @lunghezzaTracciato as distanza_percorsa,
                TO_CHAR(tc.tempo_totale, @formatoTempo) as tempo_totale
            FROM tempi_calcolati tc
            WHERE (tc.sesso = @filtroSesso OR @filtroSesso IS NULL)
            ORDER BY tc.n_giri DESC, tc.tempo_totale;";

            // Nothing here catches exceptions. A connection or query error propagates to the
            // caller, and the using blocks still dispose the reader, command and connection.
            using (var conn = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
            {
                await conn.OpenAsync();
                using (var cmd = new Npgsql.NpgsqlCommand(query, conn))
                {
                    // Aggiungi i parametri alla query
                    cmd.Parameters.AddWithValue("@idGara", idGara);
                    // Multiplied by n_giri in SQL to give distanza_percorsa. Example: 4 laps on a
                    // 2500 m course give 10000. The value is read back with GetInt32, so it must
                    // fit in an int.
                    cmd.Parameters.AddWithValue("@lunghezzaTracciato", lunghezzaTracciato);
                    cmd.Parameters.AddWithValue("@formatoTempo", formatoPostgres);

                    // Aggiungi il filtro sesso in base all'enum
                    switch (filtroSesso)
                    {
                        // Each value must match the sex codes stored in iscrizioni.sesso. "M" and
                        // "F" match the codes in elenco_sesso.
                        case FiltroSesso.Maschi:
                            cmd.Parameters.AddWithValue("@filtroSesso", "M");
                            break;
                        case FiltroSesso.Femmine:
                            cmd.Parameters.AddWithValue("@filtroSesso", "F");
                            break;
                        // Every other FiltroSesso value sends NULL, and "@filtroSesso IS NULL"
                        // then lets runners of every sex through.
                        default:
                            cmd.Parameters.AddWithValue("@filtroSesso", DBNull.Value);
                            break;
                    }

                    // The results are returned from inside the using blocks, so the reader and
                    // connection are disposed only after the list is complete.
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        var results = new List<TeamStaffettaIndividuale>();

                        while (await reader.ReadAsync())
                        {
                            // Columns are looked up by name with GetOrdinal, so the SELECT order
                            // can change, but the aliases must stay as written in the query.
                            var teamStaffetta = new TeamStaffettaIndividuale
                            {
                                Posizione = reader.GetInt32(reader.GetOrdinal("posizione")),
                                Pettorale = reader.GetString(reader.GetOrdinal("pettorale")),
                                Nome = reader.GetString(reader.GetOrdinal("nome")),
                                Cognome = reader.GetString(reader.GetOrdinal("cognome")),
                                NomeTeam = reader.GetString(reader.GetOrdinal("nome_team")),
                                Sesso = reader.GetString(reader.GetOrdinal("sesso")),
                                NGiri = reader.GetInt32(reader.GetOrdinal("n_giri")),
                                Distanza = reader.GetInt32(reader.GetOrdinal("distanza_percorsa")),
                                TempoTotale = reader.GetString(reader.GetOrdinal("tempo_totale"))
                            };
                            results.Add(teamStaffetta);
                        }

                        return results;
                    }
                }
            }
        }
        /// <summary>
        /// Compares the columns declared in the embedded create_tables script with those in the
        /// database, table by table. It runs synchronously on its own connection. Connection or
        /// query errors are not caught here.
        /// </summary>
        public static void ControllaCampiTabelleDb()
        {
            // Connessione al database PostgreSQL
            using (NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione))
            {
                conn.Open();

                // Leggi il file e ottieni la struttura delle tabelle
                string sqlFilePath = CyleRel.Properties.Resources.create_tables;            
                // The resource holds the script text itself, and ParseSqlFile parses that text
                // directly.
                var tablesFromFile = ParseSqlFile(sqlFilePath);

                foreach (var table in tablesFromFile)
                {
                    // Runs on the open connection, one information_schema query per table parsed
                    // from the script.
                    var dbFields = GetFieldsFromDatabase(conn, table.Name);

                    // Confronta i campi del file con quelli del database
                    var differences = CompareFields(table.Fields.Select(f => f.Name).ToList(), dbFields);

                    // differences holds the column names in the script that the database lacks.
                    // Example: script columns [nome, cognome, sesso] and database columns [nome,
                    // cognome] give [sesso].
                    if (differences.Count > 0)
                    {
                        // Picks the full TableField entries, with their data types, for the
                        // missing names, in script order. This is the shape UpdateFields takes.
                        List<TableField> fieldsToAdd = table.Fields
                            .Where(f => differences.Contains(f.Name))
                            .ToList();
                    }
                }

                conn.Close();
            }
        }
        // Funzione per leggere il file .sql e estrarre i campi delle tabelle
        public static List<Table> ParseSqlFile(string sqlContent)
        {
            // One Table per CREATE TABLE IF NOT EXISTS statement found, in the order they appear.
            // Other statement forms are not matched and produce nothing.
            var tables = new List<Table>();

            // Modifica la regex per catturare la definizione completa della tabella
            string tableRegex = @"CREATE\s+TABLE\s+IF\s+NOT\s+EXISTS\s+(\w+)\s*\((.*?)\);";
            // Singleline lets .*? span line breaks. The lazy match stops at the first ");" after
            // the table name, so the body ends there.
            var regex = new Regex(tableRegex, RegexOptions.Singleline);
            var matches = regex.Matches(sqlContent);

            foreach (Match match in matches)
            {
                var table = new Table
                {
                    Name = match.Groups[1].Value,
                    Fields = new List<TableField>()
                };

                string fieldDefinitions = match.Groups[2].Value;

                // Regex per catturare definizioni dei campi con NOT NULL
                string fieldRegex = @"\s*(\w+)\s+(\w+)(?:\s+(?:NOT\s+NULL|DEFAULT\s+\S+))?,?";
                // Each match takes a name and the word after it, then optionally NOT NULL or one
                // DEFAULT token and a trailing comma. Example: "nome_team VARCHAR NOT NULL," gives
                // name nome_team and type VARCHAR. Because the type is \w+ only, "VARCHAR(50)" is
                // captured as "VARCHAR".
                var fieldRegexObj = new Regex(fieldRegex, RegexOptions.Multiline);
                var fieldMatches = fieldRegexObj.Matches(fieldDefinitions);

                foreach (Match fieldMatch in fieldMatches)
                {
                    string fieldName = fieldMatch.Groups[1].Value;
                    string fieldType = fieldMatch.Groups[2].Value;

                    // Salta la colonna 'id' e le colonne di tipo SERIAL
                    if (!fieldName.Equals("id", StringComparison.OrdinalIgnoreCase) && !fieldType.Equals("SERIAL", StringComparison.OrdinalIgnoreCase))
                    {
                        // Columns named id, in any letter case, and columns of type SERIAL are
                        // left out, so they never appear among the missing fields.
                        table.Fields.Add(new TableField
                        {
                            Name = fieldName,
                            DataType = fieldType
                        });
                    }
                }

                tables.Add(table);
            }

            return tables;
        }
        // Funzione per leggere i campi di una tabella esistente nel database
        public static List<string> GetFieldsFromDatabase(NpgsqlConnection conn, string tableName)
        {
            // Lists the column names of a table as stored in information_schema, in the order the
            // database returns them.
            var fields = new List<string>();

            // The filter is on table_name only, so same-named tables in different schemas all add
            // their columns. Names are compared exactly, as stored.
            string query = "SELECT column_name FROM information_schema.columns WHERE table_name = @tableName";

            using (var cmd = new NpgsqlCommand(query, conn))
            {
                // A null tableName is sent as NULL. "table_name = NULL" matches no row, so the
                // result is an empty list.
                cmd.Parameters.AddWithValue("tableName", (object)tableName ?? DBNull.Value);
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        fields.Add(dr.GetString(0));
                    }
                }
            }

            return fields;
        }

        // Confronta i campi del file SQL e del database
        public static List<string> CompareFields(List<string> fileFields, List<string> dbFields)
        {
            // Returns the names in fileFields that are absent from dbFields, keeping their order.
            // The comparison is case-sensitive. Empty fileFields gives an empty list; empty
            // dbFields gives every file field.
            var differences = new List<string>();

            foreach (var field in fileFields)
            {
                // List.Contains makes this a linear scan for each field, which is fine for
                // table-sized column lists.
                if (!dbFields.Contains(field))
                {
                    differences.Add(field); // Aggiungi campo mancante
                }
            }

            return differences;
        }
        // Aggiorna il database aggiungendo i nuovi campi
        public static void UpdateFields(NpgsqlConnection conn, string tableName, List<TableField> differences)
        {
            // Runs one ALTER TABLE per field on the given open connection. A failing statement
            // throws, and the remaining fields are not attempted.
            foreach (var field in differences)
            {
                // The column name is double-quoted, so PostgreSQL keeps its exact letter case. The
                // table name and the data type are inserted as plain text.
                string query = $"ALTER TABLE {tableName} ADD COLUMN \"{field.Name}\" {field.DataType}";
                using (var cmd = new NpgsqlCommand(query, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Row record for a race category; it also carries birth-year bounds, an age-based flag
        /// (per_eta) and the live-service identifiers.
        /// </summary>
        public class categorie
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int id_gara_live { get; set; }
            public int id_categoria_live { get; set; }
            public string categoria { get; set; }
            public string descrizione { get; set; }
            public string ente { get; set; }
            public int anno_min { get; set; }
            public int anno_max { get; set; }
            public string sesso { get; set; }
            public int anno_nascita_min { get; set; }
            public int anno_nascita_max { get; set; }
            public bool per_eta { get; set; }
        }

        /// <summary>
        /// Same fields as categorie without id_gara, so the row is not tied to one race.
        /// </summary>
        public class categorie_generali
        {
            public int id { get; set; }
            public int id_gara_live { get; set; }
            public int id_categoria_live { get; set; }
            public string categoria { get; set; }
            public string descrizione { get; set; }
            public string ente { get; set; }
            public int anno_min { get; set; }
            public int anno_max { get; set; }
            public string sesso { get; set; }
            public int anno_nascita_min { get; set; }
            public int anno_nascita_max { get; set; }
            public bool per_eta { get; set; }

        }

        /// <summary>
        /// Row record for a team with its code, name and organisation.
        /// </summary>
        public class Team
        {
            public int id { get; set; }
            public string varie { get; set; }
            public string ente { get; set; }
            public string codice_team { get; set; }
            public string nome_team { get; set; }
            
        }

        /// <summary>
        /// Row record for a timing device. The two TCP ports default to 20000 for listening and
        /// 20001 for commands when no value is set.
        /// </summary>
        public class dispositivi
        {
            public int id { get; set; }
            public string id_dispositivo { get; set; }
            public string tipologia { get; set; }
            public string indirizzo_ip { get; set; }           
            public int num_antenne { get; set; }          
            public string etichetta { get; set; }
            public string id_cloud { get; set; }
            public string versione_fw { get; set; }
            public int tipo_rilevazione { get; set; }
            public int porta_tcp_ascolto { get; set; } = 20000;
            public int porta_tcp_comandi { get; set; } = 20001;

        }
        /// <summary>
        /// Row record for a race with its date, place and the live-service links.
        /// </summary>
        public class gare
        {
            public int id { get; set; }
            public int id_gara_live { get; set; }
            public string nome_gara { get; set; }
            public DateTime data_gara { get; set; }
            public string luogo { get; set; }
            public string disciplina { get; set; }
            public string descrizione { get; set; }
            public string organizzazione { get; set; }
            public string live_link_edit { get; set; }
            public string live_link_public { get; set; }
            public string live_link_risultati { get; set; }

        }
        /// <summary>
        /// Championship row. _gare_campionati holds the linked races; no initialiser is shown, so
        /// it can be null, which the end extension member allows for.
        /// </summary>
        public class campionati
        {
            public int id { get; set; }
            public int id_live { get; set; }
            public string nome { get; set; }
            public string descrizione { get; set; }
            public string disciplina { get; set; }           
            public Boolean associa_nome { get; set; }
            public Boolean associa_cognome { get; set; }
            public Boolean associa_cf { get; set; }
            public Boolean associa_pettorale { get; set; }
            public Boolean associa_chip { get; set; }
            public DateTime data_creazione { get; set; }
            public DateTime data_inizio { get; set; }
            public string live_link_edit { get; set; }
            public string live_link_public { get; set; }
            public string live_link_risultati { get; set; }
            public int id_percorso_live { get; set; }            
            public ObservableCollection<gare_campionati> _gare_campionati { get; set; }
        }
        /// <summary>
        /// Link row between a championship and a race, carrying the race's name, date and chosen
        /// course for display.
        /// </summary>
        public class gare_campionati
        {
            public int id { get; set; }
            public int id_campionato { get; set; }
            public int id_gara { get; set; }
            public string nome_gara { get; set; }
            public DateTime data_gara { get; set; }
            public string nome_percorso { get; set; }
            public int id_percorso_gara { get; set; }
        }

        /// <summary>
        /// Course row; lunghezza and num_giri describe the lap layout. The pettorale range fields
        /// bound bib-based assignment when en_associa_per_pettorale is set.
        /// </summary>
        public class percorsi
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int? id_percorso_live { get; set; }
            public string nome { get; set; }
            public string descrizione { get; set; }
            public int lunghezza { get; set; }
            public int num_giri { get; set; }
            public DateTime? gun_start { get; set; }
            public int misura_velocita { get; set; }
            public Boolean bandiera_scacchi { get; set; }
            public int durata_massima { get; set; }
            public int tipo_percorso { get; set; }
            public Boolean en_associa_per_intermedio { get; set; }
            public int n_intermedi_associazione { get; set; }
            public Boolean en_associa_per_pettorale { get; set; }
            public int da_pettorale { get; set; }
            public int a_pettorale { get; set; }
            // Costruttore
            public percorsi()
            {
                // The constructor sets id_percorso_live to 0, not null, and leaves gun_start null.
                // Code that tests for a missing live course must therefore check for 0 as well as
                // null.
                id = 0;
                id_gara = 0;
                id_percorso_live = 0;
                nome = "";
                descrizione = "";
                lunghezza = 0;
                num_giri = 0;               
                misura_velocita = 0;
                bandiera_scacchi = false;
                durata_massima = 0;
                tipo_percorso = 0;
                en_associa_per_intermedio = false;
                n_intermedi_associazione = 0;
                en_associa_per_pettorale = false;
                da_pettorale = 0;
                a_pettorale = 0;
            }
        }

        /// <summary>
        /// Start-wave row. partita marks whether the wave has started, and start_time_ondate stays
        /// null until it is set.
        /// </summary>
        public class ondate
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int? id_percorso { get; set; }
            public int num_ondata { get; set; }
            public DateTime? start_time_ondate { get; set; }
            public bool partita { get; set; }

            public ondate()
            {
                id = 0;
                id_gara = 0;
                // id_percorso is nullable, but new waves start with 0 rather than null.
                id_percorso = 0;
                num_ondata = 0;
                partita = false;               
            }
        }

        /// <summary>
        /// Registration fee row mirroring the live service's subscription tax fields; the end date
        /// is kept as a string.
        /// </summary>
        public class quote_iscrizione
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int id_race_subscription_tax { get; set; }
            public int id_race_live { get; set; }
            public string race_subscription_tax_description { get; set; }
            public int id_race_category { get; set; }
            public int id_race_route { get; set; }
            public double race_subscription_tax_price { get; set; }
            public string race_subscription_tax_end_date { get; set; }
            public int race_subscription_tax_max_subscribers { get; set; }
            /// <summary>
            /// Text shown in combo boxes. Example: id 7 with description "Adulti" reads "[7]
            /// Adulti".
            /// </summary>
            public string combobox_display_value => $"[{id}] {race_subscription_tax_description}";
            public quote_iscrizione()
            {
                id = 0;
                id_gara = 0;
                id_race_subscription_tax = 0;
                id_race_live = 0;
                race_subscription_tax_description = "";
                id_race_category = 0;
                id_race_route = 0;
                race_subscription_tax_price = 0;
                race_subscription_tax_end_date = "";
                race_subscription_tax_max_subscribers = 0;
            }
        }

        /// <summary>
        /// Intermediate timing point row with its own speed unit and the course length it measures.
        /// </summary>
        public class punti_rilevazione_intermedi
        {
            public int id { get; set; }
            public int id_gara { get; set; }
            public int? id_percorso { get; set; }
            public string descrizione { get; set; }
            public int misura_velocita { get; set; }
            public int lunghezza_percorso { get; set; }
        }

        /// <summary>
        /// Sex choices for athletes, with labels from the localised resources; "M" and "F" are also
        /// the codes the relay filter sends.
        /// </summary>
        public static List<sesso> elenco_sesso = new List<sesso> {
            new sesso { valore = "M", traduzione = CyleRel.Properties.resource.maschio},
            new sesso { valore = "F", traduzione = CyleRel.Properties.resource.femmina},
            new sesso { valore = "X", traduzione = CyleRel.Properties.resource.neutro}
        };

        /// <summary>
        /// Sex choices for categories, where "MF" covers both sexes; its label is the literal "MF",
        /// not a localised resource string.
        /// </summary>
        public static List<sesso> elenco_sesso_categorie = new List<sesso> {
            new sesso { valore = "M", traduzione = CyleRel.Properties.resource.maschio},
            new sesso { valore = "F", traduzione = CyleRel.Properties.resource.femmina},
            new sesso { valore = "MF", traduzione = "MF"}
        };
    }

    /// <summary>
    /// Values of a championship and of a race read by the championship PDF reports; extension
    /// members, so the reflection-built INSERT of campionati and gare does not see them.
    /// start is the start date, end the date of the last linked race (the start date when none
    /// is linked). categoria (award category) has no source in this program and stays "".
    /// validagara: every race in the standings is linked to the championship, so it counts.
    /// </summary>
    public static class campionati_report_campionato
    {
        extension(db_ralmetec.campionati c)
        {
            public string categoria => "";
            public DateTime start => c.data_inizio;
            // With no linked races, or with _gare_campionati null, "?.Count > 0" is false because
            // null > 0 is false, so end falls back to data_inizio. Example: races on the 3rd and
            // the 17th give the 17th.
            public DateTime end => c._gare_campionati?.Count > 0 ? c._gare_campionati.Max(g => g.data_gara) : c.data_inizio;
        }
        extension(db_ralmetec.gare g)
        {
            public bool validagara => true;
        }
    }
}
