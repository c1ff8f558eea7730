/*
 * Collects report options for one race and hands them back through public properties once the
 * dialog closes. The constructor copies the race's entries and routes, puts an "all routes" entry
 * with id 0 at the front, binds the combo boxes, and restores the toggle icons and time format
 * from the race's saved config. The Load handler then fills the category list asynchronously.
 * Clicking print copies the control values into the properties, sets isPrint and closes; any other
 * way of closing leaves isPrint false. The toggle buttons and the time-format combo save to the
 * race config as soon as they change, and the left-hand buttons swap child forms in and out of
 * panel1.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;

using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

using Syncfusion.Windows.Forms;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;
using System.Windows.Forms;

namespace CyleRel.forms
{
    public partial class race_print_settings : Form
    {
        /// <summary>
        /// Same grey as panel1's background, so the active menu button appears joined to the
        /// content area; not_selected matches the grey of panel2, the menu column.
        /// </summary>
        Color selected = Color.FromArgb(120, 120, 120);
        Color not_selected = Color.FromArgb(88, 88, 88);

        /// <summary>
        /// The menu button currently highlighted; ActivateButton resets it before highlighting a
        /// new one, so at most one button stays highlighted.
        /// </summary>
        IconButton? currentBtn;

        /// <summary>
        /// The form currently embedded in panel1; OpenChildForm closes it before embedding the next
        /// one.
        /// </summary>
        Form? currentChildForm;

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Local copies of the constructor's lists, so inserting the "all" route does not change
        /// the list the caller passed in; the entry objects themselves are still shared.
        /// </summary>
        private BindingList<classes.db_ralmetec.percorsi> bListPercorsi;
        private SortableBindingList<iscrizioni> bIscrizioni;
        private classes.db_ralmetec.gare GARA;
        private GaraConfig config;

        /// <summary>
        /// Filled in the Load handler, so these lists stay null until it has run.
        /// </summary>
        private List<string> categorie_secondarie_list;
        private List<string> categorie_principali_list;
        private List<string> categorie_gara;

        /// <summary>
        /// A null sender changes nothing, and the current highlight stays as it is.
        /// </summary>
        private void ActivateButton(object senderBtn, Color color)
        {
            if (senderBtn != null)
            {
                // Reset the previous button first; otherwise it would keep the selected colour
                // after the highlight moves.
                DisableButton();

                currentBtn = (IconButton)senderBtn;
                currentBtn.BackColor = selected;
                currentBtn.ForeColor = color;
            }
        }

        private void DisableButton()
        {
            if (currentBtn != null)
            {
                currentBtn.BackColor = not_selected;
                currentBtn.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Embeds a form inside panel1 over the settings controls, which stay underneath and
        /// reappear once the child form is closed.
        /// </summary>
        private void OpenChildForm(Form childForm)
        {
            if (currentChildForm != null)
            {
                currentChildForm.Close();
            }

            currentChildForm = childForm;
            // A Form can only be added to another control's Controls collection when it is not
            // top-level; without this line, Controls.Add throws.
            childForm.TopLevel = false;
            childForm.FormBorderStyle = FormBorderStyle.None;
            childForm.Dock = DockStyle.Fill;

            panel1.Controls.Add(childForm);
            panel1.Tag = childForm;
            panel1.AutoScroll = true;

            // Both the child and the settings controls are in panel1; BringToFront puts the child
            // on top so the filled area hides the controls below it.
            childForm.BringToFront();
            childForm.Show();

            childForm.FormClosing += ChildForm_FormClosing;
        }

        private async void ChildForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// GARA and bIscrizioni are set in the constructor, which runs before Load, so both are
        /// available here.
        /// </summary>
        private async void race_print_settings_Load(object sender, EventArgs e)
        {
            ActivateButton(bReport, Color.White);
            var categorieSecondarieList = await db_ralmetec.SelectRecordsAsync<categorie_secondarie_iscrizioni>("categorie_secondarie_iscrizioni", "id_gara", GARA.id);

            // A category name is categoria_override when that is non-empty, otherwise categoria.
            // The same rule is used for the entries on the next line.
            categorie_secondarie_list = categorieSecondarieList.Select(x => !String.IsNullOrEmpty(x.categoria_override) ? x.categoria_override : x.categoria).Distinct().ToList();
            categorie_principali_list = bIscrizioni.Select(x => !String.IsNullOrEmpty(x.categoria_override) ? x.categoria_override : x.categoria).Distinct().ToList();

            // Merges both lists and drops repeats. Example: secondary ["M40","F30"] and main
            // ["M40","U23"] give ["M40","F30","U23"].
            categorie_gara = categorie_secondarie_list.Concat(categorie_principali_list).Distinct().ToList();
            cmbSelectCategorie.Items.AddRange(categorie_gara.ToArray());
        }

        //output values
        public int ReportSelezionato { get; set; }
        /// <summary>
        /// Stays false unless bStampa_Click completes; a caller can test it to tell a confirmed
        /// print from a dialog closed without one.
        /// </summary>
        public bool isPrint { get; set; }
        public int ClassificaTeamTipo { get; set; }
        public int ClassificaTeamPosizione { get; set; }
        public string FiltroCategoria { get; set; }
        public string FiltroSesso { get; set; }
        public bool IncludiDnfDsq { get; set; }
        public decimal NumRighe { get; set; }
        public int PercorsoSelected { get; set; }
        public DateTime DataDa { get; set; }
        public DateTime DataA { get; set; }
        public bool FiltraOrari { get; set; }

        /// <summary>
        /// Replaces the designer's fixed label texts with localized resource strings; the controls
        /// must already exist, so this runs after InitializeComponent.
        /// </summary>
        private void Traduci()
        {
            this.Text = Properties.resource.impostazioni_report;
            lbl_categorie.Text = Properties.resource.categorie;
            bReport.Text = Properties.resource.stampa;
            bPunteggi.Text = Properties.resource.punteggi;
            label1.Text = Properties.resource.report_posizione_team;
            label2.Text = Properties.resource.seleziona_tipologia_report;
            lbl_formato_ora.Text = Properties.resource.lbl_time_format;
            lbl_percorsi.Text = Properties.resource.percorsi+":";
            label5.Text = Properties.resource.impostazioni_report;
            lbl_includi_dnf_dsq.Text = Properties.resource.includi_dnf_dsq;
            lbl_sesso.Text = Properties.resource.seleziona_sesso;
            lbl_ricalcola_pos_ass.Text = Properties.resource.ricalcola_posizione_assoluta;
            lbl_filtra_orari.Text = Properties.resource.filtra_orari;
            lbl_da.Text = Properties.resource.da_data;
            lbl_a.Text = Properties.resource.a_data;
            lblRecords.Text = Properties.resource.n_records;
        }

        public race_print_settings(classes.db_ralmetec.gare gara, SortableBindingList<iscrizioni> bIscrizioniList, BindingList<classes.db_ralmetec.percorsi> bPercorsiList)
        {
            this.InitializeComponent();
            this.Traduci();
            // Replaces the fixed design-time value so both pickers start at the moment the dialog
            // opens.
            dtStaffettaA.Value = DateTime.Now;
            dtStaffettaDa.Value = DateTime.Now;
            this.GARA = gara;
            this.config = GaraConfig.CaricaConfigurazione(GARA.id.ToString());
            this.bIscrizioni = new SortableBindingList<iscrizioni>(bIscrizioniList.ToList());
            this.bListPercorsi = new BindingList<percorsi>(bPercorsiList.ToList());

            // The route with id 0 stands for "all routes"; the check stops a second one being
            // inserted when the passed list already has id 0.
            if (!this.bListPercorsi.Any(oggetto => oggetto.id == 0))
            {
                this.bListPercorsi.Insert(0, new db_ralmetec.percorsi()
                {
                    id = 0,
                    nome = Properties.resource.race_percorsi_new_tutti
                });
            }

            this.isPrint = false;

            // The report type is read back by index, not by key, so the order of
            // dic_stampe_tipologia decides which index cmbTipoReport_SelectedIndexChanged and the
            // caller see.
            this.cmbTipoReport.DataSource = new BindingSource(classes.globals.dic_stampe_tipologia, null);
            this.cmbTipoReport.DisplayMember = "Value";
            this.cmbTipoReport.ValueMember = "Key";
            this.cmbTipoReport.SelectedIndex = 0;

            this.cmbFiltraPosizione.DataSource = new BindingSource(classes.globals.dic_stampe_team, null);
            this.cmbFiltraPosizione.DisplayMember = "Value";
            this.cmbFiltraPosizione.ValueMember = "Key";
            this.cmbFiltraPosizione.SelectedIndex = 0;

            var gender_filt = new List<classes.db_ralmetec.sesso>(classes.db_ralmetec.elenco_sesso);
            // The blank first entry means "no sex filter", and bStampa_Click turns it into an
            // empty FiltroSesso.
            gender_filt.Insert(0, new classes.db_ralmetec.sesso() { valore = "", traduzione = "" });
            cmbSelezionaSesso.DataSource = gender_filt;
            cmbSelezionaSesso.DisplayMember = "traduzione";
            cmbSelezionaSesso.ValueMember = "valore";

            this.cmbPercorsiPrint.DataSource = this.bListPercorsi;
            this.cmbPercorsiPrint.DisplayMember = "nome";
            this.cmbPercorsiPrint.ValueMember = "id";



            // The toggle buttons keep their on/off state in IconChar: SquareCheck means on, Square
            // means off. The click handlers and bStampa_Click read it the same way.
            if (config.report_includi_dsq)
            {
                this.bIncludiDnfDsq.IconChar = IconChar.SquareCheck;
            }
            else
            {
                this.bIncludiDnfDsq.IconChar = IconChar.Square;
            }

            if (config.report_ricalcola_pos_assoluta)
            {
                this.bRicalcolaPosAss.IconChar = IconChar.SquareCheck;
            }
            else
            {
                this.bRicalcolaPosAss.IconChar = IconChar.Square;
            }

            // Falls back to "HH:mm:ss" when the config has no saved format. Setting SelectedItem
            // can raise cmbForatoTempi_SelectedIndexChanged, which writes the value back to the
            // config.
            string formato_ora = "HH:mm:ss";

            if (config.formato_tempi != null)
            {
                formato_ora = config.formato_tempi;
            }

            this.cmbFormatoTempi.SelectedItem = formato_ora;
        }


        private void bStampa_Click(object sender, EventArgs e)
        {
            this.ReportSelezionato = this.cmbTipoReport.SelectedIndex;

            // SelectedIndex is -1 when no report type is chosen; the dialog then stays open and
            // isPrint stays false.
            if (this.ReportSelezionato != -1)
            {
                this.ClassificaTeamTipo = this.cmbFiltraPosizione.SelectedIndex;
                // The selected route id, where 0 is the "all routes" entry inserted in the
                // constructor.
                this.PercorsoSelected = Convert.ToInt32(this.cmbPercorsiPrint.SelectedValue);
                // The designer sets the minimum to 2, so this is at least 2 even when the control
                // is hidden.
                this.ClassificaTeamPosizione = Convert.ToInt32(this.nUpDownPosTeam.Value);

                // An empty string means no category filter, matching the IsNullOrEmpty checks in
                // FilterData.
                if (this.cmbSelectCategorie.SelectedItem == null || this.cmbSelectCategorie.SelectedItem.ToString() == "")
                {
                    this.FiltroCategoria = "";
                }
                else
                {
                    this.FiltroCategoria = this.cmbSelectCategorie.SelectedItem.ToString();
                }

                if (this.cmbSelezionaSesso.SelectedItem == null || this.cmbSelezionaSesso.SelectedItem.ToString() == "")
                {
                    this.FiltroSesso = "";
                }
                else
                {
                    this.FiltroSesso = this.cmbSelezionaSesso.SelectedValue.ToString();
                }

                this.DataDa = this.dtStaffettaDa.Value;
                this.DataA = this.dtStaffettaA.Value;
                // The time filter is on only when the checkbox icon is checked; the pickers'
                // values are copied either way.
                this.FiltraOrari = this.bFiltraOrariStaffetta.IconChar == IconChar.SquareCheck;
                this.NumRighe = this.nUpDowRecords.Value;
                this.isPrint = true;
                this.Close();
            }
        }

        private void bLayout_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new forms.race_print_set_layout(GARA));
        }

        private void bPunteggi_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new forms.race_print_set_punteggi());
        }

        private void bReport_Click(object sender, EventArgs e)
        {
            // Closes every form embedded in panel1, which brings back the settings controls
            // underneath.
            foreach (Control c in panel1.Controls)
            {
                if (c is Form)
                {
                    var f = c as Form;
                    f.Close();
                }
            }
            ActivateButton(sender, Color.White);
        }

        private void bHtmlReport_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new forms.race_html_report(GARA, bIscrizioni, bListPercorsi));
        }

        private void cmbTipoReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets every optional control to its default first, so switching report type never
            // leaves controls shown from the previous choice; the branches below then show only
            // what the selected index needs.
            pnl_posizione_team.Visible = false;
            cmbSelectCategorie.Visible = false;
            lbl_categorie.Visible = false;
            cmbSelezionaSesso.Visible = false;
            lbl_sesso.Visible = false;
            pnl_staffetta_orari.Visible = false;

            // The date pickers start disabled because the time filter checkbox controls them
            // through bFiltraOrariStaffetta_Click.
            this.dtStaffettaDa.Enabled = false;
            this.dtStaffettaA.Enabled = false;
            lbl_formato_ora.Visible = true;
            this.cmbFormatoTempi.Visible = true;
            this.lbl_percorsi.Visible = true;
            this.cmbPercorsiPrint.Visible = true;
            this.lbl_includi_dnf_dsq.Visible = true;
            this.bIncludiDnfDsq.Visible = true;
            this.lbl_ricalcola_pos_ass.Visible = true;
            this.bRicalcolaPosAss.Visible = true;
            this.lblRecords.Visible = true;
            this.nUpDowRecords.Visible = true;

            if (this.cmbTipoReport.SelectedIndex == 7)
            {
                this.pnl_posizione_team.Visible = true;
            }
            else if (this.cmbTipoReport.SelectedIndex == 1 || this.cmbTipoReport.SelectedIndex == 3 || this.cmbTipoReport.SelectedIndex == 4)
            {
                this.cmbSelectCategorie.Visible = true;
                this.lbl_categorie.Visible = true;
                this.cmbSelezionaSesso.Visible = true;
                this.lbl_sesso.Visible = true;
            }
            else if (this.cmbTipoReport.SelectedIndex == 2)
            {
                this.cmbSelezionaSesso.Visible = true;
                this.lbl_sesso.Visible = true;
            }
            else if (this.cmbTipoReport.SelectedIndex == 10) //report staffetta orari
            {
                this.lbl_percorsi.Visible = false;
                this.cmbPercorsiPrint.Visible = false;
                this.lbl_includi_dnf_dsq.Visible = false;
                this.bIncludiDnfDsq.Visible = false;
                this.lbl_ricalcola_pos_ass.Visible = false;
                this.bRicalcolaPosAss.Visible = false;
                this.pnl_staffetta_orari.Visible = true;
                this.lblRecords.Visible = false;
                this.nUpDowRecords.Visible = false;
            }
            else if (this.cmbTipoReport.SelectedIndex == 11)
            {
                this.cmbSelezionaSesso.Visible = true;
                this.lbl_sesso.Visible = true;
                this.lblRecords.Visible = false;
                this.nUpDowRecords.Visible = false;
            }
        }

        private void cmbFiltraPosizione_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 2 shows the position number field; at any other index nUpDownPosTeam
            // still keeps its value (at least 2), and bStampa_Click copies it anyway.
            if (this.cmbFiltraPosizione.SelectedIndex == 2)
            {
                this.label3.Visible = true;
                this.nUpDownPosTeam.Visible = true;
            }
            else
            {
                this.label3.Visible = false;
                this.nUpDownPosTeam.Visible = false;
            }
        }

        private void cmbForatoTempi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the format to the race's config at once, then updates the config in memory so
            // the rest of the form sees the same value.
            GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "formato_tempi", JsonValue.Create(cmbFormatoTempi.SelectedItem.ToString()));
            this.config.formato_tempi = cmbFormatoTempi.SelectedItem.ToString();
        }

        /// <summary>
        /// Flips the icon and saves the new state under "report_includi_dsq". Example: Square
        /// becomes SquareCheck and true is written. A sender that is not an IconButton changes
        /// nothing.
        /// </summary>
        private void bIncludiDnfDsq_Click(object sender, EventArgs e)
        {
            var btn = sender as IconButton;

            bool valore = false;

            if (btn != null)
            {
                if (btn.IconChar == IconChar.Square)
                {
                    valore = true;
                    btn.IconChar = IconChar.SquareCheck;
                }
                else
                {
                    valore = false;
                    btn.IconChar = IconChar.Square;
                }

                GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "report_includi_dsq", JsonValue.Create(valore));
            }
        }

        /// <summary>
        /// Same toggle-and-save pattern as bIncludiDnfDsq_Click, stored under
        /// "report_ricalcola_pos_assoluta".
        /// </summary>
        private void bRicalcolaPosAss_Click(object sender, EventArgs e)
        {
            var btn = sender as IconButton;

            bool valore = false;

            if (btn != null)
            {
                if (btn.IconChar == IconChar.Square)
                {
                    valore = true;
                    btn.IconChar = IconChar.SquareCheck;
                }
                else
                {
                    valore = false;
                    btn.IconChar = IconChar.Square;
                }

                GaraConfig.ModificaSingoloValore(GARA.id.ToString(), "report_ricalcola_pos_assoluta", JsonValue.Create(valore));
            }
        }

        /// <summary>
        /// Unlike the other toggles this one is not saved; it only enables or disables both
        /// pickers, and bStampa_Click reads its icon into FiltraOrari.
        /// </summary>
        private void bFiltraOrariStaffetta_Click(object sender, EventArgs e)
        {
            var btn = sender as IconButton;

            if (btn != null)
            {
                if (btn.IconChar == IconChar.Square)
                {
                    btn.IconChar = IconChar.SquareCheck;
                    this.dtStaffettaDa.Enabled = true;
                    this.dtStaffettaA.Enabled = true;
                }
                else
                {
                    btn.IconChar = IconChar.Square;
                    this.dtStaffettaDa.Enabled = false;
                    this.dtStaffettaA.Enabled = false;
                }
            }
        }

        private void bConvertiHtml_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the filters one by one to the shared entry list; a route id of 0 or less, an
        /// empty category and an empty sex each skip their filter.
        /// </summary>
        private IEnumerable<iscrizioni> FilterData(int percorsoId)
        {
            IEnumerable<iscrizioni> query = bIscrizioni;

            if (percorsoId > 0)
            {
                query = query.Where(i => i.id_percorso == percorsoId);
            }
            if (!string.IsNullOrEmpty(this.FiltroCategoria))
            {
                query = query.Where(i => i.categoria == this.FiltroCategoria);
            }
            if (!string.IsNullOrEmpty(this.FiltroSesso))
            {
                query = query.Where(i => i.sesso == this.FiltroSesso);
            }
            // When DSQ entries are excluded, entries whose stato_gara is "2", "3" or "4" are
            // dropped.
            if (!config.report_includi_dsq)
            {
                query = query.Where(i => i.stato_gara != "2" && i.stato_gara != "3" && i.stato_gara != "4");
            }
            // Sorts by the time string; entries with an empty time get "99:99:99" so they sort
            // after zero-padded times. Example: "00:31:10", "" and "00:29:05" sort as "00:29:05",
            // "00:31:10", then the empty one.
            query = query.OrderBy(i => String.IsNullOrEmpty(i.tempo_totale) ? "99:99:99" : i.tempo_totale);
            if (config.report_ricalcola_pos_assoluta)
            {
                // Renumbers from 1 in sorted order, writing posizione onto the same entry objects
                // held in bIscrizioni; the sorted list from the line above becomes positions 1, 2
                // and 3.
                int i = 1;
                var l = query.ToList();
                foreach (var x in l)
                {
                    x.posizione = i++;
                }
                return l;
            }
            return query.ToList();
        }

    }

}
