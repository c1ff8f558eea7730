/*
 * Static PostgreSQL helpers for the shared db_ralmetec class, built on Npgsql. Generic readers
 * turn rows into objects by copying each column onto the property with the same name. Other
 * helpers count matching rows, delete rows, reset a sequence, update columns and insert objects
 * column by column. Every method except IsFieldPresent opens and closes its own connection from
 * globals.StringaConnessione. Table, column and sort names are pasted into the SQL text, while
 * values go in as parameters, except in BuildWhereClause. The insert helpers can take
 * BuildWhereClause's NOT EXISTS text so that rows already present are skipped.
 */
using System.ComponentModel;
using Npgsql;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Npgsql.PostgresTypes;
using NpgsqlTypes;
using KellermanSoftware.CompareNetObjects;
using System.Data;
using System.Reflection;
using static CyleRel.classes.db_ralmetec;
using System.Data.Common;
using System.Text;
using QuestPDF.Companion;
using System.Runtime.CompilerServices;
using System.Data.SqlTypes;

namespace CyleRel.classes
{
    public partial class db_ralmetec
    {
        /// <summary>
        /// Reads every row whose filterFieldName equals any of filterValues into a
        /// BindingList&lt;T&gt;. Child collections are loaded for iscrizioni and campionati rows.
        /// Exceptions are not caught here, so they reach the caller.
        /// </summary>
        public static async Task<BindingList<T>> SelectRecordsAsyncListValuesOr<T>(string tableName, string filterFieldName, List<object> filterValues, bool OrderBy = false, string fieldSort = "", string sortType = "ASC") where T : new(){
            
                using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();
                    // Costruisci i parametri della clausola WHERE
                    var parameters = string.Join(" OR ", filterValues.Select((value, index) => $"{filterFieldName} = @FilterValue{index}"));                    // Esegui la query di selezione
                    // Each value gets its own numbered placeholder joined by OR. For example,
                    // field "id" with values [3, 7] gives "SELECT * FROM t WHERE id =
                    // @FilterValue0 OR id = @FilterValue1". The index used here must match the one
                    // used when the parameters are added below.
                    string selectQuery = $"SELECT * FROM {tableName} WHERE {parameters}";
                    if (OrderBy)
                    {
                        // The ORDER BY is added only when OrderBy is true. fieldSort and sortType
                        // go into the text as given, so they must be a valid column name and ASC
                        // or DESC.
                        selectQuery += " ORDER BY " + fieldSort + " " + sortType;
                    }
                    using (var command = new NpgsqlCommand(selectQuery, connection))
                    {

                        for (int i = 0; i < filterValues.Count; i++)
                        {
                            // The name is given without "@" and with the same index i as its
                            // placeholder, so @FilterValue{i} in the query receives
                            // filterValues[i].
                            command.Parameters.AddWithValue($"FilterValue{i}", filterValues[i]);
                        }

                        using (var reader = await command.ExecuteReaderAsync())
                        {
                            BindingList<T> records = new BindingList<T>();

                            while (await reader.ReadAsync())
                            {
                                // The new() constraint on T is what allows an empty object to be
                                // made for each row before its properties are filled.
                                T record = new T();

                                // Mappa i valori delle colonne sui campi del record
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    string columnName = reader.GetName(i);
                                    object? columnValue = reader.GetValue(i);
                                    if (columnValue != DBNull.Value)
                                    {
                                        // GetProperty matches the column name exactly as written,
                                        // and the null-conditional skips columns with no such
                                        // property. The raw provider value is assigned
                                        // unconverted, so the property's type must accept the CLR
                                        // type Npgsql returns for that column.
                                        typeof(T).GetProperty(columnName)?.SetValue(record, columnValue);
                                    }
                                    else
                                    {
                                        // A SQL NULL arrives as DBNull.Value, which a property
                                        // cannot hold, so null is assigned instead.
                                        typeof(T).GetProperty(columnName)?.SetValue(record, null);
                                    }
                                }

                                // iscrizioni rows also get their secondary categories, filtered by
                                // this row's id, through one extra query per row.
                                if (record is iscrizioni iscrizione)
                                {
                                    var categorieSecondarieList = await db_ralmetec.SelectRecordsAsync<categorie_secondarie_iscrizioni>
                                    ("categorie_secondarie_iscrizioni", "id_iscrizione", iscrizione.id);
                                    iscrizione.CategorieSecondarie = new ObservableCollection<categorie_secondarie_iscrizioni>(categorieSecondarieList);
                                }

                                // campionati rows get their linked races from
                                // GetGareCampionatiByIdCampionato. That method opens its own
                                // connection and returns an empty or partial list instead of
                                // throwing.
                                if (record is campionati campionato)
                                {
                                    List<gare_campionati> gareAssociateList = await GetGareCampionatiByIdCampionato(campionato.id);
                                    campionato._gare_campionati = new ObservableCollection<gare_campionati>(gareAssociateList);
                                }

                                records.Add(record);
                            }
                        // The connection is closed explicitly before returning, and the using
                        // block disposes it as well.
                        await connection.CloseAsync();
                        return records;
                        }

                    }
                }
            }

        /// <summary>
        /// Loads the races linked to one championship together with each race's name, date and
        /// optional route name. On any failure the error is logged and the list is returned with
        /// whatever rows were read before it.
        /// </summary>
        public static async Task<List<gare_campionati>> GetGareCampionatiByIdCampionato(int idCampionato)
        {
            List<gare_campionati> gareCampionati = new List<gare_campionati>();

            try
            {
                using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    // The INNER JOIN drops links whose id_gara has no gare row. The LEFT JOIN
                    // keeps links without a route and gives a NULL nome_percorso.
                    string query = @"
                            SELECT 
                                gc.id, 
                                gc.id_campionato, 
                                gc.id_gara, 
                                g.nome_gara, 
                                g.data_gara,
                                p.nome AS nome_percorso
                            FROM gare_campionati gc
                            INNER JOIN gare g ON gc.id_gara = g.id
                            LEFT JOIN percorsi p ON gc.id_percorso_gara = p.id
                            WHERE gc.id_campionato = @IdCampionato";

                    using (var command = new NpgsqlCommand(query, connection))
                    {
                        command.Parameters.AddWithValue("@IdCampionato", idCampionato);

                        using (var reader = await command.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                // Columns are read by position, in the order of the SELECT list (0
                                // to 5), so changing that list means changing these reads too.
                                // Only column 5 is checked for NULL. A NULL name or date makes its
                                // getter throw, which ends up in the catch below.
                                var gareCampionato = new gare_campionati
                                {
                                    id = reader.GetInt32(0),
                                    id_campionato = reader.GetInt32(1),
                                    id_gara = reader.GetInt32(2),
                                    nome_gara = reader.GetString(3),
                                    data_gara = reader.GetDateTime(4),
                                    nome_percorso = reader.IsDBNull(5) ? null : reader.GetString(5)
                                };

                                gareCampionati.Add(gareCampionato);
                            }
                        }
                    }
                }
            }catch(Exception e)
            {
                // Errors are logged and not rethrown. Callers get a list that may be shorter than
                // the table holds, and nothing signals the difference.
                globals.log.Error("GetGareCampionatiByIdCampionato: " + e.Message);
            }

            return gareCampionati;
        }

        /// <summary>
        /// Returns the first row matching filterFieldName = filterValue, mapped the same way as in
        /// SelectRecordsAsyncListValuesOr. When no row matches, default(T) is returned, which is
        /// null for class types. Only iscrizioni get their child collection here; campionati do
        /// not.
        /// </summary>
        public static async Task<T> SelectFirstRecordAsync<T>(string tableName, string filterFieldName, object filterValue, bool OrderBy = false, string fieldSort = "", string sortType = "ASC") where T : new()
        {
            using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                string selectQuery = $"SELECT * FROM {tableName} WHERE {filterFieldName} = @FilterValue";
                
                if (OrderBy) {
                    selectQuery += " ORDER BY " + fieldSort + " " + sortType;
                }

                // LIMIT has to follow ORDER BY in PostgreSQL. When OrderBy is set, the sort
                // decides which single row comes back; without it any matching row may be chosen.
                selectQuery += " LIMIT 1";

                using (var command = new NpgsqlCommand(selectQuery, connection))
                {
                    command.Parameters.AddWithValue("FilterValue", filterValue);

                    using (var reader = await command.ExecuteReaderAsync())
                    {
                        // The record stays default unless a row is read, and that default is what
                        // the caller receives on no match.
                        T? record = default;

                        if (await reader.ReadAsync())
                        {
                            record = new T();

                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string columnName = reader.GetName(i);
                                object? columnValue = reader.GetValue(i);
                                if (columnValue != DBNull.Value)
                                {
                                    typeof(T).GetProperty(columnName)?.SetValue(record, columnValue);
                                }
                                else
                                {
                                    typeof(T).GetProperty(columnName)?.SetValue(record, null);
                                }
                            }

                            if (record is iscrizioni iscrizione)
                            {
                                var categorieSecondarieList = await db_ralmetec.SelectRecordsAsync<categorie_secondarie_iscrizioni>
                                ("categorie_secondarie_iscrizioni", "id_iscrizione", iscrizione.id);
                                iscrizione.CategorieSecondarie = new ObservableCollection<categorie_secondarie_iscrizioni>(categorieSecondarieList);
                            }

                        }

                        await connection.CloseAsync();
                        return record;
                    }
                }
            }
        }

        /// <summary>
        /// Like the other readers, but values are converted to each property's type before
        /// assignment. Columns with no matching property are skipped. NULL columns are also
        /// skipped, so those properties keep the value set by T's constructor.
        /// </summary>
        public static async Task<BindingList<T>> SelectRecordsAsyncCampi<T>(string tableName, string filterFieldName, object filterValue) where T : new()
        {
            using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                string selectQuery = $"SELECT * FROM {tableName} WHERE {filterFieldName} = @FilterValue";

                using (var command = new NpgsqlCommand(selectQuery, connection))
                {
                    command.Parameters.AddWithValue("FilterValue", filterValue);

                    using (var reader = await command.ExecuteReaderAsync())
                    {
                        BindingList<T> records = new BindingList<T>();

                        while (await reader.ReadAsync())
                        {
                            T record = new T();

                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string columnName = reader.GetName(i);
                                object? columnValue = reader.GetValue(i);

                                PropertyInfo? property = typeof(T).GetProperty(columnName);

                                if (property != null && columnValue != DBNull.Value)
                                {
                                    // Enum properties are parsed from the value's text. A column
                                    // holding 2 becomes the member whose value is 2, and a column
                                    // holding a member's name becomes that member; text matching
                                    // neither makes Enum.Parse throw.
                                    if (property.PropertyType.IsEnum)
                                    {
                                        // Se la proprietà è di tipo enum, converte il valore
                                        object convertedValue = Enum.Parse(property.PropertyType, columnValue.ToString());
                                        property.SetValue(record, convertedValue);
                                    }
                                    else
                                    {
                                        // Altrimenti, converte normalmente il tipo
                                        object convertedValue = Convert.ChangeType(columnValue, property.PropertyType);
                                        property.SetValue(record, convertedValue);
                                    }
                                }
                            }

                            records.Add(record);
                        }

                        await connection.CloseAsync();

                        return records;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if at least one row of tableName matches every key/value pair in fields,
        /// combined with AND. The caller's connection must already be open, and it is left open.
        /// Any exception, including a null value in fields, returns false and is not logged, so a
        /// failure looks the same as no match.
        /// </summary>
        public static async Task<bool> IsFieldPresent(NpgsqlConnection connection, string tableName, Dictionary<string, object> fields)
        {
            try
            {
                StringBuilder queryBuilder = new StringBuilder();
                // With a null or empty dictionary no WHERE clause is added, so the result is true
                // whenever the table has any row.
                queryBuilder.Append($@"SELECT COUNT(*) FROM {tableName}");
                List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();

                if (fields != null && fields.Count > 0)
                {
                    queryBuilder.Append(" WHERE ");
                    int index = 0;
                    foreach (var condition in fields)
                    {
                        // The names run p0, p1 and so on. For example {"nome":"x","eta":5} gives
                        // "SELECT COUNT(*) FROM t WHERE nome = @p0 AND eta = @p1".
                        string paramName = $"p{index++}";
                        if (condition.Value.GetType() == typeof(string) || condition.Value.GetType() == typeof(DateTime))
                        {
                            queryBuilder.Append($"{condition.Key} = @{paramName} AND ");
                            // Strings and DateTimes are sent as text with the Unknown type, which
                            // leaves PostgreSQL to convert the text to the column's type. A
                            // DateTime is sent as its ToString() text.
                            parameters.Add(new NpgsqlParameter(paramName, NpgsqlDbType.Unknown) { Value = condition.Value.ToString() });
                        }
                        else 
                        { 
                            queryBuilder.Append($"{condition.Key} = @{paramName} AND ");
                            parameters.Add(new NpgsqlParameter(paramName, condition.Value));
                        }
                    }
                    // " AND " is five characters including both spaces, so this cuts exactly the
                    // last separator. It runs only when at least one condition was added.
                    queryBuilder.Length -= 5; // Rimuovi l'ultima "AND"
                }
                
                using (var command = new NpgsqlCommand(queryBuilder.ToString(), connection))
                {
                    foreach (var parameter in parameters)
                    {
                        command.Parameters.Add(parameter);
                    }
                    int count = Convert.ToInt32(await command.ExecuteScalarAsync());
                    return count > 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same count-based check as IsFieldPresent, but it opens and closes its own connection.
        /// Exceptions are logged before false is returned.
        /// </summary>
        public static async Task<bool> IsFieldPresentWithConnection(string tableName, Dictionary<string, object> fields)
        {
            try
            {
                using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();
                    StringBuilder queryBuilder = new StringBuilder();
                    queryBuilder.Append($@"SELECT COUNT(*) FROM {tableName}");
                    List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();

                    if (fields != null && fields.Count > 0)
                    {
                        queryBuilder.Append(" WHERE ");
                        int index = 0;
                        foreach (var condition in fields)
                        {
                            string paramName = $"p{index++}";
                            if (condition.Value.GetType() == typeof(string) || condition.Value.GetType() == typeof(DateTime))
                            {
                                queryBuilder.Append($"{condition.Key} = @{paramName} AND ");
                                parameters.Add(new NpgsqlParameter(paramName, NpgsqlDbType.Unknown) { Value = condition.Value.ToString() });
                            }
                            else
                            {
                                queryBuilder.Append($"{condition.Key} = @{paramName} AND ");
                                parameters.Add(new NpgsqlParameter(paramName, condition.Value));
                            }
                        }
                        queryBuilder.Length -= 5; // Rimuovi l'ultima "AND"
                    }

                    using (var command = new NpgsqlCommand(queryBuilder.ToString(), connection))
                    {
                        foreach (var parameter in parameters)
                        {
                            command.Parameters.Add(parameter);
                        }
                        int count = Convert.ToInt32(await command.ExecuteScalarAsync());
                        await connection.CloseAsync();
                        return count > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("IsFieldPresentWithConnections: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// With an id, deletes the single row whose id column matches. With no id, deletes every
        /// row in the table. Returns the affected-row count, which is 0 when nothing matched or
        /// when any exception was silently swallowed.
        /// </summary>
        public static async Task<int> DeleteRecords(string tableName, int? id = null)
        {
            int rowsAffected = 0;

            try
            {
                using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    using (var command = connection.CreateCommand())
                    {
                        if (id.HasValue)
                        {
                            command.CommandText = "DELETE FROM " + tableName + " WHERE id = @id";
                            command.Parameters.AddWithValue("id", id.Value);
                        }
                        else
                        {
                            command.CommandText = "DELETE FROM " + tableName;
                        }

                        rowsAffected = await command.ExecuteNonQueryAsync();
                        await connection.CloseAsync();
                    }
                }
            }
            catch
            {

            }
            return rowsAffected;
        }

        public static async Task ResetSerialValueAsync(string tableName, string columnName)
        {

            // The sequence name follows PostgreSQL's default naming for serial columns, so
            // ("gare","id") targets gare_id_seq. setval with false means the next nextval returns
            // 1. Exceptions are not caught here.
            string query = $"SELECT setval('{tableName}_{columnName}_seq', 1, false);";

            using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                using (var command = new Npgsql.NpgsqlCommand(query, connection))
                {
                    await command.ExecuteNonQueryAsync();
                }
                await connection.CloseAsync();
            }
        }

        /// <summary>
        /// Sets one column of the row with the given id. A null value is written as a literal NULL
        /// with no parameter. datatype names the kind of editing control, and its mapping through
        /// GetNpgsqlDbType decides how the value is converted first. Failures are logged with the
        /// query text and not rethrown.
        /// </summary>
        public static async Task UpdateRecordAsync(string tableName, int recordId, string columnName, object columnValue, string datatype)
        {
            string updateQuery = $"UPDATE {tableName} SET {columnName} = ";
            // This holds only the text for the error log. It stays empty if the failure happens
            // before the parameters are added, for example while opening the connection or
            // converting the value.
            string query = "";
            if (columnValue != null)
            {
                updateQuery += "@columnValue";
            }
            else
            {
                updateQuery += "NULL";
            }
            updateQuery += " WHERE id = @recordId";

            try
            {
                using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                { 
                    await connection.OpenAsync();
                    using (var command = new NpgsqlCommand(updateQuery, connection))
                    {
                        if (columnValue != null)
                        {
                            // Numeric, and ComboBox except the sesso/nazionalita columns, become
                            // Int32. DateTime becomes DateTime, and all other kinds keep their
                            // value as given. For example ("t",5,"eta","42","Numeric") runs
                            // "UPDATE t SET eta = @columnValue WHERE id = @recordId" with
                            // columnValue set to 42.
                            if (GetNpgsqlDbType(datatype, columnName) == NpgsqlDbType.Integer)
                            {
                                columnValue = Convert.ToInt32(columnValue);
                            }
                            else if (GetNpgsqlDbType(datatype, columnName) == NpgsqlDbType.Timestamp)
                            {
                                columnValue = Convert.ToDateTime(columnValue);
                            }
                            else if (datatype == "tipi_campi")
                            {
                                bool ok = Enum.TryParse<tipi_campi>(columnValue.ToString(), out tipi_campi res);
                                // If parsing fails, TryParse leaves res at the enum's default
                                // value, and that value is what gets written.
                                columnValue = res;
                            }
                            command.Parameters.AddWithValue($"columnValue", columnValue);
                        }

                        command.Parameters.AddWithValue($"recordId", recordId);
                        // Builds a readable copy of the statement by replacing each @name with its
                        // value, only for the log. With the example above it reads "UPDATE t SET
                        // eta = 42 WHERE id = 5". The command itself still uses parameters.
                        query = command.CommandText;
                        foreach (NpgsqlParameter parameter in command.Parameters)
                        {
                            query = query.Replace("@" + parameter.ParameterName, parameter.Value.ToString());
                        }
                        await command.ExecuteNonQueryAsync();
                    }

                    await connection.CloseAsync();
                }
            } catch (Exception e)
            {
                globals.log.Error("UpdateRecordAsync: " + e.Message + Environment.NewLine + query);

            }
        }

        /// <summary>
        /// Updates several columns of the row where id_field_name equals recordId, in one
        /// statement. Each parameter is named after its column. A null or empty dictionary returns
        /// without opening a connection, and other errors are logged and swallowed.
        /// </summary>
        public static async Task UpdateRecordsAsync(string tableName, int recordId, string id_field_name, Dictionary<string, object> columnValues)
        {
            if (columnValues == null || columnValues.Count == 0)
            {
                // Nessun valore di colonna fornito, nessuna azione richiesta.
                return;
            }

            string updateQuery = $"UPDATE {tableName} SET ";

            using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
            {
                try
                {
                    await connection.OpenAsync();

                    using (var command = new NpgsqlCommand(null, connection))
                    {
                        foreach (var kvp in columnValues)
                        {
                            string columnName = kvp.Key;
                            object columnValue = kvp.Value;

                            string paramName = "@" + columnName;
                            command.Parameters.AddWithValue(paramName, columnValue);
                            // {"nome":"A","eta":3} with id_field_name "id" builds "UPDATE t SET
                            // nome = @nome, eta = @eta, ". The TrimEnd below removes the trailing
                            // ", " before the WHERE is added.
                            updateQuery += $"{columnName} = {paramName}, ";
                        }

                        // Rimuovi la virgola finale e aggiungi la clausola WHERE
                        updateQuery = updateQuery.TrimEnd(',', ' ') + $" WHERE {id_field_name} = @recordId";
                        // The command is created with no text, because the text is only complete
                        // once every SET pair has been added.
                        command.CommandText = updateQuery;

                        command.Parameters.AddWithValue("@recordId", recordId);

                        await command.ExecuteNonQueryAsync();
                    }

                    await connection.CloseAsync();
                }
                catch (Exception e)
                {
                    globals.log.Error("UpdateRecordsAsync: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Like UpdateRecordsAsync, but the target rows are chosen by several equality conditions
        /// joined with AND, not by a single id.
        /// </summary>
        public static async Task UpdateRecordsMultiWhereAsync(string tableName, Dictionary<string, object> whereConditions, Dictionary<string, object> columnValues)
        {
            if (columnValues == null || columnValues.Count == 0)
            {
                // Nessun valore di colonna fornito, nessuna azione richiesta.
                return;
            }

            string updateQuery = $"UPDATE {tableName} SET ";

            using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
            {
                try
                {
                    await connection.OpenAsync();

                    using (var command = new NpgsqlCommand(null, connection))
                    {
                        foreach (var kvp in columnValues)
                        {
                            string columnName = kvp.Key;
                            object columnValue = kvp.Value;

                            string paramName = "@" + columnName;
                            command.Parameters.AddWithValue(paramName, columnValue);
                            updateQuery += $"{columnName} = {paramName}, ";
                        }

                        // Rimuovi la virgola finale e aggiungi la clausola WHERE
                        updateQuery = updateQuery.TrimEnd(',', ' ') + " WHERE ";

                        // Aggiungi le condizioni di where
                        int conditionCount = 0;
                        foreach (var condition in whereConditions)
                        {
                            string conditionColumnName = condition.Key;
                            object conditionColumnValue = condition.Value;

                            // The "condition_" prefix gives a WHERE parameter a different name
                            // from a SET parameter for the same column. So {"stato":1} in SET and
                            // {"stato":0} in WHERE become @stato and @condition_stato, with no
                            // clash.
                            string conditionParamName = "@condition_" + conditionColumnName;
                            command.Parameters.AddWithValue(conditionParamName, conditionColumnValue);

                            if (conditionCount > 0)
                                updateQuery += " AND ";

                            updateQuery += $"{conditionColumnName} = {conditionParamName}";
                            conditionCount++;
                        }

                        command.CommandText = updateQuery;

                        await command.ExecuteNonQueryAsync();
                    }

                    await connection.CloseAsync();
                }
                catch (Exception e)
                {
                    globals.log.Error("UpdateRecordsMultiWhereAsync: " + e.Message);
                }
            }
        }



        /// <summary>
        /// Maps an editing control's kind name to an Npgsql type. ComboBox means an integer key
        /// except for the sesso and nazionalita columns (either capitalisation), which hold text.
        /// Any other kind, or null, gives Unknown. In this code only UpdateRecordAsync uses it, and
        /// only its Integer and Timestamp results change what is sent.
        /// </summary>
        public static NpgsqlTypes.NpgsqlDbType GetNpgsqlDbType(string valuetype, string columnname = null!)
        {
            if (valuetype == "Numeric")
                return NpgsqlTypes.NpgsqlDbType.Integer;
            else if (valuetype == "TextBox")
                return NpgsqlTypes.NpgsqlDbType.Text;
            else if (valuetype == "DateTime")
                return NpgsqlTypes.NpgsqlDbType.Timestamp;
            else if (valuetype == "ComboBox")
                if (columnname != null && (columnname == "sesso" || columnname == "Sesso" || columnname == "nazionalita" || columnname == "Nazionalita"))
                {
                    return NpgsqlTypes.NpgsqlDbType.Text;
                }
                else return NpgsqlTypes.NpgsqlDbType.Integer;
            else if (valuetype == "CheckBox")
                return NpgsqlTypes.NpgsqlDbType.Boolean;
            else
                return NpgsqlTypes.NpgsqlDbType.Unknown;
        }

        public static async Task<int> InsertRecordWithExclusions<T>(string tableName, List<T> records, string whereClause = null!)
        {
            int notInsertedRecords = 0;
            string param_error = "";
            try
            {
                using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();


                    foreach (var record in records)
                    {
                        // Costruisci dinamicamente la query di inserimento
                        Type type = typeof(T);
                        // The column list and the value list are rebuilt for each record, but the
                        // same whereClause text is applied to every record.
                        string insertQuery = $"INSERT INTO {tableName} (";
                        string valuesQuery = "SELECT ";

                        foreach (var property in type.GetProperties())
                        {
                            // This list of excluded property names is repeated in the parameter
                            // loop below. Both must stay identical, or a placeholder will have no
                            // matching parameter.
                            if (property.Name != "id" && property.Name != "Error" && property.Name != "Item" && property.Name != "CategorieSecondarie" && property.Name != "NomeCognome")
                            {
                                try
                                {
                                    string fieldName = property.Name;
                                    object fieldValue = property.GetValue(record);

                                    insertQuery += $"{fieldName}, ";
                                    valuesQuery += $"@{fieldName}, ";
                                }
                                catch (Exception ex)
                                {
                                    globals.log.Error("InsertRecordWithExclusions inner get value: " + ex.Message);
                                }
                            }
                        }


                        insertQuery = insertQuery.TrimEnd(',', ' ') + ")";
                        valuesQuery = valuesQuery.TrimEnd(',', ' ');


                        // Costruisci la query completa
                        string query = insertQuery + " " + valuesQuery;
                        if (!string.IsNullOrEmpty(whereClause))
                        {
                            query += " WHERE " + whereClause;
                        }

                        // Imposta i parametri
                        using (var command = new NpgsqlCommand(query, connection))
                        {
                            foreach (var property in type.GetProperties())
                            {
                                if (property.Name != "id" && property.Name != "Error" && property.Name != "Item" && property.Name != "CategorieSecondarie" && property.Name != "NomeCognome")
                                {
                                    string fieldName = property.Name;
                                    // param_error remembers the property being read so that the
                                    // outer catch can name it in the log.
                                    param_error = fieldName;
                                    object fieldValue = property.GetValue(record);
                                    if (fieldValue == null)
                                    {
                                        // A null property value is written as SQL NULL, through
                                        // DBNull.Value.
                                        fieldValue = DBNull.Value;
                                    }
                                    command.Parameters.AddWithValue(fieldName, fieldValue);
                                }
                            }
                            // Esegui la query
                            try
                            {
                                // A PostgresException for one record is logged and the loop moves
                                // on to the next record. Any other exception leaves the loop and
                                // is logged by the outer catch, so the remaining records are not
                                // attempted.
                                notInsertedRecords = await command.ExecuteNonQueryAsync();
                            }
                            catch (Npgsql.PostgresException ex)
                            {

                                globals.log.Error("InsertRecordWithExclusions inner: " + ex.Message);
                            }

                        }
                    }

                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("InsertRecordWithExclusions: "+ param_error + " - " + ex.Message);

            }
            return notInsertedRecords;
        }

        /// <summary>
        /// Inserts one record the same way as InsertRecordWithExclusions and returns the new id
        /// through RETURNING id. When the WHERE condition stops the insert, no row comes back and
        /// ExecuteScalar yields null, so 0 is returned. Errors also give 0, after they are logged.
        /// </summary>
        public static async Task<int> InsertRecordWithExclusions_ReturnsIds<T>(string tableName, T record, string whereClause = null!)
        {
            int insertedRecordId = 0;
            string param_error = "";
            try
            {
                using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();


                        // Costruisci dinamicamente la query di inserimento
                        Type type = typeof(T);
                        string insertQuery = $"INSERT INTO {tableName} (";
                        string valuesQuery = "SELECT ";
                        string returningQuery = "RETURNING id";

                        foreach (var property in type.GetProperties())
                        {
                            if (property.Name != "id" && property.Name != "Error" && property.Name != "Item" && property.Name != "CategorieSecondarie" && property.Name != "NomeCognome")
                            {
                                try
                                {
                                    string fieldName = property.Name;
                                    object fieldValue = property.GetValue(record);

                                    insertQuery += $"{fieldName}, ";
                                    valuesQuery += $"@{fieldName}, ";
                                }
                                catch (Exception ex)
                                {
                                    globals.log.Error("InsertRecordWithExclusions inner get value: " + ex.Message);
                                }
                            }
                        }


                        insertQuery = insertQuery.TrimEnd(',', ' ') + ")";
                        valuesQuery = valuesQuery.TrimEnd(',', ' ');


                        // Costruisci la query completa
                        string query = insertQuery + " " + valuesQuery + " ";
                        if (!string.IsNullOrEmpty(whereClause))
                        {
                            query += " WHERE " + whereClause;
                        }
                        // RETURNING is placed after the optional WHERE, so it reports only a row
                        // that was actually inserted.
                        query += " " + returningQuery;

                        // Imposta i parametri
                        using (var command = new NpgsqlCommand(query, connection))
                        {
                            foreach (var property in type.GetProperties())
                            {
                                if (property.Name != "id" && property.Name != "Error" && property.Name != "Item" && property.Name != "CategorieSecondarie" && property.Name != "NomeCognome")
                            {
                                    string fieldName = property.Name;
                                    param_error = fieldName;
                                    object fieldValue = property.GetValue(record);
                                    if (fieldValue == null)
                                    {
                                        fieldValue = DBNull.Value;
                                    }
                                    command.Parameters.AddWithValue(fieldName, fieldValue);
                                }
                            }
                            // Esegui la query
                            try
                            {
                                object? result = await command.ExecuteScalarAsync();
                                insertedRecordId = result != null ? Convert.ToInt32(result) : 0;

                            }
                            catch (Npgsql.PostgresException ex)
                            {

                                globals.log.Error("InsertRecordWithExclusions inner: " + ex.Message);
                            }

                        }
                    

                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("InsertRecordWithExclusions: " + param_error + " - " + ex.Message);
            }

            return insertedRecordId;
        }


        /// <summary>
        /// Builds "NOT EXISTS ( SELECT 1 FROM TableName WHERE ... )" with the values written
        /// directly into the text, for use as the insert helpers' whereClause. For example
        /// {"nome":"a'b","id_gara":4} with "iscrizioni" gives "NOT EXISTS ( SELECT 1 FROM
        /// iscrizioni WHERE nome = 'a''b' AND id_gara = 4 )".
        /// </summary>
        public static string BuildWhereClause(Dictionary<string,object> fields, string TableName)
        {
            StringBuilder whereClauseBuilder = new StringBuilder("NOT EXISTS ( SELECT 1 FROM " + TableName + " WHERE ");

            foreach (var condition in fields)
            {
                if (condition.Value is string stringValue)
                {
                    // Aggiungi le stringhe con gli apici singoli
                    whereClauseBuilder.Append($"{condition.Key} = '{stringValue.Replace("'", "''")}' AND ");
                }
                else if (condition.Value is DateTime dateTimeValue)
                {
                    // Aggiungi la data in formato "yyyy-MM-dd HH:mm:ss" (o il formato desiderato)
                    whereClauseBuilder.Append($"{condition.Key} = '{dateTimeValue.ToString("yyyy-MM-dd HH:mm:ss")}' AND ");
                }
                else
                {
                    // Aggiungi gli interi senza gli apici singoli
                    whereClauseBuilder.Append($"{condition.Key} = {condition.Value} AND ");
                }
            }

            // Cutting four characters removes the final "AND " and keeps its leading space, which
            // is why the closing parenthesis ends up after a space.
            whereClauseBuilder.Length -= 4; // Rimuovi l'ultima "AND"
            whereClauseBuilder.Append(")");
            return whereClauseBuilder.ToString();
        }

        /// <summary>
        /// Same insert-per-record logic as InsertRecordWithExclusions, with the same excluded
        /// properties and the same return value. The difference is that each column, its
        /// placeholder and its parameter are added in one pass, so a property whose value cannot be
        /// read is left out of all three together.
        /// </summary>
        public static async Task<int> InsertRecordWithWhere_PRINTSQL<T>(string tableName, List<T> records, string whereClause = null!)
        {
            int notInsertedRecords = 0;
            string param_error = "";
            try
            {
                using (var connection = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    foreach (var record in records)
                    {
                        // Costruisci dinamicamente la query di inserimento
                        Type type = typeof(T);
                        string insertQuery = $"INSERT INTO {tableName} (";
                        string valuesQuery = "SELECT ";

                        using (var command = new NpgsqlCommand())
                        {
                            command.Connection = connection;
                            foreach (var property in type.GetProperties())
                            {
                                if (property.Name != "id" && property.Name != "Error" && property.Name != "Item" && property.Name != "CategorieSecondarie" && property.Name != "NomeCognome")
                                {
                                    try
                                    {
                                        string fieldName = property.Name;
                                        object fieldValue = property.GetValue(record);

                                        insertQuery += $"{fieldName}, ";
                                        valuesQuery += $"@{fieldName}, ";

                                        // Aggiungi i parametri per Npgsql
                                        command.Parameters.AddWithValue($"@{fieldName}", fieldValue ?? DBNull.Value);

                                    }
                                    catch (Exception ex)
                                    {
                                        globals.log.Error("InsertRecordWithExclusions inner get value: " + ex.Message);
                                    }
                                }
                            }

                            insertQuery = insertQuery.TrimEnd(',', ' ') + ")";
                            valuesQuery = valuesQuery.TrimEnd(',', ' ');

                            string query = insertQuery + " " + valuesQuery;
                            if (!string.IsNullOrEmpty(whereClause))
                            {
                                query += " WHERE " + whereClause;
                            }

                        command.CommandText = query;
                        try
                        {
                            notInsertedRecords = await command.ExecuteNonQueryAsync();
                        }
                        catch (Npgsql.PostgresException ex)
                        {
                                globals.log.Error("InsertRecordWithExclusions inner: " + ex.Message);
                        }
                    }
                    }

                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                // param_error is never set in this method, so the log line has an empty prefix
                // before the message.
                globals.log.Error("InsertRecordWithExclusions: " + param_error + " - " + ex.Message);

            }
            return notInsertedRecords;
        }


    }
}
