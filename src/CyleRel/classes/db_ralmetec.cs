using Dapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Npgsql;
using System.Data.Common;
using CyleRel.forms;
using System.Text;

namespace CyleRel.classes
{
    public partial class db_ralmetec
    {
        public static bool IsValidTimeFormat(string input)
        {
            try
            {
                // A null or empty input counts as a valid time, so an empty field passes the
                // check.
                if (input != null && input != "")
                {
                    // Hours take one or more digits, minutes and seconds 00-59, and an optional
                    // fraction of 1 to 3 digits. For example "1:05:09" and "125:00:00.5" match,
                    // while "12:60:00" and "12:30:15.1234" do not.
                    string pattern = @"^(?:(?:[0-9]+|1[0-9]+|2[0-3]+):[0-5][0-9]:[0-5][0-9](?:\.\d{1,3})?|(?:[0-9]+):[0-5][0-9]:[0-5][0-9](?:\.\d{1,3})?)$";
                    return Regex.IsMatch(input, pattern);
                }
                else
                    return true;
            }
            catch
            {
                // Any exception from the match also reports the input as valid.
                return true;
            }
        }
        /// <summary>
        /// Returns true only when a connection can be opened with the given string. Every exception
        /// is swallowed and reported as false.
        /// </summary>
        public static async Task<bool> testDb(string stringa_connessione)
        {
            bool res = false;
            try
            {

                var conn = new NpgsqlConnection(stringa_connessione);
                await conn.OpenAsync();
                await conn.CloseAsync();
                res = true;
            }
            catch (Exception)
            {
            }

            return res;
        }
        /// <summary>
        /// true enables the log_subscriptions trigger on iscrizioni and false disables it. Errors
        /// are logged and not rethrown, so callers cannot tell whether the switch happened.
        /// </summary>
        public static async Task AbilitaDisabilitaTriggerLog(bool stato)
        {
            try
            {
                // The interpolated SQL can only receive the two fixed words ENABLE or DISABLE,
                // never caller text.
                string status = "DISABLE";
                if (stato)
                {
                    status = "ENABLE";
                }
                using (var conn = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync();
                    using (var cmd = new NpgsqlCommand($"ALTER TABLE public.iscrizioni {status} TRIGGER log_subscriptions", conn))
                    {
                        await cmd.ExecuteNonQueryAsync();
                    }
                    await conn.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("AbilitaDisabilitaTriggerLog: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the distinct ids of UPDATE log rows for one race. On error the failure is logged
        /// and the list collected so far, possibly empty, is returned.
        /// </summary>
        public static async Task<List<int>> GetUpdateRecordsLog(int id_gara)
        {
            List<int> ids = new List<int>();
            try
            {
                string commandText = @"SELECT DISTINCT id FROM public.tabella_log_iscrizioni WHERE operazione = 'UPDATE' AND id_gara = @id_gara";
                using (NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync();
                    using (NpgsqlCommand command = new NpgsqlCommand(commandText, conn))
                    {
                        command.Parameters.AddWithValue("id_gara", id_gara);
                        using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                ids.Add(reader.GetInt32(0));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("Get UPDATE records Log: " + ex.Message);
            }
            return ids;
        }
        /// <summary>
        /// Removes only the UPDATE log entries for this live registration id within this race.
        /// Other operations in the log stay.
        /// </summary>
        public static async Task DeleteRecordsLogUpdate(int id_live, int id_gara)
        {
            try
            {
                string commandText = @"DELETE FROM public.tabella_log_iscrizioni WHERE id_iscrizione_live = @id_live AND id_gara = @id_gara AND operazione = 'UPDATE'";
                using (NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync();
                    using (NpgsqlCommand command = new NpgsqlCommand(commandText, conn))
                    {
                        command.Parameters.AddWithValue("id_live", id_live);
                        command.Parameters.AddWithValue("id_gara", id_gara);
                        await command.ExecuteNonQueryAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("Delete UPDATE records Log: " + ex.Message);
            }

        }

        /// <summary>
        /// Returns 1 when the device row was inserted. It returns 0 when a row with the same
        /// id_dispositivo already exists, or when any error was logged.
        /// </summary>
        public static async Task<int> InsertDevice(dispositivi dev)
        {
            int res = 0;
            try
            {
                // The INSERT ... SELECT ... WHERE NOT EXISTS form turns a duplicate id_dispositivo
                // into a no-op instead of a second row.
                string commandText = "INSERT INTO dispositivi (id_dispositivo, " + Environment.NewLine +
                            "tipologia, indirizzo_ip, porta_tcp_ascolto, porta_tcp_comandi, num_antenne, etichetta, id_cloud, versione_fw, tipo_rilevazione)" + Environment.NewLine +
                            " SELECT @id_dev, @type, @ip, @tcp_listen, @tcp_cmd, @n_ant, @label, @id_cloud, @versione_fw, @tipo_rilevazione " + Environment.NewLine +
                            " WHERE NOT EXISTS (" + Environment.NewLine +
                            " SELECT id_dispositivo FROM dispositivi WHERE id_dispositivo=@id_dev);";

                NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione);
                await conn.OpenAsync();
                NpgsqlCommand cmd = new NpgsqlCommand(commandText, conn);
                try
                {
                    cmd.Parameters.AddWithValue("id_dev", dev.id_dispositivo);
                    cmd.Parameters.AddWithValue("type", dev.tipologia);
                    cmd.Parameters.AddWithValue("ip", dev.indirizzo_ip);
                    cmd.Parameters.AddWithValue("tcp_listen", dev.porta_tcp_ascolto);
                    cmd.Parameters.AddWithValue("tcp_cmd", dev.porta_tcp_comandi);
                    cmd.Parameters.AddWithValue("n_ant", dev.num_antenne);
                    cmd.Parameters.AddWithValue("label", dev.etichetta);
                    cmd.Parameters.AddWithValue("id_cloud", dev.id_cloud);
                    cmd.Parameters.AddWithValue("versione_fw", dev.versione_fw);
                    cmd.Parameters.AddWithValue("tipo_rilevazione", dev.tipo_rilevazione);
                    res = await cmd.ExecuteNonQueryAsync();
                }
                finally
                {
                    if (cmd != null)
                        cmd.Dispose();
                }
                await conn.CloseAsync();
            }
            catch (Exception ex)
            {
                globals.log.Error("insert dev error: " + ex.Message);
            }
            return res;
        }

#if LEGACY_GARE_COLUMNS // an older gare layout (nome, data, localita, ...); the InsertGara of db_ralmetec.ChecksAndInserts.cs is the one built
        /// <summary>
        /// On a single inserted row, returns the id looked up afterwards by race name, or 0 if none
        /// is found. Otherwise it returns the affected row count, or 0 after a logged error.
        /// </summary>
        public static async Task<int> InsertGara(gare gara)
        {
            int res = 0;
            string commandText = String.Empty;
            string query = String.Empty;
            try
            {
                NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione);
                await conn.OpenAsync();

                commandText = @"INSERT INTO public.gare(
                    nome, data, localita, luogo_partenza, data_creazione, video_partenza, ip_video_partenza, ritardo_download_video, num_chip_precaricati, intermedi_previsti, 
                    classifica_crescente, download_immagini_in_assoluta, riferimento_orario, file_immagini, cartella_partenza, immagini_per_categoria, gestione_categorie_atleta, 
                    ww_campionati_gara, visibilita_classifiche_cloud, cod_gara, download_report_delta_nano, url_download_report_delta_nano, user_download_report_delta_nano, 
                    pwd_download_report_delta_nano, metodo_report_delta_nano, show_start_list, n_staff, competizione, classifica_crescente__percorsi_multi, show_immagini_partenza)
                    VALUES(@nome, @data, @localita, @luogo_partenza, @data_creazione, @video_partenza, @ip_video_partenza, @ritardo_download_video, @num_chip_precaricati, 
                    @intermedi_previsti, @classifica_crescente, @download_immagini_in_assoluta, @riferimento_orario, @file_immagini, @cartella_partenza, @immagini_per_categoria, 
                    @gestione_categorie_atleta, @ww_campionati_gara, @visibilita_classifiche_cloud, @cod_gara, @download_report_delta_nano, @url_download_report_delta_nano, 
                    @user_download_report_delta_nano, @pwd_download_report_delta_nano, @metodo_report_delta_nano, @show_start_list, @n_staff, @competizione, 
                    @iscr_percorso_multi, @show_immagini_partenza);";
                NpgsqlCommand cmd = new NpgsqlCommand(commandText, conn);
                try
                {
                    cmd.Parameters.AddWithValue("nome", gara.nome);
                    cmd.Parameters.AddWithValue("data", gara.data);
                    cmd.Parameters.AddWithValue("localita", gara.localita);
                    cmd.Parameters.AddWithValue("luogo_partenza", gara.luogo_partenza);
                    cmd.Parameters.AddWithValue("data_creazione", gara.data_creazione);
                    cmd.Parameters.AddWithValue("video_partenza", gara.video_partenza);
                    cmd.Parameters.AddWithValue("ip_video_partenza", gara.ip_video_partenza);
                    cmd.Parameters.AddWithValue("ritardo_download_video", gara.ritardo_download_video);
                    cmd.Parameters.AddWithValue("num_chip_precaricati", gara.num_chip_precaricati);
                    cmd.Parameters.AddWithValue("intermedi_previsti", gara.intermedi_previsti);
                    cmd.Parameters.AddWithValue("classifica_crescente", gara.classifica_crescente);
                    cmd.Parameters.AddWithValue("download_immagini_in_assoluta", gara.download_immagini_in_assoluta);
                    // A null time reference is stored as "MAC". The other nullable text fields
                    // below are stored as empty strings instead of NULL.
                    cmd.Parameters.AddWithValue("riferimento_orario", gara.riferimento_orario == null ? "MAC" : gara.riferimento_orario);
                    cmd.Parameters.AddWithValue("file_immagini", gara.file_immagini == null ? "" : gara.file_immagini);
                    cmd.Parameters.AddWithValue("cartella_partenza", gara.cartella_partenza == null ? "" : gara.cartella_partenza);
                    cmd.Parameters.AddWithValue("immagini_per_categoria", gara.immagini_per_categoria);
                    cmd.Parameters.AddWithValue("gestione_categorie_atleta", gara.gestione_categorie_atleta);
                    cmd.Parameters.AddWithValue("ww_campionati_gara", gara.ww_campionati_gara);
                    cmd.Parameters.AddWithValue("visibilita_classifiche_cloud", gara.visibilita_classifiche_cloud);
                    cmd.Parameters.AddWithValue("cod_gara", gara.cod_gara == null ? "" : gara.cod_gara);
                    cmd.Parameters.AddWithValue("download_report_delta_nano", gara.download_report_delta_nano);
                    cmd.Parameters.AddWithValue("url_download_report_delta_nano", gara.url_download_report_delta_nano == null ? "" : gara.url_download_report_delta_nano);
                    cmd.Parameters.AddWithValue("user_download_report_delta_nano", gara.user_download_report_delta_nano == null ? "" : gara.user_download_report_delta_nano);
                    cmd.Parameters.AddWithValue("pwd_download_report_delta_nano", gara.pwd_download_report_delta_nano == null ? "" : gara.pwd_download_report_delta_nano);
                    cmd.Parameters.AddWithValue("metodo_report_delta_nano", gara.metodo_report_delta_nano);
                    cmd.Parameters.AddWithValue("show_start_list", gara.show_start_list);
                    cmd.Parameters.AddWithValue("n_staff", gara.n_staff);
                    cmd.Parameters.AddWithValue("competizione", gara.competizione);
                    cmd.Parameters.AddWithValue("iscr_percorso_multi", gara.iscr_percorso_multi);
                    cmd.Parameters.AddWithValue("show_immagini_partenza", gara.show_immagini_partenza);

                    // Builds a log line only and is never executed. Whitespace is collapsed and
                    // each parameter name is replaced textually with its value. This also rewrites
                    // column names that contain the same text, so the line is a reading aid, not
                    // runnable SQL.
                    string cmdString = Regex.Replace(cmd.CommandText, @"\s+", " ");
                    foreach (NpgsqlParameter p in cmd.Parameters)
                    {
                        // The report-download password is left out of the logged text, and null
                        // values are left as their placeholder.
                        if (p.Value != null && p.ParameterName != "pwd_download_report_delta_nano")
                            cmdString = cmdString.Replace(p.ParameterName, p.Value.ToString());
                    }

                    globals.log.Warning(cmdString);

                    res = await cmd.ExecuteNonQueryAsync();
                    if (res == 1)
                    {
                        int new_id = 0;
                        // The new id is found by nome, so this relies on the race name identifying
                        // the row just inserted.
                        string commandText2 = "SELECT id FROM public.gare WHERE nome=@nome";
                        NpgsqlCommand cmd2 = new NpgsqlCommand(commandText2, conn);
                        cmd2.Parameters.AddWithValue("nome", gara.nome);
                        var result = await cmd2.ExecuteScalarAsync();
                        if (result != null)
                            new_id = Convert.ToInt32(result);
                        cmd2.Dispose();
                        return new_id;
                    }
                }
                finally
                {
                    if (cmd != null)
                        cmd.Dispose();
                }
                await conn.CloseAsync();
            }
            catch (Exception ex)
            {
                globals.log.Error(ex.Message + Environment.NewLine + "   Sql: " + query);
            }
            return res;
        }
#endif

#if LEGACY_INTERMEDI_COLUMNS // an older punti_rilevazione_intermedi layout (nome, distanza, tempi, ...); nothing calls it
        /// <summary>
        /// Returns the number of inserted rows, 0 after a logged error. A null modalita_inserimento
        /// is stored as an empty string.
        /// </summary>
        public static async Task<int> InsertIntermedio(punti_rilevazione_intermedi intermedio)
        {
            int res = 0;
            string commandText = String.Empty;
            string query = String.Empty;
            try
            {
                NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione);
                await conn.OpenAsync();

                commandText = @"INSERT INTO public.punti_rilevazione_intermedi(id_gara, id_percorso, id_percorso_live, nome, 
                        descrizione, distanza, tempo_minimo, tempo_massimo, modalita_inserimento) 
                    VALUES (@id_gara, @id_percorso, @id_percorso_live, @nome, @descrizione, @distanza, @tempo_minimo, @tempo_massimo, @modalita_inserimento);";
                NpgsqlCommand cmd = new NpgsqlCommand(commandText, conn);
                try
                {
                    cmd.Parameters.AddWithValue("id_gara", intermedio.id_gara);
                    cmd.Parameters.AddWithValue("id_percorso", intermedio.id_percorso);
                    cmd.Parameters.AddWithValue("id_percorso_live", intermedio.id_percorso_live);
                    cmd.Parameters.AddWithValue("nome", intermedio.nome);
                    cmd.Parameters.AddWithValue("descrizione", intermedio.descrizione);
                    cmd.Parameters.AddWithValue("distanza", intermedio.distanza);
                    cmd.Parameters.AddWithValue("tempo_minimo", intermedio.tempo_minimo);
                    cmd.Parameters.AddWithValue("tempo_massimo", intermedio.tempo_massimo);
                    cmd.Parameters.AddWithValue("modalita_inserimento", intermedio.modalita_inserimento == null ? "" : intermedio.modalita_inserimento);
                    res = await cmd.ExecuteNonQueryAsync();
                }
                finally
                {
                    if (cmd != null)
                        cmd.Dispose();
                }

                await conn.CloseAsync();
            }
            catch (Exception ex)
            {
                globals.log.Error(ex.Message + Environment.NewLine + "   Sql: " + query);
            }
            return res;
        }
#endif

        /// <summary>
        /// Returns the number of inserted rows, 0 after a logged error. Parameter names are mapped
        /// one to one onto the percorsi columns listed in the SQL.
        /// </summary>
        public static async Task<int> InsertPercorso(percorsi per)
        {
            int res = 0;
            try
            {

                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();
                    string insertQuery = @"INSERT INTO public.percorsi (id_gara, nome, descrizione, lunghezza, num_giri, gun_start, 
                                        id_percorso_live, misura_velocita, bandiera_scacchi, durata_massima, tipo_percorso, 
                                        en_associa_per_intermedio, n_intermedi_associazione, en_associa_per_pettorale, da_pettorale, a_pettorale)
                                        VALUES (@IdGara, @Nome, @Descrizione, @Lunghezza, @NumGiri, @GunStart, @IdPercorsoLive, 
                                        @MisuraVelocita, @BandieraScacchi, @DurataMassima, @TipoPercorso,
                                        @AssociaIntermedio, @NIntermedi, @AssociaPettorale, @DaPettorale, @APettorale)";

                    using (NpgsqlCommand command = new NpgsqlCommand(insertQuery, connection))
                    {
                        command.Parameters.AddWithValue("IdGara", per.id_gara);
                        command.Parameters.AddWithValue("Nome", per.nome);
                        command.Parameters.AddWithValue("Descrizione", per.descrizione);
                        command.Parameters.AddWithValue("Lunghezza", per.lunghezza);
                        command.Parameters.AddWithValue("NumGiri", per.num_giri);
                        command.Parameters.AddWithValue("GunStart", per.gun_start);
                        command.Parameters.AddWithValue("IdPercorsoLive", per.id_percorso_live);
                        command.Parameters.AddWithValue("MisuraVelocita", per.misura_velocita);
                        command.Parameters.AddWithValue("BandieraScacchi", per.bandiera_scacchi);
                        command.Parameters.AddWithValue("DurataMassima", per.durata_massima);
                        command.Parameters.AddWithValue("TipoPercorso", per.tipo_percorso);
                        command.Parameters.AddWithValue("AssociaIntermedio", per.en_associa_per_intermedio);
                        command.Parameters.AddWithValue("NIntermedi", per.n_intermedi_associazione);
                        command.Parameters.AddWithValue("AssociaPettorale", per.en_associa_per_pettorale);
                        command.Parameters.AddWithValue("DaPettorale", per.da_pettorale);
                        command.Parameters.AddWithValue("APettorale", per.a_pettorale);
                        res = await command.ExecuteNonQueryAsync();
                    }

                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("InsertPercorso: " + ex.Message);
            }
            return res;
        }


        /// <summary>
        /// Column names come from T's public property names, except id and combobox_display_value.
        /// Every other property must therefore match a column of nome_tabella. The table name is
        /// interpolated into the SQL, so it must come from code, not from user input.
        /// </summary>
        public static async Task<string> InsertAsync<T>(string nome_tabella, T item)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync();
                    using (NpgsqlCommand cmd = new NpgsqlCommand())
                    {
                        cmd.Connection = conn;
                        var properties = typeof(T).GetProperties().Where(p => p.Name != "id" && p.Name != "combobox_display_value");
                        string columns = string.Join(", ", properties.Select(p => p.Name));
                        string values = string.Join(", ", properties.Select(p => "@" + p.Name));

                        cmd.CommandText = $"INSERT INTO {nome_tabella} ({columns}) VALUES ({values})";
                        foreach (var prop in properties)
                        {
                            cmd.Parameters.AddWithValue("@" + prop.Name, prop.GetValue(item));
                        }
                        await cmd.ExecuteNonQueryAsync();
                    }
                    await conn.CloseAsync();
                }
                // Returns "ok" on success, otherwise a message with the exception text that
                // callers can show.
                return "ok";
            }
            catch (Exception ex)
            {
                globals.log.Error("InsertAsync : " + ex.Message);
                return ("Si è verificato un errore: " + ex.Message);
            }
        }

        /// <summary>
        /// Like InsertAsync, but it skips a longer list of non-column properties and returns the
        /// generated id. It returns -1 after a logged error.
        /// </summary>
        public static async Task<int> InsertAsyncReturnId<T>(string nome_tabella, T item)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync();
                    using (NpgsqlCommand cmd = new NpgsqlCommand())
                    {
                        cmd.Connection = conn;
                        var properties = typeof(T).GetProperties().Where(p => p.Name != "id" && p.Name !="_gare_campionati" && p.Name != "Error" && p.Name != "Item" && p.Name != "CategorieSecondarie" && p.Name != "NomeCognome");
                        string columns = string.Join(", ", properties.Select(p => p.Name));
                        string values = string.Join(", ", properties.Select(p => "@" + p.Name));

                        cmd.CommandText = $"INSERT INTO {nome_tabella} ({columns}) VALUES ({values}) RETURNING id";
                        foreach (var prop in properties)
                        {
                            if (prop.Name != "_gare_campionati")
                            {
                                var value = prop.GetValue(item);
                                // Null property values are sent as DBNull so the column receives
                                // SQL NULL.
                                cmd.Parameters.AddWithValue("@" + prop.Name, value ?? DBNull.Value);
                            }
                        }
                        var id = await cmd.ExecuteScalarAsync();
                        await conn.CloseAsync();
                        // The RETURNING id value is cast directly to int, so the table's id column
                        // must be an integer type.
                        return (int)id;
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("InsertAsync : " + ex.Message);
                return -1;
            }
        }


        /// <summary>
        /// The column list excludes id and NomeCompletoTesserato. Null values are sent as DBNull.
        /// Returns the affected row count, 0 after a logged error.
        /// </summary>
        public static async Task<int> InsertObjectIntoTable<T>(string tableName, T obj)
        {
            int res = 0;
            string query = string.Empty;
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    using (NpgsqlCommand command = new NpgsqlCommand())
                    {
                        command.Connection = connection;

                        PropertyInfo[] properties = typeof(T).GetProperties();
                        string columnNames = string.Join(", ", properties.Where(p => p.Name != "id" && p.Name != "NomeCompletoTesserato").Select(p => p.Name));
                        string valuePlaceholders = string.Join(", ", properties.Where(p => p.Name != "id" && p.Name != "NomeCompletoTesserato").Select(p => "@" + p.Name));

                        command.CommandText = $"INSERT INTO {tableName} ({columnNames}) VALUES ({valuePlaceholders})";

                        foreach (PropertyInfo property in properties)
                        {
                            var value = property.GetValue(obj);
                            command.Parameters.AddWithValue("@" + property.Name, value ?? DBNull.Value);
                        }
                        // This text is only for the console and the error log. Parameter values
                        // are pasted in so a failing insert can be read.
                        query = command.CommandText;

                        foreach (NpgsqlParameter parameter in command.Parameters)
                        {
                            query = query.Replace("@" + parameter.ParameterName, parameter.Value.ToString());
                        }

                        Console.WriteLine(query);
                        res = await command.ExecuteNonQueryAsync();
                    }

                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("InsertObjectIntoTable: " + ex.Message + Environment.NewLine + "   Sql: " + query);
            }
            return res;
        }

        /// <summary>
        /// Relies on the PostgreSQL default sequence name for a serial column, table_column_seq.
        /// For example ("gare", "id") reads gare_id_seq. nextval consumes the value even if no row
        /// ever uses it. Exceptions are not caught here.
        /// </summary>
        public static async Task<int> GetNextSerialId(string tableName, string idColumnName)
        {
            int nextSerialId = 0;
            using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                using (NpgsqlCommand command = new NpgsqlCommand($"SELECT nextval('{tableName}_{idColumnName}_seq')", connection))
                {
                    nextSerialId = Convert.ToInt32(await command.ExecuteScalarAsync());
                }
                await connection.CloseAsync();
            }
            return nextSerialId;
        }

        /// <summary>
        /// A device counts as saved only when id_dispositivo, tipologia and tipo_rilevazione all
        /// match. Connection and query exceptions propagate to the caller.
        /// </summary>
        public static async Task<bool> CheckIfCloudDevSaved(DeviceSerializer dev)
        {
            bool IsSaved = false;
            int res = 0;
            string commandText = @"SELECT COUNT(*) FROM public.dispositivi 
WHERE id_dispositivo = @id_dispositivo AND tipologia = @tipologia AND tipo_rilevazione = @tipo_rilevazione";

            NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione);
            await conn.OpenAsync();
            NpgsqlCommand cmd = new NpgsqlCommand(commandText, conn);
            try
            {
                cmd.Parameters.AddWithValue("id_dispositivo", dev.id_dispositivo);
                cmd.Parameters.AddWithValue("tipologia", dev.tipologia);
                cmd.Parameters.AddWithValue("tipo_rilevazione", dev.tipo_rilevazione);
                res = Convert.ToInt32(await cmd.ExecuteScalarAsync());
                if (res > 0)
                    IsSaved = true;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            await conn.CloseAsync();
            return IsSaved;
        }

        /// <summary>
        /// Columns are read by position 0 to 10, so the dispositivi column order must match these
        /// assignments. A NULL in any of them makes GetString or GetInt32 throw.
        /// </summary>
        public static async Task<List<dispositivi>> GetDbDevices()
        {
            List<dispositivi> devices = new List<dispositivi>();
            string commandText = $"SELECT * FROM dispositivi";

            NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione);
            await conn.OpenAsync();
            NpgsqlCommand cmd = new NpgsqlCommand(commandText, conn);
            try
            {
                await using NpgsqlDataReader reader = await cmd.ExecuteReaderAsync();
                while (await reader.ReadAsync())
                {
                    dispositivi d = new dispositivi();
                    d.id = reader.GetInt32(0);
                    d.id_dispositivo = reader.GetString(1);
                    d.tipologia = reader.GetString(2);
                    d.indirizzo_ip = reader.GetString(3);
                    d.porta_tcp_ascolto = reader.GetInt32(4);
                    d.porta_tcp_comandi = reader.GetInt32(5);
                    d.num_antenne = reader.GetInt32(6);
                    d.etichetta = reader.GetString(7);
                    d.id_cloud = reader.GetString(8);
                    d.versione_fw = reader.GetString(9);
                    d.tipo_rilevazione = reader.GetInt32(10);
                    devices.Add(d);
                }
                await conn.CloseAsync();
                return devices;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Deletes by the pair id_dispositivo and tipologia, not by the row id. Returns the number
        /// of rows removed.
        /// </summary>
        public static async Task<int> DeleteDevice(dispositivi dev)
        {
            int res = 0;
            string commandText = "DELETE FROM dispositivi " + Environment.NewLine +
                                " WHERE id_dispositivo = @id_dev AND tipologia = @type";

            NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione);
            await conn.OpenAsync();
            NpgsqlCommand cmd = new NpgsqlCommand(commandText, conn);
            try
            {
                cmd.Parameters.AddWithValue("id_dev", dev.id_dispositivo);
                cmd.Parameters.AddWithValue("type", dev.tipologia);
                res = await cmd.ExecuteNonQueryAsync();
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            await conn.CloseAsync();
            return res;
        }


        /// <summary>
        /// Only the label changes, matched on the row's primary id. Returns the affected row count.
        /// </summary>
        public static async Task<int> UpdateLabelDevice(dispositivi dev)
        {
            int res = 0;
            string commandText = "UPDATE dispositivi SET etichetta = @etichetta " + Environment.NewLine +
                                 " WHERE id=@id ;";

            NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione);
            await conn.OpenAsync();
            NpgsqlCommand cmd = new NpgsqlCommand(commandText, conn);
            try
            {
                cmd.Parameters.AddWithValue("etichetta", dev.etichetta);
                cmd.Parameters.AddWithValue("id", dev.id);
                res = await cmd.ExecuteNonQueryAsync();
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            await conn.CloseAsync();
            return res;
        }

        /// <summary>
        /// Assigns a chip or bib value to one competitor only when no row in the same race already
        /// holds it. Returns true after the update, false when the value is taken or an error was
        /// logged. tableName and campo_verifica are interpolated, so they must come from code.
        /// </summary>
        public static async Task<bool> UpdateChipPettoraleAsync(string tableName, int id_gara, int id_concorrente, string campo_verifica, string codice_chip_pettorale)
        {
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();
                    // Verify if value exists
                    string selectQuery = $"SELECT COUNT(*) FROM {tableName} WHERE {campo_verifica} = @valore_campo AND id_gara = @id_gara";
                    using (NpgsqlCommand selectCommand = new NpgsqlCommand(selectQuery, connection))
                    {
                        selectCommand.Parameters.AddWithValue("@valore_campo", codice_chip_pettorale);
                        selectCommand.Parameters.AddWithValue("@id_gara", id_gara);

                        // The uniqueness check is scoped to id_gara, while the update below
                        // matches only on id. The competitor id must therefore belong to that
                        // race.
                        int count = Convert.ToInt32(await selectCommand.ExecuteScalarAsync());
                        //if count = 0 then valore campo is available to be updated
                        if (count == 0)
                        {
                            // Update the record of id number
                            string updateQuery = $"UPDATE {tableName} SET {campo_verifica} = @valore_campo WHERE id = @id_concorrente";
                            using (NpgsqlCommand updateCommand = new NpgsqlCommand(updateQuery, connection))
                            {
                                updateCommand.Parameters.AddWithValue("@valore_campo", codice_chip_pettorale);
                                updateCommand.Parameters.AddWithValue("@id_concorrente", id_concorrente);
                                int rowsAffected = await updateCommand.ExecuteNonQueryAsync();
                                Console.WriteLine($"Aggiornate {rowsAffected} righe.");
                                return true;
                            }
                        }
                    }
                    await connection.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("UpdateChipAsync: " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// All key/value pairs are ANDed together, and the keys become both column names and
        /// parameter names. An empty dictionary leaves an incomplete WHERE, the exception is
        /// swallowed, and false is returned, the same as "not found".
        /// </summary>
        public static async Task<bool> CheckIfRecordExistsAsync(string tableName, Dictionary<string, object> fieldValuesToCheck)
        {
            bool result = false;
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    StringBuilder queryBuilder = new StringBuilder();
                    queryBuilder.Append($"SELECT COUNT(*) FROM {tableName} WHERE ");

                    // Costruisci dinamicamente la query in base ai campi e ai valori forniti
                    foreach (var fieldValue in fieldValuesToCheck)
                    {
                        queryBuilder.Append($"{fieldValue.Key} = @{fieldValue.Key} AND ");
                    }

                    // Rimuovi l'ultimo "AND " dalla query
                    queryBuilder.Length -= 5;

                    using (NpgsqlCommand command = new NpgsqlCommand(queryBuilder.ToString(), connection))
                    {
                        // Aggiungi dinamicamente i parametri alla query in base ai campi e ai valori forniti
                        foreach (var fieldValue in fieldValuesToCheck)
                        {
                            command.Parameters.AddWithValue($"@{fieldValue.Key}", fieldValue.Value);
                        }

                        int count = Convert.ToInt32(await command.ExecuteScalarAsync());
                        result = count > 0;
                    }
                    await connection.CloseAsync();
                }
            }
            catch (Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// Counts rows in the race whose epc equals chip and whose id differs from every
        /// competitor id linked to this bib in the _rew table. For example, if the subquery yields
        /// {5, 7}, rows 5 and 7 are not counted. If it yields nothing, &lt;&gt; ALL is true and
        /// every row with the chip is counted. Errors return false.
        /// </summary>
        public static async Task<bool> CheckIfPettoraleChipExists(string tableName, int id_gara, string chip, string pettorale)
        {
            bool result = false;
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();
                    string selectQuery = $"SELECT COUNT(*) FROM {tableName} WHERE epc = @valore_chip AND id_gara = @id_gara AND id <> ALL(SELECT concorrente_id FROM {tableName}_rew WHERE numero_pettorale = @pettorale AND id_gara = @id_gara)";
                    using (NpgsqlCommand selectCommand = new NpgsqlCommand(selectQuery, connection))
                    {
                        selectCommand.Parameters.AddWithValue("@valore_chip", chip);
                        selectCommand.Parameters.AddWithValue("@id_gara", id_gara);
                        selectCommand.Parameters.AddWithValue("@pettorale", pettorale);

                        int count = Convert.ToInt32(await selectCommand.ExecuteScalarAsync());
                        result = count > 0;
                    }
                    await connection.CloseAsync();
                }
            }
            catch (Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// The first two columns are read by position as the original and converted code. Errors
        /// are swallowed and the rows read so far are returned.
        /// </summary>
        public static async Task<BindingList<ChipConversion>> GetMaskedChipList()
        {
            BindingList<ChipConversion> db_list = new BindingList<ChipConversion>();
            try
            {
                string commandText = $"SELECT * FROM chip_mask";

                var conn = new NpgsqlConnection(globals.StringaConnessione);
                await conn.OpenAsync();
                var cmd = new NpgsqlCommand(commandText, conn);
                try
                {
                    await using var reader = await cmd.ExecuteReaderAsync();
                    while (await reader.ReadAsync())
                    {
                        ChipConversion d = new ChipConversion(reader.GetString(0), reader.GetString(1));
                        db_list.Add(d);
                    }
                    await conn.CloseAsync();
                }
                finally
                {
                    if (cmd != null)
                        cmd.Dispose();
                }

            }
            catch
            {
            }
            return db_list;
        }
        /// <summary>
        /// When delete_all is true, epc is ignored and every conversion is removed. Exceptions
        /// propagate to the caller.
        /// </summary>
        public static async Task<int> DeleteMaskedChipList(bool delete_all, string epc)
        {
            int res = 0;
            string commandText = "DELETE FROM chip_mask " + Environment.NewLine +
                                 " WHERE epc = @epcreal";

            if (delete_all)
            {
                commandText = $"DELETE FROM chip_mask";
            }
            var conn = new NpgsqlConnection(globals.StringaConnessione);
            await conn.OpenAsync();
            var cmd = new NpgsqlCommand(commandText, conn);
            try
            {
                if (!delete_all)
                {
                    cmd.Parameters.AddWithValue("epcreal", epc);
                }
                res = await cmd.ExecuteNonQueryAsync();
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            await conn.CloseAsync();
            return res;
        }
        public static async Task<int> InsertMaskedChipList(List<ChipConversion> list_data)
        {
            int res = 0;
            try
            {
                // Connessione a PostgreSQL
                using (NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync();
                    using (NpgsqlCommand cmd = new NpgsqlCommand())
                    {
                        cmd.Connection = conn;

                        StringBuilder sb = new StringBuilder();
                        sb.Append("INSERT INTO chip_mask (epc, epc_masked) VALUES ");

                        var parameters = new List<NpgsqlParameter>();
                        int i = 0;
                        foreach (var c in list_data)
                        {
                            sb.Append($"(@epc{i}, @epcmasked{i}), ");
                            parameters.Add(new NpgsqlParameter($"@epc{i}", c.Epc));
                            parameters.Add(new NpgsqlParameter($"@epcmasked{i}", c.EpcConverted));
                            i++;
                        }

                        // Rimuovi l'ultima virgola
                        sb.Remove(sb.Length - 2, 2);

                        sb.Append(" ON CONFLICT DO NOTHING");

                        // Imposta il comando
                        cmd.CommandText = sb.ToString();

                        // Aggiungi parametri
                        cmd.Parameters.AddRange(parameters.ToArray());

                        res = await cmd.ExecuteNonQueryAsync();
                    }
                    await conn.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("insert masked chip list: " + ex.Message);
            }
            return res;
        }


    }
}
