/*
 * Shows the waves stored in public.ondate for one race and one course in an editable grid, and
 * writes changes back to the database. The constructor keeps the race and course, and their ids
 * filter every query the form runs. Load builds the grid once and binds it to bOndate. After that,
 * cell edits are saved one field at a time, the context menu deletes the selected waves and clears
 * that wave number from matching registrations, and the button appends a wave. After an insert or
 * delete, refreshDataGrid re-reads the rows and binds them again.
 */
using CyleRel.classes;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Interactivity;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.Input.Enums;
using System.ComponentModel;

namespace CyleRel.forms {
    public partial class race_percorsi_ondate : Form {
        private db_ralmetec.percorsi percorso;
        private db_ralmetec.gare gara;
        /// <summary>
        /// Each query returns a new list that replaces this one, so the grid only shows changes
        /// after the list is read again and assigned as DataSource.
        /// </summary>
        private BindingList<db_ralmetec.ondate> bOndate;
        /// <summary>
        /// GARA and PERCORSO are read at once, so both must be non-null. Their ids set the scope of
        /// every later select, insert and update.
        /// </summary>
        public race_percorsi_ondate(db_ralmetec.gare GARA, db_ralmetec.percorsi PERCORSO) {
            InitializeComponent();
            Traduci();
            lblGara.Text = GARA.nome_gara;
            lblPercorso.Text = PERCORSO.nome;
            gara = GARA;
            percorso = PERCORSO;
        }

        /// <summary>
        /// Runs after InitializeComponent, so the resource strings replace the window title and
        /// button text set by the designer.
        /// </summary>
        private void Traduci() {
            Text = Properties.resource.ondate;
            bCreaOndata.Text = Properties.resource.crea_ondata;
        }
        /// <summary>
        /// The database load comes before the column setup. AutoGenerateColumns is false and
        /// Columns is cleared, so only the five columns added below appear.
        /// </summary>
        private async Task CreateDatagridPercorsi() {
            List<db_ralmetec.FilterCondition> filterdev = new List<db_ralmetec.FilterCondition>
                    {
                        new db_ralmetec.FilterCondition("id_gara","=", gara.id),
                        new db_ralmetec.FilterCondition("id_percorso","=", percorso.id)
                    };
            // Both conditions must match, so the grid only shows this race's waves on this course.
            bOndate = await db_ralmetec.SelectRecordsAsyncMultiWhere<db_ralmetec.ondate>("public.ondate", filterdev);

            dgOndate.DataSource = bOndate;
            dgOndate.Columns.Clear();
            dgOndate.AllowEditing = true;
            dgOndate.AllowFiltering = true;
            dgOndate.AutoGenerateColumns = false;
            dgOndate.AllowResizingColumns = true;
            dgOndate.ShowRowHeader = false;
            dgOndate.AllowResizingColumns = true;
            dgOndate.AutoSizeController.AutoSizeCalculationMode = AutoSizeCalculationMode.SmartFit;
            dgOndate.AutoSizeColumnsMode = AutoSizeColumnsMode.Fill;
            dgOndate.SelectionMode = GridSelectionMode.Extended;
            dgOndate.EditMode = EditMode.SingleClick;
            dgOndate.AllowDeleting = true;
            dgOndate.Style.CurrentCellStyle.BorderThickness = GridBorderWeight.Thick;
            // The context menu for a record has one item, which deletes every selected row through
            // OnDeleteOndateClicked.
            dgOndate.RecordContextMenu = new ContextMenuStrip();
            dgOndate.RecordContextMenu.Items.Add(Properties.resource.cancella, null, OnDeleteOndateClicked);

            // The checkbox selector column works with Extended selection mode, so several waves
            // can be ticked and deleted together.
            dgOndate.Columns.Add(new GridCheckBoxSelectorColumn() {
                MappingName = "SelectorColumn",
                HeaderText = string.Empty,
                AllowCheckBoxOnHeader = true,
                Width = 34,
                CheckBoxSize = new Size(14, 14)
            });
            dgOndate.Columns.Add(new GridNumericColumn() {
                MappingName = "id",
                HeaderText = "ID",
                FormatMode = FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt
            });
            dgOndate.Columns.Add(new GridNumericColumn() {
                MappingName = "id_gara",
                HeaderText = Properties.resource.iscrizioni_dg_gara,
                FormatMode = FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt,
                Visible=false
            });
            dgOndate.Columns.Add(new GridNumericColumn() {
                MappingName = "id_percorso",
                HeaderText = Properties.resource.race_percorsi_new_percorso,
                FormatMode = FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt,
                Visible = false
            });
            dgOndate.Columns.Add(new GridNumericColumn() {
                MappingName = "num_ondata",
                HeaderText = Properties.resource.ondata,
                FormatMode = FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt
            });
            // The three id columns are locked because their values are keys and filters.
            // num_ondata is the only visible field that stays editable.
            foreach (GridColumn column in dgOndate.Columns) {
                if ((column.MappingName == "id") || (column.MappingName == "id_gara")
                    || (column.MappingName == "id_percorso")) {
                    column.AllowEditing = false;
                    continue;
                }
                column.AllowEditing = true;
            }
            // Rows are shown in ascending wave number. For example, waves 3, 1 and 2 display as 1,
            // 2, 3.
            dgOndate.SortColumnDescriptions.Add(new SortColumnDescription() {
                SortDirection = ListSortDirection.Ascending,
                ColumnName = "num_ondata",
            });
            dgOndate.RecordDeleting += DgOndate_RecordDeleting;
            dgOndate.CurrentCellEndEdit += DgOndate_CurrentCellEndEdit;

        }

        /// <summary>
        /// Saves a single edited cell. It reads the record's id by reflection, uses the column's
        /// MappingName as the database field, and passes the editor's value with the column's cell
        /// type to UpdateRecordAsync. Any exception is shown in a message box, and the grid keeps
        /// the edited value.
        /// </summary>
        private async void DgOndate_CurrentCellEndEdit(object sender, CurrentCellEndEditEventArgs e) {
            try
            {
                // This maps the edited row index to its bound object. The update is skipped when
                // no record sits at that row.
                object record = SelectionHelper.GetRecordAtRowIndex(dgOndate, e.DataRow.RowIndex);
                if (record != null) {
                    // Recupera il valore della chiave primaria
                    int recordId = (int)record.GetType().GetProperty("id").GetValue(record);
                    // Recupera l'intestazione della colonna e il valore nel database della colonna
                    string columnName = dgOndate.Columns[e.DataColumn.ColumnIndex].HeaderText;
                    // The header text is only a display label. MappingName is the name used as the
                    // database column.
                    string field_db = dgOndate.Columns[e.DataColumn.ColumnIndex].MappingName;
                    CurrentCellManager curCell = dgOndate.CurrentCell;
                    // Recupera il nuovo valore
                    string type = curCell.Column.CellType;
                    // The value comes from the cell's editor control, so it is what the user typed
                    // when editing ended.
                    object currValue = curCell.CellRenderer.GetControlValue();
                    await db_ralmetec.UpdateRecordAsync("public.ondate", recordId, field_db, currValue,type);
                }             
            } catch(Exception ex) {
                Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle= Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(ex.Message, "Error update", MessageBoxButtons.OK, MessageBoxIcon.Error);      
            }

        }

        private async void DgOndate_RecordDeleting(object sender, RecordDeletingEventArgs e) {

        }
        /// <summary>
        /// Runs only with at least one selected row and a Yes answer. Each wave is deleted by id.
        /// Then every registration for this race and course that carried that wave number gets
        /// n_ondata set to 0. For example, deleting wave 2 moves its registrations to 0. The grid
        /// reloads once, after the loop.
        /// </summary>
        private async void OnDeleteOndateClicked(object sender, EventArgs e) {
            if (dgOndate.SelectedItems.Count > 0) {
                var result = MessageBox.Show(Properties.resource.tes_anagrafica_msg_delete_selected,
                    Properties.resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes) {
                    try {
                        // bOndate is not changed until refreshDataGrid runs, so the selected items
                        // stay the same while the loop awaits each database call.
                        foreach (var item in dgOndate.SelectedItems) {
                            db_ralmetec.ondate ondata = (db_ralmetec.ondate)item;
                            await db_ralmetec.DeleteRecords("public.ondate", ondata.id);
                            // setta ondata a 0 a tutti gli iscritti con quella ondata 
                            // ondata selezionata e iscritti con ondata
                            Dictionary<string, object> where_cond = new Dictionary<string, object>();
                            where_cond["id_gara"] = gara.id;
                            where_cond["id_percorso"] = percorso.id;
                            // Registrations are matched by wave number rather than by wave id, so
                            // the race and course conditions are needed to keep other courses'
                            // wave 2 out of the match.
                            where_cond["n_ondata"] = ondata.num_ondata;
                            Dictionary<string, object> field_update = new Dictionary<string, object>();
                            field_update["n_ondata"] = 0;
                            await db_ralmetec.UpdateRecordsMultiWhereAsync("public.iscrizioni", where_cond, field_update);
                        }
                        await refreshDataGrid();
                    } catch (Exception ex) {
                    }
                }
            }
        }

        /// <summary>
        /// The handler is async void because it is an event handler. The grid is filled once the
        /// query completes.
        /// </summary>
        private async void race_percorsi_ondate_Load(object sender, EventArgs e) {
            await CreateDatagridPercorsi();
        }
        /// <summary>
        /// Uses the same two filters as the first load. Only DataSource changes, so the columns,
        /// sort order, menu and event handlers set up earlier stay in place.
        /// </summary>
        private async Task refreshDataGrid() {
            bOndate = new BindingList<db_ralmetec.ondate>();
            List<db_ralmetec.FilterCondition> filterdev = new List<db_ralmetec.FilterCondition>
                    {
                        new db_ralmetec.FilterCondition("id_gara","=", gara.id),
                        new db_ralmetec.FilterCondition("id_percorso","=", percorso.id)
                    };
            bOndate = await db_ralmetec.SelectRecordsAsyncMultiWhere<db_ralmetec.ondate>("public.ondate", filterdev);
            dgOndate.DataSource = bOndate;
            dgOndate.Refresh();
        }
        /// <summary>
        /// A new wave starts with DateTime.MinValue as its start time and partita set to false. The
        /// grid shows it only after the reload.
        /// </summary>
        private async void bCreaOndata_Click(object sender, EventArgs e) {
            try
            {
                db_ralmetec.ondate data = new db_ralmetec.ondate();
                data.id_gara = gara.id;
                data.id_percorso = percorso.id;
                data.start_time_ondate = DateTime.MinValue;
                data.partita = false;
                List<db_ralmetec.FilterCondition> filterdev = new List<db_ralmetec.FilterCondition> {
                        new db_ralmetec.FilterCondition("id_gara", "=", gara.id),
                        new db_ralmetec.FilterCondition("id_percorso", "=", percorso.id)
                    };
                // The next wave number is the highest number among this course's waves plus one,
                // so with waves 1 and 3 stored the new one gets 4.
                var existing = await db_ralmetec.SelectRecordsAsyncMultiWhere<db_ralmetec.ondate>("public.ondate", filterdev);
                // DefaultIfEmpty(0) covers a course with no waves yet, so its first wave gets
                // number 1 instead of Max throwing on an empty sequence.
                int next_ondata = existing.Select(o => o.num_ondata).DefaultIfEmpty(0).Max();
                data.num_ondata = next_ondata + 1;
                // The id returned by the insert is stored on data. The grid still reloads from the
                // database rather than adding data to the list.
                int id_new = await db_ralmetec.InsertAsyncReturnId("public.ondate", data);
                data.id = id_new;
                await refreshDataGrid();
            } catch (Exception ex){
            }
        }
    }
}
