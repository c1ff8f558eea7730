/*
 * Loads the race's distinct registration categories into a checked list when the form opens. The
 * button hands the ticked ones and the trimmed group name to UpdateCategorieConGruppo, then
 * reloads the list so it shows the values after the change. GARA is set in the constructor and
 * scopes both steps.
 */
using CyleRel.classes;
using Syncfusion.Windows.Forms;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.forms
{
    /// <summary>
    /// Groups categories: the ticked categories of the race's registrations all become the group
    /// name typed in (e.g. M40 and M45 become M40-45).
    /// </summary>
    public partial class iscr_group_categorie : Form
    {
        private gare GARA;

        /// <summary>
        /// Replaces the designer's fixed texts with localized resources, so it must run after
        /// InitializeComponent has created the controls.
        /// </summary>
        private void Traduci()
        {
            Text = Properties.resource.raggruppa_categorie;
            lblCategorie.Text = Properties.resource.categorie;
            lblNomeGruppo.Text = Properties.resource.nome_gruppo_categorie;
            bRaggruppa.Text = Properties.resource.raggruppa_categorie;
        }

        public iscr_group_categorie(gare gara)
        {
            InitializeComponent();
            Traduci();
            GARA = gara;
        }

        private async void iscr_group_categorie_Load(object sender, EventArgs e) => await CaricaCategorie();

        private async Task CaricaCategorie()
        {
            // Clearing first keeps a reload from duplicating entries; blank categories are dropped
            // and the rest sorted with the default string ordering.
            lstCategorie.Items.Clear();
            foreach (var c in (await SelectAllDistinctValuesWhere("id_gara", GARA.id, "categoria", "public.iscrizioni")).Where(c => c != "").OrderBy(c => c))
                lstCategorie.Items.Add(c);
        }

        private async void bRaggruppa_Click(object sender, EventArgs e)
        {
            var categorie = lstCategorie.CheckedItems.Cast<string>().ToList();
            string gruppo = txtNomeGruppo.Text.Trim();
            // Both at least one ticked category and a non-blank name are required; otherwise a
            // warning is shown and nothing is written.
            if (categorie.Count == 0 || gruppo == "")
            {
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(Properties.resource.race_new_msg_fill_data, Properties.resource.avviso, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            await UpdateCategorieConGruppo(GARA.id, categorie, gruppo);
            txtNomeGruppo.Text = "";
            await CaricaCategorie();
        }
    }
}
