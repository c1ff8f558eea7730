/*
 * Copies one race (gara) and every row tied to it from a PostgreSQL database to a JSON file, and
 * from such a file back into the database. Export reads each table in _tableOrder, filtered by the
 * race id, keys the rows by table name and writes the set as indented JSON. Import reads that file
 * and inserts the tables in the same order inside one transaction. The database assigns fresh
 * primary keys, and foreign keys are rewritten through _idMappings, which holds the old-to-new ids
 * per table. Both public operations return an OperationResult instead of letting exceptions
 * escape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Dapper;
using Newtonsoft.Json;
using System.IO;
using System.Linq;

namespace CyleRel.classes;

public class GaraBackupManager
{
    private readonly string _connectionString;
    /// <summary>
    /// Filled table by table during an import and cleared when the import starts. A table's map
    /// must exist before any later table looks ids up in it. For example, if gare row 12 is
    /// inserted as 57, the map becomes {"gare": {12: 57}}, and every later row with id_gara 12 is
    /// rewritten to 57.
    /// </summary>
    private Dictionary<string, Dictionary<int, int>> _idMappings; // Vecchio ID -> Nuovo ID
    /// <summary>
    /// Order matters for import: a table must come after every table whose ids AggiornaForeignKeys
    /// remaps in it. So gare comes first, percorsi before iscrizioni, iscrizioni before
    /// chip_secondari and the extra-field values, and the definitions before the values. Every
    /// listed table must also be present in a backup file for the import to succeed.
    /// </summary>
    private readonly List<string> _tableOrder = new List<string>
    {
        "gare",
        "percorsi",
        "quote_iscrizione",
        "iscrizioni",
        "chip_secondari",
        "punti_rilevazione_intermedi",
        "rilevazioni",
        "rilevazioni_intermedi",
        "rilevazioni_controlli",
        "categorie",
        "iscrizioni_gara_campi_extra_definizioni",
        "iscrizioni_gara_campi_extra_valori",
        "ondate",
        "categorie_secondarie_iscrizioni"
    };
    /// <summary>
    /// Primary key column per table. It is left out of each INSERT and used to read back both the
    /// old id and the newly generated one, so every table in _tableOrder needs an entry here.
    /// </summary>
    private readonly Dictionary<string, string> _tablePrimaryKeys = new Dictionary<string, string>
        {
            { "gare", "id" },
            { "percorsi", "id" },
            { "quote_iscrizione", "id" },
            { "iscrizioni", "id" },
            { "chip_secondari", "id" },
            { "punti_rilevazione_intermedi", "id" },
            { "rilevazioni", "id" },
            { "rilevazioni_intermedi", "id" },
            { "rilevazioni_controlli", "id" },
            { "categorie", "id" },
            { "iscrizioni_gara_campi_extra_definizioni", "id" },
            { "iscrizioni_gara_campi_extra_valori", "id" },
            { "ondate", "id" },
            { "categorie_secondarie_iscrizioni", "id" }
        };

    public GaraBackupManager(string connectionString)
    {
        _connectionString = connectionString;
        _idMappings = new Dictionary<string, Dictionary<int, int>>();
    }

    /// <summary>
    /// Esporta i dati relativi a una gara in formato JSON.
    /// </summary>
    /// 
    public OperationResult EsportaGara(int idGara, string outputPath)
    {
        try
        {
            // Keyed by table name; this shape is exactly what ImportaGara deserializes.
            var backupData = new Dictionary<string, List<Dictionary<string, object>>>();

            using (var conn = new NpgsqlConnection(_connectionString))
            {
                conn.Open();

                // Recupera i dati della gara
                var gara = OttieniDatiTabella(conn, "gare", idGara);
                // A missing race stops the export before any file is written.
                if (gara.Count == 0)
                {
                    return new OperationResult
                    {
                        Success = false,
                        ErrorMessage = $"La gara con ID {idGara} non esiste nel database."
                    };
                }

                // Recupera i dati delle altre tabelle dinamicamente
                foreach (var tableName in _tableOrder)
                {
                    // gare is also in _tableOrder, so its row is read a second time here and
                    // stored under the key gare alongside the other tables.
                    backupData[tableName] = OttieniDatiTabella(conn, tableName, idGara);
                }
            }

            // Serializza i dati in formato JSON
            var jsonOutput = JsonConvert.SerializeObject(backupData, Formatting.Indented);
                // Overwrites any existing file at outputPath.
                File.WriteAllText(outputPath, jsonOutput);

                return new OperationResult
            {
                Success = true
            };
        }
        catch (NpgsqlException pgEx)
        {
            return new OperationResult
            {
                Success = false,
                ErrorMessage = "Errore di connessione al database: " + pgEx.Message
            };
        }
        catch (JsonException jsonEx)
        {
            return new OperationResult
            {
                Success = false,
                ErrorMessage = "Errore durante la serializzazione JSON: " + jsonEx.Message
            };
        }
        catch (IOException ioEx)
        {
            return new OperationResult
            {
                Success = false,
                ErrorMessage = "Errore durante la scrittura del file: " + ioEx.Message
            };
        }
        catch (Exception ex)
        {
            return new OperationResult
            {
                Success = false,
                ErrorMessage = "Errore imprevisto durante l'esportazione: " + ex.Message
            };
        }
    }

    /// <summary>
    /// Result of an export or import; ErrorMessage is left null on success.
    /// </summary>
    public class OperationResult
    {
        public bool Success { get; set; }
        public string? ErrorMessage { get; set; }
    }

    /// <summary>
    /// Importa i dati da un file JSON di backup.
    /// </summary>
    public OperationResult ImportaGara(string inputPath)
    {
        try
        {

            // A missing file is reported as a failed result rather than thrown.
            if (!File.Exists(inputPath))
            {
                return new OperationResult
                {
                    Success = false,
                    ErrorMessage = $"Il file di backup {inputPath} non esiste."
                };
            }

            var jsonData = File.ReadAllText(inputPath);
            var backupData = JsonConvert.DeserializeObject<Dictionary<string, List<Dictionary<string, object>>>>(jsonData);

            using (var conn = new NpgsqlConnection(_connectionString))
            {
                conn.Open();
                using (var transaction = conn.BeginTransaction())
                {
                    try
                    {
                        // Drops maps left by an earlier import on this instance, so ids from
                        // another backup cannot be reused.
                        _idMappings.Clear();

                        // Inserisce i dati nelle tabelle in ordine dinamico
                        foreach (var tableName in _tableOrder)
                        {
                            // A backup lacking any listed table is rejected, and the rollback
                            // below discards the rows already inserted for earlier tables.
                            if (!backupData.ContainsKey(tableName))
                            {
                                throw new Exception($"La tabella {tableName} non è presente nel backup.");
                            }

                            InserisciDatiTabella(conn, tableName, backupData[tableName]);
                        }

                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        // Any failure inside the transaction, database errors included, is
                        // rethrown as a plain Exception, so it reaches the general catch and is
                        // reported as unexpected. The NpgsqlException branch is reached by
                        // failures outside this block, such as opening the connection.
                        throw new Exception("Errore durante l'importazione dei dati: " + ex.Message, ex);
                    }
                }
            }

            return new OperationResult
            {
                Success = true
            };
        }
        catch (JsonException jsonEx)
        {
            return new OperationResult
            {
                Success = false,
                ErrorMessage = "Errore durante la deserializzazione JSON: " + jsonEx.Message
            };
        }
        catch (IOException ioEx)
        {
            return new OperationResult
            {
                Success = false,
                ErrorMessage = "Errore durante la lettura del file: " + ioEx.Message
            };
        }
        catch (NpgsqlException pgEx)
        {
            return new OperationResult
            {
                Success = false,
                ErrorMessage = "Errore di connessione al database: " + pgEx.Message
            };
        }
        catch (Exception ex)
        {
            return new OperationResult
            {
                Success = false,
                ErrorMessage = "Errore imprevisto durante l'importazione: " + ex.Message
            };
        }



    }

    /// <summary>
    /// Builds a SELECT for one table, filtered to the race. gare is filtered by its own id.
    /// chip_secondari and the extra-field values are joined to iscrizioni, because they are matched
    /// through the registration id. Every other table is filtered by its id_gara column. Each
    /// Dapper row is copied into a plain dictionary of column name to value, so it serializes as a
    /// JSON object.
    /// </summary>
    private List<Dictionary<string, object>> OttieniDatiTabella(NpgsqlConnection conn, string tableName, int idGara)
    {
        string query;
        object parameters;

        if (tableName == "gare")
        {
            // Usa l'ID specifico della gara per la tabella "gare"
            query = $"SELECT * FROM {tableName} WHERE id = @IdGara";
            parameters = new { IdGara = idGara };
        }
        else if (tableName == "chip_secondari")
        {
            query = $@"SELECT t.* FROM {tableName} t INNER JOIN iscrizioni i ON t.id_iscritto = i.id WHERE i.id_gara = @IdGara";
            parameters = new { IdGara = idGara };
        }
        else if (tableName == "iscrizioni_gara_campi_extra_valori")
        {
            query = $@"SELECT t.* FROM {tableName} t INNER JOIN iscrizioni i ON t.id_iscrizione = i.id WHERE i.id_gara = @IdGara";
            parameters = new { IdGara = idGara };
        }
        else
        {
            // Filtra per id_gara per le altre tabelle
            query = $"SELECT * FROM {tableName} WHERE id_gara = @IdGara";
            parameters = new { IdGara = idGara };
        }

        var result = conn.Query(query, parameters) as IEnumerable<dynamic>;

        return result.Select(r => new Dictionary<string, object>(r as IDictionary<string, object>)).ToList();
    }

    /// <summary>
    /// Inserts each row without its original primary key and reads back the key the database assigns;
    /// the mapping for this table replaces any earlier one.
    /// </summary>
    private void InserisciDatiTabella(NpgsqlConnection conn, string tableName, List<Dictionary<string, object>> dati)
    {
        var newIdMapping = new Dictionary<int, int>();
        // Columns come from the live schema, so backup fields the table no longer has are dropped,
        // and columns missing from the backup get their database defaults.
        List<string> tableColumns = GetTableColumns(conn, tableName);

        foreach (var record in dati)
        {
            // Must run before the fields are read, because it rewrites the record's foreign keys
            // in place to the ids created earlier in this import.
            AggiornaForeignKeys(tableName, record);

            // Filtra i campi del backup per includere solo quelli presenti nella tabella
            var validFields = record.Keys.Where(k => tableColumns.Contains(k) && k != _tablePrimaryKeys[tableName]).ToList();

            // Genera i campi e i valori per l'INSERT dinamicamente
            string columns = string.Join(", ", validFields);
            // Parameter names reuse the column names, matching the DynamicParameters added below.
            string values = string.Join(", ", validFields.Select(k => "@" + k));

            // Prepara la query
            string query = $"INSERT INTO {tableName} ({columns}) VALUES ({values}) RETURNING {_tablePrimaryKeys[tableName]}";

            // Aggiungi i parametri
            var parameters = new DynamicParameters();
            foreach (var key in validFields)
            {
                parameters.Add(key, record[key]);
            }

            // Esegui la query e ottieni il nuovo ID
            int nuovoId = conn.ExecuteScalar<int>(query, parameters);

            // Mappa il vecchio ID con il nuovo ID
            int vecchioId = Convert.ToInt32(record[_tablePrimaryKeys[tableName]]);
            newIdMapping[vecchioId] = nuovoId;
        }

        // Aggiorna il mapping degli ID
        _idMappings[tableName] = newIdMapping;
    }

    /// <summary>
    /// Reads the column names for tableName from information_schema; the filter is on table name
    /// only, with no schema condition.
    /// </summary>
    private List<string> GetTableColumns(NpgsqlConnection conn, string tableName)
    {
        string queryColonne = @"
                SELECT column_name 
                FROM information_schema.columns 
                WHERE table_name = @tableName";

        var tableColumns = conn.Query<string>(queryColonne, new { tableName }).ToList();

        return tableColumns;
    }
    /// <summary>
    /// Rewrites the record's foreign keys from old to new ids, using the maps built for tables
    /// already inserted. An id missing from a map throws KeyNotFoundException, which rolls back the
    /// whole import. id_gara is remapped for every table except gare itself.
    /// </summary>
    private void AggiornaForeignKeys(string tableName, Dictionary<string, object> record)
    {

        // Tutte le tabelle devono avere il riferimento a gara
        if (tableName != "gare")
        {
            if (record.ContainsKey("id_gara"))
            {
                record["id_gara"] = _idMappings["gare"][Convert.ToInt32(record["id_gara"])];
            }
        }

        //Aggiorna Foreign Key in base alla tabella
        if (tableName == "iscrizioni" && record.ContainsKey("id_percorso"))
        {
            record["id_percorso"] = _idMappings["percorsi"][Convert.ToInt32(record["id_percorso"])];
        }

        if (tableName == "chip_secondari" && record.ContainsKey("id_iscritto"))
        {
            record["id_iscritto"] = _idMappings["iscrizioni"][Convert.ToInt32(record["id_iscritto"])];
        }

        if (tableName == "iscrizioni_gara_campi_extra_valori" && record.ContainsKey("id_iscrizione"))
        {
            record["id_iscrizione"] = _idMappings["iscrizioni"][Convert.ToInt32(record["id_iscrizione"])];
        }

        if (tableName == "iscrizioni_gara_campi_extra_valori" && record.ContainsKey("id_campo_extra"))
        {
            record["id_campo_extra"] = _idMappings["iscrizioni_gara_campi_extra_definizioni"][Convert.ToInt32(record["id_campo_extra"])];
        }
    }

    /// <summary>
    /// Compares the two column lists in both directions with set difference and writes each
    /// non-empty result to the console. Except also collapses duplicate names.
    /// </summary>
    private void LogSchemaDifferences(List<string> backupColumns, List<string> tableColumns, string tableName)
    {
        // Trova i campi presenti nel database ma non nel backup
        var campiMancantiInBackup = tableColumns.Except(backupColumns);

        // Trova i campi presenti nel backup ma non nel database
        var campiMancantiInDatabase = backupColumns.Except(tableColumns);

        if (campiMancantiInBackup.Any())
        {
            Console.WriteLine($"Campi presenti nel database ma non nel backup per la tabella {tableName}: {string.Join(", ", campiMancantiInBackup)}");
        }

        if (campiMancantiInDatabase.Any())
        {
            Console.WriteLine($"Campi presenti nel backup ma non nel database per la tabella {tableName}: {string.Join(", ", campiMancantiInDatabase)}");
        }
    }

}
