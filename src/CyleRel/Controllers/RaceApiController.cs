/*
 * Serves read-only JSON endpoints under api/v1 for registrations, courses and races, plus a status
 * endpoint, by running PostgreSQL queries through Dapper. Each database action opens its own
 * connection from globals.StringaConnessione, runs one parameterized SQL statement, closes it and
 * wraps the rows in an object with success and data. A missing single row answers 404 with success
 * false and a message, and any exception answers 500 with a fixed generic message. Optional
 * filters are written in SQL as "@p IS NULL OR column = @p", so a null parameter switches that
 * condition off. The filter classes at the end carry those optional values from the query string.
 */
using Microsoft.AspNetCore.Mvc;
using Dapper;
using Npgsql;
using CyleRel.classes;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRel.Controllers
{
    /// <summary>
    /// Each action's route is the class prefix joined to its own template, so GetIscrizioni answers
    /// GET api/v1/iscrizioni. With [ApiController], a route value that cannot bind to an int
    /// parameter, such as iscrizioni/abc, gets an automatic 400 before the action body runs.
    /// </summary>
    [ApiController]
    [Route("api/v1")]
    public class RaceApiController : ControllerBase
    {
        #region GET - Iscrizioni

        /// <summary>
        /// Ottiene la lista delle iscrizioni con filtro opzionale
        /// </summary>
        [HttpGet("iscrizioni")]
        public async Task<IActionResult> GetIscrizioni([FromQuery] FilterIscrizioni? filter)
        {
            // Any exception from opening, querying or mapping is caught below. The using
            // declaration still disposes the connection as the method exits.
            try
            {
                using var connection = new NpgsqlConnection(globals.StringaConnessione);
                await connection.OpenAsync();

                // The left joins keep a registration whose course or race row is missing, and
                // nome_percorso or nome_gara then come back null. With no filter values every
                // registration of every race is returned. The sort puts more laps first and then
                // the shorter total time: 10 laps in 1:05 comes before 10 laps in 1:07, which
                // comes before 9 laps in 0:58.
                var query = @"SELECT 
                                    i.*, 
                                    p.nome as nome_percorso,
                                    g.nome_gara
                                  FROM public.iscrizioni i
                                  LEFT JOIN public.percorsi p ON i.id_percorso = p.id
                                  LEFT JOIN public.gare g ON i.id_gara = g.id
                                  WHERE (@id_gara IS NULL OR i.id_gara = @id_gara) 
                                    AND (@id_percorso IS NULL OR i.id_percorso = @id_percorso)
                                    AND (@nome IS NULL OR i.nome ILIKE @nome_param)
                                    AND (@cognome IS NULL OR i.cognome ILIKE @cognome_param)
                                    AND (@categoria IS NULL OR i.categoria = @categoria)
                                    AND (@sesso IS NULL OR i.sesso = @sesso)
                                    AND (@pettorale IS NULL OR i.pettorale = @pettorale)
                                    AND (@codice_chip IS NULL OR i.codice_chip = @codice_chip)
                                  ORDER BY i.n_giri DESC, i.tempo_totale ASC";

                // Name and surname are each sent twice. The raw value is only tested for null, and
                // a wrapped pattern goes to ILIKE. For nome "ros" the pattern is "%ros%", which
                // PostgreSQL matches anywhere in the text and ignores case, so "Rossi" and
                // "Brossa" both match. The other fields must match exactly. The null-conditional
                // access lets a null filter object disable every condition.
                var parameters = new
                {
                    id_gara = filter?.id_gara,
                    id_percorso = filter?.id_percorso,
                    nome = filter?.nome,
                    nome_param = filter?.nome != null ? $"%{filter.nome}%" : null,
                    cognome = filter?.cognome,
                    cognome_param = filter?.cognome != null ? $"%{filter.cognome}%" : null,
                    categoria = filter?.categoria,
                    sesso = filter?.sesso,
                    pettorale = filter?.pettorale,
                    codice_chip = filter?.codice_chip
                };

                // Without a type argument Dapper returns dynamic rows whose properties are named
                // after the columns. The JSON keys therefore follow the SQL names and aliases,
                // such as nome_percorso.
                var result = await connection.QueryAsync(query, parameters);
                await connection.CloseAsync();

                // Both branches answer 200 with success true. When nothing matches, data is an
                // empty array rather than a 404.
                if (result.Any())
                {
                    return Ok(new { success = true, data = result });
                }
                else
                {
                    return Ok(new { success = true, data = new List<dynamic>() });
                }
            }
            catch (System.Exception)
            {
                // The exception details are not sent; the client sees only this fixed message.
                return StatusCode(500, new
                {
                    success = false,
                    message = "Si è verificato un errore durante l'elaborazione della richiesta"
                });
            }
        }

        /// <summary>
        /// Ottiene una specifica iscrizione per ID
        /// </summary>
        [HttpGet("iscrizioni/{id}")]
        public async Task<IActionResult> GetIscrizioneById(int id)
        {
            try
            {
                using var connection = new NpgsqlConnection(globals.StringaConnessione);
                await connection.OpenAsync();

                var query = @"SELECT 
                                    i.*, 
                                    p.nome as nome_percorso,
                                    g.nome_gara
                                  FROM public.iscrizioni i
                                  LEFT JOIN public.percorsi p ON i.id_percorso = p.id
                                  LEFT JOIN public.gare g ON i.id_gara = g.id
                                  WHERE i.id = @id";

                // QueryFirstOrDefaultAsync yields null when no row has this id, and that null
                // selects the 404 branch below.
                var result = await connection.QueryFirstOrDefaultAsync(query, new { id });
                await connection.CloseAsync();

                if (result is not null)
                {
                    return Ok(new { success = true, data = result });
                }
                else
                {
                    return NotFound(new { success = false, message = "Iscrizione non trovata" });
                }
            }
            catch (System.Exception)
            {
                return StatusCode(500, new
                {
                    success = false,
                    message = "Si è verificato un errore durante l'elaborazione della richiesta"
                });
            }
        }

        /// <summary>
        /// Ottiene i risultati di una gara
        /// </summary>
        [HttpGet("iscrizioni/gara/{idGara}/risultati")]
        public async Task<IActionResult> GetRisultatiGara(int idGara,
            [FromQuery] string? categoria = null,
            [FromQuery] string? sesso = null,
            [FromQuery] int? id_percorso = null)
        {
            try
            {
                using var connection = new NpgsqlConnection(globals.StringaConnessione);
                await connection.OpenAsync();

                // Only the listed columns are returned instead of i.*, so fields such as
                // codice_chip are left out of results. The CASE puts rows whose stato_gara text is
                // '2', '3' or '4' after all other rows, and a null stato_gara falls to ELSE and
                // stays in the first group. For example, a rider with 12 laps and stato '1' ranks
                // above one with 15 laps and stato '3'. Inside each group the sort is laps
                // descending, then total time ascending.
                var query = @"SELECT 
                                   i.id, 
                                   i.id_gara, 
                                   i.id_percorso, 
                                   i.pettorale, 
                                   i.nome, 
                                   i.cognome, 
                                   i.categoria, 
                                   i.sesso, 
                                   i.nome_team, 
                                   i.posizione, 
                                   i.posizione_categoria, 
                                   i.posizione_sesso, 
                                   i.tempo_totale, 
                                   i.tempo_real_time, 
                                   i.n_giri, 
                                   i.media, 
                                   i.distacco, 
                                   i.stato_gara,
                                   p.nome as nome_percorso 
                                 FROM public.iscrizioni i 
                                 LEFT JOIN public.percorsi p ON i.id_percorso = p.id 
                                 WHERE i.id_gara = @idGara 
                                   AND (@categoria IS NULL OR i.categoria = @categoria) 
                                   AND (@sesso IS NULL OR i.sesso = @sesso) 
                                   AND (@id_percorso IS NULL OR i.id_percorso = @id_percorso) 
                                 ORDER BY 
                                   CASE WHEN i.stato_gara IN ('2', '3', '4') THEN 2 ELSE 1 END, 
                                   i.n_giri DESC, 
                                   i.tempo_totale ASC";

                // idGara is required from the route. categoria, sesso and id_percorso come from
                // the query string and are optional, and each null value drops its condition.
                var result = await connection.QueryAsync(query, new { idGara, categoria, sesso, id_percorso });
                await connection.CloseAsync();

                // No 404 is produced here: an unknown idGara, or filters that match nothing, give
                // success true with an empty data array.
                return Ok(new { success = true, data = result });
            }
            catch (System.Exception)
            {
                return StatusCode(500, new
                {
                    success = false,
                    message = "Si è verificato un errore durante l'elaborazione della richiesta"
                });
            }
        }

        #endregion

        #region GET - Percorsi

        /// <summary>
        /// Ottiene la lista dei percorsi con filtro opzionale
        /// </summary>
        [HttpGet("percorsi")]
        public async Task<IActionResult> GetPercorsi([FromQuery] FilterPercorsi? filter)
        {
            try
            {
                using var connection = new NpgsqlConnection(globals.StringaConnessione);
                await connection.OpenAsync();

                // The name filter is a case-insensitive substring match, as for registrations. The
                // join adds the race name, which is null when the race row is missing.
                var query = @"SELECT p.*, g.nome_gara 
                                 FROM public.percorsi p
                                 LEFT JOIN public.gare g ON p.id_gara = g.id
                                 WHERE (@id IS NULL OR p.id = @id) 
                                   AND (@id_gara IS NULL OR p.id_gara = @id_gara)
                                   AND (@nome IS NULL OR p.nome ILIKE @nome_param)";

                // The properties pass straight through to the SQL. nome is wrapped as "%nome%"
                // only when it is not null, so a missing name leaves the pattern null and the
                // condition off.
                var parameters = new
                {
                    id = filter.id,
                    id_gara = filter.id_gara,
                    nome = filter.nome,
                    nome_param = filter.nome != null ? $"%{filter.nome}%" : null
                };

                var result = await connection.QueryAsync(query, parameters);
                await connection.CloseAsync();

                return Ok(new { success = true, data = result });
            }
            catch (System.Exception)
            {
                return StatusCode(500, new
                {
                    success = false,
                    message = "Si è verificato un errore durante l'elaborazione della richiesta"
                });
            }
        }

        /// <summary>
        /// Ottiene un percorso specifico per ID
        /// </summary>
        [HttpGet("percorsi/{id}")]
        public async Task<IActionResult> GetPercorsoById(int id)
        {
            try
            {
                using var connection = new NpgsqlConnection(globals.StringaConnessione);
                await connection.OpenAsync();

                var query = @"SELECT p.*, g.nome_gara 
                                 FROM public.percorsi p
                                 LEFT JOIN public.gare g ON p.id_gara = g.id
                                 WHERE p.id = @id";

                // Returns one row or null, and null becomes the 404 response below.
                var result = await connection.QueryFirstOrDefaultAsync(query, new { id });
                await connection.CloseAsync();

                if (result is not null)
                {
                    return Ok(new { success = true, data = result });
                }
                else
                {
                    return NotFound(new { success = false, message = "Percorso non trovato" });
                }
            }
            catch (System.Exception)
            {
                return StatusCode(500, new
                {
                    success = false,
                    message = "Si è verificato un errore durante l'elaborazione della richiesta"
                });
            }
        }

        /// <summary>
        /// Ottiene tutti i percorsi di una specifica gara
        /// </summary>
        [HttpGet("percorsi/gara/{idGara}")]
        public async Task<IActionResult> GetPercorsiByGara(int idGara)
        {
            try
            {
                using var connection = new NpgsqlConnection(globals.StringaConnessione);
                await connection.OpenAsync();

                // Sorting by id gives a stable ascending order. Unlike GetPercorsi there is no
                // join, so no race name is returned. An idGara with no courses answers 200 with an
                // empty array.
                var query = @"SELECT * FROM public.percorsi WHERE id_gara = @idGara ORDER BY id";

                var result = await connection.QueryAsync(query, new { idGara });
                await connection.CloseAsync();

                return Ok(new { success = true, data = result });
            }
            catch (System.Exception)
            {
                return StatusCode(500, new
                {
                    success = false,
                    message = "Si è verificato un errore durante l'elaborazione della richiesta"
                });
            }
        }

        #endregion

        #region GET - Gare
        /// <summary>
        /// Ottiene la lista delle gare con filtro opzionale
        /// </summary>
        [HttpGet("gare")]
        public async Task<IActionResult> GetGare([FromQuery] FilterGare? filter)
        {
            try
            {
                using var connection = new NpgsqlConnection(globals.StringaConnessione);
                await connection.OpenAsync();

                // Casting both sides to date compares only the calendar day. A race stored at
                // 09:30 matches a filter date at 00:00 of the same day. Results come newest first.
                var query = @"SELECT * FROM public.gare 
                                 WHERE (@id IS NULL OR id = @id) 
                                   AND (@nome IS NULL OR nome_gara ILIKE @nome_param)
                                   AND (CASE WHEN @data_gara_isset = false THEN true ELSE data_gara::date = @data_gara::date END)
                                 ORDER BY data_gara DESC";

                // data_gara always gets a value: the date that was sent, or the current time when
                // none was sent. data_gara_isset tells the SQL whether to use it. When the flag is
                // false the CASE yields true for every row and the placeholder date is ignored.
                var parameters = new
                {
                    id = filter?.id,
                    nome = filter?.nome,
                    nome_param = !string.IsNullOrEmpty(filter?.nome) ? $"%{filter.nome}%" : null,
                    data_gara = filter?.data_gara ?? System.DateTime.Now,
                    data_gara_isset = filter?.data_gara is not null
                };

                // The rows map dynamically, so the JSON carries every column of gare under its own
                // name.
                var result = await connection.QueryAsync(query, parameters);
                await connection.CloseAsync();

                return Ok(new { success = true, data = result });
            }
            catch (System.Exception)
            {
                return StatusCode(500, new
                {
                    success = false,
                    message = "Si è verificato un errore durante l'elaborazione della richiesta"
                });
            }
        }

        /// <summary>
        /// Ottiene una specifica gara per ID
        /// </summary>
        [HttpGet("gare/{id}")]
        public async Task<IActionResult> GetGaraById(int id)
        {
            try
            {
                using var connection = new NpgsqlConnection(globals.StringaConnessione);
                await connection.OpenAsync();

                var query = @"SELECT * FROM public.gare WHERE id = @id";

                // A null result here means no race has this id and leads to the 404 below.
                var result = await connection.QueryFirstOrDefaultAsync(query, new { id });
                await connection.CloseAsync();

                if (result is not null)
                {
                    return Ok(new { success = true, data = result });
                }
                else
                {
                    return NotFound(new { success = false, message = "Gara non trovata" });
                }
            }
            catch (System.Exception)
            {
                return StatusCode(500, new
                {
                    success = false,
                    message = "Si è verificato un errore durante l'elaborazione della richiesta"
                });
            }
        }

        /// <summary>
        /// Ottiene le ultime gare (le più recenti)
        /// </summary>
        [HttpGet("gare/recenti")]
        public async Task<IActionResult> GetGareRecenti(int limit = 5)
        {
            // The literal template gare/recenti takes precedence over gare/{id} in routing, so
            // this action answers that path. limit binds from the query string, for example
            // ?limit=3, and defaults to 5. LIMIT applies after the newest-first sort. PostgreSQL
            // rejects a negative limit, and that error ends in the 500 branch.
            try
            {
                using var connection = new NpgsqlConnection(globals.StringaConnessione);
                await connection.OpenAsync();

                var query = @"SELECT * FROM public.gare 
                                 ORDER BY data_gara DESC 
                                 LIMIT @limit";

                var result = await connection.QueryAsync(query, new { limit });
                await connection.CloseAsync();

                return Ok(new { success = true, data = result });
            }
            catch (System.Exception)
            {
                return StatusCode(500, new
                {
                    success = false,
                    message = "Si è verificato un errore durante l'elaborazione della richiesta"
                });
            }
        }
        #endregion

        #region API e informazioni server
        /// <summary>
        /// Ottiene informazioni sullo stato del server
        /// </summary>
        [HttpGet("server/status")]
        public IActionResult GetServerStatus()
        {
            // Answers without touching the database, so it shows the process is running but says
            // nothing about the database. version is the fixed string "1.0". timestamp is the
            // server's local time from DateTime.Now.
            return Ok(new
            {
                success = true,
                status = "online",
                version = "1.0",
                timestamp = System.DateTime.Now
            });
        }
        #endregion

    }


    /// <summary>
    /// Classe per filtraggio iscrizioni
    /// </summary>
    public class FilterIscrizioni
    {
        /// <summary>
        /// Each property binds from the query-string key of the same name. A property left null
        /// turns its SQL condition off. pettorale and codice_chip are compared as text and must
        /// match exactly.
        /// </summary>
        public int? id_gara { get; set; }
        public int? id_percorso { get; set; }
        public string? nome { get; set; }
        public string? cognome { get; set; }
        public string? categoria { get; set; }
        public string? sesso { get; set; }
        public string? pettorale { get; set; }
        public string? codice_chip { get; set; }
    }

    /// <summary>
    /// Classe per filtraggio percorsi
    /// </summary>
    public class FilterPercorsi
    {
        /// <summary>
        /// id and id_gara must match exactly. nome matches as a case-insensitive substring.
        /// </summary>
        public int? id { get; set; }
        public int? id_gara { get; set; }
        public string? nome { get; set; }
    }

    /// <summary>
    /// Classe per filtraggio gare
    /// </summary>
    public class FilterGare
    {
        /// <summary>
        /// Only the date part of data_gara is compared, so any time of day supplied is ignored.
        /// When it is null, no date filter is applied.
        /// </summary>
        public int? id { get; set; }
        public string? nome { get; set; }
        public System.DateTime? data_gara { get; set; }
    }
}
