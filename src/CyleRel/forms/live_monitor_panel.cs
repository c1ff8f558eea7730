/*
 * Links a local race to a cloud live-monitor event and pushes the race's data to it. The
 * constructor takes the race and the caller's binding lists of routes, registrations and timing
 * readings. Load then reads the race's live_monitor_eventi row to fill the link box and the
 * toggle. Save writes the link to that table, and the toggle writes only the enabled flag. The
 * sync and delete buttons turn the link into a cloud race id with globals.ExtractCloudIdFromUrl
 * and call RalmeTecCloudRestApi with globals.cloud_token.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using Npgsql;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using System.Diagnostics;

namespace CyleRel.forms
{
    public class live_monitor_panel : Form
    {
        /// <summary>
        /// The race and the three lists are the caller's own objects, held by reference, so sync
        /// sends whatever they contain at click time.
        /// </summary>
        gare GARA;
        BindingList<percorsi> BinPercorsi;
        BindingList<iscrizioni> BinIscrizioni;
        BindingList<rilevazioni> BinRilevazioni;

        /// <summary>
        /// Set only in Load; null means the race had no row when the form opened, which sends Save
        /// down the insert path.
        /// </summary>
        live_monitor_eventi? live_events;

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtLiveMonitorLink;
        private System.Windows.Forms.Label lblLinkLiveMonitor;
        private FontAwesome.Sharp.IconButton bSalva;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private FontAwesome.Sharp.IconButton bCancellaRisultati;
        private FontAwesome.Sharp.IconButton bAggiornaTutti;
        private FontAwesome.Sharp.IconButton bSincronizzaPercorsi;
        private Syncfusion.Windows.Forms.Tools.ToggleButton toggleAbilita;
        private System.Windows.Forms.Label lblEnable;
        private FontAwesome.Sharp.IconButton bCreaNuovo;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Replaces the designer's texts with localized resource strings, so it must run after
        /// InitializeComponent has created the controls.
        /// </summary>
        void Traduci()
        {
            this.lblLinkLiveMonitor.Text = Properties.resource.link_live_monitor;
            this.bSalva.Text = Properties.resource.save;
            this.label1.Text = Properties.resource.comandi;
            this.lblEnable.Text = Properties.resource.abilita;
            this.bSincronizzaPercorsi.Text = Properties.resource.live_sincronizza_percorsi;
            this.bCancellaRisultati.Text = Properties.resource.cancella_risultati;
            this.bCreaNuovo.Text = Properties.resource.crea_nuovo_online;
        }

        /// <summary>
        /// The registrations arrive as a SortableBindingList and are stored through the BindingList
        /// field type, so only BindingList members are used afterwards.
        /// </summary>
        public live_monitor_panel(gare gara, BindingList<percorsi> bPercorsi, SortableBindingList<iscrizioni> bIscrizioni, BindingList<rilevazioni> bRilevazioni)
        {
            InitializeComponent();
            Traduci();
            GARA = gara;
            BinIscrizioni = bIscrizioni;
            BinPercorsi = bPercorsi;
            BinRilevazioni = bRilevazioni;
        }

        private async void live_monitor_panel_Load(object sender, EventArgs e)
        {
            // Looks up the row whose id_gara equals the local race id. If none is found the
            // controls keep their designer values: an empty link and an Active toggle.
            live_events = await db_ralmetec.SelectFirstRecordAsync<live_monitor_eventi>("public.live_monitor_eventi", "id_gara",GARA.id, false);
            if (live_events != null)
            {
                this.txtLiveMonitorLink.Text = live_events.link;
                // Any stored value other than true shows the toggle as Inactive.
                if (live_events.abilitato == true)
                {
                    this.toggleAbilita.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                }
                else
                {
                    this.toggleAbilita.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                }
            }
        }

        private async void bSalva_Click(object sender, EventArgs e)
        {
            // An empty link saves nothing and only marks the box red.
            if(this.txtLiveMonitorLink.Text != "")
            {
                // An existing row is updated by matching id_gara on the local race id; otherwise a
                // new row is inserted. Both paths store abilitato as false, whatever the toggle
                // currently shows.
                if(live_events != null)
                {
                    Dictionary<string, object> ev_dic = new Dictionary<string, object>();
                    ev_dic["id_gara"] = GARA.id;
                    ev_dic["link"] = this.txtLiveMonitorLink.Text;
                    ev_dic["abilitato"] = false;
                    await db_ralmetec.UpdateRecordsAsync("public.live_monitor_eventi", GARA.id, "id_gara", ev_dic);
                }
                else
                {
                    live_monitor_eventi ev = new live_monitor_eventi();
                    ev.id_gara = GARA.id;
                    ev.link = this.txtLiveMonitorLink.Text;
                    ev.abilitato = false;
                    await db_ralmetec.InsertAsync("public.live_monitor_eventi", ev);
                }
                // Clears the red error border left by an earlier empty or invalid link.
                this.txtLiveMonitorLink.BorderColor = Color.FromArgb(209, 211, 21);
            }
            else
            {
                this.txtLiveMonitorLink.BorderColor = Color.Red;
            }
        }

        /// <summary>
        /// Sends three kinds of request in order: one with all routes, one with the distinct
        /// categories, then one results request per registrant who has at least one reading. The
        /// success or error message depends only on the routes and categories responses.
        /// </summary>
        private async void bSincronizzaPercorsi_Click(object sender, EventArgs e)
        {
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;
            if (this.txtLiveMonitorLink.Text != "")
            {
                try
                {
                    int id_gara = globals.ExtractCloudIdFromUrl(this.txtLiveMonitorLink.Text);
                    // An id of 0 means the link gave no usable cloud id, so nothing is sent and
                    // the box turns red.
                    if (id_gara != 0)
                    {
                        LiveMonitorRouteSerializer route = new LiveMonitorRouteSerializer();
                        route.id_gara = id_gara;
                        List<PercorsiSerializer> lst_percorsi = new List<PercorsiSerializer>();

                        foreach (percorsi p in BinPercorsi)
                        {
                            PercorsiSerializer percorso = new PercorsiSerializer();
                            percorso.percorso = p.nome;
                            percorso.distanza = p.lunghezza;
                            percorso.numero_giri = p.num_giri;
                            // Counts registrations by route id. For example, three registrations
                            // with id_percorso 5 give numero_iscritti 3 for route 5, and a route
                            // with no registrations gets 0.
                            percorso.numero_iscritti = BinIscrizioni.Count(iscrizione => iscrizione.id_percorso == p.id);
                            lst_percorsi.Add(percorso);
                        }
                        route.percorsi = lst_percorsi;

                        RestResponse res_routes = await RalmeTecCloudRestApi.live_routes(globals.cloud_token, route);

                        LiveMonitorCategoriesSerializer categories = new LiveMonitorCategoriesSerializer();
                        categories.id_gara = id_gara;
                        // Distinct uses the default equality of categoria, so each distinct value
                        // is sent once with id_local 0.
                        var categorieUniche = BinIscrizioni.Select(iscrizione => iscrizione.categoria).Distinct();

                        var lst_cat = new List<CategoriaSerializer>();

                        foreach (var cat in categorieUniche)
                        {
                            CategoriaSerializer c = new CategoriaSerializer();
                            c.categoria = cat;
                            c.id_local = 0;
                            lst_cat.Add(c);
                        }
                        categories.categorie = lst_cat;
                        RestResponse res1 = await RalmeTecCloudRestApi.live_categories(globals.cloud_token, categories);

                        foreach (iscrizioni isc in BinIscrizioni)
                        {
                            // Picks the reading with the latest orario_rilevazione for this
                            // athlete. For readings at 10:02 and 10:15 the 10:15 one is used. An
                            // athlete with no readings is skipped and sends nothing.
                            var rilevazioneRecente = BinRilevazioni
                                .Where(r => r.id_atleta == isc.id)
                                .OrderByDescending(r => r.orario_rilevazione)
                                .FirstOrDefault();

                            if (rilevazioneRecente != null)
                            {
                                // If the registration's route id matches no loaded route, the
                                // route name is sent as an empty string.
                                var per = BinPercorsi.FirstOrDefault(p => p.id == isc.id_percorso);
                                String descrizione_percorso = "";
                                if (per != null)
                                {
                                    descrizione_percorso = per.nome;
                                }

                                LiveMonitorResultsSerializer iser = new LiveMonitorResultsSerializer();
                                iser.id_gara = id_gara;
                                iser.percorso = descrizione_percorso;
                                // All three positions are sent as 0; only time, laps and last
                                // reading time come from local data.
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

                                RestResponse res3 = await RalmeTecCloudRestApi.live_results(globals.cloud_token, iser);
                            }
                        }


                        // Both the categories and the routes call must return 201 Created for the
                        // success message.
                        if (res1.StatusCode != HttpStatusCode.Created || res_routes.StatusCode != HttpStatusCode.Created)
                        {
                            String error_msg = "";
                            // An empty body from the categories call is reported as a connection
                            // problem, and the routes body is then appended when present.
                            if (res1.Content != "")
                            {
                                error_msg = res1.Content + Environment.NewLine;
                            }
                            else
                            {
                                error_msg = Properties.resource.check_internet_connection;
                            }
                            if (res_routes.Content != "") error_msg += res_routes?.Content + Environment.NewLine;
                            MessageBoxAdv.Show(error_msg, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBoxAdv.Show(Properties.resource.msg_operazione_successo, Properties.resource.successo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        this.txtLiveMonitorLink.BorderColor = Color.FromArgb(209, 211, 21);
                    }
                    else
                    {
                        this.txtLiveMonitorLink.BorderColor = Color.Red;
                    }
                }
                catch (Exception exc)
                {
                    Console.WriteLine();
                }
            }
            else
            {
                this.txtLiveMonitorLink.BorderColor = Color.Red;
            }
        }

        /// <summary>
        /// Asks for Yes/No confirmation before deleting. An empty link or a link yielding id 0 does
        /// nothing and shows no message.
        /// </summary>
        private async void bCancellaRisultati_Click(object sender, EventArgs e)
        {
            if (this.txtLiveMonitorLink.Text != "")
            {
                String msg = Properties.resource.tes_anagrafica_msg_delete_selected;
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;
                if (MessageBoxAdv.Show(msg, Properties.resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    LiveMonitorResultsDeleteSerializer serializer = new LiveMonitorResultsDeleteSerializer();
                    serializer.id_gara = globals.ExtractCloudIdFromUrl(this.txtLiveMonitorLink.Text);
                    if(serializer.id_gara != 0)
                    {
                        RestResponse res = await RalmeTecCloudRestApi.live_delete_results(globals.cloud_token, serializer);
                        // Only 200 OK counts as success. Otherwise the server body is shown, or
                        // the connection-check text when the body is empty.
                        if(res.StatusCode != HttpStatusCode.OK)
                        {
                            String response_error = Properties.resource.check_internet_connection;
                            if(res.Content != "")response_error = res.Content;
                            MessageBoxAdv.Show(response_error, Properties.resource.tes_anagrafica_int_delete, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBoxAdv.Show(Properties.resource.msg_operazione_successo, Properties.resource.successo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        private void bAggiornaTutti_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The link decides whether the change is stored: a usable cloud id is required. The row
        /// updated is still the one keyed by the local race id, and only its abilitato column is
        /// written.
        /// </summary>
        private async void toggleAbilita_ToggleStateChanged(object sender, Syncfusion.Windows.Forms.Tools.ToggleStateChangedEventArgs e)
        {
            int id_gara = globals.ExtractCloudIdFromUrl(this.txtLiveMonitorLink.Text);
            if (id_gara != 0)
            {
                Dictionary<string, object> dic_update = new Dictionary<string, object>();
                // Inactive stores false; any other state stores true.
                if (this.toggleAbilita.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive)
                {
                    dic_update["abilitato"] = false;
                }
                else
                {
                    dic_update["abilitato"] = true;
                }
                await db_ralmetec.UpdateRecordsAsync("public.live_monitor_eventi", GARA.id, "id_gara", dic_update);
                this.txtLiveMonitorLink.BorderColor = Color.FromArgb(209, 211, 21);
            }
            else
            {
                // With no usable cloud id the toggle is forced back to Inactive and the link box
                // turns red.
                this.toggleAbilita.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                this.txtLiveMonitorLink.BorderColor = Color.Red;
            }
        }

        /// <summary>
        /// Opens the cloud page in the default browser. UseShellExecute must be true for a URL to
        /// be opened as FileName. Any failure to start the browser is swallowed.
        /// </summary>
        private void bCreaNuovo_Click(object sender, EventArgs e)
        {
            try
            {
                string url = "https://cloud.example/cloud_app/set_live_monitor/";
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true
                };
                Process.Start(psi);
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Standard designer disposal: releases the components container when disposing, then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout and event wiring. The toggle's ToggleState is set to Active
        /// before ToggleStateChanged is attached, so the designer value does not run the
        /// save-to-database handler.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Tools.SliderCollection sliderCollection1 = new Syncfusion.Windows.Forms.Tools.SliderCollection();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(live_monitor_panel));
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLiveMonitorLink = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.lblLinkLiveMonitor = new System.Windows.Forms.Label();
            this.bSalva = new FontAwesome.Sharp.IconButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.bCancellaRisultati = new FontAwesome.Sharp.IconButton();
            this.bAggiornaTutti = new FontAwesome.Sharp.IconButton();
            this.bSincronizzaPercorsi = new FontAwesome.Sharp.IconButton();
            this.toggleAbilita = new Syncfusion.Windows.Forms.Tools.ToggleButton();
            this.lblEnable = new System.Windows.Forms.Label();
            this.bCreaNuovo = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtLiveMonitorLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleAbilita)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panel3.Location = new System.Drawing.Point(12, 30);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(258, 2);
            this.panel3.TabIndex = 77;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label5.Location = new System.Drawing.Point(12, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(221, 18);
            this.label5.TabIndex = 76;
            this.label5.Text = "Live Monitor";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLiveMonitorLink
            // 
            this.txtLiveMonitorLink.BeforeTouchSize = new System.Drawing.Size(258, 23);
            this.txtLiveMonitorLink.Border3DStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.txtLiveMonitorLink.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtLiveMonitorLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLiveMonitorLink.CanOverrideStyle = true;
            this.txtLiveMonitorLink.FocusBorderColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.txtLiveMonitorLink.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtLiveMonitorLink.Location = new System.Drawing.Point(12, 98);
            this.txtLiveMonitorLink.Name = "txtLiveMonitorLink";
            this.txtLiveMonitorLink.Size = new System.Drawing.Size(258, 23);
            this.txtLiveMonitorLink.TabIndex = 78;
            this.txtLiveMonitorLink.ThemeName = "Default";
            // 
            // lblLinkLiveMonitor
            // 
            this.lblLinkLiveMonitor.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblLinkLiveMonitor.Location = new System.Drawing.Point(12, 77);
            this.lblLinkLiveMonitor.Name = "lblLinkLiveMonitor";
            this.lblLinkLiveMonitor.Size = new System.Drawing.Size(178, 18);
            this.lblLinkLiveMonitor.TabIndex = 86;
            this.lblLinkLiveMonitor.Text = "Link evento live";
            this.lblLinkLiveMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bSalva
            // 
            this.bSalva.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bSalva.FlatAppearance.BorderSize = 0;
            this.bSalva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSalva.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bSalva.ForeColor = System.Drawing.Color.White;
            this.bSalva.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            this.bSalva.IconColor = System.Drawing.Color.White;
            this.bSalva.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bSalva.IconSize = 25;
            this.bSalva.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bSalva.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bSalva.Location = new System.Drawing.Point(11, 129);
            this.bSalva.Name = "bSalva";
            this.bSalva.Size = new System.Drawing.Size(258, 31);
            this.bSalva.TabIndex = 87;
            this.bSalva.Text = "Salva";
            this.bSalva.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bSalva.UseVisualStyleBackColor = false;
            this.bSalva.Click += new System.EventHandler(this.bSalva_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panel1.Location = new System.Drawing.Point(12, 190);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 2);
            this.panel1.TabIndex = 88;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Roboto", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(12, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 18);
            this.label1.TabIndex = 89;
            this.label1.Text = "Comandi";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bCancellaRisultati
            // 
            this.bCancellaRisultati.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bCancellaRisultati.FlatAppearance.BorderSize = 0;
            this.bCancellaRisultati.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancellaRisultati.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bCancellaRisultati.ForeColor = System.Drawing.Color.White;
            this.bCancellaRisultati.IconChar = FontAwesome.Sharp.IconChar.Eraser;
            this.bCancellaRisultati.IconColor = System.Drawing.Color.White;
            this.bCancellaRisultati.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bCancellaRisultati.IconSize = 25;
            this.bCancellaRisultati.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bCancellaRisultati.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bCancellaRisultati.Location = new System.Drawing.Point(11, 298);
            this.bCancellaRisultati.Name = "bCancellaRisultati";
            this.bCancellaRisultati.Size = new System.Drawing.Size(258, 31);
            this.bCancellaRisultati.TabIndex = 90;
            this.bCancellaRisultati.Text = "Cancella risultati";
            this.bCancellaRisultati.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bCancellaRisultati.UseVisualStyleBackColor = false;
            this.bCancellaRisultati.Click += new System.EventHandler(this.bCancellaRisultati_Click);
            // 
            // bAggiornaTutti
            // 
            this.bAggiornaTutti.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bAggiornaTutti.FlatAppearance.BorderSize = 0;
            this.bAggiornaTutti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAggiornaTutti.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bAggiornaTutti.ForeColor = System.Drawing.Color.White;
            this.bAggiornaTutti.IconChar = FontAwesome.Sharp.IconChar.ArrowUpFromBracket;
            this.bAggiornaTutti.IconColor = System.Drawing.Color.White;
            this.bAggiornaTutti.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bAggiornaTutti.IconSize = 25;
            this.bAggiornaTutti.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bAggiornaTutti.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bAggiornaTutti.Location = new System.Drawing.Point(12, 335);
            this.bAggiornaTutti.Name = "bAggiornaTutti";
            this.bAggiornaTutti.Size = new System.Drawing.Size(258, 31);
            this.bAggiornaTutti.TabIndex = 91;
            this.bAggiornaTutti.Text = "Aggiorna tutti risultati";
            this.bAggiornaTutti.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bAggiornaTutti.UseVisualStyleBackColor = false;
            this.bAggiornaTutti.Visible = false;
            this.bAggiornaTutti.Click += new System.EventHandler(this.bAggiornaTutti_Click);
            // 
            // bSincronizzaPercorsi
            // 
            this.bSincronizzaPercorsi.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bSincronizzaPercorsi.FlatAppearance.BorderSize = 0;
            this.bSincronizzaPercorsi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSincronizzaPercorsi.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bSincronizzaPercorsi.ForeColor = System.Drawing.Color.White;
            this.bSincronizzaPercorsi.IconChar = FontAwesome.Sharp.IconChar.Rotate;
            this.bSincronizzaPercorsi.IconColor = System.Drawing.Color.White;
            this.bSincronizzaPercorsi.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bSincronizzaPercorsi.IconSize = 25;
            this.bSincronizzaPercorsi.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bSincronizzaPercorsi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bSincronizzaPercorsi.Location = new System.Drawing.Point(12, 209);
            this.bSincronizzaPercorsi.Name = "bSincronizzaPercorsi";
            this.bSincronizzaPercorsi.Size = new System.Drawing.Size(258, 31);
            this.bSincronizzaPercorsi.TabIndex = 92;
            this.bSincronizzaPercorsi.Text = "Sincronizza gara e risultati";
            this.bSincronizzaPercorsi.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bSincronizzaPercorsi.UseVisualStyleBackColor = false;
            this.bSincronizzaPercorsi.Click += new System.EventHandler(this.bSincronizzaPercorsi_Click);
            // 
            // toggleAbilita
            // 
            this.toggleAbilita.Font = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.toggleAbilita.ForeColor = System.Drawing.Color.Black;
            this.toggleAbilita.Location = new System.Drawing.Point(219, 258);
            this.toggleAbilita.MinimumSize = new System.Drawing.Size(45, 20);
            this.toggleAbilita.Name = "toggleAbilita";
            this.toggleAbilita.Size = new System.Drawing.Size(50, 25);
            this.toggleAbilita.Slider = sliderCollection1;
            this.toggleAbilita.TabIndex = 93;
            this.toggleAbilita.Text = "toggleButton1";
            this.toggleAbilita.ThemeName = "";
            this.toggleAbilita.ThemeStyle.ActiveBackColor = System.Drawing.Color.FromArgb(234, 113, 17);
            this.toggleAbilita.ThemeStyle.ActiveBorderColor = System.Drawing.Color.FromArgb(234, 113, 17);
            this.toggleAbilita.ThemeStyle.ActiveHoverBackColor = System.Drawing.Color.FromArgb(214, 93, 17);
            this.toggleAbilita.ThemeStyle.ActiveHoverBorderColor = System.Drawing.Color.FromArgb(214, 93, 17);
            this.toggleAbilita.ThemeStyle.DisabledForeColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.toggleAbilita.ThemeStyle.InActiveBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.toggleAbilita.ThemeStyle.InActiveBorderColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.toggleAbilita.ThemeStyle.InActiveForeColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.toggleAbilita.ThemeStyle.InActiveHoverBorderColor = System.Drawing.Color.FromArgb(244, 123, 47);
            this.toggleAbilita.ThemeStyle.ToggleButttonSliderStyle.InActiveSliderBackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.toggleAbilita.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
            this.toggleAbilita.ToggleStateChanged += new Syncfusion.Windows.Forms.Tools.ToggleStateChangedEventHandler(this.toggleAbilita_ToggleStateChanged);
            // 
            // lblEnable
            // 
            this.lblEnable.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblEnable.ForeColor = System.Drawing.Color.Black;
            this.lblEnable.Location = new System.Drawing.Point(92, 261);
            this.lblEnable.Name = "lblEnable";
            this.lblEnable.Size = new System.Drawing.Size(114, 19);
            this.lblEnable.TabIndex = 94;
            this.lblEnable.Text = "Abilita:";
            this.lblEnable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bCreaNuovo
            // 
            this.bCreaNuovo.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.bCreaNuovo.FlatAppearance.BorderSize = 0;
            this.bCreaNuovo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCreaNuovo.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bCreaNuovo.ForeColor = System.Drawing.Color.White;
            this.bCreaNuovo.IconChar = FontAwesome.Sharp.IconChar.FileCirclePlus;
            this.bCreaNuovo.IconColor = System.Drawing.Color.White;
            this.bCreaNuovo.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bCreaNuovo.IconSize = 25;
            this.bCreaNuovo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bCreaNuovo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bCreaNuovo.Location = new System.Drawing.Point(12, 40);
            this.bCreaNuovo.Name = "bCreaNuovo";
            this.bCreaNuovo.Size = new System.Drawing.Size(258, 31);
            this.bCreaNuovo.TabIndex = 95;
            this.bCreaNuovo.Text = "Crea nuovo online";
            this.bCreaNuovo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bCreaNuovo.UseVisualStyleBackColor = false;
            this.bCreaNuovo.Click += new System.EventHandler(this.bCreaNuovo_Click);
            // 
            // live_monitor_panel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 334);
            this.Controls.Add(this.bCreaNuovo);
            this.Controls.Add(this.lblEnable);
            this.Controls.Add(this.toggleAbilita);
            this.Controls.Add(this.bSincronizzaPercorsi);
            this.Controls.Add(this.bAggiornaTutti);
            this.Controls.Add(this.bCancellaRisultati);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bSalva);
            this.Controls.Add(this.lblLinkLiveMonitor);
            this.Controls.Add(this.txtLiveMonitorLink);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "live_monitor_panel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Live Monitor";
            this.Load += new System.EventHandler(this.live_monitor_panel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtLiveMonitorLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleAbilita)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
