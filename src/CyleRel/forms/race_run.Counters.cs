/*
 * Keeps the race screen's entrants, detections and counters in step. When entrants are added,
 * stored detections that carry their chip code but no athlete are linked to them in the database
 * and in the in-memory lists. Each such entrant's laps, times, average and finish status are then
 * recomputed and saved, and the standings are resorted, ranked and optionally exported as JSON.
 * CalculatePositions ranks by walking the sorted entrant list and counting entrants per sex,
 * category, team and course, using the two CalcolaPosizioneRelativa helpers and the shared
 * position dictionaries. The counter methods write label text on the UI thread and may call
 * CambiaContatore, and the column combo box mirrors the boolean settings in config and saves them
 * when it closes.
 */
using FontAwesome.Sharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using static CyleRel.classes.globals;
using System.Reflection;
using CsvHelper;
using CsvHelper.Configuration;
using Newtonsoft.Json;
using QuestPDF.Fluent;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.ListView.Events;
using System.Net.Sockets;
namespace CyleRel.forms
{
    public partial class race_run : Form
    {
        /// <summary>
        /// Links orphan detections to newly added entrants and recomputes their results. For each
        /// entrant it loads this race's rows from the three detection tables that have id_atleta 0
        /// and the entrant's chip code, and it does the totals work only when at least one row
        /// exists. The two grids are refilled after every entrant either way. Sorting, ranking,
        /// gaps and export run once, after the loop.
        /// </summary>
        private async Task RicalcolaRilevazioniAdd(List<iscrizioni> nuovi_iscritti)
        {

            try
            {
                foreach (iscrizioni new_iscritto in nuovi_iscritti)
                {
                    // The same three conditions filter all three tables: this race, no athlete
                    // yet, this chip.
                    List<FilterCondition> filterConditionsRilevaizoni = new List<FilterCondition>
                    {
                        new FilterCondition("id_gara", "=", GARA.id),
                        new FilterCondition("id_atleta", "=", 0),
                        new FilterCondition("codice_chip", "=", new_iscritto.codice_chip)
                    };
                    BindingList<rilevazioni> rilevazioni_no_note = (await SelectRecordsAsyncMultiWhere<rilevazioni>("public.rilevazioni", filterConditionsRilevaizoni));
                    BindingList<rilevazioni_intermedi> rilevazioni_intermedi_no_note = (await SelectRecordsAsyncMultiWhere<rilevazioni_intermedi>("public.rilevazioni_intermedi", filterConditionsRilevaizoni));
                    BindingList<rilevazioni_controlli> rilevazioni_controlli_no_note = (await SelectRecordsAsyncMultiWhere<rilevazioni_controlli>("public.rilevazioni_controlli", filterConditionsRilevaizoni));
                    if (rilevazioni_no_note.Count() > 0 || rilevazioni_intermedi_no_note.Count() > 0 || rilevazioni_controlli_no_note.Count() > 0)
                    {
                        try
                        {
                            // Looks the entrant up in the in-memory list rather than using the
                            // passed object, so the fields set below land on the instance the
                            // grids are bound to; if no entrant of this race has the chip, nothing
                            // is updated for it.
                            iscrizioni iscritto = bIscrizioni.ToList().Find(x => x.codice_chip == new_iscritto.codice_chip && x.id_gara == GARA.id);
                            if (iscritto != null)
                            {
                                // Built once per entrant and sent for every matching row in all
                                // three tables, so each row gets the same athlete id, course and
                                // bib.
                                Dictionary<string, object> update_rilevazioni = new Dictionary<string, object>();
                                update_rilevazioni["id_atleta"] = iscritto.id;
                                update_rilevazioni["id_percorso"] = iscritto.id_percorso;
                                update_rilevazioni["pettorale"] = iscritto.pettorale;

                                var record_rilevazioni_trovati = rilevazioni_no_note.Where(o => o.codice_chip == iscritto.codice_chip);

                                foreach (rilevazioni r in record_rilevazioni_trovati)
                                {
                                    r.id_atleta = iscritto.id;
                                    r.id_percorso = iscritto.id_percorso;
                                    await UpdateRecordsAsync("public.rilevazioni", r.id, "id", update_rilevazioni);
                                    // Every in-memory detection with the same chip is overwritten,
                                    // not only the row just saved, so the list matches the
                                    // database without a reload.
                                    bRilevazioni.Where(ril => ril.codice_chip == r.codice_chip).ToList().ForEach(ril =>
                                    {
                                        ril.id_atleta = r.id_atleta;
                                        ril.id_percorso = r.id_percorso;
                                        ril.pettorale = r.pettorale;
                                    });
                                }
                                var record_rilevazioni_intermedi_trovati = rilevazioni_intermedi_no_note.Where(o => o.codice_chip == iscritto.codice_chip);

                                foreach (rilevazioni_intermedi r in record_rilevazioni_intermedi_trovati)
                                {
                                    r.id_atleta = iscritto.id;
                                    r.id_percorso = iscritto.id_percorso;
                                    await UpdateRecordsAsync("public.rilevazioni_intermedi", r.id, "id", update_rilevazioni);
                                    bRilevazioniIntermedi.Where(ril => ril.codice_chip == r.codice_chip).ToList().ForEach(ril =>
                                    {
                                        ril.id_atleta = r.id_atleta;
                                        ril.id_percorso = r.id_percorso;
                                        ril.pettorale = r.pettorale;
                                    });
                                }
                                var record_rilevazioni_controlli_trovati = rilevazioni_controlli_no_note.Where(o => o.codice_chip == iscritto.codice_chip);

                                foreach (rilevazioni_controlli r in record_rilevazioni_controlli_trovati)
                                {
                                    r.id_atleta = iscritto.id;
                                    r.id_percorso = iscritto.id_percorso;
                                    await UpdateRecordsAsync("public.rilevazioni_controlli", r.id, "id", update_rilevazioni);
                                    bRilevazioniControlli.Where(ril => ril.codice_chip == r.codice_chip).ToList().ForEach(ril =>
                                    {
                                        ril.id_atleta = r.id_atleta;
                                        ril.id_percorso = r.id_percorso;
                                        ril.pettorale = r.pettorale;
                                    });
                                }

                                // The entrant's course supplies the speed unit, lap length, lap
                                // target and chequered-flag setting used for the totals below.
                                percorsi p = bPercorsi.FirstOrDefault(obj => obj.id == iscritto.id_percorso);

                                bool min_km = false;
                                if (p.misura_velocita == 1)
                                {
                                    min_km = true;
                                }

                                int max_giri = 0;
                                // The largest value in the returned dictionary is taken as the top
                                // count on the course and feeds the chequered-flag rule; a null or
                                // empty result leaves max_giri at 0, so only the entrant's own
                                // laps can finish them.
                                var dic_iscritti_giri = await GetCountOfTimesByIdIscritto(p.id);
                                if (dic_iscritti_giri != null && dic_iscritti_giri.Count > 0)
                                {
                                    max_giri = dic_iscritti_giri.Values.Max();
                                }



                                // Times run up to the entrant's latest detection; if no value
                                // comes back, .Value throws and the inner catch logs it, so this
                                // entrant's totals are not saved.
                                DateTime last_detection = (await GetLastOrarioRilevazioneAsync(iscritto.id)).Value;

                                string tempo_tot = "";

                                // Example: a gun start of 10:00:00 and a last detection at
                                // 11:23:45.5 give "01:23:45.500"; a missing or MinValue gun start
                                // leaves the total empty.
                                if (iscritto.gun_start.HasValue && iscritto.gun_start != DateTime.MinValue)
                                {
                                    TimeSpan? timeDifference = last_detection - iscritto.gun_start;
                                    tempo_tot = timeDifference.Value.ToString(@"hh\:mm\:ss\.fff");
                                }
                                string tempo_real_time = "";

                                // Uses the entrant's own start when it is set; otherwise it
                                // repeats the gun-based total, which may itself be empty.
                                if (iscritto.real_time_start.HasValue && iscritto.real_time_start != DateTime.MinValue)
                                {
                                    TimeSpan? timeDifference = last_detection - iscritto.real_time_start;
                                    tempo_real_time = timeDifference.Value.ToString(@"hh\:mm\:ss\.fff");
                                }
                                else
                                {
                                    tempo_real_time = tempo_tot;
                                }


                                // Laps are the in-memory detections for this entrant in this race,
                                // which already include the rows linked above.
                                int giri = bRilevazioni.ToList().FindAll(x => x.id_gara == GARA.id && x.id_atleta == iscritto.id).Count();
                                string media_gara = "";

                                // Distance is course length times laps, so a length of 5 and 3
                                // laps pass "15" together with the gun-based total; there is no
                                // average without laps or a total.
                                if (giri != 0 && (tempo_tot != "")) media_gara = classes.globals.CalcolaMediaVelocita(tempo_tot, (p.lunghezza * giri).ToString(), p.misura_velocita);

                                string stato_gara = "0";

                                // With the chequered flag, an entrant finishes on reaching the lap
                                // count, or when the leader of the course has; otherwise any count
                                // at or above the target finishes.
                                if (p.bandiera_scacchi)
                                {
                                    // Example: with a target of 5 laps, an entrant on 3 and a
                                    // leader on 5, the flag gives "1"; without the flag the same
                                    // entrant stays "0".
                                    if (giri >= p.num_giri || max_giri >= p.num_giri)
                                    {
                                        stato_gara = "1";
                                    }
                                }
                                else
                                {
                                    if (giri >= p.num_giri)
                                    {
                                        stato_gara = "1";
                                    }
                                }


                                // Null start times are written as DateTime.MinValue.
                                Dictionary<string, object> update_val = new Dictionary<string, object>
                                {
                                    ["n_giri"] = giri,
                                    ["tempo_totale"] = tempo_tot,
                                    ["tempo_real_time"] = tempo_real_time,
                                    ["media"] = media_gara,
                                    ["stato_gara"] = stato_gara,
                                    ["gun_start"] = iscritto.gun_start == null ? DateTime.MinValue : iscritto.gun_start,
                                    ["real_time_start"] = iscritto.real_time_start == null ? DateTime.MinValue : iscritto.real_time_start
                                };


                                await UpdateRecordsAsync("public.iscrizioni", iscritto.id, "id", update_val);

                                // Copies the saved values onto the bound entrant so the grid shows
                                // them without reloading.
                                iscritto.n_giri = giri;
                                iscritto.tempo_totale = tempo_tot;
                                iscritto.tempo_real_time = tempo_real_time;
                                iscritto.media = media_gara;
                                iscritto.stato_gara = stato_gara;

                            }
                        }
                        catch (Exception e)
                        {
                            globals.log.Error("Add_FormClosing inner detection: " + e.Message);
                        }


                    }
                    // Invoke waits until the UI thread has refilled each grid, so the refill
                    // finishes before the next entrant is handled.
                    dgDetections.Invoke(new Action(() =>
                    {
                        FillDatasetRilevazioni();
                    }));
                    dgRisultati.Invoke(new Action(() =>
                    {
                        FillDataset(false);
                    }));
                }

                // Order matters: CalculatePositions ranks by position in the list, so the list is
                // sorted first, and gaps are computed afterwards using the selected ordering.
                SortBindingListClassifica();
                CalculatePositions();
                CalcolaTuttiDistacchi(bIscrizioni, cmbOrdinamentoClassifica.SelectedIndex, config);

                // The JSON export runs only when automatic saving is enabled in config.
                if (config.json_auto_save_file) ExportJsonInBackground(true, config.json_file_path);

            }
            catch (Exception e)
            {
                globals.log.Error("Add_FormClosing main: " + e.Message);
            }
        }

        /// <summary>
        /// Writes the count to the label, posting it to the UI thread with BeginInvoke when called
        /// from another thread; with no await inside, the task completes synchronously.
        /// </summary>
        private async Task AggiornaContatoreIscritti(int index)
        {
            // Utilizza InvokeRequired e BeginInvoke per garantire che il controllo venga aggiornato sul thread dell'interfaccia utente
            if (lblNiscritti.InvokeRequired)
            {
                lblNiscritti.BeginInvoke(new MethodInvoker(() => { lblNiscritti.Text = index.ToString(); }));
            }
            else
            {
                // Il controllo Ã¨ giÃ  stato aggiornato dal thread dell'interfaccia utente
                lblNiscritti.Text = index.ToString();
            }
        }

        private async Task AggiornaContatoreRilevazioni(int index)
        {
            // Utilizza InvokeRequired e BeginInvoke per garantire che il controllo venga aggiornato sul thread dell'interfaccia utente
            if (lblNdetections.InvokeRequired)
            {
                lblNdetections.BeginInvoke(new MethodInvoker(() => { lblNdetections.Text = index.ToString(); }));
            }
            else
            {
                // Il controllo Ã¨ giÃ  stato aggiornato dal thread dell'interfaccia utente
                lblNdetections.Text = index.ToString();
            }

            try
            {
                // When the text was posted with BeginInvoke, the label may still show the old
                // count here, so a rise calls CambiaContatore with the colour and 500. When the
                // text was set directly it already equals index, and no call follows. Parse errors
                // are swallowed.
                if (index > Convert.ToInt32(lblNdetections.Text))
                {
                    await CambiaContatore(lblNdetections, ralmetec_orange_light_color, 500);
                }
            }
            catch { }
        }

        /// <summary>
        /// With onStart true, checked entrants of this race are counted in the database; otherwise
        /// they are counted from the in-memory list.
        /// </summary>
        private async Task AggiornaContatoreSpunta(bool onStart)
        {
            int index = 0;

            if (onStart)
            {
                List<FilterCondition> filterdetections = new List<FilterCondition>
                        {
                         new FilterCondition("spunta", "=", true),
                         new FilterCondition("id_gara", "=", GARA.id)
                        };
                var number_found = await GetRecordCountAsync("public.iscrizioni", filterdetections);
                index = number_found;
            }
            else
            {
                index = bIscrizioni.Count(p => p.spunta == true);
            }

            // Utilizza InvokeRequired e BeginInvoke per garantire che il controllo venga aggiornato sul thread dell'interfaccia utente
            if (lblNSpunta.InvokeRequired)
            {
                lblNSpunta.BeginInvoke(new MethodInvoker(() => { lblNSpunta.Text = index.ToString(); }));
            }
            else
            {
                // Il controllo Ã¨ giÃ  stato aggiornato dal thread dell'interfaccia utente
                lblNSpunta.Text = index.ToString();
            }

            try
            {
                // Same write-then-compare as the detections counter: a call to CambiaContatore
                // follows only while the label still holds a lower posted value.
                if (index > Convert.ToInt32(lblNSpunta.Text))
                {
                    await CambiaContatore(lblNSpunta, ralmetec_orange_light_color, 500);
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves an entrant to a course that assigns by intermediates once their intermediate count
        /// reaches that course's threshold. Courses are checked in list order, and each match saves
        /// and refreshes, so the last match wins. Example: thresholds 2 and 3 with 3 intermediates
        /// set the first course, then the second.
        /// </summary>
        private async Task VerificaModificaPercorsoIntermedi(iscrizioni iscritto)
        {
            var result = bPercorsi.Where(p => p.en_associa_per_intermedio).ToList();
            if (result.Count > 0)
            {
                // Counted once from the in-memory intermediates, before any reassignment.
                int n_intermedi = bRilevazioniIntermedi.Count(i => i.id_atleta == iscritto.id);
                foreach (percorsi pc in result)
                {
                    if (n_intermedi >= pc.n_intermedi_associazione)
                    {
                        Dictionary<string, object> update_val = new Dictionary<string, object>
                            {
                            ["id_percorso"] = pc.id
                            };

                        iscritto.id_percorso = pc.id;
                        await UpdateRecordsAsync("public.iscrizioni", iscritto.id, "id", update_val);
                        dgDetections.Invoke(new Action(() =>
                        {
                            FillDatasetRilevazioni();
                        }));
                        dgRisultati.Invoke(new Action(() =>
                        {
                            FillDataset(false);
                        }));

                    }
                }
            }
        }
        private async Task AggiornaContatoreIntermedi(int index)
        {
            // Utilizza InvokeRequired e BeginInvoke per garantire che il controllo venga aggiornato sul thread dell'interfaccia utente
            if (lblNIntermedi.InvokeRequired)
            {
                lblNIntermedi.BeginInvoke(new MethodInvoker(() => { lblNIntermedi.Text = index.ToString(); }));
            }
            else
            {
                // Il controllo Ã¨ giÃ  stato aggiornato dal thread dell'interfaccia utente
                lblNIntermedi.Text = index.ToString();
            }
            try
            {
                // Same write-then-compare as the detections counter, for the intermediates label.
                if (index > Convert.ToInt32(lblNIntermedi.Text))
                {
                    await CambiaContatore(lblNIntermedi, ralmetec_orange_light_color, 500);
                }
            }
            catch { }

        }

        /// <summary>
        /// Counts this race's entrants with stato_gara "1" from the database and calls
        /// CambiaContatore whether or not the number changed.
        /// </summary>
        private async Task AggiornaContatoreCompletati()
        {
            List<FilterCondition> filterdetections = new List<FilterCondition>
                    {
                     new FilterCondition("id_gara", "=", GARA.id),
                     new FilterCondition("stato_gara", "=", "1")

                    };
            var number_found = await GetRecordCountAsync("public.iscrizioni", filterdetections);
            int index = number_found;

            // Utilizza InvokeRequired e BeginInvoke per garantire che il controllo venga aggiornato sul thread dell'interfaccia utente
            if (lblNCompletati.InvokeRequired)
            {
                lblNCompletati.BeginInvoke(new MethodInvoker(() => { lblNCompletati.Text = index.ToString(); }));
            }
            else
            {
                // Il controllo Ã¨ giÃ  stato aggiornato dal thread dell'interfaccia utente
                lblNCompletati.Text = index.ToString();
            }

            await CambiaContatore(lblNCompletati, ralmetec_orange_light_color, 500);
        }
        /// <summary>
        /// Rebuilds every position dictionary from scratch, then ranks bIscrizioni in its current
        /// order, so it must follow sorting. Entrants with stato_gara "2", "3" or "4" get posizione
        /// 0 and are skipped; their other position fields keep their previous values. Because they
        /// are also left out of abilitati, overall positions ignore them.
        /// </summary>
        private void CalculatePositions()
        {
            try
            {
                posizioniPerCategoria = new Dictionary<string, int>();
                posizioniPerSesso = new Dictionary<string, int>();
                posizioniPerTeam = new Dictionary<string, int>();
                posizioniPerPercorso = new Dictionary<int, int>();
                posizioniPerSessoPerPercorso = new Dictionary<int, Dictionary<string, int>>();
                posizioniPerCategoriaPerPercorso = new Dictionary<int, Dictionary<string, int>>();
                posizioniPerTeamPerPercorso = new Dictionary<int, Dictionary<string, int>>();

                // Preprocessing dei dati
                var abilitati = bIscrizioni.Where(o => o.stato_gara != "2" && o.stato_gara != "3" && o.stato_gara != "4").ToList();

                foreach (iscrizioni iscritto in bIscrizioni)
                {
                    if (iscritto.stato_gara == "2" || iscritto.stato_gara == "3" || iscritto.stato_gara == "4")
                    {
                        iscritto.posizione = 0;
                        continue;
                    }

                    // With separate courses, every rank counts within the course. Example: sorted
                    // A (M, course 1), B (F, course 1), C (M, course 2) and D (M, course 1) get
                    // posizione 1, 2, 1, 3 and posizione_sesso 1, 1, 1, 2.
                    if (config.PercorsiSeparati)
                    {
                        iscritto.posizione = CalcolaPosizioneRelativa(iscritto.id_percorso, posizioniPerPercorso);
                        iscritto.posizione_sesso = CalcolaPosizioneRelativaPerPercorso(iscritto.sesso, iscritto.id_percorso, posizioniPerSessoPerPercorso);
                        iscritto.posizione_categoria = CalcolaPosizioneRelativaPerPercorso(iscritto.categoria, iscritto.id_percorso, posizioniPerCategoriaPerPercorso);
                        iscritto.posizione_team = CalcolaPosizioneRelativaPerPercorso(iscritto.nome_team, iscritto.id_percorso, posizioniPerTeamPerPercorso);
                    }
                    else
                    {
                        // IndexOf over the filtered list gives a 1-based rank among the entrants
                        // that are not excluded; the sex, category and team ranks count across all
                        // courses.
                        iscritto.posizione = abilitati.IndexOf(iscritto) + 1;
                        iscritto.posizione_sesso = CalcolaPosizioneRelativa(iscritto.sesso, posizioniPerSesso);
                        iscritto.posizione_categoria = CalcolaPosizioneRelativa(iscritto.categoria, posizioniPerCategoria);
                        iscritto.posizione_team = CalcolaPosizioneRelativa(iscritto.nome_team, posizioniPerTeam);
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("CalculatePositions: " + ex.Message);
            }
            // Runs after the catch too, so the web leaderboard is updated even when ranking
            // stopped partway.
            UpdateWebLeaderboard();
        }

        /// <summary>
        /// Returns how many times this key has been seen since the dictionary was reset, so calls
        /// made in ranking order yield the 1-based rank within the group. For string keys, null is
        /// counted under "default". Any exception is logged and gives 0.
        /// </summary>
        private int CalcolaPosizioneRelativa<TKey>(TKey chiave, Dictionary<TKey, int> posizioniDictionary)
        {
            try
            {
                // Gestione delle chiavi null o vuote
                if (chiave == null || chiave.Equals(default(TKey)))
                {
                    chiave = (TKey)Convert.ChangeType("default", typeof(TKey));
                }

                if (!posizioniDictionary.ContainsKey(chiave))
                {
                    posizioniDictionary[chiave] = 1;
                }
                else
                {
                    posizioniDictionary[chiave]++;
                }

                return posizioniDictionary[chiave];
            }
            catch (Exception ex)
            {
                globals.log.Error("CalcolaPosizioneRelativa Race: " + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Same counting, kept in a separate bucket for each course; a course's inner dictionary is
        /// created on first use, and null keys share the bucket of empty keys.
        /// </summary>
        private int CalcolaPosizioneRelativaPerPercorso(string chiave, int idPercorso, Dictionary<int, Dictionary<string, int>> posizioniDictionary)
        {
            try
            {
                if (chiave == null)
                {
                    chiave = string.Empty;
                }

                if (!posizioniDictionary.ContainsKey(idPercorso))
                {
                    posizioniDictionary[idPercorso] = new Dictionary<string, int>();
                }

                if (!posizioniDictionary[idPercorso].ContainsKey(chiave))
                {
                    posizioniDictionary[idPercorso][chiave] = 1;
                }
                else
                {
                    posizioniDictionary[idPercorso][chiave]++;
                }

                return posizioniDictionary[idPercorso][chiave];
            }
            catch (Exception ex)
            {
                globals.log.Error("CalcolaPosizioneRelativaPerPercorso Race: " + ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Binds the combo to dic_columns_gara_db, with Key as the value and Value as the shown
        /// text. It then checks each item whose key matches a GaraConfig property name that is true
        /// in config, and applies visibility at the end. A matching property that is not a bool
        /// fails the cast, is logged, and the loop moves on.
        /// </summary>
        private void LoadColumnsCombobox()
        {

            cmbShowColumns.DataSource = dic_columns_gara_db;
            cmbShowColumns.DisplayMember = "Value";
            cmbShowColumns.ValueMember = "Key";
            cmbShowColumns.AllowSelectAll = true;
            cmbShowColumns.ShowToolTip = true;
            cmbShowColumns.DropDownClosing += new EventHandler<Syncfusion.WinForms.ListView.Events.DropDownClosingEventArgs>(CmbShowColumns_DropDownClosing);

            // Ottieni le proprietÃ  della classe GaraConfig
            PropertyInfo[] properties = typeof(GaraConfig).GetProperties();

            // Itera attraverso le proprietÃ 
            foreach (PropertyInfo prop in properties)
            {
                // Ottieni il valore della proprietÃ 
                object value = prop.GetValue(config);
                try
                {



                    // Controlla se il valore Ã¨ true
                    if (value != null)
                    {
                        if (dic_columns_gara_db.ContainsKey(prop.Name))
                        {
                            if ((bool)value) cmbShowColumns.CheckedItems.Add(dic_columns_gara_db.SingleOrDefault(p => p.Key == prop.Name));
                        }
                    }
                }
                catch (Exception ex)
                {
                    globals.log.Error("race_run - get visibility columns: " + ex.Message);
                }
            }
            // Aggiorna la visibilitÃ  delle colonne
            UpdateDataGridColumnsVisibility();
        }
        /// <summary>
        /// Closing the dropdown saves the current column choices.
        /// </summary>
        private void CmbShowColumns_DropDownClosing(object sender, Syncfusion.WinForms.ListView.Events.DropDownClosingEventArgs e)
        {
            SaveSettingsColumns();
        }
    }
}
