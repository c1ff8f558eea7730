/*
 * A dialog fills a checkbox and two numeric fields from the race's GaraConfig when it is built.
 * Save writes the three values back as separate keys and closes with OK. Cancel closes without
 * writing anything.
 */
namespace CyleRel.forms
{
    using System;
    using System.Text.Json.Nodes;
    using System.Windows.Forms;
    using FontAwesome.Sharp;
    using classes;
    using CyleRel.Properties;
    using static CyleRel.classes.db_ralmetec;

    /// <summary>
    /// Lap check settings of one race, kept in its GaraConfig file: a lap is marked in the
    /// detections list when it lasts at least TempoMedioGiro seconds plus
    /// PercentualeRangeTempoVerificaGiri percent of it (0 seconds switches the check off).
    /// </summary>
    public partial class race_detections_settings : Form
    {
        gare GARA;

        public race_detections_settings(gare gara)
        {
            InitializeComponent();
            GARA = gara;
            this.Text = resource.b_settings;
            lblTitolo.Text = resource.dettaglio_giri_rilevazioni;
            chkAbilita.Text = resource.abilita;
            lblTempoMedio.Text = resource.tempo_medio_giro + " (sec.)";
            lblPercentuale.Text = "%";
            bSave.Text = resource.salva;
            bCancel.Text = resource.annulla;

            GaraConfig config = GaraConfig.CaricaConfigurazione(gara.id.ToString());
            chkAbilita.Checked = config.AbilitaVerificaGiri;
            // Assigning a NumericUpDown Value outside its range throws, so the stored number is
            // first raised to 0 and capped at the control's Maximum. For example, if Maximum were
            // 600, a stored 900 would show as 600.
            numTempoMedio.Value = Math.Min(numTempoMedio.Maximum, Math.Max(0, config.TempoMedioGiro));
            numPercentuale.Value = Math.Min(numPercentuale.Maximum, Math.Max(0, config.PercentualeRangeTempoVerificaGiri));
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                string id = GARA.id.ToString();
                // Each key is written by its own call, so a failure on a later key leaves the
                // earlier ones already stored. The catch keeps the dialog open.
                GaraConfig.ModificaSingoloValore(id, "AbilitaVerificaGiri", JsonValue.Create(chkAbilita.Checked));
                // The cast drops any fraction of the decimal Value, so 92.7 would be stored as 92.
                GaraConfig.ModificaSingoloValore(id, "TempoMedioGiro", JsonValue.Create((int)numTempoMedio.Value));
                GaraConfig.ModificaSingoloValore(id, "PercentualeRangeTempoVerificaGiri", JsonValue.Create((int)numPercentuale.Value));
                // OK is set only after all three writes succeed, which lets the caller tell a save
                // apart from Cancel or the window's close.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                globals.log.Error("race detections settings save: " + ex.Message);
                MessageBox.Show(ex.Message, resource.int_settings, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
