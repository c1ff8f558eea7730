/*
 * Shows the change-log rows of tabella_log_iscrizioni for one race in a read-only grid and lets
 * the user delete them. The constructor stores the race id and an optional record id, then calls
 * CreateDatagrid, which loads the matching rows into a DataTable, binds it and defines six columns
 * sorted newest first. bDeleteData_Click deletes the rows that match the same filter and rebinds a
 * fresh query. While each cell is drawn, dgLog_QueryCellStyle colours the operation column and
 * swaps field names for labels, and the mouse handlers tint the trash icon while it is pressed.
 */
using Npgsql;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataColumn = Syncfusion.WinForms.DataGrid.DataColumn;
using DataRow = System.Data.DataRow;
using static Syncfusion.WinForms.DataGrid.Events.QueryCellStyleEventArgs;

namespace CyleRel.forms
{
    public partial class log_history_form : Form
    {
        /// <summary>
        /// Race filter used by both the load query and the delete.
        /// </summary>
        private int ID_GARA;
        /// <summary>
        /// Record filter; 0 (the constructor default) or any negative value means every log row of
        /// the race.
        /// </summary>
        private int ID_ISCRITTO;

        public log_history_form(int id_gara, int id_iscrizione = 0)
        {
            InitializeComponent();
            ID_GARA = id_gara;
            ID_ISCRITTO = id_iscrizione;
            // Having no await, this async method runs to completion inside the constructor, so the
            // grid is filled before the caller can show the form.
            CreateDatagrid();
        }

        private async void CreateDatagrid()
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(classes.globals.StringaConnessione))
            {
                conn.Open();

                // Query per recuperare i dati principali
                string SqlSelect = "SELECT * FROM public.tabella_log_iscrizioni WHERE id_gara = @id_gara";
                // The extra clause is added only for a positive id, e.g. id_gara 5 and id 12 give
                // "... WHERE id_gara = @id_gara AND id = @id".
                if (ID_ISCRITTO > 0)
                {
                    SqlSelect = SqlSelect + " AND id = @id";
                }

                using (NpgsqlCommand cmd = new NpgsqlCommand(SqlSelect, conn))
                {
                    // Values are bound as parameters, and the id parameter is added under the same
                    // condition that added its placeholder.
                    cmd.Parameters.AddWithValue("id_gara", ID_GARA);
                    if (ID_ISCRITTO > 0)
                    {
                        cmd.Parameters.AddWithValue("id", ID_ISCRITTO);
                    }

                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        DataTable dt = new DataTable();
                        // Load drains the reader and takes its column set from the query, so every
                        // table column is present even though only six are shown.
                        dt.Load(reader);

                        // Aggiunta colonna per mascheratura
                        dt.Columns.Add("nome_campo_mascherato", typeof(string));

                        // Mascheratura nomi colonne
                        foreach (DataRow row in dt.Rows)
                        {
                            // A NULL field name becomes an empty string and passes through
                            // GetMaskedValue unchanged via its default branch.
                            string originalValue = row["nome_campo"].ToString();
                            string maskedValue = GetMaskedValue(originalValue);
                            row["nome_campo_mascherato"] = maskedValue;
                        }

                        // Assegna la fonte dati alla griglia
                        dgLog.DataSource = dt;
                    }
                }
            }

            // Configurazione della griglia
            dgLog.Columns.Clear();

            dgLog.AllowEditing = false;
            dgLog.AllowFiltering = true;
            // Binding the DataSource above can already have generated columns, which the Clear
            // removed; with auto generation off, only the columns added below are displayed, and
            // the other DataTable columns, including nome_campo_mascherato, stay in the data
            // unseen.
            dgLog.AutoGenerateColumns = false;
            dgLog.AllowResizingColumns = true;

            dgLog.AutoSizeController.AutoSizeCalculationMode = AutoSizeCalculationMode.SmartFit;
            dgLog.AutoSizeColumnsMode = AutoSizeColumnsMode.AllCells;

            dgLog.ShowRowHeader = true;
            dgLog.SelectionMode = GridSelectionMode.None;
            // Sorting by header needs a double-click, so a single click does not reorder the list.
            dgLog.SortClickAction = SortClickAction.DoubleClick;

            dgLog.EnableDataVirtualization = true;

            // Definizione colonne
            dgLog.Columns.Add(new GridTextColumn { MappingName = "operazione", HeaderText = Properties.resource.log_operazione, AllowEditing = false });

            // Shows day/month/year with 24-hour time to the second, the same column the sort
            // description below orders descending.
            dgLog.Columns.Add(new GridDateTimeColumn { MappingName = "data_ora", Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.Custom, Format = "dd/MM/yyyy HH:mm:ss", HeaderText = Properties.resource.log_data_ora });

            // Record id shown as an integer using the shared numberInt format.
            dgLog.Columns.Add(new GridNumericColumn
            {
                MappingName = "id",
                HeaderText = Properties.resource.log_id_iscritto,
                Width = 50,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
                NumberFormatInfo = classes.globals.numberInt
            });

            // Holds the raw database field name; the label shown in its place comes from
            // dgLog_QueryCellStyle, not from the masked column.
            dgLog.Columns.Add(new GridTextColumn { MappingName = "nome_campo", HeaderText = Properties.resource.log_nome_campo, Width = 150 });

            dgLog.Columns.Add(new GridTextColumn { MappingName = "vecchio_valore", HeaderText = Properties.resource.log_vecchio_valore, Width = 200 });

            dgLog.Columns.Add(new GridTextColumn { MappingName = "nuovo_valore", HeaderText = Properties.resource.log_nuovo_valore, Width = 200 });

            // Ordinamento
            dgLog.SortColumnDescriptions.Add(new SortColumnDescription
            {
                SortDirection = System.ComponentModel.ListSortDirection.Descending,
                ColumnName = "data_ora"
            });

            // Stile griglia
            dgLog.GroupCaptionTextFormat = "{ColumnName}: {Key} # {ItemsCount}";
            // Colours come from shared globals so this grid matches the others in the program.
            dgLog.Style.SelectionStyle.BackColor = classes.globals.ralmetec_blue_selection_row;
            dgLog.Style.CurrentCellStyle.BackColor = classes.globals.ralmetec_blue_selection_row;
            dgLog.Style.CurrentCellStyle.BorderColor = classes.globals.ralmetec_black_color;
        }

        /// <summary>
        /// Maps a database field name to its localized label from Properties.resource by exact,
        /// case-sensitive match; any name not listed is returned as is, e.g. "pettorale" gives the
        /// report_pettorale text while "PETTORALE" comes back unchanged. It is called only during
        /// the first load in CreateDatagrid.
        /// </summary>
        private string GetMaskedValue(string value)
        {
            switch (value)
            {
                case "id_percorso": return Properties.resource.iscrizioni_id_percorso;
                case "pettorale": return Properties.resource.report_pettorale;
                case "codice_chip": return Properties.resource.iscrizioni_chip;
                case "nome": return Properties.resource.nome;
                case "cognome": return Properties.resource.anagrafica_cognome;
                case "data_nascita": return Properties.resource.anagrafica_data_nascita;
                case "codice_team": return Properties.resource.anagrafica_codice_team;
                case "nome_team": return Properties.resource.anagrafica_nome_team;
                case "categoria": return Properties.resource.anagrafica_categoria;
                case "sesso": return Properties.resource.anagrafica_sesso;
                case "codice_tessera": return Properties.resource.anagrafica_n_tessera;
                case "codice_fiscale": return Properties.resource.anagrafica_cf;
                case "tipo_pagamento": return Properties.resource.iscrizione_dg_tipo_pagamento;
                case "pagato": return Properties.resource.iscrizione_dg_pagato;
                case "stato_certificato": return Properties.resource.iscrizione_dg_stato_certificato;
                case "stato_tessera": return Properties.resource.iscrizione_dg_stato_tessera;
                case "real_time_start": return Properties.resource.race_real_time_start;
                case "stato_gara": return Properties.resource.stato_gara;
                case "ente": return Properties.resource.anagrafica_ente;
                case "nazionalita": return Properties.resource.anagrafica_nazionalita;
                case "spunta": return Properties.resource.spunta;
                case "ora_spunta": return Properties.resource.ora_spunta;
                case "tempo_totale": return Properties.resource.tempo_totale;
                case "media": return Properties.resource.media;
                case "n_giri": return Properties.resource.n_giri;
                case "tempo_real_time": return Properties.resource.real_time;
                case "email": return Properties.resource.anagrafica_email;
                case "numero_ordine": return Properties.resource.numero_ordine;
                case "quota_iscrizione": return Properties.resource.quota_iscrizione;
                case "punti": return Properties.resource.punti;
                case "penalita": return Properties.resource.handicap;
                case "ondata": return Properties.resource.ondata;
                case "gun_start": return Properties.resource.gun_start;

                // Unknown names are returned unchanged.
                default: return value; // Se non corrisponde, lascia invariato
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes with the same race and record filter the load used,
        /// reopens a connection and rebinds the remaining rows. Any failure is only written to the
        /// shared log, so the user sees no message and the grid keeps whatever it last showed.
        /// </summary>
        private void bDeleteData_Click(object sender, EventArgs e)
        {
            // A static setting, so the Metro style stays in effect for later MessageBoxAdv calls
            // elsewhere.
            Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;

            DialogResult result = Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.msg_cancella_log, Properties.resource.int_cancella_log, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    // Cancellazione dal database
                    using (NpgsqlConnection conn = new NpgsqlConnection(classes.globals.StringaConnessione))
                    {
                        conn.Open();

                        // With ID_ISCRITTO at 0 this removes every log row of the race, not only
                        // those visible after grid filtering.
                        string SqlDelete = "DELETE FROM public.tabella_log_iscrizioni WHERE id_gara=@id_gara";
                        if (ID_ISCRITTO > 0)
                        {
                            SqlDelete = SqlDelete + " AND id = @id";
                        }
                        using (NpgsqlCommand cmd = new NpgsqlCommand(SqlDelete, conn))
                        {
                            cmd.Parameters.AddWithValue("id_gara", ID_GARA);
                            if (ID_ISCRITTO > 0)
                            {
                                cmd.Parameters.AddWithValue("id", ID_ISCRITTO);
                            }
                            // The affected row count is not read; zero matching rows is not
                            // treated as an error.
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // The first connection is already disposed here, so the reload opens its own.
                    using (NpgsqlConnection conn = new NpgsqlConnection(classes.globals.StringaConnessione))
                    {
                        conn.Open();

                        // Caricamento dei dati aggiornati nel DataGrid
                        string SqlSelect = "SELECT * FROM public.tabella_log_iscrizioni WHERE id_gara=@id_gara";
                        if (ID_ISCRITTO > 0)
                        {
                            SqlSelect = SqlSelect + " AND id = @id";
                        }
                        using (NpgsqlCommand cmd = new NpgsqlCommand(SqlSelect, conn))
                        {
                            cmd.Parameters.AddWithValue("id_gara", ID_GARA);
                            if (ID_ISCRITTO > 0)
                            {
                                cmd.Parameters.AddWithValue("id", ID_ISCRITTO);
                            }
                            using (NpgsqlDataReader reader = cmd.ExecuteReader())
                            {
                                DataTable dt = new DataTable();
                                dt.Load(reader);
                                // Because auto generation was turned off in CreateDatagrid,
                                // rebinding keeps the six defined columns and the date sort.
                                dgLog.DataSource = dt;
                            }
                        }
                    }
                    dgLog.Refresh();
                }
                catch (Exception ex)
                {
                    // Reached also when the delete succeeded but the reload failed, leaving the
                    // deleted rows on screen.
                    classes.globals.log.Error("Delete log: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Shows a lighter orange while the button is held down; MouseUp sets the colour back.
        /// </summary>
        private void bDeleteData_MouseDown(object sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                b.IconColor = Color.FromArgb(255, 150, 70);
            }
        }

        private void bDeleteData_MouseUp(object sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                // Restores the icon to the shared highlight orange.
                b.IconColor = classes.globals.ralmetec_highlight_orange_color;
            }
        }
        /// <summary>
        /// Runs for each cell as it is styled, so it changes how cells look without altering the
        /// bound DataTable.
        /// </summary>
        private void dgLog_QueryCellStyle(object sender, QueryCellStyleEventArgs e)
        {
            // Index 0 on each axis is skipped, which keeps the header row out of the checks below.
            if (e.RowIndex > 0 && e.ColumnIndex > 0)
            {
                string column = e.Column.MappingName;
                string value = e.DisplayText;

                if (column == "operazione")
                {
                    // Only all-lowercase or all-uppercase values match; a mixed-case value such as
                    // "Update" gets no colour.
                    if (e.DisplayText == "update" || e.DisplayText == "UPDATE")
                    {
                        e.Style.BackColor = classes.globals.ralmetec_orange_light_color;
                    }
                    else if (e.DisplayText == "insert" || e.DisplayText == "INSERT")
                    {
                        e.Style.BackColor = classes.globals.green_datagrid;
                    }
                    else if (e.DisplayText == "delete" || e.DisplayText == "DELETE")
                    {
                        e.Style.BackColor = classes.globals.color_red_datagrid;
                    }
                }

                // The displayed text is swapped for the label from dic_columns_gara_db when the
                // field name is a key; names not in the dictionary stay raw.
                if (column == "nome_campo")
                {
                    // Se il valore è presente nel dizionario, sostituiscilo
                    if (classes.globals.dic_columns_gara_db.ContainsKey(e.DisplayText))
                    {
                        // ContainsKey guards this lookup, so a name without an entry never reaches
                        // the indexer.
                        e.DisplayText = classes.globals.dic_columns_gara_db[e.DisplayText];
                    }

                }
            }
        }
    }
}
