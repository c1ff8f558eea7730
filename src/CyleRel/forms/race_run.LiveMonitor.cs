/*
 * Pushes queued entrants to a cloud live-results service, and orders the bound entrant list for
 * the ranking display. ConsumeDataLiveMonitor loops until cancelled: on each pass it reads the
 * race's live-monitor setting from the database. It drains DataQueueLiveMonitor only when that
 * setting is enabled and its link yields a non-zero cloud id. Each dequeued entrant is paired with
 * its latest timing read from bRilevazioni and its course name from bPercorsi, then posted through
 * live_results. SortBindingListClassifica reorders bIscrizioni in place; config.TipoDiOrdinamento
 * chooses which time column is ranked, and config.PercorsiSeparati chooses whether entrants are
 * grouped by course first.
 */
using dBASE.NET;
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.forms;
using Newtonsoft.Json;
using Npgsql;
using RestSharp;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static CyleRel.classes.RalmeTecCloudRestApi;

namespace CyleRel.forms
{
    public partial class race_run : System.Windows.Forms.Form
    {
        /// <summary>
        /// The catch sits outside the while, so any exception from the database read, the queue or
        /// the post is logged and ends monitoring for good, even if the token was never cancelled.
        /// </summary>
        private async void ConsumeDataLiveMonitor(CancellationToken cancellationToken)
        {
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    // Reset on every pass, so disabling the setting or clearing its link stops
                    // sending from the next pass on.
                    bool enabled = false;
                    int id_gara_monitor = 0;

                    var ev = await db_ralmetec.SelectLiveMonitor(GARA.id);
                    if (ev != null)
                    {
                        if (ev.abilitato == true)
                        {
                            enabled = true;
                        }
                        // An empty link leaves the id at 0, which blocks sending below.
                        if (ev.link != "")
                        {
                            id_gara_monitor = globals.ExtractCloudIdFromUrl(ev.link);
                        }
                    }

                    // While this is false nothing is dequeued, so entrants wait in the queue until
                    // monitoring is enabled with a usable link.
                    if (enabled && id_gara_monitor != 0)
                    {
                        // The whole queue is drained before the settings are read again.
                        while (DataQueueLiveMonitor.Count() > 0)
                        {
                            db_ralmetec.iscrizioni isc = DataQueueLiveMonitor.Dequeue();

                            // Picks the entrant's most recent read: with reads at 10:02 and 10:15
                            // it returns the 10:15 one, and null if the entrant has none.
                            db_ralmetec.rilevazioni rilevazioneRecente = bRilevazioni
                            .Where(r => r.id_atleta == isc.id)      
                            .OrderByDescending(r => r.orario_rilevazione) 
                            .FirstOrDefault(); 

                            // An entrant with no reading has already been dequeued here, so it is
                            // dropped rather than re-queued.
                            if (rilevazioneRecente != null)
                            {

                                db_ralmetec.percorsi per = bPercorsi.FirstOrDefault(p => p.id == isc.id_percorso);
                                string descrizione_percorso = "";
                                // If no course matches id_percorso, the course name is sent as an
                                // empty string.
                                if (per != null) descrizione_percorso = per.nome;

                                LiveMonitorResultsSerializer iser = new LiveMonitorResultsSerializer();
                                iser.id_gara = id_gara_monitor;
                                iser.percorso = descrizione_percorso;
                                // Overall, category and sex positions are not computed here and
                                // are always sent as 0.
                                iser.posizione = 0;
                                iser.posizione_categoria = 0;
                                iser.posizione_sesso = 0;
                                iser.pettorale = isc.pettorale;
                                iser.nome = isc.nome;
                                iser.cognome = isc.cognome;
                                iser.team = isc.nome_team;
                                iser.categoria = isc.categoria;
                                iser.sesso = isc.sesso;
                                iser.tempo = isc.tempo_totale;
                                iser.ultima_rilevazione = rilevazioneRecente.orario_rilevazione;
                                iser.id_local = isc.id;
                                iser.giri = isc.n_giri;
                                var res3 = await live_results(
                                    globals.cloud_token,
                                    iser
                                    );
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged, not the stack trace.
                globals.log.Error("Consume live monitor: " + e.Message);
            }
        }

        /// <summary>
        /// Returns false for status "1", "2" or "3" and true for anything else, including "0", any
        /// other text and null, because a switch on a null string falls to default.
        /// </summary>
        private bool VerificaIscrittoGaraOk(db_ralmetec.iscrizioni iscritto)
        {
            bool b = false;
            switch (iscritto.stato_gara)
            {
                case "1":
                case "2":
                case "3":
                    break;
                default:
                    b = true;
                    break;
            }
            return b;
        }
        /// <summary>
        /// Reorders bIscrizioni in place. All four branches register the same status predicate and
        /// rank by laps descending, then time ascending, then bib ascending; they differ only in
        /// the time column and in the optional leading course key.
        /// </summary>
        private void SortBindingListClassifica()
        {
            if (config.TipoDiOrdinamento == 0 )
            {
                if (config.PercorsiSeparati == true)
                {
                    // Registers a predicate that marks entrants whose status is "0" or "1" before
                    // the property criteria are applied; how marked entrants are placed is decided
                    // by the list's AddCustomSort.
                    this.bIscrizioni.AddCustomSort(i => i.stato_gara == "0" || i.stato_gara == "1");
                    // Criteria apply in order. For example, A with 10 laps in 1:05:00, B with 10
                    // laps in 1:03:00 and C with 9 laps rank B, A, C within each course; when laps
                    // and time tie, the lower bib comes first.
                    List<Tuple<System.ComponentModel.PropertyDescriptor, System.ComponentModel.ListSortDirection>> sortCriteria
                        = new List<Tuple<System.ComponentModel.PropertyDescriptor, System.ComponentModel.ListSortDirection>>
                    {
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["id_percorso"], System.ComponentModel.ListSortDirection.Ascending),
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["n_giri"], System.ComponentModel.ListSortDirection.Descending),
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["tempo_totale"], System.ComponentModel.ListSortDirection.Ascending),
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["pettorale"], System.ComponentModel.ListSortDirection.Ascending)
                    };
                    this.bIscrizioni.ApplySort(sortCriteria);
                }
                else
                {
                    // The same ranking without the course key, so all courses compete in a single
                    // list.
                    this.bIscrizioni.AddCustomSort(i => i.stato_gara == "0" || i.stato_gara == "1");
                    List<Tuple<System.ComponentModel.PropertyDescriptor, System.ComponentModel.ListSortDirection>> sortCriteria
                        = new List<Tuple<System.ComponentModel.PropertyDescriptor, System.ComponentModel.ListSortDirection>>
                    {
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["n_giri"], System.ComponentModel.ListSortDirection.Descending),
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["tempo_totale"], System.ComponentModel.ListSortDirection.Ascending),
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["pettorale"], System.ComponentModel.ListSortDirection.Ascending)
                    };
                    this.bIscrizioni.ApplySort(sortCriteria);
                }
            } else
            {
                // Any TipoDiOrdinamento other than 0 ranks by tempo_real_time instead of
                // tempo_totale.
                if (config.PercorsiSeparati == true)
                {
                    // Course key first, so entrants are grouped by ascending id_percorso and
                    // ranked within each course.
                    this.bIscrizioni.AddCustomSort(i => i.stato_gara == "0" || i.stato_gara == "1");
                    List<Tuple<System.ComponentModel.PropertyDescriptor, System.ComponentModel.ListSortDirection>> sortCriteria
                        = new List<Tuple<System.ComponentModel.PropertyDescriptor, System.ComponentModel.ListSortDirection>>
                    {
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["id_percorso"], System.ComponentModel.ListSortDirection.Ascending),
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["n_giri"], System.ComponentModel.ListSortDirection.Descending),
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["tempo_real_time"], System.ComponentModel.ListSortDirection.Ascending),
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["pettorale"], System.ComponentModel.ListSortDirection.Ascending)
                    };
                    this.bIscrizioni.ApplySort(sortCriteria);
                }
                else
                {
                    // Single combined list ranked on tempo_real_time, with no course grouping.
                    this.bIscrizioni.AddCustomSort(i => i.stato_gara == "0" || i.stato_gara == "1");
                    List<Tuple<System.ComponentModel.PropertyDescriptor, System.ComponentModel.ListSortDirection>> sortCriteria
                        = new List<Tuple<System.ComponentModel.PropertyDescriptor, System.ComponentModel.ListSortDirection>>
                    {
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["n_giri"], System.ComponentModel.ListSortDirection.Descending),
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["tempo_real_time"], System.ComponentModel.ListSortDirection.Ascending),
                        Tuple.Create(System.ComponentModel.TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni))["pettorale"], System.ComponentModel.ListSortDirection.Ascending)
                    };
                    this.bIscrizioni.ApplySort(sortCriteria);
                }
            }
            
        }
    }
}
