/*
 * Edits the routes of one race in a grid bound to the BindingList bPercorsi, with the race id
 * choosing one of two paths. With id 0 the routes live only in memory: add and delete change the
 * list, and bSalva_Click inserts the race and then each route under the id the race insert
 * returned. With a saved race the list comes from the database, every finished cell edit is
 * written at once, add inserts and reloads, and delete removes the route's waves before the route.
 * bPercorsi is set only in the Load handler, and the grid and most buttons read it.
 */
using CyleRel.classes;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.Input.Enums;
using System.ComponentModel;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.forms
{
    /// <summary>
    /// Route editor. A race not yet saved (id 0, built by race_new) keeps its routes in memory and
    /// is written with its routes by bSalva; for a saved race every cell edit goes straight to
    /// public.percorsi and the waves of the selected route open in race_percorsi_ondate.
    /// </summary>
    public partial class race_percorsi_new : Form
    {
        /// <summary>
        /// Race being edited; its id is 0 until bSalva_Click stores the id returned by InsertGara.
        /// </summary>
        private gare GARA;
        /// <summary>
        /// Grid source: one default route for a new race, otherwise the rows read for GARA.id;
        /// replaced as a whole after each insert on a saved race.
        /// </summary>
        private BindingList<percorsi> bPercorsi;
        /// <summary>
        /// True once a new race and its routes have been written (race_new reads it on closing).
        /// </summary>
        public bool isGaraCreata = false;

        /// <summary>
        /// Computed on each read, so it turns false as soon as bSalva_Click assigns the new race
        /// id.
        /// </summary>
        private bool IsNuovaGara => GARA.id == 0;

        private void Traduci()
        {
            // Title and save caption depend on the mode; for a saved race the button only closes
            // the form.
            Text = IsNuovaGara ? Properties.resource.crea_percorsi : Properties.resource.imposta_percorsi;
            toolTip1.SetToolTip(bAddPercorso, Properties.resource.aggiungi);
            toolTip1.SetToolTip(bDeletePercorso, Properties.resource.cancella);
            toolTip1.SetToolTip(bOndate, Properties.resource.percorsi_ondate);
            bSalva.Text = IsNuovaGara ? Properties.resource.salva : Properties.resource.chiudi;
        }

        public race_percorsi_new(gare gara)
        {
            InitializeComponent();
            GARA = gara;
            // Must follow the assignment of GARA, because Traduci reads IsNuovaGara through it.
            Traduci();
            // Header shows the race name, then the race date as day/month/year.
            lblGara.Text = gara.nome_gara + " - " + gara.data_gara.ToString("dd/MM/yyyy");
            // Waves belong to saved routes, so they are offered only for a saved race.
            bOndate.Visible = !IsNuovaGara;
        }

        /// <summary>
        /// async void because it is an event handler; the grid gets its source only after the
        /// awaited read returns.
        /// </summary>
        private async void race_percorsi_new_Load(object sender, EventArgs e)
        {
            if (IsNuovaGara)
            {
                bPercorsi = new BindingList<percorsi>();
                // A new race opens with one route named from the resource text plus " 1"; the add
                // button names later routes from Count + 1.
                bPercorsi.Add(new percorsi() { nome = Properties.resource.race_percorsi_new_percorso + " 1", gun_start = DateTime.MinValue });
            }
            else
            {
                bPercorsi = await SelectDatasetPercorsi(GARA.id);
            }
            // Columns are built after bPercorsi exists, because CreateDatagrid binds it first.
            CreateDatagrid();
        }

        private void CreateDatagrid()
        {
            // Column set is rebuilt from scratch; AutoGenerateColumns is off, so only the columns
            // added below are shown.
            dgPercorsi.DataSource = bPercorsi;
            dgPercorsi.Columns.Clear();
            dgPercorsi.AllowEditing = true;
            dgPercorsi.AutoGenerateColumns = false;
            dgPercorsi.AllowResizingColumns = true;
            dgPercorsi.ShowRowHeader = false;
            dgPercorsi.SelectionMode = GridSelectionMode.Single;
            dgPercorsi.EditMode = EditMode.SingleClick;
            // ID comes first and is read-only because cell edits use it as the key of the database
            // row.
            dgPercorsi.Columns.Add(new GridNumericColumn() { MappingName = "id", HeaderText = "ID", AllowEditing = false, Width = 50, FormatMode = FormatMode.Numeric, NumberFormatInfo = globals.numberInt });
            foreach (var col in globals.dic_columns_percorsi_db)
            {
                // Each key must name a property of percorsi, since the property type picks the
                // column kind; a key with no property leaves prop null.
                var prop = typeof(percorsi).GetProperty(col.Key);
                // misura_velocita is tested before the type checks: a dropdown over
                // dic_misure_velocita that stores the Key and shows the Value. Bools get
                // checkboxes, strings 150-wide text columns, everything else integer columns, with
                // id_percorso_live read-only.
                if (col.Key == "misura_velocita")
                    dgPercorsi.Columns.Add(new GridComboBoxColumn() { MappingName = col.Key, HeaderText = col.Value, DisplayMember = "Value", ValueMember = "Key", DataSource = globals.dic_misure_velocita, DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList });
                else if (prop.PropertyType == typeof(bool))
                    dgPercorsi.Columns.Add(new GridCheckBoxColumn() { MappingName = col.Key, HeaderText = col.Value });
                else if (prop.PropertyType == typeof(string))
                    dgPercorsi.Columns.Add(new GridTextColumn() { MappingName = col.Key, HeaderText = col.Value, Width = 150 });
                else
                    dgPercorsi.Columns.Add(new GridNumericColumn() { MappingName = col.Key, HeaderText = col.Value, FormatMode = FormatMode.Numeric, NumberFormatInfo = globals.numberInt, AllowEditing = col.Key != "id_percorso_live" });
            }
            // durata_massima is added after the dictionary loop, so it is always the last column.
            dgPercorsi.Columns.Add(new GridNumericColumn() { MappingName = "durata_massima", HeaderText = Properties.resource.race_percorsi_durata_percorso, FormatMode = FormatMode.Numeric, NumberFormatInfo = globals.numberInt });
        }

        /// <summary>
        /// For a saved race the edited column of the route is written at once.
        /// </summary>
        private async void dgPercorsi_CurrentCellEndEdit(object sender, CurrentCellEndEditEventArgs e)
        {
            // A new race has no rows in the database yet; its edits stay in the list until
            // bSalva_Click.
            if (IsNuovaGara) return;
            try
            {
                if (e.DataRow.RowData is percorsi p)
                {
                    // The column's MappingName is used both as the property read by reflection and
                    // as the database column; editing "nome" writes the new text to the nome
                    // column of the row whose id is p.id.
                    string field_db = e.DataColumn.GridColumn.MappingName;
                    object value = typeof(percorsi).GetProperty(field_db).GetValue(p);
                    // A null property value is sent as DBNull.Value, so clearing a cell writes SQL
                    // NULL.
                    await UpdateRecordsAsync("public.percorsi", p.id, "id", new Dictionary<string, object> { { field_db, value ?? DBNull.Value } });
                }
            }
            catch (Exception ex)
            {
                // A failed write is only logged; the grid keeps the edited value.
                globals.log.Error("race_percorsi_new update: " + ex.Message);
            }
        }

        private async void bAddPercorso_Click(object sender, EventArgs e)
        {
            // A route starts with no gun start (DateTime.MinValue), as InsertPercorso needs a value.
            percorsi p = new percorsi() { id_gara = GARA.id, nome = Properties.resource.race_percorsi_new_percorso + " " + (bPercorsi.Count + 1), gun_start = DateTime.MinValue };
            // For a new race the route keeps id_gara 0; bSalva_Click sets the real id before
            // inserting it.
            if (IsNuovaGara)
            {
                bPercorsi.Add(p);
                return;
            }
            // After the insert the whole list is read back and rebound, so the grid shows the rows
            // as stored, including the new one's database id.
            await InsertPercorso(p);
            bPercorsi = await SelectDatasetPercorsi(GARA.id);
            dgPercorsi.DataSource = bPercorsi;
        }

        private async void bDeletePercorso_Click(object sender, EventArgs e)
        {
            // Does nothing when no route is selected.
            if (!(dgPercorsi.SelectedItem is percorsi p)) return;
            // A route of an unsaved race is dropped from the list without a confirmation.
            if (IsNuovaGara)
            {
                bPercorsi.Remove(p);
                return;
            }
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            if (MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_delete_selected, Properties.resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Waves with this id_percorso are deleted before the route, so none is left
                // referring to a removed route.
                await DeleteRecords("public.ondate", "id_percorso", p.id);
                await DeleteRecords("public.percorsi", p.id);
                // The row leaves the list only after both deletes have completed.
                bPercorsi.Remove(p);
            }
        }

        private void bOndate_Click(object sender, EventArgs e)
        {
            if (dgPercorsi.SelectedItem is percorsi p)
            {
                // Modal, owned by this form; the button is hidden for a new race, so this runs
                // only for saved routes.
                new race_percorsi_ondate(GARA, p).ShowDialog(this);
            }
        }

        private async void bSalva_Click(object sender, EventArgs e)
        {
            // Routes of a saved race are already written cell by cell, so saving only closes the
            // form.
            if (!IsNuovaGara)
            {
                Close();
                return;
            }
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            // A race cannot be created without at least one route.
            if (bPercorsi.Count == 0)
            {
                MessageBoxAdv.Show(Properties.resource.creare_almeno_un_percorso_msg, Properties.resource.creare_almeno_un_percorso_int, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Every route needs a name that is not empty or only spaces.
            if (bPercorsi.Any(p => string.IsNullOrWhiteSpace(p.nome)))
            {
                MessageBoxAdv.Show(Properties.resource.race_percorsi_msg_compila_dati, Properties.resource.avviso, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // The race is inserted first because each route needs its id; the routes are then
                // inserted one by one in list order.
                GARA.id = await InsertGara(GARA);
                foreach (percorsi p in bPercorsi)
                {
                    p.id_gara = GARA.id;
                    await InsertPercorso(p);
                }
                // Set only after the race and every route have been inserted; on an exception the
                // form stays open and shows the message instead.
                isGaraCreata = true;
                Close();
            }
            catch (Exception ex)
            {
                globals.log.Error("race_percorsi_new save: " + ex.Message);
                MessageBoxAdv.Show(ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
