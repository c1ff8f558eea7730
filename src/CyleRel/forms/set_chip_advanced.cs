/*
 * Lets the user pick one of three chip conversion modes and keep a table of chip conversions that
 * is stored in the database through db_ralmetec. On load, the saved settings choose the combo
 * index and the mask field's visibility. The table is then read and bound to the grid. Delete and
 * import write to the database first, then clear and refill the same bound list, so the grid keeps
 * its data source, and they update the row counter. Export writes the grid's current view to a
 * ';'-separated file that import can read back.
 */
using CyleRel.classes;
using CyleRel.Properties;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.DataGridConverter;
using Syncfusion.XlsIO;
using System.ComponentModel;

namespace CyleRel.forms
{
    public partial class set_chip_advanced : Form
    {
        /// <summary>
        /// Bound to the grid as its DataSource. Delete and import refresh it with Clear and Add
        /// instead of replacing it, because a new instance would not be seen by the grid.
        /// </summary>
        private BindingList<ChipConversion> _chip_convertion_list = new BindingList<ChipConversion>();

        public set_chip_advanced()
        {
            InitializeComponent();

            // Replaces the caption set in InitializeComponent, because the constructor runs after
            // it.
            this.Text = "Advanced chip settings";

         }

        /// <summary>
        /// Hides the mask controls before choosing the mode. Only index 2 shows them again, here
        /// and in the SelectedIndexChanged handler.
        /// </summary>
        private async void set_chip_advanced_Load(object sender, EventArgs e)
        {
            lblChipMask.Visible = false;
            // The stored mask is put in the box whatever the mode, so switching to mode 2 shows
            // the last saved value.
            txtChipMask.Text = Settings.Default.chip_mask;
            txtChipMask.Visible = false;

            // chip_mask_enable is tested first, so if both flags are true the form opens in mask
            // mode (index 2).
            if (Settings.Default.chip_mask_enable)
            {
                cmbChipConvertion.SelectedIndex = 2;
                lblChipMask.Visible = true;
                txtChipMask.Visible = true;
            }
            else if (Settings.Default.chip_use_conversion_list) {
                cmbChipConvertion.SelectedIndex = 1;
            }
            else
            {
                cmbChipConvertion.SelectedIndex = 0;
            }


            // The field is replaced before CreateDatagrid binds it. Calling CreateDatagrid first
            // would bind the empty initial list.
            _chip_convertion_list = await db_ralmetec.GetMaskedChipList();
            CreateDatagrid();

        }

        /// <summary>
        /// Index 2 is "Utilizza notazione a maschera fissa", the only mode that uses the mask text
        /// box.
        /// </summary>
        private void cmbChipConvertion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbChipConvertion.SelectedIndex == 2)
            {
                lblChipMask.Visible = true;
                txtChipMask.Visible = true;
            }
            else
            {
                lblChipMask.Visible = false;
                txtChipMask.Visible = false;
            }
        }

        /// <summary>
        /// Nothing is saved until this button is pressed. Changing the combo alone only toggles
        /// visibility.
        /// </summary>
        private void bApply2_Click(object sender, EventArgs e)
        {
            // Each index sets both flags, so at most one is true after saving. Index 0 clears
            // both, index 1 sets only the list flag, index 2 sets only the mask flag.
            if (cmbChipConvertion.SelectedIndex == 0)
            {
                Settings.Default.chip_mask_enable = false;
                Settings.Default.chip_use_conversion_list = false;
            }
            else if (cmbChipConvertion.SelectedIndex == 1)
            {
                Settings.Default.chip_mask_enable = false;
                Settings.Default.chip_use_conversion_list = true;
            }
            else
            {
                Settings.Default.chip_mask_enable = true;
                Settings.Default.chip_use_conversion_list = false;
                // The mask text is stored only in mask mode. Other modes leave the previously
                // saved mask untouched.
                Settings.Default.chip_mask = txtChipMask.Text;
            }

            Settings.Default.Save();
        }

        private void CreateDatagrid()
        {
            // Columns are generated by hand (AutoGenerateColumns false). Only Epc and EpcConverted
            // are shown, with the localized header texts that import later recognises as the
            // header row.
            DataGridChipConversion.DataSource = _chip_convertion_list;
            DataGridChipConversion.Columns.Clear();
            DataGridChipConversion.AllowEditing = false;
            DataGridChipConversion.AutoGenerateColumns = false;
            DataGridChipConversion.AllowResizingColumns = true;
            DataGridChipConversion.ShowRowHeader = true;
            DataGridChipConversion.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Extended;
            DataGridChipConversion.NavigationMode = Syncfusion.WinForms.DataGrid.Enums.NavigationMode.Row;
            DataGridChipConversion.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.Fill;
            this.DataGridChipConversion.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "Epc", HeaderText = resource.set_chip_advanced_chip_real });
            this.DataGridChipConversion.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "EpcConverted", HeaderText = resource.set_chip_advanced_chip_converted });
            this.DataGridChipConversion.Columns["Epc"].AllowFiltering = true;
            this.DataGridChipConversion.Columns["Epc"].FilterPopupMode = Syncfusion.WinForms.GridCommon.FilterPopupMode.CheckBoxFilter;
            this.DataGridChipConversion.Columns["EpcConverted"].AllowFiltering = true;
            this.DataGridChipConversion.Columns["EpcConverted"].FilterPopupMode = Syncfusion.WinForms.GridCommon.FilterPopupMode.CheckBoxFilter;
            // Adds a handler each time this runs. It runs once, from Load.
            this.DataGridChipConversion.DrawCell += DataGridChipConversion_DrawCell; ;
            AggiornaContatore(_chip_convertion_list.Count);
        }

        /// <summary>
        /// aggiorna il contatore di righe nella tabella
        /// </summary>
        private void AggiornaContatore(int index)
        {
            // Marshals the update onto the label's UI thread when called from another thread,
            // without waiting for it.
            if (lblCountDetections.InvokeRequired)
            {
                lblCountDetections.BeginInvoke(new MethodInvoker(() =>
                {
                    lblCountDetections.Text = index.ToString();
                }));
            }
            else
            {
                lblCountDetections.Text = index.ToString();
            }
        }

        /// <summary>
        /// Event handler for draw cell event.
        /// </summary>
        /// <param name="sender">Grid.</param>
        /// <param name="e">draw celll event arguments.</param>
        private void DataGridChipConversion_DrawCell(object? sender, Syncfusion.WinForms.DataGrid.Events.DrawCellEventArgs e)
        {
            // Row 0 is the column header row. From row 1 onward, the row header cell (column 0
            // while ShowRowHeader is on) shows the row index, so the first data row shows "1".
            if (this.DataGridChipConversion.ShowRowHeader && e.RowIndex != 0)
            {
                if (e.ColumnIndex == 0)
                {
                    e.DisplayText = e.RowIndex.ToString();
                }
            }
        }

        private async void bDelete_Click(object sender, EventArgs e)
        {
            // With rows selected, only those are deleted by Epc. With no selection, the user is
            // asked whether to delete the whole table.
            if (DataGridChipConversion.SelectedItems.Count > 0)
            {
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                if (MessageBoxAdv.Show(resource.set_chip_advanced_delete_selected_msg, resource.set_chip_advanced_delete_selected_int, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {

                    foreach (ChipConversion item in DataGridChipConversion.SelectedItems)
                    {
                        // Deletes run one after another, one awaited call per selected item.
                        await db_ralmetec.DeleteMaskedChipList(false, item.Epc);
                    }

                    // The list is reloaded from the database rather than just removing the
                    // selected items, so the grid shows what the database really holds.
                    _chip_convertion_list.Clear();

                    BindingList<ChipConversion> c_list = await db_ralmetec.GetMaskedChipList();

                    foreach (ChipConversion c in c_list)
                    {
                        _chip_convertion_list.Add(c);
                    }

                    this.DataGridChipConversion.Invoke(new Action(() =>
                    {
                        this.DataGridChipConversion.Refresh();
                    }));

                    AggiornaContatore(_chip_convertion_list.Count);

                }
            }
            else
            {
                if (MessageBoxAdv.Show(resource.set_chip_advanced_delete_all_msg, resource.set_chip_advanced_delete_selected_int, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The call with true runs only after the delete-all message is confirmed. The
                    // list is then emptied locally without reading the database again.
                    await db_ralmetec.DeleteMaskedChipList(true, "");

                    _chip_convertion_list.Clear();

                    this.DataGridChipConversion.Invoke(new Action(() =>
                    {
                        this.DataGridChipConversion.Refresh();
                    }));

                    AggiornaContatore(_chip_convertion_list.Count);
                }
            }
        }

        private async void bImportCsv_Click(object sender, EventArgs e)
        {
            //apre finestra per la ricerca del file
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // Starts in the Downloads folder under the user's profile.
            openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + @"\Downloads";
            openFileDialog.Filter = "CSV Files (*.csv)|*.csv";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //inizializza una nuova lista in memoria per la lettura dei dati
                List<ChipConversion> myObjects = new List<ChipConversion>();

                using (StreamReader sr = new StreamReader(openFileDialog.FileName))
                {
                    while (!sr.EndOfStream)
                    {
                        var line = sr.ReadLine();
                        // Fields are separated by ';', the same separator ExportToCsv writes, so
                        // an exported file can be imported again. Lines with fewer than two fields
                        // are skipped, as is the column header row, and fields after the second are ignored.
                        var columns = line.Split(';');

                        if (columns.Length >= 2 && !(columns[0] == resource.set_chip_advanced_chip_real && columns[1] == resource.set_chip_advanced_chip_converted))
                        {
                            var obj = new ChipConversion(columns[0], columns[1]);

                            myObjects.Add(obj);
                        }
                    }
                }
                // Every parsed row is sent in one call. A file with only a header or no valid
                // lines sends an empty list.
                await db_ralmetec.InsertMaskedChipList(myObjects);

                _chip_convertion_list.Clear();

                // The table is read again after inserting, so the grid shows the database contents
                // and not just the rows from the file.
                BindingList<ChipConversion> c_list = await db_ralmetec.GetMaskedChipList();

                foreach (ChipConversion c in c_list)
                {
                    _chip_convertion_list.Add(c);
                }

                this.DataGridChipConversion.Invoke(new Action(() =>
                {
                    this.DataGridChipConversion.Refresh();
                }));

                AggiornaContatore(_chip_convertion_list.Count());
            }
        }

        private void bExportCsv_Click(object sender, EventArgs e)
        {
            ExportToCsv();
        }

        private void ExportToCsv()
        {
            ExcelExportingOptions excelExportingOptions = new ExcelExportingOptions();
            excelExportingOptions.ExcelVersion = ExcelVersion.Excel2013;

            // Exports the grid's current View, so columns and headers match those built in
            // CreateDatagrid.
            ExcelEngine excelEngine = DataGridChipConversion.ExportToExcel(this.DataGridChipConversion.View, excelExportingOptions);

            IWorkbook workBook = excelEngine.Excel.Workbooks[0];

            SaveFileDialog sf = new SaveFileDialog();
            // The suggested name ends in the current date in yyyy-MM-dd form, so repeated exports
            // on different days do not share a name.
            sf.FileName = "chip_conversion_" + DateTime.Now.ToString("yyyy-MM-dd");
            sf.FilterIndex = 2;
            sf.Filter = "CSV Files(*.csv)|*.csv";

            if (sf.ShowDialog() == DialogResult.OK)
            {
                // Saves with ';' as separator, the same separator bImportCsv_Click splits on.
                workBook.SaveAs(sf.FileName, ";");
            }
        }

        /// <summary>
        /// Shared by the three icon buttons: pressing uses the highlight orange, hovering the light
        /// orange, and releasing or leaving sets WhiteSmoke.
        /// </summary>
        private void bDeselectAll_MouseDown(object sender, MouseEventArgs e)
        {
            // The type check keeps the handler from acting on any other sender.
            if (sender is FontAwesome.Sharp.IconButton eb)
            {
                eb.IconColor = globals.ralmetec_highlight_orange_color;
            }
        }

        private void bDeselectAll_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is FontAwesome.Sharp.IconButton eb)
            {
                eb.IconColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        private void bDeselectAll_MouseHover(object sender, EventArgs e)
        {
            if (sender is FontAwesome.Sharp.IconButton eb)
            {
                eb.IconColor = globals.ralmetec_orange_light_color;
            }
        }

        private void bDeselectAll_MouseLeave(object sender, EventArgs e)
        {
            if (sender is FontAwesome.Sharp.IconButton eb)
            {
                eb.IconColor = System.Drawing.Color.WhiteSmoke;
            }
        }
    }
}
