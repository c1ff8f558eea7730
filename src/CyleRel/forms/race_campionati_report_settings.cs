/*
 * Collects report options in a small dialog and exposes them as properties for the caller to read
 * after it closes. The type dropdown is filled on Load, and the square icon button works as a
 * checkbox for recalculating absolute position. The print button copies the title and selected
 * type into the properties, sets ConfirmReport and closes. Closing the dialog any other way leaves
 * ConfirmReport false, so callers can tell a cancel from a confirm.
 */
using FontAwesome.Sharp;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json.Linq;
using Npgsql;
using RestSharp;
using Syncfusion.WinForms.ListView;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Windows.Forms;
using Cursor = System.Windows.Forms.Cursor;

namespace CyleRel.forms
{
    public partial class race_campionati_report_settings : Form
    {
        public bool RicalcolaPosizione {
            get{
                return ricalcolaPosizione;
            }
            set {
                this.ricalcolaPosizione = value;
            }
        }

        /// <summary>
        /// Backed by the window caption, so reading it returns the title bar text and writing it
        /// changes the title bar.
        /// </summary>
        public string TitoloReport
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        public bool ConfirmReport { get; set; }

        /// <summary>
        /// Holds the zero-based position of the chosen entry in the list built on Load; for
        /// example, choosing the third entry gives 2.
        /// </summary>
        public int TipologiaReport { get; set; }

        private bool ricalcolaPosizione = false;


        private void Traduci()
        {
            Text = Properties.resource.impostazioni_report;
            lblTipologia.Text = Properties.resource.seleziona_tipologia_report;
            lblTitolo.Text = Properties.resource.titolo_report;
            lbl_ricalcola_pos_ass.Text = Properties.resource.ricalcola_posizione_assoluta;
            bStampa.Text = Properties.resource.save;
        }

        public race_campionati_report_settings()
        {
            InitializeComponent();
            Traduci();
            ConfirmReport = false;
            // Runs after Traduci, so the localized caption set there is replaced by an empty
            // string.
            TitoloReport = "";
        }

        private void race_campionati_report_settings_Load(object sender, EventArgs e)
        {
            List<string> ls = new List<string>() { Properties.resource.classifica_individuale,
                                                     Properties.resource.individuale_tappe,
                                                     Properties.resource.classifica_punteggi_team,
                                                     Properties.resource.classifica_punteggi_team_tappe,
                                                     Properties.resource.classifica_individuale_categorie,
                                                     Properties.resource.classifica_individuale_categorie_tappe,
                                                     Properties.resource.classifica_individuale_sesso,
                                                     Properties.resource.classifica_individuale_sesso_tappe};

            // The list order fixes the index values later copied into TipologiaReport, so adding
            // or reordering entries changes what callers receive.
            this.cmbTipoReport.DataSource = ls;
            // Preselects the first entry so the dialog opens with a type already chosen.
            this.cmbTipoReport.SelectedIndex = 0;
        }

        private void bRicalcolaPosAss_Click(object sender, EventArgs e)
        {
            

            IconButton bt = sender as IconButton;
            if (bt!= null)
            {
                // The icon doubles as the checkbox state: Square means off, so a click on Square
                // turns recalculation on and shows the check, and any other icon turns it off.
                if (bt.IconChar == IconChar.Square)
                {
                    ricalcolaPosizione = true;
                    bt.IconChar = IconChar.SquareCheck;
                }
                else
                {
                    ricalcolaPosizione = false;
                    bt.IconChar = IconChar.Square;
                }
            }
        }

        private void bStampa_Click(object sender, EventArgs e)
        {
            this.ConfirmReport = true;
            // Stores the title through the caption property, so the title bar shows the typed
            // title until the dialog closes.
            this.TitoloReport = this.txtTitolo.Text;
            this.TipologiaReport = this.cmbTipoReport.SelectedIndex;

            

            this.Close();
        }

        private void race_campionati_report_settings_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
    }
}
