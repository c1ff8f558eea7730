/*
 * Event handlers tie the dgIscrizioni grid and its context-menu controls to the public.iscrizioni
 * table of the current GARA. The flow is the same for cell edits, checkbox clicks, combo
 * selections and deletions: each writes its change through db_ralmetec, and most of them then call
 * FillDataset, which reloads bIscrizioni and rebinds the grid. Drawing handlers colour or relabel
 * cells from the row data and from the shared fields ListIdRecordLiveUpdate, DicPercorsi and
 * bOndate. The edit handlers refresh those fields before repainting. Selection, filter and reset
 * handlers keep the counter label and the selection buttons in step with what the grid shows.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using CyleRel.Properties;
using Npgsql;
using Syncfusion.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Syncfusion.WinForms.DataGrid.Events;
using System.Data;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Interactivity;
using Syncfusion.Windows.Forms.Grid;
using static System.Drawing.Color;
using System.Text.RegularExpressions;
using System.Reflection;

namespace CyleRel.forms
{
    public partial class form_iscrizioni : Form
    {
        private async void DgIscrizioni_CurrentCellValidated(object sender, CurrentCellValidatedEventArgs e)
        {
            // The grid row index is turned into an index into View.Records. The handler treats a
            // negative result as no record and stops before reading any data.
            int recordIndex = DataGridIndexResolver.ResolveToRecordIndex(dgIscrizioni.TableControl, dgIscrizioni.CurrentCell.RowIndex);


            if (recordIndex < 0)
                return;

            var recordEntry = dgIscrizioni.View.Records.GetItemAt(recordIndex);
            if (recordEntry == null)
                return;

            // A route edit reloads the ondate rows for this GARA and the chosen id_percorso. It
            // also replaces the combo source of the whole n_ondata column, so every row's combo
            // then lists the waves of the route edited last.
            if (e.Column.MappingName == "id_percorso")
            {
                var selectedValue = e.NewValue;
                List<FilterCondition> filterdev = new List<FilterCondition>
                {
                    new FilterCondition("id_gara", "=", GARA.id),
                    new FilterCondition("id_percorso", "=", selectedValue)
                };
                // bOndate is a shared field. ToolStripModificaOndata_SelectedIndexChanged also
                // looks its ids up, so that handler sees whatever route was loaded here last.
                bOndate = await db_ralmetec.SelectRecordsAsyncMultiWhere<ondate>("public.ondate", filterdev);
                GridComboBoxColumn comboBoxColumn = dgIscrizioni.Columns["n_ondata"] as GridComboBoxColumn;
                // The list is sorted by num_ondata before binding, so the combo shows waves in
                // ascending number order.
                var ordinata = new BindingList<ondate>(
                bOndate.OrderBy(o => o.num_ondata).ToList());
                comboBoxColumn.DataSource = ordinata;
                // Changing the route resets the start wave to 0, because waves are looked up by
                // race and route and the old wave would not belong to the new route. The new route
                // is compared with the cell's own old value, so each row is checked against its
                // own previous route.
                if (!Equals(selectedValue, e.OldValue))
                {
                    iscrizioni myRecord = recordEntry as iscrizioni;
                    if (myRecord != null)
                    {
                        // The bound object is changed first so the cell shows 0 at once. The
                        // database row is written next, and FillDataset then reloads the rows from
                        // the table.
                        myRecord.n_ondata = 0;
                        await db_ralmetec.UpdateRecordAsync("public.iscrizioni", myRecord.id, "n_ondata", 0, "Numeric");
                        FillDataset();
                    }

                }

                previousValue = selectedValue;

            }
            // When the n_ondata cell is left with a null value, the combo source is rebuilt from
            // the row's own id_percorso. This source is not sorted, unlike the one built for a
            // route edit.
            if (e.Column.MappingName == "n_ondata")
            {
                iscrizioni isc = (e.RowData as iscrizioni);
                var selectedValue = e.NewValue;
                if (selectedValue == null)
                {
                    List<FilterCondition> filterdev = new List<FilterCondition>
                    {
                        new FilterCondition("id_gara", "=", GARA.id),
                        new FilterCondition("id_percorso", "=", isc.id_percorso)
                    };
                    bOndate = await db_ralmetec.SelectRecordsAsyncMultiWhere<ondate>("public.ondate", filterdev);
                    GridComboBoxColumn comboBoxColumn = dgIscrizioni.Columns["n_ondata"] as GridComboBoxColumn;
                    comboBoxColumn.DataSource = bOndate;
                }
            }

        }
        /// <summary>
        /// An edit in the secondary-category detail grid persists only categoria_override, whatever
        /// column was edited. UpdateRecordsAsync receives a column-to-value dictionary plus the key
        /// column name "id" and the record's id.
        /// </summary>
        private async void CategorieSecLevel_CurrentCellEndEdit(object sender, Syncfusion.WinForms.DataGrid.Events.CurrentCellEndEditEventArgs e)
        {
            
            try
            {
                
                var record = e.DataRow.RowData as categorie_secondarie_iscrizioni;
                if (record != null)
                {
                    Dictionary<string, object> dic_update = new Dictionary<string, object>();

                    dic_update["categoria_override"] = record.categoria_override;

                    await db_ralmetec.UpdateRecordsAsync("public.categorie_secondarie_iscrizioni", record.id, "id", dic_update);
                    // The main rows are reloaded after the write. Any exception from the update is
                    // shown to the user instead of being raised.
                    FillDataset();

                }
            }
            catch (Exception w)
            {
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(w.Message, "Error update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        private void DgIscrizioni_QueryButtonCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryButtonCellStyleEventArgs e)
        {
        }
        /// <summary>
        /// Only a button in the DetailFields column opens anything: a non-modal
        /// form_iscrizioni_campi_extra built from GARA and the clicked row's record. A failing cast
        /// or lookup is caught, and then no form opens.
        /// </summary>
        private void DgIscrizioni_CellButtonClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellButtonClickEventArgs e)

        {
            try
            {
                int row = e.RowIndex;
                string column = e.Column.MappingName;
                iscrizioni record = (iscrizioni)dgIscrizioni.GetRecordAtRowIndex(row);
                if (column == "DetailFields")
                {
                    form_iscrizioni_campi_extra f1 = new form_iscrizioni_campi_extra(GARA, record);
                    f1.Show();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Paints group captions and the first cell of data rows. Group captions get a readable
        /// label, and the first cell marks rows that appear in the live update log.
        /// </summary>
        private void DgIscrizioni_DrawCell(object sender, Syncfusion.WinForms.DataGrid.Events.DrawCellEventArgs e)
        {
            
            // For a group caption, every active grouping column is checked against the group key.
            // Grouping by id_percorso with key 3 and 12 records gives DicPercorsi[3] + ": 12". A
            // tipo_pagamento key is mapped through globals.dic_tipi_pagamento the same way.
            if (e.DataRow.RowType == RowType.CaptionCoveredRow)
            {
                if (!string.IsNullOrEmpty(e.DisplayText))

                {
                    string tag_group = string.Empty;
                    if (e.DataRow.RowData is Syncfusion.Data.Group)
                    {
                        Syncfusion.Data.Group group = e.DataRow.RowData as Syncfusion.Data.Group;
                        if (group != null)
                        {
                            // Change the caption 
                            try
                            {
                                if (group.Key != null)
                                {
                                    if (group.Key.ToString() != "")
                                    {
                                        foreach (GroupColumnDescription groupbycol in dgIscrizioni.GroupColumnDescriptions)
                                        {
                                            if (groupbycol.ColumnName == "tipo_pagamento")
                                            {
                                                e.DisplayText = globals.dic_tipi_pagamento[group.Key.ToString()] + ": " + group.Records.Count.ToString();
                                            }
                                            if (groupbycol.ColumnName == "id_percorso")
                                            {
                                                // A key that DicPercorsi lacks, or that is not
                                                // numeric, throws here. The inner catch swallows it,
                                                // and the caption keeps whatever text it held
                                                // before.
                                                try
                                                {
                                                    e.DisplayText = DicPercorsi[Convert.ToInt32(group.Key)] + ": " + group.Records.Count.ToString();
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    

                                }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            // Outside row 0, the cell in column 0 turns red when the row's id_iscrizione_live is
            // in ListIdRecordLiveUpdate. That list is reloaded from GetUpdateRecordsLog after each
            // edit of the main grid.
            if (e.RowIndex != 0)
            {
                if (e.ColumnIndex == 0)
                {
                    try
                    {
                        var rowdata = e.DataRow.RowData as iscrizioni;
                        if(rowdata != null)
                        {
                            if (ListIdRecordLiveUpdate != null && rowdata.id_iscrizione_live != null)

                                {
                                    if (ListIdRecordLiveUpdate.Contains(rowdata.id_iscrizione_live.Value))
                                    {
                                        e.Style.BackColor = globals.color_red_datagrid;

                                    }

                                }
                        }
                        
                        
                    }
                    catch
                    {
                    }


                }
            }
        }
        /// <summary>
        /// Bulk route change for all selected rows. The combo's selected text is looked up among
        /// DicPercorsi values to get the id. If nothing matches, FirstOrDefault yields a default
        /// pair and key 0 is written.
        /// </summary>
        private async void ToolStripCmbPercorso_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (dgIscrizioni.SelectedItems.Count > 0)
            {
                int id_percorso = DicPercorsi.FirstOrDefault(x => x.Value == toolStripCmbPercorso.SelectedItem).Key;
                foreach (iscrizioni item in dgIscrizioni.SelectedItems)
                {
                    
                    // Rows are updated one at a time, each awaited. FillDataset runs once, after
                    // the last update.
                    await db_ralmetec.UpdateRecordAsync("public.iscrizioni", item.id, "id_percorso", id_percorso, "Numeric");
                }
                FillDataset();
                menuStripChangePercorso.Close();
            }

        }
        /// <summary>
        /// Same pattern as the route change, applied to quota_iscrizione, with the key taken from
        /// DicQuote.
        /// </summary>
        private async void ToolStripCmbQuota_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgIscrizioni.SelectedItems.Count > 0)
            {
                var id_quota = DicQuote.FirstOrDefault(x => x.Value == toolStripCmbQuota.SelectedItem).Key;
                foreach (iscrizioni item in dgIscrizioni.SelectedItems)
                {
                    Console.WriteLine(id_quota);

                    await db_ralmetec.UpdateRecordAsync("public.iscrizioni", item.id, "quota_iscrizione", id_quota, "Numeric");
                }
                FillDataset();
                menuStripChangePercorso.Close();
            }

        }
        /// <summary>
        /// The payment type key is a string code such as "wire_transfer", so it is written with the
        /// "Text" type tag. If no entry matches, the key is null.
        /// </summary>
        private async void ToolStripMetodoPagamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgIscrizioni.SelectedItems.Count > 0)
            {
                var tipo_pagamento = globals.dic_tipi_pagamento.FirstOrDefault(x => x.Value == toolStripMetodoPagamento.SelectedItem).Key;
                foreach (iscrizioni item in dgIscrizioni.SelectedItems)
                {

                    await db_ralmetec.UpdateRecordAsync("public.iscrizioni", item.id, "tipo_pagamento", tipo_pagamento, "Text");
                }
                FillDataset();
                menuStripChangePercorso.Close();
            }

        }
        /// <summary>
        /// Items of toolStripModificaOndata are pairs whose Key is compared with ondate ids and
        /// whose Value is written as n_ondata. A Key of 0 writes nothing, and the menu still
        /// closes.
        /// </summary>
        private async void ToolStripModificaOndata_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (dgIscrizioni.SelectedItems.Count > 0)
            {
                KeyValuePair<int, int> elemscelto = (KeyValuePair<int, int>)toolStripModificaOndata.SelectedItem;
                if (elemscelto.Key != 0)
                {
                    var ondata = bOndate.FirstOrDefault(x => x.id == elemscelto.Key);
                    foreach (iscrizioni item in dgIscrizioni.SelectedItems)
                    {
                        
                        await db_ralmetec.UpdateRecordAsync("public.iscrizioni", item.id, "n_ondata", elemscelto.Value, "Numeric");
                    }

                    FillDataset();
                }

                menuStripChangePercorso.Close();
            }
        }
        /// <summary>
        /// Deletes the rows selected in the open detail view grid. Only items that are
        /// categorie_secondarie_iscrizioni are deleted; any other selected object is skipped. One
        /// reload follows the loop.
        /// </summary>
        private async void tooStripCancella_Click(object sender, EventArgs e)
        {
            var detailsViewDataGrid = dgIscrizioni.SelectedDetailsViewGrid;
            ObservableCollection<object> selectedItems = detailsViewDataGrid.SelectedItems;
            foreach (object selectedItem in selectedItems)
            {
                // Iterate through the selected items
                var iscrizioneSC = selectedItem as categorie_secondarie_iscrizioni;
                if (iscrizioneSC != null)
                {
                    await db_ralmetec.DeleteRecords("public.categorie_secondarie_iscrizioni",iscrizioneSC.id);
                }
            }

            FillDataset();
        }
        /// <summary>
        /// Opens the log history for GARA.id and the selected row. With no selection, isc is null,
        /// the constructor call throws, and the catch leaves nothing open.
        /// </summary>
        private void toolStripHistory_Click(object sender, EventArgs e)
        {
            try
            {
                iscrizioni isc = dgIscrizioni.SelectedItem as iscrizioni;
                var logform = new log_history_form(GARA.id, isc.id);

                logform.Show();
            }
            catch
            {

            }
            
           
        }
        /// <summary>
        /// Can be called from any thread. Off the UI thread the label is set through BeginInvoke,
        /// so the text changes later and the caller does not wait for it.
        /// </summary>
        void AggiornaContatore(int index)
        {
            if (lblCount.InvokeRequired)
            {
                lblCount.BeginInvoke((MethodInvoker)delegate {  lblCount.Text = index.ToString(); });
            }
            else {  lblCount.Text = index.ToString(); }
        }
        /// <summary>
        /// Pressing the button shows the highlight orange. Releasing the button or leaving it
        /// returns the icon to WhiteSmoke, and hovering shows the light orange.
        /// </summary>
        private void bDeselectAll_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is IconButton ic)
            {
                ic.IconColor = globals.ralmetec_highlight_orange_color;
            }
        }
        private void bDeselectAll_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is IconButton ic)
            {
                ic.IconColor = WhiteSmoke;
            }

        }

        private void bDeselectAll_MouseHover(object sender, EventArgs e)
        {
            if (sender is IconButton ic)
            {
                ic.IconColor = globals.ralmetec_orange_light_color;
            }
        }

        private void bDeselectAll_MouseLeave(object sender, EventArgs e)
        {
            if (sender is IconButton ic)
            {
                ic.IconColor = WhiteSmoke;
            }
        }


        /// <summary>
        /// The delete button shows a lighter orange while it is pressed, and mouse-up returns it to
        /// the highlight orange.
        /// </summary>
        void bDeleteData_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is IconButton ic)
            {
                ic.IconColor = Color.FromArgb(255, 150, 70);
            }
        }

        void bDeleteData_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is IconButton ic)
            {
                ic.IconColor = globals.ralmetec_highlight_orange_color;
            }
        }
        /// <summary>
        /// Writes one edited cell of the main grid back to public.iscrizioni. Chip and bib fields
        /// take a separate path that can refuse the value.
        /// </summary>
        private async void dgIscrizioni_CurrentCellEndEdit(object sender, Syncfusion.WinForms.DataGrid.Events.CurrentCellEndEditEventArgs e)
        {
            try
            {
                iscrizioni record = dgIscrizioni.GetRecordAtRowIndex(e.DataRow.RowIndex) as iscrizioni;
                if (record != null)
                {
                    int recordId = record.id;
                    // Columns is read at ColumnIndex - 1. For ColumnIndex 3, the mapping name and
                    // header come from Columns[2].
                    var columnName = dgIscrizioni.Columns[e.DataColumn.ColumnIndex - 1];
                    string field_db = ((GridColumnBase)columnName).MappingName;
                    string field_text = ((GridColumnBase)columnName).HeaderText;

                    CurrentCellManager curCell = dgIscrizioni.CurrentCell;
                    // The cell type name doubles as the type tag for the update, and the value
                    // comes from the editor control rather than the bound object.
                    String type = curCell.Column.CellType;
                    object currValue = curCell.CellRenderer.GetControlValue();

                    // An empty codice_chip or pettorale is written directly as an empty text
                    // value. A non-empty one goes through UpdateChipPettoraleAsync, which can
                    // return false.
                    if (field_db == "codice_chip" || field_db == "pettorale")
                    {
                        if (currValue == "")
                        {
                            await db_ralmetec.UpdateRecordAsync("public.iscrizioni", recordId, field_db, "", "TextBox");
                            ListIdRecordLiveUpdate = await db_ralmetec.GetUpdateRecordsLog(GARA.id);
                            dgIscrizioni.Refresh();

                            if (isPnlPettoraleVisible && field_db == "pettorale")
                            {
                                UpdatePettoralePanel();
                            }
                        }
                        else
                        {
                            var chip_long = currValue.ToString();

                            if (field_db == "codice_chip")
                            {
                                // Only chip codes are converted with chip_conversion.GetChipLong
                                // before the write. A bib number is stored as typed.
                                chip_long = await chip_conversion.GetChipLong(currValue.ToString());
                            }

                            // On false, the column header and the resource message are shown.
                            // FillDataset then reloads the rows, so the grid shows the stored
                            // values again.
                            if (!await db_ralmetec.UpdateChipPettoraleAsync("public.iscrizioni", GARA.id, recordId, field_db.ToString(), 
                                chip_long))
                            {
                                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                                MessageBoxAdv.Show(field_text + " " + resource.msg_chip_pettorale_presente, "Ko", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FillDataset();
                            }
                            else
                            {
                                // After a successful write, the live update list is reloaded
                                // before Refresh, so DrawCell paints the new red markers. The bib
                                // panel is updated only while it is visible.
                                ListIdRecordLiveUpdate = await db_ralmetec.GetUpdateRecordsLog(GARA.id);
                                dgIscrizioni.Refresh();

                                if (isPnlPettoraleVisible && field_db == "pettorale")
                                {
                                    UpdatePettoralePanel();
                                }
                            }
                        }
                      
                    }
                    else
                    {
                        // tipo_pagamento is forced to the "TextBox" tag regardless of its cell
                        // type. Every other column keeps the tag from its cell type.
                        if (field_db == "tipo_pagamento")
                        {
                            type = "TextBox";
                        }
                        await db_ralmetec.UpdateRecordAsync("public.iscrizioni", recordId, field_db, currValue, type);
                        ListIdRecordLiveUpdate = await db_ralmetec.GetUpdateRecordsLog(GARA.id);
                        dgIscrizioni.Refresh();
                    }
                }
            }
            catch (Exception w)
            {
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(w.Message, "Error update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Controls the checkbox columns. pagato can only be toggled when tipo_pagamento is
        /// "wire_transfer", "at_location" or empty; for any other payment type the click is
        /// cancelled. is_inserimento_manuale is never editable.
        /// </summary>
        private async void DgIscrizioni_CellCheckBoxClick(object sender, CellCheckBoxClickEventArgs e)
        {
            try
            {
                var id_gara = GARA.id;
                if (e.RowIndex >= 0)
                {
                    iscrizioni record = e.Record as iscrizioni;
                    if (e.Column.MappingName == "pagato")
                    {
                        if (record.tipo_pagamento == "wire_transfer" || record.tipo_pagamento == "at_location" || record.tipo_pagamento == "")
                        {
                            // Only CheckState.Checked gives true; any other new state is stored as
                            // false. The grid is not reloaded afterwards, because the checkbox
                            // already shows the new state.
                            var isChecked = e.NewValue;
                            bool check_pagato = false;
                            if (isChecked == System.Windows.Forms.CheckState.Checked)
                                check_pagato = true;

                            iscrizioni rowData = (iscrizioni)dgIscrizioni.GetRecordAtRowIndex(e.RowIndex);
                            await db_ralmetec.UpdateRecordAsync("public.iscrizioni", rowData.id, "pagato", check_pagato, "CheckBox");
                        }
                        else
                        {
                            e.Cancel = true;
                        }

                    }

                    if (e.Column.MappingName == "is_inserimento_manuale")
                    {
                        e.Cancel = true;
                    }

                }


            }
            catch (Exception w)
            {

            }
        }
        /// <summary>
        /// View.Records holds only rows that pass the current filters, so the counter shows the
        /// filtered count. Showing bDeselectAll gives a way to clear the filter.
        /// </summary>
        private void dgIscrizioni_FilterChanged(object sender, Syncfusion.WinForms.DataGrid.Events.FilterChangedEventArgs e)
        {

            int index = dgIscrizioni.View.Records.Count;
            AggiornaContatore(index);
            bDeselectAll.Visible = true;
        }

        /// <summary>
        /// The selection count and the deselect controls follow the selection. The live buttons
        /// appear only when globals.live_token is non-empty and GARA.id_gara_live is not 0.
        /// </summary>
        private void dgIscrizioni_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {
            if (dgIscrizioni.SelectedItems.Count != 0)
            {
                bDeselectAll.Visible = true;
                lblSelezionati.Visible = true;
                txtNSelected.Text = dgIscrizioni.SelectedItems.Count.ToString();


                txtNSelected.Visible = true;
                if (globals.live_token != "" && GARA.id_gara_live != 0)
                {
                    bUnlinkLive.Visible = true;
                    bUploadIscrizioni.Visible = true;
                }
            }
            else
            {
                bDeselectAll.Visible = false;
                lblSelezionati.Visible = false;
                txtNSelected.Visible = false;
                bUploadIscrizioni.Visible = false;
                bUnlinkLive.Visible = false;
            }
        }
        /// <summary>
        /// Styles data cells by mapping name; row 0 and column 0 are skipped. The colour rules go
        /// by display text, except for the two status columns, which read the bound row.
        /// </summary>
        private void dgIscrizioni_QueryCellStyle(object sender, QueryCellStyleEventArgs e)
        {
            if (e.RowIndex > 0 && e.ColumnIndex > 0)
            {
                if (e.Column != null)
                {
                    String hText = ((GridColumnBase)e.Column).MappingName;
                    object cellValue = e.DisplayText;

                    if (hText == "id_circuit_subscription"  || hText == "circuit_subscription_tax_description" )
                    {
                        if (e.DisplayText != "0" && e.DisplayText != "")
                        {
                            e.Style.BackColor = globals.color_yellow_light_datagrid;

                        }
                    }
                    if (hText == "id_iscrizione_live")
                    {
                        if (e.DisplayText != "0" && e.DisplayText != "")
                        {
                            e.Style.BackColor = globals.ralmetec_orange_light_color;

                        }
                    }
                    if (hText == "pagato")
                    {
                        if (e.DisplayText == "True")
                        {
                            e.Style.BackColor = globals.green_datagrid;

                        }
                        else
                        { e.Style.BackColor = System.Drawing.Color.White; }

                    }
                    // Status values map to colours: 0 is yellow, 1 green and 2 red. Any other
                    // value leaves the style unchanged.
                    if (hText == "stato_certificato" || hText == "stato_tessera")
                    {

                        var rd = e.DataRow.RowData as iscrizioni;
                        int val = 0;
                        if (hText == "stato_certificato")
                        {
                            val = rd.stato_certificato;
                        }
                        else
                        {
                            val = rd.stato_tessera;
                        }

                        if (val == 0)
                        {
                            e.Style.BackColor = globals.color_yellow_light_datagrid;
                        }
                        else if (val == 1)
                        {
                            e.Style.BackColor = globals.green_datagrid;
                        }
                        else if (val == 2)
                        {
                            e.Style.BackColor = globals.color_red_datagrid;
                        }
                    }


                    // A non-empty chip or bib cell turns red when its text occurs more than once
                    // among the visible records. For example, two rows with pettorale "12" are
                    // both painted red.
                    if (hText == "codice_chip" || hText == "pettorale")
                    {
                        if (e.DisplayText != "")
                        {
                            // This scan runs for each styled cell and walks every record, so the
                            // cost of painting one column grows with the square of the row count.
                            var b = CheckForDuplicates(hText, cellValue);
                            if (b == true)
                            {
                                e.Style.BackColor = globals.color_red_datagrid;
                            }

                        }

                    }

                    
                }
            }
        }

        /// <summary>
        /// Reads the named property from each record in View.Records by reflection and counts the
        /// values whose text equals cellValue. The cell being styled is counted too, so only a
        /// count above 1 means a repeat.
        /// </summary>
        private bool CheckForDuplicates(string columnName, object cellValue)
        {
            try
            {

                int count = 0;
                List<string> items = new List<string>();
                foreach (var rd in dgIscrizioni.View.Records)
                {

                    var record = rd.Data as iscrizioni;
                    if (record != null)
                    {
                        // A record whose property is null throws on ToString. The catch then
                        // returns false for the whole column check.
                        var val = record.GetType().GetProperty(columnName).GetValue(record, null);
                        items.Add(val.ToString());

                    }

                }
                count = items.Count(value => value.Equals(cellValue));

                return count > 1; // Cell value is duplicated
            }
            catch (Exception q)
            {
                return false; // Exception occurred while retrieving records
            }
        }
        /// <summary>
        /// Restores the full, unselected view. It clears selection, filters and the search text,
        /// hides the selection-dependent controls, rebinds bIscrizioni and sets the counter to its
        /// full count.
        /// </summary>
        private void bDeselectAll_Click(object sender, EventArgs e)
        {
            dgIscrizioni.ClearSelection();
            dgIscrizioni.ClearFilters();
            bDeselectAll.Visible = false;
            txtSearchBox.Text = "";
            txtNSelected.Visible = false;
            txtNSelected.Text = "0";
            lblSelezionati.Visible = false;
            bUploadIscrizioni.Visible = false;
            bUnlinkLive.Visible = false;
            dgIscrizioni.DataSource = bIscrizioni;
            int index = bIscrizioni.Count();
            AggiornaContatore(index);
        }
        /// <summary>
        /// Deletes the selected rows after a Yes/No confirmation. Each row is deleted by id in its
        /// own awaited call, and one reload follows.
        /// </summary>
        private async void bDeleteData_Click(object sender, EventArgs e)
        {
            var objects = dgIscrizioni.SelectedItems as ObservableCollection<object>;
            var c = dgIscrizioni.SelectedItems as ObservableCollection<object>;
            if (c.Count() > 0)
            {
                string msg = resource.tes_anagrafica_msg_delete_selected;

                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                if (MessageBoxAdv.Show(msg, resource.tes_anagrafica_int_delete,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)

                {
                    if (objects.Count != 0)
                    {
                        foreach (object selectedItem in objects)
                        {
                            iscrizioni rowData = (iscrizioni)selectedItem;
                            int fieldValue = rowData.id;

                            await db_ralmetec.DeleteRecords("public.iscrizioni", fieldValue);
                        }
                    }
                    else
                    {
                        await db_ralmetec.DeleteRecords("public.iscrizioni", null);
                    }
                    FillDataset();
                }
            }

        }
        /// <summary>
        /// Loads all public.iscrizioni rows whose id_gara is GARA.id into bIscrizioni, binds them
        /// and updates the counter. A failure is only logged, and the grid keeps its previous data.
        /// </summary>
        private async void FillDataset()
        {
            try
            {
                bIscrizioni = new BindingList<iscrizioni>();
                // FillDataset is async void, so callers carry on before the rows arrive. When
                // calls overlap, the one that finishes last decides what the grid shows.
                bIscrizioni = await db_ralmetec.SelectRecordsAsync<iscrizioni>("public.iscrizioni", "id_gara", GARA.id, false);
                dgIscrizioni.DataSource = bIscrizioni;
                dgIscrizioni.Refresh();
                AggiornaContatore(bIscrizioni.Count);
            }
            catch (Exception w)
            {
                globals.log.Error("FillDataset subscriptions: " + w.Message);
            }
        }
        /// <summary>
        /// Opens user_add without blocking, owned by this form. The grid is reloaded when that form
        /// closes.
        /// </summary>
        private void bAddNew_Click(object sender, EventArgs e)
        {

            user_add form = new user_add(true, GARA, "", "");
            form.FormClosing += new FormClosingEventHandler(Add_new_FormClosing);
            form.Show(this);
        }
        private void Add_new_FormClosing(object sender, FormClosingEventArgs e)
        {
            FillDataset();
        }
    }
}
