/*
 * Collects a new event's date, discipline, name, place, organiser and description, packs them into
 * a gare object and passes it to race_percorsi_new, shown as a modal dialog. When that dialog
 * closes with isGaraCreata set, this form reports success, clears its inputs and asks the parent
 * form_races to show a race_list. The constructor must run InitializeComponent before Traduci and
 * loadDiscipline, because both write to designer-created controls.
 */
using static CyleRel.classes.db_ralmetec;
using CyleRel.Properties;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Windows.Forms;
using FontAwesome.Sharp;

namespace CyleRel.forms {
    public partial class race_new : Form {
        /// <summary>
        /// Kept so a race_list can be opened inside the parent after an event is created.
        /// </summary>
        private form_races parentForm;

        void Traduci() {
            lblOrganizzazione.Text = resource.race_new_organizzazione;
            lblLuogo.Text = resource.race_new_localita;
            label1.Text = resource.race_new_new_event;
            lblDescrizione.Text = resource.race_new_descrizione;
            lblNomeEvento.Text = resource.race_new_nome_evento;
            lblEventType.Text = resource.race_new_tipologia;
            lblEventDatetime.Text = resource.race_new_data_ora;
            Text = resource.race_new_new_event;
            bProceed.Text = resource.race_new_create_percorsi;
        }

	    public race_new(form_races parent) {

            InitializeComponent();            
            Traduci();
			
            parentForm = parent;
			loadDiscipline();
            DateTimeEvent.Value = DateTime.Now;
        }

        private void loadDiscipline() {
            try {

			string cID = resource.race_disciplines;
            // Each non-empty line of race_disciplines is split on ';'. Field 1 is shown when
            // lingua is "it-IT" and field 2 otherwise, so the line "a;b;c" adds "b" or "c".
            string[] record = cID.Split(new[] { "\r\n" }, StringSplitOptions.None);


            foreach(string v in record) {
				if (String.IsNullOrEmpty(v)) continue;
				string[] parti = v.Split(';');

				if (CyleRel.Properties.Settings.Default.lingua == "it-IT")
					cmbDisciplina.Items.Add(parti[1]);
				else
					cmbDisciplina.Items.Add(parti[2]);
					// Runs on every pass of the loop, so the first discipline ends up selected.
					cmbDisciplina.SelectedIndex = 0;
				}
			}catch {}
		}

        private void bProceed_Click(object sender, EventArgs e) {
            if (txtEventName.Text != "" && DateTimeEvent.Value != null) {
                gare obj = new gare();
                obj.data_gara = Convert.ToDateTime(DateTimeEvent.Value);
                obj.nome_gara = txtEventName.Text;
                // Stores a one-based position, so index 0 becomes "1".
                obj.disciplina = (cmbDisciplina.SelectedIndex + 1).ToString();

                obj.descrizione = txtDescrizione.Text;

                obj.luogo = txtLuogo.Text;
                obj.organizzazione = txtOrganizzazione.Text;

                obj.live_link_edit = "";
                obj.live_link_public = "";

                var f = new race_percorsi_new(obj);
                // Attached before ShowDialog so the dialog's closing is seen.
                f.FormClosing += new FormClosingEventHandler(f_percorsi_FormClosing);
                f.ShowDialog();

            } else {
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(resource.race_new_msg_fill_data, resource.race_new_msg_fill_data_int, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void f_percorsi_FormClosing(Object? sender, FormClosingEventArgs e) {
            try {
                if ((sender as race_percorsi_new).isGaraCreata) {
                    
                        MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                        MessageBoxAdv.Show(resource.msg_gara_creata, resource.successo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Resets the inputs so another event can be entered.
                        cmbDisciplina.SelectedIndex = 0;
                        txtEventName.Text = String.Empty;
                        txtDescrizione.Text = String.Empty;
                        txtLuogo.Text = String.Empty;
                        txtOrganizzazione.Text = String.Empty;

                        //Riapro la lista delle gare
                        race_list form = new race_list(parentForm);
                        parentForm.OpenChildForm(form);

                    
                }
            }catch {}
        }

    }
}
