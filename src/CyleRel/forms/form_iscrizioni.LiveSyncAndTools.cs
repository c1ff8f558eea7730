/*
 * Adds the registration form's live-sync and maintenance actions, all working on the current race
 * (GARA) and the in-memory lists bIscrizioni and bPercorsi. The cloud download fetches the race's
 * subscriptions from the live service and, for each one, either updates the local record that
 * holds its live subscription id or inserts a new record, then reloads the grid through
 * FillDataset. The other handlers unlink selected rows from the live service, open the race's
 * subscriber page in the browser, run bulk uppercase or trim updates, assign routes by bib range
 * and guard certain grid cells against editing. The long-running handlers share one pattern: they
 * disable input, advance progressBar1 once per item, then reload and re-enable.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Text.Json;
using System.Text.Json.Serialization;
using CyleRel.classes;
using LiveRALMETEC;
using RestSharp;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.ListView.Events;
using iscrizioni = CyleRel.classes.db_ralmetec.iscrizioni;
using percorsi = CyleRel.classes.db_ralmetec.percorsi;

namespace CyleRel.forms;

using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Interactivity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

public partial class form_iscrizioni : Form
{
    /// <summary>
    /// Only runs when the race is linked to a live race (id_gara_live not 0) and the user confirms.
    /// Each downloaded subscription is matched on id_iscrizione_live: a match is updated field by
    /// field in memory and in the database, and no match produces a new database row. The totals of
    /// added and updated rows are shown at the end.
    /// </summary>
    private async void bCloudDownload_Click(object sender, EventArgs e)
    {
        Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.VS2012;
        if (GARA.id_gara_live != 0)
        {
            if (Syncfusion.Windows.Forms.MessageBoxAdv.Show(CyleRel.Properties.resource.msg_sincronizza_da_live_iscritti, CyleRel.Properties.resource.int_sincronizza_da_live_iscritti,
             MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {

                try
                {
                    RestResponse res = await LiveVelmetra.get_race_subscriptions(globals.live_token, GARA.id_gara_live, 100, "0");

                    // RestSharp reports a status code of 0 when no HTTP response arrived, so that
                    // case is treated as a missing internet connection rather than parsed.
                    if (res.StatusCode != 0)
                    {
                        JsonDocument json = JsonDocument.Parse(res.Content);
                        JsonElement subs = json.RootElement.GetProperty("subscriptions");
                        var json_string = subs.GetRawText();
                        JsonSerializerOptions options = new JsonSerializerOptions
                        {
                            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                        };
                        // The "subscriptions" array of the response body becomes the list that
                        // drives the loop. The progress bar maximum is set to its length, so each
                        // subscription advances the bar by exactly one step.
                        List<SubscriptionsLiveUpdate> iscritti_live = JsonSerializer.Deserialize<List<SubscriptionsLiveUpdate>>((string)subs.GetRawText(), options);
                        progressBar1.Minimum = 0;
                        progressBar1.Maximum = iscritti_live.Count();
                        progressBar1.Step = 1;
                        progressBar1.Value = 0;
                        progressBar1.Visible = true;
                        // The whole form is disabled for the length of the loop. It is enabled
                        // again either after the reload or in the catch block.
                        this.Enabled = false;
                        int result_insert = 0;
                        int aggiunti = 0;
                        int aggiornati = 0;

                        BindingList<iscrizioni> iscrizioni_live = new BindingList<iscrizioni>();

                        foreach (var s in iscritti_live)
                        {
                            // The birth date must be exactly yyyy-MM-dd. Anything that fails to
                            // parse, or parses to year 1, is stored as DateTime.MinValue. For
                            // example, "1985-03-07" is kept, while "07/03/1985" becomes MinValue.
                            DateTime dataDiNascita;
                            Boolean conversioneRiuscita
                               = DateTime.TryParseExact(
                                   s.birth_date, "yyyy-MM-dd",
                                   CultureInfo.InvariantCulture,
                                   DateTimeStyles.None, out dataDiNascita);
                            if (conversioneRiuscita)
                            {
                                if (dataDiNascita.Year > 1)
                                {

                                }
                                else
                                {
                                    dataDiNascita = DateTime.MinValue;
                                }
                            }
                            else
                            {
                                dataDiNascita = DateTime.MinValue;
                            }

                            // The live subscription id is the key that links a local row to its
                            // live counterpart. The first match in bIscrizioni decides between the
                            // update branch and the insert branch.
                            iscrizioni iscr = bIscrizioni.FirstOrDefault(item => item.id_iscrizione_live == s.id_subscription);
                            if (iscr != null)
                            {
                                // dic_update collects the column/value pairs that
                                // UpdateRecordsAsync writes for this row's id. Each field is set
                                // twice, once on the bound object so the grid reflects it and once
                                // in the dictionary so the database gets it.
                                var dic_update = new Dictionary<string, object>();

                                iscr.id_gara = GARA.id;
                                iscr.id_iscrizione_live = s.id_subscription;
                                dic_update["id_iscrizione_live"] = s.id_subscription;
                                iscr.id_user_live = s.id_user;
                                dic_update["id_user_live"] = s.id_user;
                                // The live route id is mapped to a local route through
                                // id_percorso_live. If no local route carries that live id, the
                                // entry gets route 0.
                                percorsi p = bPercorsi.FirstOrDefault(item => item.id_percorso_live == s.id_race_route);
                                if (p != null)
                                {
                                    iscr.id_percorso = p.id;
                                }
                                else
                                {
                                    iscr.id_percorso = 0;
                                }
                                iscr.pettorale = s.bib == null ? "" : s.bib;
                                dic_update["pettorale"] = s.bib == null ? "" : s.bib;
                                iscr.codice_chip = s.chip_1 == null ? "" : s.chip_1;
                                dic_update["codice_chip"] = s.chip_1 == null ? "" : s.chip_1;
                                iscr.nome = s.name;
                                dic_update["nome"] = s.name;
                                iscr.cognome = s.surname;
                                dic_update["cognome"] = s.surname;
                                iscr.data_nascita = dataDiNascita;
                                dic_update["data_nascita"] = dataDiNascita;
                                iscr.codice_team = s.team_code == null ? "" : s.team_code;
                                dic_update["codice_team"] = s.team_code == null ? "" : s.team_code;
                                iscr.nome_team = s.team_name == null ? "" : s.team_name;
                                dic_update["nome_team"] = s.team_name == null ? "" : s.team_name;
                                iscr.ente = s.team_group == null ? "" : s.team_group;
                                dic_update["ente"] = s.team_group == null ? "" : s.team_group;
                                iscr.categoria = s.detached_race_category_description == null ? "" : s.detached_race_category_description;
                                dic_update["categoria"] = s.detached_race_category_description == null ? "" : s.detached_race_category_description;
                                // A null gender is stored as an empty string.
                                iscr.sesso = (s.gender ?? "").ToUpper();
                                dic_update["sesso"] = (s.gender ?? "").ToUpper();
                                iscr.codice_tessera = s.sports_card_number == null ? "" : s.sports_card_number;
                                dic_update["codice_tessera"] = s.sports_card_number == null ? "" : s.sports_card_number;
                                iscr.stato_tessera = s.sports_card_validation_status ?? 0;
                                dic_update["stato_tessera"] = s.sports_card_validation_status ?? 0;
                                iscr.codice_fiscale = s.fiscal_code == null ? "" : s.fiscal_code;
                                dic_update["codice_fiscale"] = s.fiscal_code == null ? "" : s.fiscal_code;
                                iscr.tipo_pagamento = s.payment_method == null ? "" : s.payment_method;
                                dic_update["tipo_pagamento"] = s.payment_method == null ? "" : s.payment_method;
                                // Only a paid value of exactly 1 counts as paid. Any other value,
                                // including 0 or another number, stores false.
                                if (s.paid == 1)
                                {
                                    iscr.pagato = true;
                                    dic_update["pagato"] = true;
                                }
                                else
                                {
                                    iscr.pagato = false;
                                    dic_update["pagato"] = false;
                                }
                                iscr.stato_certificato = s.medical_certificate_validation_status ?? 0;
                                dic_update["stato_certificato"] = s.medical_certificate_validation_status ?? 0;
                                // The live nationality is stored after conversion from a
                                // two-letter code to a three-letter code by
                                // globals.Convert2LettersNationTo3Letters.
                                iscr.nazionalita = globals.Convert2LettersNationTo3Letters(s.nationality);
                                dic_update["nazionalita"] = globals.Convert2LettersNationTo3Letters(s.nationality);
                                iscr.email = s.email == null ? "" : s.email;
                                dic_update["email"] = s.email == null ? "" : s.email;
                                iscr.numero_ordine = s.id_subscriptions_order ?? 0;
                                dic_update["numero_ordine"] = s.id_subscriptions_order ?? 0;
                                // Rows coming from the live service are always flagged as not
                                // manually entered, and their race state is reset to "0".
                                iscr.is_inserimento_manuale = false;
                                dic_update["is_inserimento_manuale"] = false;
                                iscr.quota_iscrizione = s.id_race_subscription_tax; dic_update["quota_iscrizione"] = ((int?)s.id_race_subscription_tax ?? 0);
                                iscr.stato_gara = "0";
                                dic_update["stato_gara"] = "0";
                                iscr.id_circuit_subscription = s.id_circuit_subscription ?? 0;
                                dic_update["id_circuit_subscription"] = s.id_circuit_subscription ?? 0;
                                iscr.circuit_subscription_tax_description = s.circuit_subscription_tax_description ?? "";
                                dic_update["circuit_subscription_tax_description"] = s.circuit_subscription_tax_description ?? "0";
                                await db_ralmetec.UpdateRecordsAsync("public.iscrizioni", iscr.id, "id", dic_update);
                                aggiornati++;
                            }
                            else
                            {
                                // The insert branch builds a single-item list because the insert
                                // helper takes a list. Its return value is compared with 1 to
                                // decide whether the row counts as added.
                                List<iscrizioni> lst_iscr_new = new List<iscrizioni>();
                                iscrizioni iscr_new = new iscrizioni();
                                iscr_new.id_gara = GARA.id;
                                iscr_new.id_iscrizione_live = s.id_subscription;
                                iscr_new.id_user_live = s.id_user;
                                percorsi p = bPercorsi.FirstOrDefault(item => item.id_percorso_live == s.id_race_route);
                                if (p != null)
                                {
                                    iscr_new.id_percorso = p.id;
                                }
                                else
                                {
                                    iscr_new.id_percorso = 0;
                                }
                                var pettorale_new = "";

                                // A missing bib or a bib of "0" is stored empty. A real bib is
                                // only kept if no row in this race already uses it. For example,
                                // if bib "12" already belongs to another entry of the race, the
                                // new entry is inserted without a bib.
                                if (s.bib == null || s.bib == "0")
                                {
                                    pettorale_new = "";
                                }
                                else
                                {
                                    Dictionary<string, object> fieldValuesToCheck = new Dictionary<string, object>();
                                    fieldValuesToCheck["pettorale"] = s.bib;
                                    fieldValuesToCheck["id_gara"] = GARA.id;

                                    if (await CyleRel.classes.db_ralmetec.CheckIfRecordExistsAsync("public.iscrizioni", fieldValuesToCheck))
                                    {
                                        pettorale_new = "";
                                    }
                                    else
                                    {
                                        pettorale_new = s.bib;
                                    }
                                }
                                iscr_new.pettorale = pettorale_new;
                                iscr_new.codice_chip = s.chip_1 == null ? "" : s.chip_1;
                                iscr_new.nome = s.name;
                                iscr_new.cognome = s.surname;
                                iscr_new.data_nascita = dataDiNascita;
                                iscr_new.codice_team = s.team_code == null ? "" : s.team_code;
                                iscr_new.nome_team = s.team_name == null ? "" : s.team_name;
                                iscr_new.ente = s.team_group == null ? "" : s.team_group;
                                iscr_new.categoria = s.detached_race_category_description == null ? "" : s.detached_race_category_description;
                                iscr_new.sesso = (s.gender ?? "").ToUpper();
                                iscr_new.codice_tessera = s.sports_card_number == null ? "" : s.sports_card_number;
                                iscr_new.stato_tessera = s.sports_card_validation_status ?? 0;
                                iscr_new.codice_fiscale = s.fiscal_code == null ? "" : s.fiscal_code;
                                iscr_new.tipo_pagamento = s.payment_method == null ? "" : s.payment_method;
                                if (s.paid == 1)
                                {
                                    iscr_new.pagato = true;
                                }
                                else
                                {
                                    iscr_new.pagato = false;
                                }
                                iscr_new.stato_certificato = s.medical_certificate_validation_status ?? 0;
                                iscr_new.nazionalita = globals.Convert2LettersNationTo3Letters(s.nationality);
                                // New rows start with empty times, no category override, a wave
                                // number of 0 and MinValue for check-in, gun start and real-time
                                // start, so they look as if they have not yet raced.
                                iscr_new.tempo_real_time = "";
                                iscr_new.tempo_totale = "";
                                iscr_new.email = s.email == null ? "" : s.email;
                                iscr_new.numero_ordine = s.id_subscriptions_order ?? 0;
                                iscr_new.is_inserimento_manuale = false;
                                iscr_new.quota_iscrizione = s.id_race_subscription_tax;
                                iscr_new.categoria_override = "";
                                iscr_new.stato_gara = "0";
                                iscr_new.ora_spunta = DateTime.MinValue;
                                iscr_new.gun_start = DateTime.MinValue;
                                iscr_new.real_time_start = DateTime.MinValue;
                                iscr_new.n_ondata = 0;
                                iscr_new.id_circuit_subscription = s.id_circuit_subscription ?? 0;
                                iscr_new.circuit_subscription_tax_description = s.circuit_subscription_tax_description ?? "";
                                lst_iscr_new.Add(iscr_new);
                                result_insert = await CyleRel.classes.db_ralmetec.InsertRecordWithWhere_PRINTSQL<iscrizioni>("public.iscrizioni", lst_iscr_new);
                                if (result_insert == 1) aggiunti++;
                            }

                            // The increment is sent to the UI thread through Invoke from a pool
                            // thread. Awaiting the task keeps the loop in step with the bar.
                            await Task.Run(() => progressBar1.Invoke((Action)(() =>
                            { progressBar1.Value++; })));
                        }



                        // The grid is reloaded from the database only after every subscription has
                        // been processed, so the on-screen state matches what was written.
                        FillDataset();
                        this.Enabled = true;
                        progressBar1.Visible = false;
                        Syncfusion.Windows.Forms.MessageBoxAdv.Show(string.Format(CyleRel.Properties.resource.msg_sinc_iscritti_get_ok, aggiunti.ToString(), aggiornati), CyleRel.Properties.resource.int_sinc_iscritti_get_ok, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else
                    {
                        Syncfusion.Windows.Forms.MessageBoxAdv.Show(CyleRel.Properties.resource.msg_nessuna_connessione_internet, CyleRel.Properties.resource.int_nessuna_connessione_internet,
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
                catch (Exception ex)
                {
                    // On any exception the error is logged and the form is reloaded and
                    // re-enabled. No message is shown, and rows written before the failure stay
                    // written.
                    globals.log.Error("bCloudDownload_Click live:" + ex.Message);
                    FillDataset();
                    this.Enabled = true;
                    progressBar1.Visible = false;
                }
            }

        }
        else
        {
            Syncfusion.Windows.Forms.MessageBoxAdv.Show(CyleRel.Properties.resource.msg_gara_live_non_presente, CyleRel.Properties.resource.int_gara_live_non_presente,
             MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// After confirmation, the live link of every selected grid row is removed by zeroing its live
    /// subscription id, live user id and order number. If nothing is selected, confirming does
    /// nothing.
    /// </summary>
    private async void bUnlinkLive_Click(object sender, EventArgs e)
    {
        Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.VS2012;
        if (Syncfusion.Windows.Forms.MessageBoxAdv.Show(CyleRel.Properties.resource.msg_scollega_live, CyleRel.Properties.resource.int_scollega_live,
        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
        {

            if (dgIscrizioni.SelectedItems.Count > 0)
            {
                try
                {
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = dgIscrizioni.SelectedItems.Count;
                    progressBar1.Step = 1;
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;
                    this.Enabled = false;
                    foreach (var item in dgIscrizioni.SelectedItems)
                    {
                        // Selected items that are not iscrizioni objects are skipped and do not
                        // advance the progress bar.
                        if (item is iscrizioni record)
                        {
                            var where_cond = new Dictionary<string, object>();
                            // The update only touches the row whose id and race id both match the
                            // selected record.
                            where_cond["id"] = record.id; where_cond["id_gara"] = record.id_gara;

                            var field_update = new Dictionary<string, object>();
                            field_update["id_iscrizione_live"] = 0; field_update["id_user_live"] = 0; field_update["numero_ordine"] = 0;

                            await db_ralmetec.UpdateRecordsMultiWhereAsync("public.iscrizioni", where_cond, field_update);

                            await Task.Run(() => progressBar1.Invoke((Action)(() =>
                            { progressBar1.Value++; })));
                        }
                    }
                    FillDataset();

                }
                catch (Exception ex)
                {
                    globals.log.Error("Unlink live subscriptions: " + ex.Message);
                }
                finally
                {
                    // The finally block re-enables the form and hides the bar whether the loop
                    // completed or threw. FillDataset only runs on success.
                    this.Enabled = true;
                    progressBar1.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Opens the race's subscriber list on the live site in the default browser. The URL is the
    /// live_api_endpoint setting followed by a fixed path and the live race id.
    /// </summary>
    private void bLiveLink_Click(object sender, EventArgs e)
    {
        try
        {
            var psi = new System.Diagnostics.ProcessStartInfo
            {
                FileName = CyleRel.Properties.Settings.Default.live_api_endpoint + "it/race-manager/gara/subscribers-list/" + GARA.id_gara_live.ToString(),
                UseShellExecute = true
            };

            // UseShellExecute lets the shell pick the browser for the URL. Any failure to launch
            // is silently ignored by the empty catch.
            System.Diagnostics.Process.Start(psi);
        }
        catch { }

    }

    /// <summary>
    /// A right mouse click clears the grid selection.
    /// </summary>
    private void iscrizioni_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            dgIscrizioni.ClearSelection();
        }
    }

    /// <summary>
    /// Uppercases the nome and cognome columns in the database for this race's rows, then reloads
    /// the grid so the change is visible.
    /// </summary>
    private async void bConvertUpperCase_Click(object sender, EventArgs e)
    {
        await db_ralmetec.UpdateTableInUppercaseAsync("public.iscrizioni", new string[] { "nome", "cognome" }, GARA.id);
        FillDataset();
    }

    /// <summary>
    /// Runs before a cell enters edit mode. For chip and bib cells it stores the value currently in
    /// bIscrizioni for that row. For the payment-type cell it blocks editing when the entry is
    /// already paid by creditcard or paypal. The manual-entry flag can never be edited. Any
    /// exception is swallowed and the edit goes ahead.
    /// </summary>
    private async void dgIscrizioni_CurrentCellBeginEdit(object sender, CurrentCellBeginEditEventArgs e)
    {
        try
        {
            iscrizioni record_row = e.DataRow.RowData as iscrizioni;
            if (e.DataColumn.GridColumn.MappingName == "codice_chip")
            {
                var record = dgIscrizioni.GetRecordAtRowIndex(e.DataRow.RowIndex);
                var rec = record as iscrizioni;
                // The stored value comes from bIscrizioni, found by the record's id, not from the
                // grid cell. If no entry has that id, the dereference throws and the empty catch
                // lets the edit continue without setting last_codice_chip.
                last_codice_chip = bIscrizioni.FirstOrDefault(item => item.id == rec.id).codice_chip;
            }
            else if (e.DataColumn.GridColumn.MappingName == "pettorale")
            {
                var record = dgIscrizioni.GetRecordAtRowIndex(e.DataRow.RowIndex);
                var rec = record as iscrizioni;
                last_pettorale = bIscrizioni.FirstOrDefault(item => item.id == rec.id).pettorale;
            }
            else if (e.DataColumn.GridColumn.MappingName == "tipo_pagamento")
            {
                // Both conditions must hold. A creditcard entry that is not yet marked paid, or a
                // paid cash entry, remains editable.
                if ((record_row.tipo_pagamento == "creditcard" || record_row.tipo_pagamento == "paypal") && record_row.pagato == true)
                {
                    e.Cancel = true;
                }
            }
            else if (e.DataColumn.GridColumn.MappingName == "is_inserimento_manuale")
            {
                e.Cancel = true;
            }
        }
        catch { }

    }

    /// <summary>
    /// Opens the category-grouping dialog modally for this race. Its closing handler reloads the
    /// grid.
    /// </summary>
    private void bRaggruppaCategorie_Click(object sender, EventArgs e)
    {
        var frm_gruppo = new iscr_group_categorie(GARA);
        frm_gruppo.FormClosing += Frm_gruppo_FormClosing;
        frm_gruppo.ShowDialog();
    }

    /// <summary>
    /// Reloads the registrations after the grouping dialog closes, because that dialog may have
    /// changed categories.
    /// </summary>
    private void Frm_gruppo_FormClosing(object? sender, FormClosingEventArgs e)
    {
        FillDataset();
    }

    /// <summary>
    /// Trims spaces in nome, cognome and nome_team for this race's rows in the database, then
    /// reloads the grid.
    /// </summary>
    private async void bTrimNomeCognomeTeam_Click(object sender, EventArgs e)
    {
        await db_ralmetec.TrimSpacesAsync("public.iscrizioni", new string[] { "nome", "cognome", "nome_team" }, GARA.id);

        FillDataset();
    }


    /// <summary>
    /// The change-log window opens non-modally for this race. Its closing handler refreshes the
    /// list of records with live updates.
    /// </summary>
    private void bLogModifiche_Click(object sender, EventArgs e)
    {
        var log_form = new log_history_form(GARA.id, 0);
        log_form.FormClosing += Log_form_FormClosing;
        log_form.Show();
    }

    private async void Log_form_FormClosing(object? sender, FormClosingEventArgs e)
    {
        // Reloads ListIdRecordLiveUpdate from the database and redraws the grid without
        // re-querying the registrations.
        ListIdRecordLiveUpdate = await db_ralmetec.GetUpdateRecordsLog(GARA.id);
        dgIscrizioni.Refresh();
    }

    /// <summary>
    /// After confirmation, assigns routes from bib ranges. Every route with
    /// en_associa_per_pettorale set and both bounds positive is checked against each entry with a
    /// numeric bib. A match updates the in-memory entry and the database column id_percorso, then
    /// increments the count.
    /// </summary>
    private async void bAssociaPercorsi_Click(object sender, EventArgs e)
    {
        Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.VS2012;
        if (Syncfusion.Windows.Forms.MessageBoxAdv.Show(CyleRel.Properties.resource.msg_associa_percorsi, CyleRel.Properties.resource.int_associa_percorsi,
        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
        {
            progressBar1.Minimum = 0;
            progressBar1.Maximum = bIscrizioni.Count();
            progressBar1.Step = 1;
            progressBar1.Value = 0;
            progressBar1.Visible = true;
            // Only the grid is disabled here, not the whole form, while each entry advances the
            // progress bar by one.
            dgIscrizioni.Enabled = false;

            int count = 0;
            try
            {
                foreach (var item in bIscrizioni)
                {
                    if (item.pettorale != "" || item.pettorale != "0")
                    {
                        // Bibs that are not integers are skipped, so Convert.ToInt32 below only
                        // runs on values already checked as integers.
                        if (globals.IsInteger(item.pettorale))
                        {
                            foreach (var percorso in bPercorsi)
                            {
                                if (percorso.en_associa_per_pettorale)
                                {
                                    // A route with a zero or negative bound never takes part in
                                    // bib assignment.
                                    if (percorso.da_pettorale > 0 && percorso.a_pettorale > 0)
                                    {
                                        var pet = Convert.ToInt32(item.pettorale);
                                        // The range is inclusive at both ends. For example, with
                                        // range 100–199, bibs 100, 150 and 199 match and 200 does
                                        // not. When ranges overlap, every matching route writes in
                                        // turn, the last one in bPercorsi stays, and the count
                                        // goes up once per match.
                                        if (pet >= percorso.da_pettorale && pet <= percorso.a_pettorale)
                                        {
                                            item.id_percorso = percorso.id;
                                            await db_ralmetec.UpdateRecordAsync("public.iscrizioni", item.id, "id_percorso", percorso.id, "Numeric");
                                            count++;
                                        }
                                    }
                                }
                            }
                        }
                    }


                    await Task.Run(() => progressBar1.Invoke((Action)(() => { progressBar1.Value++; })));
                }
            }
            catch (Exception ex)
            {
                // An error stops the loop and is logged and shown. The reload, re-enable and count
                // message still follow, so updates made before the error are kept and counted.
                globals.log.Error("subscriptions apply routes subscriptions: " + ex.Message);
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(ex.Message, CyleRel.Properties.resource.msg_errore_associazione_percorsi, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            FillDataset();
            dgIscrizioni.Enabled = true;
            progressBar1.Visible = false;
            // Reports how many route assignments were written. The figure counts matches, so an
            // entry that falls into two ranges adds two.
            Syncfusion.Windows.Forms.MessageBoxAdv.Show(CyleRel.Properties.resource.iscrizioni_msg_record_modificati + " " + count.ToString(), CyleRel.Properties.resource.int_associa_percorsi,
             MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
