/*
 * Static PostgreSQL helpers on the partial db_ralmetec class. Each one opens its own Npgsql
 * connection from globals.StringaConnessione, and no state is kept between calls. They cover
 * several jobs: free-text search across every column of a table, with the column list read first;
 * mapping rows onto objects by matching column names to property names through reflection; and
 * bulk uppercase, trim and property-driven updates. They also generate chip codes and the next bib
 * number for a race, replace the scoring table from a grid, and read start times and counts. A few
 * methods chain others: GeneraCodiceChipAsync with GenerateRandomHex and CodiceEsisteAsync,
 * InserisciInTabellaPosizionePunti with ConvertiGridControlInLista, and ConvertDataRowList with
 * GetNonNullableType.
 */
using Dapper;
using CyleRel;
using CyleRel.classes;
using Npgsql;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace CyleRel.classes
{
    public partial class db_ralmetec
    {
        public async static Task<List<DataRow>> SearchTable(string tableName, string searchText,string whereField=null,int? id=null)
        {


            // Rows are added only after a full load succeeds, so if any step throws the caller
            // receives this list still empty.
            List<DataRow> results = new List<DataRow>();

            try
            {                
                
                // Each call opens and disposes its own connection, so the method needs no
                // connection from the caller and shares none with other helpers.
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    List<string> columns = new List<string>();

                    // A LIMIT 0 query run with SchemaOnly returns column metadata without any
                    // rows. The column names drive both the check on whereField and the per-column
                    // ILIKE terms.
                    using (var schemaCommand = new NpgsqlCommand($"SELECT * FROM {tableName} LIMIT 0", connection))
                    using (var schemaReader = await schemaCommand.ExecuteReaderAsync(System.Data.CommandBehavior.SchemaOnly))
                    {
                        var schema = schemaReader.GetColumnSchema();
                        columns = schema.Select(c => c.ColumnName).ToList();
                    }

                    // Costruisci dinamicamente la query di ricerca
                    StringBuilder queryBuilder = new StringBuilder();
                    queryBuilder.Append("SELECT * FROM ");
                    queryBuilder.Append(tableName);

                    // The extra filter is used only when all three conditions hold. The Contains
                    // check is an exact, case-sensitive match against the column names. If it
                    // fails, the filter is dropped without notice and the search spans the whole
                    // table.
                    if (!string.IsNullOrEmpty(whereField) && columns.Contains(whereField) && id.HasValue)
                    {
                        queryBuilder.Append(" WHERE ");
                        queryBuilder.Append(whereField);
                        queryBuilder.Append(" = @Id AND (");
                        
                        foreach (var columnName in columns)
                        {
                            queryBuilder.Append(columnName);
                            // Casting every column to text lets numbers and dates be matched as
                            // substrings too, e.g. searching "12" hits a pettorale of 112. The
                            // term is bound as a parameter, but any % or _ it contains still act
                            // as LIKE wildcards.
                            queryBuilder.Append("::text ILIKE '%' || @SearchText || '%'");
                            queryBuilder.Append(" OR ");
                        }

                        // Rimuovi l'ultimo " OR "
                        if (columns.Count > 0)
                        {
                            // Drops the trailing " OR " (four characters) left by the loop, so the
                            // last column term is followed directly by the closing parenthesis.
                            queryBuilder.Length -= 4;
                        }
                        queryBuilder.Append(")");
                    }
                    else
                    {
                        // Same column-wide OR search, with no id restriction.
                        queryBuilder.Append(" WHERE ");
                        
                        foreach (var columnName in columns)
                        {
                            queryBuilder.Append(columnName);
                            queryBuilder.Append("::text ILIKE '%' || @SearchText || '%'");
                            queryBuilder.Append(" OR ");
                        }

                        // Rimuovi l'ultimo " OR "
                        if (columns.Count > 0)
                        {
                            queryBuilder.Length -= 4;
                        }
                    }

                    using (var command = new NpgsqlCommand(queryBuilder.ToString(), connection))
                    {
                        command.Parameters.AddWithValue("@SearchText", searchText);
                        // @Id is bound whenever id has a value, even when whereField was rejected
                        // above and the query text does not refer to it.
                        if (id.HasValue)
                        {
                            command.Parameters.AddWithValue("@Id", id.Value);

                    }

                        using (var dataReader = await command.ExecuteReaderAsync())
                        {
                            DataTable table = new DataTable();
                            // DataTable.Load consumes the whole reader. The rows keep a link to
                            // their table, which is how ConvertDataRowList later reaches
                            // row.Table.Columns.
                            table.Load(dataReader);
                            results.AddRange(table.AsEnumerable());
                        }
                    }

                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the console and swallowed, so an empty result can mean
                // either no match or a failed query.
                Console.WriteLine("Si è verificato un errore durante la ricerca nella tabella " + tableName + ": " + ex.Message);
            }

            return results;
        }
        public async static Task<List<DataRow>> SearchTableMultipleTerms(string tableName, List<string> searchTerms, string whereField = null, int? id = null)
        {


            List<DataRow> results = new List<DataRow>();

            try
            {

                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    List<string> columns = new List<string>();

                    using (var schemaCommand = new NpgsqlCommand($"SELECT * FROM {tableName} LIMIT 0", connection))
                    using (var schemaReader = await schemaCommand.ExecuteReaderAsync(System.Data.CommandBehavior.SchemaOnly))
                    {
                        var schema = schemaReader.GetColumnSchema();
                        columns = schema.Select(c => c.ColumnName).ToList();
                    }

                    // Costruisci dinamicamente la query di ricerca
                    StringBuilder queryBuilder = new StringBuilder();
                    queryBuilder.Append("SELECT * FROM ");
                    queryBuilder.Append(tableName);

                    // Same whereField rule as SearchTable. When it applies, the id test is ANDed
                    // with the whole group of term tests, because the opening parenthesis here is
                    // closed only after the last term.
                    if (!string.IsNullOrEmpty(whereField) && columns.Contains(whereField) && id.HasValue)
                    {
                        queryBuilder.Append(" WHERE ");
                        queryBuilder.Append(whereField);
                        queryBuilder.Append(" = @Id AND (");

                    }
                    else
                    {
                        // Opens the outer parenthesis that is closed after the term loop, keeping
                        // both branches' SQL the same shape.
                        queryBuilder.Append(" WHERE (");
                    }

                    
                        for (int i = 0; i < searchTerms.Count; i++)
                        {
                            queryBuilder.Append("(");
                            foreach (var columnName in columns)
                            {
                                queryBuilder.Append(columnName);
                                queryBuilder.Append("::text ILIKE '%' || @SearchText");
                                // The loop index is appended to the parameter name, and it must
                                // match the names bound below in the same order.
                                queryBuilder.Append(i);
                                queryBuilder.Append(" || '%'");
                                queryBuilder.Append(" OR ");
                            }

                            // Rimuovi l'ultimo " OR "
                            if (columns.Count > 0)
                            {
                                queryBuilder.Length -= 4;
                            }
                            queryBuilder.Append(")");

                            // Term groups are joined with OR, so a row needs to match just one
                            // term in one column.
                            if (i < searchTerms.Count - 1)
                            {
                                queryBuilder.Append(" OR ");
                            }
                        }
                    queryBuilder.Append(")");

                    using (var command = new NpgsqlCommand(queryBuilder.ToString(), connection))
                    {
                        for (int i = 0; i < searchTerms.Count; i++)
                        {
                            // Binds each term under the index used in the query text.
                            // searchTerms[i] becomes @SearchText{i}.
                            command.Parameters.AddWithValue($"@SearchText{i}", searchTerms[i]);
                        }
                        if (id.HasValue)
                        {
                            command.Parameters.AddWithValue("@Id", id.Value);

                        }

                        using (var dataReader = await command.ExecuteReaderAsync())
                        {
                            DataTable table = new DataTable();
                            table.Load(dataReader);
                            results.AddRange(table.AsEnumerable());
                        }
                    }

                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Si è verificato un errore durante la ricerca nella tabella " + tableName + ": " + ex.Message);
            }

            return results;
        }
        /// <summary>
        /// Builds one new T per DataRow. For each column it looks up a public property with the
        /// same name (case-sensitive) and assigns the cell value. Columns without a matching
        /// property are ignored. DBNull cells become type defaults for int, DateTime, string and
        /// bool properties. Example: a NULL in a column named pettorale becomes "" when T.pettorale
        /// is a string.
        /// </summary>
        public static BindingList<T> ConvertDataRowList<T>(List<DataRow> dataRowList) where T : new()
        {
            BindingList<T> ret = new BindingList<T>();
            try
            {

                foreach (DataRow row in dataRowList)
                {
                    // T must have a parameterless constructor, enforced by the new() constraint.
                    // Properties with no matching column keep whatever the constructor set.
                    T item = new T();

                    foreach (DataColumn column in row.Table.Columns)
                    {                        
                        string propertyName = column.ColumnName;
                        object columnValue = row[column];
                        PropertyInfo propertyInfo = typeof(T).GetProperty(propertyName);

                        if (propertyInfo != null)
                        {
                            // Unwrapping Nullable<T> means an int? or DateTime? property also
                            // receives 0 or DateTime.MinValue for DBNull, rather than null.
                            Type propertyType = GetNonNullableType(propertyInfo.PropertyType);

                            if((propertyType.Equals(typeof(int))|| propertyType.Equals(typeof(int))) && columnValue==DBNull.Value)
                            {
                                propertyInfo.SetValue(item, 0);
                            }
                       else if (propertyType.Equals(typeof(DateTime)) && columnValue == DBNull.Value)
                            {
                                propertyInfo.SetValue(item,DateTime.MinValue);
                            }
                            else if (propertyType.Equals(typeof(DateTime)) && columnValue == DBNull.Value)
                            {
                                propertyInfo.SetValue(item, DateTime.MinValue);
                            }
                            else  if (propertyType.Equals(typeof(string)) && columnValue == DBNull.Value)
                            {
                                propertyInfo.SetValue(item,"");
                            }
                            else if (propertyType.Equals(typeof(bool)) && columnValue == DBNull.Value)
                            {
                                propertyInfo.SetValue(item, false);
                            }
                            else
                            {
                                // The cell value is assigned as-is, so its runtime type must be
                                // assignable to the property type. A bigint column (Int64) going
                                // into an int property throws here.
                                propertyInfo.SetValue(item, columnValue);
                            }
                            





                        }
                    }

                    // Items are added only once all their columns are set. If an exception occurs,
                    // the catch below stops the whole conversion and returns only the items
                    // completed before the failing row.
                    ret.Add(item);
                }
            }catch(Exception ex)
            {
            }

            return ret;
        }

        /// <summary>
        /// Returns the underlying type of a Nullable&lt;T&gt;, or the type unchanged otherwise.
        /// Example: typeof(int?) gives typeof(int), and typeof(string) stays typeof(string).
        /// </summary>
        public static Type GetNonNullableType(Type type)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                return Nullable.GetUnderlyingType(type);
            }

            return type;
        }



        /// <summary>
        /// Runs one UPDATE per listed column, setting it to UPPER of itself for rows whose id_gara
        /// equals id_gara_where, so the table must have an id_gara column. The statements run one
        /// by one on the same connection, each taking effect on its own. If one fails, earlier
        /// columns stay converted and later ones are skipped. Row counts and errors go only to the
        /// console.
        /// </summary>
        public async static Task UpdateTableInUppercaseAsync(string tableName, string[] columnsToUpdate, int id_gara_where)
        {
            // A null or empty column list returns before any connection is opened.
            if (columnsToUpdate == null || columnsToUpdate.Length == 0)
            {
                Console.WriteLine("Nessuna colonna specificata per l'aggiornamento.");
                return;
            }

            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    foreach (string column in columnsToUpdate)
                    {
                        // Table and column names go into the SQL text as given, since identifiers
                        // cannot be bound as parameters. UPPER leaves NULL values as NULL.
                        string updateQuery = $"UPDATE {tableName} SET {column} = UPPER({column}) WHERE id_gara = {id_gara_where}";

                        using (var command = new NpgsqlCommand(updateQuery, connection))
                        {
                            int rowsAffected = await command.ExecuteNonQueryAsync();

                            Console.WriteLine($"Aggiornate {rowsAffected} righe per la colonna {column}.");
                        }
                    }


                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Si è verificato un errore: " + ex.Message);
            }
        }

        /// <summary>
        /// Same flow as UpdateTableInUppercaseAsync, but applies TRIM, which strips leading and
        /// trailing spaces from each listed column for the given id_gara.
        /// </summary>
        public async static Task TrimSpacesAsync(string tableName, string[] columnsToUpdate, int id_gara_where)
        {
            // A null or empty column list returns before any connection is opened.
            if (columnsToUpdate == null || columnsToUpdate.Length == 0)
            {
                Console.WriteLine("Nessuna colonna specificata per l'aggiornamento.");
                return;
            }

            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    foreach (string column in columnsToUpdate)
                    {
                        string updateQuery = $"UPDATE {tableName} SET {column} = TRIM({column}) WHERE id_gara = {id_gara_where}";

                        using (var command = new NpgsqlCommand(updateQuery, connection))
                        {
                            int rowsAffected = await command.ExecuteNonQueryAsync();

                            Console.WriteLine($"Aggiornate {rowsAffected} righe per la colonna {column}.");
                        }
                    }


                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Si è verificato un errore: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a chip code from the chip_mask setting followed by six random uppercase hex
        /// characters, e.g. a mask of "CH" gives something like "CH3F9C01". It calls itself again
        /// until CodiceEsisteAsync reports the code unused in iscrizioni for this id_gara.
        /// Uniqueness is checked only within the given race, and each collision adds one level of
        /// recursion.
        /// </summary>
        public async static Task<string> GeneraCodiceChipAsync(int id_gara)
        {

            string mascheraFissa = Properties.Settings.Default.chip_mask;
            // Genera il codice variabile a 6 cifre utilizzando la classe Random
            string codiceGenerato = GenerateRandomHex(6);

            // Unisci la maschera fissa e il codiceGenerato
            string codiceCompleto = mascheraFissa + codiceGenerato;

            // Controlla se il codice completo esiste già nel database
            if (await CodiceEsisteAsync(codiceCompleto,id_gara))
            {
                // Se esiste già, genera un nuovo codice ricorsivamente
                return await GeneraCodiceChipAsync(id_gara);
            }
            else
            {
                // Se è unico, restituisci il codice completo
                return codiceCompleto;
            }
        }

        /// <summary>
        /// Returns true when iscrizioni already has a row with this chip code in this race. SELECT
        /// 1 ... LIMIT 1 yields 1 on a hit; with no row, ExecuteScalarAsync returns null, which
        /// maps to false.
        /// </summary>
        public static async Task<bool> CodiceEsisteAsync(string codice_chip, int id_gara)
        {
            // Using declarations dispose the command and connection when the method returns, so no
            // explicit close is needed.
            using var connection = new NpgsqlConnection(globals.StringaConnessione);
            await connection.OpenAsync();
            using var command = new NpgsqlCommand("SELECT 1 FROM public.iscrizioni WHERE codice_chip=@codice_chip AND id_gara=@id_gara LIMIT 1", connection);
            // The parameter names are given without '@' but still bind to @codice_chip and
            // @id_gara in the text.
            command.Parameters.AddWithValue("codice_chip", codice_chip);
            command.Parameters.AddWithValue("id_gara", id_gara);
            return await command.ExecuteScalarAsync() != null;
        }

        /// <summary>
        /// Produces length / 2 random bytes, each written as two uppercase hex digits. BitConverter
        /// gives "3F-9C-01", and removing the dashes leaves "3F9C01". Odd lengths round down, so 7
        /// yields 6 characters, and 0 or 1 yields an empty string.
        /// </summary>
        public static string GenerateRandomHex(int length)
        {
            byte[] buffer = new byte[length / 2];
            new Random().NextBytes(buffer);
            return BitConverter.ToString(buffer).Replace("-", "");
        }

        /// <summary>
        /// Returns, as a string, one more than the highest purely numeric pettorale already
        /// registered for the race. Example: bibs "7", "12" and "12A" give a maximum of 12 and a
        /// result of "13"; "12A" fails the digit-only test and is ignored. If the race has no
        /// numeric bibs, the result is "1". On error the message and query are logged and the
        /// initial empty string is returned.
        /// </summary>
        public async static Task<string> GeneraProssimoPettoraleAsync(int id_gara)
        {

            string nuovoNumeroString = "";
            string query = "";
            try
            {


                
                //ottengo il nome della tabella e della colonna 
                string tableName = "public.iscrizioni";
                string numberColumn = "pettorale";

                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();


                    // The regular expression ^[0-9]+$ gates the ::int cast, so only all-digit
                    // values are converted and MAX sees NULL for the rest. An all-digit value too
                    // large for int makes PostgreSQL raise an error, which ends up in the catch
                    // below.
                    query = @"SELECT MAX(CASE"
                                        + Environment.NewLine
                                        + $"             WHEN {numberColumn} ~'^[0-9]+$' THEN {numberColumn}::int" //numerico
                                        + Environment.NewLine
                                        + "             ELSE NULL"
                                        + Environment.NewLine
                                        + "           END) "
                                        + Environment.NewLine
                                        + "FROM " + tableName
                                        + Environment.NewLine
                                        + $"WHERE id_gara={id_gara};";


                    using (NpgsqlCommand command = new NpgsqlCommand(query, connection))
                    {
                        object result = await command.ExecuteScalarAsync();

                        // Verifica se result è DBNull prima di calcolare nuovoNumero
                        int highestNumber = result is DBNull ? 0 : Convert.ToInt32(result);

                        // Calcola il nuovo numero
                        int nuovoNumero = highestNumber + 1;
                        nuovoNumeroString = nuovoNumero.ToString();


                        await connection.CloseAsync();
                        return nuovoNumeroString;
                    }
                }
            }
            catch (Exception ex)
            {
                // The generated SQL is logged along with the message, so the exact statement can
                // be checked.
                globals.log.Error("GeneraProssimoPettoraleAsync: "+ex.Message+Environment.NewLine + " QUERY: "+query);
            }
            return nuovoNumeroString;
        }
        /// <summary>
        /// Reads grid rows 1 to RowCount inclusive, treating column 1 as position and column 2 as
        /// points, and returns one PosizionePunti per row where both cells are non-empty. A
        /// non-numeric cell or a cell with no value throws. The catch then ends the scan, so only
        /// rows read before it are returned. Example: rows (1,25), (2,18), (blank, blank), (x,10)
        /// give [(1,25), (2,18)].
        /// </summary>
        public static List<PosizionePunti> ConvertiGridControlInLista(GridControl grid)
        {
            List<PosizionePunti> listaPosizionePunti = new List<PosizionePunti>();
            try
            {
                for (int i = 1; i <= grid.RowCount; i++)
                {
                    // A row with either cell blank is skipped instead of stopping the scan.
                    if (grid[i, 1].CellValue.ToString() != "" && grid[i, 2].CellValue.ToString() != "" && grid[i, 1].CellValue.ToString() != null && grid[i, 2].CellValue.ToString() != null)
                    {
                        PosizionePunti posizionePunti = new PosizionePunti
                        {
                            Posizione = int.Parse(grid[i, 1].CellValue.ToString()),
                            Punti = int.Parse(grid[i, 2].CellValue.ToString())
                        };

                        listaPosizionePunti.Add(posizionePunti);
                    }
                }
            }
            catch
            {

            }

            return listaPosizionePunti;

        }

        /// <summary>
        /// Replaces the whole punteggi table with the grid contents: it deletes every row, then
        /// inserts one row per parsed grid entry. The steps are separate statements, not wrapped in
        /// a transaction, and exceptions are not caught here. A failed insert therefore leaves only
        /// the rows inserted before it. An empty or unreadable grid leaves the table empty.
        /// </summary>
        public static async Task InserisciInTabellaPosizionePunti(GridControl grid)
        {
            List<PosizionePunti> lista = ConvertiGridControlInLista(grid);

            using (var conn = new NpgsqlConnection(globals.StringaConnessione))
            {
                await conn.OpenAsync();

                // The delete has no WHERE clause, so scores from any earlier save are all removed
                // before the new list is written.
                using (var cmdDelete = new NpgsqlCommand("DELETE FROM public.punteggi", conn))
                {
                    await cmdDelete.ExecuteNonQueryAsync();
                }

                foreach (var elemento in lista)
                {
                    using (var cmd = new NpgsqlCommand("INSERT INTO public.punteggi (posizione, punti) VALUES (@p, @pt)", conn))
                    {
                        cmd.Parameters.AddWithValue("p", elemento.Posizione);
                        cmd.Parameters.AddWithValue("pt", elemento.Punti);

                        await cmd.ExecuteNonQueryAsync();
                    }
                }

                await conn.CloseAsync();
            }
        }

        /// <summary>
        /// Seleziona record da Database in base a FilterConditions
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="tableName"></param>
        /// <param name="filterConditions"></param>
        /// <returns></returns>
        public static async Task<BindingList<T>> SelectRecordsAsyncMultiWhere<T>(string tableName, List<FilterCondition> filterConditions) where T : new()
        {
            // Conditions are joined with AND, and each value is bound as @FilterValue{i} in list
            // order. FieldName and Operator are put into the text as written. Example: [(id_gara,
            // "=", 5), (sesso, "=", "M")] gives SELECT * FROM t WHERE id_gara = @FilterValue0 AND
            // sesso = @FilterValue1. A null or empty list selects every row. Exceptions propagate
            // to the caller.
            using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                string selectQuery = "SELECT * FROM " + tableName;

                // Aggiungi la clausola WHERE se ci sono condizioni di filtro
                if (filterConditions != null && filterConditions.Count > 0)
                {
                    selectQuery += " WHERE ";
                    for (int i = 0; i < filterConditions.Count; i++)
                    {
                        FilterCondition condition = filterConditions[i];
                        string paramName = $"FilterValue{i}";
                        selectQuery += $"{condition.FieldName} {condition.Operator} @{paramName}";
                        if (i < filterConditions.Count - 1)
                        {
                            selectQuery += " AND ";
                        }
                    }
                }

                using (NpgsqlCommand command = new NpgsqlCommand(selectQuery, connection))
                {
                    // Aggiungi i parametri di filtro
                    if (filterConditions != null)
                    {
                        foreach (FilterCondition condition in filterConditions)
                        {
                            // The name is recomputed with IndexOf, which matches the index used in
                            // the text only when no earlier element equals this condition.
                            command.Parameters.AddWithValue($"@FilterValue{filterConditions.IndexOf(condition)}", condition.Value);
                        }
                    }

                    using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                    {
                        BindingList<T> records = new BindingList<T>();

                        while (await reader.ReadAsync())
                        {
                            T record = new T();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string columnName = reader.GetName(i);
                                object columnValue = reader.GetValue(i);

                                // Each column is copied to the property of the same name found on
                                // the record's runtime type; columns without a property are
                                // skipped by the null-conditional call. DBNull is passed on as
                                // null, and any other value must be assignable to the property's
                                // type.
                                if (columnValue != DBNull.Value)
                                {
                                    record.GetType().GetProperty(columnName)?.SetValue(record, columnValue);

                                }
                                else
                                {
                                    record.GetType().GetProperty(columnName)?.SetValue(record, null);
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
        /// Returns the gun_start of the percorso with this id. The loop exits at the first column
        /// of the first row: a value is converted with Convert.ToDateTime, and NULL gives
        /// DateTime.MinValue. When no row matches or an error is logged, the default DateTime is
        /// returned. That value equals DateTime.MinValue, so every outcome without a real time
        /// looks the same to callers.
        /// </summary>
        public static async Task<DateTime> SelectOrariStartPercorso(int id_percorso)
        {
            DateTime record = new DateTime();
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();



                    string selectQuery = $"SELECT gun_start FROM public.percorsi WHERE id = @IdPercorso";

                    using (NpgsqlCommand command = new NpgsqlCommand(selectQuery, connection))
                    {
                        command.Parameters.AddWithValue($"IdPercorso", id_percorso);


                        using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                        {



                            while (await reader.ReadAsync())
                            {

                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    string columnName = reader.GetName(i);
                                    object columnValue = reader.GetValue(i);

                                    if (columnValue != DBNull.Value)
                                    {
                                        return Convert.ToDateTime(columnValue);

                                    }
                                    else
                                    {
                                        return DateTime.MinValue;
                                    }
                                }

                            }


                        }
                    }

                }
            }
            catch(Exception ex)
            {
                globals.log.Error("select gun_start percorso: "+ex.Message);
            }

            return record;
        }
        /// <summary>
        /// Blocking twin of SelectOrariStartPercorso, with the same query, the same first-row and
        /// first-column return and the same DateTime.MinValue fallbacks. It suits callers that
        /// cannot await.
        /// </summary>
        public static DateTime SelectOrariStartPercorsoSYNC(int id_percorso)
        {
            DateTime record = new DateTime();
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    connection.Open();



                    string selectQuery = $"SELECT gun_start FROM public.percorsi WHERE id = @IdPercorso";

                    using (NpgsqlCommand command = new NpgsqlCommand(selectQuery, connection))
                    {
                        command.Parameters.AddWithValue($"IdPercorso", id_percorso);


                        using (NpgsqlDataReader reader =  command.ExecuteReader())
                        {



                            while (reader.Read())
                            {

                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    string columnName = reader.GetName(i);
                                    object columnValue = reader.GetValue(i);

                                    if (columnValue != DBNull.Value)
                                    {
                                        return Convert.ToDateTime(columnValue);

                                    }
                                    else
                                    {
                                        return DateTime.MinValue;
                                    }
                                }

                            }


                        }
                    }

                }
            }
            catch (Exception ex)
            {
                globals.log.Error("select gun_start percorso: " + ex.Message);
            }

            return record;
        }

        /// <summary>
        /// Same pattern as SelectOrariStartPercorso, reading start_time_ondate from ondate for the
        /// given id. NULL, no row and logged errors all give DateTime.MinValue.
        /// </summary>
        public static async Task<DateTime> SelectOrariStartOndata(int id_ondata)
        {
            DateTime record = new DateTime();
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();



                    string selectQuery = $"SELECT start_time_ondate FROM public.ondate WHERE id = @IdOndata";

                    using (NpgsqlCommand command = new NpgsqlCommand(selectQuery, connection))
                    {
                        command.Parameters.AddWithValue($"IdOndata", id_ondata);


                        using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                        {



                            while (await reader.ReadAsync())
                            {

                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    string columnName = reader.GetName(i);
                                    object columnValue = reader.GetValue(i);

                                    if (columnValue != DBNull.Value)
                                    {
                                        return Convert.ToDateTime(columnValue);

                                    }
                                    else
                                    {
                                        return DateTime.MinValue;
                                    }
                                }

                            }


                        }
                    }

                }
            }
            catch (Exception ex)
            {
                globals.log.Error("select time_start_ondata: " + ex.Message);
            }

            return record;
        }
        /// <summary>
        /// Conta il numero di record al database
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="filterConditions"></param>
        /// <returns></returns>
        public static async Task<int> GetRecordCountAsync(string tableName, List<FilterCondition> filterConditions=null)
        {
            // The WHERE clause and @FilterValue{i} parameters are built exactly as in
            // SelectRecordsAsyncMultiWhere, so both methods read the same FilterCondition list the
            // same way. A null or empty list counts the whole table. Exceptions propagate to the
            // caller.
            using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                string countQuery = "SELECT COUNT(*) FROM " + tableName;

                // Aggiungi la clausola WHERE se ci sono condizioni di filtro
                if (filterConditions != null && filterConditions.Count > 0)
                {
                    countQuery += " WHERE ";
                    for (int i = 0; i < filterConditions.Count; i++)
                    {
                        FilterCondition condition = filterConditions[i];
                        string paramName = $"FilterValue{i}";
                        countQuery += $"{condition.FieldName} {condition.Operator} @{paramName}";
                        if (i < filterConditions.Count - 1)
                        {
                            countQuery += " AND ";
                        }
                    }
                }

                using (NpgsqlCommand command = new NpgsqlCommand(countQuery, connection))
                {
                    // Aggiungi i parametri di filtro
                    if (filterConditions != null)
                    {
                        foreach (FilterCondition condition in filterConditions)
                        {
                            command.Parameters.AddWithValue($"@FilterValue{filterConditions.IndexOf(condition)}", condition.Value);
                        }
                    }

                    // COUNT(*) comes back as a 64-bit value, and Convert.ToInt32 throws
                    // OverflowException for counts above int.MaxValue.
                    int recordCount = Convert.ToInt32(await command.ExecuteScalarAsync());

                    await connection.CloseAsync();

                    return recordCount;
                }
            }
        }
        /// <summary>
        /// Finds the athlete with the most detections on the given percorso. Grouping per athlete,
        /// descending order and LIMIT 1 leave at most one row, so the dictionary holds zero or one
        /// entry mapping id_atleta to that count. Tied athletes yield just one of them. No
        /// detections give an empty dictionary, and a logged error gives null.
        /// </summary>
        public static async Task<Dictionary<int, int>?> GetCountOfTimesByIdIscritto(int id_percorso)
        {
            string query = "SELECT id_percorso, id_atleta, COUNT(orario_rilevazione) AS numero_rilevazioni_massimo FROM rilevazioni "
                            + Environment.NewLine
                            + $"WHERE id_percorso = {id_percorso}"
                            + Environment.NewLine
                            + "GROUP BY id_percorso, id_atleta ORDER BY numero_rilevazioni_massimo DESC LIMIT 1;";
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    using (NpgsqlCommand command = new NpgsqlCommand(query, connection))
                    {
                        using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                        {
                            // Dizionario per contenere i conteggi delle rilevazioni per ciascun id_iscritto
                            Dictionary<int, int> countByCognome = new Dictionary<int, int>();

                            // Lettura dei risultati
                            while (await reader.ReadAsync())
                            {
                                // Ordinal 1 is id_atleta and ordinal 2 the count; column 0,
                                // id_percorso, is selected only for the grouping and not read.
                                int id_iscritto = reader.GetInt32(1);
                                int count = reader.GetInt32(2);
                                countByCognome[id_iscritto] = count;
                            }

                            await connection.CloseAsync();
                            return countByCognome;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                globals.log.Error("GetCountOfTimesByIdIscritto: "+e.Message);
            }
            return null;
        }

        public static async Task UpdateTableFromBindingListAsync<T>(BindingList<T> bindingList,string tableName) where T : class
        {

            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    foreach (var item in bindingList)
                    {
                        string updateQuery = "UPDATE " + tableName + " SET ";
                        // The property list is the same for every item; it is read once per item
                        // before building the SET list.
                        var properties = typeof(T).GetProperties();

                        foreach (var property in properties)
                        {
                            if (property.Name != "id")
                            {
                                updateQuery += $"{property.Name} = @{property.Name}, ";
                            }
                        }

                        // TrimEnd removes the trailing ", " from the last assignment before the
                        // WHERE clause is appended.
                        updateQuery = updateQuery.TrimEnd(',', ' ') + " WHERE id = @id";

                        using (var command = new NpgsqlCommand(updateQuery, connection))
                        {
                            // If T has no property called id, GetProperty returns null and this
                            // line throws. The catch below then logs the error and ends the whole
                            // update.
                            command.Parameters.AddWithValue("@id", item.GetType().GetProperty("id").GetValue(item));

                            foreach (var property in properties)
                            {
                                if (property.Name != "id")
                                {
                                    command.Parameters.AddWithValue($"@{property.Name}", property.GetValue(item));
                                }
                            }

                            await command.ExecuteNonQueryAsync();
                        }
                    }

                    await connection.CloseAsync();
                }
            }catch(Exception exc)
            {
                globals.log.Error("UpdateTableFromBindingListAsync: "+ exc.Message);
            }
        }
        
        /// <summary>
        /// Returns the earliest gun_start among the race's percorsi. MIN yields NULL when the race
        /// has no percorsi or all start times are NULL, and that case, like any logged error,
        /// returns DateTime.MinValue. Although the return type is nullable, every path shown
        /// returns a DateTime, so callers should test for MinValue rather than null.
        /// </summary>
        public static async Task<DateTime?> GetTempoMenoRecenteAsync(int idGara)
        {
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    string query = "SELECT MIN(gun_start) AS primo_start FROM public.percorsi WHERE id_gara = @IdGara";

                    using (NpgsqlCommand command = new NpgsqlCommand(query, connection))
                    {
                        command.Parameters.AddWithValue("@IdGara", idGara);

                        object result = await command.ExecuteScalarAsync();

                        // DBNull here means MIN found no non-null gun_start for the race.
                        if (result != DBNull.Value && result!=null)
                        {
                            await connection.CloseAsync();
                            return Convert.ToDateTime(result);
                        }
                        else
                        {
                            await connection.CloseAsync();
                            return DateTime.MinValue;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                globals.log.Error("GetTempoMenoRecenteAsync: "+ex.Message);
                return DateTime.MinValue;
            }
        }
    }
}
