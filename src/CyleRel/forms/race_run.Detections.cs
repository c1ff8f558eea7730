/*
 * Drains the shared detection queue while a race runs and turns each raw chip read into stored
 * rows and updated athlete results. Each read is matched to an entry by chip code and then gated
 * by wave start and the demo limit. It is then routed by the reading device's tipo_rilevazione:
 * types 0 and 1 count laps (type 1 can first set the real-time start), 2 sets a real-time start, 3
 * records intermediates and 4 records controls. Lap reads go to public.rilevazioni and are
 * mirrored into bRilevazioni; laps, times, average and race state are then recomputed and saved to
 * public.iscrizioni. Reads with no entry or no known route are stored without an athlete.
 * Grid-bound lists and grid refreshes go through Invoke on the form's controls, and updated
 * entries are passed on through DataQueueLiveMonitor.
 */
using CsvHelper;
using CsvHelper.Configuration;
using CyleRel.classes;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using RestSharp;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks.Dataflow;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.forms
{
    public partial class race_run : Form
    {
        /// <summary>
        /// Runs until the token is cancelled and takes reads from classes.DataQueue in dequeue
        /// order. It reads the form's race state (GARA, bIscrizioni, bOndate, bPercorsi,
        /// dic_status_percorsi, spunta_running) and writes bRilevazioni, bRilevazioniIntermedi,
        /// bRilevazioniControlli and the entries themselves. The token is only checked once the
        /// queue is empty, so a backlog is drained in full before cancellation takes effect. Every
        /// continue in the body drops the current read and moves to the next queued one. An
        /// exception from one read is logged and ends that read only, so one bad item never stops
        /// the loop.
        /// </summary>
        private async Task ConsumeData(CancellationToken cancellationToken)
        {
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    // Count is read again on each pass, so items enqueued while one is being
                    // processed are picked up in the same drain.
                    while ( (classes.DataQueue.Count() > 0) )
                    {
                        try
                        {
                            // The item is removed before any check, so a read that is skipped or
                            // fails below is gone from the queue for good.
                            db_ralmetec.rilevazioni det = classes.DataQueue.Dequeue();
                            // The bib is cleared up front and is set again only on the
                            // lap-counting branch, from the matched entry. Reads stored on the
                            // branch where laps are already complete, or without a matched route
                            // or entry, therefore carry an empty pettorale.
                            det.pettorale = "";

                            // For devices whose id starts with A, or codes shorter than 10
                            // characters, the code is passed to GetChipFromBib for this race. It
                            // is replaced only when that returns a non-empty value. Otherwise the
                            // short code is kept, and the read can then only match an entry whose
                            // chip equals that code.
                            if (det.id_dispositivo.StartsWith("A") || det.codice_chip.Length<10)
                            {
                                string datachip = await db_ralmetec.GetChipFromBib(GARA.id, det.codice_chip);
                                if (datachip != null && datachip != "")
                                {
                                    det.codice_chip = datachip;
                                }
                            }
                            // The exclusion filter keys on route, chip and time, and
                            // BuildWhereClause turns it into the where string handed to each
                            // InsertRecordWithExclusions call. The dictionary is reused: later
                            // branches overwrite its keys and rebuild the string for the table
                            // they write. A change to the dictionary only reaches the insert after
                            // the string is built again.
                            Dictionary<string, object> where_insert_detections = new Dictionary<string, object>();
                            where_insert_detections["id_percorso"] = det.id_percorso;
                            where_insert_detections["codice_chip"] = det.codice_chip;
                            where_insert_detections["orario_rilevazione"] = det.orario_rilevazione;
                            string where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni");


                            if (det != null)
                            {
                                // Computed once, before this read is added anywhere, so it tells
                                // whether the same chip and time pair is already among the lap
                                // reads. Start reads are never added to bRilevazioni, so this
                                // check sees only lap reads and unassigned reads.
                                var esisteDuplicato = bRilevazioni.Any(r => r.codice_chip == det.codice_chip && r.orario_rilevazione == det.orario_rilevazione);

                                // Entries are matched by chip within the current race. Find
                                // returns the first match, so if two entries share a chip only the
                                // earlier one gets the read. A null result drops the read when
                                // waves exist, does nothing in check-in mode, and otherwise leads
                                // to the unassigned branch at the end.
                                db_ralmetec.iscrizioni iscritto = bIscrizioni.ToList().Find(x => x.codice_chip == det.codice_chip && x.id_gara == GARA.id);
                                // When the race has waves, a read only counts if the athlete's own
                                // wave has started. The flag starts false, so a chip with no entry
                                // is dropped too, as is an entry whose race, route and wave number
                                // match no wave row. Example: an entry on route 2 with n_ondata 3
                                // needs a wave row for route 2 with num_ondata 3 whose partita is
                                // true.
                                if (bOndate.Count > 0)
                                {
                                    bool ondataPartita = false;

                                    if (iscritto != null) // If the athlete is found
                                    {
                                        // Find the ondata record that corresponds to the athlete's id_gara, id_percorso, and n_ondata
                                        var ondataCorrispondente = bOndate.FirstOrDefault(o =>
                                            o.id_gara == iscritto.id_gara &&  // Match id_gara
                                            o.id_percorso == iscritto.id_percorso && // Match id_percorso
                                            o.num_ondata == iscritto.n_ondata); // Match num_ondata with n_ondata

                                        // If a matching ondata record is found, check the "partita" value
                                        if (ondataCorrispondente != null)
                                        {
                                            ondataPartita = ondataCorrispondente.partita; // Get the "partita" value
                                        }
                                    }

                                    if (!ondataPartita)
                                    {
                                        continue; // Skip if "partita" is false
                                    }
                                }
                                // In demo mode the cap counts entries that already have a total
                                // time, not reads. Once that count reaches max_demo_detections,
                                // every further read is dropped before any branch runs, including
                                // check-in, start, intermediate and control reads.
                                if (globals.is_demo)//se e demo
                                {
                                    // A total time counts as set only when it is neither null nor
                                    // an empty string.
                                    int count_ok = bIscrizioni.Count(o => o.tempo_totale != "" && o.tempo_totale != null);
                                    if (count_ok >= globals.max_demo_detections)//verifico che non abbia superato le rilevazioni massime
                                    {
                                        continue;//skipa
                                    }
                                }
                                // Check-in mode: a read only marks the entry as present at its
                                // read time and never creates a detection row, a lap or a start. A
                                // read whose chip has no entry does nothing in this mode.
                                if (spunta_running)
                                {
                                    if (iscritto != null)
                                    {
                                        Dictionary<string, object> update_val = new Dictionary<string, object>{
                                                    {"spunta", true },
                                                    {"ora_spunta", det.orario_rilevazione }
                                                    };
                                        // The database row is updated first and the in-memory
                                        // entry after it. FillDataset then runs on the grid's UI
                                        // thread through Invoke, which waits for it before the
                                        // loop goes on.
                                        await UpdateRecordsAsync("public.iscrizioni", iscritto.id, "id", update_val);
                                        iscritto.spunta = true;
                                        iscritto.ora_spunta = det.orario_rilevazione;

                                        dgRisultati.Invoke(
                                        new Action(() =>

                                        FillDataset(false)

                                        ));
                                        // The beep setting is read again for each read, so turning
                                        // it off takes effect on the next one.
                                        if (Properties.Settings.Default.en_beep) { player.Play(); }
                                    }
                                }
                                else
                                {
                                    // Result mode with a known entry: the read is handled against
                                    // the entry's own route, whatever route the raw read carried.
                                    if (iscritto != null)
                                    {// Step 2: Find the percorso (route) from the bPercorsi list using the athlete's id_percorso
                                        // If the entry's route is not in bPercorsi, the read falls
                                        // to the branch further down that stores it with route 0.
                                        db_ralmetec.percorsi p = bPercorsi.FirstOrDefault(obj => obj.id == iscritto.id_percorso);
                                        if (p != null)
                                        {

                                            // The route key is overwritten with the entry's route
                                            // id before the where string is rebuilt, so lap rows
                                            // are checked against the route they are stored with.
                                            where_insert_detections["id_percorso"] = p.id;
                                            where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni");

                                            // Reads for a route whose flag in dic_status_percorsi
                                            // is false are dropped without being stored or
                                            // counted.
                                            if (dic_status_percorsi[p.id])
                                            {
                                                // On the manual path this list holds only the device
                                                // built in memory. Otherwise it is replaced by the
                                                // database result.
                                                BindingList<db_ralmetec.dispositivi> devs = new BindingList<db_ralmetec.dispositivi>();
                                                // A device id that contains man_det_string followed
                                                // by man_separator marks a manual read, and no
                                                // database lookup is made. The device is built from
                                                // the id itself: its label is the text before the
                                                // first separator and its type is the number after
                                                // it. Example: an id made of some text, the
                                                // separator and 3 gives a device labelled with that
                                                // text, of type 3, which is handled as an
                                                // intermediate.
                                                if (det.id_dispositivo.Contains(globals.man_det_string + globals.man_separator))
                                                {
                                                    db_ralmetec.dispositivi dis = new db_ralmetec.dispositivi();
                                                    try
                                                    {

                                                        // Split the string by the custom separator
                                                        string[] parts = det.id_dispositivo.Split(new[] { globals.man_separator }, StringSplitOptions.None);

                                                        // Get the id_dispositivo (first part)
                                                        string id_dispositivo = parts[0];

                                                        // Get the tipo_rilevazione (second part) and convert it to an integer
                                                        int tipo_rilevazione = Convert.ToInt32(parts[1]); // Convert the second part to int

                                                        // Manual devices get id 0, and their id_dispositivo
                                                        // field is left as constructed.
                                                        dis.id = 0;
                                                        dis.etichetta = id_dispositivo;
                                                        dis.tipo_rilevazione = tipo_rilevazione;
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Handle the exception
                                                        globals.log.Error("consume data. man detection dev: " + ex.Message);
                                                    }
                                                    // Parsing fails when the id has nothing after the
                                                    // separator or a non-number there. The error is
                                                    // logged and the device is still added, with
                                                    // whatever fields were set before the failure.
                                                    devs.Add(dis);
                                                }
                                                else
                                                {
                                                    // Step 2: Retrieve the "dispositivo" based on det.id_dispositivo
                                                    List<FilterCondition> filterdev = new List<FilterCondition>
                                                {
                                                    new FilterCondition("id_dispositivo", "=", det.id_dispositivo)
                                                };
                                                    // Other reads look the device up by id_dispositivo
                                                    // in public.dispositivi. An unknown device gives an
                                                    // empty list, and the read is then dropped without a
                                                    // log entry.
                                                    devs = await db_ralmetec.SelectRecordsAsyncMultiWhere<db_ralmetec.dispositivi>("public.dispositivi", filterdev);
                                                }
                                                if (devs.Count > 0)
                                                {
                                                    // Only the first row is used if several devices
                                                    // share the id.
                                                    db_ralmetec.dispositivi? dev = devs[0];// Step 5: Continue with processing if needed
                                                    if (dev != null)
                                                    {
                                                        //sorting rileazioni
                                                        var sortedDetections = bRilevazioni.ToList().FindAll(x => x.id_atleta == iscritto.id && x.id_gara == GARA.id).OrderByDescending(obj => obj.orario_rilevazione);

                                                        // Step 3: Validate conditions
                                                        bool verificaGiri = VerificaIscrittoGaraOk(iscritto);
                                                        if (verificaGiri)
                                                        {
                                                            int max_giri = 0;
                                                            // max_giri is the largest value in the map returned
                                                            // for this route, or 0 when the map is null or
                                                            // empty. It is taken before this read is stored, so
                                                            // it does not include it, and only the
                                                            // checkered-flag rule below uses it.
                                                            Dictionary<int, int> dic_iscritti_giri = await GetCountOfTimesByIdIscritto(p.id);
                                                            if (dic_iscritti_giri != null && dic_iscritti_giri.Count > 0)
                                                            {
                                                                // Get the maximum value of n_giri
                                                                max_giri = dic_iscritti_giri.Values.Max();
                                                            }
                                                            // The read is stamped with race, route, athlete, bib
                                                            // and device label before the lap-count check. The
                                                            // intermediate and control records built below copy
                                                            // the bib from it. For a manual read the label is
                                                            // the text parsed from its id.
                                                            det.id_gara = GARA.id;
                                                            det.id_percorso = p.id;
                                                            det.id_atleta = iscritto.id;
                                                            det.pettorale = iscritto.pettorale;
                                                            det.etichetta_dispositivo = dev.etichetta;


                                                            // The read is only processed while the athlete has
                                                            // fewer stored lap reads than the route requires.
                                                            // Example: with num_giri 3 and two stored reads it
                                                            // goes on and can become the third; with three
                                                            // stored it is dropped, whatever the device type.
                                                            if (sortedDetections.Count() < p.num_giri) // Additional condition
                                                            {

                                                                // Step 4a: Handle specific device types
                                                                if (dev.tipo_rilevazione == 0 || dev.tipo_rilevazione == 1)
                                                                {
                                                                    if (esisteDuplicato)
                                                                    {
                                                                        continue;
                                                                    }
                                                                    // A type 1 device also acts as a start mat. The
                                                                    // first read of an athlete with no laps and no
                                                                    // real-time start sets that start instead of
                                                                    // counting a lap. Once a start is set, or once the
                                                                    // athlete has any lap, type 1 reads count as laps
                                                                    // just like type 0.
                                                                    if (dev.tipo_rilevazione == 1 && sortedDetections.Count() == 0)
                                                                    {


                                                                        // Both MinValue and null mean the real-time start
                                                                        // has not been set yet.
                                                                        if (iscritto.real_time_start == DateTime.MinValue || iscritto.real_time_start == null)
                                                                        {
                                                                            Dictionary<string, object> update_val = new Dictionary<string, object>();
                                                                            update_val["real_time_start"] = det.orario_rilevazione;
                                                                            // Only the start is saved here. No detection row is
                                                                            // written, and laps, times and state are left as
                                                                            // they were.
                                                                            await UpdateRecordsAsync("public.iscrizioni", iscritto.id, "id", update_val);
                                                                            iscritto.real_time_start = det.orario_rilevazione;

                                                                            dgRisultati.Invoke(
                                                                            new Action(() =>

                                                                            FillDataset(false)

                                                                            ));
                                                                        }
                                                                        else//procedo cn la rilevazione
                                                                        {
                                                                            // Step 4: Add det to bRilevazioni and write detection
                                                                            List<db_ralmetec.rilevazioni> lst_det = new List<db_ralmetec.rilevazioni>();
                                                                            // With a start already set and no laps yet, this
                                                                            // read becomes the athlete's first lap. It is added
                                                                            // to the bound list on the UI thread and then
                                                                            // inserted with the route-aware filter.
                                                                            lst_det.Add(det);
                                                                            dgDetections.Invoke(new Action(() => bRilevazioni.Add(det)));

                                                                            // The where string was last built with the route
                                                                            // from bPercorsi, so the exclusion uses the route
                                                                            // being stored.
                                                                            await InsertRecordWithExclusions<db_ralmetec.rilevazioni>("public.rilevazioni", lst_det, where);

                                                                            // A read earlier than the gun start stays in the
                                                                            // database and the list but does not recompute
                                                                            // results. If gun_start is null, the lifted
                                                                            // comparison is false, so the read goes on to the
                                                                            // calculations.
                                                                            if (det.orario_rilevazione < iscritto.gun_start)
                                                                            {
                                                                                // Skip iteration if the detection is before the start time
                                                                                continue;
                                                                            }
                                                                            // Step 5: Calculations
                                                                            //must order again with false rilvazione
                                                                            sortedDetections = bRilevazioni.ToList().FindAll(x => x.id_atleta == iscritto.id && x.id_gara == GARA.id).OrderByDescending(obj => obj.orario_rilevazione);
                                                                            // Calculate the number of laps
                                                                            int giri_iscritto = sortedDetections.Count();

                                                                            // The newest read by timestamp is the one timed,
                                                                            // which is not always the read just taken. A
                                                                            // late-arriving read with an earlier time adds a lap
                                                                            // but leaves the total time on the latest read.
                                                                            db_ralmetec.rilevazioni ril = sortedDetections.FirstOrDefault();
                                                                            if (ril == null) { continue; }

                                                                            // Variable to store the time difference as a string
                                                                            string tempo_tot = "";
                                                                            if (iscritto.gun_start != null)
                                                                            {
                                                                                // This read passed the gun-start check and ril is at
                                                                                // least as late as it, so the span is never negative
                                                                                // here. Hours come from TotalHours cast to int, so
                                                                                // long spans keep counting: 1 h 2 min 3.045 s gives
                                                                                // 01:02:03.045, and 25 h 10 min gives 25:10:00.000.
                                                                                TimeSpan? timeDifference = ril.orario_rilevazione - iscritto.gun_start;
                                                                                // Convert the time difference to a string in hh:mm:ss.xxx format
                                                                                tempo_tot = $"{((int)timeDifference.Value.TotalHours).ToString("D2")}:{timeDifference.Value.Minutes.ToString("D2")}:{timeDifference.Value.Seconds.ToString("D2")}.{timeDifference.Value.Milliseconds.ToString("D3")}";
                                                                            }

                                                                            // Variable to store the time difference as a string
                                                                            string tempo_real_time = "";
                                                                            // The real-time span uses the same format but starts
                                                                            // at real_time_start. With no start set it copies
                                                                            // the gun time, which is itself empty when gun_start
                                                                            // is null.
                                                                            if (iscritto.real_time_start != null && iscritto.real_time_start != DateTime.MinValue)
                                                                            {
                                                                                var timeDifference = (ril.orario_rilevazione - iscritto.real_time_start).Value;
                                                                                // Convert the time difference to a string in hh:mm:ss.xxx format
                                                                                tempo_real_time = $"{((int)timeDifference.TotalHours).ToString("D2")}:{timeDifference.Minutes.ToString("D2")}:{timeDifference.Seconds.ToString("D2")}.{timeDifference.Milliseconds.ToString("D3")}";
                                                                            }
                                                                            else//NO PARTENZA REAL TIME SETTATA SETTO UGUALI ALLA PARTENZA 
                                                                            {
                                                                                tempo_real_time = tempo_tot;
                                                                            }

                                                                            string media_gara = "";
                                                                            // Distance is route length times laps, passed as a
                                                                            // string together with the time string and the
                                                                            // route's speed unit. Example: length 5 with 3 laps
                                                                            // passes 15. The time string passed is empty when
                                                                            // gun_start is null.
                                                                            media_gara = globals.CalcolaMediaVelocita(tempo_tot, (p.lunghezza * giri_iscritto).ToString(), p.misura_velocita);


                                                                            // States 2, 3 and 4 are kept as they are. Any other
                                                                            // state, 1 included, is worked out again from the
                                                                            // laps on each read, starting from 0.
                                                                            string stato_gara = "0";
                                                                            if (iscritto.stato_gara != "2" && iscritto.stato_gara != "3" && iscritto.stato_gara != "4")//che non sia in 2,3,4
                                                                            {
                                                                                // With bandiera_scacchi set, an athlete is also
                                                                                // marked finished once max_giri equals num_giri.
                                                                                // Example: num_giri 10 and a value of 10 already in
                                                                                // the route's map gives max_giri 10, so this athlete
                                                                                // is set to 1 on their next read even at 7 laps.
                                                                                if (p.bandiera_scacchi)//verifico se e gara a tempo
                                                                                {
                                                                                    if (giri_iscritto == p.num_giri || max_giri == p.num_giri)//se max_giri e passato gia su un atleta le segno tutte per conc
                                                                                    {
                                                                                        stato_gara = "1";
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Without the checkered flag only the athlete's own
                                                                                    // count decides. The cap above keeps giri_iscritto
                                                                                    // at or below num_giri, so equality means finished.
                                                                                    if (giri_iscritto == p.num_giri)//normale se il num giri iscritto e uguale al numero giri gara diventa finito
                                                                                    {
                                                                                        stato_gara = "1";
                                                                                    }
                                                                                }


                                                                            }
                                                                            else
                                                                            {
                                                                                stato_gara = iscritto.stato_gara;
                                                                            }

                                                                            // All five result fields are written in one update
                                                                            // and then copied onto the in-memory entry, so the
                                                                            // results grid matches the database after
                                                                            // FillDataset.
                                                                            Dictionary<string, object> update_val = new Dictionary<string, object>{
                                                                    {"n_giri", giri_iscritto },
                                                                    {"tempo_totale", tempo_tot},
                                                                    {"tempo_real_time", tempo_real_time},
                                                                    {"media", media_gara},
                                                                    {"stato_gara", stato_gara}
                                                                    };

                                                                            await UpdateRecordsAsync("public.iscrizioni", iscritto.id, "id", update_val);
                                                                            iscritto.n_giri = giri_iscritto;
                                                                            iscritto.tempo_totale = tempo_tot;
                                                                            iscritto.tempo_real_time = tempo_real_time;
                                                                            iscritto.media = media_gara;
                                                                            iscritto.stato_gara = stato_gara;
                                                                            // The total time of this read is passed to
                                                                            // globals.TabelloneSetTempoConcorrente; it is an
                                                                            // empty string when gun_start is null.
                                                                            globals.TabelloneSetTempoConcorrente(tempo_tot);
                                                                            // Both refreshes run on the UI thread and each waits
                                                                            // for completion: first the detections grid for the
                                                                            // new read, then the results grid for the new times.
                                                                            dgDetections.Invoke(
                                                                            new Action(() =>

                                                                            FillDatasetRilevazioni()

                                                                            ));
                                                                            dgRisultati.Invoke(
                                                                            new Action(() =>

                                                                           FillDataset(false)

                                                                            ));
                                                                            // The entry is queued for the live monitor only
                                                                            // after its database row and in-memory fields are
                                                                            // updated, so it carries the new laps, times and
                                                                            // state.
                                                                            classes.DataQueueLiveMonitor.Enqueue(iscritto);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Step 4: Add det to bRilevazioni and write detection
                                                                        List<db_ralmetec.rilevazioni> lst_det = new List<db_ralmetec.rilevazioni>();
                                                                        // Type 0 reads, and type 1 reads once a start or a
                                                                        // lap exists, follow the same steps as the first-lap
                                                                        // branch above: store, stop if before the gun start,
                                                                        // then recount and retime from every stored read.
                                                                        lst_det.Add(det);
                                                                        dgDetections.Invoke(new Action(() => bRilevazioni.Add(det)));

                                                                        // The insert comes before the gun-start check, so
                                                                        // early reads are stored even though they never
                                                                        // change results.
                                                                        await InsertRecordWithExclusions<db_ralmetec.rilevazioni>("public.rilevazioni", lst_det, where);

                                                                        if (det.orario_rilevazione < iscritto.gun_start)
                                                                        {
                                                                            // Skip iteration if the detection is before the start time
                                                                            continue;
                                                                        }
                                                                        // Step 5: Calculations
                                                                        //must order again with false rilvazione
                                                                        sortedDetections = bRilevazioni.ToList().FindAll(x => x.id_atleta == iscritto.id && x.id_gara == GARA.id).OrderByDescending(obj => obj.orario_rilevazione);
                                                                        // Calculate the number of laps
                                                                        int giri_iscritto = sortedDetections.Count();

                                                                        db_ralmetec.rilevazioni ril = sortedDetections.FirstOrDefault();
                                                                        if (ril == null) { continue; }

                                                                        // Variable to store the time difference as a string
                                                                        string tempo_tot = "";
                                                                        if (iscritto.gun_start != null)
                                                                        {
                                                                            // Example: gun_start 09:00:00.000 and newest read
                                                                            // 10:02:03.045 give 01:02:03.045.
                                                                            TimeSpan? timeDifference = ril.orario_rilevazione - iscritto.gun_start;
                                                                            // Convert the time difference to a string in hh:mm:ss.xxx format
                                                                            tempo_tot = $"{((int)timeDifference.Value.TotalHours).ToString("D2")}:{timeDifference.Value.Minutes.ToString("D2")}:{timeDifference.Value.Seconds.ToString("D2")}.{timeDifference.Value.Milliseconds.ToString("D3")}";
                                                                        }

                                                                        // Variable to store the time difference as a string
                                                                        string tempo_real_time = "";
                                                                        // Entries whose start was set by a type 1 or type 2
                                                                        // mat get their own real-time span; the others take
                                                                        // the gun time.
                                                                        if (iscritto.real_time_start != null && iscritto.real_time_start != DateTime.MinValue)
                                                                        {
                                                                            var timeDifference = (ril.orario_rilevazione - iscritto.real_time_start).Value;
                                                                            // Convert the time difference to a string in hh:mm:ss.xxx format
                                                                            tempo_real_time = $"{((int)timeDifference.TotalHours).ToString("D2")}:{timeDifference.Minutes.ToString("D2")}:{timeDifference.Seconds.ToString("D2")}.{timeDifference.Milliseconds.ToString("D3")}";
                                                                        }
                                                                        else//NO PARTENZA REAL TIME SETTATA SETTO UGUALI ALLA PARTENZA 
                                                                        {
                                                                            tempo_real_time = tempo_tot;
                                                                        }

                                                                        string media_gara = "";
                                                                        // Time and distance both cover every lap so far, so
                                                                        // the speed is an average over the whole race, not
                                                                        // over the last lap.
                                                                        media_gara = globals.CalcolaMediaVelocita(tempo_tot, (p.lunghezza * giri_iscritto).ToString(), p.misura_velocita);


                                                                        string stato_gara = "0";
                                                                        // For an entry in state 2, 3 or 4 the state is kept,
                                                                        // but its laps, times and average are still
                                                                        // recomputed and saved.
                                                                        if (iscritto.stato_gara != "2" && iscritto.stato_gara != "3" && iscritto.stato_gara != "4")//che non sia in 2,3,4
                                                                        {
                                                                            if (p.bandiera_scacchi)//verifico se e gara a tempo
                                                                            {
                                                                                // Example without help from max_giri: num_giri 4 and
                                                                                // this read as the fourth stored lap gives
                                                                                // giri_iscritto 4, so the state becomes 1.
                                                                                if (giri_iscritto == p.num_giri || max_giri == p.num_giri)//se max_giri e passato gia su un atleta le segno tutte per conc
                                                                                {
                                                                                    stato_gara = "1";
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (giri_iscritto == p.num_giri)//normale se il num giri iscritto e uguale al numero giri gara diventa finito
                                                                                {
                                                                                    stato_gara = "1";
                                                                                }
                                                                            }


                                                                        }
                                                                        else
                                                                        {
                                                                            stato_gara = iscritto.stato_gara;
                                                                        }
                                                                        Dictionary<string, object> update_val = new Dictionary<string, object>{
                                                                    {"n_giri", giri_iscritto },
                                                                    {"tempo_totale", tempo_tot},
                                                                    {"tempo_real_time", tempo_real_time},
                                                                    {"media", media_gara},
                                                                    {"stato_gara", stato_gara}
                                                                    };

                                                                        // The update targets the row of public.iscrizioni
                                                                        // whose id column equals the entry's id.
                                                                        await UpdateRecordsAsync("public.iscrizioni", iscritto.id, "id", update_val);
                                                                        iscritto.n_giri = giri_iscritto;
                                                                        iscritto.tempo_totale = tempo_tot;
                                                                        iscritto.tempo_real_time = tempo_real_time;
                                                                        iscritto.media = media_gara;
                                                                        iscritto.stato_gara = stato_gara;
                                                                        globals.TabelloneSetTempoConcorrente(tempo_tot);
                                                                        dgDetections.Invoke(
                                                                        new Action(() =>

                                                                        FillDatasetRilevazioni()

                                                                        ));
                                                                        dgRisultati.Invoke(
                                                                        new Action(() =>

                                                                       FillDataset(false)

                                                                        ));
                                                                        // The same entry object is queued on every lap, so
                                                                        // several updates for one athlete can be waiting in
                                                                        // the live monitor queue.
                                                                        classes.DataQueueLiveMonitor.Enqueue(iscritto);
                                                                    }
                                                                    // One beep for each lap or start handled by types 0
                                                                    // and 1. Reads that hit a continue, such as
                                                                    // duplicates or reads before the gun start, make no
                                                                    // sound.
                                                                    if (Properties.Settings.Default.en_beep) { player.Play(); }

                                                                }
                                                                else if (dev.tipo_rilevazione == 2)
                                                                {
                                                                    // A type 2 start device acts only while the entry
                                                                    // has no real-time start, so the first start read
                                                                    // wins and later ones are ignored without a sound.
                                                                    if (iscritto.real_time_start == DateTime.MinValue || iscritto.real_time_start == null)
                                                                    {

                                                                        // Step 7 Set real time start 
                                                                        if (esisteDuplicato)
                                                                        {
                                                                            // The duplicate test here uses the lap list, so a
                                                                            // start read is refused only when a lap read with
                                                                            // the same chip and time is already stored.
                                                                            continue;
                                                                        }

                                                                        Dictionary<string, object> update_val = new Dictionary<string, object>();
                                                                        update_val["real_time_start"] = det.orario_rilevazione;
                                                                        // Here the entry is updated in memory before the
                                                                        // database. Later lap reads use the saved start for
                                                                        // tempo_real_time.
                                                                        iscritto.real_time_start = det.orario_rilevazione;
                                                                        await UpdateRecordsAsync("public.iscrizioni", iscritto.id, "id", update_val);

                                                                        dgRisultati.Invoke(
                                                                          new Action(() =>

                                                                          FillDataset(false)

                                                                          ));
                                                                        // No detection row is written for a start read; only
                                                                        // the entry changes, and it is then queued for the
                                                                        // live monitor.
                                                                        classes.DataQueueLiveMonitor.Enqueue(iscritto);

                                                                        if (Properties.Settings.Default.en_beep) { player.Play(); }
                                                                    }
                                                                }
                                                                else if (dev.tipo_rilevazione == 3)
                                                                {
                                                                    // Step 4c: Process intermediate detections
                                                                    var esisteDuplicatoIntermedio = bRilevazioniIntermedi.Any(r => r.codice_chip == det.codice_chip && r.orario_rilevazione == det.orario_rilevazione);

                                                                    // Intermediate reads are checked for duplicates by
                                                                    // chip and time against their own list, not against
                                                                    // the lap list.
                                                                    if (esisteDuplicatoIntermedio)
                                                                    {
                                                                        continue;
                                                                    }

                                                                    db_ralmetec.rilevazioni_intermedi intermedio = new db_ralmetec.rilevazioni_intermedi();
                                                                    intermedio.id_gara = GARA.id;
                                                                    intermedio.id_percorso = p.id;
                                                                    intermedio.id_atleta = iscritto.id;
                                                                    // intermedio is set to 0 here. The record is tied to
                                                                    // this athlete and route and carries the bib copied
                                                                    // from the read.
                                                                    intermedio.intermedio = 0;
                                                                    intermedio.codice_chip = det.codice_chip;
                                                                    intermedio.pettorale = det.pettorale;
                                                                    intermedio.id_dispositivo = dev.id_dispositivo;
                                                                    intermedio.etichetta_dispositivo = dev.etichetta;
                                                                    intermedio.antenna = det.antenna;
                                                                    intermedio.orario_rilevazione = det.orario_rilevazione;
                                                                    List<db_ralmetec.rilevazioni_intermedi> lst_intermedi = new List<db_ralmetec.rilevazioni_intermedi>();
                                                                    lst_intermedi.Add(intermedio);

                                                                    // The route key still holds the entry's route id, so
                                                                    // only chip and time are set again before the where
                                                                    // string is rebuilt for
                                                                    // public.rilevazioni_intermedi.
                                                                    where_insert_detections["codice_chip"] = det.codice_chip;
                                                                    where_insert_detections["orario_rilevazione"] = det.orario_rilevazione;
                                                                    where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni_intermedi");
                                                                    // The row is inserted before it is added to
                                                                    // bRilevazioniIntermedi, so a failing insert leaves
                                                                    // the list unchanged.
                                                                    await InsertRecordWithExclusions<db_ralmetec.rilevazioni_intermedi>("public.rilevazioni_intermedi", lst_intermedi, where);
                                                                    bRilevazioniIntermedi.Add(intermedio);
                                                                    // The refresh is invoked through dgRisultati but
                                                                    // calls FillDatasetRilevazioni.
                                                                    dgRisultati.Invoke(
                                                                         new Action(() =>
                                                                         FillDatasetRilevazioni()
                                                                         ));
                                                                    // VerificaModificaPercorsoIntermedi is awaited with
                                                                    // the entry after every stored intermediate, before
                                                                    // the beep.
                                                                    await VerificaModificaPercorsoIntermedi(iscritto);
                                                                    if (Properties.Settings.Default.en_beep) { player.Play(); }
                                                                }
                                                                else if (dev.tipo_rilevazione == 4)
                                                                {
                                                                    //aggiunto controllo rilevazioni controlli
                                                                    var esisteDuplicatoControllo = bRilevazioniControlli.Any(r => r.codice_chip == det.codice_chip && r.orario_rilevazione == det.orario_rilevazione);

                                                                    if (esisteDuplicatoControllo)
                                                                    {
                                                                        continue;
                                                                    }
                                                                    // Control reads follow the intermediate path with
                                                                    // their own list and table, and controllo is set to
                                                                    // 0. No grid is refreshed afterwards.
                                                                    db_ralmetec.rilevazioni_controlli controllo = new db_ralmetec.rilevazioni_controlli();
                                                                    controllo.id_gara = GARA.id;
                                                                    controllo.id_percorso = p.id;
                                                                    controllo.id_atleta = iscritto.id;
                                                                    controllo.controllo = 0;
                                                                    controllo.codice_chip = det.codice_chip;
                                                                    controllo.pettorale = det.pettorale;
                                                                    controllo.id_dispositivo = dev.id_dispositivo;
                                                                    controllo.etichetta_dispositivo = dev.etichetta;
                                                                    controllo.antenna = det.antenna;
                                                                    controllo.orario_rilevazione = det.orario_rilevazione;
                                                                    List<db_ralmetec.rilevazioni_controlli> lst_controlli = new List<db_ralmetec.rilevazioni_controlli>();
                                                                    lst_controlli.Add(controllo);

                                                                    // Route, chip and time are all set again before the
                                                                    // where string is built for
                                                                    // public.rilevazioni_controlli.
                                                                    where_insert_detections["id_percorso"] = p.id;
                                                                    where_insert_detections["codice_chip"] = det.codice_chip;
                                                                    where_insert_detections["orario_rilevazione"] = det.orario_rilevazione;
                                                                    where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni_controlli");
                                                                    await InsertRecordWithExclusions<db_ralmetec.rilevazioni_controlli>("public.rilevazioni_controlli", lst_controlli, where);
                                                                    bRilevazioniControlli.Add(controllo);

                                                                    if (Properties.Settings.Default.en_beep) { player.Play(); }

                                                                }


                                                            }
                                                        }
                                                        else//giri passati gestisco i casi ma non scrivo rilevazioni
                                                        {
                                                            // This branch never stores a lap, so type 0 and 1
                                                            // reads end here with nothing written and no sound.
                                                            if (dev.tipo_rilevazione == 2)
                                                            {
                                                                if (iscritto.real_time_start == DateTime.MinValue || iscritto.real_time_start == null)
                                                                {

                                                                    // Step 7 Set real time start 
                                                                    if (esisteDuplicato)
                                                                    {
                                                                        continue;
                                                                    }

                                                                    Dictionary<string, object> update_val = new Dictionary<string, object>();
                                                                    update_val["real_time_start"] = det.orario_rilevazione;
                                                                    iscritto.real_time_start = det.orario_rilevazione;
                                                                    await UpdateRecordsAsync("public.iscrizioni", iscritto.id, "id", update_val);

                                                                    List<db_ralmetec.iscrizioni> lst_update = new List<db_ralmetec.iscrizioni>();
                                                                    lst_update.Add(iscritto);
                                                                    // Unlike the other start branch, the entry is then
                                                                    // passed in a one-element list to
                                                                    // ricalcolo_tempi_medie, which is awaited before the
                                                                    // grid refresh and the live-monitor queue.
                                                                    await ricalcolo_tempi_medie(lst_update);

                                                                    dgRisultati.Invoke(
                                                                      new Action(() =>

                                                                      FillDataset(false)

                                                                      ));
                                                                    // The entry is queued only after
                                                                    // ricalcolo_tempi_medie has finished with it.
                                                                    classes.DataQueueLiveMonitor.Enqueue(iscritto);
                                                                    if (Properties.Settings.Default.en_beep) { player.Play(); }
                                                                }
                                                            }
                                                            else if (dev.tipo_rilevazione == 3)
                                                            {
                                                                // Step 4c: Process intermediate detections
                                                                var esisteDuplicatoIntermedio = bRilevazioniIntermedi.Any(r => r.codice_chip == det.codice_chip && r.orario_rilevazione == det.orario_rilevazione);

                                                                // The duplicate check comes before the finish
                                                                // cut-off below, so a repeat of an already stored
                                                                // intermediate is dropped whatever the entry's
                                                                // state.
                                                                if (esisteDuplicatoIntermedio)
                                                                {
                                                                    continue;
                                                                }

                                                                sortedDetections = bRilevazioni.ToList().FindAll(x => x.id_atleta == iscritto.id && x.id_gara == GARA.id).OrderByDescending(obj => obj.orario_rilevazione);
                                                                // For a finished athlete, an intermediate is
                                                                // rejected when it is later than the first item of
                                                                // the newest-first list, that is, the finish
                                                                // read. Only reads up to the finish are kept.
                                                                if (iscritto.stato_gara=="1")
                                                                {
                                                                    // Example: newest lap read at 10:30:00.000. An
                                                                    // intermediate at 10:31:00.000 is dropped and one at
                                                                    // 10:29:59.000 is stored. Entries in any state other
                                                                    // than 1 keep every intermediate.
                                                                    if (sortedDetections!=null && sortedDetections.Count() > 0)
                                                                    {
                                                                        // FirstOrDefault on a list sorted newest first gives
                                                                        // the latest read.
                                                                        if (sortedDetections.FirstOrDefault().orario_rilevazione < det.orario_rilevazione)
                                                                        {
                                                                            //salto esce percheav una bandiera gialla per il teleporto e la rilvazioen era avveunta prima far passare tieme tot
                                                                            //staccare lap con timestamp>bandiera gialla

                                                                            continue;
                                                                        }
                                                                    }
                                                                }
                                                                

                                                                // Built as on the lap-counting branch, except that
                                                                // the bib is the empty value set at dequeue, because
                                                                // this branch never copies it from the entry.
                                                                db_ralmetec.rilevazioni_intermedi intermedio = new db_ralmetec.rilevazioni_intermedi();
                                                                intermedio.id_gara = GARA.id;
                                                                intermedio.id_percorso = p.id;
                                                                intermedio.id_atleta = iscritto.id;
                                                                intermedio.intermedio = 0;
                                                                intermedio.codice_chip = det.codice_chip;
                                                                intermedio.pettorale = det.pettorale;
                                                                intermedio.id_dispositivo = dev.id_dispositivo;
                                                                intermedio.etichetta_dispositivo = dev.etichetta;
                                                                intermedio.antenna = det.antenna;
                                                                intermedio.orario_rilevazione = det.orario_rilevazione;
                                                                List<db_ralmetec.rilevazioni_intermedi> lst_intermedi = new List<db_ralmetec.rilevazioni_intermedi>();
                                                                lst_intermedi.Add(intermedio);
                                                                where_insert_detections["id_percorso"] = p.id;
                                                                where_insert_detections["codice_chip"] = det.codice_chip;
                                                                where_insert_detections["orario_rilevazione"] = det.orario_rilevazione;
                                                                where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni_intermedi");
                                                                await InsertRecordWithExclusions<db_ralmetec.rilevazioni_intermedi>("public.rilevazioni_intermedi", lst_intermedi, where);
                                                                bRilevazioniIntermedi.Add(intermedio);
                                                                dgRisultati.Invoke(
                                                                     new Action(() =>
                                                                     FillDatasetRilevazioni()
                                                                     ));
                                                                // The entry is checked again after each stored
                                                                // intermediate, on this branch as on the
                                                                // lap-counting one.
                                                                await VerificaModificaPercorsoIntermedi(iscritto);
                                                                if (Properties.Settings.Default.en_beep) { player.Play(); }

                                                            }
                                                            else if (dev.tipo_rilevazione == 4)
                                                            {

                                                                //aggiunto controllo rilevazioni controlli
                                                                var esisteDuplicatoControllo = bRilevazioniControlli.Any(r => r.codice_chip == det.codice_chip && r.orario_rilevazione == det.orario_rilevazione);

                                                                if (esisteDuplicatoControllo)
                                                                {
                                                                    continue;
                                                                }

                                                                sortedDetections = bRilevazioni.ToList().FindAll(x => x.id_atleta == iscritto.id && x.id_gara == GARA.id).OrderByDescending(obj => obj.orario_rilevazione);
                                                                if (iscritto.stato_gara == "1")
                                                                {
                                                                    if (sortedDetections != null && sortedDetections.Count() > 0)
                                                                    {
                                                                        // Same finish cut-off as for intermediates: a
                                                                        // control read later than the newest lap read of an
                                                                        // entry in state 1 is dropped.
                                                                        if (sortedDetections.FirstOrDefault().orario_rilevazione < det.orario_rilevazione)
                                                                        {
                                                                            //salto esce perche av una bandiera gialla per il teleporto e la rilvazioen era avveunta prima far passare tieme tot
                                                                            //staccare lap con timestamp>bandiera gialla

                                                                            continue;
                                                                        }
                                                                    }
                                                                }

                                                                db_ralmetec.rilevazioni_controlli controllo = new db_ralmetec.rilevazioni_controlli();
                                                                controllo.id_gara = GARA.id;
                                                                controllo.id_percorso = p.id;
                                                                controllo.id_atleta = iscritto.id;
                                                                controllo.controllo = 0;
                                                                controllo.codice_chip = det.codice_chip;
                                                                // The bib is empty here as well, because this branch
                                                                // does not copy it from the entry.
                                                                controllo.pettorale = det.pettorale;
                                                                controllo.id_dispositivo = dev.id_dispositivo;
                                                                controllo.etichetta_dispositivo = dev.etichetta;
                                                                controllo.antenna = det.antenna;
                                                                controllo.orario_rilevazione = det.orario_rilevazione;
                                                                List<db_ralmetec.rilevazioni_controlli> lst_controlli = new List<db_ralmetec.rilevazioni_controlli>();
                                                                lst_controlli.Add(controllo);

                                                                where_insert_detections["id_percorso"] = p.id;
                                                                where_insert_detections["codice_chip"] = det.codice_chip;
                                                                where_insert_detections["orario_rilevazione"] = det.orario_rilevazione;
                                                                where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni_controlli");
                                                                await InsertRecordWithExclusions<db_ralmetec.rilevazioni_controlli>("public.rilevazioni_controlli", lst_controlli, where);
                                                                bRilevazioniControlli.Add(controllo);

                                                                if (Properties.Settings.Default.en_beep) { player.Play(); }

                                                            }
                                                        }

                                                    }

                                                }


                                            }
                                        }
                                        else
                                        {
                                            // The entry has no route in bPercorsi, so the read is
                                            // stored unassigned. The device is looked up by id,
                                            // and manual ids are not parsed here, so they are
                                            // handled only if public.dispositivi has a row with
                                            // the same id.
                                            List<db_ralmetec.FilterCondition> filterdev = new List<db_ralmetec.FilterCondition>
                                                {
                                                    new db_ralmetec.FilterCondition("id_dispositivo", "=", det.id_dispositivo)
                                                };
                                            BindingList<db_ralmetec.dispositivi> devs = await db_ralmetec.SelectRecordsAsyncMultiWhere<db_ralmetec.dispositivi>("public.dispositivi", filterdev);
                                            // The route key is set to 0 to match the route written
                                            // into the unassigned rows below.
                                            where_insert_detections["id_percorso"] = 0;
                                            where_insert_detections["codice_chip"] = det.codice_chip;
                                            where_insert_detections["orario_rilevazione"] = det.orario_rilevazione;

                                            // An unknown device drops the read here as well.
                                            if (devs.Count > 0)
                                            {
                                                if (devs[0].tipo_rilevazione == 3)
                                                {
                                                    // Step 4c: Process intermediate detections
                                                    var esisteDuplicatoIntermedio = bRilevazioniIntermedi.Any(r => r.codice_chip == det.codice_chip && r.orario_rilevazione == det.orario_rilevazione);

                                                    if (esisteDuplicatoIntermedio)
                                                    {
                                                        continue;
                                                    }

                                                    db_ralmetec.rilevazioni_intermedi intermedio = new db_ralmetec.rilevazioni_intermedi();
                                                    intermedio.id_gara = GARA.id;
                                                    intermedio.id_percorso = 0;
                                                    // Athlete and route are 0 and the bib is empty, so
                                                    // the row is not linked to the entry even though one
                                                    // was matched.
                                                    intermedio.id_atleta = 0;
                                                    intermedio.intermedio = 0;
                                                    intermedio.codice_chip = det.codice_chip;
                                                    intermedio.pettorale = "";
                                                    intermedio.id_dispositivo = devs[0].id_dispositivo;
                                                    intermedio.etichetta_dispositivo = devs[0].etichetta;
                                                    intermedio.antenna = det.antenna;
                                                    intermedio.orario_rilevazione = det.orario_rilevazione;
                                                    List<db_ralmetec.rilevazioni_intermedi> lst_intermedi = new List<db_ralmetec.rilevazioni_intermedi>();
                                                    lst_intermedi.Add(intermedio);
                                                    where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni_intermedi");
                                                    await InsertRecordWithExclusions<db_ralmetec.rilevazioni_intermedi>("public.rilevazioni_intermedi", lst_intermedi, where);
                                                    bRilevazioniIntermedi.Add(intermedio);
                                                    dgRisultati.Invoke(
                                                         new Action(() =>
                                                         FillDatasetRilevazioni()
                                                         ));
                                                }
                                                else if (devs[0].tipo_rilevazione == 4)
                                                {
                                                    //aggiunto controllo rilevazioni controlli
                                                    var esisteDuplicatoControllo = bRilevazioniControlli.Any(r => r.codice_chip == det.codice_chip && r.orario_rilevazione == det.orario_rilevazione);

                                                    if (esisteDuplicatoControllo)
                                                    {
                                                        continue;
                                                    }

                                                    db_ralmetec.rilevazioni_controlli controllo = new db_ralmetec.rilevazioni_controlli();
                                                    controllo.id_gara = GARA.id;
                                                    controllo.id_percorso = 0;
                                                    // This control row keeps the entry's id while route
                                                    // and bib stay empty; on this branch the entry is
                                                    // known and only its route is missing.
                                                    controllo.id_atleta = iscritto.id;
                                                    controllo.controllo = 0;
                                                    controllo.codice_chip = det.codice_chip;
                                                    controllo.pettorale = "";
                                                    controllo.id_dispositivo = devs[0].id_dispositivo;
                                                    controllo.etichetta_dispositivo = devs[0].etichetta;
                                                    controllo.antenna = det.antenna;
                                                    controllo.orario_rilevazione = det.orario_rilevazione;
                                                    List<db_ralmetec.rilevazioni_controlli> lst_controlli = new List<db_ralmetec.rilevazioni_controlli>();
                                                    lst_controlli.Add(controllo);
                                                    where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni_controlli");
                                                    await InsertRecordWithExclusions<db_ralmetec.rilevazioni_controlli>("public.rilevazioni_controlli", lst_controlli, where);
                                                    bRilevazioniControlli.Add(controllo);
                                                }
                                                else
                                                {
                                                    // Any other type, laps included, is stored in
                                                    // public.rilevazioni with athlete and route 0 and no
                                                    // device label. Lap counts filter on id_atleta, so
                                                    // these rows never count toward an athlete.
                                                    det.id_atleta = 0;
                                                    det.id_gara = GARA.id;
                                                    det.id_percorso = 0;
                                                    det.etichetta_dispositivo = "";
                                                    List<db_ralmetec.rilevazioni> lst_rilevazioni = new List<db_ralmetec.rilevazioni>();
                                                    lst_rilevazioni.Add(det);
                                                    where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni");
                                                    await InsertRecordWithExclusions<db_ralmetec.rilevazioni>("public.rilevazioni", lst_rilevazioni, where);
                                                    // Adding to the bound list and refreshing the grid
                                                    // happen in one UI-thread call, so the grid shows
                                                    // the new row at once.
                                                    dgDetections.Invoke(new Action(() =>
                                                    {
                                                        bRilevazioni.Add(det);
                                                        FillDatasetRilevazioni();
                                                    }));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // No entry has this chip. This branch is reached only in
                                        // result mode and only when the race has no waves, since
                                        // the wave gate drops unmatched chips otherwise.
                                        List<db_ralmetec.FilterCondition> filterdev = new List<db_ralmetec.FilterCondition>
                                                {
                                                    new db_ralmetec.FilterCondition("id_dispositivo", "=", det.id_dispositivo)
                                                };
                                        BindingList<db_ralmetec.dispositivi> devs = await db_ralmetec.SelectRecordsAsyncMultiWhere<db_ralmetec.dispositivi>("public.dispositivi", filterdev);
                                        // The route key is set to 0 to match the route stored in
                                        // the unassigned rows below.
                                        where_insert_detections["id_percorso"] = 0;
                                        where_insert_detections["codice_chip"] = det.codice_chip;
                                        where_insert_detections["orario_rilevazione"] = det.orario_rilevazione;

                                        if (devs.Count > 0)
                                        {
                                            if (devs[0].tipo_rilevazione == 3)
                                            {
                                                // Step 4c: Process intermediate detections
                                                var esisteDuplicatoIntermedio = bRilevazioniIntermedi.Any(r => r.codice_chip == det.codice_chip && r.orario_rilevazione == det.orario_rilevazione);

                                                // Unassigned intermediates are checked for
                                                // duplicates against the same list as assigned ones,
                                                // so the same chip and time is stored only once in
                                                // either form.
                                                if (esisteDuplicatoIntermedio)
                                                {
                                                    continue;
                                                }

                                                db_ralmetec.rilevazioni_intermedi intermedio = new db_ralmetec.rilevazioni_intermedi();
                                                intermedio.id_gara = GARA.id;
                                                intermedio.id_percorso = 0;
                                                intermedio.id_atleta = 0;
                                                intermedio.intermedio = 0;
                                                intermedio.codice_chip = det.codice_chip;
                                                intermedio.pettorale = "";
                                                intermedio.id_dispositivo = devs[0].id_dispositivo;
                                                intermedio.etichetta_dispositivo = devs[0].etichetta;
                                                intermedio.antenna = det.antenna;
                                                intermedio.orario_rilevazione = det.orario_rilevazione;
                                                List<db_ralmetec.rilevazioni_intermedi> lst_intermedi = new List<db_ralmetec.rilevazioni_intermedi>();
                                                lst_intermedi.Add(intermedio);
                                                where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni_intermedi");
                                                await InsertRecordWithExclusions<db_ralmetec.rilevazioni_intermedi>("public.rilevazioni_intermedi", lst_intermedi, where);
                                                bRilevazioniIntermedi.Add(intermedio);
                                                dgRisultati.Invoke(
                                                     new Action(() =>
                                                     FillDatasetRilevazioni()
                                                     ));
                                            }
                                            else if (devs[0].tipo_rilevazione == 4)
                                            {
                                                //aggiunto controllo rilevazioni controlli
                                                var esisteDuplicatoControllo = bRilevazioniControlli.Any(r => r.codice_chip == det.codice_chip && r.orario_rilevazione == det.orario_rilevazione);

                                                if (esisteDuplicatoControllo)
                                                {
                                                    continue;
                                                }

                                                db_ralmetec.rilevazioni_controlli controllo = new db_ralmetec.rilevazioni_controlli();
                                                controllo.id_gara = GARA.id;
                                                controllo.id_percorso = 0;
                                                // There is no entry, so the athlete id is 0 as well,
                                                // unlike the missing-route branch above.
                                                controllo.id_atleta = 0;
                                                controllo.controllo = 0;
                                                controllo.codice_chip = det.codice_chip;
                                                controllo.pettorale = "";
                                                controllo.id_dispositivo = devs[0].id_dispositivo;
                                                controllo.etichetta_dispositivo = devs[0].etichetta;
                                                controllo.antenna = det.antenna;
                                                controllo.orario_rilevazione = det.orario_rilevazione;
                                                List<db_ralmetec.rilevazioni_controlli> lst_controlli = new List<db_ralmetec.rilevazioni_controlli>();
                                                lst_controlli.Add(controllo);
                                                where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni_controlli");
                                                await InsertRecordWithExclusions<db_ralmetec.rilevazioni_controlli>("public.rilevazioni_controlli", lst_controlli, where);
                                                bRilevazioniControlli.Add(controllo);
                                            }
                                            else
                                            {
                                                // Unassigned lap reads on this branch are refused
                                                // when the same chip and time is already in
                                                // bRilevazioni.
                                                if (esisteDuplicato)
                                                {
                                                    continue;
                                                }
                                                det.id_atleta = 0;
                                                det.id_gara = GARA.id;
                                                det.id_percorso = 0;
                                                det.etichetta_dispositivo = "";
                                                List<db_ralmetec.rilevazioni> lst_rilevazioni = new List<db_ralmetec.rilevazioni>();
                                                lst_rilevazioni.Add(det);
                                                where = db_ralmetec.BuildWhereClause(where_insert_detections, "public.rilevazioni");
                                                await InsertRecordWithExclusions<db_ralmetec.rilevazioni>("public.rilevazioni", lst_rilevazioni, where);
                                                dgDetections.Invoke(new Action(() =>
                                                {
                                                    // Unassigned reads go into bRilevazioni, so the
                                                    // duplicate check at the top of the loop also sees
                                                    // them.
                                                    bRilevazioni.Add(det);
                                                    FillDatasetRilevazioni();
                                                }));
                                            }
                                        }
                                    }
                                }
                            }
                           
                        }
                        catch (Exception ex)
                        {
                            // Only the message is logged. The failed read is not put back, and the
                            // loop moves to the next queued item.
                            globals.log.Error("consume data: " + ex.Message);
                        }                      
                    }              
                }
            }
            catch (OperationCanceledException excan)
            {
                // The cancellation is logged through the error log, and the method then returns.
                globals.log.Error("close consume race: " + excan.Message);
            }
        }
    }
}
