/*
 * Lists races returned by LiveVelmetra.get_races_list and copies the selected ones into the local
 * db_ralmetec tables public.gare, public.percorsi, public.quote_iscrizione and public.categorie.
 * On load, the form reads the local races into GARE_LOCAL, fetches an unfiltered list into
 * b_live_races, then builds the grid columns. The search button fetches again using the date
 * pickers and the text box, then rebinds the grid. The download button walks the grid's selected
 * rows and, for each race, inserts or updates the race row before its routes, fees and categories.
 * GARE_LOCAL supplies the local id of races that already exist, so it must be loaded before any
 * download.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.Properties;
using LiveRALMETEC;
using Newtonsoft.Json;
using RestSharp;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.Input.Enums;

namespace CyleRel.forms
{
    public class live_race_list : Form
    {
        /// <summary>
        /// Snapshot of the local races. The constructor sets an empty list and Load replaces it
        /// with SelectDatasetGare(null). Nothing reloads it after a download, so races inserted
        /// during this session are not in it.
        /// </summary>
        private BindingList<db_ralmetec.gare> GARE_LOCAL;
        private SfDataGrid dgGare;
        private IconButton bSeleziona;
        private DateTimePickerAdv dtFromFilter;
        private DateTimePickerAdv dtToFilter;
        private Panel panel1;
        private IconButton bSearch;
        private Label label2;
        private Label label1;
        private TextBoxExt txtSearchBox;
        private IconPictureBox iconPictureBox1;
        private Panel panel2;
        private Label label4;
        private Label label3;
        private Panel panel3;
        private Label label5;
        /// <summary>
        /// Rows shown in dgGare. Load and search replace the whole list rather than editing it in
        /// place, so the grid has to be bound to the new instance after each replacement.
        /// </summary>
        private BindingList<Race> b_live_races = new BindingList<Race>();
        private IContainer components = null;

        public live_race_list()
        {
            InitializeComponent();
            GARE_LOCAL = new BindingList<db_ralmetec.gare>();
            // Replaces the fixed value set in InitializeComponent, so both filters start on the
            // current day. Searching without touching them passes the same date as both bounds.
            dtFromFilter.Value = DateTime.Now;
            dtToFilter.Value = DateTime.Now;
        }

        /// <summary>
        /// Imports every selected row. A race whose id_gara_live is not yet in public.gare is
        /// inserted together with its children. A race already present is updated in place, and its
        /// routes, fees and categories are each inserted or updated by their own live key.
        /// </summary>
        private async void bSeleziona_Click(object sender, EventArgs e)
        {
            // With nothing selected, no database call is made and no message box appears.
            if (dgGare.SelectedItems.Count == 0)
                return;

            // counter counts newly inserted races, counter_update counts races that already
            // existed, and gare_presenti_locale collects the names of the existing races for the
            // warning shown at the end.
            int counter = 0;
            int counter_update = 0;
            string gare_presenti_locale = "";

            foreach (object selected in dgGare.SelectedItems)
            {
                // The cast holds because the grid is only ever bound to a BindingList<Race>.
                Race gara = (Race)selected;
                // Rows with a live id of 0 are skipped without being counted or reported.
                if (gara.id_race == 0)
                    continue;

                try
                {
                    // Built before the presence test. The insert branch writes it as is, while the
                    // update branch only reads its nome_gara for the warning text. Null live
                    // strings become "" and descrizione is always empty.
                    db_ralmetec.gare gara_local = new db_ralmetec.gare();
                    gara_local.id_gara_live = gara.id_race;
                    gara_local.data_gara = gara.race_date;
                    gara_local.live_link_edit = gara.race_manager_edit_link ?? "";
                    gara_local.live_link_public = gara.race_public_link ?? "";
                    gara_local.nome_gara = gara.race_title ?? "";
                    gara_local.disciplina = gara.race_discipline_id.ToString();
                    gara_local.luogo = gara.race_gmaps_address ?? "";
                    gara_local.organizzazione = gara.race_organizer_name ?? "";
                    gara_local.descrizione = "";

                    Dictionary<string, object> dic_field_verifica = new Dictionary<string, object>();
                    dic_field_verifica["id_gara_live"] = gara.id_race;

                    // Presence is decided by id_gara_live alone, which chooses between the insert
                    // branch and the update branch below.
                    if (!await db_ralmetec.IsFieldPresentWithConnection("public.gare", dic_field_verifica))
                    {
                        // A returned id of 0 skips all child rows and leaves counter unchanged.
                        int id = await db_ralmetec.InsertGara(gara_local);
                        if (id != 0)
                        {
                            if (gara.routes.Count > 0)
                            {
                                foreach (RaceRouteLive p_live in gara.routes)
                                {
                                    // The route test searches the whole public.percorsi table by
                                    // live route id, not only this race. A route that is found is
                                    // updated and re-pointed at the new race through id_gara.
                                    Dictionary<string, object> dic_exclusion_percorsi = new Dictionary<string, object>();
                                    dic_exclusion_percorsi["id_percorso_live"] = p_live.id_race_route;
                                    if (!await db_ralmetec.IsFieldPresentWithConnection("public.percorsi", dic_exclusion_percorsi))
                                    {
                                        db_ralmetec.percorsi p = new db_ralmetec.percorsi();
                                        p.id_percorso_live = p_live.id_race_route;
                                        p.id_gara = id;
                                        p.lunghezza = p_live.race_route_lap_length;
                                        p.num_giri = p_live.race_route_laps_number;
                                        p.descrizione = p_live.race_route_description;
                                        // The live route carries no value for these columns, so a
                                        // new route starts with no checkered flag, zero duration
                                        // and speed settings, type 0, and DateTime.MinValue as its
                                        // start time.
                                        p.bandiera_scacchi = false;
                                        p.durata_massima = 0;
                                        p.misura_velocita = 0;
                                        // nome and descrizione both come from the route
                                        // description. nome falls back to "" when the description
                                        // is null.
                                        p.nome = p_live.race_route_description ?? "";
                                        p.tipo_percorso = 0;
                                        p.gun_start = DateTime.MinValue;
                                        await db_ralmetec.InsertPercorso(p);
                                    }
                                    else
                                    {
                                        // Only these six columns are written, so local values such
                                        // as gun_start, tipo_percorso or bandiera_scacchi survive
                                        // a repeated download.
                                        Dictionary<string, object> dic_update_percorso = new Dictionary<string, object>();
                                        dic_update_percorso["id_percorso_live"] = p_live.id_race_route;
                                        dic_update_percorso["id_gara"] = id;
                                        dic_update_percorso["lunghezza"] = p_live.race_route_lap_length;
                                        dic_update_percorso["num_giri"] = p_live.race_route_laps_number;
                                        dic_update_percorso["nome"] = p_live.race_route_description ?? "";
                                        dic_update_percorso["descrizione"] = p_live.race_route_description ?? "";
                                        // The row is matched on id_percorso_live using the live
                                        // route id, not on the local primary key.
                                        await db_ralmetec.UpdateRecordsAsync("public.percorsi", p_live.id_race_route, "id_percorso_live", dic_update_percorso);
                                    }
                                }
                            }

                            if (gara.subscription_taxes.Count > 0)
                            {
                                foreach (RaceSubscriptionsTaxes p_live_quota in gara.subscription_taxes)
                                {
                                    // Each fee is looked up across the whole table by its live fee
                                    // id, id_race_subscription_tax.
                                    Dictionary<string, object> dic_exclusion_quote = new Dictionary<string, object>();
                                    dic_exclusion_quote["id_race_subscription_tax"] = p_live_quota.id_race_subscription_tax;
                                    if (!await db_ralmetec.IsFieldPresentWithConnection("public.quote_iscrizione", dic_exclusion_quote))
                                    {
                                        db_ralmetec.quote_iscrizione q = new db_ralmetec.quote_iscrizione();
                                        q.id_gara = id;
                                        q.id_race_subscription_tax = p_live_quota.id_race_subscription_tax;
                                        q.id_race_live = p_live_quota.id_race;
                                        q.race_subscription_tax_description = p_live_quota.race_subscription_tax_description;
                                        q.id_race_category = p_live_quota.id_race_category;
                                        q.id_race_route = p_live_quota.id_race_route;
                                        q.race_subscription_tax_price = p_live_quota.race_subscription_tax_price;
                                        q.race_subscription_tax_end_date = p_live_quota.race_subscription_tax_end_date;
                                        q.race_subscription_tax_max_subscribers = p_live_quota.race_subscription_tax_max_subscribers;
                                        // The insert writes the fee's live fields unchanged,
                                        // including a null description or end date.
                                        await db_ralmetec.InsertAsync<db_ralmetec.quote_iscrizione>("public.quote_iscrizione", q);
                                    }
                                    else
                                    {
                                        Dictionary<string, object> dic_update_quote = new Dictionary<string, object>();
                                        dic_update_quote["id_gara"] = id;
                                        dic_update_quote["id_race_live"] = p_live_quota.id_race;
                                        dic_update_quote["race_subscription_tax_description"] = p_live_quota.race_subscription_tax_description ?? "";
                                        dic_update_quote["id_race_category"] = p_live_quota.id_race_category;
                                        dic_update_quote["id_race_route"] = p_live_quota.id_race_route;
                                        dic_update_quote["race_subscription_tax_price"] = p_live_quota.race_subscription_tax_price;
                                        // A null end date is written as the literal "1900-01-01"
                                        // on update, whereas the insert branch above stores
                                        // whatever value the live data holds.
                                        dic_update_quote["race_subscription_tax_end_date"] = p_live_quota.race_subscription_tax_end_date == null ? "1900-01-01" : p_live_quota.race_subscription_tax_end_date;
                                        dic_update_quote["race_subscription_tax_max_subscribers"] = p_live_quota.race_subscription_tax_max_subscribers;
                                        await db_ralmetec.UpdateRecordsAsync("public.quote_iscrizione", p_live_quota.id_race_subscription_tax, "id_race_subscription_tax", dic_update_quote);
                                    }
                                }
                            }

                            if (gara.categories.Count > 0)
                            {
                                foreach (RaceCategoriesLive categoria_live in gara.categories)
                                {
                                    Dictionary<string, object> dic_exclusion_categorie = new Dictionary<string, object>();
                                    // For a new race, an existing category is looked up by
                                    // description and the new local race id, so categories of
                                    // other races are not matched.
                                    dic_exclusion_categorie["categoria"] = categoria_live.race_category_description;
                                    dic_exclusion_categorie["id_gara"] = id;
                                    string gender = categoria_live.race_category_gender;
                                    // Only lowercase "m" or "f" map to "M" or "F". Any other
                                    // value, including null or an uppercase letter, becomes "MF".
                                    string sesso = (gender == "m" || gender == "f") ? gender.ToUpper() : "MF";
                                    // per_eta is false only when both birth years are positive.
                                    // For example, 1990 and 2005 give false, while 0 and 2005 give
                                    // true.
                                    bool per_eta = !(categoria_live.race_category_min_birth_year > 0 && categoria_live.race_category_max_birth_year > 0);
                                    if (!await db_ralmetec.IsFieldPresentWithConnection("public.categorie", dic_exclusion_categorie))
                                    {
                                        // min/max age go to anno_min/anno_max and the birth years
                                        // go to the anno_nascita columns. ente and descrizione are
                                        // always written empty.
                                        db_ralmetec.categorie q = new db_ralmetec.categorie();
                                        q.id_gara = id;
                                        q.id_gara_live = categoria_live.id_race;
                                        q.id_categoria_live = categoria_live.id_race_category;
                                        q.anno_min = categoria_live.race_category_min_age;
                                        q.anno_max = categoria_live.race_category_max_age;
                                        q.sesso = sesso;
                                        q.categoria = categoria_live.race_category_description;
                                        q.ente = "";
                                        q.descrizione = "";
                                        q.anno_nascita_min = categoria_live.race_category_min_birth_year;
                                        q.anno_nascita_max = categoria_live.race_category_max_birth_year;
                                        q.per_eta = per_eta;
                                        await db_ralmetec.InsertAsync<db_ralmetec.categorie>("public.categorie", q);
                                    }
                                    else
                                    {
                                        // The existence test above uses the description plus the
                                        // local race id, but this update selects rows by the live
                                        // category id.
                                        Dictionary<string, object> dic_update_categorie = new Dictionary<string, object>();
                                        dic_update_categorie["id_gara"] = id;
                                        dic_update_categorie["id_gara_live"] = categoria_live.id_race;
                                        dic_update_categorie["id_categoria_live"] = categoria_live.id_race_category;
                                        dic_update_categorie["anno_min"] = categoria_live.race_category_min_age;
                                        dic_update_categorie["anno_max"] = categoria_live.race_category_max_age;
                                        dic_update_categorie["sesso"] = sesso;
                                        dic_update_categorie["categoria"] = categoria_live.race_category_description;
                                        dic_update_categorie["ente"] = "";
                                        dic_update_categorie["descrizione"] = "";
                                        dic_update_categorie["anno_nascita_min"] = categoria_live.race_category_min_birth_year;
                                        dic_update_categorie["anno_nascita_max"] = categoria_live.race_category_max_birth_year;
                                        dic_update_categorie["per_eta"] = per_eta;
                                        await db_ralmetec.UpdateRecordsAsync("public.categorie", categoria_live.id_race_category, "id_categoria_live", dic_update_categorie);
                                    }
                                }
                            }

                            // counter advances only after the race and all its children have been
                            // written without an exception.
                            counter++;
                        }
                    }
                    else
                    {
                        // The local primary key is taken from the GARE_LOCAL snapshot by matching
                        // the live id.
                        db_ralmetec.gare extracted_gara_local = GARE_LOCAL.FirstOrDefault(oggetto => oggetto.id_gara_live == gara.id_race);

                        // The same values as the insert branch, so an existing race is overwritten
                        // with the live data and its descrizione is reset to "".
                        Dictionary<string, object> dic_update_gara = new Dictionary<string, object>();
                        dic_update_gara["id_gara_live"] = gara.id_race;
                        dic_update_gara["data_gara"] = gara.race_date;
                        dic_update_gara["live_link_edit"] = gara.race_manager_edit_link ?? "";
                        dic_update_gara["live_link_public"] = gara.race_public_link ?? "";
                        dic_update_gara["nome_gara"] = gara.race_title ?? "";
                        dic_update_gara["disciplina"] = gara.race_discipline_id.ToString();
                        dic_update_gara["luogo"] = gara.race_gmaps_address ?? "";
                        dic_update_gara["organizzazione"] = gara.race_organizer_name ?? "";
                        dic_update_gara["descrizione"] = "";
                        // Keyed on the local primary key "id" rather than the live id.
                        await db_ralmetec.UpdateRecordsAsync("public.gare", extracted_gara_local.id, "id", dic_update_gara);

                        if (gara.routes.Count > 0)
                        {
                            foreach (RaceRouteLive p_live in gara.routes)
                            {
                                // Same route handling as for a new race, except id_gara is the
                                // existing race's local id.
                                Dictionary<string, object> dic_fields_percorsi = new Dictionary<string, object>();
                                dic_fields_percorsi["id_percorso_live"] = p_live.id_race_route;
                                if (!await db_ralmetec.IsFieldPresentWithConnection("public.percorsi", dic_fields_percorsi))
                                {
                                    db_ralmetec.percorsi p = new db_ralmetec.percorsi();
                                    p.id_percorso_live = p_live.id_race_route;
                                    p.id_gara = extracted_gara_local.id;
                                    p.lunghezza = p_live.race_route_lap_length;
                                    p.num_giri = p_live.race_route_laps_number;
                                    // Here the description is coalesced to "" for both descrizione
                                    // and nome.
                                    p.descrizione = p_live.race_route_description ?? "";
                                    p.bandiera_scacchi = false;
                                    p.durata_massima = 0;
                                    p.misura_velocita = 0;
                                    p.nome = p_live.race_route_description ?? "";
                                    p.tipo_percorso = 0;
                                    p.gun_start = DateTime.MinValue;
                                    await db_ralmetec.InsertPercorso(p);
                                }
                                else
                                {
                                    Dictionary<string, object> dic_update_percorso = new Dictionary<string, object>();
                                    dic_update_percorso["id_percorso_live"] = p_live.id_race_route;
                                    dic_update_percorso["id_gara"] = extracted_gara_local.id;
                                    dic_update_percorso["lunghezza"] = p_live.race_route_lap_length;
                                    dic_update_percorso["num_giri"] = p_live.race_route_laps_number;
                                    dic_update_percorso["nome"] = p_live.race_route_description ?? "";
                                    dic_update_percorso["descrizione"] = p_live.race_route_description ?? "";
                                    await db_ralmetec.UpdateRecordsAsync("public.percorsi", p_live.id_race_route, "id_percorso_live", dic_update_percorso);
                                }
                            }
                        }

                        if (gara.subscription_taxes.Count > 0)
                        {
                            foreach (RaceSubscriptionsTaxes p_live_quota in gara.subscription_taxes)
                            {
                                // Fees use the same insert-or-update rule as above, now tied to
                                // the existing local race.
                                Dictionary<string, object> dic_exclusion_quote = new Dictionary<string, object>();
                                dic_exclusion_quote["id_race_subscription_tax"] = p_live_quota.id_race_subscription_tax;
                                if (!await db_ralmetec.IsFieldPresentWithConnection("public.quote_iscrizione", dic_exclusion_quote))
                                {
                                    db_ralmetec.quote_iscrizione q = new db_ralmetec.quote_iscrizione();
                                    q.id_gara = extracted_gara_local.id;
                                    q.id_race_subscription_tax = p_live_quota.id_race_subscription_tax;
                                    q.id_race_live = p_live_quota.id_race;
                                    q.race_subscription_tax_description = p_live_quota.race_subscription_tax_description;
                                    q.id_race_category = p_live_quota.id_race_category;
                                    q.id_race_route = p_live_quota.id_race_route;
                                    q.race_subscription_tax_price = p_live_quota.race_subscription_tax_price;
                                    q.race_subscription_tax_end_date = p_live_quota.race_subscription_tax_end_date;
                                    q.race_subscription_tax_max_subscribers = p_live_quota.race_subscription_tax_max_subscribers;
                                    await db_ralmetec.InsertAsync<db_ralmetec.quote_iscrizione>("public.quote_iscrizione", q);
                                }
                                else
                                {
                                    Dictionary<string, object> dic_update_quote = new Dictionary<string, object>();
                                    dic_update_quote["id_gara"] = extracted_gara_local.id;
                                    dic_update_quote["id_race_live"] = p_live_quota.id_race;
                                    dic_update_quote["race_subscription_tax_description"] = p_live_quota.race_subscription_tax_description ?? "";
                                    dic_update_quote["id_race_category"] = p_live_quota.id_race_category;
                                    dic_update_quote["id_race_route"] = p_live_quota.id_race_route;
                                    dic_update_quote["race_subscription_tax_price"] = p_live_quota.race_subscription_tax_price;
                                    // The null end date becomes "1900-01-01" here as well.
                                    dic_update_quote["race_subscription_tax_end_date"] = p_live_quota.race_subscription_tax_end_date == null ? "1900-01-01" : p_live_quota.race_subscription_tax_end_date;
                                    dic_update_quote["race_subscription_tax_max_subscribers"] = p_live_quota.race_subscription_tax_max_subscribers;
                                    await db_ralmetec.UpdateRecordsAsync("public.quote_iscrizione", p_live_quota.id_race_subscription_tax, "id_race_subscription_tax", dic_update_quote);
                                }
                            }
                        }

                        if (gara.categories.Count > 0)
                        {
                            foreach (RaceCategoriesLive categoria_live in gara.categories)
                            {
                                // Within an existing race, a category counts as present when a row
                                // has the same description and the same local race id.
                                Dictionary<string, object> dic_exclusion_categorie = new Dictionary<string, object>();
                                dic_exclusion_categorie["categoria"] = categoria_live.race_category_description;
                                dic_exclusion_categorie["id_gara"] = extracted_gara_local.id;
                                string gender = categoria_live.race_category_gender;
                                string sesso = (gender == "m" || gender == "f") ? gender.ToUpper() : "MF";
                                bool per_eta = !(categoria_live.race_category_min_birth_year > 0 && categoria_live.race_category_max_birth_year > 0);
                                if (!await db_ralmetec.IsFieldPresentWithConnection("public.categorie", dic_exclusion_categorie))
                                {
                                    db_ralmetec.categorie q = new db_ralmetec.categorie();
                                    q.id_gara = extracted_gara_local.id;
                                    q.id_gara_live = categoria_live.id_race;
                                    q.id_categoria_live = categoria_live.id_race_category;
                                    q.anno_min = categoria_live.race_category_min_age;
                                    q.anno_max = categoria_live.race_category_max_age;
                                    q.sesso = sesso;
                                    q.categoria = categoria_live.race_category_description;
                                    q.ente = "";
                                    q.descrizione = "";
                                    q.anno_nascita_min = categoria_live.race_category_min_birth_year;
                                    q.anno_nascita_max = categoria_live.race_category_max_birth_year;
                                    q.per_eta = per_eta;
                                    await db_ralmetec.InsertAsync<db_ralmetec.categorie>("public.categorie", q);
                                }
                                else
                                {
                                    Dictionary<string, object> dic_update_categorie = new Dictionary<string, object>();
                                    dic_update_categorie["id_gara"] = extracted_gara_local.id;
                                    dic_update_categorie["id_gara_live"] = categoria_live.id_race;
                                    dic_update_categorie["id_categoria_live"] = categoria_live.id_race_category;
                                    dic_update_categorie["anno_min"] = categoria_live.race_category_min_age;
                                    dic_update_categorie["anno_max"] = categoria_live.race_category_max_age;
                                    dic_update_categorie["sesso"] = sesso;
                                    dic_update_categorie["categoria"] = categoria_live.race_category_description;
                                    dic_update_categorie["ente"] = "";
                                    dic_update_categorie["descrizione"] = "";
                                    dic_update_categorie["anno_nascita_min"] = categoria_live.race_category_min_birth_year;
                                    dic_update_categorie["anno_nascita_max"] = categoria_live.race_category_max_birth_year;
                                    dic_update_categorie["per_eta"] = per_eta;
                                    // Updates only the category row with this live category id.
                                    await db_ralmetec.UpdateRecordsAsync("public.categorie", categoria_live.id_race_category, "id_categoria_live", dic_update_categorie);
                                }
                            }
                        }

                        // The race is counted and its name is appended on its own line to the
                        // warning text only when the whole block succeeds.
                        counter_update++;
                        gare_presenti_locale = gare_presenti_locale + gara_local.nome_gara + Environment.NewLine;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged with its message and the loop moves on to the next
                    // selected race. Counters for the failed race are not advanced.
                    globals.log.Error("download gara from live: " + ex.Message);
                }
            }

            // The style is set before Show so the message boxes use the Metro look.
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            // Shown even when nothing was inserted, in which case the count is 0.
            MessageBoxAdv.Show(resource.record_importati_msg + " " + counter.ToString(), resource.record_importati_msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (gare_presenti_locale != "")
            {
                // The update count and the list of names are passed as the format arguments of the
                // localized warning text.
                MessageBoxAdv.Show(string.Format(resource.gare_gia_presenti_msg, counter_update.ToString(), gare_presenti_locale), resource.gare_gia_presenti_int, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The window closes only when at least one race was inserted. A download that only
            // updated existing races leaves it open.
            if (counter > 0)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Fetches again using the filters and rebinds the grid. Dates are sent as four-digit year,
        /// two-digit month and two-digit day separated by hyphens, and the search text is sent as
        /// typed.
        /// </summary>
        private async void bSearch_Click(object sender, EventArgs e)
        {
            RestResponse res = await LiveVelmetra.get_races_list(globals.live_token, dtFromFilter.Value.ToString("yyyy-MM-dd"), dtToFilter.Value.ToString("yyyy-MM-dd"), txtSearchBox.Text);
            // On a null or non-200 response nothing changes, the previous rows stay in the grid,
            // and, unlike Load, no message is shown.
            if (res != null && res.StatusCode == HttpStatusCode.OK)
            {
                string content = res.Content;
                RacesResponse list_gare = JsonConvert.DeserializeObject<RacesResponse>(content);
                // Assigns a new list instance to the field, so the grid must be pointed at it
                // again on the next line.
                b_live_races = new BindingList<Race>(list_gare.races_found);
                dgGare.DataSource = b_live_races;
                dgGare.Refresh();
            }
        }

        /// <summary>
        /// Builds a discipline lookup from a resource text, then configures dgGare with a fixed set
        /// of columns bound to Race property names. It is called once from Load, after b_live_races
        /// has been filled.
        /// </summary>
        private async void CreateDatagrid()
        {
            BindingList<db_ralmetec.discipline> list_discipline = new BindingList<db_ralmetec.discipline>();
            try
            {
                string testo_discipline = resource.race_disciplines;
                // Lines are split on CRLF only, and empty lines are skipped below.
                string[] righe = testo_discipline.Split(new[] { "\r\n" }, StringSplitOptions.None);
                // Indexes start at 1 and grow only for non-empty lines. Lines "x;y;z", "" and
                // "u;v;w" get indexes 1 and 2, so a race_discipline_id of 2 shows the second name.
                int i = 1;
                foreach (string riga in righe)
                {
                    if (string.IsNullOrEmpty(riga))
                        continue;

                    // Each line is split on ';'. The first field is not read; the name is taken
                    // from the second or the third field.
                    string[] colonne = riga.Split(new[] { ';' }, StringSplitOptions.None);
                    db_ralmetec.discipline d = new db_ralmetec.discipline();
                    // The second field is used when the saved language is "it-IT", and the third
                    // field for any other language.
                    if (Settings.Default.lingua == "it-IT")
                        d.name = colonne[1];
                    else
                        d.name = colonne[2];
                    d.index = i;
                    list_discipline.Add(d);
                    i++;
                }
            }
            catch
            {
            }

            // If parsing throws, the list keeps the disciplines read so far and the grid is still
            // built.
            GridComboBoxColumn gridComboBoxColumn = new GridComboBoxColumn();
            // The combo column shows the name whose index equals the race's race_discipline_id.
            gridComboBoxColumn.MappingName = "race_discipline_id";
            gridComboBoxColumn.HeaderText = resource.race_list_dg_disciplina;
            gridComboBoxColumn.DisplayMember = "name";
            gridComboBoxColumn.ValueMember = "index";
            gridComboBoxColumn.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            gridComboBoxColumn.DataSource = list_discipline;

            // Bound before the columns are cleared and rebuilt. Load has already filled
            // b_live_races, so the grid shows the fetched rows.
            dgGare.DataSource = b_live_races;
            dgGare.Columns.Clear();
            dgGare.AllowEditing = false;
            dgGare.AllowFiltering = true;
            // With auto-generation off, only the columns added below appear, in the order they are
            // added.
            dgGare.AutoGenerateColumns = false;
            dgGare.AllowResizingColumns = true;
            dgGare.AutoSizeController.AutoSizeCalculationMode = AutoSizeCalculationMode.SmartFit;
            dgGare.ShowRowHeader = false;
            // Extended selection together with the checkbox selector column lets several races be
            // selected, and bSeleziona_Click reads them through SelectedItems.
            dgGare.SelectionMode = GridSelectionMode.Extended;
            dgGare.EditMode = EditMode.DoubleClick;
            dgGare.Style.CurrentCellStyle.BorderThickness = GridBorderWeight.Medium;
            dgGare.Style.ButtonStyle.BackColor = globals.ralmetec_highlight_orange_color;
            dgGare.Style.ButtonStyle.TextColor = Color.White;
            dgGare.Style.ButtonStyle.HoverTextColor = Color.White;
            dgGare.Style.ButtonStyle.HoverBackColor = Color.FromArgb(210, 95, 5);
            dgGare.Style.ButtonStyle.PressedBackColor = Color.FromArgb(250, 130, 25);

            // The header checkbox selects or clears every row at once.
            GridCheckBoxSelectorColumn selectorColumn = new GridCheckBoxSelectorColumn();
            selectorColumn.MappingName = "SelectorColumn";
            selectorColumn.HeaderText = string.Empty;
            selectorColumn.AllowCheckBoxOnHeader = true;
            selectorColumn.Width = 34;
            selectorColumn.CheckBoxSize = new Size(14, 14);
            dgGare.Columns.Add(selectorColumn);

            GridNumericColumn idColumn = new GridNumericColumn();
            idColumn.MappingName = "id_race";
            idColumn.HeaderText = "ID";
            idColumn.Width = 50;
            idColumn.FormatMode = FormatMode.Numeric;
            // The id is formatted with the shared integer number format taken from globals.
            idColumn.NumberFormatInfo = globals.numberInt;
            dgGare.Columns.Add(idColumn);

            GridTextColumn titleColumn = new GridTextColumn();
            titleColumn.MappingName = "race_title";
            titleColumn.HeaderText = resource.race_list_dg_nome;
            titleColumn.Width = 150;
            dgGare.Columns.Add(titleColumn);

            GridDateTimeColumn dateColumn = new GridDateTimeColumn();
            dateColumn.MappingName = "race_date";
            dateColumn.Pattern = DateTimePattern.Custom;
            dateColumn.Format = "dd/MM/yyyy";
            dateColumn.HeaderText = resource.race_list_dg_data_gara;
            dgGare.Columns.Add(dateColumn);

            GridTextColumn addressColumn = new GridTextColumn();
            addressColumn.MappingName = "race_gmaps_address";
            addressColumn.HeaderText = resource.race_list_dg_luogo;
            dgGare.Columns.Add(addressColumn);

            // Added here so the discipline column sits between the address column and the
            // organizer column.
            dgGare.Columns.Add(gridComboBoxColumn);

            GridTextColumn organizerColumn = new GridTextColumn();
            organizerColumn.MappingName = "race_organizer_name";
            organizerColumn.HeaderText = resource.race_new_organizzazione;
            dgGare.Columns.Add(organizerColumn);

            GridHyperlinkColumn editLinkColumn = new GridHyperlinkColumn();
            editLinkColumn.MappingName = "race_manager_edit_link";
            editLinkColumn.HeaderText = resource.live_link_edit;
            editLinkColumn.Width = 80;
            dgGare.Columns.Add(editLinkColumn);

            GridHyperlinkColumn publicLinkColumn = new GridHyperlinkColumn();
            publicLinkColumn.MappingName = "race_public_link";
            publicLinkColumn.HeaderText = resource.live_link_public;
            publicLinkColumn.Width = 80;
            dgGare.Columns.Add(publicLinkColumn);

            // Rows are initially sorted by race date, newest first.
            dgGare.SortColumnDescriptions.Add(new SortColumnDescription() { SortDirection = ListSortDirection.Descending, ColumnName = "race_date" });
            dgGare.Style.SelectionStyle.BackColor = globals.ralmetec_blue_selection_row;
            dgGare.Style.CurrentCellStyle.BackColor = globals.ralmetec_blue_selection_row;
            dgGare.Style.CurrentCellStyle.BorderColor = globals.ralmetec_black_color;
        }

        /// <summary>
        /// Loads local races first, because the download's update branch depends on GARE_LOCAL.
        /// Then it fetches the live list with empty filters and builds the grid whether or not the
        /// fetch succeeded.
        /// </summary>
        private async void live_race_list_Load(object sender, EventArgs e)
        {
            GARE_LOCAL = await db_ralmetec.SelectDatasetGare(null);
            // Empty date and text filters are passed for the first listing.
            RestResponse res = await LiveVelmetra.get_races_list(globals.live_token, "", "", "");
            // Only a 200 response is deserialized. Any other status is treated as no connection.
            if (res != null && res.StatusCode == HttpStatusCode.OK)
            {
                string content = res.Content;
                RacesResponse list_gare = JsonConvert.DeserializeObject<RacesResponse>(content);
                // Only the field is replaced here. CreateDatagrid below binds the grid to it.
                b_live_races = new BindingList<Race>(list_gare.races_found);
            }
            else
            {
                // Without a successful response the list stays empty. The grid is still built below, so the
                // window opens with no rows.
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(resource.msg_nessuna_connessione_internet, resource.int_nessuna_connessione_internet, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Must run after b_live_races is assigned, or the grid would be bound to the previous
            // empty list.
            CreateDatagrid();
        }

        /// <summary>
        /// Disposes the designer container when the form is disposed explicitly, then lets the base
        /// form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and lays them out: a filter panel docked on the left, the grid
        /// anchored on all sides so it resizes with the window, and the download button anchored to
        /// the bottom-right. It wires both click handlers and the Load event. The fixed picker
        /// values set here are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dgGare = new SfDataGrid();
            this.bSeleziona = new IconButton();
            this.dtFromFilter = new DateTimePickerAdv();
            this.dtToFilter = new DateTimePickerAdv();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.label4 = new Label();
            this.label3 = new Label();
            this.iconPictureBox1 = new IconPictureBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.bSearch = new IconButton();
            this.txtSearchBox = new TextBoxExt();
            this.panel3 = new Panel();
            this.label5 = new Label();
            ((ISupportInitialize)(this.dgGare)).BeginInit();
            ((ISupportInitialize)(this.dtFromFilter)).BeginInit();
            ((ISupportInitialize)(this.dtFromFilter.Calendar)).BeginInit();
            ((ISupportInitialize)(this.dtToFilter)).BeginInit();
            ((ISupportInitialize)(this.dtToFilter.Calendar)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.iconPictureBox1)).BeginInit();
            ((ISupportInitialize)(this.txtSearchBox)).BeginInit();
            this.SuspendLayout();
            // 
            // dgGare
            // 
            this.dgGare.AccessibleName = "Table";
            this.dgGare.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgGare.Location = new Point(183, 55);
            this.dgGare.Name = "dgGare";
            this.dgGare.Size = new Size(374, 275);
            this.dgGare.Style.BorderColor = Color.FromArgb(100, 100, 100);
            this.dgGare.Style.CheckBoxStyle.CheckedBackColor = Color.FromArgb(0, 120, 215);
            this.dgGare.Style.CheckBoxStyle.CheckedBorderColor = Color.FromArgb(0, 120, 215);
            this.dgGare.Style.CheckBoxStyle.IndeterminateBorderColor = Color.FromArgb(0, 120, 215);
            this.dgGare.Style.HeaderStyle.BackColor = Color.FromArgb(68, 104, 125);
            this.dgGare.Style.HeaderStyle.FilterIconColor = Color.White;
            this.dgGare.Style.HeaderStyle.HoverBackColor = Color.FromArgb(80, 120, 140);
            this.dgGare.Style.HeaderStyle.HoverFilterIconColor = Color.White;
            this.dgGare.Style.HeaderStyle.HoverSortIconColor = Color.White;
            this.dgGare.Style.HeaderStyle.HoverTextColor = Color.White;
            this.dgGare.Style.HeaderStyle.PressedBackColor = Color.FromArgb(90, 130, 150);
            this.dgGare.Style.HeaderStyle.PressedFilterIconColor = Color.White;
            this.dgGare.Style.HeaderStyle.PressedSortIconColor = Color.White;
            this.dgGare.Style.HeaderStyle.PressedTextColor = Color.White;
            this.dgGare.Style.HeaderStyle.SortIconColor = Color.White;
            this.dgGare.Style.HeaderStyle.TextColor = Color.White;
            this.dgGare.Style.HyperlinkStyle.DefaultLinkColor = Color.FromArgb(0, 120, 215);
            this.dgGare.TabIndex = 14;
            this.dgGare.Text = "sfDataGrid1";
            // 
            // bSeleziona
            // 
            this.bSeleziona.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bSeleziona.BackColor = Color.FromArgb(234, 113, 37);
            this.bSeleziona.FlatAppearance.BorderSize = 0;
            this.bSeleziona.FlatStyle = FlatStyle.Flat;
            this.bSeleziona.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.bSeleziona.ForeColor = Color.White;
            this.bSeleziona.IconChar = IconChar.Download;
            this.bSeleziona.IconColor = Color.White;
            this.bSeleziona.IconFont = IconFont.Regular;
            this.bSeleziona.IconSize = 25;
            this.bSeleziona.ImageAlign = ContentAlignment.MiddleRight;
            this.bSeleziona.ImeMode = ImeMode.NoControl;
            this.bSeleziona.Location = new Point(413, 342);
            this.bSeleziona.Name = "bSeleziona";
            this.bSeleziona.Size = new Size(144, 30);
            this.bSeleziona.TabIndex = 28;
            this.bSeleziona.Text = resource.download;
            this.bSeleziona.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.bSeleziona.UseVisualStyleBackColor = false;
            this.bSeleziona.Click += new EventHandler(this.bSeleziona_Click);
            // 
            // dtFromFilter
            // 
            this.dtFromFilter.Border3DStyle = Border3DStyle.Flat;
            this.dtFromFilter.BorderColor = Color.FromArgb(209, 211, 212);
            this.dtFromFilter.BorderSingle = ButtonBorderStyle.None;
            this.dtFromFilter.BorderStyle = BorderStyle.FixedSingle;
            this.dtFromFilter.Calendar.AllowMultipleSelection = false;
            this.dtFromFilter.Calendar.BorderColor = Color.FromArgb(209, 211, 212);
            this.dtFromFilter.Calendar.BorderStyle = BorderStyle.FixedSingle;
            this.dtFromFilter.Calendar.BottomHeight = 27;
            this.dtFromFilter.Calendar.Culture = new System.Globalization.CultureInfo("it-IT");
            this.dtFromFilter.Calendar.DayNamesFont = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.dtFromFilter.Calendar.DayNamesHeight = 20;
            this.dtFromFilter.Calendar.DaysFont = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.dtFromFilter.Calendar.Dock = DockStyle.Fill;
            this.dtFromFilter.Calendar.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.dtFromFilter.Calendar.GridLines = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.dtFromFilter.Calendar.HeaderEndColor = Color.White;
            this.dtFromFilter.Calendar.HeaderFont = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.dtFromFilter.Calendar.HeaderStartColor = Color.White;
            this.dtFromFilter.Calendar.HighlightColor = Color.Black;
            this.dtFromFilter.Calendar.Iso8601CalenderFormat = false;
            this.dtFromFilter.Calendar.Location = new Point(0, 0);
            this.dtFromFilter.Calendar.Margin = new Padding(4, 5, 4, 5);
            this.dtFromFilter.Calendar.MetroColor = Color.FromArgb(22, 165, 220);
            this.dtFromFilter.Calendar.Name = "monthCalendar";
            // 
            // 
            // 
            this.dtFromFilter.Calendar.NoneButton.Appearance = ButtonAppearance.Metro;
            this.dtFromFilter.Calendar.NoneButton.AutoSize = true;
            this.dtFromFilter.Calendar.NoneButton.BackColor = Color.FromArgb(22, 165, 220);
            this.dtFromFilter.Calendar.NoneButton.Enabled = false;
            this.dtFromFilter.Calendar.NoneButton.ForeColor = Color.White;
            this.dtFromFilter.Calendar.NoneButton.Location = new Point(68, 0);
            this.dtFromFilter.Calendar.NoneButton.Margin = new Padding(4, 5, 4, 5);
            this.dtFromFilter.Calendar.NoneButton.Size = new Size(74, 27);
            this.dtFromFilter.Calendar.NoneButton.Text = "None";
            this.dtFromFilter.Calendar.NoneButton.ThemeName = "Metro";
            this.dtFromFilter.Calendar.NoneButton.UseVisualStyle = true;
            this.dtFromFilter.Calendar.ScrollButtonSize = new Size(28, 28);
            this.dtFromFilter.Calendar.Size = new Size(142, 174);
            this.dtFromFilter.Calendar.SizeToFit = true;
            this.dtFromFilter.Calendar.Style = VisualStyle.Metro;
            this.dtFromFilter.Calendar.TabIndex = 0;
            // 
            // 
            // 
            this.dtFromFilter.Calendar.TodayButton.Appearance = ButtonAppearance.Metro;
            this.dtFromFilter.Calendar.TodayButton.AutoSize = true;
            this.dtFromFilter.Calendar.TodayButton.BackColor = Color.FromArgb(22, 165, 220);
            this.dtFromFilter.Calendar.TodayButton.ForeColor = Color.White;
            this.dtFromFilter.Calendar.TodayButton.Location = new Point(0, 0);
            this.dtFromFilter.Calendar.TodayButton.Margin = new Padding(0);
            this.dtFromFilter.Calendar.TodayButton.Size = new Size(68, 27);
            this.dtFromFilter.Calendar.TodayButton.Text = "Today";
            this.dtFromFilter.Calendar.TodayButton.ThemeName = "Metro";
            this.dtFromFilter.Calendar.TodayButton.UseVisualStyle = true;
            this.dtFromFilter.Calendar.WeekFont = new Font("Roboto", 8F, FontStyle.Regular, GraphicsUnit.Point);
            this.dtFromFilter.CalendarSize = new Size(189, 176);
            this.dtFromFilter.CustomFormat = "dd/MM/yyyy";
            this.dtFromFilter.DropDownImage = null;
            this.dtFromFilter.DropDownNormalColor = Color.FromArgb(22, 165, 220);
            this.dtFromFilter.DropDownPressedColor = Color.FromArgb(22, 165, 220);
            this.dtFromFilter.DropDownSelectedColor = Color.FromArgb(71, 191, 237);
            this.dtFromFilter.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.dtFromFilter.Format = DateTimePickerFormat.Custom;
            this.dtFromFilter.Location = new Point(13, 132);
            this.dtFromFilter.MetroColor = Color.FromArgb(22, 165, 220);
            this.dtFromFilter.MinValue = new DateTime(0L);
            this.dtFromFilter.Name = "dtFromFilter";
            this.dtFromFilter.ShowCheckBox = false;
            this.dtFromFilter.Size = new Size(144, 23);
            this.dtFromFilter.Style = VisualStyle.Metro;
            this.dtFromFilter.TabIndex = 46;
            this.dtFromFilter.Value = new DateTime(2023, 8, 30, 11, 58, 5, 408);
            // 
            // dtToFilter
            // 
            this.dtToFilter.Border3DStyle = Border3DStyle.Flat;
            this.dtToFilter.BorderColor = Color.FromArgb(209, 211, 212);
            this.dtToFilter.BorderSingle = ButtonBorderStyle.None;
            this.dtToFilter.BorderStyle = BorderStyle.FixedSingle;
            this.dtToFilter.Calendar.AllowMultipleSelection = false;
            this.dtToFilter.Calendar.BorderColor = Color.FromArgb(209, 211, 212);
            this.dtToFilter.Calendar.BorderStyle = BorderStyle.FixedSingle;
            this.dtToFilter.Calendar.BottomHeight = 27;
            this.dtToFilter.Calendar.Culture = new System.Globalization.CultureInfo("it-IT");
            this.dtToFilter.Calendar.DayNamesFont = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.dtToFilter.Calendar.DayNamesHeight = 20;
            this.dtToFilter.Calendar.DaysFont = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.dtToFilter.Calendar.Dock = DockStyle.Fill;
            this.dtToFilter.Calendar.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.dtToFilter.Calendar.GridLines = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.dtToFilter.Calendar.HeaderEndColor = Color.White;
            this.dtToFilter.Calendar.HeaderFont = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.dtToFilter.Calendar.HeaderStartColor = Color.White;
            this.dtToFilter.Calendar.HighlightColor = Color.Black;
            this.dtToFilter.Calendar.Iso8601CalenderFormat = false;
            this.dtToFilter.Calendar.Location = new Point(0, 0);
            this.dtToFilter.Calendar.Margin = new Padding(4, 5, 4, 5);
            this.dtToFilter.Calendar.MetroColor = Color.FromArgb(22, 165, 220);
            this.dtToFilter.Calendar.Name = "monthCalendar";
            // 
            // 
            // 
            this.dtToFilter.Calendar.NoneButton.Appearance = ButtonAppearance.Metro;
            this.dtToFilter.Calendar.NoneButton.AutoSize = true;
            this.dtToFilter.Calendar.NoneButton.BackColor = Color.FromArgb(22, 165, 220);
            this.dtToFilter.Calendar.NoneButton.Enabled = false;
            this.dtToFilter.Calendar.NoneButton.ForeColor = Color.White;
            this.dtToFilter.Calendar.NoneButton.Location = new Point(68, 0);
            this.dtToFilter.Calendar.NoneButton.Margin = new Padding(4, 5, 4, 5);
            this.dtToFilter.Calendar.NoneButton.Size = new Size(74, 27);
            this.dtToFilter.Calendar.NoneButton.Text = "None";
            this.dtToFilter.Calendar.NoneButton.ThemeName = "Metro";
            this.dtToFilter.Calendar.NoneButton.UseVisualStyle = true;
            this.dtToFilter.Calendar.ScrollButtonSize = new Size(28, 28);
            this.dtToFilter.Calendar.Size = new Size(142, 174);
            this.dtToFilter.Calendar.SizeToFit = true;
            this.dtToFilter.Calendar.Style = VisualStyle.Metro;
            this.dtToFilter.Calendar.TabIndex = 0;
            // 
            // 
            // 
            this.dtToFilter.Calendar.TodayButton.Appearance = ButtonAppearance.Metro;
            this.dtToFilter.Calendar.TodayButton.AutoSize = true;
            this.dtToFilter.Calendar.TodayButton.BackColor = Color.FromArgb(22, 165, 220);
            this.dtToFilter.Calendar.TodayButton.ForeColor = Color.White;
            this.dtToFilter.Calendar.TodayButton.Location = new Point(0, 0);
            this.dtToFilter.Calendar.TodayButton.Margin = new Padding(0);
            this.dtToFilter.Calendar.TodayButton.Size = new Size(68, 27);
            this.dtToFilter.Calendar.TodayButton.Text = "Today";
            this.dtToFilter.Calendar.TodayButton.ThemeName = "Metro";
            this.dtToFilter.Calendar.TodayButton.UseVisualStyle = true;
            this.dtToFilter.Calendar.WeekFont = new Font("Roboto", 8F, FontStyle.Regular, GraphicsUnit.Point);
            this.dtToFilter.CalendarSize = new Size(189, 176);
            this.dtToFilter.CustomFormat = "dd/MM/yyyy";
            this.dtToFilter.DropDownImage = null;
            this.dtToFilter.DropDownNormalColor = Color.FromArgb(22, 165, 220);
            this.dtToFilter.DropDownPressedColor = Color.FromArgb(22, 165, 220);
            this.dtToFilter.DropDownSelectedColor = Color.FromArgb(71, 191, 237);
            this.dtToFilter.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.dtToFilter.Format = DateTimePickerFormat.Custom;
            this.dtToFilter.Location = new Point(13, 192);
            this.dtToFilter.MetroColor = Color.FromArgb(22, 165, 220);
            this.dtToFilter.MinValue = new DateTime(0L);
            this.dtToFilter.Name = "dtToFilter";
            this.dtToFilter.ShowCheckBox = false;
            this.dtToFilter.Size = new Size(144, 23);
            this.dtToFilter.Style = VisualStyle.Metro;
            this.dtToFilter.TabIndex = 47;
            this.dtToFilter.Value = new DateTime(2023, 8, 30, 11, 58, 5, 408);
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.iconPictureBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.bSearch);
            this.panel1.Controls.Add(this.dtToFilter);
            this.panel1.Controls.Add(this.txtSearchBox);
            this.panel1.Controls.Add(this.dtFromFilter);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(174, 379);
            this.panel1.TabIndex = 48;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(64, 64, 64);
            this.panel2.Location = new Point(16, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(93, 2);
            this.panel2.TabIndex = 56;
            // 
            // label4
            // 
            this.label4.Font = new Font("Roboto", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.label4.Location = new Point(13, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(144, 18);
            this.label4.TabIndex = 55;
            this.label4.Text = "Filtri";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new Point(34, 56);
            this.label3.Name = "label3";
            this.label3.Size = new Size(121, 14);
            this.label3.TabIndex = 54;
            this.label3.Text = "Nome gara:";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // iconPictureBox1
            // 
            this.iconPictureBox1.BackColor = SystemColors.Control;
            this.iconPictureBox1.ForeColor = Color.FromArgb(64, 64, 64);
            this.iconPictureBox1.IconChar = IconChar.MagnifyingGlass;
            this.iconPictureBox1.IconColor = Color.FromArgb(64, 64, 64);
            this.iconPictureBox1.IconFont = IconFont.Regular;
            this.iconPictureBox1.IconSize = 20;
            this.iconPictureBox1.Location = new Point(13, 52);
            this.iconPictureBox1.Name = "iconPictureBox1";
            this.iconPictureBox1.Size = new Size(20, 20);
            this.iconPictureBox1.TabIndex = 53;
            this.iconPictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 175);
            this.label2.Name = "label2";
            this.label2.Size = new Size(46, 14);
            this.label2.TabIndex = 52;
            this.label2.Text = "A data:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 115);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 14);
            this.label1.TabIndex = 51;
            this.label1.Text = "Da data:";
            // 
            // bSearch
            // 
            this.bSearch.BackColor = Color.FromArgb(68, 104, 125);
            this.bSearch.FlatAppearance.BorderSize = 0;
            this.bSearch.FlatStyle = FlatStyle.Flat;
            this.bSearch.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.bSearch.ForeColor = Color.White;
            this.bSearch.IconChar = IconChar.MagnifyingGlass;
            this.bSearch.IconColor = Color.White;
            this.bSearch.IconFont = IconFont.Regular;
            this.bSearch.IconSize = 20;
            this.bSearch.ImageAlign = ContentAlignment.MiddleRight;
            this.bSearch.ImeMode = ImeMode.NoControl;
            this.bSearch.Location = new Point(13, 252);
            this.bSearch.Name = "bSearch";
            this.bSearch.Size = new Size(144, 30);
            this.bSearch.TabIndex = 48;
            this.bSearch.Text = resource.b_search;
            this.bSearch.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.bSearch.UseVisualStyleBackColor = false;
            this.bSearch.Click += new EventHandler(this.bSearch_Click);
            // 
            // txtSearchBox
            // 
            this.txtSearchBox.BeforeTouchSize = new Size(144, 23);
            this.txtSearchBox.BorderColor = Color.FromArgb(209, 211, 212);
            this.txtSearchBox.BorderStyle = BorderStyle.FixedSingle;
            this.txtSearchBox.FocusBorderColor = Color.FromArgb(234, 113, 37);
            this.txtSearchBox.Font = new Font("Roboto", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.txtSearchBox.Location = new Point(13, 73);
            this.txtSearchBox.Name = "txtSearchBox";
            this.txtSearchBox.Size = new Size(144, 23);
            this.txtSearchBox.Style = TextBoxExt.theme.Metro;
            this.txtSearchBox.TabIndex = 49;
            this.txtSearchBox.ThemeName = "Metro";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(64, 64, 64);
            this.panel3.Location = new Point(186, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(93, 2);
            this.panel3.TabIndex = 58;
            // 
            // label5
            // 
            this.label5.Font = new Font("Roboto", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.label5.Location = new Point(183, 13);
            this.label5.Name = "label5";
            this.label5.Size = new Size(144, 18);
            this.label5.TabIndex = 57;
            this.label5.Text = "Gare";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // live_race_list
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(563, 385);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bSeleziona);
            this.Controls.Add(this.dgGare);
            this.Font = new Font("Roboto", 9F, FontStyle.Regular, GraphicsUnit.Point);
            this.Name = "live_race_list";
            this.Padding = new Padding(3);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gare live.racetiming.example";
            this.Load += new EventHandler(this.live_race_list_Load);
            ((ISupportInitialize)(this.dgGare)).EndInit();
            ((ISupportInitialize)(this.dtFromFilter.Calendar)).EndInit();
            ((ISupportInitialize)(this.dtFromFilter)).EndInit();
            ((ISupportInitialize)(this.dtToFilter.Calendar)).EndInit();
            ((ISupportInitialize)(this.dtToFilter)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.iconPictureBox1)).EndInit();
            ((ISupportInitialize)(this.txtSearchBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
