/*
 * Builds and starts up a Windows Forms window tied to one `gare` record, holding its grid, toolbar
 * and context-menu controls and the state its methods share. The constructor hides the form and
 * suspends layout, then creates the designer controls and applies localized texts through
 * `Traduci`. It then stores the race and derives the window title and header label from it. Next
 * it loads a per-race `IscrizioniConfig`, shows or hides the live-related buttons from the global
 * live token and the race's live id, and calls `InitPettoraleComponents` last. Binding lists,
 * lookup dictionaries and the last chip and pettorale strings are instance fields that any method
 * of the class can read.
 */
using Syncfusion.WinForms.DataGrid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using Microsoft.Reporting.WinForms;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGridConverter;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.DataGrid.Enums;
using DalreDor.forms;
using QuestPDF.Previewer;
using QuestPDF.Fluent;
using QuestPDF.Elements;
using QuestPDF.Infrastructure;
using QuestPDF.Helpers;
using Microsoft.Extensions.Primitives;
using Syncfusion.WinForms.ListView;
using Microsoft.EntityFrameworkCore;
using CyleRel.Properties;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
using Microsoft.AspNetCore.Http;
using RestSharp;
using System.Net.Http.Headers;
using Microsoft.Extensions.Primitives;
using System.Dynamic;
using SuperSimpleTcp;
using Microsoft.VisualBasic.Devices;
using Dapper;
using Microsoft.EntityFrameworkCore.Scaffolding;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using static System.Collections.Specialized.BitVector32;
using System.Text.Json;

namespace CyleRel.forms
{
    public partial class form_iscrizioni : Form
    {
        /// <summary>
        /// The grid data sources start null and the constructor never assigns them, so any code
        /// that reads them needs them filled first.
        /// </summary>
        BindingList<iscrizioni> bIscrizioni;
        BindingList<percorsi> bPercorsi;
        BindingList<quote_iscrizione> bQuoteLive;
        BindingList<ondate> bOndate;
        /// <summary>
        /// Both int-keyed lookups are created here, so they can be filled without a null check;
        /// they start empty.
        /// </summary>
        Dictionary<int, string> DicPercorsi = new Dictionary<int, string>();
        Dictionary<int, string> DicQuote = new Dictionary<int, string>();
        /// <summary>
        /// This list is not created at declaration, unlike the two dictionaries above, so it is
        /// null until something assigns it.
        /// </summary>
        List<int> ListIdRecordLiveUpdate;
        gare GARA;
        object? previousValue = null;
        /// <summary>
        /// Kept as float because System.Drawing.Font constructors take their em size as a float.
        /// </summary>
        float fontsize = 10;
        /// <summary>
        /// Both start as empty strings rather than null, so they can be compared or concatenated
        /// without a null check.
        /// </summary>
        string last_codice_chip = "";
        string last_pettorale = "";
        IscrizioniConfig configIscr;

        edit_text_field edit = null;
        private DalreDor.forms.wait_form waitForm;
        private race_settings_quote quote;
        /// <summary>
        /// Each visibility flag starts false and is held in its own field, apart from the panel
        /// controls declared beside it.
        /// </summary>
        private bool isPnlPettoraleVisible = false;
        private Panel pnlPettorale;
        private Label lblTitoloPettorale;
        private Label lblAssegnatiValue;
        private Label lblMaxPettoraleValue;
        private Label lblNumeriMancanti;
        private Panel pnlNumeriMancanti;
        private FlowLayoutPanel flpNumeriMancanti;
        /// <summary>
        /// Separate points are kept for the two panels, so a value stored for one does not
        /// overwrite the other's.
        /// </summary>
        private Point mouseDownLocation;
        private Button btnClosePettorale;
        private bool isPnlAssignVisible = false;
        private Panel pnlAssignPettorale;
        private Button btnCloseAssignPanel;
        private Label lblTitoloAssign;
        private Label lblRangeFrom;
        private NumericUpDown numPettoraleFrom;
        private Label lblRangeTo;
        private NumericUpDown numPettoraleTo;
        private Label lblPercorsoAssign;
        private ComboBox cmbPercorsoAssign;
        private Button btnAssignPettorale;
        private Label lblAssignStatus;
        private Point mouseDownLocationAssign;
        /// <summary>
        /// These two checkboxes, like the panel controls above, are declared by hand rather than in
        /// the designer field block at the end of the class.
        /// </summary>
        private CheckBox chkSoloPagati;
        private CheckBox chkAssegnaChip;

        /// <summary>
        /// Copies localized strings from Properties.resource onto the form title, tooltips and
        /// context-menu items. It dereferences designer-created controls, so it can only run after
        /// InitializeComponent has built them.
        /// </summary>
        private void Traduci()
        {
            // The constructor overwrites this title right after Traduci returns, adding the race
            // name. This bare value is therefore replaced during construction.
            this.Text = Properties.resource.iscrizioni_titolo;

            this.toolTip1.SetToolTip(this.bAssociaPercorsi, Properties.resource.associa_percorsi);
            this.toolTip1.SetToolTip(this.bTrimNomeCognomeTeam, Properties.resource.tooltip_elimina_spazi);

            lblSelezionati.Text = Properties.resource.selezionati;
            this.toolTip1.SetToolTip(this.bRaggruppaCategorie, Properties.resource.raggruppa_categorie);

            this.toolTip1.SetToolTip(this.bConvertUpperCase, Properties.resource.converti_maiuscolo);
            this.toolTip1.SetToolTip(this.bCalcolaCategorie, Properties.resource.calcolo_categorie_tooltip);
            this.toolTip1.SetToolTip(this.bExportExcel, Properties.resource.esporta_excel);
            this.toolTip1.SetToolTip(this.bCalcolaGender, Properties.resource.iscrizioni_calcola_sesso_nome);
            this.toolTip1.SetToolTip(this.bAddNew, Properties.resource.user_add_titolo);
            this.toolTip1.SetToolTip(this.bStampa, Properties.resource.stampa);
            this.toolTip1.SetToolTip(this.bImportCsv, Properties.resource.tes_anagrafica_importa_csv);
            this.toolTip1.SetToolTip(this.bDeleteData, Properties.resource.form_devices_delete_int);
            this.toolTip1.SetToolTip(this.bDownloadCsv, Properties.resource.tes_anagrafica_esporta_csv);
            this.toolTip1.SetToolTip(this.bDeselectAll, Properties.resource.iscrizione_rimuovi_filtri);
            this.toolTip1.SetToolTip(this.bCreaModello, Properties.resource.crea_modello);
            this.toolTip1.SetToolTip(this.bUnlinkLive, Properties.resource.scollega_da_live);
            this.toolTip1.SetToolTip(this.bAssegnaTeam, Properties.resource.assegna_team);
            this.toolTip1.SetToolTip(this.bEtichetteBuste, Properties.resource.stampa_etichette);
            this.toolTip1.SetToolTip(this.bMostraQuote, Properties.resource.mostra_quote);
            this.toolTip1.SetToolTip(this.bLiveLink, Properties.resource.visualizza_su_live);
            this.toolTip1.SetToolTip(this.bVerificaTessere, Properties.resource.log_verifica_tessere);

            this.cancellaChipToolStripMenuItem.Text = Properties.resource.cancella_chip;
            this.incollaPettoraliToolStripMenuItem.Text = Properties.resource.incolla_pettorali;
            this.incollaChipToolStripMenuItem.Text = Properties.resource.incolla_chip;
            this.eliminaToolStripMenuItem.Text = Properties.resource.elimina_concorrente;
            this.menuStripChangePercorso.Text = Properties.resource.modifica_selezionati;
            this.cancellaPettoraleToolStripMenuItem.Text = Properties.resource.cancella_pettorale;
            this.toolStripPercorsi.Text = Properties.resource.toolstrip_modifica_percorso;
            this.modificaQuotaToolStripMenuItem.Text = Properties.resource.toolstrip_modifica_quota;
            this.modificaOndataToolStripMenu.Text = Properties.resource.toolstrip_modifica_ondata;
            this.tooStripCancella.Text = Properties.resource.cancella;
            this.toolStripHistory.Text = Properties.resource.storico_modifiche;
            this.modificaPagamentoToolStripMenuItem.Text = Properties.resource.modifica_metodo_pagamento;
            this.modificaEnteToolStripMenuItem.Text = Properties.resource.modifica_ente;
            this.cercaTeamDaCodiceToolStripMenuItem.Text = Properties.resource.assegna_team_da_codice;
            this.visualizzaDettaglioTessereToolStripMenuItem.Text = Properties.resource.visualizza_dettaglio_tessere;
        }

        /// <summary>
        /// Receives the race the window works on. Setup is ordered: controls first, then texts,
        /// then race-derived labels, then configuration and button visibility, then the pettorale
        /// components.
        /// </summary>
        public form_iscrizioni(gare gara)
        {
            // The form starts fully transparent and with layout suspended. Neither setting is
            // changed again inside this constructor.
            this.SuspendLayout();
            this.Opacity = 0;
            InitializeComponent();
            Traduci();
            // `GARA` is assigned before `configIscr` is loaded and before
            // `InitPettoraleComponents` runs, so both steps see the race already stored.
            GARA = gara;
            this.Text = Properties.resource.iscrizioni_titolo + " - " + gara.nome_gara;
            // The "/" in a .NET custom date format is replaced by the current culture's date
            // separator, so the separator shown depends on the machine's culture. For a race named
            // Sprint the label becomes "Sprint - " followed by day, month and four-digit year.
            lblGara.Text = gara.nome_gara + " - " + gara.data_gara.ToString("dd/MM/yyyy");
            // A zero live id means the race has no live counterpart. Any other value is put in
            // front: with id 42 the label reads "42 - Sprint - …".
            if (gara.id_gara_live != 0)
            {
                lblGara.Text = gara.id_gara_live.ToString() + " - " + lblGara.Text;
            }
            
            // The configuration is looked up by the race's numeric id converted to a string, so
            // each race gets its own settings.
            configIscr = IscrizioniConfig.CaricaConfigurazioneIscrizioni(GARA.id.ToString());

            // Both a live token and a live id are needed to show the live buttons. A null token is
            // not equal to "" and so passes the first test.
            if (globals.live_token != "" && GARA.id_gara_live != 0)
            {
                // The upload button is hidden in both branches; only the download and live-link
                // buttons follow the condition.
                bUploadIscrizioni.Visible = false;
                bDownloadIscrizioni.Visible = true;
                bLiveLink.Visible = true;
            }
            else
            {
                bUploadIscrizioni.Visible = false;
                bDownloadIscrizioni.Visible = false;
                bLiveLink.Visible = false;
            }
            // The log button is only ever made visible here, and only outside demo mode with the
            // cloud timer flag on. Otherwise it keeps its designer visibility.
            if (!globals.is_demo && globals.cloud_official_timer)
            {
                bLogModifiche.Visible = true;
            }
            // Called last, so `GARA` and `configIscr` are both set by the time it runs.
            InitPettoraleComponents();
        }

        /// <summary>
        /// Designer container for components; it starts null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private FontAwesome.Sharp.IconButton bUploadIscrizioni;
        private FontAwesome.Sharp.IconButton bDownloadIscrizioni;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCount;
        private FontAwesome.Sharp.IconButton bDeleteData;
        private FontAwesome.Sharp.IconButton bDownloadCsv;
        private FontAwesome.Sharp.IconButton bDeselectAll;
        /// <summary>
        /// The main registrations grid, a Syncfusion SfDataGrid. Its columns and handlers are set
        /// outside this constructor.
        /// </summary>
        private Syncfusion.WinForms.DataGrid.SfDataGrid dgIscrizioni;
        private FontAwesome.Sharp.IconButton bImportCsv;
        private FontAwesome.Sharp.IconButton bStampa;
        private System.Windows.Forms.ToolTip toolTip1;
        private FontAwesome.Sharp.IconButton bAddNew;
        private System.Windows.Forms.Label lblDefPercorsi;
        private System.Windows.Forms.Label lblGara;
        private FontAwesome.Sharp.IconButton bCalcolaGender;
        /// <summary>
        /// Syncfusion progress bar control.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ProgressBarAdv progressBar1;
        private Syncfusion.WinForms.ListView.SfComboBox cmbShowColumns;
        private FontAwesome.Sharp.IconButton bExportExcel;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtSearchBox;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox2;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox1;
        /// <summary>
        /// Context menu carrying the percorso, quota, ondata and payment-method editors. Its text
        /// is set in Traduci under the modifica_selezionati resource.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx menuStripChangePercorso;
        /// <summary>
        /// Combo boxes hosted inside menu items, so a value can be picked straight from the context
        /// menu.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripCmbPercorso;
        private System.Windows.Forms.ToolStripMenuItem modificaQuotaToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripCmbQuota;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private FontAwesome.Sharp.IconButton bCalcolaCategorie;
        private FontAwesome.Sharp.IconButton bConvertUpperCase;
        private FontAwesome.Sharp.IconButton bRaggruppaCategorie;
        private FontAwesome.Sharp.IconButton bLogModifiche;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtNSelected;
        private System.Windows.Forms.Label lblSelezionati;
        private System.Windows.Forms.ToolStripMenuItem eliminaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem incollaChipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem incollaPettoraliToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancellaChipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancellaPettoraleToolStripMenuItem;
        private FontAwesome.Sharp.IconButton bTrimNomeCognomeTeam;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripPercorsi;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// A second Syncfusion context menu, separate from menuStripChangePercorso.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx menuStripPrimoLivello;
        private System.Windows.Forms.ToolStripMenuItem tooStripCancella;
        private FontAwesome.Sharp.IconButton bLiveLink;
        private FontAwesome.Sharp.IconButton bAssociaPercorsi;
        private System.Windows.Forms.ToolStripMenuItem modificaOndataToolStripMenu;
        private System.Windows.Forms.ToolStripComboBox toolStripModificaOndata;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripHistory;
        private FontAwesome.Sharp.IconButton bCreaModello;
        private FontAwesome.Sharp.IconPictureBox iconAlertError;
        private System.Windows.Forms.ToolStripMenuItem modificaPagamentoToolStripMenuItem;
        /// <summary>
        /// Payment-method picker hosted in the context menu, paired with
        /// modificaPagamentoToolStripMenuItem.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripMetodoPagamento;
        private FontAwesome.Sharp.IconButton bUnlinkLive;
        private FontAwesome.Sharp.IconButton bAssegnaTeam;
        private System.Windows.Forms.ToolStripMenuItem modificaEnteToolStripMenuItem;
        private FontAwesome.Sharp.IconButton bExport;
        private FontAwesome.Sharp.IconButton bEtichetteBuste;
        private FontAwesome.Sharp.IconButton bMostraQuote;
        private System.Windows.Forms.ToolStripMenuItem verificaTessereToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private FontAwesome.Sharp.IconButton bVerificaTessere;
        private System.Windows.Forms.ToolStripMenuItem visualizzaDettaglioTessereToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cercaTeamDaCodiceToolStripMenuItem;
        /// <summary>
        /// Buttons declared beside the hand-built pettorale info and assignment panels. Their
        /// tooltips are not set in Traduci.
        /// </summary>
        private FontAwesome.Sharp.IconButton bShowPettoraleInfo;
        private FontAwesome.Sharp.IconButton bShowAssignPettorale;
    }
}
