/*
 * Edits a race's extra registration fields in a grid, backed directly by the database. On load,
 * the route dictionary and the type list are filled first. The grid columns are built next, then
 * the rows are fetched. Adding, editing or deleting a field writes to the database at once and
 * then reloads, rather than trusting the bound list. The grid's current selection drives the side
 * panel of choices, which RefreshValori rebuilds after every change that could affect it.
 */
using CyleRel.classes;
using Npgsql;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using System.ComponentModel;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.forms
{
    /// <summary>
    /// The race's extra registration fields (iscrizioni_gara_campi_extra_definizioni): name, type
    /// (tipi_campi) and route (0 = every route). An array field offers the choices kept in
    /// campi_extra_valori, listed on the right when the field is selected.
    /// </summary>
    public partial class race_settings_extra_fields : Form
    {
        /// <summary>
        /// Set once in the constructor; its id scopes every query and insert on this form.
        /// </summary>
        private gare GARA;
        /// <summary>
        /// Replaced on each RefreshDatagrid. It is also the list the duplicate-name check in
        /// bAggiungi_Click scans, so it must be non-null before the user can click Add.
        /// </summary>
        private BindingList<iscrizioni_gara_campi_extra_definizioni> bCampi;
        /// <summary>
        /// The same instance feeds cmbPercorso (as a list copy) and the grid's route column
        /// (directly), so it has to be filled before CreateDatagrid runs.
        /// </summary>
        private Dictionary<int, string> DicPercorsi = new Dictionary<int, string>();

        /// <summary>
        /// Needs the controls from InitializeComponent. The delete and value buttons have no text,
        /// so their labels go into tooltips instead.
        /// </summary>
        private void Traduci()
        {
            Text = Properties.resource.campi_extra;
            lblNomeCampo.Text = Properties.resource.log_nome_campo;
            lblTipoCampo.Text = Properties.resource.tipo_campo;
            lblPercorso.Text = Properties.resource.percorsi;
            bAggiungi.Text = Properties.resource.aggiungi;
            toolTip1.SetToolTip(bElimina, Properties.resource.cancella);
            toolTip1.SetToolTip(bAggiungiValore, Properties.resource.aggiungi);
            toolTip1.SetToolTip(bEliminaValore, Properties.resource.cancella);
        }

        public race_settings_extra_fields(gare gara)
        {
            InitializeComponent();
            Traduci();
            GARA = gara;
        }

        private async void race_settings_extra_fields_Load(object sender, EventArgs e)
        {
            // Key 0 lets a field with id_percorso 0 display as applying to every route, both in
            // the combo and in the grid column.
            DicPercorsi[0] = Properties.resource.race_percorsi_new_tutti;
            foreach (var p in await SelectDatasetPercorsi(GARA.id)) DicPercorsi[p.id] = p.nome;
            // With Key as ValueMember, SelectedValue is the route id as an int, which
            // bAggiungi_Click casts directly.
            cmbPercorso.DataSource = DicPercorsi.ToList();
            cmbPercorso.DisplayMember = "Value";
            cmbPercorso.ValueMember = "Key";
            cmbTipoCampo.DataSource = globals.dic_tipi_campi_extra.ToList();
            cmbTipoCampo.DisplayMember = "Value";
            cmbTipoCampo.ValueMember = "Key";
            // Columns before rows, so the grid binds to the four columns defined there and not to
            // generated ones.
            CreateDatagrid();
            await RefreshDatagrid();
        }

        private void CreateDatagrid()
        {
            // Clearing first keeps a repeated call from stacking duplicate columns.
            dgCampi.Columns.Clear();
            dgCampi.AllowEditing = true;
            dgCampi.AutoGenerateColumns = false;
            dgCampi.ShowRowHeader = false;
            dgCampi.SelectionMode = GridSelectionMode.Single;
            dgCampi.EditMode = EditMode.SingleClick;
            // The id is the key used by the update and delete statements, so it stays read-only.
            dgCampi.Columns.Add(new GridTextColumn() { MappingName = "id", HeaderText = "ID", AllowEditing = false, Width = 50 });
            dgCampi.Columns.Add(new GridTextColumn() { MappingName = "nome_campo", HeaderText = Properties.resource.log_nome_campo, Width = 180 });
            dgCampi.Columns.Add(new GridComboBoxColumn() { MappingName = "tipo_campo", HeaderText = Properties.resource.tipo_campo, DisplayMember = "Value", ValueMember = "Key", DataSource = globals.dic_tipi_campi_extra, DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList, Width = 120 });
            // Maps the stored route id to its name; an id missing from DicPercorsi has no display
            // text.
            dgCampi.Columns.Add(new GridComboBoxColumn() { MappingName = "id_percorso", HeaderText = Properties.resource.percorsi, DisplayMember = "Value", ValueMember = "Key", DataSource = DicPercorsi, DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList, Width = 150 });
        }

        private async Task RefreshDatagrid()
        {
            try
            {
                // Loads only this race's definitions, matched on id_gara.
                bCampi = await SelectRecordsAsyncCampi<iscrizioni_gara_campi_extra_definizioni>("public.iscrizioni_gara_campi_extra_definizioni", "id_gara", GARA.id);
                dgCampi.DataSource = bCampi;
                // The selected row may have changed or disappeared with the new list, so the
                // choices panel is resynced.
                await RefreshValori();
            }
            catch (Exception ex)
            {
                // Leaves an empty list on a failed first load so the duplicate check still has
                // something to scan; an earlier list is kept as is.
                bCampi ??= new BindingList<iscrizioni_gara_campi_extra_definizioni>();
                globals.log.Error("race_settings_extra_fields load: " + ex.Message);
            }
        }

        private async void bAggiungi_Click(object sender, EventArgs e)
        {
            string nome = txtNomeCampo.Text.Trim();
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            // The name is trimmed first, so a name of only spaces is rejected as empty.
            if (nome == "")
            {
                MessageBoxAdv.Show(Properties.resource.race_new_msg_fill_data, Properties.resource.avviso, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The comparison ignores case, so "Taglia" is refused when "taglia" already exists. It
            // only sees the rows loaded in bCampi.
            if (bCampi.Any(c => string.Equals(c.nome_campo, nome, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBoxAdv.Show(Properties.resource.msg_campi_duplicati, Properties.resource.msg_campi_duplicati_int, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The type key goes in as text and is cast to the tipi_campi enum inside SQL, since a
            // plain string parameter would not match the column type.
            await EseguiSql(@"INSERT INTO public.iscrizioni_gara_campi_extra_definizioni (id_gara, id_percorso, nome_campo, tipo_campo)
                              VALUES (@id_gara, @id_percorso, @nome_campo, CAST(@tipo_campo AS tipi_campi))",
                new Dictionary<string, object> { { "id_gara", GARA.id }, { "id_percorso", (int)cmbPercorso.SelectedValue }, { "nome_campo", nome }, { "tipo_campo", cmbTipoCampo.SelectedValue.ToString() } });
            txtNomeCampo.Text = "";
            // Reloading brings in the database-assigned id of the new row.
            await RefreshDatagrid();
        }

        private async void dgCampi_CurrentCellEndEdit(object sender, CurrentCellEndEditEventArgs e)
        {
            // The row object already holds the edited value when this runs; it is written back
            // from there.
            if (!(e.DataRow.RowData is iscrizioni_gara_campi_extra_definizioni campo)) return;
            string col = e.DataColumn.GridColumn.MappingName;
            // The type column needs the SQL cast. Name and route go through the generic update,
            // reading the property whose name equals the column's MappingName; a null value is
            // sent as "".
            if (col == "tipo_campo")
                await EseguiSql("UPDATE public.iscrizioni_gara_campi_extra_definizioni SET tipo_campo = CAST(@v AS tipi_campi) WHERE id = @id",
                    new Dictionary<string, object> { { "v", campo.tipo_campo.ToString() }, { "id", campo.id } });
            else if (col == "nome_campo" || col == "id_percorso")
                await UpdateRecordsAsync("public.iscrizioni_gara_campi_extra_definizioni", campo.id, "id",
                    new Dictionary<string, object> { { col, typeof(iscrizioni_gara_campi_extra_definizioni).GetProperty(col).GetValue(campo) ?? "" } });
            // A type edit can turn a field into an array field or out of one, which shows or hides
            // the panel.
            await RefreshValori();
        }

        /// <summary>
        /// Removes the field with its choices, the entries' values and the category conditions on it.
        /// </summary>
        private async void bElimina_Click(object sender, EventArgs e)
        {
            // Without a selected row there is nothing to delete.
            if (!(dgCampi.SelectedItem is iscrizioni_gara_campi_extra_definizioni campo)) return;
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            if (MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_delete_selected, Properties.resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Rows that refer to the field by id_campo_extra go first and the definition last, so
            // no choice, entry value or category condition is left pointing to a missing field.
            await DeleteRecords("public.campi_extra_valori", "id_campo_extra", campo.id);
            await DeleteRecords("public.iscrizioni_gara_campi_extra_valori", "id_campo_extra", campo.id);
            await DeleteRecords("public.categorie_condizioni", "id_campo_extra", campo.id);
            await DeleteRecords("public.iscrizioni_gara_campi_extra_definizioni", campo.id);
            await RefreshDatagrid();
        }

        private async void dgCampi_SelectionChanged(object sender, SelectionChangedEventArgs e) => await RefreshValori();

        /// <summary>
        /// Shows the choices of the selected field when it is an array field.
        /// </summary>
        private async Task RefreshValori()
        {
            var campo = dgCampi.SelectedItem as iscrizioni_gara_campi_extra_definizioni;
            // The list is cleared even when the panel is hidden, so a non-array field never shows
            // stale choices.
            pnlValori.Visible = campo != null && campo.tipo_campo == tipi_campi.array;
            lstValori.Items.Clear();
            if (!pnlValori.Visible) return;
            lblValori.Text = campo.nome_campo;
            // Sorted by id ascending, so choices appear in the order they were added.
            foreach (var v in await SelectRecordsAsync<campi_extra_valori>("public.campi_extra_valori", "id_campo_extra", campo.id, true, "id", "ASC"))
                lstValori.Items.Add(v.valore_campo);
        }

        private async void bAggiungiValore_Click(object sender, EventArgs e)
        {
            if (!(dgCampi.SelectedItem is iscrizioni_gara_campi_extra_definizioni campo) || txtValore.Text.Trim() == "") return;
            // The trimmed text is stored; blank input or no selected field returns before any
            // insert.
            await InsertAsync("public.campi_extra_valori", new campi_extra_valori { id_campo_extra = campo.id, valore_campo = txtValore.Text.Trim() });
            txtValore.Text = "";
            await RefreshValori();
        }

        private async void bEliminaValore_Click(object sender, EventArgs e)
        {
            if (!(dgCampi.SelectedItem is iscrizioni_gara_campi_extra_definizioni campo) || lstValori.SelectedItem == null) return;
            // Matches on the value's text rather than an id, so every choice of this field with
            // that same text is removed together.
            await EseguiSql("DELETE FROM public.campi_extra_valori WHERE id_campo_extra = @id AND valore_campo = @v",
                new Dictionary<string, object> { { "id", campo.id }, { "v", lstValori.SelectedItem.ToString() } });
            await RefreshValori();
        }

        /// <summary>
        /// Opens a fresh connection per call and binds each dictionary entry as a named parameter.
        /// Errors are only logged, so callers carry on and reload, and a failed write simply shows
        /// the old data.
        /// </summary>
        private static async Task EseguiSql(string sql, Dictionary<string, object> parametri)
        {
            try
            {
                using (var conn = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync();
                    using (var cmd = new NpgsqlCommand(sql, conn))
                    {
                        foreach (var p in parametri) cmd.Parameters.AddWithValue(p.Key, p.Value);
                        await cmd.ExecuteNonQueryAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("race_settings_extra_fields: " + ex.Message);
            }
        }
    }
}
