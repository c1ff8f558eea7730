/*
 * Publishes the championship to the live results service and turns its standings into printed or
 * exported reports, using the form's shared state: CAMPIONATO, gare_list, bIscrizioniCampionato,
 * the dgRisultati grid and the publish window field. The upload handler needs a live token and a
 * live id. With both, it builds a race, stages, entries, stage times and one route from the
 * championship and hands them to race_live_publish_settings. Without a live id, it offers to
 * create the race and its route remotely and saves the returned ids in public.campionati.
 * Publishing then takes a second click. The print handler asks for report settings and sends each
 * report type to a preview form or a PDF exporter, and the CSV menu item writes a team report.
 */
using SuperSimpleTcp;
using Newtonsoft.Json;
using Syncfusion.Data;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.ListView;
using CyleRel.classes;

using static CyleRel.classes.db_ralmetec;
using static CyleRel.classes.globals;
using CyleRel.Properties;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.GridCommon.ScrollAxis;
using System.ComponentModel;
using FontAwesome.Sharp;

using LiveRALMETEC;
using Newtonsoft.Json.Linq;
using RestSharp;
using System.Net;
using Dapper;
using System;
using Syncfusion.WinForms.Input;
using CyleRel.forms;

namespace CyleRel.forms
{
    public partial class race_campionati_dettagli : Form
    {
        /// <summary>
        /// Entry point for publishing. The first branch needs both a non-empty token and a non-zero
        /// CAMPIONATO.id_live. Otherwise the else branch either warns about the token or offers to
        /// create the remote race.
        /// </summary>
        private async void bUploadRaceToLive_Click(object sender, EventArgs e)
        {
            // MessageBoxAdv.MessageBoxStyle is a static setting, so it is set before any message
            // box in either branch and also affects later MessageBoxAdv calls elsewhere.
            Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016BlackAlt;
            if (globals.live_token != "" && CAMPIONATO.id_live != 0)
            {
                // "0" is the fallback when neither the championship nor any race gives a
                // discipline. For example, an empty CAMPIONATO.disciplina with gare_list holding
                // races takes the first race's discipline, while an empty gare_list keeps "0".
                string disciplina = "0";
                if (CAMPIONATO.disciplina != null && CAMPIONATO.disciplina != "")
                {
                    disciplina = CAMPIONATO.disciplina;
                }
                else
                {
                    // Only the first race in gare_list's current order is consulted, so races with
                    // different disciplines are decided by whichever comes first.
                    if (gare_list.Count > 0)
                        disciplina = gare_list[0].disciplina;
                }

                // Only the first enrollment row is checked. A media text such as "2:35" gives 1
                // and "35.2" gives 0, and this value is passed to the route below.
                int misura_velocita = 0;
                if (bIscrizioniCampionato.Count > 0)
                {
                    if (bIscrizioniCampionato[0].media.Contains(":"))
                    {
                        misura_velocita = 1;
                    }
                }

                //crea gara
                gare GARA = new gare();
                // The championship's own id and name become the race sent to the publish window,
                // so the whole championship is published as one race.
                GARA.id = CAMPIONATO.id;
                GARA.luogo = "";
                GARA.nome_gara = CAMPIONATO.nome;
                GARA.organizzazione = "";
                GARA.id_gara_live = CAMPIONATO.id_live;
                GARA.data_gara = CAMPIONATO.data_inizio;
                GARA.disciplina = disciplina;
                GARA.live_link_edit = CAMPIONATO.live_link_edit;
                GARA.live_link_public = CAMPIONATO.live_link_public;
                GARA.live_link_risultati = CAMPIONATO.live_link_risultati;

                //crea rilevazioni
                BindingList<classes.db_ralmetec.rilevazioni> bRilevazioni = new();

                //crea intertempi
                BindingList<punti_rilevazione_intermedi> bTappe = new();
                // Each championship race becomes one intermediate point whose id is the race id.
                // This lets the stage times built below refer to it through id_locale_intertempo =
                // gara.id. Every point gets a fixed length of 1.
                foreach (gare gara in gare_list)
                {
                    //crea intertempi
                    punti_rilevazione_intermedi tappa = new punti_rilevazione_intermedi();
                    tappa.id = gara.id;
                    tappa.id_gara = CAMPIONATO.id;
                    tappa.descrizione = gara.nome_gara;
                    tappa.lunghezza_percorso = 1;
                    bTappe.Add(tappa);
                }

                // Only entries that took part in the most races are published. For example, n_gare
                // values 3, 3, 2 and 1 give a max of 3, so only the two rows with 3 are kept. An
                // empty list gives a max of 0 and an empty result.
                int maxNumeroGare = bIscrizioniCampionato.Count > 0 ? bIscrizioniCampionato.Max(r => r.n_gare) : 0;
                List<classes.db_ralmetec.iscrizioni_campionato> filteredList = bIscrizioniCampionato
                    .Where(record => record != null && record.n_gare == maxNumeroGare)
                    .ToList();
                BindingList<classes.db_ralmetec.iscrizioni_campionato> lstRisultati = new BindingList<classes.db_ralmetec.iscrizioni_campionato>(filteredList);

                //recupero tempi tappe
                //key = id_iscrizione campionato,  List dei tempi
                Dictionary<int, List<TimeInfoIntermediate>> dicTempiTappe = new Dictionary<int, List<TimeInfoIntermediate>>();
                // One database query runs per kept entry, so the time grows with the number of
                // entries. Each entry's race enrollments are looked up by the ids in id_atleti.
                foreach (iscrizioni_campionato risultati in lstRisultati)
                {
                    List<TimeInfoIntermediate> timeInfo = new List<TimeInfoIntermediate>();
                    BindingList<classes.db_ralmetec.iscrizioni> dettagliGare = await SelectRecordsAsyncListValuesOr<classes.db_ralmetec.iscrizioni>("public.iscrizioni", "id", risultati.id_atleti.Cast<object>().ToList(), false, "", "ASC");
                    // Races are walked by data_gara so each entry's stage list is in date order,
                    // whatever order gare_list has.
                    foreach (gare gara in gare_list.OrderBy(g => g.data_gara))
                    {
                        // The first enrollment with a matching id_gara wins. A race with no
                        // enrollment for this entry adds nothing, so an entry's list can be
                        // shorter than the number of stages.
                        classes.db_ralmetec.iscrizioni dettaglioGara = dettagliGare.FirstOrDefault(d=> d.id_gara == gara.id);
                        if (dettaglioGara != null)
                        {
                            // A null tempo_totale still adds the stage, with an empty time string.
                            string tempo_tappa = "";
                            if (dettaglioGara.tempo_totale != null)
                            {
                                // The stored time is reformatted with the configured
                                // config.formato_tempi before it is sent.
                                tempo_tappa = globals.ConvertiFormatoTempo(dettaglioGara.tempo_totale, config.formato_tempi);
                            }
                            timeInfo.Add(new TimeInfoIntermediate {id_locale_intertempo= gara.id, tempo= tempo_tappa});
                        }
                    }
                    // The key is the championship enrollment id, the same id
                    // ConvertiInIscrizioniCampionato copies into each published entry. The indexer
                    // overwrites if an id repeats.
                    dicTempiTappe[risultati.id] = timeInfo;
                }

                //crea iscrizioni
                BindingList<classes.db_ralmetec.iscrizioni> bIscrizioni = ConvertiInIscrizioniCampionato(lstRisultati);
                
                //crea rilevazioni intermedi
                BindingList<classes.db_ralmetec.rilevazioni_intermedi> bRilevazioniIntermedi = new BindingList<classes.db_ralmetec.rilevazioni_intermedi>();
                
                //crea percorsi
                BindingList<classes.db_ralmetec.percorsi> bPercorsi = new();
                // The one route has local id 1, which every converted entry references through
                // id_percorso. It carries the live route id saved when the remote race was
                // created, and the colon-based misura_velocita from above.
                percorsi p = new()
                {
                    id = 1,
                    id_gara = CAMPIONATO.id,
                    id_percorso_live = CAMPIONATO.id_percorso_live,
                    nome = CAMPIONATO.nome,
                    descrizione = CAMPIONATO.descrizione,
                    lunghezza = 0,
                    num_giri = 0,
                    misura_velocita = misura_velocita,
                    bandiera_scacchi = false,
                    durata_massima = 0,
                    tipo_percorso = 0, //1 circuito 0 point to point
                    en_associa_per_intermedio = false,
                    n_intermedi_associazione = 0,
                    en_associa_per_pettorale = false,
                    da_pettorale = 0,
                    a_pettorale = 0
                };
                bPercorsi.Add(p);

                // Only one publish window exists at a time. If it is still open it is restored and
                // brought forward, and the data built above is not passed to it.
                if (publish == null || publish.IsDisposed)
                {
                    // The current ranking order, read from cmbOrdinamentoClassifica.SelectedIndex,
                    // is passed along with the built lists and the stage-time dictionary.
                    publish = new race_live_publish_settings(GARA, bIscrizioni, bPercorsi, bRilevazioniIntermedi, bRilevazioni, bTappe, cmbOrdinamentoClassifica.SelectedIndex,true, CAMPIONATO, false, dicTempiTappe);
                    Point buttonPosition = PointToScreen(bUploadRaceToLive.Location);
                    // X is the button's screen X plus the window width minus 80, and Y is based on
                    // this form's height. For example, button screen X 500 and width 400 give X
                    // 820, and form height 900 with window height 600 give Y 200.
                    publish.Location = new Point(buttonPosition.X + publish.Width - 80, this.Height - publish.Height - 100);
                    publish.Show(this);
                }
                else
                {
                    publish.WindowState = FormWindowState.Normal;
                    publish.BringToFront();
                }

                
            }
            else
            {
                // Missing token: only a warning is shown and nothing is sent.
                if (globals.live_token == "")
                {
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(resource.msg_error_live_velmetra, resource.int_error_live_results, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (CAMPIONATO.id_live == 0)
                {
                    // Answering Yes starts creating the race and its route remotely. No gives no
                    // further action.
                    if (Syncfusion.Windows.Forms.MessageBoxAdv.Show(resource.msg_live_nessuna_gara, resource.int_error_live_results, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)== DialogResult.Yes)
                    {

                        this.Cursor = Cursors.WaitCursor;
                        // Collects server error text from both calls. An empty value at the end
                        // selects the success message.
                        string error_msg = "";
                        // Date and time are split from data_inizio into "yyyy/MM/dd" and "HH:mm".
                        // The discipline sent here is CAMPIONATO.disciplina as stored, not the
                        // fallback computed in the publish branch.
                        RestSharp.RestResponse? res = await LiveRALMETEC.LiveVelmetra.create_race(globals.live_token, CAMPIONATO.nome, CAMPIONATO.data_inizio.ToString("yyyy/MM/dd"), CAMPIONATO.disciplina, CAMPIONATO.data_inizio.ToString("HH:mm"));
                        if (res != null)
                        {
                            if (res.StatusCode == HttpStatusCode.OK)
                            {
                                string content = res.Content;
                                // The new race id, edit link and public link are written to the
                                // championship row. id_live is also set in memory so the route
                                // call below uses the new id.
                                var risposta = JsonConvert.DeserializeObject<LiveRALMETEC.CreateRaceResponse>(content);
                                Dictionary<string, object> dic_fileds = new Dictionary<string, object>();
                                dic_fileds["id_live"] = risposta.new_race_id;
                                dic_fileds["live_link_edit"] = risposta.new_race_edit_url;
                                dic_fileds["live_link_public"] = risposta.new_race_public_link;
                                CAMPIONATO.id_live = risposta.new_race_id;
                                await classes.db_ralmetec.UpdateRecordsAsync("public.campionati", CAMPIONATO.id, "id", dic_fileds);
                            }
                            else if (res.StatusCode == HttpStatusCode.Unauthorized || res.StatusCode == HttpStatusCode.Forbidden)
                            {
                                try
                                {
                                    dynamic result = JObject.Parse(res.Content);
                                    error_msg += Environment.NewLine + (string)result["message"];
                                }
                                catch (Exception ex)
                                {
                                    globals.log.Error("CAMPIONATO json response Unauthorized: " + ex.Message); 
                                }
                            }
                            else if (res.StatusCode == (HttpStatusCode)422)
                            {
                                try
                                {
                                    dynamic result = JObject.Parse(res.Content);
                                    error_msg += Environment.NewLine + (string)result["message"] + Environment.NewLine + (string)result["errors"];
                                }
                                catch (Exception ex)
                                {
                                    globals.log.Error("CAMPIONATO json response UnprocessableEntity: " + ex.Message);
                                }
                            }
                            else
                            {
                                // Any other status appends RestSharp's ErrorMessage text.
                                error_msg += res.ErrorMessage;
                            }


                            //creo categoria
                            RestResponse? res_percorso_create = await LiveRALMETEC.LiveVelmetra.create_race_route(globals.live_token, CAMPIONATO.id_live, 1, 1, CAMPIONATO.nome);
                            if (res_percorso_create != null)
                            {
                                if (res_percorso_create.StatusCode == HttpStatusCode.OK)
                                {
                                    // new_race_route_id is read as a string. If it won't convert
                                    // to int, the in-memory value is left unchanged, but the same
                                    // string is still written to the database column as Numeric.
                                    dynamic result_categoria = JObject.Parse(res_percorso_create.Content);
                                    string id_percorso_live = (string)result_categoria["new_race_route_id"];
                                    try
                                    {
                                        CAMPIONATO.id_percorso_live = Convert.ToInt32(id_percorso_live);
                                    }
                                    catch { }
                                    await classes.db_ralmetec.UpdateRecordAsync("public.campionati", CAMPIONATO.id, "id_percorso_live", id_percorso_live, "Numeric");
                                }
                                else if (res_percorso_create.StatusCode == HttpStatusCode.Unauthorized || res_percorso_create.StatusCode == HttpStatusCode.Forbidden)
                                {
                                    try
                                    {
                                        dynamic result = JObject.Parse(res_percorso_create.Content);
                                        error_msg += Environment.NewLine + (string)result["message"];
                                    }
                                    catch (Exception ex)
                                    {
                                        globals.log.Error("CAMPIONATO percorso create json response Unauthorized: " + ex.Message);
                                    }
                                }
                                else if (res_percorso_create.StatusCode == (HttpStatusCode)422)
                                {
                                    try
                                    {
                                        dynamic result = JObject.Parse(res_percorso_create.Content);
                                        error_msg += Environment.NewLine + (string)result["message"] + Environment.NewLine + (string)result["errors"];
                                    }
                                    catch (Exception ex)
                                    {
                                        globals.log.Error("CAMPIONATO percorso create json response UnprocessableEntity: " + ex.Message);
                                    }
                                }
                            }
                        }

                        // The cursor is restored before any message box is shown, on both
                        // outcomes.
                        this.Cursor = Cursors.Default;

                        if (error_msg != "")
                        {
                            Syncfusion.Windows.Forms.MessageBoxAdv.Show(resource.update_create_race_error_msg + error_msg, resource.crea_aggiorna_gare_int, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // The count passed to the success message is always 1, because one
                            // race is created.
                            Syncfusion.Windows.Forms.MessageBoxAdv.Show(String.Format(resource.creazione_gare_ok_msg, 1), resource.crea_aggiorna_gare_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                }
                
            }
        }

        /// <summary>
        /// Copies each championship entry field by field into a race enrollment, keeping the input
        /// order. An empty input gives an empty list. id stays the championship enrollment id, so
        /// it matches the keys of dicTempiTappe. Fixed values are id_percorso 1 (the single route),
        /// stato_gara "1", gun_start DateTime.MinValue and n_ondata 0.
        /// </summary>
        private BindingList<iscrizioni> ConvertiInIscrizioniCampionato(BindingList<classes.db_ralmetec.iscrizioni_campionato> campionatoList)
        {
            BindingList<classes.db_ralmetec.iscrizioni> list = new BindingList<classes.db_ralmetec.iscrizioni>();
            foreach (iscrizioni_campionato camp in campionatoList)
            {
                iscrizioni iscrizione = new iscrizioni
                {
                    id = camp.id,
                    id_gara = camp.id_gara,
                    id_percorso = 1,
                    id_iscrizione_live = camp.id_iscrizione_live,
                    id_user_live = camp.id_user_live,
                    pettorale = camp.pettorale,
                    codice_chip = camp.codice_chip,
                    nome = camp.nome,
                    cognome = camp.cognome,
                    data_nascita = camp.data_nascita,
                    codice_team = camp.codice_team,
                    nome_team = camp.nome_team,
                    categoria = camp.categoria,
                    sesso = camp.sesso,
                    codice_tessera = camp.codice_tessera,
                    codice_fiscale = camp.codice_fiscale,
                    tipo_pagamento = camp.tipo_pagamento,
                    pagato = camp.pagato,
                    stato_certificato = camp.stato_certificato,
                    stato_tessera = camp.stato_tessera,
                    real_time_start = camp.real_time_start,
                    stato_gara = "1",
                    ente = camp.ente,
                    nazionalita = camp.nazionalita,
                    spunta = camp.spunta,
                    ora_spunta = camp.ora_spunta,
                    posizione = camp.posizione,
                    posizione_categoria = camp.posizione_categoria,
                    posizione_sesso = camp.posizione_sesso,
                    tempo_totale = camp.tempo_totale,
                    media = camp.media,
                    n_giri = camp.n_giri,
                    tempo_real_time = camp.tempo_real_time,
                    distacco = camp.distacco,
                    email = camp.email,
                    numero_ordine = camp.numero_ordine,
                    is_inserimento_manuale = camp.is_inserimento_manuale,
                    quota_iscrizione = camp.quota_iscrizione,
                    punti = camp.punti,
                    categoria_override = camp.categoria_override,
                    penalita = camp.penalita,
                    posizione_team = camp.posizione_team,
                    gun_start = DateTime.MinValue,
                    n_ondata = 0
                };
                list.Add(iscrizione);
            }

            return list;
        }
        /// <summary>
        /// Clears both the grid's selection and its filters, then hides the selected-count label,
        /// counter and this button.
        /// </summary>
        private void bDeselectAll_Click(object sender, EventArgs e)
        {
            dgRisultati.ClearSelection();
            dgRisultati.ClearFilters();
            lblSelezionati.Visible = false;
            txtNSelected.Visible = false;
            bDeselectAll.Visible = false;
        }

        /// <summary>
        /// Shows the report settings modally and does nothing unless ConfirmReport is set.
        /// TipologiaReport 2 opens a preview of the grid's filtered rows with no file. 3 writes the
        /// team PDF. 0 and 1 share one exporter that receives the type. 4 to 7 write category or
        /// gender PDFs, with or without stages. Any other value does nothing.
        /// </summary>
        private async void bPrint_Click(object sender, EventArgs e)
        {
            race_campionati_report_settings reportSettings = new race_campionati_report_settings();
            reportSettings.ShowDialog();
            if (reportSettings.ConfirmReport)
            {
                if (reportSettings.TipologiaReport == 2)
                {
                    // Rows come from dgRisultati through ExportFilteredData, so the preview
                    // reflects the grid rather than the full entry list.
                    List<iscrizioni_campionato> filtered = ExportFilteredData(dgRisultati);
                    //Creo la stampa della premiazione
                    CyleRel.report.print_preview_campionato individuale = new CyleRel.report.print_preview_campionato(CAMPIONATO, filtered, 1, 0);
                    individuale.Show();
                }
                else if (reportSettings.TipologiaReport == 3)
                {
                    using (SaveFileDialog saveDialog = new SaveFileDialog())
                    {
                        // Suggested name is the championship name, "_", the current date as
                        // yyyyMMdd, then "_TEAM". The dialog only offers PDF.
                        saveDialog.FileName = CAMPIONATO.nome + "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + "TEAM";
                        saveDialog.Filter = "PDF files (*.pdf)|*.pdf";
                        saveDialog.FilterIndex = 1;
                        saveDialog.RestoreDirectory = true;

                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The wait cursor is reset in finally, so it is restored even if the
                            // export throws.
                            this.Cursor = Cursors.WaitCursor;
                            try
                            {
                                await ExportToPDF_TEAM(saveDialog.FileName, reportSettings.TitoloReport);
                                MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                else if (reportSettings.TipologiaReport == 0 || reportSettings.TipologiaReport == 1)
                {
                    using (SaveFileDialog saveDialog = new SaveFileDialog())
                    {
                        saveDialog.FileName = CAMPIONATO.nome + "_" + DateTime.Now.ToString("yyyyMMdd");
                        saveDialog.Filter = "PDF files (*.pdf)|*.pdf";
                        saveDialog.FilterIndex = 1;
                        saveDialog.RestoreDirectory = true;

                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            try
                            {
                                // Ranking by real time is chosen when the order combo is at index
                                // 1. Any other index means false. The same rule repeats in the
                                // branches below.
                                bool isRealTime = false;
                                if (cmbOrdinamentoClassifica.SelectedIndex == 1)
                                    isRealTime = true;
                                // Types 0 and 1 share this exporter. TipologiaReport is passed on
                                // so it can tell them apart, together with the title and the
                                // recalculate-position flag.
                                await ExportToPDF(saveDialog.FileName, isRealTime, reportSettings.TitoloReport, reportSettings.RicalcolaPosizione, reportSettings.TipologiaReport);
                                MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                else if (reportSettings.TipologiaReport == 4) //categorie
                {
                    using (SaveFileDialog saveDialog = new SaveFileDialog())
                    {
                        // The "_CAT_" tag separates this file name from the other report types
                        // saved on the same day.
                        saveDialog.FileName = CAMPIONATO.nome + "_CAT_" + DateTime.Now.ToString("yyyyMMdd");
                        saveDialog.Filter = "PDF files (*.pdf)|*.pdf";
                        saveDialog.FilterIndex = 1;
                        saveDialog.RestoreDirectory = true;

                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            try
                            {
                                bool isRealTime = false;
                                if (cmbOrdinamentoClassifica.SelectedIndex == 1)
                                    isRealTime = true;
                                await ExportToPDF_Category(saveDialog.FileName, isRealTime, reportSettings.TitoloReport, reportSettings.RicalcolaPosizione);
                                MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                else if (reportSettings.TipologiaReport == 5) //categorie con tutte le tappe
                {
                    using (SaveFileDialog saveDialog = new SaveFileDialog())
                    {
                        // "_CAT_STAGES_" marks the category report that also lists every stage.
                        saveDialog.FileName = CAMPIONATO.nome + "_CAT_STAGES_" + DateTime.Now.ToString("yyyyMMdd");
                        saveDialog.Filter = "PDF files (*.pdf)|*.pdf";
                        saveDialog.FilterIndex = 1;
                        saveDialog.RestoreDirectory = true;

                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            try
                            {
                                bool isRealTime = false;
                                if (cmbOrdinamentoClassifica.SelectedIndex == 1)
                                    isRealTime = true;
                                await ExportToPDF_CategoryWithStages(saveDialog.FileName, isRealTime, reportSettings.TitoloReport, reportSettings.RicalcolaPosizione);
                                MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                else if (reportSettings.TipologiaReport == 6) //genere
                {
                    using (SaveFileDialog saveDialog = new SaveFileDialog())
                    {
                        // "_GEN_" marks the report grouped by gender.
                        saveDialog.FileName = CAMPIONATO.nome + "_GEN_" + DateTime.Now.ToString("yyyyMMdd");
                        saveDialog.Filter = "PDF files (*.pdf)|*.pdf";
                        saveDialog.FilterIndex = 1;
                        saveDialog.RestoreDirectory = true;

                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            try
                            {
                                bool isRealTime = false;
                                if (cmbOrdinamentoClassifica.SelectedIndex == 1)
                                    isRealTime = true;
                                await ExportToPDF_Gender(saveDialog.FileName, isRealTime, reportSettings.TitoloReport, reportSettings.RicalcolaPosizione);
                                MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                else if (reportSettings.TipologiaReport == 7) //genere con tutte le tappe
                {
                    using (SaveFileDialog saveDialog = new SaveFileDialog())
                    {
                        // "_GEN_STAGES_" marks the gender report that also lists every stage.
                        saveDialog.FileName = CAMPIONATO.nome + "_GEN_STAGES_" + DateTime.Now.ToString("yyyyMMdd");
                        saveDialog.Filter = "PDF files (*.pdf)|*.pdf";
                        saveDialog.FilterIndex = 1;
                        saveDialog.RestoreDirectory = true;

                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            try
                            {
                                bool isRealTime = false;
                                if (cmbOrdinamentoClassifica.SelectedIndex == 1)
                                    isRealTime = true;
                                await ExportToPDF_GenderWithStages(saveDialog.FileName, isRealTime, reportSettings.TitoloReport, reportSettings.RicalcolaPosizione);
                                MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the full bIscrizioniCampionato list and every race, not the grid's filtered rows.
        /// Any exception from the dialog or the report writer is caught and shown with its message
        /// instead of propagating.
        /// </summary>
        private async void cSVTeamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog() { FilterIndex = 2, FileName = CAMPIONATO.nome + "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + "TEAM", Filter = "CSV files(*.csv) | *.csv" };

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The report is written synchronously on the UI thread before the confirmation
                    // message is shown.
                    GenerateTeamChampionshipReport(bIscrizioniCampionato, gare_list.ToList(), sfd.FileName);
                    MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(resource.msg_errore_file + ex.Message, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
