/*
 * Loads the general categories from the database into a multi-select grid, lets the user filter
 * and tick rows, then inserts each ticked row into the categories table for the race passed to the
 * constructor. The constructor builds the controls, stores the race and starts the asynchronous
 * grid fill. The selection and filter handlers keep the counter label and the clear button in step
 * with the grid, and the add button inserts rows one at a time before closing the form.
 */
using CyleRel.Properties;
using Syncfusion.WinForms.DataGrid;
using static CyleRel.classes.db_ralmetec;
using Syncfusion.WinForms.DataGrid.Events;
using System.ComponentModel;
using Syncfusion.WinForms.Input.Enums;
using Syncfusion.WinForms.ListView.Enums;
using FontAwesome.Sharp;
using System.Drawing;
using CyleRel.classes;

namespace CyleRel.forms
{
    public partial class tes_categorie_select : Form
    {
        /// <summary>
        /// Race whose id and id_gara_live are stamped on every inserted row; it is set in the
        /// constructor before the grid is filled.
        /// </summary>
        db_ralmetec.gare GARA;
        private BindingList<categorie> bCategorieGen;
        private void Traduci()
        {
            Text = Properties.resource.categorie_generali;
        }

        /// <summary>
        /// The grid fill is async void, so the constructor returns before any rows or columns
        /// exist.
        /// </summary>
        public tes_categorie_select(gare gara)
        {
            InitializeComponent();
            Traduci();

            GARA = gara;
            CreateDatagrid();
        }

        /// <summary>
        /// The query is awaited first, so columns, sorting and the SelectionChanged and
        /// FilterChanged handlers are attached only after the data arrives.
        /// </summary>
        private async void CreateDatagrid()
        {
            bCategorieGen = new BindingList<categorie>();
            bCategorieGen = await db_ralmetec.SelectDatasetCategorieGENERALI();


            // sesso
            GridComboBoxColumn gridComboBoxSesso = new GridComboBoxColumn()
            {
                MappingName = "sesso",
                HeaderText = Properties.resource.anagrafica_sesso,
                DisplayMember = "traduzione",
                ValueMember = "valore",
                DropDownStyle = DropDownStyle.DropDownList,
                DataSource = db_ralmetec.elenco_sesso_categorie
            };


            DGCategorie.DataSource = bCategorieGen;
            DGCategorie.Columns.Clear();
            DGCategorie.AllowEditing = false;
            DGCategorie.AllowFiltering = true;
            DGCategorie.AutoGenerateColumns = false;
            DGCategorie.AllowResizingColumns = true;
            DGCategorie.ShowRowHeader = false;
            DGCategorie.AllowResizingColumns = true;
            DGCategorie.AutoSizeController.AutoSizeCalculationMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeCalculationMode.SmartFit;
            DGCategorie.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCells;
            DGCategorie.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Multiple;

            // Checkbox column with a header box for ticking all rows; with Multiple selection mode
            // the ticks drive SelectedItems, which the add button reads.
            DGCategorie.Columns.Add(new GridCheckBoxSelectorColumn
            {
                MappingName = "SelectorColumn",
                HeaderText = string.Empty,
                AllowCheckBoxOnHeader = true,
                Width = 34,
                CheckBoxSize = new Size(14, 14)

            });


            // Hidden, but still needed as the sort key below.
            DGCategorie.Columns.Add(new GridTextColumn
            {
                MappingName = "id",
                HeaderText = "ID",
                AllowEditing = false,
                Visible = false
            });

            DGCategorie.Columns.Add(new GridTextColumn
            {
                MappingName = "ente",
                HeaderText = (resource.tes_anagrafica_ente),
                AllowEditing = false
            });


            DGCategorie.Columns.Add(new GridTextColumn
            {
                MappingName = "categoria",
                HeaderText = (resource.tes_anagrafica_descrizione),
                AllowEditing = false
            });
            DGCategorie.Columns.Add(new GridCheckBoxColumn
            {
                MappingName = "per_eta",
                HeaderText = (resource.categoria_calcolo_per_eta),
                AllowEditing = false
            });
            DGCategorie.Columns.Add(new GridNumericColumn
            {
                MappingName = "anno_min",
                HeaderText = (resource.tes_anagrafica_anno_min),
                FormatMode = FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt,
                AllowEditing = false

            });
            DGCategorie.Columns.Add(new GridNumericColumn
            {
                MappingName = "anno_max",
                HeaderText = (resource.tes_anagrafica_anno_max),
                FormatMode = FormatMode.Numeric
                ,
                NumberFormatInfo = globals.numberInt,
                AllowEditing = false
            });
            DGCategorie.Columns.Add(new GridNumericColumn
            {
                MappingName = "anno_nascita_min",
                HeaderText = (resource.categoria_anno_nascita_min),
                FormatMode = FormatMode.Numeric
                ,
                NumberFormatInfo = globals.numberInt,
                AllowEditing = false
            });
            DGCategorie.Columns.Add(new GridNumericColumn
            {
                MappingName = "anno_nascita_max",
                HeaderText = (resource.categoria_anno_nascita_max),
                FormatMode = FormatMode.Numeric
                ,
                NumberFormatInfo = globals.numberInt,
                AllowEditing = false
            });
            // Shows, for each row's sesso value, the traduzione text of the matching valore entry
            // in elenco_sesso_categorie.
            DGCategorie.Columns.Add(gridComboBoxSesso);

            DGCategorie.SortColumnDescriptions.Add(new SortColumnDescription
            {
                SortDirection = System.ComponentModel.ListSortDirection.Ascending,
                ColumnName = "id"
            });

            DGCategorie.SelectionChanged += DGCategorie_SelectionChanged;
            DGCategorie.FilterChanged += DGCategorie_FilterChanged;
        }

        /// <summary>
        /// Here the counter shows how many records remain after filtering, not how many are
        /// selected, so the label's meaning depends on which event fired last.
        /// </summary>
        private void DGCategorie_FilterChanged(object? sender, FilterChangedEventArgs e)
        {

            var t =  DGCategorie.View.Records;
            int count = DGCategorie.View.Records.Count;
            AggiornaContatore(count);

            // Shown on every filter change, including one that removes a filter.
            bDeselectAll.Visible = true;

        }

        /// <summary>
        /// The counter shows the selected count, and the clear button is hidden when nothing is
        /// selected even if a filter is still active.
        /// </summary>
        private void DGCategorie_SelectionChanged(object? sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {

            AggiornaContatore(DGCategorie.SelectedItems.Count);

            if (DGCategorie.SelectedItems.Count == 0)
            {
                bDeselectAll.Visible = false;
            }
            else
            {
                bDeselectAll.Visible = true;
            }

        }
        private async void bAddDevice_Click(object sender, EventArgs e)
        {
            // The selection is copied into a new list before the loop, because the loop awaits and
            // later selection changes must not alter what is being iterated.
            var selectedItems = new List<object>(DGCategorie.SelectedItems);
            // With no selection nothing happens and the form stays open.
            if (selectedItems.Count !=0)
            {
                // Disabled for the whole run so a second click cannot start a parallel batch of
                // inserts.
                bAddDevice.Enabled = false;
                int count = 0;
                foreach (object selectedItem in selectedItems)
                {
                    // The grid's own row object is modified, so the bound row also ends up holding
                    // the race ids and the new id.
                    categorie data = (categorie)selectedItem;
                    try
                    {
                        int id_new = 0;
                        data.id_gara = GARA.id;
                        data.id_gara_live = GARA.id_gara_live;

                        // Inserts run one after another; a failing insert is caught and skipped,
                        // and only successful ones raise count, e.g. 5 selected with 1 failing
                        // reports 4.
                        id_new =  await db_ralmetec.InsertAsyncReturnId("public.categorie", data);
                        data.id = id_new;
                        count++;
                    }
                    catch
                    {

                    }
                }

                bAddDevice.Enabled = true;
                Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(resource.csv_excel_import_record_inseriti_msg + " " + count.ToString(), resource.csv_excel_import_record_inseriti_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form closes after the message whatever the count.
                Close();
            }
        }

        /// <summary>
        /// Removes filters and selection together and resets the counter to 0, even though every
        /// row is visible again afterwards.
        /// </summary>
        private void bDeselectAll_Click(object sender, EventArgs e)
        {
            DGCategorie.ClearFilters();
            DGCategorie.ClearSelection();
            AggiornaContatore(0);
            bDeselectAll.Visible = false;
        }
        /// <summary>
        /// Writes the number to the label, using BeginInvoke to move onto the label's UI thread
        /// when called from another thread.
        /// </summary>
        private void AggiornaContatore(int index)
        {
            if (lblCount.InvokeRequired)
            {
                lblCount.BeginInvoke(new MethodInvoker(delegate
                {
                    lblCount.Text = index.ToString();
                }));
            }
            else
            {
                lblCount.Text = index.ToString();
            }
        }

        /// <summary>
        /// Control fields live in this file; InitializeComponent creates and places them.
        /// </summary>
        private Syncfusion.WinForms.DataGrid.SfDataGrid DGCategorie;
        private IconButton bAddDevice;
        private Label label1;
        private Label lblCount;
        private IconButton bDeselectAll;
     

    }
}
