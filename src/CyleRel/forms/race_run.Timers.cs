/*
 * Drives the live race screen's periodic work and several of its button and grid handlers. The
 * tUpdate tick shows elapsed time, or remaining time for a timed course, on lblTimer and
 * optionally on the scoreboard. It then closes each timed course whose deadline has passed by
 * clearing its flag in dic_status_percorsi and setting its entries not in state 2, 3 or 4 to state
 * "1". The device tick reconnects devices and, while the race runs with realtime refresh, re-sorts
 * the ranking, recomputes positions and gaps and may start a JSON export. The handicap handler and
 * ricalcolo_tempi_medie write each changed value both to public.iscrizioni and to the bound
 * iscrizioni object. Setting changes go through GaraConfig, keyed by the race id, and into the
 * shared config object before the results grid is refilled.
 */
namespace CyleRel.forms;

using classes;
using CyleRel.Properties;
using System.Text.Json.Nodes;
using Syncfusion.WinForms.DataGrid;
using MessageBoxAdv = Syncfusion.Windows.Forms.MessageBoxAdv;
using Rectangle = System.Drawing.Rectangle;
using static CyleRel.classes.db_ralmetec;
public partial class race_run : Form
{
    /// <summary>
    /// Runs only while race_running. Each tick recomputes the time text from an awaited start time
    /// rather than from a local counter.
    /// </summary>
    private async void tUpdate_Tick(object sender, EventArgs e)
    {
        if (race_running)
        {
            DateTime orario_start = DateTime.MinValue;
            DateTime orario_massimo = DateTime.MinValue;
            // visualizza tempo di gara
            percorsi perc = (percorsi)cmbPercorsi.SelectedItem;
            // Index 0 of cmbPercorsi takes a race-wide time from GetTempoMenoRecenteAsync for
            // GARA.id; any other index uses the start time of the selected course.
            if (cmbPercorsi.SelectedIndex != 0)
            {
                // leggo l'orario di start del percorso
                orario_start = await SelectOrariStartPercorso(perc.id);
            }
            else
            {
                DateTime? orario_meno_recente = await GetTempoMenoRecenteAsync(GARA.id);
                orario_start = orario_meno_recente.Value;
            }

            TimeSpan elapsedTime = DateTime.Now - orario_start;
            // Only the Hours component is printed, not TotalHours, so whole days drop out: an
            // elapsed 25 h 04 min 09 s shows as 01:04:09.
            string formattedTime = string.Format("{0:D2}:{1:D2}:{2:D2}", elapsedTime.Hours, elapsedTime.Minutes, elapsedTime.Seconds);

            // controllo se c'è un percorso a tempo
            if (perc.id != 0)
            {
                if (perc != null)
                {
                    if (perc.durata_massima > 0)
                    {
                        // When the course is no longer flagged as running, orario_massimo stays at
                        // DateTime.MinValue, the difference below is hugely negative and the
                        // display falls through to 00:00:00.
                        if (dic_status_percorsi[perc.id])
                            // il timer viene visualizzato invertito dal tempo massimo
                            orario_massimo = orario_start.AddMinutes(perc.durata_massima);

                        // For a timed course the label counts down: with a 10:00 start,
                        // durata_massima 90 and the time now 10:30, it shows 01:00:00.
                        elapsedTime = orario_massimo - DateTime.Now;
                        formattedTime = string.Format("{0:D2}:{1:D2}:{2:D2}", elapsedTime.Hours, elapsedTime.Minutes, elapsedTime.Seconds);
                        // A past deadline gives a negative span whose components would print with
                        // minus signs, so the text is replaced with zeros.
                        if (elapsedTime.TotalSeconds <= 0)
                            formattedTime = "00:00:00";
                    }
                }
            }

            // la chiamata proviene da un thread diverso da quello originale da cui è stato creato ilcontrollo
            if (lblTimer.InvokeRequired)
                lblTimer.Invoke((MethodInvoker)(() => lblTimer.Text = formattedTime));
            else
                lblTimer.Text = formattedTime;

            //scrivo sul tabellone
            if (Settings.Default.tabellone_abilitato && Settings.Default.tabellone_tempo_visualizzato == 0) //solo tempo
            {
                // Both scoreboard types are written through TabelloneChina and differ only in the
                // prefix letter. The colons are removed, so 01:02:03 is sent as W010203 or
                // D010203, and the port is opened and closed again on every tick.
                if (Settings.Default.tabellone_tipologia == 0) // China
                {
                    TabVelmeTra.TabelloneChina.InitCom();
                    TabVelmeTra.TabelloneChina.WriteString("W" + formattedTime.Replace(":", ""));
                    TabVelmeTra.TabelloneChina.CloseCom();
                }
                else if (Settings.Default.tabellone_tipologia == 4) // USB
                {
                    TabVelmeTra.TabelloneChina.InitCom();
                    TabVelmeTra.TabelloneChina.WriteString("D" + formattedTime.Replace(":", ""));
                    TabVelmeTra.TabelloneChina.CloseCom();
                }
            }


            // controllo i percorsi a tempo per chiudere le gare
            foreach (percorsi p in bPercorsi)
            {
                if (p.durata_massima > 0)
                {
                    if (dic_status_percorsi[p.id])
                    {
                        DateTime orario_start_p = await SelectOrariStartPercorso(p.id);

                        DateTime orario_massimo_p = orario_start_p.AddMinutes(p.durata_massima);

                        TimeSpan elapsedTime_p = orario_massimo_p - DateTime.Now;
                        // Clearing the dic_status_percorsi flag makes later ticks skip this
                        // course, and its countdown display then drops to 00:00:00.
                        if (elapsedTime_p.TotalSeconds <= 0)
                        {
                            // chiudo la gara per questo percorso
                            dic_status_percorsi[p.id] = false;
                            // The in-memory bound list and the database are both set to stato_gara
                            // "1" for every entry on the course not in state 2, 3 or 4, so the grid
                            // matches the stored rows without a reload.
                            foreach (iscrizioni isc in bIscrizioni.Where(x => x.id_percorso == p.id && x.stato_gara != "2" && x.stato_gara != "3" && x.stato_gara != "4").ToList())
                            {
                                isc.stato_gara = "1";
                                await UpdateRecordsAsync("public.iscrizioni", isc.id, "id",
                                    new Dictionary<string, object> { { "stato_gara", "1" } });
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The device work runs on every tick whatever the race state: ConnectDevices first, then
    /// either a full InitDevices when globals.flag_update_device_status is set, or the lighter
    /// UpdateControls.
    /// </summary>
    private async void t_update_devices_Tick(object sender, EventArgs e)
    {
        await ConnectDevices();

        // verifico se devo aggiornare la lista e lo stato dei dispositivi
        if (globals.flag_update_device_status)
        {
            await InitDevices();
            // The flag is cleared only after InitDevices has finished, so one request triggers one
            // rebuild and later ticks go back to UpdateControls.
            globals.flag_update_device_status = false;
        }
        else
        {
            await UpdateControls();
        }

        // eseguo solo se la gara è avviata
        if(race_running)
        {
            
            // Ranking work runs only when race_running and flag_is_realtime_refresh both hold. The
            // sort runs first, and the gap calculation receives the current sort index from
            // cmbOrdinamentoClassifica together with config.
            if (flag_is_realtime_refresh)
            {
                SortBindingListClassifica();
                CalculatePositions();
                globals.CalcolaTuttiDistacchi(bIscrizioni, cmbOrdinamentoClassifica.SelectedIndex, config);
                // ExportJsonInBackground is called without await, only when
                // config.json_auto_save_file is set, and receives config.json_file_path.
                if (config.json_auto_save_file)
                    // recupero i dati dalla classifica e li inserisco in un json
                    ExportJsonInBackground(true, config.json_file_path);
            }
        }
    }

    /// <summary>
    /// Adjusts how detection cells are drawn. Only cells with non-negative row and column indexes
    /// are handled, and row 0 is skipped by the RowIndex &gt; 0 tests.
    /// </summary>
    private async void dgDetections_QueryCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryCellStyleEventArgs e)
    {
        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
        {
            string columnName = (e.Column as GridColumnBase).MappingName;
            string cellValue = e.DisplayText;

            if (columnName == "codice_chip")
            {
                if (e.RowIndex > 0 && e.RowIndex < dgDetections.RowCount)
                {
                    string valoreCompleto = e.DisplayText;

                    // Definisci la lunghezza desiderata della sottostringa
                    int lunghezzaSottostringa = 7;

                    // Verifica che la stringa abbia una lunghezza sufficiente
                    string sottostringa = valoreCompleto.Length > lunghezzaSottostringa ? valoreCompleto.Substring(valoreCompleto.Length - lunghezzaSottostringa, lunghezzaSottostringa) : valoreCompleto; // Aggiorna il DisplayText con la sottostringa

                    e.DisplayText = sottostringa;
                    // A detection with id_atleta 0 gets the red selection colour. The empty catch
                    // leaves the default style when the row data is not a rilevazioni or anything
                    // else fails.
                    try
                    {
                        rilevazioni ril = e.DataRow.RowData as rilevazioni;
                        if (ril.id_atleta == 0)
                        {
                            e.Style.BackColor = globals.ralmetec_red_selection_row;
                        }
                    } catch { }
                }
            }
            else if (columnName == "id_dispositivo")
            {
                if (e.RowIndex > 0 && e.RowIndex < dgDetections.RowCount)
                {
                    // Device ids containing globals.man_det_string followed by
                    // globals.man_separator are shown as MAN; other ids keep their text.
                    if (e.DisplayText.Contains(globals.man_det_string + globals.man_separator))
                    {
                        e.DisplayText = "MAN";
                    }
                }
            }
        }
    }

    private void bPercorsiDetail_Click(object sender, EventArgs e)
    {
        // The course editor opens non-modally, and courses and intermediates for GARA.id are
        // reloaded only when it closes, so edits made there reach bPercorsi and bIntermedi at that
        // point.
        race_percorsi_new viewer = new race_percorsi_new(GARA);
        viewer.FormClosing += Percorsi_FormClosing;
        viewer.Show();
    }

    private async void Percorsi_FormClosing(object sender, FormClosingEventArgs e)
    {
        bPercorsi = await SelectDatasetPercorsi(GARA.id);
        bIntermedi = await SelectDatasetIntermedi(GARA.id);
    }

    private void cmbOrdinamentoClassifica_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The chosen sort type is stored both in this race's GaraConfig entry and in config, so
        // the running screen uses it at once.
        try
        {
            // Richiama il metodo per assegnare un valore a una chiave nel file JSON
            GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "TipoDiOrdinamento", JsonValue.Create(cmbOrdinamentoClassifica.SelectedValue));
            // scrivo la variabile globale
            config.TipoDiOrdinamento = Convert.ToInt32(cmbOrdinamentoClassifica.SelectedValue);
            // Sort type 1 is the only value that turns bRealTime on; every other value writes
            // false, so the stored flag follows the sort choice.
            if (config.TipoDiOrdinamento == 1)
            {
                config.bRealTime = true;
                GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "bRealTime", JsonValue.Create(true));
            }
            else
            {
                config.bRealTime = false;
                GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "bRealTime", JsonValue.Create(false));
            }

            // eseguo l'ordinamento per mostrarlo al refresh lento, mentre il refresh veloce 
            // mostra sempre l'ordinamento manuale dal crono
            dgRisultati.Invoke(() =>
            {
                // FillDataset(true) runs on the grid's thread through Invoke, after both settings
                // are written.
                FillDataset(true);
            });
        }
        catch (Exception ex)
        {
            // An exception at any step above is logged and the grid refill is skipped.
            globals.log.Error("change sort ranking: " + ex.Message);
            return;
        }
    }

    private void bPercorsiSeparati_Click(object sender, EventArgs e)
    {
        // The icon itself holds the toggle state. An empty Square means off, so a click sets
        // PercorsiSeparati to true and shows SquareCheck, and the next click reverses both.
        if (bPercorsiSeparati.IconChar == FontAwesome.Sharp.IconChar.Square)
        {
            GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "PercorsiSeparati", JsonValue.Create(true));
            config.PercorsiSeparati = true;
            bPercorsiSeparati.IconChar = FontAwesome.Sharp.IconChar.SquareCheck;
        }
        else
        {
            GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "PercorsiSeparati", JsonValue.Create(false));
            config.PercorsiSeparati = false;
            bPercorsiSeparati.IconChar = FontAwesome.Sharp.IconChar.Square;
        }

        dgRisultati.Invoke(() =>
        {
            // The grid is refilled after either branch so the new course separation shows at once.
            FillDataset(true);
        });
    }

    /// <summary>
    /// Flashes a label: the colour is applied, held for tempoVisualizzazione milliseconds, then
    /// reset to White, not to the label's earlier colour.
    /// </summary>
    private async Task CambiaContatore(Label label, Color coloreTemporaneo, int tempoVisualizzazione)
    {
        await CambiaColoreLabel(label, coloreTemporaneo);
        await Task.Delay(tempoVisualizzazione);
        await CambiaColoreLabel(label, Color.White);
    }

    /// <summary>
    /// Sets ForeColor directly on the UI thread, or queues it with BeginInvoke from another thread,
    /// in which case it returns before the colour is applied. Nothing inside is awaited, so the
    /// returned Task is already complete.
    /// </summary>
    private async Task CambiaColoreLabel(Label label, Color nuovoColore)
    {
        if (label.InvokeRequired)
            label.BeginInvoke(new Action(() => label.ForeColor = nuovoColore));
        else
            label.ForeColor = nuovoColore;
    }

    private void dgDetections_FilterChanged(object sender, Syncfusion.WinForms.DataGrid.Events.FilterChangedEventArgs e)
    {
        // Any filter change shows the deselect button; only a selection change that leaves nothing
        // selected hides it again.
        bDeselectAllRilevazioni.Visible = true;
    }

    private void dgDetections_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
    {
        if (dgDetections.SelectedItems.Count != 0)
        {
            bDeselectAllRilevazioni.Visible = true;
        }
        else
        {
            bDeselectAllRilevazioni.Visible = false;
        }
    }

    private async void bImportCsv_Click(object sender, EventArgs e)
    {
        // Import is allowed only while at least one course is flagged as started in
        // dic_status_percorsi; otherwise a warning appears and no file dialog opens.
        bool percorso_avviato = dic_status_percorsi.Any(kvp => kvp.Value == true);
        if (percorso_avviato)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "CSV files (*.csv)|*.csv";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                import_csv_detections import_csv_form = new import_csv_detections(openFileDialog.FileName);
                import_csv_form.FormClosing += Import_csv_form_FormClosing;
                // The import form is modal, and its FormClosing handler refreshes both grids
                // before ShowDialog returns.
                import_csv_form.ShowDialog();
            }
        }
        else
        {
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
            MessageBoxAdv.Show(resource.msg_avviare_la_gara, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void Import_csv_form_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Results are refilled with FillDataset(false), then detections with
        // FillDatasetRilevazioni, each marshalled to dgRisultati's thread.
        dgRisultati.Invoke(() =>
        {
            FillDataset(false);
        });
        dgRisultati.Invoke(() =>
        {
            FillDatasetRilevazioni();
        });
    }

    private void bLcdserial_Click(object sender, EventArgs e)
    {
        // Keeps a single LED panel window: a new one is created only when none exists or the last
        // one was disposed; otherwise the existing one is restored and raised.
        if (led_form == null || led_form.IsDisposed)
        {
            led_form = new led_panel_form();
            led_form.Show(this);
        }
        else
        {
            led_form.WindowState = FormWindowState.Normal;
            led_form.BringToFront();
        }
    }

    private void assegnaHandicapToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The handicap dialog opens only when results rows are selected, and the selection is read
        // again when the dialog closes.
        if (dgRisultati.SelectedItems.Count() > 0)
        {
            race_handicap handicap_form = new race_handicap();

            handicap_form.FormClosing += Handicap_form_FormClosing;

            handicap_form.ShowDialog();
        }
    }

    private async void Handicap_form_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            race_handicap rec = sender as race_handicap;
            // handicap_sec is read after the dialog closes; zero or a negative value changes
            // nothing.
            int handicap = rec.handicap_sec;

            if (handicap > 0)
            {
                if (dgRisultati.SelectedItems.Count() > 0)
                {
                    foreach (var res in dgRisultati.SelectedItems)
                    {
                        iscrizioni isc = res as iscrizioni;

                        string tempo_tot_new = "";
                        string tempo_rt_new = "";

                        // aggiorno il tempo totale
                        if (isc.tempo_totale != "" && isc.tempo_totale != null)
                        {
                            // A text TimeSpan.Parse cannot read throws, and the catch below logs
                            // it, so rows after it in the selection are not updated.
                            TimeSpan ts = TimeSpan.Parse(isc.tempo_totale);
                            TimeSpan tsModificato = ts.Add(TimeSpan.FromSeconds(-handicap));
                            tempo_tot_new = tsModificato.ToString(@"hh\:mm\:ss\.fff");
                            await UpdateRecordAsync("public.iscrizioni", isc.id, "tempo_totale", tempo_tot_new, "TextBox");
                            // penalita is set to this handicap in seconds, replacing the stored
                            // value rather than adding to it.
                            await UpdateRecordAsync("public.iscrizioni", isc.id, "penalita", handicap, "Numeric");
                            isc.tempo_totale = tempo_tot_new; isc.penalita = handicap; // the grid's row too (FillDataset(false) does not reload)
                        }

                        // aggiorno il tempo real time
                        if (isc.tempo_real_time != "" && isc.tempo_real_time != null)
                        {
                            TimeSpan ts = TimeSpan.Parse(isc.tempo_real_time);
                            TimeSpan tsModificato = ts.Add(TimeSpan.FromSeconds(-handicap));
                            tempo_rt_new = tsModificato.ToString(@"hh\:mm\:ss\.fff");
                            await UpdateRecordAsync("public.iscrizioni", isc.id, "tempo_real_time", tempo_rt_new, "TextBox");
                            await UpdateRecordAsync("public.iscrizioni", isc.id, "penalita", handicap, "Numeric");
                            isc.tempo_real_time = tempo_rt_new; isc.penalita = handicap;
                        }
                    }

                    // The grid is refilled once, after all selected rows are updated.
                    dgRisultati.Invoke(() =>
                    {
                        FillDataset(false);
                    });
                }
            }
        }
        catch (Exception ex)
        {
            globals.log.Error("Handicap_form_FormClosing: " + ex.Message);
            return;
        }
    }

    /// <summary>
    /// Rebuilds laps, times, average speed and state for each given entry from the detections in
    /// bRilevazioni. Results go both to public.iscrizioni and to the entry object, and an error on
    /// one entry is logged before the loop moves on.
    /// </summary>
    private async Task ricalcolo_tempi_medie(List<iscrizioni> lista)
    {
        foreach (iscrizioni item in lista)
        {
            try
            {
                iscrizioni iscritto = item;
                // Entries whose id_percorso matches no course in bPercorsi are skipped and keep
                // their values.
                percorsi p = bPercorsi.FirstOrDefault(obj => obj.id == iscritto.id_percorso);
                if (p != null && iscritto != null)
                {
                    // verifico se la velocità è da calcolare in min/km o km/h
                    bool min_km = false;
                    if (p.misura_velocita == 1)
                    {
                        min_km = true;
                    }

                    int max_giri = 0;
                    // Calcolo il numero massimo di giri di tutti gli atleti partiti per questo percorso
                    // Il numero max di giri viene confrontato con p.num_giri per vedere se qualcuno ha completato la gara
                    // riesco così a gestire la bandiera a scacchi
                    Dictionary<int, int> dic_iscritti_giri = await GetCountOfTimesByIdIscritto(p.id);
                    if (dic_iscritti_giri != null)
                        if (dic_iscritti_giri.Count > 0)
                            max_giri = dic_iscritti_giri.Values.Max();

                    // estraggo le rilevazioni di ogni iscritto
                    var detections = bRilevazioni.ToList().FindAll(x => x.id_atleta == iscritto.id && x.id_gara == iscritto.id_gara && x.orario_rilevazione > iscritto.gun_start).OrderBy(obj => obj.orario_rilevazione)  ;
                    // verifico se il numero dei giri effettuato è maggiore o uguale a quello richiesto
                    if (detections.Count() > 0)
                    {
                        // recupero l'ultimo passaggio nel percorso
                        // leggo l'ultimo orario di rilevazione del percorso del atleta
                        DateTime? last_time_select = await GetLastOrarioRilevazioneAsync(iscritto.id);
                        DateTime? last_time = iscritto.gun_start;
                        if (last_time_select != null)
                        {
                            last_time = last_time_select;
                        }

                        // calcolo il tempo totale partendo dall'orario di start della gara (per questo non uso la classe rilevazioni)
                        // 2024-02-02 09:29:18.826
                        string tempo_tot = "";
                        if (iscritto.gun_start != null)
                        {
                            // TotalHours is used, so long races do not wrap: 1 h 2 min 3.456 s
                            // gives 01:02:03.456, and 26 h gives 26:00:00.000.
                            TimeSpan timeDifference = (TimeSpan)(last_time - iscritto.gun_start);
                            tempo_tot = string.Format("{0}:{1}:{2}.{3}",
                            ((int)timeDifference.TotalHours).ToString("D2"),
                            timeDifference.Minutes.ToString("D2"),
                            timeDifference.Seconds.ToString("D2"),
                            timeDifference.Milliseconds.ToString("D3"));
                        }


                        // calcolo il tempo totale partendo dall'orario di start real time 
                        string tempo_real_time = "";
                        // Real time is measured from real_time_start when it is set and not
                        // MinValue; otherwise it copies the gun-time total.
                        if (iscritto.real_time_start != null)
                        {
                            if (iscritto.real_time_start != DateTime.MinValue)
                            {
                                TimeSpan timeDifference = (TimeSpan)(last_time - iscritto.real_time_start);
                                tempo_real_time = string.Format("{0}:{1}:{2}.{3}",
                                ((int)timeDifference.TotalHours).ToString("D2"),
                                timeDifference.Minutes.ToString("D2"),
                                timeDifference.Seconds.ToString("D2"),
                                timeDifference.Milliseconds.ToString("D3"));
                            }
                            else
                            {
                                tempo_real_time = tempo_tot;
                            }
                        }
                        else 
                        {
                            tempo_real_time = tempo_tot;
                        }

                        // calcolo la velocità di percorrenza come se non fossimo in gara
                        string media_gara = "";
                        // The distance passed on is course length times lap count, so 5 laps of
                        // 2.5 gives 12.5, along with the total time and p.misura_velocita.
                        media_gara = globals.CalcolaMediaVelocita(tempo_tot, (p.lunghezza * detections.Count()).ToString(), p.misura_velocita);


                        // verifico il tipo di gara: stop alla bandiera a scacchi o dopo il numero di giri impostato
                        string? stato_gara = "0";
                        // States 2, 3 and 4 are kept as they are; any other entry is recomputed,
                        // starting from 0.
                        if (iscritto.stato_gara != "2" && iscritto.stato_gara != "3" && iscritto.stato_gara != "4")
                        {
                            // With bandiera_scacchi, once any entrant of the course reaches
                            // num_giri, every entrant with at least one detection gets state 1:
                            // with num_giri 10, a leader on 10 laps and this athlete on 7, the
                            // state is 1. Without it, only the athlete's own count decides.
                            if (p.bandiera_scacchi)
                            {
                                // The lap count must be at least num_giri; athletes with extra
                                // laps are also marked finished by this test.
                                if (detections.Count() >= p.num_giri || max_giri >= p.num_giri)
                                {
                                    stato_gara = "1";
                                }
                            }
                            else
                            {
                                if (detections.Count() >= p.num_giri)
                                {
                                    stato_gara = "1";
                                }
                            }
                        }
                        else
                        {
                            stato_gara = iscritto.stato_gara;
                        }

                        // aggiorno i dati dell'atleta con tutte le informazioni raccolte
                        var update_val = new Dictionary<string, object>
                        {
                            { "n_giri", detections.Count() },
                            { "tempo_totale", tempo_tot ?? "" },
                            { "tempo_real_time", tempo_real_time ?? "" },
                            { "media", media_gara ?? "" },
                            { "stato_gara", stato_gara ?? "0" },
                        };

                        // distacco is cleared in the database only; the object's distacco is not
                        // touched here.
                        update_val.Add("distacco", "");
                        // The database is written before the object, so if the update throws, the
                        // object keeps its old values and the error is logged.
                        await UpdateRecordsAsync("public.iscrizioni", iscritto.id, "id", update_val);
                        // aggiorno il record
                        iscritto.n_giri = detections.Count();
                        iscritto.tempo_totale = tempo_tot ?? "";
                        iscritto.tempo_real_time = tempo_real_time ?? "";
                        iscritto.media = media_gara ?? "";
                        iscritto.stato_gara = stato_gara ?? "0";
                    }
                    else
                    {
                        // With no qualifying detections the entry is reset to zero laps and state
                        // 0, even if it held state 2, 3 or 4. In memory the times become null,
                        // while the database gets empty strings.
                        Dictionary<string, object> update_val = new Dictionary<string, object>
                        {
                            { "n_giri", 0 },
                            { "tempo_totale", "" },
                            { "tempo_real_time", "" },
                            { "media", "" },
                            { "stato_gara", "0" },
                        };
                        await UpdateRecordsAsync("public.iscrizioni", iscritto.id, "id", update_val);

                        // aggiorno il record
                        iscritto.n_giri = 0;
                        iscritto.tempo_totale = null;
                        iscritto.tempo_real_time = null;
                        iscritto.media = "";
                        iscritto.stato_gara = "0";

                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("Ricalcolo tempi e medie: " + ex.Message);
                continue;
            }
        }
    }

    private void bMonitorEsterno_Click(object sender, EventArgs e)
    {
        // The live monitor needs a non-empty globals.cloud_token; without it a warning is shown
        // instead.
        if (globals.cloud_token != "")
        {
            // Controlla se il form è già aperto
            if (live_monitor == null || live_monitor.IsDisposed)
            {
                // Istanzia il form
                live_monitor = new live_monitor_panel(GARA, bPercorsi, bIscrizioni, bRilevazioni);
                live_monitor.FormClosing += Live_monitor_FormClosing;
                live_monitor.Show(this); // Mostra il form
                // The monitor gets the current race, course, entry and detection lists, and this
                // flag stays true until the monitor's FormClosing resets it.
                LiveMonitorFormIsOpen = true;
            }
            else
            {
                // Il form è già aperto, ripristinalo e portalo in primo piano
                live_monitor.WindowState = FormWindowState.Normal;
                live_monitor.BringToFront();
            }
        }
        else
        {
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
            MessageBoxAdv.Show(resource.msg_cloud_mandatory, resource.int_error_live_results, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void Live_monitor_FormClosing(object? sender, FormClosingEventArgs e)
    {
        // Only the flag is reset. live_monitor keeps its reference, and the next click creates a
        // new form once that reference is disposed.
        LiveMonitorFormIsOpen = false;
    }
}
