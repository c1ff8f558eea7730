/*
 * Shows the entry fees of one race in a read-only grid, with only the price column declared
 * editable. The constructor stores the race and starts an async load; the rows come from
 * SelectRecordsAsync, filtered by the race's live id. The grid's columns, sizing and sort order
 * are then configured in code.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using Npgsql;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.Input.Enums;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore;

namespace CyleRel.forms
{
    public partial class race_settings_quote : Form
    {
        private gare GARA;

        private void Traduci()
        {
            Text = Properties.resource.quote_iscrizione;
        }
        public race_settings_quote(gare gara)
        {
            InitializeComponent();
            Traduci();

            GARA = gara;
            // CreateDatagrid is async void, so the constructor returns before the rows arrive. The
            // grid fills in when the query finishes, and any exception from the query is not
            // returned to this constructor.
            CreateDatagrid();
        }

        private async void CreateDatagrid()
        {
            BindingList<quote_iscrizione> bQuote = new BindingList<quote_iscrizione>();
            // Passes the table name, the key column id_race_live and GARA.id_gara_live; the
            // remaining arguments are fixed at false, an empty string and "ASC".
            bQuote = await SelectRecordsAsync<quote_iscrizione>("public.quote_iscrizione", "id_race_live", GARA.id_gara_live, false, "", "ASC");
            dgQuoteIscrizione.DataSource = bQuote;

            // The data source is bound while AutoGenerateColumns still has its default value.
            // Clearing here removes any columns generated from it, so only the four columns added
            // below are shown.
            dgQuoteIscrizione.Columns.Clear();
            dgQuoteIscrizione.AllowEditing = false;
            dgQuoteIscrizione.AllowFiltering = true;
            dgQuoteIscrizione.AutoGenerateColumns = false;
            dgQuoteIscrizione.AllowResizingColumns = true;
            dgQuoteIscrizione.ShowRowHeader = false;
            dgQuoteIscrizione.AllowResizingColumns = true;
            dgQuoteIscrizione.AutoSizeController.AutoSizeCalculationMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeCalculationMode.SmartFit;
            dgQuoteIscrizione.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCells;
            dgQuoteIscrizione.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Single;
            dgQuoteIscrizione.EditMode = Syncfusion.WinForms.DataGrid.Enums.EditMode.SingleClick;
            dgQuoteIscrizione.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
            {
                MappingName = "id",
                HeaderText = "ID",
                AllowEditing = false,
                Width = 60
            });
            dgQuoteIscrizione.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
            {
                MappingName = "race_subscription_tax_description",
                HeaderText = Properties.resource.descrizione,
                AllowEditing = false,
                Width = 150
            });
            // Price is the one column marked editable, and it is shown in currency format.
            // EditMode SingleClick lets a cell enter editing on its first click rather than on a
            // double click.
            dgQuoteIscrizione.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn()
            {
                MappingName = "race_subscription_tax_price",
                HeaderText = Properties.resource.prezzo,
                AllowEditing = true,
                FormatMode = FormatMode.Currency
            });
            dgQuoteIscrizione.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn
            {
                MappingName = "race_subscription_tax_end_date",
                HeaderText = Properties.resource.anagrafica_data_scadenza,               
                AllowEditing = false,
                Width = 150
            });
            // Rows are shown in ascending id order.
            dgQuoteIscrizione.SortColumnDescriptions.Add(new Syncfusion.WinForms.DataGrid.SortColumnDescription
            {
                SortDirection = ListSortDirection.Ascending,
                ColumnName = "id"
            });
        }
    }
}
