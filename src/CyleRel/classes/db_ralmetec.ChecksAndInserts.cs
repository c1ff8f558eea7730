using dBASE.NET;
using FontAwesome.Sharp;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Timers;

namespace CyleRel.classes
{
    public partial class db_ralmetec
    {
        public partial class TableField
        {
            public TableField()
            {
            }
        }

        /// <summary>
        /// Holds a table name and its field list. Nothing in this code fills it.
        /// </summary>
        public class Table
        {
            public string Name { get; set; }
            public List<TableField> Fields { get; set; }
            public Table() { }  
        }
        /// <summary>
        /// Returns true when at least one device row matches the box id with type 'cloud'. The
        /// selected columns are never read.
        /// </summary>
        public async static Task<bool> CheckIfDispetivoIsCloudAsync(DeviceSerializer dev)
        {
            string query = "SELECT * FROM dispositivi WHERE id_dispositivo = @Dev AND tipologia = 'cloud'";

            using (var connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                using (var command = new NpgsqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue("Dev", dev.box_id);
                    using (var reader = await command.ExecuteReaderAsync())
                    {
                        if (await reader.ReadAsync())
                        {
                            // The using blocks would also close the connection, so these calls
                            // only release it a little earlier.
                            await connection.CloseAsync();
                            return true;
                        }
                        else
                        {
                            await connection.CloseAsync();
                            return false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the race already has an entry with this bib or this chip.
        /// </summary>
        public static async Task<bool> CheckIfRecordExistsAsync(string tableName, int id_gara, string chip, string pettorale)
        {
            try
            {
                
                using (var connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();
                    
                    // The bib and the chip are alternatives, so a single match on either one
                    // within the race counts as already registered.
                    string query = $"SELECT COUNT(*) FROM {tableName} WHERE id_gara = {id_gara} AND (pettorale=@pettorale OR codice_chip=@chip)";
                    using (var command = new NpgsqlCommand(query, connection))
                    {
                        // A null bib or chip becomes an empty string, so a null argument matches
                        // rows whose column holds an empty string, not rows where it is NULL.
                        command.Parameters.AddWithValue("@pettorale", pettorale ?? string.Empty);
                        command.Parameters.AddWithValue("@chip", chip ?? string.Empty);
                        var count = Convert.ToInt32(await command.ExecuteScalarAsync());
                        return count > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("CheckIfRecordExistsAsync: " + ex.Message);
            }
            // Any failure, including a connection error, is logged and returns false, so callers
            // cannot tell an error from "not registered".
            return false;
        }

        
        public static async Task<bool> CheckIfRecordExistsDynamicAsync(string tableName, Dictionary<string, object> fieldValuesToCheck)
        {
            try
            {
                using (var connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    string query = $"SELECT COUNT(*) FROM {tableName} WHERE ";
                    // Each key serves as both the column name and the parameter name, so keys must
                    // be plain SQL identifiers. For example, {"id_gara": 5, "pettorale": "12"}
                    // gives "id_gara = @id_gara AND pettorale = @pettorale".
                    foreach (var field in fieldValuesToCheck)
                    {
                        string columnName = field.Key;
                        query += $"{columnName} = @{columnName} AND ";
                    }
                    

                    // The loop leaves a trailing " AND " after the last condition, and TrimEnd
                    // drops every trailing space, 'A', 'N' and 'D' character. With an empty
                    // dictionary the text ends at "WHERE", execution throws, and the catch below
                    // reports false.
                    query = query.TrimEnd(' ', 'A', 'N', 'D'); 

                    using (var command = new NpgsqlCommand(query, connection))
                    {
                        // Parameters are added with the same keys used in the loop above, so every
                        // placeholder in the query gets a value.
                        foreach (var field in fieldValuesToCheck)
                        { 
                            string columnName = field.Key;
                            object value = field.Value;
                            command.Parameters.AddWithValue($"@{columnName}", value);
                        }
                        var count = Convert.ToInt32(await command.ExecuteScalarAsync());
                        return count > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error($"CheckIfRecordExistsAsync: {ex.Message}");
            }
            // As in CheckIfRecordExistsAsync, errors are logged and reported as false.
            return false;
        }

        /// <summary>
        /// Unlike the two checks above, this one has no catch, so connection and query errors reach
        /// the caller.
        /// </summary>
        public static async Task<bool> CheckIfCodeExistsAsync(string codice, int id_gara)
        {
            using (var connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                using (var command = new NpgsqlCommand("SELECT COUNT(*) FROM public.iscrizioni WHERE codice_chip = @codice AND id_gara = @id_gara", connection))
                {

                    command.Parameters.AddWithValue("@codice", codice);
                    command.Parameters.AddWithValue("@id_gara", id_gara);

                    var count = Convert.ToInt32(await command.ExecuteScalarAsync());
                    return count > 0;
                }
            }
        }


        /// <summary>
        /// Inserts the race and returns the id generated by the database through RETURNING. Errors
        /// are logged and rethrown.
        /// </summary>
        public static async Task<int> InsertGara(gare gara)
        {
            using (var connection = new NpgsqlConnection(globals.StringaConnessione))
            {
                await connection.OpenAsync();

                var query = @"INSERT INTO public.gare (id_gara_live, nome_gara, data_gara, luogo, disciplina, descrizione, organizzazione, live_link_edit, live_link_public)
                                   VALUES (@IdGaraLive, @NomeGara, @DataGara, @Luogo, @Disciplina, @Descrizione, @Organizzazione, @LinkEdit, @LinkPublic)
                                   RETURNING id";

                using (var command = new NpgsqlCommand(query, connection))
                {
                    try
                    {
                        command.Parameters.AddWithValue("IdGaraLive", gara.id_gara_live);
                        command.Parameters.AddWithValue("NomeGara", gara.nome_gara);
                        command.Parameters.AddWithValue("DataGara", gara.data_gara);
                        command.Parameters.AddWithValue("Luogo", gara.luogo);
                        command.Parameters.AddWithValue("Disciplina", gara.disciplina);
                        command.Parameters.AddWithValue("Descrizione", gara.descrizione);
                        command.Parameters.AddWithValue("Organizzazione", gara.organizzazione);
                        command.Parameters.AddWithValue("LinkEdit", gara.live_link_edit);
                        command.Parameters.AddWithValue("LinkPublic", gara.live_link_public);

                        object result = (int)await command.ExecuteScalarAsync();
                        if (result != null && result != DBNull.Value)
                        {
                            int UltimoIdInserito = (int)result;
                            return UltimoIdInserito;
                        }
                        globals.log.Error("InsertGara: id not valid");
                        // This is reached only when the scalar comes back null or DBNull, and it
                        // goes through the catch below, which logs a second time.
                        throw new Exception("L'ID restituito è nullo o non valido.");
                    }
                    catch (Exception rt)
                    {
                        globals.log.Error("InsertGara: " + rt.Message);
                        throw;
                    }
                }
            }
        }

       
#if LEGACY_INTERMEDI_COLUMNS // another punti_rilevazione_intermedi layout (nome_punto, ordine_punto, ...); nothing calls it
        /// <summary>
        /// Stores an intermediate timing point for a race and returns its new id. Any failure,
        /// including a missing id, is logged and rethrown.
        /// </summary>
        public static async Task<int> InsertPuntiRilevazioneIntermedi(punti_rilevazione_intermedi intermedio)
        {
            try
            {
                using (var connection = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await connection.OpenAsync();

                    var query = @"
                INSERT INTO public.punti_rilevazione_intermedi 
                (id_gara, nome_punto, ordine_punto, conta_per_classifica, stoppa_cronometro, stoppa_tutta_gara) 
                VALUES 
                (@IdGara, @NomePunto, @OrdinePunto, @ContaPerClassifica, @StoppaCronometro, @StoppaTuttaGara) 
                RETURNING id";

                    using (var command = new NpgsqlCommand(query, connection))
                    {
                        command.Parameters.AddWithValue("IdGara", intermedio.id_gara);
                        command.Parameters.AddWithValue("NomePunto", intermedio.nome_punto);
                        command.Parameters.AddWithValue("OrdinePunto", intermedio.ordine_punto);
                        command.Parameters.AddWithValue("ContaPerClassifica", intermedio.conta_per_classifica);
                        command.Parameters.AddWithValue("StoppaCronometro", intermedio.stoppa_cronometro);
                        command.Parameters.AddWithValue("StoppaTuttaGara", intermedio.stoppa_tutta_gara);

                        var result = await command.ExecuteScalarAsync();
                        // A null or DBNull id throws, so callers never receive a placeholder id.
                        int UltimoIdInserito = result != null && result != DBNull.Value ? (int)result : throw new Exception("L'ID restituito è nullo o non valido.");
                        return UltimoIdInserito;
                    }
                }
            }
            catch (Exception rt)
            {
                globals.log.Error("InsertPuntiRilevazioneIntermedi: " + rt.Message);
                throw;
            }
              
        }
#endif

    }
}
