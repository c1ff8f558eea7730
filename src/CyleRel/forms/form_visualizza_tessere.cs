/*
 * Shows rows of the PostgreSQL table public.tessere in a Syncfusion grid, filtered either by one
 * enrollment id or by one race id, and lets the user delete selected rows or export the listed
 * rows to CSV. The constructor builds the context menu, sets the caption and starts CaricaTessere.
 * CaricaTessere fills the shared _tessere list, rebuilds the grid columns through
 * ConfiguraGridTessere and then binds the list. A delete runs DeleteItem_Click, then
 * EliminaTessere, then CaricaTessere, so the grid is reloaded from the database after it. Export
 * walks dgTessere.View.Records, so it follows the grid's current sorting and filtering.
 */
using Syncfusion.Data;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CyleRel.classes;
using Newtonsoft.Json;
using static CyleRel.classes.db_ralmetec;
using System.Data.Common;
using Npgsql;

namespace CyleRel.forms
{
    public partial class form_visualizza_tessere : Form
    {
        /// <summary>
        /// Filters chosen in the constructor; a value of 0 or less means that filter is not used.
        /// </summary>
        private int? _idGara;
        private int? _idIscrizione;

        // Lista da visualizzare nel form
        private BindingList<tessere> _tessere;

        // Menu contestuale
        private ContextMenuStrip contextMenu;

        /// <summary>
        /// Takes the window caption from the localized resources.
        /// </summary>
        private void Traduci()
        {
            Text = Properties.resource.visualizza_tessere;
        }

        /// <summary>
        /// Both ids default to 0, so a caller must pass at least one id greater than 0, or the grid
        /// opens empty.
        /// </summary>
        public form_visualizza_tessere(int idGara = 0, int idIscrizione = 0)
        {
            _idGara = idGara;
            _idIscrizione = idIscrizione;

            // InitializeComponent has to run first, because InitializeContextMenu subscribes to
            // dgTessere.MouseDown and dgTessere does not exist before it.
            InitializeComponent();
            InitializeContextMenu();
            Traduci();

            // Carica le tessere dal database
            CaricaTessere();
        }

        /// <summary>
        /// Builds a menu with a single delete entry and hooks the right-click handler that shows
        /// it.
        /// </summary>
        private void InitializeContextMenu()
        {
            contextMenu = new ContextMenuStrip();

            ToolStripMenuItem deleteItem = new ToolStripMenuItem(Properties.resource.elimina);
            deleteItem.Click += DeleteItem_Click;
            contextMenu.Items.Add(deleteItem);

            dgTessere.MouseDown += DgTessere_MouseDown;
        }

        /// <summary>
        /// Picks the query by filter: the enrollment id wins when both ids are above 0. When
        /// neither id is above 0, _tessere stays an empty list and the label shows 0. Errors are
        /// reported in a message box rather than thrown, because nothing awaits this method.
        /// </summary>
        private async void CaricaTessere()
        {
            try
            {
                // Costruisci la query verificando se abbiamo l'ID iscrizione o l'ID gara
                _tessere = new BindingList<tessere>();

                string query = "";
                var parameters = new System.Collections.Generic.List<object>();

                if (_idIscrizione.HasValue && _idIscrizione.Value > 0)
                {
                    // Loads the rows whose id_iscrizione column equals the given enrollment id.
                    _tessere = await db_ralmetec.SelectRecordsAsync<tessere>("public.tessere", "id_iscrizione", _idIscrizione.Value);
                }
                else if (_idGara.HasValue && _idGara.Value > 0)
                {
                    // The race id goes in as the @idGara parameter and is not pasted into the SQL
                    // text.
                    query = @"
                        SELECT *
                        FROM public.tessere 
                        WHERE id_gara = @idGara
                        ORDER BY data_verifica DESC";

                    var parametri = new System.Collections.Generic.Dictionary<string, object>
                    {
                        { "@idGara", _idGara.Value }
                    };

                    _tessere = await EseguiQueryTessere(query, parametri);
                }               

                // Configura e mostra il grid
                ConfiguraGridTessere();
                dgTessere.DataSource = _tessere;
                lblTotale.Text = _tessere.Count.ToString();
            }
            catch (Exception ex)
            {
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;
                MessageBoxAdv.Show(ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps each row to a tessere object by column name. Text columns that are NULL become "".
        /// id, id_iscrizione and data_verifica are read with no NULL check, so a NULL in one of
        /// them throws. Any exception is shown in a message box and the rows read up to that point
        /// are returned, so callers never get an exception from here.
        /// </summary>
        private async Task<BindingList<tessere>> EseguiQueryTessere(string query, Dictionary<string, object> parameters)
        {
            BindingList<tessere> results = new BindingList<tessere>();

            try
            {
                using (var conn = new NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync();

                    using (var cmd = new NpgsqlCommand(query, conn))
                    {
                        foreach (var param in parameters)
                        {
                            cmd.Parameters.AddWithValue(param.Key, param.Value);
                        }

                        using (var reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                // data_emissione, nascita and scadenza are read with GetString,
                                // because the model keeps them as text and not as dates.
                                var tessera = new tessere
                                {
                                    id = reader.GetInt32(reader.GetOrdinal("id")),
                                    id_iscrizione = reader.GetInt32(reader.GetOrdinal("id_iscrizione")),
                                    data_emissione = !reader.IsDBNull(reader.GetOrdinal("data_emissione"))
                                        ? reader.GetString(reader.GetOrdinal("data_emissione"))
                                        : "",
                                    tessera = !reader.IsDBNull(reader.GetOrdinal("tessera"))
                                        ? reader.GetString(reader.GetOrdinal("tessera"))
                                        : "",
                                    cognome = !reader.IsDBNull(reader.GetOrdinal("cognome"))
                                        ? reader.GetString(reader.GetOrdinal("cognome"))
                                        : "",
                                    nome = !reader.IsDBNull(reader.GetOrdinal("nome"))
                                        ? reader.GetString(reader.GetOrdinal("nome"))
                                        : "",
                                    nascita = !reader.IsDBNull(reader.GetOrdinal("nascita"))
                                        ? reader.GetString(reader.GetOrdinal("nascita"))
                                        : "",
                                    categoria = !reader.IsDBNull(reader.GetOrdinal("categoria"))
                                        ? reader.GetString(reader.GetOrdinal("categoria"))
                                        : "",
                                    societa = !reader.IsDBNull(reader.GetOrdinal("societa"))
                                        ? reader.GetString(reader.GetOrdinal("societa"))
                                        : "",
                                    scadenza = !reader.IsDBNull(reader.GetOrdinal("scadenza"))
                                        ? reader.GetString(reader.GetOrdinal("scadenza"))
                                        : "",
                                    tipo_card = !reader.IsDBNull(reader.GetOrdinal("tipo_card"))
                                        ? reader.GetString(reader.GetOrdinal("tipo_card"))
                                        : "",
                                    cod_conv = !reader.IsDBNull(reader.GetOrdinal("cod_conv"))
                                        ? reader.GetString(reader.GetOrdinal("cod_conv"))
                                        : "",
                                    tipo_db = !reader.IsDBNull(reader.GetOrdinal("tipo_db"))
                                        ? reader.GetString(reader.GetOrdinal("tipo_db"))
                                        : "",
                                    data_verifica = reader.GetDateTime(reader.GetOrdinal("data_verifica"))
                                };

                                results.Add(tessera);
                            }
                        }
                    }

                    await conn.CloseAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;
                MessageBoxAdv.Show(ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return results;
        }

        /// <summary>
        /// Runs on every load. It clears the columns and adds them again, so reloading after a
        /// delete rebuilds the same 13 columns.
        /// </summary>
        private void ConfiguraGridTessere()
        {
            // Resetta il grid
            dgTessere.Columns.Clear();
            dgTessere.Columns.Clear();
            dgTessere.AllowEditing = false;
            dgTessere.AllowFiltering = true;
            // With automatic generation off, only the columns added below appear, in that order.
            dgTessere.AutoGenerateColumns = false;
            dgTessere.AllowResizingColumns = true;
            dgTessere.AutoSizeController.AutoSizeCalculationMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeCalculationMode.SmartAutoSize;
            dgTessere.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.Fill;
            dgTessere.ShowRowHeader = false;
            dgTessere.ShowBusyIndicator = true;
            // Extended selection allows several rows to be picked with Ctrl or Shift, and
            // DeleteItem_Click deletes all of them.
            dgTessere.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Extended;
            dgTessere.SortClickAction = Syncfusion.WinForms.DataGrid.Enums.SortClickAction.SingleClick;
            dgTessere.CopyOption = Syncfusion.WinForms.DataGrid.Enums.CopyOptions.CopyData;
            dgTessere.ContextMenuStrip = contextMenu;
            dgTessere.EditMode = Syncfusion.WinForms.DataGrid.Enums.EditMode.SingleClick;

            // Colonne del grid
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "id", HeaderText = "ID", Width = 60 });
            // The hidden column stays in Columns, so the CSV export still writes its header.
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "id_iscrizione", HeaderText = "ID User", Width = 80, Visible = false });
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "tessera", HeaderText = Properties.resource.tes_anagrafica_n_tessera, Width = 100 });
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "nome", HeaderText = Properties.resource.anagrafica_nome, Width = 130 });
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "cognome", HeaderText = Properties.resource.anagrafica_cognome, Width = 130 });
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "nascita", HeaderText = Properties.resource.anagrafica_data_nascita, Width = 100 });
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "categoria", HeaderText = Properties.resource.categorie, Width = 100 });
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "societa", HeaderText = Properties.resource.anagrafica_codice_team, Width = 80 });
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "scadenza", HeaderText = Properties.resource.scadenza, Width = 100 });
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "tipo_card", HeaderText = Properties.resource.dev_cloud_list_type, Width = 100 });
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "tipo_db", HeaderText = Properties.resource.anagrafica_ente, Width = 80 });
            dgTessere.Columns.Add(new GridTextColumn { MappingName = "data_emissione", HeaderText = Properties.resource.data_emissione, Width = 100 });
            // Uses the same dd/MM/yyyy HH:mm:ss format as the export, so the file matches what the
            // grid shows.
            dgTessere.Columns.Add(new GridDateTimeColumn { MappingName = "data_verifica", HeaderText = Properties.resource.data_verifica, Width = 140, Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.CustomPattern, Format = "dd/MM/yyyy HH:mm:ss" });
            // The grid sorts newest check first on its own, whatever order the query returned.
            dgTessere.SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = "data_verifica", SortDirection = ListSortDirection.Descending });

            dgTessere.QueryCellStyle += DgTessere_QueryCellStyle;
        }

        /// <summary>
        /// Colours two cells in each data row. The scadenza cell turns red when its date has passed
        /// and green otherwise. The tipo_db cell gets a colour that depends on the source name.
        /// </summary>
        private void DgTessere_QueryCellStyle(object sender, QueryCellStyleEventArgs e)
        {
            // Row index 0 is the header row, which has no tessere data behind it.
            if (e.RowIndex > 0 && e.Column.MappingName == "scadenza")
            {
                var multa = e.DataRow.RowData as tessere;
                if (multa != null && !string.IsNullOrEmpty(multa.scadenza))
                {
                    // TryParse uses the current culture. Text it cannot parse leaves the cell with
                    // its default colour.
                    if (DateTime.TryParse(multa.scadenza, out DateTime scadenza))
                    {
                        // The comparison includes the time of day. A date parsed without a time is
                        // midnight, so a card that expires today turns red from the start of that
                        // day.
                        if (scadenza < DateTime.Now)
                        {
                            e.Style.BackColor = globals.color_red_datagrid;
                        }
                        else
                        {
                            e.Style.BackColor = globals.green_datagrid;
                        }
                    }
                }
            }
            if (e.RowIndex > 0 && e.Column.MappingName == "tipo_db")
            {
                var multa = e.DataRow.RowData as tessere;
                if (multa != null && !string.IsNullOrEmpty(multa.tipo_db))
                {
                    // ToLower makes the match ignore case: "FIDAL" and "Fidal" both turn the cell
                    // light yellow. Any other value keeps the default colour.
                    if (multa.tipo_db.ToLower() == "fidal") // fidal
                    {
                        e.Style.BackColor = CyleRel.classes.globals.color_yellow_light_datagrid;
                    }
                    else if (multa.tipo_db.ToLower() == "runcard") // runcard
                    {
                        e.Style.BackColor = CyleRel.classes.globals.ralmetec_orange_light_color;
                    }
                }
            }
        }
        /// <summary>
        /// Only the right button opens the menu. e.Location is relative to dgTessere, which is why
        /// the grid is passed as the anchor.
        /// </summary>
        private void DgTessere_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenu.Show(dgTessere, e.Location);
            }
        }

        /// <summary>
        /// Gathers the ids of the selected rows, asks for confirmation, deletes the rows and then
        /// reloads the list.
        /// </summary>
        private async void DeleteItem_Click(object sender, EventArgs e)
        {
            // Nothing is selected, so an information box is shown and nothing is deleted.
            if (dgTessere.SelectedItems.Count == 0)
            {
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;
                MessageBoxAdv.Show(Properties.resource.msg_seleziona_almeno_una_riga, Properties.resource.avviso, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;
            var result = MessageBoxAdv.Show(Properties.resource.set_chip_advanced_delete_selected_msg, 
                                          Properties.resource.cancella, 
                                          MessageBoxButtons.YesNo, 
                                          MessageBoxIcon.Question);

            // Any answer other than Yes leaves the data untouched.
            if (result == DialogResult.Yes)
            {
                try
                {
                    var idsToDelete = new System.Collections.Generic.List<int>();

                    foreach (var item in dgTessere.SelectedItems)
                    {
                        // Selected items that are not tessere objects are skipped.
                        var tessera = item as tessere;
                        if (tessera != null)
                        {
                            idsToDelete.Add(tessera.id);
                        }
                    }

                    // EliminaTessere has no try of its own, so a database error lands in the catch
                    // below. The reload that follows is not awaited.
                    await EliminaTessere(idsToDelete);

                    // Ricarica la lista
                    CaricaTessere();
                }
                catch (Exception ex)
                {
                    MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;
                    MessageBoxAdv.Show(ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Deletes every id in the list with one statement. A null or empty list returns before a
        /// connection is opened.
        /// </summary>
        private async Task EliminaTessere(System.Collections.Generic.List<int> ids)
        {
            if (ids == null || ids.Count == 0) return;

            using (var conn = new NpgsqlConnection(globals.StringaConnessione))
            {
                await conn.OpenAsync();

                // The ids are ints, so the joined text holds only digits and commas. For example,
                // ids 3, 7 and 12 give "DELETE FROM public.tessere WHERE id IN (3,7,12)".
                string query = $"DELETE FROM public.tessere WHERE id IN ({string.Join(",", ids)})";

                using (var cmd = new NpgsqlCommand(query, conn))
                {
                    await cmd.ExecuteNonQueryAsync();
                }

                await conn.CloseAsync();
            }
        }

        /// <summary>
        /// Writes the records the grid currently lists to a CSV file chosen by the user.
        /// </summary>
        private void bExport_Click(object sender, EventArgs e)
        {
            // Records holds only the rows that pass the active filters, so a filter that hides
            // every row also triggers this message.
            if (dgTessere.View.Records.Count == 0)
            {
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;
                MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_no_data, Properties.resource.avviso, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "CSV files (*.csv)|*.csv",
                FileName = "Tessere.csv"
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Passing false overwrites an existing file, and the text is written as UTF-8.
                using (var writer = new System.IO.StreamWriter(saveFileDialog.FileName, false, System.Text.Encoding.UTF8))
                {
                    // Intestazioni
                    var headers = dgTessere.Columns.Select(col => col.HeaderText).ToArray();
                    // Headers come from every grid column in order, the hidden ID User column
                    // included, so there are 13 header cells.
                    writer.WriteLine(string.Join(",", headers.Select(h => globals.CampoCsv(h, ","))));

                    // Dati
                    foreach (var record in dgTessere.View.Records)
                    {
                        var tessera = record.Data as tessere;
                        if (tessera != null)
                        {
                            // The values must stay in the same order as the columns added in
                            // ConfiguraGridTessere, or they fall under the wrong headers.
                            var row = new[]
                           {
                                tessera.id.ToString(),
                                tessera.id_iscrizione.ToString(),
                                tessera.tessera,
                                tessera.nome,
                                tessera.cognome,
                                tessera.nascita,
                                tessera.categoria,
                                tessera.societa,
                                tessera.scadenza,
                                tessera.tipo_card,
                                tessera.tipo_db,
                                tessera.data_emissione,
                                tessera.data_verifica.ToString("dd/MM/yyyy HH:mm:ss"),
                            };
                            // Each value goes through globals.CampoCsv with a comma as the
                            // separator before the fields are joined into one line.
                            writer.WriteLine(string.Join(",", row.Select(v => globals.CampoCsv(v, ","))));
                        }
                    }
                }

                // The confirmation appears only after the using block has closed the writer.
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;
                MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_export, Properties.resource.avviso, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
