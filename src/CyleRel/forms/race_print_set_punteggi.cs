/*
 * Loads the position-to-points table into a two-column grid when the form opens, and on save
 * stores the chosen ranking type in the user settings and passes the whole grid to
 * InserisciInTabellaPosizionePunti. Row 0 of the grid holds the headers, so data rows start at row
 * 1.
 */
using CyleRel.classes;
using Npgsql;
using Syncfusion.Windows.Forms;

namespace CyleRel.forms
{
    /// <summary>
    /// Points settings: the position-to-points table (public.punteggi, column 1 position, column 2
    /// points) and the ranking the points follow (Settings report_punteggi: 0 absolute, 1 category,
    /// 2 sex, as dic_stampe_punteggi).
    /// </summary>
    public partial class race_print_set_punteggi : Form
    {
        private void Traduci()
        {
            Text = Properties.resource.punteggi;
            lblTipo.Text = Properties.resource.calcolo_punteggi;
            bSalva.Text = Properties.resource.salva;
            toolTip1.SetToolTip(bAggiungiRiga, Properties.resource.aggiungi);
            // Row 0 is the header row; column 1 holds the position and column 2 the points.
            gridPunteggi[0, 1].Text = Properties.resource.posizione;
            gridPunteggi[0, 2].Text = Properties.resource.punti;
        }

        public race_print_set_punteggi()
        {
            InitializeComponent();
            Traduci();
        }

        private async void race_print_set_punteggi_Load(object sender, EventArgs e)
        {
            // The combobox binds to a list of key/value pairs; SelectedValue picks the entry whose
            // Key equals the saved setting.
            cmbTipo.DataSource = globals.dic_stampe_punteggi.ToList();
            cmbTipo.DisplayMember = "Value";
            cmbTipo.ValueMember = "Key";
            cmbTipo.SelectedValue = Properties.Settings.Default.report_punteggi;
            try
            {
                var righe = new List<(int, int)>();
                using (var conn = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync();
                    using (var cmd = new NpgsqlCommand("SELECT posizione, punti FROM public.punteggi ORDER BY posizione", conn))
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync()) righe.Add((reader.GetInt32(0), reader.GetInt32(1)));
                    }
                }
                // At least 10 rows are kept for filling in: with 4 stored rows the grid still has
                // 10, rows 5 to 10 empty. Stored row i is written to grid row i + 1.
                gridPunteggi.RowCount = Math.Max(righe.Count, 10);
                for (int i = 0; i < righe.Count; i++)
                {
                    gridPunteggi[i + 1, 1].Text = righe[i].Item1.ToString();
                    gridPunteggi[i + 1, 2].Text = righe[i].Item2.ToString();
                }
            }
            catch (Exception ex)
            {
                // A read failure is only logged, leaving the grid empty apart from the headers.
                globals.log.Error("race_print_set_punteggi load: " + ex.Message);
            }
        }

        private void bAggiungiRiga_Click(object sender, EventArgs e)
        {
            // The new row gets its own row number as its position, for example 11 after 10 rows,
            // with points left blank.
            gridPunteggi.RowCount++;
            gridPunteggi[gridPunteggi.RowCount, 1].Text = gridPunteggi.RowCount.ToString();
        }

        private async void bSalva_Click(object sender, EventArgs e)
        {
            // The cast needs a selected entry; the setting is saved before the table is written.
            Properties.Settings.Default.report_punteggi = (int)cmbTipo.SelectedValue;
            Properties.Settings.Default.Save();
            await db_ralmetec.InserisciInTabellaPosizionePunti(gridPunteggi);
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            MessageBoxAdv.Show(Properties.resource.msg_salvataggio_dati_ok, Properties.resource.punteggi, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
