/*
 * Lets the registrations form choose visible grid columns, search the race's registrations, load
 * the form, and upload selected registrations to the live service. Column choices in
 * cmbShowColumns are saved per race through IscrizioniConfig and then applied to dgIscrizioni.
 * Search queries public.iscrizioni, restricted to the current race (GARA.id), and rebinds the
 * grid. Upload splits the selected grid rows into new and already-linked registrations and sends
 * each group as one batch. It writes live ids back to the local table, clears update-log entries
 * for rows the server accepted, and reloads the grid; GARA, bPercorsi, dgIscrizioni and
 * progressBar1 are shared by all of these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Windows.Forms;
using DalreDor.forms;
using CyleRel.classes;
using CyleRel.Properties;
using LiveRALMETEC;
using Newtonsoft.Json;
using Syncfusion.WinForms.DataGrid;
using static CyleRel.classes.globals;
using static CyleRel.classes.db_ralmetec;


namespace CyleRel.forms
{
    public partial class form_iscrizioni : Form
    {
        #region INIT, LOAD, CHIUSURA

        /// <summary>
        /// Persists the checked or unchecked state of every column the column dictionary knows, as
        /// a JSON boolean keyed by the race id and the property name, then applies the same state
        /// to the grid so the saved settings and the visible columns agree.
        /// </summary>
        private void SaveSettingsColumns()
        {
            // The IscrizioniConfig properties define which columns can be saved; a property whose
            // name is not a key of dic_columns_iscrizioni_db is never written.
            PropertyInfo[] properties = typeof(IscrizioniConfig).GetProperties();

            foreach (PropertyInfo prop in properties)
            {
                // A property whose current value in configIscr is null is skipped, so its saved
                // setting is left as it was.
                object value = prop.GetValue(configIscr);
                // Each property is guarded on its own, so a failed save is logged and the loop
                // goes on to the remaining columns.
                try
                {
                    if (value != null)
                    {
                        if (globals.dic_columns_iscrizioni_db.ContainsKey(prop.Name))
                        {
                            // The checked items hold whole dictionary entries, so the entry for
                            // this key is looked up and compared, not the bare property name; keys
                            // are unique, so SingleOrDefault finds at most one entry.
                            if (cmbShowColumns.CheckedItems.Contains(globals.dic_columns_iscrizioni_db.Where(p => p.Key == prop.Name).SingleOrDefault()))
                            {
                                IscrizioniConfig.ModificaSingoloValoreIscrizioni(GARA.id.ToString(),prop.Name, JsonValue.Create(true));
                            }
                            else
                            {
                                IscrizioniConfig.ModificaSingoloValoreIscrizioni(GARA.id.ToString(), prop.Name, JsonValue.Create(false));
                            }
                        }

                    }
                }
                catch (Exception k)
                {
                    globals.log.Error("iscrizioni - set visibility columns: " + k.Message);
                }
            }
            // Runs after the loop so the grid shows the same checked state that was just saved.
            UpdateDataGridColumnsVisibility();
        }
        /// <summary>
        /// Grid columns whose mapping name is not in the column dictionary never match a checked
        /// item, so they end up hidden; only the extra-fields button column always shows.
        /// </summary>
        private void UpdateDataGridColumnsVisibility()
        {
            foreach (GridColumn column in dgIscrizioni.Columns)
            {
                // Contains compares the full key-value pair, so the same dictionary entry objects
                // must be used to fill the checked list for a column to show.
                if (column.MappingName == "DetailFields" || cmbShowColumns.CheckedItems.Contains(globals.dic_columns_iscrizioni_db.Where(p =>p.Key == column.MappingName).SingleOrDefault()))
                {
                    column.Visible = true;
                }
                else
                {
                    column.Visible = false;
                }
            }
        }
        /// <summary>
        /// Searches only when the box holds at least two characters; with fewer, or when nothing
        /// matches, the grid keeps its current rows and counter.
        /// </summary>
        private async Task PerformeSearch()
        {
            try
            {
                if (txtSearchBox.Text.Length >= 2)
                {
                    List<DataRow> lst = new List<DataRow>();

                    // Text with a comma is split into separate terms, e.g. "rossi,mario" becomes
                    // two terms passed to the multi-term search; the column id_gara and GARA.id
                    // limit the search to the current race.
                    if (txtSearchBox.Text.Contains(","))
                    {
                        List<string> lst_search = txtSearchBox.Text.Split(',').ToList();
                        if (lst_search.Count > 1)
                        {
                            lst = await SearchTableMultipleTerms("public.iscrizioni", lst_search,"id_gara",GARA.id);
                        }
                        else
                        {
                            lst = await SearchTable("public.iscrizioni", txtSearchBox.Text,"id_gara",GARA.id);
                        }
                    }
                    else
                    {
                       lst = await SearchTable("public.iscrizioni", txtSearchBox.Text, "id_gara", GARA.id);
                    }
                    // Maps the raw DataRows onto iscrizioni objects so the grid can bind to typed
                    // records.
                    BindingList<iscrizioni> lst_tess = ConvertDataRowList<iscrizioni>(lst);


                    if (lst_tess.Count > 0)
                    {
                        // Shows the deselect button only when there are results to select from.
                        bDeselectAll.Visible = true;

                        // Aggiorno il datagrid
                        var filterValues = new List<int>();
                        // The ids are collected from lst_tess itself, so filteredData ends up
                        // holding the same records as lst_tess.
                        foreach (iscrizioni fil in lst_tess)
                        {
                            filterValues.Add(fil.id);
                        }
                        var filteredData = lst_tess
                                                .Where(item => filterValues.Contains(item.id))
                                                .ToList();


                        dgIscrizioni.DataSource = filteredData;

                        // Updates the shown counter to the number of rows now bound to the grid.
                        AggiornaContatore(filteredData.Count);
                    }
                }
            }
            catch (Exception k)
            {
                // A search error is only logged; the grid keeps whatever it showed before.
                globals.log.Error("filter iscrizioni: " + k.Message);
            }
        }


        private void txtSearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The search task is not awaited, so the handler returns at once; PerformeSearch
                // catches and logs its own errors.
                PerformeSearch();
            }
        }
        /// <summary>
        /// Builds the grid behind a modal-less wait form owned by this form, then reveals the form
        /// by setting its opacity; the bib panel is set up only after the grid exists.
        /// </summary>
        private async void iscrizioni_Load(object sender, EventArgs e)
        {
            try
            {
                waitForm = new wait_form();
                waitForm.Show(this);
                // The clipboard is emptied every time the form loads.
                Clipboard.Clear();

                await CreateDatagrid();

                // Resumes the layout suspended earlier in the form's setup so the newly built grid
                // gets laid out once.
                this.ResumeLayout();
                this.PerformLayout();

                waitForm.Close();
                this.Opacity = 100;

                InitPettoraleComponents();

                // The bib panel is refreshed only if it is flagged visible and has been created.
                if (isPnlPettoraleVisible && pnlPettorale != null)
                {
                    UpdatePettoralePanel();
                }
            }
            catch (Exception k)
            {
                globals.log.Error("Subscriptions form load:" + k.Message);

                // On failure the wait form is closed only if it exists and is not disposed, and
                // the form is still made opaque so it is not left invisible.
                if (waitForm != null && !waitForm.IsDisposed)
                {
                    waitForm.Close();
                }
                this.Opacity = 100;
            }
        }
        #endregion

        /// <summary>
        /// Sends the selected registrations to the live service in at most two batch requests, one
        /// for creations and one for updates, then reports the counts created, updated and not
        /// synced.
        /// </summary>
        private async void bUploadRaceToLive_Click(object sender, EventArgs e)
        {
            try
            {
               
                Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                if (dgIscrizioni.SelectedItems.Count() > 0)
                {
                    progressBar1.Minimum = 0;
                    // The bar's maximum is the number of selected rows, but it advances only for
                    // rows that are actually queued, so skipped rows leave it short of full.
                    progressBar1.Maximum = dgIscrizioni.SelectedItems.Count();
                    progressBar1.Step = 1;
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;
                    // The grid is disabled so the selection cannot change while the upload runs;
                    // the catch block re-enables it on failure.
                    dgIscrizioni.Enabled = false;

                    BindingList<iscrizioni> bIscrizioniCrea = new BindingList<iscrizioni>();
                    BindingList<iscrizioni> bIscrizioniModifica = new BindingList<iscrizioni>();
                    int non_sincronizzati_crea = 0;
                    int non_sincronizzati_aggiorna = 0;
                    int creati = 0;
                    int aggiornati = 0;

                    foreach (var item in dgIscrizioni.SelectedItems)
                    {
                        iscrizioni record = item as iscrizioni;
                        // A row that already has a non-zero live id is sent as an update; a row
                        // without one is sent as a creation only if
                        // VerificaIscrizioneQuotaPercorso accepts it, and otherwise it counts as
                        // not synced.
                        if (record.id_iscrizione_live != null && record.id_iscrizione_live != 0)
                        {
                            bIscrizioniModifica.Add(record);
                        }
                        else
                        {
                            if (LiveVelmetra.VerificaIscrizioneQuotaPercorso(record))
                            {
                                bIscrizioniCrea.Add(record);
                            }
                            else
                                non_sincronizzati_crea++;
                        }
                    }

                    List<LiveRALMETEC.SubscriptionsLiveCreate> lst_crea = new List<LiveRALMETEC.SubscriptionsLiveCreate>();
                    // Kept parallel to lst_crea: the record at index i here is the source of the
                    // request at index i, which is how server responses are later matched back to
                    // local rows.
                    List<iscrizioni> iscrizioniInviate = new List<iscrizioni>();
                    foreach (var crt in bIscrizioniCrea)
                    {
                        // Looks up the route by id in bPercorsi; if no route is found,
                        // id_percorso_live stays 0 and the registration is still sent.
                        percorsi p = bPercorsi.FirstOrDefault(oggetto => oggetto.id == crt.id_percorso);

                        int id_percorso_live = 0;
                        
                        if (p != null)
                        {
                            id_percorso_live = p.id_percorso_live ?? 0;
                            
                            // A route that exists but has no live id is skipped and counted as not
                            // synced.
                            if(id_percorso_live==0) // se non selezionato aumento il contatore ed esco.
                            {
                                non_sincronizzati_crea++;
                                continue;
                            }
                        }
                        
                        LiveRALMETEC.SubscriptionsLiveCreate new_iscr = new LiveRALMETEC.SubscriptionsLiveCreate();

                        new_iscr.id_race_subscription_tax = crt.quota_iscrizione;
                        new_iscr.id_race = GARA.id_gara_live;
                        new_iscr.id_race_route = id_percorso_live;
                        // Null text fields are sent as empty strings; the birth date is formatted
                        // as yyyy-MM-dd, or sent empty when missing.
                        new_iscr.bib = crt.pettorale == null ? "" : crt.pettorale;
                        new_iscr.chip_1 = crt.codice_chip == null ? "" : crt.codice_chip;
                        new_iscr.name = crt.nome == null ? "" : crt.nome;
                        new_iscr.surname = crt.cognome == null ? "" : crt.cognome;
                        new_iscr.detached_race_category_description = crt.categoria == null ? "" : crt.categoria;
                        new_iscr.email = crt.email == null ? "" : crt.email;
                        new_iscr.birth_date = crt.data_nascita?.ToString("yyyy-MM-dd") ?? "";
                        new_iscr.team_code = crt.codice_team == null ? "" : crt.codice_team;
                        new_iscr.team_name = crt.nome_team == null ? "" : crt.nome_team;
                        new_iscr.team_group = crt.ente == null ? "" : crt.ente;
                        new_iscr.gender = crt.sesso == null ? "" : crt.sesso;
                        new_iscr.sports_card_number = crt.codice_tessera == null ? "" : crt.codice_tessera;
                        new_iscr.fiscal_code = crt.codice_fiscale == null ? "" : crt.codice_fiscale;
                        new_iscr.payment_method = crt.tipo_pagamento == null ? "" : crt.tipo_pagamento;
                        // paid is 1 only when pagato is true; false and null both send 0.
                        new_iscr.paid = crt.pagato == true ? 1 : 0;
                        new_iscr.sports_card_validation_status = crt.stato_tessera;
                        new_iscr.medical_certificate_validation_status = crt.stato_certificato;
                        new_iscr.nationality = crt.nazionalita == null ? "" : crt.nazionalita;

                        lst_crea.Add(new_iscr);
                        iscrizioniInviate.Add(crt);
                        // The increment is marshalled back to the UI thread through Invoke, since
                        // the control can only be changed on that thread.
                        await Task.Run(() =>
                        {
                            progressBar1.Invoke(new Action(() =>
                            {
                                progressBar1.Value++;
                            }));


                        });
                    }

                    if (lst_crea.Count > 0)
                    {
                        var res = await LiveVelmetra.subscriptions_create(globals.live_token, lst_crea);
                        if (res.StatusCode == HttpStatusCode.OK)
                        {
                            // Each returned subscription is matched to a local row by position, so
                            // the nth response updates iscrizioniInviate[n].
                            LiveRALMETEC.ResponseSubscriptionsCreateList created_list = JsonConvert.DeserializeObject<LiveRALMETEC.ResponseSubscriptionsCreateList>(res.Content);

                            creati = 0;
                            foreach (LiveRALMETEC.ResponseSubscriptionsCreate subscription in created_list.new_subscriptions)
                            {
                                try
                                {
                                    // Stores the server's user id, subscription id and order
                                    // number on the local row, so the next upload sends it as an
                                    // update instead of a second creation.
                                    var isc = iscrizioniInviate[creati];
                                    var dic_update = new Dictionary<string, object>();
                                    dic_update["id_user_live"] = subscription.id_user;
                                    dic_update["id_iscrizione_live"] = subscription.id_subscription;
                                    dic_update["numero_ordine"] = subscription.id_subscriptions_order;
                                    await UpdateRecordsAsync("public.iscrizioni", isc.id, "id", dic_update);
                                }
                                catch (Exception exupdate)
                                {
                                    // A failed local write is logged and the loop continues;
                                    // creati still advances so the next response maps to the next
                                    // sent row.
                                    globals.log.Error("create subs live loop: " + exupdate.Message);
                                }
                                // creati counts the responses handled, including any whose local
                                // write failed.
                                creati++;
                            }
                        }
                        else
                            non_sincronizzati_crea += lst_crea.Count;
                    }

                    List<LiveRALMETEC.SubscriptionsLiveUpdate> lst_aggiorna = new List<LiveRALMETEC.SubscriptionsLiveUpdate>();
                    foreach (var upd in bIscrizioniModifica)
                    {
                        percorsi p = bPercorsi.FirstOrDefault(oggetto => oggetto.id == upd.id_percorso);

                        int id_percorso_live = 0;
                        if (p != null)
                        {
                            id_percorso_live = p.id_percorso_live ?? 0;
                           
                            // As with creations, a found route without a live id is skipped and
                            // counted as not synced.
                            if (id_percorso_live == 0) // se non selezionato aumento il contatore ed esco.
                            {
                                non_sincronizzati_aggiorna++;
                                continue;
                            }

                        }

                        LiveRALMETEC.SubscriptionsLiveUpdate update_iscr = new LiveRALMETEC.SubscriptionsLiveUpdate();

                        // The live subscription and user ids identify the remote record; a null
                        // id_user_live is sent as 0.
                        update_iscr.id_subscription = upd.id_iscrizione_live ?? 0;
                        update_iscr.id_user = upd.id_user_live ?? 0;
                        update_iscr.id_race = GARA.id_gara_live;
                        update_iscr.id_race_route = id_percorso_live;
                        update_iscr.bib = upd.pettorale == null ? "" : upd.pettorale;
                        update_iscr.chip_1 = upd.codice_chip == null ? "" : upd.codice_chip;
                        update_iscr.name = upd.nome == null ? "" : upd.nome;
                        update_iscr.surname = upd.cognome == null ? "" : upd.cognome;
                        update_iscr.birth_date = upd.data_nascita?.ToString("yyyy-MM-dd") ?? "";
                        update_iscr.team_code = upd.codice_team == null ? "" : upd.codice_team;
                        update_iscr.team_name = upd.nome_team == null ? "" : upd.nome_team;
                        update_iscr.team_group = upd.ente == null ? "" : upd.ente;
                        update_iscr.detached_race_category_description = upd.categoria == null ? "" : upd.categoria;
                        update_iscr.gender = upd.sesso == null ? "" : upd.sesso;
                        update_iscr.sports_card_number = upd.codice_tessera == null ? "" : upd.codice_tessera;
                        update_iscr.sports_card_validation_status = upd.stato_tessera;
                        update_iscr.fiscal_code = upd.codice_fiscale == null ? "" : upd.codice_fiscale;
                        update_iscr.payment_method = upd.tipo_pagamento == null ? "" : upd.tipo_pagamento;
                        update_iscr.paid = upd.pagato == true ? 1 : 0;
                        update_iscr.medical_certificate_validation_status = upd.stato_certificato;
                        update_iscr.nationality = upd.nazionalita == null ? "" : upd.nazionalita;
                        update_iscr.email = upd.email == null ? "" : upd.email;
                        update_iscr.id_race_subscription_tax = upd.quota_iscrizione;
                        update_iscr.id_subscriptions_order = upd.numero_ordine;
                        // Circuit fields default to 0 or an empty string when null.
                        update_iscr.id_circuit_subscription = upd.id_circuit_subscription == null ? 0 : upd.id_circuit_subscription;
                        update_iscr.id_circuit_subscription_tax = upd.id_circuit_subscription_tax == null ? 0 : upd.id_circuit_subscription_tax;
                        update_iscr.circuit_subscription_tax_description = upd.circuit_subscription_tax_description == null ? "" : upd.circuit_subscription_tax_description;
                        lst_aggiorna.Add(update_iscr);

                        await Task.Run(() =>
                        {
                            progressBar1.Invoke(new Action(() =>
                            {
                                progressBar1.Value++;
                            }));


                        });
                    }
                    if (lst_aggiorna.Count > 0)
                    {
                        var res = await LiveVelmetra.subscriptions_update(globals.live_token, lst_aggiorna);
                        if (res.StatusCode == HttpStatusCode.OK)
                        {
                            // Starts from the number sent and subtracts rows the server reports as
                            // errors, e.g. 5 sent with 2 error ids gives aggiornati = 3.
                            aggiornati = lst_aggiorna.Count;
                            LiveRALMETEC.ResponseSubscriptionsUpdate update_message = JsonConvert.DeserializeObject<LiveRALMETEC.ResponseSubscriptionsUpdate>(res.Content);

                            try
                            {
                                if (update_message.subscriptions_with_errors != null) 
                                {
                                    if (update_message.subscriptions_with_errors.Count > 0)
                                    {
                                        aggiornati -= update_message.subscriptions_with_errors.Count;

                                        foreach (int id_liv in update_message.subscriptions_with_errors)
                                        {
                                            // Failed ids are removed from the list so only
                                            // accepted updates have their update-log entries
                                            // deleted below.
                                            lst_aggiorna.RemoveAll(x => x.id_subscription == id_liv);
                                        }
                                    }
                                }
                            }
                            catch { }

                            foreach (LiveRALMETEC.SubscriptionsLiveUpdate el in lst_aggiorna)
                            {
                                // Clears the pending-change log entry for each accepted
                                // subscription in this race.
                                await DeleteRecordsLogUpdate(el.id_subscription,GARA.id);
                            }

                            // Reloads the pending-change ids so the form reflects what still needs
                            // uploading.
                            ListIdRecordLiveUpdate = await GetUpdateRecordsLog(GARA.id);
                        }
                        else
                            non_sincronizzati_aggiorna += lst_aggiorna.Count;
                    }

                    // Resets the search and selection controls and reloads the data, so the grid
                    // shows the live ids just written.
                    bDeselectAll.Visible = false;
                    txtSearchBox.Text = "";
                    txtNSelected.Visible = false;
                    txtNSelected.Text = "0";
                    lblSelezionati.Visible = false;
                    bUploadIscrizioni.Visible = false;
                    FillDataset();

                    dgIscrizioni.Enabled = true;
                    progressBar1.Visible = false;

                // This message is shown even when a request returned a status other than OK; in
                // that case creati or aggiornati stays 0 and that request's entries are counted
                // as not synced in the message below.
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(string.Format(resource.msg_sincronizza_upload_iscritti_ok, creati.ToString(), aggiornati.ToString()), resource.successo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The error message reports one total, the sum of failed creations and failed
                    // updates.
                    if (non_sincronizzati_aggiorna > 0 || non_sincronizzati_crea > 0)
                    {
                        Syncfusion.Windows.Forms.MessageBoxAdv.Show(string.Format(resource.msg_sincronizza_upload_iscritti_ko, (non_sincronizzati_aggiorna + non_sincronizzati_crea).ToString()), resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // With no rows selected nothing is sent and only a warning is shown.
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(resource.msg_seleziona_almeno_una_riga, resource.int_seleziona_almeno_una_riga, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            catch (Exception ex)
            {
                // An unexpected error is logged and the grid and progress bar are restored, but no
                // message is shown to the user.
                globals.log.Error("UploadRaceToLive: " + ex.Message);
                dgIscrizioni.Enabled = true;
                progressBar1.Visible = false;
            }
        }
    }
}
