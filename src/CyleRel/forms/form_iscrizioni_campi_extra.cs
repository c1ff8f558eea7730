/*
 * Load reads the race's extra-field definitions, keeps those for the entry's route or route 0,
 * reads the entry's stored values, and adds one label and one editor per field to tblCampi. Each
 * editor is also kept in editors under the field id. Save reads back only that dictionary and
 * rewrites one value row per field on a single connection, then closes the form. Load errors only
 * go to the log, so the form can open empty. Save errors are logged and shown, and the form stays
 * open.
 */
using CyleRel.classes;
using Npgsql;
using Syncfusion.Windows.Forms;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.forms
{
    /// <summary>
    /// The extra field values of one registration: one editor per field defined for the race and
    /// for the entry's route (route 0 = every route), saved to iscrizioni_gara_campi_extra_valori.
    /// Checkbox values are stored as "True"/"False", array values as one of the field's choices.
    /// </summary>
    public partial class form_iscrizioni_campi_extra : Form
    {
        private gare GARA;
        private iscrizioni ISCRIZIONE;
        /// <summary>
        /// Maps field id to its editor. It is filled during Load and is the only list Save walks,
        /// so if Load fails partway, only the fields built so far are written.
        /// </summary>
        private Dictionary<int, Control> editors = new Dictionary<int, Control>();

        private void Traduci()
        {
            Text = Properties.resource.campi_extra;
            bSalva.Text = Properties.resource.salva;
        }

        public form_iscrizioni_campi_extra(gare gara, iscrizioni iscrizione)
        {
            InitializeComponent();
            Traduci();
            GARA = gara;
            ISCRIZIONE = iscrizione;
            // Trim drops the leading or trailing space left when the bib or the first name is
            // empty.
            lblIscritto.Text = $"{iscrizione.pettorale} {iscrizione.cognome} {iscrizione.nome}".Trim();
        }

        private async void form_iscrizioni_campi_extra_Load(object sender, EventArgs e)
        {
            try
            {
                // Ordering by id keeps the on-screen order the same as the definitions' row order
                // on every open.
                var campi = (await SelectRecordsAsyncCampi<iscrizioni_gara_campi_extra_definizioni>("public.iscrizioni_gara_campi_extra_definizioni", "id_gara", GARA.id))
                    .Where(c => c.id_percorso == 0 || c.id_percorso == ISCRIZIONE.id_percorso).OrderBy(c => c.id).ToList();
                var valori = await SelectRecordsAsync<iscrizioni_gara_campi_extra_valori>("public.iscrizioni_gara_campi_extra_valori", "id_iscrizione", ISCRIZIONE.id);
                if (campi.Count == 0) lblIscritto.Text += " - " + Properties.resource.tes_anagrafica_int_no_data;
                foreach (var campo in campi)
                {
                    // A field with no stored row gets "". A checkbox then starts unchecked, an
                    // integer stays at 0 and a combo selects the blank entry.
                    string valore = valori.FirstOrDefault(v => v.id_campo_extra == campo.id)?.valore_campo ?? "";
                    Control editor;
                    switch (campo.tipo_campo)
                    {
                        case tipi_campi.checkbox:
                            // The check ignores case, so the "True" written by bool.ToString on
                            // save reads back as checked.
                            editor = new CheckBox { Checked = valore.Equals("true", StringComparison.OrdinalIgnoreCase) };
                            break;
                        case tipi_campi.integer:
                            var num = new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue };
                            // Text that does not parse, such as "12a", leaves the editor at 0, and
                            // saving then writes "0".
                            if (int.TryParse(valore, out int n)) num.Value = n;
                            editor = num;
                            break;
                        case tipi_campi.array:
                            var cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                            // The blank first item lets a field stay unset. A stored value that is
                            // no longer among the choices falls back to it, and saving then writes
                            // "".
                            cmb.Items.Add("");
                            // This runs one extra query per array field, awaited one after another
                            // inside the loop.
                            foreach (var v in await SelectRecordsAsync<campi_extra_valori>("public.campi_extra_valori", "id_campo_extra", campo.id, true, "id", "ASC"))
                                cmb.Items.Add(v.valore_campo);
                            cmb.SelectedItem = cmb.Items.Contains(valore) ? valore : "";
                            editor = cmb;
                            break;
                        default:
                            editor = new TextBox { Text = valore };
                            break;
                    }
                    editor.Width = 220;
                    editor.Name = "campo_" + campo.id;
                    tblCampi.Controls.Add(new Label { Text = campo.nome_campo, ForeColor = Color.White, AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Left });
                    tblCampi.Controls.Add(editor);
                    editors[campo.id] = editor;
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("form_iscrizioni_campi_extra load: " + ex.Message);
            }
        }

        private async void bSalva_Click(object sender, EventArgs e)
        {
            try
            {
                using (var conn = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync();
                    foreach (var ed in editors)
                    {
                        // For example, a checked box saves "True", a NumericUpDown at 42 saves
                        // "42" after the decimal is cast to int, and a combo or text box saves its
                        // Text.
                        string valore = ed.Value is CheckBox chk ? chk.Checked.ToString()
                                      : ed.Value is NumericUpDown num ? ((int)num.Value).ToString()
                                      : ed.Value.Text;
                        // Delete followed by insert acts as an upsert for one field. Every field
                        // is rewritten, even unchanged or empty ones, and there is no transaction,
                        // so an error midway leaves the earlier fields already saved.
                        using (var cmd = new NpgsqlCommand(@"DELETE FROM public.iscrizioni_gara_campi_extra_valori WHERE id_iscrizione = @id_iscrizione AND id_campo_extra = @id_campo_extra;
                            INSERT INTO public.iscrizioni_gara_campi_extra_valori (id_gara, id_iscrizione, id_campo_extra, valore_campo) VALUES (@id_gara, @id_iscrizione, @id_campo_extra, @valore_campo)", conn))
                        {
                            cmd.Parameters.AddWithValue("id_gara", GARA.id);
                            cmd.Parameters.AddWithValue("id_iscrizione", ISCRIZIONE.id);
                            cmd.Parameters.AddWithValue("id_campo_extra", ed.Key);
                            cmd.Parameters.AddWithValue("valore_campo", valore);
                            await cmd.ExecuteNonQueryAsync();
                        }
                    }
                }
                // The form closes only after every row has been written. On an exception it stays
                // open with the user's input.
                Close();
            }
            catch (Exception ex)
            {
                globals.log.Error("form_iscrizioni_campi_extra save: " + ex.Message);
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
