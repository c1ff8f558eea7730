/*
 * A form receives a race, its entries and its routes. Its Load handler builds the report generator
 * with two images from the settings and fills the template and route lists. The fields button
 * edits the chosen template's field configuration through a modal selector and hands the result
 * back to the generator. The generate button filters and sorts the entries, writes a timestamped
 * HTML file and opens it. Both buttons use the generator, which exists only after Load has run.
 */
using CyleRel.classes;
using Syncfusion.Windows.Forms;
using System.ComponentModel;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.forms
{
    /// <summary>
    /// HTML report page: a template of HTMLReportGenerator, an optional route filter and a title
    /// give an HTML ranking written under the generator's output folder and opened in the browser.
    /// The columns of each template are chosen with TemplateFieldsSelector.
    /// </summary>
    public partial class race_html_report : Form
    {
        private gare GARA;
        private SortableBindingList<iscrizioni> bIscrizioni;
        private BindingList<percorsi> bPercorsi;
        /// <summary>
        /// Stays null until race_html_report_Load runs. A single instance supplies the template
        /// list and keeps the field configurations set by bConfiguraCampi_Click.
        /// </summary>
        private HTMLReportGenerator generator;

        private void Traduci()
        {
            Text = Properties.resource.report_html;
            lblTemplate.Text = Properties.resource.gestione_template_html;
            lblPercorso.Text = Properties.resource.percorsi;
            lblTitolo.Text = Properties.resource.titolo_report;
            bConfiguraCampi.Text = Properties.resource.configura_campi_report;
            bGenera.Text = Properties.resource.genera_report_html;
        }

        public race_html_report(gare gara, SortableBindingList<iscrizioni> iscrizioni, BindingList<percorsi> percorsi)
        {
            InitializeComponent();
            Traduci();
            GARA = gara;
            bIscrizioni = iscrizioni;
            bPercorsi = percorsi;
            // The title starts as the race name and can be edited before generating.
            txtTitolo.Text = gara.nome_gara;
        }

        private void race_html_report_Load(object sender, EventArgs e)
        {
            generator = new HTMLReportGenerator(Properties.Settings.Default.report_img_1, Properties.Settings.Default.report_img_2);
            cmbTemplate.Items.AddRange(generator.GetAvailableTemplates());
            // With no templates the combo stays empty, and bGenera_Click then shows the warning
            // instead of generating.
            if (cmbTemplate.Items.Count > 0) cmbTemplate.SelectedIndex = 0;
            // Key 0 is the "all routes" entry, which bGenera_Click treats as no filter. Each real
            // route follows with its id as the value.
            var percorsi = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>(0, Properties.resource.race_percorsi_new_tutti) };
            percorsi.AddRange(bPercorsi.Select(p => new KeyValuePair<int, string>(p.id, p.nome)));
            cmbPercorso.DataSource = percorsi;
            cmbPercorso.DisplayMember = "Value";
            cmbPercorso.ValueMember = "Key";
        }

        private void bConfiguraCampi_Click(object sender, EventArgs e)
        {
            string template = cmbTemplate.Text;
            using (var selector = new TemplateFieldsSelector(generator.GetFieldsConfiguration(template)))
            {
                // The generator's configuration changes only when the selector closes with OK.
                if (selector.ShowDialog(this) == DialogResult.OK)
                    generator.SetFieldsConfiguration(selector.FieldsConfig, template);
            }
        }

        private void bGenera_Click(object sender, EventArgs e)
        {
            // MessageBoxStyle is a static setting, so it also affects later MessageBoxAdv calls
            // elsewhere.
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            if (cmbTemplate.Text == "")
            {
                MessageBoxAdv.Show(Properties.resource.seleziona_tipologia_report, Properties.resource.avviso, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // A SelectedValue that is not an int, such as null, falls back to 0, meaning all
                // routes. In the ordering below, positions 3, 0, 1 and -1 come out as 1, 3, -1, 0,
                // because false sorts before true and the unranked entries then sort by their own
                // position.
                int id_percorso = cmbPercorso.SelectedValue is int id ? id : 0;
                // Ranked entries first by position, the unranked ones after.
                var data = bIscrizioni.Where(i => id_percorso == 0 || i.id_percorso == id_percorso)
                                      .OrderBy(i => i.posizione <= 0).ThenBy(i => i.posizione).Cast<object>().ToList();
                var config = new Dictionary<string, object>();
                // The "percorso" key is passed only when a single route is chosen. Its value is
                // the route name shown in the combo.
                if (id_percorso != 0) config["percorso"] = cmbPercorso.Text;
                string cartella = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CyleRel", "reports", "output");
                Directory.CreateDirectory(cartella);
                // The name joins the race id, the template text as it stands and the local time to
                // the second.
                string file = Path.Combine(cartella, $"{GARA.id}_{cmbTemplate.Text}_{DateTime.Now:yyyyMMddHHmmss}.html");
                generator.GenerateReport(cmbTemplate.Text, txtTitolo.Text, GARA, data, file, config);
                // The label shows the full path of the written file.
                lblEsito.Text = file;
                // A failure to open the browser is only logged, so a report already written is not
                // shown to the user as an error.
                try { generator.OpenReportInBrowser(file); } catch (Exception ex) { globals.log.Error("race_html_report open: " + ex.Message); }
            }
            catch (Exception ex)
            {
                globals.log.Error("race_html_report: " + ex.Message);
                MessageBoxAdv.Show(ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
