/*
 * Reads and updates race data in PostgreSQL for the static db_ralmetec class: memberships, teams,
 * race and general categories, live monitor settings and registration extra fields. Each method
 * that queries the database directly opens its own connection from globals.StringaConnessione, so
 * no state is shared beyond that string and no call order is required. Loaders fill a DataTable or
 * read rows, then map columns by position or by name into objects or strings. Most methods catch
 * errors, print or log them and return whatever was gathered, while GetCategorieAsync,
 * CalcolaCategorie and GetCampiExtraIscrittoAsync have no catch of their own. CalcolaCategorie
 * matches an entrant against every category of a race and its conditions to pick one main category
 * and a list of extra ones.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using CyleRel.forms;
using System.Text;
using System.Linq;
using System.Threading.Tasks;


namespace CyleRel.classes
{
    public partial class db_ralmetec
    {
        /// <summary>
        /// Loads every row of public.tesseramenti into Tesseramento objects. Columns are read by
        /// position, so the mapping holds only while the table's column order matches indices 0 to
        /// 25 below. On any exception the message goes to the console and the list is returned as
        /// filled so far, possibly empty, so a caller cannot tell a failure from an empty table.
        /// </summary>
        public static async Task<BindingList<Tesseramento>> SelectDatasetTesseramenti()
        {
            BindingList<Tesseramento> people = new BindingList<Tesseramento>();

            try
            {

                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM public.tesseramenti", connection);
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();

                        // Fill is synchronous; wrapping it in Task.Run moves it to the thread pool
                        // so the awaiting caller's thread is not held while rows are read.
                        await Task.Run(() => adapter.Fill(dataTable));

                        foreach (DataRow row in dataTable.Rows)
                        {
                            // Null number columns become 0 and null dates become
                            // DateTime.MinValue; text columns need no null check because
                            // DBNull.ToString() returns an empty string. The (int) and (DateTime)
                            // casts are unboxing casts, so a column stored as another type, such
                            // as bigint, throws InvalidCastException, which lands in the generic
                            // catch and ends the load after the rows already added.
                            Tesseramento p = new Tesseramento
                            {
                                Id = row[0] != DBNull.Value ? (int)row[0] : 0,
                                IdLive = row[1] != DBNull.Value ? (int)row[1] : 0,
                                Ente = row[2].ToString() ?? "",
                                NTessera = row[3].ToString() ?? "",
                                Cognome = row[4].ToString() ?? "",
                                Nome = row[5].ToString() ?? "",
                                Sesso = row[6].ToString() ?? "",
                                DataNascita = row[7] != DBNull.Value ? (DateTime)row[7] : DateTime.MinValue,
                                LuogoNascita = row[8].ToString() ?? "",
                                CF = row[9].ToString() ?? "",
                                SiglaCategoria = row[10].ToString() ?? "",
                                Categoria = row[11].ToString() ?? "",
                                CodiceTeam = row[12].ToString() ?? "",
                                NomeTeam = row[13].ToString() ?? "",
                                Indirizzo = row[14].ToString() ?? "",
                                CAP = row[15].ToString() ?? "",
                                LuogoResidenza = row[16].ToString() ?? "",
                                IndirizzoResidenza = row[17].ToString() ?? "",
                                Nazionalita = row[18].ToString() ?? "",
                                Regione = row[19].ToString() ?? "",
                                Telefono = row[20].ToString() ?? "",
                                Email = row[21].ToString() ?? "",
                                DataTesseramento = row[22] != DBNull.Value ? (DateTime)row[22] : DateTime.MinValue,
                                DataScadenza = row[23] != DBNull.Value ? (DateTime)row[23] : DateTime.MinValue,
                                InsertedAt = row[24] != DBNull.Value ? (DateTime)row[24] : DateTime.MinValue,
                                UpdatedAt = row[25] != DBNull.Value ? (DateTime)row[25] : DateTime.MinValue
                            };

                            people.Add(p);
                        }
                        await connection.CloseAsync();
                    }
                }

            }
            catch (Npgsql.NpgsqlException ex)
            {
                Console.WriteLine("Errore Npgsql: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("Errore InvalidOperationException: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore generico: " + ex.Message);
            }


            return people;
        }

        /// <summary>
        /// Same load and mapping as SelectDatasetTesseramenti, but a non-empty searchText keeps
        /// only rows where some column contains that text; null or "" returns the whole table.
        /// </summary>
        public static async Task<BindingList<Tesseramento>> SelectDatasetTesseramentiFilterText(string? searchText = null)
        {
            BindingList<Tesseramento> people = new BindingList<Tesseramento>();

            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    // Costruzione della query dinamica
                    StringBuilder queryBuilder = new StringBuilder("SELECT * FROM public.tesseramenti");

                    // The WHERE clause ORs one test per column. Each casts the column to text so
                    // numbers and dates can be matched as strings, and ILIKE makes the match
                    // case-insensitive: for searchText "ros" a row with cognome "Rossi" matches,
                    // as does one whose email contains "ros". A % or _ inside searchText acts as
                    // an ILIKE wildcard, since the value is joined between '%' marks on the
                    // server.
                    if (!string.IsNullOrEmpty(searchText))
                    {
                        queryBuilder.Append(" WHERE ");
                        // These names must match the table's columns; they only build the filter,
                        // while the mapping below still reads by position.
                        List<string> columns = new List<string>
                        {
                            "id", "id_live", "ente", "n_tessera", "cognome", "nome", "sesso",
                            "data_nascita", "luogo_nascita", "cf", "sigla_categoria", "categoria",
                            "codice_team", "nome_team", "indirizzo", "cap", "luogo_residenza",
                            "indirizzo_residenza", "nazionalita", "regione", "telefono", "email",
                            "data_tesseramento", "data_scadenza", "inserted_at", "updated_at"
                        };

                        foreach (string column in columns)
                        {
                            // Every test refers to the same @SearchText placeholder, so the single
                            // parameter added below is bound into all 26 of them.
                            queryBuilder.Append($"{column}::text ILIKE '%' || @SearchText || '%' OR ");
                        }
                        // Each pass ends with " OR ", which is four characters including both
                        // spaces, so trimming four leaves the clause ending at the last '%':
                        // "a::text ILIKE ... OR b::text ILIKE ... OR " becomes "a::text ILIKE ...
                        // OR b::text ILIKE ...".
                        queryBuilder.Length -= 4; // Rimuove l'ultimo "OR "
                    }

                    NpgsqlCommand command = new NpgsqlCommand(queryBuilder.ToString(), connection);
                    // The parameter is added under the same condition as the WHERE clause, so the
                    // unfiltered query carries no parameter it does not use.
                    if (!string.IsNullOrEmpty(searchText))
                    {
                        command.Parameters.AddWithValue("@SearchText", searchText);
                    }

                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();
                        await Task.Run(() => adapter.Fill(dataTable));

                        foreach (DataRow row in dataTable.Rows)
                        {
                            Tesseramento p = new Tesseramento
                            {
                                Id = row[0] != DBNull.Value ? (int)row[0] : 0,
                                IdLive = row[1] != DBNull.Value ? (int)row[1] : 0,
                                Ente = row[2].ToString() ?? "",
                                NTessera = row[3].ToString() ?? "",
                                Cognome = row[4].ToString() ?? "",
                                Nome = row[5].ToString() ?? "",
                                Sesso = row[6].ToString() ?? "",
                                DataNascita = row[7] != DBNull.Value ? (DateTime)row[7] : DateTime.MinValue,
                                LuogoNascita = row[8].ToString() ?? "",
                                CF = row[9].ToString() ?? "",
                                SiglaCategoria = row[10].ToString() ?? "",
                                Categoria = row[11].ToString() ?? "",
                                CodiceTeam = row[12].ToString() ?? "",
                                NomeTeam = row[13].ToString() ?? "",
                                Indirizzo = row[14].ToString() ?? "",
                                CAP = row[15].ToString() ?? "",
                                LuogoResidenza = row[16].ToString() ?? "",
                                IndirizzoResidenza = row[17].ToString() ?? "",
                                Nazionalita = row[18].ToString() ?? "",
                                Regione = row[19].ToString() ?? "",
                                Telefono = row[20].ToString() ?? "",
                                Email = row[21].ToString() ?? "",
                                DataTesseramento = row[22] != DBNull.Value ? (DateTime)row[22] : DateTime.MinValue,
                                DataScadenza = row[23] != DBNull.Value ? (DateTime)row[23] : DateTime.MinValue,
                                InsertedAt = row[24] != DBNull.Value ? (DateTime)row[24] : DateTime.MinValue,
                                UpdatedAt = row[25] != DBNull.Value ? (DateTime)row[25] : DateTime.MinValue
                            };

                            people.Add(p);
                        }
                        await connection.CloseAsync();
                    }
                }
            }
            catch (Npgsql.NpgsqlException ex)
            {
                Console.WriteLine("Errore Npgsql: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("Errore InvalidOperationException: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore generico: " + ex.Message);
            }

            return people;
        }


        /// <summary>
        /// Loads public.team into Team objects. Column 1 is never read and varie is always set to
        /// "". Errors are printed and the list gathered so far is returned.
        /// </summary>
        public static async Task<BindingList<Team>> SelectDatasetTeam()
        {
            BindingList<Team> people = new BindingList<Team>();

            try
            {

                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM public.team", connection);
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();

                        await Task.Run(() => adapter.Fill(dataTable));

                        foreach (DataRow row in dataTable.Rows)
                        {
                            Team p = new Team
                            {
                                id = row[0] != DBNull.Value ? (int)row[0] : 0,
                                varie = "",
                                ente = row[2].ToString() ?? "",
                                codice_team = row[3].ToString() ?? "",
                                nome_team = row[4].ToString() ?? ""
                            };

                            people.Add(p);
                        }
                        await connection.CloseAsync();
                    }
                }

            }
            catch (Npgsql.NpgsqlException ex)
            {
                Console.WriteLine("Errore Npgsql: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("Errore InvalidOperationException: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore generico: " + ex.Message);
            }


            return people;
        }

        /// <summary>
        /// Loads the categories of one race. ID_GARA is an int formatted into the SQL text, so the
        /// filter reads id_gara=&lt;number&gt;. Errors are handled as in the other loaders.
        /// </summary>
        public static async Task<BindingList<categorie>> SelectDatasetCategorie(int ID_GARA)
        {
            BindingList<categorie> people = new BindingList<categorie>();

            try
            {

                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    NpgsqlCommand command = new NpgsqlCommand($"SELECT * FROM public.categorie WHERE id_gara={ID_GARA}", connection);
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();

                        await Task.Run(() => adapter.Fill(dataTable));

                        foreach (DataRow row in dataTable.Rows)
                        {
                            // per_eta is false when the column is null, otherwise
                            // Convert.ToBoolean of the stored value; index 12 being per_eta
                            // depends on the table's column order.
                            categorie p = new categorie
                            {
                                id = row[0] != DBNull.Value ? (int)row[0] : 0,
                                id_gara = row[1] != DBNull.Value ? (int)row[1] : 0,

                                id_gara_live = row[2] != DBNull.Value ? (int)row[2] : 0,
                                id_categoria_live = row[3] != DBNull.Value ? (int)row[3] : 0,
                                categoria = row[4].ToString() ?? "",
                                descrizione = row[5].ToString() ?? "",
                                ente = row[6].ToString() ?? "",
                                anno_min = row[7] != DBNull.Value ? (int)row[7] : 0,
                                anno_max = row[8] != DBNull.Value ? (int)row[8] : 0,
                                sesso = row[9].ToString() ?? "",
                                anno_nascita_min = row[10] != DBNull.Value ? (int)row[10] : 0,
                                anno_nascita_max = row[11] != DBNull.Value ? (int)row[11] : 0,
                                per_eta = row[12] != DBNull.Value && Convert.ToBoolean(row[12])
                            };

                            people.Add(p);
                        }
                        await connection.CloseAsync();
                    }
                }

            }
            catch (Npgsql.NpgsqlException ex)
            {
                Console.WriteLine("Errore Npgsql: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("Errore InvalidOperationException: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore generico: " + ex.Message);
            }


            return people;
        }

        /// <summary>
        /// Loads public.categorie_generali into the same categorie type. From id_gara_live on,
        /// every index here is one lower than in SelectDatasetCategorie, and id_gara is not read
        /// but fixed at 0. Errors are printed and the partial list returned.
        /// </summary>
        public static async Task<BindingList<categorie>> SelectDatasetCategorieGENERALI()
        {
            BindingList<categorie> people = new BindingList<categorie>();

            try
            {

                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM public.categorie_generali", connection);
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();

                        await Task.Run(() => adapter.Fill(dataTable));

                        foreach (DataRow row in dataTable.Rows)
                        {
                            categorie p = new categorie
                            {
                                id = row[0] != DBNull.Value ? (int)row[0] : 0,
                                id_gara = 0,

                                id_gara_live = row[1] != DBNull.Value ? (int)row[1] : 0,
                                id_categoria_live = row[2] != DBNull.Value ? (int)row[2] : 0,
                                categoria = row[3].ToString() ?? "",
                                descrizione = row[4].ToString() ?? "",
                                ente = row[5].ToString() ?? "",
                                anno_min = row[6] != DBNull.Value ? (int)row[6] : 0,
                                anno_max = row[7] != DBNull.Value ? (int)row[7] : 0,
                                sesso = row[8].ToString() ?? "",
                                anno_nascita_min = row[9] != DBNull.Value ? (int)row[9] : 0,
                                anno_nascita_max = row[10] != DBNull.Value ? (int)row[10] : 0,
                                per_eta = row[11] != DBNull.Value && Convert.ToBoolean(row[11])
                            };

                            people.Add(p);
                        }
                        await connection.CloseAsync();
                    }
                }

            }
            catch (Npgsql.NpgsqlException ex)
            {
                Console.WriteLine("Errore Npgsql: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("Errore InvalidOperationException: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore generico: " + ex.Message);
            }


            return people;
        }

        /// <summary>
        /// Returns the category name for an age, sex, body and race, or "" when no row matches or
        /// an error occurs. BETWEEN is inclusive at both ends, so eta 16 matches a row with
        /// anno_min 13 and anno_max 16. Only anno_min and anno_max are compared, whatever the
        /// category's per_eta, and sesso must equal the stored value exactly.
        /// </summary>
        public static async Task<string> SelectCategoriaDaEta(string ente, string sesso, int eta, int id_gara)
        {
            string categoria = "";
            try
            {

                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    NpgsqlCommand command = new NpgsqlCommand("SELECT categoria FROM public.categorie " + Environment.NewLine +
                        "WHERE @eta BETWEEN anno_min AND anno_max AND" + Environment.NewLine + "sesso=@sesso AND ente=@ente AND id_gara=@id_gara" + Environment.NewLine, connection);
                    command.Parameters.AddWithValue("@eta", eta);
                    // A null sesso or ente is sent as SQL NULL; an "=" comparison with NULL is
                    // never true, so the query then returns no rows and the result is "".
                    command.Parameters.AddWithValue("@sesso", (object?)sesso ?? DBNull.Value);
                    command.Parameters.AddWithValue("@ente", (object?)ente ?? DBNull.Value);
                    command.Parameters.AddWithValue("@id_gara", id_gara);
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();

                        await Task.Run(() => adapter.Fill(dataTable));

                        // When several categories match, each row overwrites the one before, so
                        // the last row returned wins; with no ORDER BY, which row comes last is up
                        // to the database.
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // A null categoria column gives "" here through DBNull.ToString().
                            categoria = row[0].ToString();
                        }
                        await connection.CloseAsync();
                    }
                }

            }
            catch (Npgsql.NpgsqlException ex)
            {
                Console.WriteLine("Errore Npgsql: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("Errore InvalidOperationException: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore generico: " + ex.Message);
            }


            return categoria;
        }

        /// <summary>
        /// Returns the live monitor settings for one race. The object starts with id 0, an empty
        /// link and abilitato false, so a race with no row, or a failed query, yields those
        /// defaults rather than null.
        /// </summary>
        public static async Task<live_monitor_eventi> SelectLiveMonitor(int id_gara)
        {
            live_monitor_eventi ev = new live_monitor_eventi();
            ev.id = 0;
            ev.id_gara = 0;
            ev.link = "";
            ev.abilitato = false;
            try
            {

                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM public.live_monitor_eventi " + Environment.NewLine +
                        "WHERE id_gara=" + id_gara, connection);
                    using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();

                        await Task.Run(() => adapter.Fill(dataTable));

                        // With several rows for the race the last one read wins. Convert.ToInt32
                        // and Convert.ToBoolean throw on a null column; the catch then returns ev
                        // with whatever fields were set before the failure.
                        foreach (DataRow row in dataTable.Rows)
                        {
                            ev.id = Convert.ToInt32(row[0]);
                            ev.id_gara = Convert.ToInt32(row[1]);
                            ev.link = row[2].ToString();
                            ev.abilitato = Convert.ToBoolean(row[3]);
                        }
                        await connection.CloseAsync();
                    }
                }

            }
            catch (Npgsql.NpgsqlException ex)
            {
                Console.WriteLine("Errore Npgsql: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("Errore InvalidOperationException: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore generico: " + ex.Message);
            }


            return ev;
        }

        #region 

        /// <summary>
        /// Returns two lists of category names for one race, filtered by age range, sex and body.
        /// The first list holds categories whose every condition pair is among the passed extra
        /// fields. The second holds categories with no conditions at all. Database errors are not
        /// caught here and reach the caller.
        /// </summary>
        public static async Task<(List<string> CategorieConCondizioni, List<string> CategorieSenzaCondizioni)> GetCategorieAsync(int id_gara, int anno, string sesso, string ente, List<(int idCampoExtra, string valore)> extraFields = null)
        {
            // The LEFT JOIN gives one row per condition of a category, and a single row with null
            // condition columns for a category that has none. The age filter uses anno_min and
            // anno_max only, whatever the category's per_eta.
            string query = @"
                        SELECT 
                            c.id, 
                            c.id_gara, 
                            c.id_gara_live, 
                            c.id_categoria_live, 
                            c.categoria, 
                            c.descrizione, 
                            c.ente, 
                            c.anno_min, 
                            c.anno_max, 
                            c.sesso,
                            cc.id AS id_condizione,
                            cc.id_campo_extra,
                            cc.valore_campo
                        FROM 
                            categorie c
                        LEFT JOIN 
                            categorie_condizioni cc ON c.id = cc.id_categoria
                        WHERE 
                            c.id_gara = @id_gara AND 
                            c.anno_min <= @anno AND 
                            c.anno_max >= @anno AND 
                            c.sesso = @sesso AND 
                            c.ente = @ente;
                    ";

            // Keyed by category name, so two categories with the same name in one race share one
            // condition list.
            Dictionary<string, List<(int idCampoExtra, string valore)>> categorieConCondizioni = new Dictionary<string, List<(int, string)>>();
            List<string> categorieSenzaCondizioni = new List<string>();

            // Create a connection
            using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                // Create a command
                using (NpgsqlCommand command = new NpgsqlCommand(query, connection))
                {
                    // Add parameters to the query
                    command.Parameters.AddWithValue("@id_gara", id_gara);
                    command.Parameters.AddWithValue("@anno", anno);
                    command.Parameters.AddWithValue("@sesso", sesso);
                    command.Parameters.AddWithValue("@ente", ente);

                    using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            string categoria = reader["categoria"].ToString();
                            // The as casts turn the DBNull of an unmatched join row into null,
                            // which is how a category without conditions is recognised below.
                            int? id_campo_extra = reader["id_campo_extra"] as int?;
                            string valore_campo = reader["valore_campo"] as string;

                            if (!id_campo_extra.HasValue)
                            {
                                // A name already collected is not added again. If a name first
                                // appears with conditions, a later condition-free row with that
                                // name is not listed; in the reverse order the name ends up in
                                // both collections.
                                if (!categorieConCondizioni.ContainsKey(categoria) && !categorieSenzaCondizioni.Contains(categoria))
                                {
                                    categorieSenzaCondizioni.Add(categoria);
                                }
                            }
                            else
                            {
                                if (!categorieConCondizioni.ContainsKey(categoria))
                                {
                                    categorieConCondizioni[categoria] = new List<(int, string)>();
                                }
                                // The pair holds the extra field id and the value it must have;
                                // valore_campo is null when the column is null.
                                categorieConCondizioni[categoria].Add((id_campo_extra.Value, valore_campo));
                            }
                        }
                    }
                }
            }

            List<string> finalCategorieConCondizioni = new List<string>();
            if (extraFields != null)
            {
                // Contains compares tuples by value, so both the id and the exact, case-sensitive
                // text must match: conditions (3,"SI") and (5,"A") are met by
                // [(3,"SI"),(5,"A"),(9,"X")] but not by [(3,"si"),(5,"A")]. Extra supplied fields
                // beyond the conditions do no harm.
                foreach (var pair in categorieConCondizioni)
                {
                    // A category is kept only if every one of its conditions appears among the
                    // supplied extra fields. With no extra fields passed, the list stays empty even
                    // when conditions exist. With an empty list, no category that has conditions
                    // is kept.
                    if (pair.Value.All(cond => extraFields.Contains(cond)))
                    {
                        finalCategorieConCondizioni.Add(pair.Key);
                    }
                }
            }

            return (finalCategorieConCondizioni, categorieSenzaCondizioni);
        }


        /// <summary>
        /// Chooses one main category and a list of extra category names for an entrant. The race's
        /// categories come from SelectRecordsAsync, then each one's conditions are loaded with a
        /// further call, so the number of round trips grows with the number of categories. Nothing
        /// here catches errors.
        /// </summary>
        public static async Task<(categorie categoriaPrincipale, List<string> categorieSecondarie)> CalcolaCategorie(int id_gara, int eta, string sesso, string ente, DateTime? data_nascita, BindingList<iscrizioni_gara_campi_extra_valori> campiExtraIscrizione = null)
        {
            categorie? categoriaPrincipale = null;
            List<string> categorieSecondarie = new List<string>();

            // Ottieni tutte le categorie
            BindingList<categorie> tutteLeCategorie = await db_ralmetec.SelectRecordsAsync<categorie>("public.categorie", "id_gara", id_gara, false, "", "ASC");

            // Stays 0 without a birth date, so birth-year categories then match only if their
            // range includes 0.
            int anno_nascita = 0;

            try
            {
                if(data_nascita != null) anno_nascita = data_nascita.Value.Year;
            }
            catch (Exception) { }

                foreach (categorie categoria in tutteLeCategorie)
            {
                // Ottieni le condizioni extra per ogni categoria
                BindingList<categorie_condizioni> condizioniCategoria = await db_ralmetec.SelectRecordsAsync<categorie_condizioni>("public.categorie_condizioni", "id_categoria", categoria.id, false, "", "ASC");

                string ente_categoria = "";

                if (categoria.ente != null)
                {
                    ente_categoria = categoria.ente;
                }

                // "MF" skips the sex test, so such a category fits either sex; any other value
                // must equal sesso exactly. per_eta picks the range: anno_min and anno_max against
                // eta, or anno_nascita_min and anno_nascita_max against the birth year. With
                // per_eta false and a range 2009 to 2010, an entrant born in 2010 matches whatever
                // eta is.
                if (categoria.sesso == "MF")
                {
                    if (categoria.per_eta)
                    {
                        if (eta >= categoria.anno_min && eta <= categoria.anno_max && ente == ente_categoria)
                        {
                            // Only categories without conditions can become the main one. Each
                            // match overwrites the previous one, so the last matching category in
                            // list order wins; if none matches, the result stays null.
                            if (condizioniCategoria.Count() <= 0)
                            {
                                categoriaPrincipale = categoria;
                            }
                        }
                    }
                    else
                    {
                        if (anno_nascita >= categoria.anno_nascita_min && anno_nascita <= categoria.anno_nascita_max && ente == ente_categoria)
                        {
                            if (condizioniCategoria.Count() <= 0)
                            {
                                categoriaPrincipale = categoria;
                            }
                        }
                    }
                }
                else
                {
                    if (categoria.per_eta)
                    {
                        if (eta >= categoria.anno_min && eta <= categoria.anno_max && sesso == categoria.sesso && ente == ente_categoria)
                        {
                            if (condizioniCategoria.Count() <= 0)
                            {
                                categoriaPrincipale = categoria;
                            }
                        }
                    }
                    else
                    {
                        if (anno_nascita >= categoria.anno_nascita_min && anno_nascita <= categoria.anno_nascita_max && sesso == categoria.sesso && ente == ente_categoria)
                        {
                            if (condizioniCategoria.Count() <= 0)
                            {
                                categoriaPrincipale = categoria;
                            }
                        }
                    }
                }


                // Extra categories depend only on their conditions: age, sex and body are not
                // checked here, so a category whose conditions all hold is added even when the
                // entrant is outside its range.
                if (condizioniCategoria.Count > 0)
                {
                    bool matchTutteLeCondizioni = true;
                    foreach (categorie_condizioni condizione in condizioniCategoria)
                    {
                        // Only the first extra value with that field id is looked at, and its
                        // value must equal the condition's value exactly. With
                        // campiExtraIscrizione null the lookup gives null, so every category with
                        // conditions fails and the list stays empty.
                        var campoExtraCorrispondente = campiExtraIscrizione?.FirstOrDefault(c => c.id_campo_extra == condizione.id_campo_extra);
                        if (campoExtraCorrispondente == null || campoExtraCorrispondente.valore_campo != condizione.valore_campo)
                        {
                            matchTutteLeCondizioni = false;
                            break;
                        }
                    }
                    if (matchTutteLeCondizioni)
                    {
                        categorieSecondarie.Add(categoria.categoria);
                    }
                }
            }

            return (categoriaPrincipale, categorieSecondarie);
        }
        /// <summary>
        /// Reads the extra-field values stored for one registration in one race, as (field id,
        /// value) pairs in the order the database returns them. Nothing is caught, so connection
        /// and query errors reach the caller.
        /// </summary>
        public static async Task<List<(int idCampoExtra, string valoreCampo)>> GetCampiExtraIscrittoAsync(
           int idGara, int idIscrizione)
        {
            var lista = new List<(int idCampoExtra, string valoreCampo)>();

            await using (var conn = new NpgsqlConnection(globals.StringaConnessione))
            {
                await conn.OpenAsync();
                var cmd = new NpgsqlCommand("SELECT id_campo_extra, valore_campo FROM iscrizioni_gara_campi_extra_valori WHERE id_gara = @idGara AND id_iscrizione = @idIscrizione", conn);

                // The names omit the @ used in the SQL text; Npgsql matches parameters with or
                // without that prefix.
                cmd.Parameters.AddWithValue("idGara", idGara);
                cmd.Parameters.AddWithValue("idIscrizione", idIscrizione);

                await using var reader = await cmd.ExecuteReaderAsync();
                while (await reader.ReadAsync())
                {
                    // GetString throws on a null valore_campo, which ends the read with an
                    // exception to the caller.
                    lista.Add((
                       reader.GetInt32(0),
                       reader.GetString(1)));

                }
            }

            return lista;
        }


        #endregion


        /// <summary>
        /// Returns each distinct value of columnName in tableName among rows where id_filed_name
        /// equals id_val, as strings. The three names are placed into the SQL text as given, so
        /// each must be a valid identifier there, and columnName must also be the result column's
        /// name because values are read back by it. Errors go to globals.log and the list so far,
        /// possibly empty, is returned.
        /// </summary>
        public static async Task<List<string>> SelectAllDistinctValuesWhere(string id_filed_name, int id_val, string columnName, string tableName)
        {
            List<string> distinctValues = new List<string>();

            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    using (NpgsqlCommand command = new NpgsqlCommand())
                    {
                        command.Connection = connection;
                        command.CommandText = $"SELECT DISTINCT {columnName} FROM {tableName} WHERE {id_filed_name} = {id_val}";

                        using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                // A null value becomes "" and is kept as an entry; the order is
                                // whatever the database returns for DISTINCT.
                                string value = reader[columnName].ToString();
                                distinctValues.Add(value);
                            }
                        }
                    }
                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                globals.log.Error($"SelectAllDistinctValuesWhere: " + ex.Message);
            }
            return distinctValues;
        }
        /// <summary>
        /// Renames, in one UPDATE, every registration of the race whose categoria is in
        /// categorieToUpdate to new_categoria. For id_gara 7, ["M1","M2"] and "M", rows of race 7
        /// in M1 or M2 become M. Errors are logged and not rethrown, so the caller sees no failure.
        /// </summary>
        public static async Task UpdateCategorieConGruppo(int id_gara, List<string> categorieToUpdate, string new_categoria)
        {
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    using (NpgsqlCommand command = new NpgsqlCommand())
                    {
                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.Text;

                        command.CommandText = "UPDATE public.iscrizioni SET categoria = @NewCategoria WHERE id_gara = @idGara AND categoria = ANY(@categorie)";
                        command.Parameters.AddWithValue("idGara", id_gara);
                        // The list goes as one text array compared with ANY, so the statement is
                        // the same for any number of names; an empty list matches no row, and a
                        // row whose categoria is NULL never matches.
                        command.Parameters.AddWithValue("categorie", categorieToUpdate.ToArray());
                        command.Parameters.AddWithValue("NewCategoria", new_categoria);

                        await command.ExecuteNonQueryAsync();
                    }
                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                globals.log.Error($"UpdateCategorieConGruppo: " + ex.Message);
            }

        }

    }
}
