/*
 * Shows the championships stored in public.campionati in an editable Syncfusion grid, where each
 * row can expand into a read-only nested grid of its linked races. The constructor lays out the
 * controls, applies localized texts, then starts CreateDatagrid, which loads the records
 * asynchronously and only afterwards builds the columns, the details view and the event handlers.
 * Cell edits, checkbox toggles and new rows are written straight to the database by the grid event
 * handlers. Both delete menus and the closing of the race-association dialog reload the whole
 * table into bCampionati, rebind the grid and refresh the count label.
 */
using CsvHelper;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using MessageBoxAdv = Syncfusion.Windows.Forms.MessageBoxAdv;
using System.ComponentModel;
using CyleRel.forms;
using Syncfusion.WinForms.DataGrid.Events;
using System.Collections.ObjectModel;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Styles;
using System.Windows.Forms;
using Syncfusion.WinForms.DataGrid.Interactivity;
using System.Text.Json;
using CyleRel.Properties;

 
namespace CyleRel.forms
{
    /// <summary>
    /// Window listing championships; the top-level grid edits the campionati rows and the nested
    /// grid lists each championship's races from its _gare_campionati collection.
    /// </summary>
    public class race_campionati : Form
    {
        /// <summary>
        /// Bound list behind dgCampionati. It is null until the first load finishes and is replaced
        /// by a new list on every reload, so code must read it again after each reload.
        /// </summary>
        private BindingList<classes.db_ralmetec.campionati>? bCampionati;

        private System.Windows.Forms.Panel panel1;
        private Syncfusion.WinForms.DataGrid.SfDataGrid dgCampionati;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label label2;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx menuStripPrimoLivello;
        private ToolStripMenuItem tooStripCancella;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx menuStripDatagrid;
        private ToolStripMenuItem toolStripCancellaCampionato;

        /// <summary>
        /// Overwrites the designer's fixed texts with localized strings. It must run after
        /// InitializeComponent, because the labels and menu items do not exist before that.
        /// </summary>
        private void Traduci()
        {
            label2.Text = resource.campionati;
            toolStripCancellaCampionato.Text = resource.cancella;
            tooStripCancella.Text = resource.cancella;
        }

        /// <summary>
        /// Holds no components in the code shown; Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        /// <summary>
        /// Order matters: the controls are created first, then translated, then the grid load
        /// starts. Because CreateDatagrid is async void, the constructor returns before the data
        /// arrives.
        /// </summary>
        public race_campionati()
        {
            InitializeComponent();
            Traduci();
            CreateDatagrid();
        }

        /// <summary>
        /// Everything after the first await runs only when the load completes, so columns, styles
        /// and handlers are set up after the constructor has returned. Until then the grid is empty
        /// and has no columns.
        /// </summary>
        private async void CreateDatagrid()
        {
            try
            {
                // On failure the catch below puts in an empty list, so the grid setup still runs
                // and the count label shows 0.
                bCampionati = await db_ralmetec.SelectAllRecordsAsync<classes.db_ralmetec.campionati>("public.campionati");
            }
            catch (Exception ex)
            {
                bCampionati = new BindingList<classes.db_ralmetec.campionati>();
                MessageBoxAdv.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            lblCount.Text = bCampionati.Count.ToString();

            dgCampionati.Style.ButtonStyle.BackColor = globals.ralmetec_blue;
            dgCampionati.Style.ButtonStyle.TextColor = Color.White;
            dgCampionati.Style.ButtonStyle.HoverTextColor = Color.White;
            dgCampionati.Style.ButtonStyle.HoverBackColor = Color.FromArgb(88, 114, 135);
            dgCampionati.Style.ButtonStyle.PressedTextColor = Color.White;
            dgCampionati.Style.ButtonStyle.PressedBackColor = Color.FromArgb(58, 94, 115);

            // With AutoGenerateColumns off, the grid shows only the columns added explicitly
            // below. Clearing first stops any column from being added twice.
            dgCampionati.Columns.Clear();
            dgCampionati.AllowEditing = true;
            dgCampionati.AllowFiltering = true;
            dgCampionati.AutoGenerateColumns = false;
            dgCampionati.AllowResizingColumns = true;
            dgCampionati.AutoSizeController.AutoSizeCalculationMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeCalculationMode.SmartFit;
            dgCampionati.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCells;
            dgCampionati.ShowRowHeader = false;
            dgCampionati.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Extended;
            dgCampionati.EditMode = Syncfusion.WinForms.DataGrid.Enums.EditMode.SingleClick;
            dgCampionati.AllowSorting = false;
            dgCampionati.ShowBusyIndicator = true;
            dgCampionati.AllowDraggingColumns = true;
            dgCampionati.Style.CurrentCellStyle.BorderThickness = GridBorderWeight.Medium;
            // Puts the add-new row at the top; committing it raises AddNewRowInitiating, which
            // inserts the record into the database.
            dgCampionati.AddNewRowPosition = RowPosition.FixedTop;

            Dictionary<string, string> lstDisciplineIt = new Dictionary<string, string>() ;
            Dictionary<string, string> lstDisciplineEn = new Dictionary<string, string>();
            // Both arguments are out parameters, so loadDiscipline must assign them and the empty
            // dictionaries created above are replaced.
            globals.loadDiscipline(out lstDisciplineIt, out lstDisciplineEn);

            // The grid stores the dictionary Key in the disciplina property and shows the Value.
            // Only the language setting "it-IT" selects the Italian list; any other value falls
            // back to English.
            GridComboBoxColumn gridComboBoxDisciplina = new GridComboBoxColumn();
            gridComboBoxDisciplina.MappingName = "disciplina";
            gridComboBoxDisciplina.HeaderText = resource.race_list_dg_disciplina;
            gridComboBoxDisciplina.DisplayMember = "Value";
            gridComboBoxDisciplina.ValueMember = "Key";
            gridComboBoxDisciplina.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            if (Properties.Settings.Default.lingua == "it-IT")
            {
                gridComboBoxDisciplina.DataSource = lstDisciplineIt;
            }
            else
            {
                gridComboBoxDisciplina.DataSource = lstDisciplineEn;
            }


            // Hides the expander on championships whose race collection is empty. With relation
            // auto-generation off, _gare_campionati below is the only nested view.
            dgCampionati.HideEmptyGridViewDefinition = true;
            dgCampionati.AutoGenerateRelations = false;

            
            // PRIMO LIVELLO NEL DETTAGLIO: gare campionato
            dgCampionati.Style.SelectionStyle.BackColor = globals.ralmetec_blue_selection_row;
            dgCampionati.Style.CurrentCellStyle.BackColor = globals.ralmetec_blue_selection_row;
            dgCampionati.Style.CurrentCellStyle.BorderColor = globals.ralmetec_black_color;

            // The nested view is bound through the _gare_campionati property of each campionati
            // record.
            GridViewDefinition gridViewDefinition = new GridViewDefinition();
            gridViewDefinition.RelationalColumn = "_gare_campionati";

            // Template grid for the nested view. It has editing off and uses menuStripPrimoLivello
            // as its record menu, so tooStripCancella acts on rows selected here.
            SfDataGrid categorieSecLevel = new SfDataGrid();
            categorieSecLevel.Name = "_gare_campionati";
            categorieSecLevel.RecordContextMenu = menuStripPrimoLivello;
            categorieSecLevel.Style.HeaderStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#CAECCF");
            categorieSecLevel.Style.HeaderStyle.HoverBackColor = System.Drawing.ColorTranslator.FromHtml("#CAECCF");
            categorieSecLevel.Style.SelectionStyle.BackColor = globals.ralmetec_blue_selection_row;
            categorieSecLevel.Style.CurrentCellStyle.BackColor = globals.ralmetec_blue_selection_row;
            categorieSecLevel.Style.CurrentCellStyle.BorderColor = globals.ralmetec_black_color;
            categorieSecLevel.AutoGenerateColumns = false;
            categorieSecLevel.AllowEditing = false;

            categorieSecLevel.Columns.Add(new GridNumericColumn()
            {
                MappingName = "id",
                HeaderText = "ID",
                Width = 50,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt,
            });
            categorieSecLevel.Columns.Add(new GridTextColumn()
            {
                MappingName = "nome_gara",
                HeaderText = resource.race_list_dg_nome,
                Width = 180,
            });

            categorieSecLevel.Columns.Add(new GridTextColumn()
            {
                MappingName = "nome_percorso",
                HeaderText = resource.iscrizioni_id_percorso,
                Width = 180,
            });

            categorieSecLevel.Columns.Add(new GridDateTimeColumn()
            {
                MappingName = "data_gara",
                Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.ShortDate,
                Format = "dd/MM/yyyy",
                HeaderText = resource.race_list_dg_data_gara,
                Width = 90,
            });



            // Nested race rows are ordered by race date, oldest first.
            categorieSecLevel.SortColumnDescriptions.Add(new SortColumnDescription() { ColumnName = "data_gara", SortDirection = ListSortDirection.Ascending });

            // Before each expansion, clears and re-adds the ascending data_gara sort on the grid
            // held by the first details-view definition. That definition is the one registered a
            // few lines below.
            dgCampionati.DetailsViewExpanding += new DetailsViewExpandingEventHandler((sender, e) =>
            {
                SfDataGrid? childGrid = (SfDataGrid?)dgCampionati.DetailsViewDefinitions[0].DataGrid;
                childGrid?.SortColumnDescriptions.Clear();
                childGrid?.SortColumnDescriptions.Add(new SortColumnDescription() { ColumnName = "data_gara", SortDirection = ListSortDirection.Ascending });
            });


            // Associazione alla definizione
            gridViewDefinition.DataGrid = categorieSecLevel;
            dgCampionati.DetailsViewDefinitions.Add(gridViewDefinition);


            // The columns are added after the data source is bound. Each MappingName must match a
            // property of campionati, or, for the button columns, a name tested in
            // DgCampionati_CellButtonClick.
            dgCampionati.DataSource = bCampionati;
            dgCampionati.ContextMenuStrip = menuStripDatagrid;

            // The database id cannot be edited; the update handlers use it to locate the row.
            dgCampionati.Columns.Add(new GridNumericColumn()
            {
                MappingName = "id",
                HeaderText = "ID",
                Width = 50,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt,
                AllowEditing = false,
            });

            dgCampionati.Columns.Add(new GridNumericColumn()
            {
                MappingName = "id_live",
                HeaderText = "ID LIVE",
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt,
                AllowHeaderTextWrapping = true,
            });

            dgCampionati.Columns.Add(new GridTextColumn()
            {
                MappingName = "nome",
                HeaderText = resource.nome,
                Width = 130,
            });

            dgCampionati.Columns.Add(new GridTextColumn()
            {
                MappingName = "descrizione",
                HeaderText = resource.descrizione,
                Width = 130,
            });

            // AllowNull lets a championship exist without a start date.
            dgCampionati.Columns.Add(new GridDateTimeColumn()
            {
                MappingName = "data_inizio",
                Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.ShortDate,
                Format = "dd/MM/yyyy",
                HeaderText = resource.race_list_dg_data_gara,
                Width = 110,
                AllowNull= true,
            });

            dgCampionati.Columns.Add(gridComboBoxDisciplina);

            // Each associa_* checkbox is saved on click by DgCampionati_CellCheckBoxClick, using
            // its MappingName as the database field.
            dgCampionati.Columns.Add(new GridCheckBoxColumn()
            {
                MappingName = "associa_nome",
                HeaderText = resource.associa + " " + resource.nome,
            });
            dgCampionati.Columns.Add(new GridCheckBoxColumn()
            {
                MappingName = "associa_cognome",
                HeaderText = resource.associa + " " + resource.anagrafica_cognome,
            });
            dgCampionati.Columns.Add(new GridCheckBoxColumn()
            {
                MappingName = "associa_cf",
                HeaderText = resource.associa + " " + resource.anagrafica_n_tessera,
            });
            dgCampionati.Columns.Add(new GridCheckBoxColumn()
            {
                MappingName = "associa_pettorale",
                HeaderText = resource.associa + " " + resource.user_add_pettorale,
            });
            dgCampionati.Columns.Add(new GridCheckBoxColumn()
            {
                MappingName = "associa_chip",
                HeaderText = resource.associa + " " + resource.iscrizioni_chip,
            });

            // The cell text is replaced in DgCampionati_QueryCellStyle by the size of
            // _gare_campionati; for example, a championship with three linked races shows 3.
            dgCampionati.Columns.Add(new GridNumericColumn()
            {
                MappingName = "n_gare",
                HeaderText = "#" + resource.b_race,
                Width = 90,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt,
                AllowSorting=true,
                AllowEditing = false,
            });


            // These four button columns show only an icon: the blank default text keeps the
            // caption empty. Clicks are routed by MappingName in DgCampionati_CellButtonClick.
            dgCampionati.Columns.Add(new GridButtonColumn()
            {
                MappingName = "AddGare",
                AllowDefaultButtonText = true,
                Image = Properties.Resources.plus_solid,
                ImageSize = new Size(15, 15),
                TextImageRelation = TextImageRelation.TextBeforeImage,
                HeaderText = String.Empty,
                DefaultButtonText = "  ",
                AllowFiltering = false,
                Width = 30,
            });

            dgCampionati.Columns.Add(new GridButtonColumn()
            {
                MappingName = "LinkPublic",
                AllowDefaultButtonText = true,
                Image = Properties.Resources.link_white,
                ImageSize = new Size(15, 15),
                TextImageRelation = TextImageRelation.TextBeforeImage,
                HeaderText = String.Empty,
                DefaultButtonText = "  ",
                AllowFiltering = false,
                Width = 30,
            });

            dgCampionati.Columns.Add(new GridButtonColumn()
            {
                MappingName = "LinkRisultati",
                AllowDefaultButtonText = true,
                Image = Properties.Resources.ranking_white,
                ImageSize = new Size(15, 15),
                TextImageRelation = TextImageRelation.TextBeforeImage,
                HeaderText = String.Empty,
                DefaultButtonText = "  ",
                AllowFiltering = false,
                Width = 30,
            });


            dgCampionati.Columns.Add(new GridButtonColumn()
            {
                MappingName = "OpenCampionato",
                AllowDefaultButtonText = true,
                Image = Properties.Resources.flag_checkered,
                ImageSize = new Size(15, 15),
                TextImageRelation = TextImageRelation.ImageBeforeText,
                HeaderText = String.Empty,
                DefaultButtonText = resource.race_list_apri_dettagli,
                AllowFiltering = false,
                Width = 90,
            });

            // The handlers are wired only after the first load, so none of them fires while the
            // grid is being configured.
            dgCampionati.AddNewRowInitiating += DgCampionati_AddNewRowInitiating;

            dgCampionati.CurrentCellEndEdit += DgCampionati_CurrentCellEndEdit;
            dgCampionati.CellButtonClick += DgCampionati_CellButtonClick;
            dgCampionati.CellCheckBoxClick += DgCampionati_CellCheckBoxClick;

            // A second QueryCellStyle handler; the one wired in InitializeComponent colours
            // id_live, and this one sets the n_gare text.
            dgCampionati.QueryCellStyle += DgCampionati_QueryCellStyle;
        }
        /// <summary>
        /// Row index 0 is the header and column index 0 is skipped, so only data cells are touched.
        /// If the row holds no campionati object (for example the add-new row), n_gare shows "0".
        /// If _gare_campionati is null, the default text stays.
        /// </summary>
        private void DgCampionati_QueryCellStyle(object? sender, QueryCellStyleEventArgs e)
        {
            try
            {
                if (e.RowIndex > 0 && e.ColumnIndex > 0)
                {
                    string from = e.Column.MappingName;
                    string text = e.DisplayText;

                    if (from == "n_gare")
                    {
                        classes.db_ralmetec.campionati? recordObj = e.DataRow.RowData as classes.db_ralmetec.campionati;
                        if (recordObj != null)
                        {
                            if (recordObj._gare_campionati != null)
                            {
                                int numeroGare = recordObj._gare_campionati.Count;
                                e.DisplayText = numeroGare.ToString();
                            }
                        }
                        else
                        {
                            e.DisplayText = "0";
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Any state other than Checked, including Indeterminate, is stored as false. The column's
        /// MappingName is the database field, and "CheckBox" is passed as the type to
        /// UpdateRecordAsync. Exceptions are swallowed, so a failed update leaves the grid showing
        /// the new value.
        /// </summary>
        private async void DgCampionati_CellCheckBoxClick(object? sender, CellCheckBoxClickEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    classes.db_ralmetec.campionati? record = e.Record as classes.db_ralmetec.campionati;
                    CheckState isChecked = e.NewValue;

                    bool check_pagato = false;
                    if (isChecked == CheckState.Checked) check_pagato = true;

                    // The record is read again by row index to get the id that UpdateRecordAsync
                    // needs.
                    classes.db_ralmetec.campionati rowData = (classes.db_ralmetec.campionati)dgCampionati.SelectionHelper.GetRecordAtRowIndex(e.RowIndex);

                    await db_ralmetec.UpdateRecordAsync("public.campionati", rowData.id, e.Column.MappingName, check_pagato, "CheckBox");
                }


            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Dispatches on the clicked button column's MappingName. AddGare opens the association
        /// dialog modally. OpenCampionato opens the details window without blocking this one. The
        /// two link columns open their URL in the system's default handler.
        /// </summary>
        private async void DgCampionati_CellButtonClick(object? sender, CellButtonClickEventArgs e)
        {
            try
            {
                int row_index = e.RowIndex;
                string col_name = e.Column.MappingName;

                classes.db_ralmetec.campionati record = (classes.db_ralmetec.campionati) dgCampionati.SelectionHelper.GetRecordAtRowIndex(row_index);
                if (col_name == "AddGare")
                {
                    race_campionati_associa_gara frm_associa = new race_campionati_associa_gara(record);
                    // The dialog's FormClosing triggers a full reload, so n_gare and the nested
                    // races reflect any associations it changed.
                    frm_associa.FormClosing += Frm_associa_FormClosing;
                    frm_associa.ShowDialog(this);

                } 
                else if (col_name == "OpenCampionato")
                {
                    race_campionati_dettagli camp = new race_campionati_dettagli(record);
                    camp.Show();

                } 
                else if (col_name == "LinkPublic")
                {
                    // A null or empty link does nothing. UseShellExecute lets the operating system
                    // choose the program that opens the URL.
                    if ((record.live_link_public != null) && (record.live_link_public != ""))
                    {
                        System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(record.live_link_public) { UseShellExecute = true };
                        Process.Start(sInfo);
                    }
                } 
                else if (col_name == "LinkRisultati")
                {
                    if ((record.live_link_risultati != null) && (record.live_link_risultati != ""))
                    {
                        System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(record.live_link_risultati) { UseShellExecute = true };
                        Process.Start(sInfo);
                    }
                }


            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reloads every championship, rebinds the grid and updates the count. It runs as the
        /// association dialog closes, and it has no try/catch, unlike the other loads.
        /// </summary>
        private async void Frm_associa_FormClosing(object? sender, FormClosingEventArgs e)
        {
            bCampionati = await db_ralmetec.SelectAllRecordsAsync<classes.db_ralmetec.campionati>("public.campionati");
            dgCampionati.DataSource = bCampionati;
            dgCampionati.Refresh();
            lblCount.Text = bCampionati.Count().ToString();
        }
        /// <summary>
        /// Saves one edited cell. It finds the record's id, the field name from the column's
        /// MappingName, the value from the cell editor and the column's cell type, then passes all
        /// four to UpdateRecordAsync. A failure shows an error box.
        /// </summary>
        private async void DgCampionati_CurrentCellEndEdit(object? sender, Syncfusion.WinForms.DataGrid.Events.CurrentCellEndEditEventArgs e)
        {
            try
            {
                var tmpPara = dgCampionati.SelectionHelper.GetRecordAtRowIndex(e.DataRow.RowIndex);
                if (tmpPara is campionati record)
                {
                    int recordId = record.id;
                    // The edited cell's column index is one ahead of its position in Columns, so 1
                    // is subtracted; for example, the nome column, third in Columns at position 2,
                    // arrives as index 3.
                    string field_db = dgCampionati.Columns[e.DataColumn.ColumnIndex - 1].MappingName;
                    string field_text = dgCampionati.Columns[e.DataColumn.ColumnIndex - 1].HeaderText;

                    CurrentCellManager curCell = dgCampionati.CurrentCell;
                    string type = curCell.Column.CellType;
                    // The value is read from the cell's editor control rather than from the
                    // record.
                    var currValue = curCell.CellRenderer.GetControlValue();

                    await db_ralmetec.UpdateRecordAsync("public.campionati", recordId, field_db, currValue, type);
                }
            }
            catch (Exception ex)
            {
                // MessageBoxStyle is static, so the dark style remains set for later MessageBoxAdv
                // calls.
                Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.VS2012Dark;
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(ex.Message, "Error update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills the new row with defaults (empty texts, unchecked flags, today's dates, discipline
        /// key "1", id_live 0) and inserts it at once. The returned id is stored on the object so
        /// later cell edits update the right database row. Errors are ignored.
        /// </summary>
        private async void DgCampionati_AddNewRowInitiating(object? sender, AddNewRowInitiatingEventArgs e)
        {
            try
            {
                campionati? data = e.NewObject as campionati;

                data.nome = "";
                data.descrizione = "";
                data.associa_nome = false;
                data.associa_cognome = false;
                data.associa_cf = false;
                data.associa_chip = false;
                data.associa_pettorale = false;
                data.data_creazione = DateTime.Now;
                data.data_inizio = DateTime.Now;
                data.disciplina = "1";
                data.id_live = 0;

                int id_new = await db_ralmetec.InsertAsyncReturnId("public.campionati", data);
                data.id = id_new;
            }
            catch
            { }
        }
        /// <summary>
        /// Deletes the races selected in the currently selected nested grid, one awaited delete at
        /// a time, without asking for confirmation. It then reloads all championships so the nested
        /// lists and n_gare update.
        /// </summary>
        private async void tooStripCancella_Click(object sender, EventArgs e)
        {
            SfDataGrid detailsViewDataGrid = dgCampionati.SelectedDetailsViewGrid;
            ObservableCollection<object> selectedItems = detailsViewDataGrid.SelectedItems;
            foreach(var item in selectedItems)
            {
                if (item is gare_campionati gara)
                {
                    await CyleRel.classes.db_ralmetec.DeleteRecords("public.gare_campionati", gara.id);
                }
            }

            bCampionati = await db_ralmetec.SelectAllRecordsAsync<classes.db_ralmetec.campionati>("public.campionati");
            dgCampionati.DataSource = bCampionati;
            dgCampionati.Refresh();
            lblCount.Text = bCampionati.Count().ToString();
        }
        /// <summary>
        /// After a Yes confirmation, deletes each selected championship by id, then reloads and
        /// rebinds the list. Choosing No changes nothing.
        /// </summary>
        private async void toolStripCancellaCampionato_Click(object sender, EventArgs e)
        {
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.VS2012Dark;
            if (MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_delete_selected, Properties.resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ObservableCollection<object> selectedItems = dgCampionati.SelectedItems;
                foreach (var item in selectedItems)
                {
                    if (item is campionati campionato)
                    {
                        await CyleRel.classes.db_ralmetec.DeleteRecords("public.campionati", campionato.id);
                    }
                }

                bCampionati = await db_ralmetec.SelectAllRecordsAsync<classes.db_ralmetec.campionati>("public.campionati");
                dgCampionati.DataSource = bCampionati;
                dgCampionati.Refresh();
                lblCount.Text = bCampionati.Count().ToString();
            }
        }
        /// <summary>
        /// Designer-wired handler: gives the id_live cell a light orange background whenever its
        /// displayed text is not "0", marking championships linked to a live id.
        /// </summary>
        private void dgCampionati_QueryCellStyle_1(object sender, Syncfusion.WinForms.DataGrid.Events.QueryCellStyleEventArgs e)
        {
            if (e.RowIndex > 0 && e.ColumnIndex > 0)
            {
                string from = e.Column.MappingName;
                string text = e.DisplayText;

                if (from == "id_live")
                {
                    if (e.DisplayText != "0")
                    {
                        e.Style.BackColor = globals.ralmetec_orange_light_color;
                    }

                }
            }
        }
        /// <summary>
        /// Disposes the component container when one exists, then lets the base Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out the panel, labels, grid and the two context menus. It also wires
        /// the id_live style handler and both delete menu Click handlers. The grid is anchored on
        /// all sides, and the count labels are anchored bottom-right, so they follow the form when
        /// it is resized.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lblCount = new System.Windows.Forms.Label();
            dgCampionati = new SfDataGrid();
            menuStripPrimoLivello = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx();
            tooStripCancella = new ToolStripMenuItem();
            menuStripDatagrid = new Syncfusion.Windows.Forms.Tools.ContextMenuStripEx();
            toolStripCancellaCampionato = new ToolStripMenuItem();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgCampionati).BeginInit();
            menuStripPrimoLivello.SuspendLayout();
            menuStripDatagrid.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(lblCount);
            panel1.Controls.Add(dgCampionati);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(713, 500);
            panel1.TabIndex = 0;
            // 
            // label2
            // 
            label2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            label2.ForeColor = Color.FromArgb(255, 182, 15);
            label2.Location = new Point(15, 19);
            label2.Name = "label2";
            label2.Size = new Size(157, 21);
            label2.TabIndex = 99;
            label2.Text = "Campionati";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.FromArgb(234, 113, 37);
            label1.Location = new Point(520, 467);
            label1.Name = "label1";
            label1.Size = new Size(23, 23);
            label1.TabIndex = 98;
            label1.Text = "#";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCount
            // 
            lblCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblCount.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblCount.ForeColor = Color.White;
            lblCount.Location = new Point(543, 467);
            lblCount.Name = "lblCount";
            lblCount.Size = new Size(155, 23);
            lblCount.TabIndex = 97;
            lblCount.Text = "0";
            // 
            // dgCampionati
            // 
            dgCampionati.AccessibleName = "Table";
            dgCampionati.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            dgCampionati.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point);
            dgCampionati.Location = new Point(3, 59);
            dgCampionati.Name = "dgCampionati";
            dgCampionati.Size = new Size(707, 394);
            dgCampionati.Style.BorderColor = Color.FromArgb(100, 100, 100);
            dgCampionati.Style.CheckBoxStyle.CheckedBackColor = Color.FromArgb(0, 120, 215);
            dgCampionati.Style.CheckBoxStyle.CheckedBorderColor = Color.FromArgb(0, 120, 215);
            dgCampionati.Style.CheckBoxStyle.IndeterminateBorderColor = Color.FromArgb(0, 120, 215);
            dgCampionati.Style.HeaderStyle.BackColor = Color.FromArgb(68, 104, 125);
            dgCampionati.Style.HeaderStyle.FilterIconColor = Color.White;
            dgCampionati.Style.HeaderStyle.HoverBackColor = Color.FromArgb(80, 120, 140);
            dgCampionati.Style.HeaderStyle.HoverFilterIconColor = Color.White;
            dgCampionati.Style.HeaderStyle.HoverSortIconColor = Color.White;
            dgCampionati.Style.HeaderStyle.HoverTextColor = Color.White;
            dgCampionati.Style.HeaderStyle.PressedBackColor = Color.FromArgb(90, 130, 150);
            dgCampionati.Style.HeaderStyle.PressedFilterIconColor = Color.White;
            dgCampionati.Style.HeaderStyle.PressedSortIconColor = Color.White;
            dgCampionati.Style.HeaderStyle.PressedTextColor = Color.White;
            dgCampionati.Style.HeaderStyle.SortIconColor = Color.White;
            dgCampionati.Style.HeaderStyle.TextColor = Color.White;
            dgCampionati.Style.HyperlinkStyle.DefaultLinkColor = Color.FromArgb(0, 120, 215);
            dgCampionati.TabIndex = 14;
            dgCampionati.Text = "sfDataGrid1";
            dgCampionati.QueryCellStyle += dgCampionati_QueryCellStyle_1;
            // 
            // menuStripPrimoLivello
            // 
            menuStripPrimoLivello.DropShadowEnabled = false;
            menuStripPrimoLivello.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point);
            menuStripPrimoLivello.Items.AddRange(new ToolStripItem[] { tooStripCancella });
            menuStripPrimoLivello.MetroColor = Color.FromArgb(204, 236, 249);
            menuStripPrimoLivello.Name = "menuStripPrimoLivello";
            menuStripPrimoLivello.Size = new Size(123, 26);
            menuStripPrimoLivello.ThemeName = "Metro";
            // 
            // tooStripCancella
            // 
            tooStripCancella.Name = "tooStripCancella";
            tooStripCancella.Size = new Size(122, 22);
            tooStripCancella.Text = "Cancella";
            tooStripCancella.Click += tooStripCancella_Click;
            // 
            // menuStripDatagrid
            // 
            menuStripDatagrid.DropShadowEnabled = false;
            menuStripDatagrid.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point);
            menuStripDatagrid.Items.AddRange(new ToolStripItem[] { toolStripCancellaCampionato });
            menuStripDatagrid.MetroColor = Color.FromArgb(204, 236, 249);
            menuStripDatagrid.Name = "menuStripPrimoLivello";
            menuStripDatagrid.Size = new Size(123, 26);
            menuStripDatagrid.ThemeName = "Metro";
            // 
            // toolStripCancellaCampionato
            // 
            toolStripCancellaCampionato.Name = "toolStripCancellaCampionato";
            toolStripCancellaCampionato.Size = new Size(122, 22);
            toolStripCancellaCampionato.Text = "Cancella";
            toolStripCancellaCampionato.Click += toolStripCancellaCampionato_Click;
            // 
            // race_campionati
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(120, 120, 120);
            ClientSize = new Size(719, 506);
            Controls.Add(panel1);
            Name = "race_campionati";
            Padding = new Padding(3);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Campionati";
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgCampionati).EndInit();
            menuStripPrimoLivello.ResumeLayout(false);
            menuStripDatagrid.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
