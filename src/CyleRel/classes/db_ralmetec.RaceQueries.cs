using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using Npgsql;

namespace CyleRel.classes
{
    public partial class db_ralmetec
    {
        #region PERCORSI
        /// <summary>
        /// Loads courses into a bindable list, for one race when id_gara is given or for every race
        /// when it is null. Any error is only written to the console, so the caller gets an empty
        /// or partly filled list instead of an exception.
        /// </summary>
        public static async Task<BindingList<percorsi>> SelectDatasetPercorsi(int? id_gara = null)
        {
            // Created before the try so that a failure still returns a usable, possibly empty,
            // list.
            BindingList<percorsi> percorsi_gara = new BindingList<percorsi>();

            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    // Costruisci la query per selezionare tutti i record dalla tabella
                    string SelectQuery = "SELECT * FROM public.percorsi";

                    // Se viene passato un parametro id_gara, aggiungi il filtro per id_gara
                    if (id_gara != null)
                    {
                        // The race id is sent as a parameter, never inserted into the SQL text.
                        SelectQuery += " WHERE id_gara = @id";
                    }

                    // Crea il comando
                    NpgsqlCommand command = new NpgsqlCommand(SelectQuery, connection);

                    if (id_gara != null)
                    {
                        command.Parameters.AddWithValue("id", id_gara);
                    }

                    // Esegui la query in modo asincrono e riempia il DataTable
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();
                        // Fill is synchronous, so it runs on a worker thread to keep the calling
                        // thread (the UI in a Forms app) responsive.
                        await Task.Run(() => adapter.Fill(dataTable));

                        // Popola la BindingList<percorsi> con i dati restituiti dal DataTable
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // Columns are read by position 0 to 16, so this mapping relies on the
                            // column order of public.percorsi from SELECT *. Adding or reordering
                            // columns in the table shifts every field after the change. NULL
                            // becomes 0, false, "" or DateTime.MinValue.
                            percorsi p = new percorsi()
                            {
                                id = row[0] != DBNull.Value ? (int)row[0] : 0,
                                id_gara = row[1] != DBNull.Value ? (int)row[1] : 0,
                                nome = row[2]?.ToString() ?? "",
                                descrizione = row[3]?.ToString() ?? "",
                                lunghezza = row[4] != DBNull.Value ? (int)row[4] : 0,
                                num_giri = row[5] != DBNull.Value ? (int)row[5] : 0,
                                gun_start = row[6] != DBNull.Value ? Convert.ToDateTime(row[6]) : DateTime.MinValue,
                                id_percorso_live = row[7] != DBNull.Value ? (int)row[7] : 0,
                                misura_velocita = row[8] != DBNull.Value ? (int)row[8] : 0,
                                bandiera_scacchi = row[9] != DBNull.Value ? (bool)row[9] : false,
                                durata_massima = row[10] != DBNull.Value ? (int)row[10] : 0,
                                tipo_percorso = row[11] != DBNull.Value ? (int)row[11] : 0,
                                en_associa_per_intermedio = row[12] != DBNull.Value ? (bool)row[12] : false,
                                n_intermedi_associazione = row[13] != DBNull.Value ? (int)row[13] : 0,
                                en_associa_per_pettorale = row[14] != DBNull.Value ? (bool)row[14] : false,
                                da_pettorale = row[15] != DBNull.Value ? (int)row[15] : 0,
                                a_pettorale = row[16] != DBNull.Value ? (int)row[16] : 0
                            };
                            // Rows are added in the order PostgreSQL returns them, since the query
                            // has no ORDER BY.
                            percorsi_gara.Add(p);
                        }

                        // Chiudi la connessione al database in modo asincrono
                        await connection.CloseAsync();
                    }
                }
            }
            catch (NpgsqlException ex)
            {
                // Gestisci l'errore specifico di Npgsql se si verifica
                Console.WriteLine("Errore Npgsql: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                // Gestisci l'errore di operazione non valida se si verifica
                Console.WriteLine("Errore InvalidOperationException: " + ex.Message);
            }
            catch (Exception ex)
            {
                // Gestisci qualsiasi altro errore non specifico
                Console.WriteLine("Errore generico: " + ex.Message);
            }

            return percorsi_gara;
        }
        #endregion

        #region GARE
        /// <summary>
        /// Loads races, one race when id_gara is given or all of them when it is null. It follows
        /// the same error rule as the course loader: failures are written to the console and the
        /// list is returned as it stands.
        /// </summary>
        public static async Task<BindingList<gare>> SelectDatasetGare(int? id_gara = null)
        {
            BindingList<gare> lista_gare = new BindingList<gare>();

            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    // Costruisci la query per selezionare tutti i record dalla tabella
                    string SelectQuery = "SELECT * FROM public.gare";

                    // Se viene passato un parametro id_gara, aggiungi il filtro per id_gara
                    if (id_gara != null)
                    {
                        SelectQuery += " WHERE id_gara = @id";
                    }

                    // Crea il comando
                    NpgsqlCommand command = new NpgsqlCommand(SelectQuery, connection);

                    if (id_gara != null)
                    {
                        command.Parameters.AddWithValue("id", id_gara);
                    }

                    // Esegui la query in modo asincrono e riempia il DataTable
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();
                        // Runs the synchronous Fill off the calling thread.
                        await Task.Run(() => adapter.Fill(dataTable));

                        // Popola la BindingList<gare> con i dati restituiti dal DataTable
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // This mapping is also by column position, so it depends on the column
                            // order of public.gare.
                            gare p = new gare()
                            {
                                id = row[0] != DBNull.Value ? (int)row[0] : 0,
                                nome_gara = row[1]?.ToString() ?? "",
                                data_gara = row[2] != DBNull.Value ? Convert.ToDateTime(row[2]) : DateTime.Now,
                                luogo = row[3]?.ToString() ?? "",
                                disciplina = row[4]?.ToString() ?? "",
                                descrizione = row[5]?.ToString() ?? "",
                                id_gara_live = row[6] != DBNull.Value ? (int)row[6] : 0,
                                organizzazione = row[7]?.ToString() ?? "",
                                live_link_edit = row[8]?.ToString() ?? "",
                                live_link_public = row[9]?.ToString() ?? "",
                                live_link_risultati = row[10]?.ToString() ?? ""
                            };
                            // Rows keep the database order, since no ORDER BY is applied.
                            lista_gare.Add(p);
                        }

                        // Chiudi la connessione al database in modo asincrono
                        await connection.CloseAsync();
                    }
                }
            }
            catch (NpgsqlException ex)
            {
                // Gestisci l'errore specifico di Npgsql se si verifica
                Console.WriteLine("Errore Npgsql: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                // Gestisci l'errore di operazione non valida se si verifica
                Console.WriteLine("Errore InvalidOperationException: " + ex.Message);
            }
            catch (Exception ex)
            {
                // Gestisci qualsiasi altro errore non specifico
                Console.WriteLine("Errore generico: " + ex.Message);
            }

            return lista_gare;
        }
        #endregion

        /// <summary>
        /// Deletes every row of table_name whose field_id equals id_where and returns the number of
        /// rows removed. It returns 0 when nothing matched or when the delete failed. Failures are
        /// logged, not thrown.
        /// </summary>
        public static async Task<int> DeleteRecords(string table_name, string field_id, int id_where)
        {
            int res = 0;

            try
            {
                // The table and column names are put into the SQL text as written, so they must be
                // valid identifiers. Only the id value is passed as a parameter.
                string commandText = $"DELETE FROM {table_name} " + Environment.NewLine +
                                                $" WHERE {field_id} = @id";

                var conn = new NpgsqlConnection(globals.StringaConnessione);
                await conn.OpenAsync();

                // The command is disposed on exit, but the connection is only closed on the
                // success path.
                using var cmd = new NpgsqlCommand(commandText, conn);
                cmd.Parameters.AddWithValue("id", id_where);
                res = await cmd.ExecuteNonQueryAsync();

                await conn.CloseAsync();

            }
            catch (Exception e)
            {
                // The error is swallowed, so callers such as ResetGara carry on with their later
                // steps even when this delete failed.
                globals.log.Error("DeleteRecords: " + e.Message);
            }

            // If the delete failed, this is still 0.
            return res;
        }

        // Eliminazione dati di una gara
        public static async Task ResetGara(int id_gara)
        {
            //resetta rilevazioni e rilevazioni intermedie
            await DeleteRecords("public.rilevazioni", "id_gara", id_gara);
            // Intermediate timings are removed along with the final timings. Otherwise a reset
            // race would keep split times with no matching finish.
            await DeleteRecords("public.rilevazioni_intermedi", "id_gara", id_gara);

            //resetta gli iscritti
            Dictionary<string, object> update_val_iscrizioni = new Dictionary<string, object>();
            // An empty string is the cleared state for this column.
            update_val_iscrizioni["stato_gara"] = ""; //(ATTREZZATURA_AGGIUNTIVA in bici)
            update_val_iscrizioni["spunta"] = false; // Valore per spunta
            // DateTime.MinValue stands for "not set". It matches the default the readers in this
            // class give to a NULL date.
            update_val_iscrizioni["ora_spunta"] = DateTime.MinValue; // Valore per ora_spunta
            update_val_iscrizioni["media"] = ""; // Valore per media
            update_val_iscrizioni["tempo_totale"] = ""; // Valore per tempo_totale
            update_val_iscrizioni["tempo_real_time"] = ""; // Valore per tempo_real_time
            update_val_iscrizioni["distacco"] = ""; // Valore per distacco
            // The counters and positions go back to 0, which is the same value the readers produce
            // for NULL.
            update_val_iscrizioni["n_giri"] = 0; // Valore per n_giri
            update_val_iscrizioni["real_time_start"] = DateTime.MinValue; // Valore per real_time_start
            update_val_iscrizioni["gun_start"] = DateTime.MinValue; // Valore per gun_start
            update_val_iscrizioni["posizione"] = 0; // Valore per posizione
            update_val_iscrizioni["posizione_categoria"] = 0; // Valore per posizione_categoria
            update_val_iscrizioni["posizione_sesso"] = 0; // Valore per posizione_sesso
            update_val_iscrizioni["punti"] = 0; // Valore per punti
            // The update matches on id_gara, so every entry of the race is reset in one statement.
            await UpdateRecordsResetGara("public.iscrizioni", id_gara, update_val_iscrizioni);

            //resetta percorsi
            Dictionary<string, object> update_val_percorsi = new Dictionary<string, object>();
            // A course with gun_start at DateTime.MinValue reads back the same as one whose start
            // was never set.
            update_val_percorsi["gun_start"] = DateTime.MinValue;
            await UpdateRecordsResetGara("public.percorsi", id_gara, update_val_percorsi);

            // OnDate
            Dictionary<string, object> update_val_ondate = new Dictionary<string, object>();
            // Start waves lose their start time and are marked as not started, so they can be
            // started again.
            update_val_ondate["start_time_ondate"] = DateTime.MinValue;
            update_val_ondate["partita"] = false;
            // The steps run one after another without a shared transaction. A failure midway
            // leaves the race partly reset. The delete and update helpers log and continue, but
            // DeleteLogGara throws.
            await UpdateRecordsResetGara("public.ondate", id_gara, update_val_ondate);

            // Log Iscrizioni
            await DeleteLogGara(id_gara);
        }

        /// <summary>
        /// Removes the entry log rows of one race. Unlike DeleteRecords, this method catches
        /// nothing, so a database error reaches the caller.
        /// </summary>
        public static async Task DeleteLogGara(int ID_GARA)
        {
            using NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione);
            await conn.OpenAsync();

            // The table name has no schema prefix, so it is resolved through the connection's
            // search path.
            using (NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM tabella_log_iscrizioni WHERE id_gara = @id_gara", conn))
            {
                cmd.Parameters.AddWithValue("id_gara", ID_GARA);
                await cmd.ExecuteNonQueryAsync();
            }

            await conn.CloseAsync();
        }

        /// <summary>
        /// Despite its name, recordId is a race id: every row of tableName with that id_gara
        /// receives the given values. A null or empty dictionary returns before any connection is
        /// opened.
        /// </summary>
        public static async Task UpdateRecordsResetGara(string tableName, int recordId, Dictionary<string, object> columnValues)
        {
            if (columnValues == null || columnValues.Count == 0)
            {
                // Nessun valore da modificare, esci senza eseguire alcuna query di aggiornamento
                return;
            }

            // The table name and the dictionary keys become SQL text. The keys must therefore be
            // valid column names of tableName.
            string updateQuery = $"UPDATE {tableName} SET ";

            using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                try
                {
                    await connection.OpenAsync();

                    using (NpgsqlCommand command = new NpgsqlCommand(null, connection))
                    {
                        foreach (var kvp in columnValues)
                        {
                            string columnName = kvp.Key;
                            object columnValue = kvp.Value;
                            // The parameter is named after its column, so a key called recordId
                            // would clash with the WHERE parameter added below.
                            string paramName = "@" + columnName;

                            // DBNull.Value is written as a literal NULL with no parameter. A C#
                            // null value is passed as a parameter instead.
                            if (columnValue == DBNull.Value)
                            {
                                updateQuery += $"{columnName} = NULL, ";
                            }
                            else
                            {
                                // Example: for keys gun_start and partita, the query is built as
                                // "UPDATE t SET gun_start = @gun_start, partita = @partita".
                                command.Parameters.AddWithValue(paramName, columnValue);
                                updateQuery += $"{columnName} = {paramName}, ";
                            }
                        }

                        // Rimuove l'ultima virgola e lo spazio
                        updateQuery = updateQuery.TrimEnd(',', ' ');

                        // The WHERE clause is added only after the trailing ", " is trimmed, so
                        // there is never a comma before WHERE.
                        updateQuery += " WHERE id_gara = @recordId";

                        command.CommandText = updateQuery;
                        command.Parameters.AddWithValue("recordId", recordId);

                        await command.ExecuteNonQueryAsync();
                    }

                    await connection.CloseAsync();
                }
                catch (Exception e)
                {
                    // The error is logged and not rethrown, so the caller cannot tell whether the
                    // update happened.
                    globals.log.Error("UpdateRecordsResetGara: " + e.Message);
                }
            }
        }

        #region PUNTI RILEVAZIONE INTERMEDIA

        /// <summary>
        /// Loads intermediate timing points, for one race or for all races. Errors are written to
        /// the console and the list built so far is returned.
        /// </summary>
        public static async Task<BindingList<punti_rilevazione_intermedi>> SelectDatasetIntermedi(int? id_gara = null)
        {
            BindingList<punti_rilevazione_intermedi> intermedi = new BindingList<punti_rilevazione_intermedi>();

            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    // Costruisci la query per selezionare tutti i record dalla tabella
                    string SelectQuery = "SELECT * FROM public.punti_rilevazione_intermedi";

                    // Se viene passato un parametro id_gara, aggiungi il filtro per id_gara
                    if (id_gara != null)
                    {
                        // ORDER BY is part of the filtered branch only. With a race id the points
                        // come in ascending id order; without one, their order is whatever the
                        // database returns.
                        SelectQuery += " WHERE id_gara = @id ORDER BY id ASC";
                    }

                    // Crea il comando
                    NpgsqlCommand command = new NpgsqlCommand(SelectQuery, connection);

                    if (id_gara != null)
                    {
                        command.Parameters.AddWithValue("id", id_gara);
                    }

                    // Esegui la query in modo asincrono e riempia il DataTable
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();
                        // Runs the synchronous Fill off the calling thread.
                        await Task.Run(() => adapter.Fill(dataTable));


                        // Popola la BindingList<punti_rilevazione_intermedi> con i dati restituiti dal DataTable
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // This mapping is by column position, so it depends on the column
                            // order of public.punti_rilevazione_intermedi.
                            punti_rilevazione_intermedi p = new punti_rilevazione_intermedi()
                            {
                                id = row[0] != DBNull.Value ? (int)row[0] : 0,
                                id_gara = row[1] != DBNull.Value ? (int)row[1] : 0,
                                id_percorso = row[2] != DBNull.Value ? (int)row[2] : 0,
                                descrizione = row[3]?.ToString() ?? "",
                                lunghezza_percorso = row[4] != DBNull.Value ? (int)row[4] : 0,
                                misura_velocita = row[5] != DBNull.Value ? (int)row[5] : 0
                            };
                            // The list keeps the query order, which is by id when a race was
                            // given.
                            intermedi.Add(p);
                        }

                        // Chiudi la connessione al database in modo asincrono
                        await connection.CloseAsync();
                    }
                }
            }
            catch (NpgsqlException ex)
            {
                // Gestisci l'errore specifico di Npgsql se si verifica
                Console.WriteLine("Errore Npgsql: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                // Gestisci l'errore di operazione non valida se si verifica
                Console.WriteLine("Errore InvalidOperationException: " + ex.Message);
            }
            catch (Exception ex)
            {
                // Gestisci qualsiasi altro errore non specifico
                Console.WriteLine("Errore generico: " + ex.Message);
            }

            return intermedi;
        }

        #endregion


        /// <summary>
        /// Inserts every row of dataTable into tableName, using the DataTable column names as the
        /// table's column names, all inside one transaction. fieldsnameIgnore lists columns whose
        /// values act as a duplicate check: a row is skipped when a match for those values already
        /// exists. The return value counts the rows inserted.
        /// </summary>
        public static async Task<int> BulkInsertData(string tableName, DataTable dataTable, List<string>? fieldsnameIgnore = null)
        {
            int insertedRecords = 0;

            using var connection = new NpgsqlConnection(globals.StringaConnessione);
            await connection.OpenAsync();

            // One transaction covers all rows, so a failure on any row rolls back the whole batch.
            using (var transaction = connection.BeginTransaction())
            {
                try
                {
                    using (var command = new NpgsqlCommand())
                    {
                        command.Connection = connection;
                        command.Transaction = transaction;
                        command.CommandType = CommandType.Text;

                        // Genera dinamicamente le parti della query
                        List<string> columnNames = new List<string>();
                        List<string> valuePlaceholders = new List<string>();

                        // Every DataTable column is inserted, so the DataTable must not carry
                        // columns the table lacks.
                        foreach (DataColumn column in dataTable.Columns)
                        {
                            columnNames.Add(column.ColumnName);
                            valuePlaceholders.Add("@" + column.ColumnName);
                        }

                        string insertQuery = $"INSERT INTO {tableName} ({string.Join(", ", columnNames)}) " +
                                              $"VALUES ({string.Join(", ", valuePlaceholders)})";

                        command.CommandText = insertQuery;

                        foreach (DataRow row in dataTable.Rows)
                        {
                            // With no ignore list, every row is inserted without a duplicate
                            // check.
                            if (fieldsnameIgnore != null && fieldsnameIgnore.Count > 0)
                            {
                                Dictionary<string, object> DicIgnore = new Dictionary<string, object>();
                                foreach (string fieldnameIgnore in fieldsnameIgnore)
                                {
                                    // The values are turned into strings before the check. A
                                    // DBNull becomes "".
                                    string fieldValue = row[fieldnameIgnore].ToString() ?? "";
                                    DicIgnore[fieldnameIgnore] = fieldValue;
                                }

                                // The check runs on the same connection while the transaction is
                                // open, so it also sees rows inserted earlier in this batch.
                                // Duplicates within dataTable are skipped as well.
                                if (await IsFieldPresent(connection, tableName, DicIgnore))
                                {
                                    continue;
                                }
                            }

                            // Aggiungi i parametri per ciascuna colonna del record corrente
                            command.Parameters.Clear();
                            foreach (DataColumn column in dataTable.Columns)
                            {
                                command.Parameters.AddWithValue("@" + column.ColumnName, row[column]);
                            }

                            // Normally adds 1 per inserted row.
                            int rowsAffected = await command.ExecuteNonQueryAsync();
                            insertedRecords += rowsAffected;
                        }
                    }

                    await transaction.CommitAsync();
                    await connection.CloseAsync();
                }
                catch (Exception ex)
                {
                    // The exception is not rethrown. After a rollback no row is kept, so the method
                    // returns 0.
                    await transaction.RollbackAsync();
                    insertedRecords = 0;
                    Console.WriteLine("Errore durante l'inserimento dei dati: " + ex.Message);
                }
            }

            return insertedRecords;
        }

        /// <summary>
        /// For each row: if a row with the same key values exists, it is updated; otherwise the row
        /// is inserted. This runs without a transaction, so rows processed before an error stay
        /// written. Errors are logged and rethrown wrapped in a new exception.
        /// </summary>
        public static async Task<(int insertedCount, int updatedCount)> InsertOrUpdateToPostgreSQLTableAsync(DataTable data, string tableName, List<string> primaryKeyColumns)
        {
            int insertedCount = 0;
            int updatedCount = 0;


            using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                try
                {

                    // Open the connection asynchronously
                    await connection.OpenAsync();

                    // Each row costs one COUNT query plus one UPDATE or INSERT, all on one open
                    // connection.
                    foreach (DataRow row in data.Rows)
                    {
                        // Check if the record already exists in the table
                        bool recordExists = await RecordExistsInTableAsync(connection, tableName, primaryKeyColumns, row);

                        if (recordExists)
                        {
                            // Record exists, perform an update operation
                            using (NpgsqlCommand updateCommand = new NpgsqlCommand())
                            {
                                updateCommand.Connection = connection;
                                updateCommand.CommandText = $"UPDATE {tableName} SET ";

                                // Generate the update statement based on the non-primary key columns
                                foreach (DataColumn column in data.Columns)
                                {
                                    string columnName = column.ColumnName;
                                    // Key columns are left out of SET and used only in the WHERE
                                    // clause.
                                    if (!primaryKeyColumns.Contains(columnName))
                                    {
                                        updateCommand.CommandText += $"{columnName} = @{columnName}, ";
                                        // The DataTable column names must match the table's column
                                        // names, because they are used both as SQL identifiers and
                                        // as parameter names.
                                        updateCommand.Parameters.AddWithValue($"@{columnName}", row[column]);
                                    }
                                }

                                // Remove the last comma and space
                                updateCommand.CommandText = updateCommand.CommandText.TrimEnd(',', ' ');

                                // Generate the where clause based on the primary key columns
                                string whereClause = "";
                                foreach (string primaryKeyColumn in primaryKeyColumns)
                                {
                                    whereClause += $"{primaryKeyColumn} = @{primaryKeyColumn} AND ";
                                    // The parameter names match those in SET, but key columns were
                                    // excluded there, so no name is added twice.
                                    updateCommand.Parameters.AddWithValue($"@{primaryKeyColumn}", row[primaryKeyColumn]);
                                }
                                whereClause = whereClause.TrimEnd("AND ".ToCharArray());

                                updateCommand.CommandText += $" WHERE {whereClause}";

                                // Counts affected rows. With a key that matches more than one row,
                                // this can grow by more than 1 for a single DataRow.
                                updatedCount += await updateCommand.ExecuteNonQueryAsync();
                            }
                        }
                        else
                        {
                            // Record does not exist, perform an insert operation
                            using (NpgsqlCommand insertCommand = new NpgsqlCommand())
                            {
                                // Only rows that failed the existence check reach this branch.
                                // Every column, including the keys, is inserted.
                                insertCommand.Connection = connection;
                                insertCommand.CommandText = $"INSERT INTO {tableName} (";

                                // Generate the columns and placeholders for the insert statement
                                foreach (DataColumn column in data.Columns)
                                {
                                    insertCommand.CommandText += $"{column.ColumnName}, ";
                                }
                                insertCommand.CommandText = insertCommand.CommandText.TrimEnd(',', ' ');
                                insertCommand.CommandText += ") VALUES (";

                                foreach (DataColumn column in data.Columns)
                                {
                                    insertCommand.CommandText += $"@{column.ColumnName}, ";
                                    insertCommand.Parameters.AddWithValue($"@{column.ColumnName}", row[column]);
                                }
                                insertCommand.CommandText = insertCommand.CommandText.TrimEnd(',', ' ');
                                insertCommand.CommandText += ")";

                                insertedCount += await insertCommand.ExecuteNonQueryAsync();
                            }
                        }
                    }

                    // Close the connection asynchronously
                    await connection.CloseAsync();

                    // The two totals count affected rows, not DataRows.
                    return (insertedCount, updatedCount);
                }
                catch (Exception ex)
                {
                    // Handle any exceptions as needed
                    globals.log.Error("InsertOrUpdateToPostgreSQLTableAsync: " + ex.Message);
                    // The original exception is kept as the inner exception.
                    throw new Exception("Errore durante l'operazione di inserimento/aggiornamento.", ex);
                }
            }
        }

        /// <summary>
        /// Reports whether tableName has at least one row whose key columns all equal the values in
        /// row. It uses the caller's open connection and neither opens nor closes it.
        /// </summary>
        public static async Task<bool> RecordExistsInTableAsync(NpgsqlConnection connection, string tableName, List<string> primaryKeyColumns, DataRow row)
        {
            using (NpgsqlCommand command = new NpgsqlCommand())
            {
                command.Connection = connection;

                // Generate the where clause based on the primary key columns
                string whereClause = "";
                // Conditions are combined with AND. For keys id_gara and pettorale the clause is
                // "id_gara = @id_gara AND pettorale = @pettorale".
                foreach (string primaryKeyColumn in primaryKeyColumns)
                {
                    whereClause += $"{primaryKeyColumn} = @{primaryKeyColumn} AND ";
                    // Each key column must exist in the DataRow; otherwise the indexer throws.
                    command.Parameters.AddWithValue($"@{primaryKeyColumn}", row[primaryKeyColumn]);
                }
                whereClause = whereClause.TrimEnd("AND ".ToCharArray());

                // Generate the select statement
                command.CommandText = $"SELECT COUNT(*) FROM {tableName} WHERE {whereClause}";

                // Execute the select statement
                int count = Convert.ToInt32(await command.ExecuteScalarAsync());

                // COUNT(*) is used, so duplicate matches still give true.
                return (count > 0);
            }
        }


        /// <summary>
        /// Loads the rows of tableName where filterFieldName equals filterValue and maps each
        /// column onto the T property of the same name. Columns with no matching property are
        /// ignored. The column value is set as is, so a property type that does not match the
        /// database type causes SetValue to throw. Errors are not caught.
        /// </summary>
        public static async Task<BindingList<T>> SelectRecordsAsync<T>(string tableName, string filterFieldName, object filterValue, bool OrderBy = false, string fieldSort = "", string sortType = "ASC") where T : new()
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                // Open the connection asynchronously
                await connection.OpenAsync();

                // Construct the select statement with a filter based on the specified field and value
                string selectQuery = $"SELECT * FROM {tableName} WHERE {filterFieldName} = @FilterValue";

                if(OrderBy)
                {
                    // Any sortType other than DESC, in any letter case, falls back to ASC. Only
                    // the direction is limited to these two values; fieldSort goes into the SQL
                    // text as written.
                    string sortDirection = string.Equals(sortType, "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
                    selectQuery = selectQuery + $" ORDER BY {fieldSort} {sortDirection}";
                }

                // Execute the select statement
                using (NpgsqlCommand command = new NpgsqlCommand(selectQuery, connection))
                {
                    // Add the filter value as a parameter to the command
                    command.Parameters.AddWithValue("FilterValue", filterValue);

                    // The reader stays open while the loop awaits child queries. Those queries use
                    // their own connections, because a single connection cannot run a second
                    // command while a reader is open.
                    using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                    {
                        // Create a BindingList to store the query results
                        BindingList<T> records = new BindingList<T>();

                        // Read the records from the result set
                        while (await reader.ReadAsync())
                        {
                            // Create a new instance of the specified class
                            T record = new T();

                            // Get the column names and their corresponding values
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // Property lookup uses the column name exactly as returned, so
                                // property names must match the database column names, including
                                // letter case.
                                string columnName = reader.GetName(i);
                                object columnValue = reader.GetValue(i);

                                // Handle DBNull values
                                if (columnValue != DBNull.Value)
                                {
                                    // Set the property value of the record based on the column name and value
                                    typeof(T).GetProperty(columnName)?.SetValue(record, columnValue);
                                }
                                else
                                {
                                    // Handle DBNull values (e.g., NULL values in the database)
                                    typeof(T).GetProperty(columnName)?.SetValue(record, null);
                                }
                            }

                            // Controlla se il record è un'istanza della classe 'iscrizioni'
                            if (record is iscrizioni iscrizione)
                            {
                                // Recupera le categorie secondarie per l'iscrizione corrente
                                BindingList<categorie_secondarie_iscrizioni> categorieSecondarieList = await SelectRecordsAsync<categorie_secondarie_iscrizioni>("categorie_secondarie_iscrizioni", "id_iscrizione", iscrizione.id);

                                // Associa le categorie secondarie trovate all'iscrizione
                                iscrizione.CategorieSecondarie = new ObservableCollection<categorie_secondarie_iscrizioni>(categorieSecondarieList);
                            }

                            // Each championship loads its races with a further query, so loading n
                            // championships runs n + 1 queries.
                            if (record is campionati campionato)
                            {
                                // Recupera le gare associate al campionato dalla tabella gare_campionati
                                List<gare_campionati> gareAssociateList = await GetGareCampionatiByIdCampionato(campionato.id);

                                // Associa le gare trovate al campionato
                                campionato._gare_campionati = new ObservableCollection<gare_campionati>(gareAssociateList);
                            }

                            // Add the record to the BindingList
                            records.Add(record);
                        }

                        // Close the connection asynchronously
                        await connection.CloseAsync();

                        // Returned with the records in query order.
                        return records;
                    }
                }
            }
        }

        /// <summary>
        /// Same as SelectRecordsAsync, but returns a plain List instead of a BindingList. The
        /// mapping and child-loading rules must be kept the same in both methods.
        /// </summary>
        public static async Task<List<T>> SelectRecordsAsyncList<T>(string tableName, string filterFieldName, object filterValue, bool OrderBy = false, string fieldSort = "", string sortType = "ASC") where T : new()
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                // Open the connection asynchronously
                await connection.OpenAsync();

                // Construct the select statement with a filter based on the specified field and value
                string selectQuery = $"SELECT * FROM {tableName} WHERE {filterFieldName} = @FilterValue";

                if (OrderBy)
                {
                    // Any sortType other than DESC, in any letter case, falls back to ASC.
                    string sortDirection = string.Equals(sortType, "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
                    selectQuery = selectQuery + $" ORDER BY {fieldSort} {sortDirection}";
                }

                // Execute the select statement
                using (NpgsqlCommand command = new NpgsqlCommand(selectQuery, connection))
                {
                    // Add the filter value as a parameter to the command
                    command.Parameters.AddWithValue("FilterValue", filterValue);

                    // The reader stays open while the child queries run on their own connections.
                    using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                    {
                        // Create a List to store the query results
                        List<T> records = new List<T>();

                        // Read the records from the result set
                        while (await reader.ReadAsync())
                        {
                            // Create a new instance of the specified class
                            T record = new T();

                            // Get the column names and their corresponding values
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // Property names must match the column names exactly.
                                string columnName = reader.GetName(i);
                                object columnValue = reader.GetValue(i);

                                // Handle DBNull values
                                if (columnValue != DBNull.Value)
                                {
                                    // Set the property value of the record based on the column name and value
                                    typeof(T).GetProperty(columnName)?.SetValue(record, columnValue);
                                }
                                else
                                {
                                    // Handle DBNull values (e.g., NULL values in the database)
                                    typeof(T).GetProperty(columnName)?.SetValue(record, null);
                                }
                            }

                            // Controlla se il record è un'istanza della classe 'iscrizioni'
                            if (record is iscrizioni iscrizione)
                            {
                                // Recupera le categorie secondarie per l'iscrizione corrente
                                BindingList<categorie_secondarie_iscrizioni> categorieSecondarieList = await SelectRecordsAsync<categorie_secondarie_iscrizioni>("categorie_secondarie_iscrizioni", "id_iscrizione", iscrizione.id);

                                // Associa le categorie secondarie trovate all'iscrizione
                                iscrizione.CategorieSecondarie = new ObservableCollection<categorie_secondarie_iscrizioni>(categorieSecondarieList);
                            }

                            // One extra query per championship.
                            if (record is campionati campionato)
                            {
                                // Recupera le gare associate al campionato dalla tabella gare_campionati
                                List<gare_campionati> gareAssociateList = await GetGareCampionatiByIdCampionato(campionato.id);

                                // Associa le gare trovate al campionato
                                campionato._gare_campionati = new ObservableCollection<gare_campionati>(gareAssociateList);
                            }

                            // Add the record to the List
                            records.Add(record);
                        }

                        // Close the connection asynchronously
                        await connection.CloseAsync();

                        // Returned with the records in query order.
                        return records;
                    }
                }
            }
        }



        /// <summary>
        /// Loads every row of tableName, newest id first, using the same mapping by column name.
        /// The table must have an id column, because the ORDER BY names it.
        /// </summary>
        public static async Task<BindingList<T>> SelectAllRecordsAsync<T>(string tableName) where T : new()
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                // Open the connection asynchronously
                await connection.OpenAsync();

                // Construct the select statement ordered by id descending
                string selectQuery = $"SELECT * FROM {tableName} ORDER BY id DESC";

                // Execute the select statement
                using (NpgsqlCommand command = new NpgsqlCommand(selectQuery, connection))
                {
                    // The reader stays open during the child queries, so those queries must open
                    // their own connections.
                    using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                    {
                        // Create a BindingList to store the query results
                        BindingList<T> records = new BindingList<T>();

                        // Read the records from the result set
                        while (await reader.ReadAsync())
                        {
                            // Create a new instance of the specified class
                            T record = new T();

                            // Get the column names and their corresponding values
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // Property names must match the column names exactly.
                                string columnName = reader.GetName(i);
                                object columnValue = reader.GetValue(i);

                                // Handle DBNull values
                                if (columnValue != DBNull.Value)
                                {
                                    // Set the property value of the record based on the column name and value
                                    typeof(T).GetProperty(columnName)?.SetValue(record, columnValue);
                                }
                                else
                                {
                                    // Handle DBNull values (e.g., NULL values in the database)
                                    typeof(T).GetProperty(columnName)?.SetValue(record, null);
                                }
                            }

                            // Controlla se il record è un'istanza della classe 'iscrizioni'
                            if (record is iscrizioni iscrizione)
                            {
                                // Recupera le categorie secondarie per l'iscrizione corrente
                                BindingList<categorie_secondarie_iscrizioni> categorieSecondarieList = await SelectRecordsAsync<categorie_secondarie_iscrizioni>("categorie_secondarie_iscrizioni", "id_iscrizione", iscrizione.id);

                                // Associa le categorie secondarie trovate all'iscrizione
                                iscrizione.CategorieSecondarie = new ObservableCollection<categorie_secondarie_iscrizioni>(categorieSecondarieList);
                            }

                            // One extra query per championship.
                            if (record is campionati campionato)
                            {
                                // Recupera le gare associate al campionato dalla tabella gare_campionati
                                List<gare_campionati> gareAssociateList = await GetGareCampionatiByIdCampionato(campionato.id);

                                // Associa le gare trovate al campionato
                                campionato._gare_campionati = new ObservableCollection<gare_campionati>(gareAssociateList);
                            }

                            // Add the record to the BindingList
                            records.Add(record);
                        }

                        // Close the connection asynchronously
                        await connection.CloseAsync();

                        // The records come back in descending id order.
                        return records;
                    }
                }
            }
        }

    }
}
