/*
 * Previews the detections in a CSV file and imports them when the user confirms. The constructor
 * loads the rows through chip_conversion.ShowCsvDetections into the grid. Confirm then calls
 * chip_conversion.ImportCsvDetections on the same path, with the manual flag and the chosen type.
 * Only a successful import sets DialogResult to OK and closes the dialog.
 */
namespace CyleRel.forms
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using classes;
    using CyleRel.Properties;
    using static CyleRel.classes.db_ralmetec;

    /// <summary>
    /// Shows the detections read from a CSV file and, on Confirm, queues them for the race console
    /// like the readers' ones. With "Manuale" checked they are queued as manual detections of the
    /// chosen type, whatever device the file names.
    /// </summary>
    public partial class import_csv_detections : Form
    {
        string file_csv;
        BindingList<rilevazioni> bRilevazioni;

        /// <summary>Detections queued by Confirm, 0 until then.</summary>
        public int imported_count { get; private set; }

        public import_csv_detections(string file)
        {
            InitializeComponent();
            file_csv = file;
            this.Text = resource.importa_rilevazioni_csv;
            lblTitolo.Text = resource.import_csv_text + ": " + Path.GetFileName(file);
            chkManuale.Text = resource.manuale;
            lblTipo.Text = resource.tipologia_rilevazione;
            bConfirm.Text = resource.csv_excel_import_conferma;
            bCancel.Text = resource.annulla;
            colChip.HeaderText = resource.iscrizioni_chip;
            colOrario.HeaderText = resource.orario;
            colAntenna.HeaderText = resource.frm_devices_antenna;
            colDispositivo.HeaderText = resource.frm_devices_box_label;

            // The combo shows each Value, but Confirm passes SelectedIndex, the row's position in
            // this list.
            cmbTipoRilevazione.DataSource = new BindingSource(globals.race_box_type, null);
            cmbTipoRilevazione.DisplayMember = "Value";
            cmbTipoRilevazione.ValueMember = "Key";

            bRilevazioni = chip_conversion.ShowCsvDetections(file, out string error_msg);
            dgRilevazioni.AutoGenerateColumns = false;
            dgRilevazioni.DataSource = bRilevazioni;
            lblCount.Text = resource.record_importati_int + ": " + bRilevazioni.Count;
            // With zero preview rows nothing can be confirmed, but a read error is still shown
            // next to the count.
            bConfirm.Enabled = bRilevazioni.Count > 0;
            if (error_msg != "")
            {
                lblCount.Text += "  " + ErrorText(error_msg);
            }
        }

        /// <summary>
        /// Either way the result is msg_error_import_csv with its placeholder filled, by the file
        /// name for an I/O error.
        /// </summary>
        private string ErrorText(string error_msg)
        {
            // chip_conversion gives the resource message itself on an I/O error, else the exception text.
            return string.Format(resource.msg_error_import_csv, error_msg == resource.msg_error_import_csv ? Path.GetFileName(file_csv) : error_msg);
        }

        private void chkManuale_CheckedChanged(object sender, EventArgs e)
        {
            // The type only matters in manual mode, though its index is passed to the import in
            // both modes.
            cmbTipoRilevazione.Enabled = chkManuale.Checked;
        }

        private void bConfirm_Click(object sender, EventArgs e)
        {
            // The file is read again here, so the previewed list is not what gets imported.
            imported_count = chip_conversion.ImportCsvDetections(file_csv, chkManuale.Checked, cmbTipoRilevazione.SelectedIndex, out string error_msg);
            if (error_msg != "")
            {
                MessageBox.Show(ErrorText(error_msg), resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On error the dialog stays open, so the user can retry or cancel.
                return;
            }
            MessageBox.Show(resource.msg_import_csv_ok + " (" + imported_count + ")", resource.record_importati_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // imported_count stays 0 on cancel.
            Close();
        }
    }
}
