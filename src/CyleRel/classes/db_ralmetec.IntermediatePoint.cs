/*
 * Adds two enums and an async insert of one punti_rilevazione_intermedi row to the db_ralmetec
 * class. The insert opens its own connection from globals.StringaConnessione and passes the
 * point's fields as named parameters. It returns the id that the database generates through
 * RETURNING, so callers can link further rows to the new point.
 */
using Npgsql;
using System.Collections.Concurrent;
using System.Transactions;
using System.Threading.Tasks;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static CyleRel.classes.db_ralmetec;
using Newtonsoft.Json.Linq;
using System;
using FontAwesome.Sharp;
using System.Windows.Forms;
using System.Buffers;
using Microsoft.EntityFrameworkCore.Metadata.Internal;


namespace CyleRel.classes
{
    public partial class db_ralmetec
    {
        public enum tipi_campi
        {
            checkbox,
            text,
            integer,
            array,
        }

        public enum FiltroSesso
        {
            Tutti,
            Maschi,
            Femmine
        }

        public async Task<int> InserisciPuntoRilevazioneIntermedio(punti_rilevazione_intermedi intermedio)
        {
            using (var conn = new NpgsqlConnection(globals.StringaConnessione))
            {
                // The connection is opened and disposed within each call, so this method shares no
                // connection with other members.
                await conn.OpenAsync();
                string query = @"INSERT INTO public.punti_rilevazione_intermedi (id_gara, id_percorso, descrizione, lunghezza_percorso, misura_velocita)
                                   VALUES (@IdGara, @IdPercorso, @Descrizione, @LunghezzaPercorso, @MisuraVelocita)
                                   RETURNING id";
                // A null id_percorso is sent as 0, not as SQL NULL.
                int p = intermedio.id_percorso.GetValueOrDefault();
                using (var cmd = new NpgsqlCommand(query, conn))
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("IdGara", intermedio.id_gara);
                        cmd.Parameters.AddWithValue("IdPercorso", p);
                        cmd.Parameters.AddWithValue("Descrizione", intermedio.descrizione);
                        cmd.Parameters.AddWithValue("LunghezzaPercorso", intermedio.lunghezza_percorso);
                        cmd.Parameters.AddWithValue("MisuraVelocita", intermedio.misura_velocita);

                        // The scalar result is the single id column produced by RETURNING id.
                        object result = await cmd.ExecuteScalarAsync();
                        object id = (int)result; 
                        if (id != null && id != DBNull.Value)
                        {
                            return (int)id;
                        }
                        else
                        {
                            throw new Exception("L'ID restituito è nullo o non valido.");
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is only logged to the console here; the bare throw passes the
                        // original exception, with its stack trace, on to the caller.
                        Console.WriteLine("Si è verificato un errore durante l'inserimento del record: " + ex.Message);
                        throw;
                    }
                }
            }
        }
    }
}
