/*
 * Shows rows read from a CSV or Excel source in a Syncfusion grid, lets the user map each column
 * to a database field, checks the cells, and writes the accepted rows to PostgreSQL. The
 * constructor fills data rows 1..N and turns row 0 into one combo box per column, whose choices
 * depend on the import type. Validation paints bad cells with the red from globals; the confirm
 * button checks every cell, rejects duplicate field mappings, builds a DataTable from the mapped
 * columns and hands it to db_ralmetec. The error counts, the tooltip text and the IsCellsValid
 * flag all come from cell background colors, so painting must finish before they are read.
 */
using CsvHelper.Configuration;
using CsvHelper;
using DalreDor.forms;
using CyleRel.classes;
using Npgsql;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text.Json;
using static CyleRel.classes.globals;
using System.Collections;
using System.Collections.Specialized;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace CyleRel.forms
{
    public class csv_excel_import : Form
    {
        /// <summary>
        /// Maps a row-0 header text to the number of its cells painted in the error red.
        /// CountCellsWithColor replaces it on every call, and PrintErrorCounts reads it.
        /// </summary>
        Dictionary<string,int> errorCounts = new Dictionary<string, int>();
        /// <summary>
        /// Rows written by the last confirm for the insert-only types, so the caller can read it
        /// after the form closes. It stays 0 until an insert succeeds, and the iscrizioni path
        /// never sets it.
        /// </summary>
        public int imported { get; set; }
        /// <summary>
        /// Race id. Zero turns off the percorso check in every validator. For iscrizioni and
        /// categorie it is also written into the id_gara column of each exported row.
        /// </summary>
        int ID_GARA = 0;
        ImportCsvType importType;
        /// <summary>
        /// Summary text last built by PrintErrorCounts. When it is not empty it is shown as the
        /// tooltip of the alert icon.
        /// </summary>
        string errorMsgCells = string.Empty;
        /// <summary>
        /// Reset to true at the start of a full pass, and set false as soon as any cell is painted
        /// red. bDownloadCsv_Click reads it to decide whether to export.
        /// </summary>
        bool IsCellsValid = true;
        /// <summary>
        /// Stays unassigned unless the caller passes a non-empty list.
        /// </summary>
        private BindingList<CyleRel.classes.db_ralmetec.percorsi> bPercorsi;
        /// <summary>
        /// Ids of the allowed percorsi. It stays empty when no list is given, and then, with a
        /// non-zero ID_GARA, only 0 passes the percorso check.
        /// </summary>
        private List<int> idPercorsiList = new List<int>();
        /// <summary>
        /// Modal-looking progress window shown while the full validation runs on a pool thread.
        /// </summary>
        wait_form waitForm;
        /// <summary>
        /// lst_tessere holds one item per source row. The column count is read from the first item
        /// only, and only when that item is an IDictionary&lt;string, object&gt;. Each item is
        /// enumerated as key/value pairs whose Value becomes the cell text.
        /// </summary>
        public csv_excel_import(ImportCsvType type, List<object> lst_tessere, int id_gara = 0, BindingList<CyleRel.classes.db_ralmetec.percorsi>? BinPercorsi = null)
        {
            InitializeComponent();
            importType = type;
            imported = 0;

            ID_GARA = id_gara;
            // The list is copied only when it has items; otherwise idPercorsiList keeps its empty
            // default.
            if (BinPercorsi != null && BinPercorsi.Count() > 0)
            {
                bPercorsi = BinPercorsi;
                idPercorsiList = bPercorsi.Select(p => p.id).ToList();
            }

            Text = CyleRel.Properties.resource.import_csv_text;

            // Right click selects the whole row and opens the delete menu (see
            // Grid_csv_CellMouseUp).
            grid_csv.CellMouseUp += Grid_csv_CellMouseUp;

            // A single "delete row" entry; its handler removes the rows of the active selection
            // range.
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            ToolStripMenuItem deleteRowMenuItem = new ToolStripMenuItem(CyleRel.Properties.resource.csv_excel_import_cancella_riga);
            deleteRowMenuItem.Click += DeleteRowMenuItem_Click;
            contextMenu.Items.Add(deleteRowMenuItem);
            grid_csv.ContextMenuStrip = contextMenu;

            // Only the left button selects cells, so a right click leaves the selection to
            // Grid_csv_CellMouseUp.
            grid_csv.Model.Options.SelectCellsMouseButtonsMask = MouseButtons.Left;

            grid_csv.ActivateCurrentCellBehavior = GridCellActivateAction.PositionCaret;
            grid_csv.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2016DarkGray;
            // Validation errors show as an icon on the cell and row header, not as a message box.
            grid_csv.CurrentCell.ShowErrorMessageBox = false;
            grid_csv.CurrentCell.ShowErrorIcon = true;
            grid_csv.ShowRowHeaderErroricon = true;

            // The three handlers are detached while the grid is filled and the combo boxes set,
            // then attached again after EndUpdate, so the initial writes run no validation or
            // revalidation.
            grid_csv.BeginUpdate();
            grid_csv.CurrentCellValidating -= this.Grid_csv_CurrentCellValidating;
            grid_csv.ClipboardPaste -= Grid_csv_ClipboardPaste;
            grid_csv.CurrentCellEditingComplete -= Grid_csv_CurrentCellEditingComplete;

            // The choice list for row 0 is the display names of the fields for this import type. A
            // "-" at index 0 lets the user leave a column out of the export.
            List<string> columnList = GetColumnListByType(type);
            columnList.Insert(0, "-");
            StringCollection defaultValues = new StringCollection();
            defaultValues.AddRange(columnList.ToArray());

            int rowCount = lst_tessere.Count();
            int columnCount = 0;
            if (lst_tessere.Any())
            {
                var firstRow = lst_tessere.First();
                if (firstRow is IDictionary<string, object> dictionary)
                {
                    columnCount = dictionary.Count;
                }
            }

            // Grid columns are capped at the number of real fields (the list size minus the "-"
            // entry). Example: a file with 10 columns and 7 fields gives 7 grid columns, and
            // source columns 8 to 10 are dropped. When the first row is not a dictionary,
            // columnCount stays 0 and the grid has no data columns.
            var columnCountDef = columnList.Count-1;
            var finalColumnCount = Math.Min(columnCount, columnCountDef);

            // Row 0 and column 0 are headers, so the data fills rows 1..rowCount and columns
            // 1..finalColumnCount.
            grid_csv.ColCount = finalColumnCount;
            grid_csv.RowCount = rowCount;

            // Popolamento della griglia
            for (int i = 0; i < rowCount; i++)
            {
                int j = 0;
                // j counts every source value, including those past the cap, so a value is placed
                // only while j is below finalColumnCount.
                foreach (dynamic value in (dynamic)lst_tessere[i]) // Cast each row to IEnumerable
                {
                    if (j < finalColumnCount)
                    {
                        // Values are written trimmed, and shifted by one row and one column to
                        // leave room for the headers.
                        grid_csv[i + 1, j + 1].CellValue = value.Value.ToString().Trim();
                    }
                    j++;
                }
            }
            // Set up the dropdown values in the additional row
            for (int j = 1; j <= finalColumnCount; j++)
            {
                var cellStyle = grid_csv[0, j];
                cellStyle.CellType = "ComboBox";
                cellStyle.CellValue = defaultValues[j];
                cellStyle.DropDownStyle = GridDropDownStyle.Exclusive;
                cellStyle.ShowButtons = GridShowButtons.Show;
                cellStyle.CellAppearance = GridCellAppearance.Flat;
                cellStyle.ChoiceList = defaultValues;
            }

            grid_csv.EndUpdate();

            grid_csv.CurrentCellValidating += this.Grid_csv_CurrentCellValidating;
            grid_csv.ClipboardPaste += Grid_csv_ClipboardPaste;
            grid_csv.CurrentCellEditingComplete += Grid_csv_CurrentCellEditingComplete;

            // Colors the header base style, which styles both row 0 and column 0.
            grid_csv.BaseStylesMap["Header"].StyleInfo.BackColor = ralmetec_blue_selection_row;



            // Shows how many data rows were loaded in the label next to "#".
            AggiornaContatore(grid_csv.RowCount);
        }

        /// <summary>
        /// Returns the display names, in dictionary order, of the fields the user can map for the
        /// given type. The first two categorie types share one dictionary, and an unlisted type
        /// falls back to the anagrafica fields.
        /// </summary>
        private List<string> GetColumnListByType(ImportCsvType type)
        {
            List<string> columnList;
            switch (type)
            {
                case ImportCsvType.tessere:
                    columnList = new List<string>(CyleRel.classes.globals.dic_columns_anagrafica_db.Values);
                    break;

                case ImportCsvType.team:
                    columnList = new List<string>(CyleRel.classes.globals.dic_columns_team_db.Values);
                    break;

                case ImportCsvType.categorie:
                case ImportCsvType.categorie_generali:
                    columnList = new List<string>(CyleRel.classes.globals.dic_columns_categorie_db.Values);
                    break;

                case ImportCsvType.iscrizioni:
                    // Keys of iscrizioni fields that are left out of the mapping choices. Some of
                    // them (id_gara, id_percorso defaults, n_ondata, is_inserimento_manuale) are
                    // filled in by GetDataTableFromGrid instead.
                    var exclusionList = new List<string>
                    {
                        "id",
                        "id_gara",
                        "id_circuit_subscription",
                        "quota_iscrizione",
                        "numero_ordine",
                        "is_inserimento_manuale",
                        "id_iscrizione_live",
                        "stato_tessera",
                        "stato_certificato",
                        "pagato",
                        "tipo_pagamento",
                        "n_ondata",
                        "categoria_override",
                        "id_circuit_subscription_tax",
                        "circuit_subscription_tax_description"
                    };

                    // The keys are filtered, and only the values become the choice list;
                    // GetDataTableFromGrid later maps a chosen value back to its key.
                    var filteredDictionary = CyleRel.classes.globals.dic_columns_iscrizioni_db
                        .Where(pair => !exclusionList.Contains(pair.Key))
                        .ToDictionary(pair => pair.Key, pair => pair.Value);

                    columnList = new List<string>(filteredDictionary.Values);
                    break;

                default:
                    columnList = new List<string>(CyleRel.classes.globals.dic_columns_anagrafica_db.Values);
                    break;
            }

            return columnList;
        }

        /// <summary>
        /// Runs after an edit is committed. Only a change of a row-0 combo box triggers it, and
        /// then every data cell of that column is checked again against the rules of the newly
        /// chosen field.
        /// </summary>
        private void Grid_csv_CurrentCellEditingComplete(object? sender, EventArgs e)
        {
            var currentCell = grid_csv.CurrentCell;

            if (currentCell.RowIndex == 0 && grid_csv[currentCell.RowIndex, currentCell.ColIndex].CellType == "ComboBox") // Only for additional row
            {
                grid_csv.BeginUpdate();
                validateEntireColumn(currentCell.ColIndex); // Valida l'intera colonna in base alla nuova selezione
                grid_csv.EndUpdate();
            }
        }

        /// <summary>
        /// Checks data cells as they are edited. It uses the renderer's ControlText, the text still
        /// in the editor, because the new value is not yet stored in the cell.
        /// </summary>
        private void Grid_csv_CurrentCellValidating(object? sender, System.ComponentModel.CancelEventArgs e)
        {
            if (grid_csv.CurrentCell.Renderer is GridTextBoxCellRenderer cell && cell.RowIndex > 0)
            {
                validateSingleCol(cell);
            }
        }

        /// <summary>
        /// Handles a single-value paste into a selection of several cells. The clipboard text is
        /// split into lines on '\n' and the first line into columns on '\t'; a trailing empty line
        /// from the final newline is not counted.
        /// </summary>
        private void Grid_csv_ClipboardPaste(object? sender, GridCutPasteEventArgs e)
        {
            DataObject d = (DataObject)Clipboard.GetDataObject();
            string[] strLines = null;
            int i = 0;
            int j = 0;
            if (d.GetDataPresent(DataFormats.Text))
            {
                string pData = (string)d.GetData(DataFormats.Text);
                strLines = pData.Split('\n');
                i = strLines.GetLength(0);
                if (i > 0 && strLines[i - 1].Length == 0)
                    --i;
                if (i > 0)
                {
                    string[] pDataColumns = strLines[0].Split('\t');
                    j = pDataColumns.GetLength(0);

                }
            }
            // Example: "abc\r\n" splits into ["abc\r", ""], which gives i = 1 and j = 1, so every
            // cell of the active range is set to "abc". Pastes of several values are left to the
            // grid's default handling because Handled stays false.
            if (i == 1 && j == 1 && !grid_csv.Selections.Ranges.ActiveRange.IsEmpty)
            {
                grid_csv.ChangeCells(grid_csv.Selections.Ranges.ActiveRange, strLines[0].TrimEnd('\r'));
                e.Handled = true;
                e.Result = true;
            }
        }

        /// <summary>
        /// Paints one cell red or white based on the field chosen in row 0 of its column. Dates
        /// must parse with DateTime.TryParse, "ID Live" must pass IsInteger, "Chip" must pass
        /// IsHexadecimal, and the percorso must be 0 or a listed id when ID_GARA is non-zero. Any
        /// other field always passes.
        /// </summary>
        private void validateSingleCol(GridTextBoxCellRenderer? cell)
        {
            if (cell.RowIndex == 0) return;

            string headerText = grid_csv[0, cell.ColIndex].Text;

            bool isValid = true;
            string errorMessage = string.Empty;

            if (headerText == CyleRel.Properties.resource.anagrafica_data_tesseramento ||
                 headerText == CyleRel.Properties.resource.anagrafica_data_nascita ||
                 headerText == CyleRel.Properties.resource.anagrafica_data_scadenza)
            {
                DateTime parsedDate;
                if (!DateTime.TryParse(cell.ControlText, out parsedDate))
                {
                    isValid = false;
                    errorMessage = CyleRel.Properties.resource.csv_errore_formato_data;
                }
            }
            else if (headerText == "ID Live")
            {
                if (!CyleRel.classes.globals.IsInteger(cell.ControlText))
                {
                    isValid = false;
                    errorMessage = CyleRel.Properties.resource.csv_errore_int;
                }
            }
            else if (headerText == "Chip")
            {
                if (!CyleRel.classes.globals.IsHexadecimal(cell.ControlText))
                {
                    isValid = false;
                    errorMessage = CyleRel.Properties.resource.csv_errore_formato_chip;
                }
            }
            else if (headerText == CyleRel.Properties.resource.iscrizioni_id_percorso)
            {
                if (ID_GARA != 0) // Non è manifestazione del circuito, i percorsi sono associati alla gara
                {
                    // IsInteger is tested first, so Convert.ToInt32 runs only on integer text.
                    // Example with ids {3, 5}: "5" and "0" pass, while "4" and "x" fail.
                    if (!CyleRel.classes.globals.IsInteger(cell.ControlText) || !(idPercorsiList.Contains(Convert.ToInt32(cell.ControlText)) || Convert.ToInt32(cell.ControlText) == 0))
                    {
                        isValid = false;
                        errorMessage = CyleRel.Properties.resource.csv_errore_id_percorsi;
                    }
                }

            }

            if (!isValid)
            {
                grid_csv[cell.RowIndex, cell.ColIndex].BackColor = CyleRel.classes.globals.ralmetec_red_selection_row;
            }
            else
            {
                grid_csv[cell.RowIndex, cell.ColIndex].BackColor = Color.White;
            }
        }

        /// <summary>
        /// Applies the same rules as validateSingleCol to rows 1..RowCount of one column, reading
        /// the stored cell text instead of editor text. A field with no rule leaves every cell
        /// white, which also clears the red from a previous mapping.
        /// </summary>
        private void validateEntireColumn(int colIndex)
        {
            string headerText = grid_csv[0, colIndex].Text;

            for (int i = 1; i <= grid_csv.RowCount; i++)
            {
                string cellValue = grid_csv[i, colIndex].Text;

                bool isValid = true;
                string errorMessage = string.Empty;

                if (headerText == CyleRel.Properties.resource.anagrafica_data_tesseramento ||
                     headerText == CyleRel.Properties.resource.anagrafica_data_nascita ||
                     headerText == CyleRel.Properties.resource.anagrafica_data_scadenza)
                {
                    if (!DateTime.TryParse(cellValue, out _))
                    {
                        isValid = false;
                        errorMessage = CyleRel.Properties.resource.csv_errore_formato_data;
                    }
                }
                else if (headerText == "ID Live")
                {
                    if (!CyleRel.classes.globals.IsInteger(cellValue))
                    {
                        isValid = false;
                        errorMessage = CyleRel.Properties.resource.csv_errore_int;
                    }
                }
                else if (headerText == "Chip")
                {
                    if (!CyleRel.classes.globals.IsHexadecimal(cellValue))
                    {
                        isValid = false;
                        errorMessage = CyleRel.Properties.resource.csv_errore_formato_chip;
                    }
                }
                else if(headerText == CyleRel.Properties.resource.iscrizioni_id_percorso)
                {
                    if (ID_GARA != 0) // Non è manifestazione del circuito, i percorsi sono associati alla gara
                    {
                        if (!CyleRel.classes.globals.IsInteger(cellValue) || !(idPercorsiList.Contains(Convert.ToInt32(cellValue)) || Convert.ToInt32(cellValue) == 0))
                        {
                            isValid = false;
                            errorMessage = CyleRel.Properties.resource.csv_errore_id_percorsi;
                        }
                    }

                }

                if (!isValid)
                {
                    grid_csv[i, colIndex].BackColor = CyleRel.classes.globals.ralmetec_red_selection_row;
                }
                else
                {
                    grid_csv[i, colIndex].BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Full pass over every data cell of every column, used before export. It contains no
        /// await, so when started with Task.Run it runs to the end on the pool thread. Each grid
        /// write and UI change is sent to the UI thread through Invoke.
        /// </summary>
        private async void validateAllRows()
        {
            IsCellsValid = true;

            this.Invoke(new Action(() => {
                grid_csv.BeginUpdate();
            }));

            try
            {
                for (int col = 1; col <= grid_csv.ColCount; col++)
                {
                    // CellValue of row 0 is read with ToString, so a header cell with no value
                    // would throw here, and EndUpdate would still run in the finally block.
                    string headerText = grid_csv[0, col].CellValue.ToString();

                    for (int row = 1; row <= grid_csv.RowCount; row++)
                    {
                        bool isValid = true;
                        string errorMessage = string.Empty;

                        // A missing value counts as the empty string, which fails any date,
                        // integer, hex or percorso rule.
                        string cellValue = grid_csv.Model[row, col].CellValue?.ToString() ?? string.Empty;

                        if (headerText == CyleRel.Properties.resource.anagrafica_data_tesseramento ||
                            headerText == CyleRel.Properties.resource.anagrafica_data_nascita ||
                            headerText == CyleRel.Properties.resource.anagrafica_data_scadenza)
                        {
                            if (!DateTime.TryParse(cellValue, out _))
                            {
                                isValid = false;
                                errorMessage = CyleRel.Properties.resource.csv_errore_formato_data;
                            }
                        }
                        else if (headerText == "ID Live")
                        {
                            if (!CyleRel.classes.globals.IsInteger(cellValue))
                            {
                                isValid = false;
                                errorMessage = CyleRel.Properties.resource.csv_errore_int;
                            }
                        }
                        else if (headerText == "Chip")
                        {
                            if (!CyleRel.classes.globals.IsHexadecimal(cellValue))
                            {
                                isValid = false;
                                errorMessage = CyleRel.Properties.resource.csv_errore_formato_chip;
                            }
                        }
                        else if (headerText == CyleRel.Properties.resource.iscrizioni_id_percorso)
                        {
                            if (ID_GARA != 0) // Non è manifestazione del circuito, i percorsi sono associati alla gara
                            {
                                if (!CyleRel.classes.globals.IsInteger(cellValue) || !(idPercorsiList.Contains(Convert.ToInt32(cellValue)) || Convert.ToInt32(cellValue) == 0))
                                {
                                    isValid = false;
                                    errorMessage = CyleRel.Properties.resource.csv_errore_id_percorsi;
                                }
                            }

                        }
                        else if (headerText == "-")
                        {
                            isValid = true;
                        }

                        if (!isValid)
                        {
                            this.Invoke(new Action(() =>
                            {
                                grid_csv.Model[row, col].BackColor = CyleRel.classes.globals.ralmetec_red_selection_row;
                            }));
                            // One bad cell is enough to block the export in bDownloadCsv_Click.
                            IsCellsValid = false;
                        }
                        else
                        {
                            this.Invoke(new Action(() =>
                            {
                                grid_csv.Model[row, col].BackColor = Color.White;
                            }));
                        }
                    }
                }
                // Repaints the whole table once, after all colors are set, instead of once for
                // each cell.
                this.Invoke(new Action(() =>
                {
                    grid_csv.RefreshRange(GridRangeInfo.Table());
                }));
                // The error summary is built from the painted colors, so it must follow the loop.
                // When it is empty the alert icon is hidden.
                this.Invoke(new Action(() =>
                {
                    errorMsgCells = PrintErrorCounts();
                    if ((errorMsgCells != null && errorMsgCells != string.Empty))
                    {
                        iconAlertError.Visible = true;
                        toolTip1.SetToolTip(iconAlertError, errorMsgCells);
                    }
                    else
                    {
                        iconAlertError.Visible = false;
                    }
                }));
            }
            finally
            {
                // EndUpdate is in the finally block so the grid does not stay frozen if the pass
                // throws.
                this.Invoke(new Action(() =>
                {
                    grid_csv.EndUpdate();
                }));
            }
        }

        /// <summary>
        /// Checks one column with a header given by the caller and sets IsCellsValid from that
        /// column alone. It runs on the calling thread, reads CellValue.ToString() directly, then
        /// refreshes the table and updates the alert icon.
        /// </summary>
        private void validateAllRowsSingleColumn(string headerText, int col)
        {
            IsCellsValid = true;

            for (int row = 1; row <= grid_csv.RowCount; row++)
            {
                bool isValid = true;
                string errorMessage = string.Empty;

                if (headerText == CyleRel.Properties.resource.anagrafica_data_tesseramento ||
                    headerText == CyleRel.Properties.resource.anagrafica_data_nascita ||
                    headerText == CyleRel.Properties.resource.anagrafica_data_scadenza)
                {
                    if (!DateTime.TryParse(grid_csv[row, col].CellValue.ToString(), out _))
                    {
                        isValid = false;
                        errorMessage = CyleRel.Properties.resource.csv_errore_formato_data;
                    }
                }
                else if (headerText == "ID Live")
                {
                    if (!CyleRel.classes.globals.IsInteger(grid_csv[row, col].CellValue.ToString()))
                    {
                        isValid = false;
                        errorMessage = CyleRel.Properties.resource.csv_errore_int;
                    }
                }
                else if (headerText == "Chip")
                {
                    if (!CyleRel.classes.globals.IsHexadecimal(grid_csv[row, col].CellValue.ToString()))
                    {
                        isValid = false;
                        errorMessage = CyleRel.Properties.resource.csv_errore_formato_chip;
                    }
                }
                else if (headerText == CyleRel.Properties.resource.iscrizioni_id_percorso)
                {
                    if (ID_GARA != 0) // Non è manifestazione del circuito, i percorsi sono associati alla gara
                    {
                        // The percorso check converts CellValue itself, not its text, once
                        // IsInteger has accepted the text.
                        if (!CyleRel.classes.globals.IsInteger(grid_csv[row, col].CellValue.ToString()) || !(idPercorsiList.Contains(Convert.ToInt32(grid_csv[row, col].CellValue)) || Convert.ToInt32(grid_csv[row, col].CellValue) == 0))
                        {
                            isValid = false;
                            errorMessage = CyleRel.Properties.resource.csv_errore_id_percorsi;
                        }
                    }

                }
                else if (headerText == "-")
                {
                    isValid = true;
                }

                if (!isValid)
                {
                    grid_csv[row, col].BackColor = CyleRel.classes.globals.ralmetec_red_selection_row;
                    IsCellsValid = false;
                }
                else
                {
                    grid_csv[row, col].BackColor = Color.White;
                }
            }

            grid_csv.RefreshRange(GridRangeInfo.Table());
            errorMsgCells = PrintErrorCounts();
            if ((errorMsgCells != null && errorMsgCells != string.Empty))
            {
                iconAlertError.Visible = true;
                toolTip1.SetToolTip(iconAlertError, errorMsgCells);
            }
            else
            {
                iconAlertError.Visible = false;
            }
        }

        /// <summary>
        /// Removes the rows from Top to Bottom of the active range. The Top &gt; 0 check keeps row
        /// 0, which holds the mapping combo boxes, from being deleted.
        /// </summary>
        private void DeleteRowMenuItem_Click(object? sender, EventArgs e)
        {
            // Ottieni l'indice della riga selezionata
            GridRangeInfo selectedCells = grid_csv.Selections.Ranges.ActiveRange;

            if (selectedCells.Top > 0 && selectedCells.Bottom > 0)
            {
                // Rimuovi la riga selezionata dalla griglia
                grid_csv.Rows.RemoveRange(selectedCells.Top, selectedCells.Bottom);
                grid_csv.Refresh();
                // The counter shows the row count after the removal.
                AggiornaContatore(grid_csv.RowCount);
            }
        }
        /// <summary>
        /// A right click on any row, including row 0, replaces the selection with that whole row
        /// before the menu opens. This is how DeleteRowMenuItem_Click gets its range.
        /// </summary>
        private void Grid_csv_CellMouseUp(object? sender, GridCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.MouseEventArgs.Button == MouseButtons.Right)
            {
                grid_csv.Model.SelectedRanges.Clear();
                grid_csv.Model.Selections.Add(GridRangeInfo.Row(e.RowIndex));

                grid_csv.ContextMenuStrip.Show(grid_csv, e.MouseEventArgs.Location);
            }
        }
        /// <summary>
        /// Confirm flow: full validation behind the wait form, then the duplicate-mapping check,
        /// then DataTable building, then the write for the import type. Every failure shows a
        /// message and keeps the form open.
        /// </summary>
        private async void bDownloadCsv_Click(object sender, EventArgs e)
        {
            waitForm = new wait_form();
            waitForm.Show(this);
            // The wait form closes once validateAllRows returns, so IsCellsValid below holds the
            // result of this pass.
            await Task.Run(() => validateAllRows());
            waitForm.Close();

            if (IsCellsValid)
            {
                // An empty string means no field is mapped twice; otherwise it holds the first
                // repeated header and the export stops.
                string campi_duplicati = CheckIfDuplicateCells(grid_csv);
                if (campi_duplicati == "")
                {

                    DataTable dataTable = await GetDataTableFromGrid(grid_csv);
                    var inserted = 0;
                    List<string> lst_ignore_fields = new List<string>();

                    // Each insert-only type sends its own table name and ignore list to
                    // BulkInsertData, stores the row count in imported, and closes only when at
                    // least one row was written.
                    switch (importType)
                    {
                        case ImportCsvType.tessere:
                            lst_ignore_fields.Add("n_tessera");
                            inserted = await db_ralmetec.BulkInsertData("public.tesseramenti", dataTable, lst_ignore_fields);
                            imported = inserted;
                            if (imported != 0)
                            {
                                Close();
                            }
                            else
                            {
                                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Windows10;
                                MessageBoxAdv.Show(CyleRel.Properties.resource.tes_anagrafica_msg_no_data, CyleRel.Properties.resource.tes_anagrafica_int_no_data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            break;
                        case ImportCsvType.team:
                            lst_ignore_fields.Add("codice_team");
                            inserted = await db_ralmetec.BulkInsertData("public.team", dataTable, lst_ignore_fields);
                            imported = inserted;
                            if (imported != 0)
                            {
                                Close();
                            }
                            else
                            {
                                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Windows10;
                                MessageBoxAdv.Show(CyleRel.Properties.resource.tes_anagrafica_msg_no_data, CyleRel.Properties.resource.tes_anagrafica_int_no_data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            break;
                        case ImportCsvType.categorie:
                            inserted = await db_ralmetec.BulkInsertData("public.categorie", dataTable);
                            imported = inserted;
                            if (imported != 0)
                            {
                                Close();
                            }
                            else
                            {
                                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Windows10;
                                MessageBoxAdv.Show(CyleRel.Properties.resource.tes_anagrafica_msg_no_data, CyleRel.Properties.resource.tes_anagrafica_int_no_data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            break;
                        case ImportCsvType.categorie_generali:
                            inserted = await db_ralmetec.BulkInsertData("public.categorie_generali", dataTable);
                            imported = inserted;
                            if (imported != 0)
                            {
                                Close();
                            }
                            else
                            {
                                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Windows10;
                                MessageBoxAdv.Show(CyleRel.Properties.resource.tes_anagrafica_msg_no_data, CyleRel.Properties.resource.tes_anagrafica_int_no_data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            break;
                        // Enrolments go through insert-or-update. The form closes after the
                        // summary message whether or not any row changed, but stays open with an
                        // error and a log entry if the call throws.
                        case ImportCsvType.iscrizioni:
                            lst_ignore_fields.Add("codice_chip");
                            lst_ignore_fields.Add("pettorale");
                            lst_ignore_fields.Add("id_gara");

                            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Windows10;

                            try
                            {
                                var (ins,up) = await db_ralmetec.InsertOrUpdateToPostgreSQLTableAsync(dataTable, "iscrizioni", lst_ignore_fields);
                                if (ins != 0 || up!= 0)
                                {
                                    MessageBoxAdv.Show(
                                        CyleRel.Properties.resource.inseriti + ": " + ins.ToString() + Environment.NewLine +
                                        CyleRel.Properties.resource.aggiornati + ": " + up.ToString(),
                                        CyleRel.Properties.resource.csv_excel_import_record_inseriti_int, 
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBoxAdv.Show(
                                        CyleRel.Properties.resource.tes_anagrafica_msg_no_data_iscrizioni,
                                        CyleRel.Properties.resource.tes_anagrafica_int_no_data, 
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                Close();
                            }
                            catch (Exception ex)
                            {
                                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Windows10;

                                MessageBoxAdv.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                classes.globals.log.Error("Import subscriptions: " + ex.Message);
                            }
                            break;
                        default:
                            lst_ignore_fields.Add("n_tessera");
                            inserted = await db_ralmetec.BulkInsertData("tesseramenti", dataTable, lst_ignore_fields);
                            imported = inserted;
                            if (imported != 0)
                            {
                                Close();
                            }
                            else
                            {
                                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Windows10;
                                MessageBoxAdv.Show(CyleRel.Properties.resource.tes_anagrafica_msg_no_data, CyleRel.Properties.resource.tes_anagrafica_int_no_data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            break;
                        
                    }
                }
                else
                {
                    MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Windows10;
                    MessageBoxAdv.Show(CyleRel.Properties.resource.msg_campi_duplicati + campi_duplicati, CyleRel.Properties.resource.msg_campi_duplicati_int, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            else
            {
                // The cell summary is rebuilt here so the message lists the counts for each field.
                string errMsg = PrintErrorCounts();
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Windows10;
                MessageBoxAdv.Show(CyleRel.Properties.resource.msg_celle_non_valide + Environment.NewLine + errMsg, CyleRel.Properties.resource.int_celle_non_valide, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Writes the row count into lblCount. From a thread other than the UI thread it posts the
        /// update with BeginInvoke, which does not wait for it.
        /// </summary>
        private void AggiornaContatore(int index)
        {
            if (lblCount.InvokeRequired == true)
            {
                lblCount.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    lblCount.Text = index.ToString();
                }));
            }
            else
            {
                lblCount.Text = index.ToString();
            }
        }

        private void csv_excel_import_Load(object? sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the export table with one column for each grid column mapped to a real field, in
        /// grid order, named by the field key whose display value equals the header. The type comes
        /// from the header: dates become DateTime, years and ids become int, calcolo per età
        /// becomes bool, and anything else becomes string. Rows are filled by position, so these
        /// mapped columns must stay first; the fixed columns for iscrizioni and categorie are added
        /// after them.
        /// </summary>
        private async Task<DataTable> GetDataTableFromGrid(Syncfusion.Windows.Forms.Grid.GridControl gridControl)
        {
            DataTable dataTable = new DataTable();
            try
            {
                for (int colIndex = 1; colIndex <= gridControl.ColCount; colIndex++)
                {
                    if (gridControl[0, colIndex].Text != "-" && gridControl[0, colIndex].Text != "")
                    {
                        // The switch below replaces this lookup for every type, so the dictionary
                        // it uses is the one for importType. A header not found in it gives a null
                        // key.
                        string field = CyleRel.classes.globals.dic_columns_anagrafica_db.FirstOrDefault(x => x.Value == gridControl[0, colIndex].Text).Key;
                        switch (importType)
                        {
                            case ImportCsvType.tessere:
                                field = CyleRel.classes.globals.dic_columns_anagrafica_db.FirstOrDefault(x => x.Value == gridControl[0, colIndex].Text).Key;
                                break;
                            case ImportCsvType.team:
                                field = CyleRel.classes.globals.dic_columns_team_db.FirstOrDefault(x => x.Value == gridControl[0, colIndex].Text).Key;
                                break;
                            case ImportCsvType.categorie:
                            case ImportCsvType.categorie_generali:

                                field = CyleRel.classes.globals.dic_columns_categorie_db.FirstOrDefault(x => x.Value == gridControl[0, colIndex].Text).Key;
                                break;
                            case ImportCsvType.iscrizioni:
                                field = CyleRel.classes.globals.dic_columns_iscrizioni_db.FirstOrDefault(x => x.Value == gridControl[0, colIndex].Text).Key;
                                break;
                            default:
                                field = CyleRel.classes.globals.dic_columns_anagrafica_db.FirstOrDefault(x => x.Value == gridControl[0, colIndex].Text).Key;
                                break;
                        }


                        if (gridControl[0, colIndex].Text == CyleRel.Properties.resource.tes_anagrafica_data_tesseramento ||
                            gridControl[0, colIndex].Text == CyleRel.Properties.resource.tes_anagrafica_data_nascita ||
                            gridControl[0, colIndex].Text == CyleRel.Properties.resource.tes_anagrafica_data_scadenza)
                        {
                            dataTable.Columns.Add(field, typeof(DateTime));
                        }
                        else if (gridControl[0, colIndex].Text == CyleRel.Properties.resource.tes_anagrafica_anno_min ||
                                 gridControl[0, colIndex].Text == CyleRel.Properties.resource.tes_anagrafica_anno_max ||
                                 gridControl[0, colIndex].Text == CyleRel.Properties.resource.categoria_anno_nascita_min ||
                                 gridControl[0, colIndex].Text == CyleRel.Properties.resource.categoria_anno_nascita_max ||
                                 gridControl[0, colIndex].Text == CyleRel.Properties.resource.iscrizioni_dg_gara || 
                                 gridControl[0, colIndex].Text == CyleRel.Properties.resource.iscrizioni_id_percorso ||
                                 gridControl[0, colIndex].Text == CyleRel.Properties.resource.iscrizioni_id_live)
                        {
                            dataTable.Columns.Add(field, typeof(int));
                        }
                        else if (gridControl[0, colIndex].Text == CyleRel.Properties.resource.categoria_calcolo_per_eta)
                        {
                            dataTable.Columns.Add(field, typeof(bool));
                        }
                        else
                        {
                            dataTable.Columns.Add(field, typeof(string));
                        }
                    }
                }

                // These fixed columns are added only when absent where the code checks for them.
                // id_percorso and n_ondata may already exist from the mapping; the other fixed
                // names are added without a check.
                if (importType == ImportCsvType.iscrizioni)
                {
                    dataTable.Columns.Add("id_gara", typeof(int));
                    if (!dataTable.Columns.Contains("id_percorso"))
                    {
                        dataTable.Columns.Add("id_percorso", typeof(int));
                    }
                    dataTable.Columns.Add("is_inserimento_manuale", typeof(bool));
                    dataTable.Columns.Add("stato_gara", typeof(string));
                    if (!dataTable.Columns.Contains("n_ondata")) 
                    { 
                        dataTable.Columns.Add("n_ondata", typeof(int)); 
                    }
                    dataTable.Columns.Add("real_time_start", typeof(DateTime));
                    dataTable.Columns.Add("ora_spunta", typeof(DateTime));
                    dataTable.Columns.Add("gun_start", typeof(DateTime));
                }
                else if(importType == ImportCsvType.categorie)
                {
                    dataTable.Columns.Add("id_gara", typeof(int));
                }

                // NewRow is created before the skip test, but a skipped row is never added to the
                // table.
                for (int rowIndex = 1; rowIndex <= gridControl.RowCount; rowIndex++)
                {
                    DataRow dataRow = dataTable.NewRow();
                    // A row is left out when any of its cells has the OrangeRed background.
                    if (RowContainsNotValidated(gridControl, rowIndex))
                    {
                        continue; // Salta le righe con celle non validate
                    }

                    // col_count moves only on mapped columns, so it matches the order in which the
                    // columns were created above.
                    int col_count = 0;
                    for (int colIndex = 1; colIndex <= gridControl.ColCount; colIndex++)
                    {
                        if (gridControl[0, colIndex].Text != "-" && gridControl[0, colIndex].Text != "")
                        {
                            object cellValue = gridControl[rowIndex, colIndex].CellValue;
                            if (gridControl[0, colIndex].Text == "Chip")
                            {
                                // Chip text is replaced by the value awaited from
                                // chip_conversion.GetChipLong before it is stored.
                                cellValue = await CyleRel.classes.chip_conversion.GetChipLong(gridControl[rowIndex, colIndex].CellValue.ToString());
                            }
                            else if(gridControl[0, colIndex].Text == CyleRel.Properties.resource.categoria_calcolo_per_eta)
                            {
                                cellValue = CyleRel.classes.globals.StringToBoolean(cellValue.ToString());
                            }
                            dataRow[col_count] = cellValue;
                            col_count++;
                        }
                    }
                    // Enrolment defaults: the form's race id, percorso 0 when unmapped or empty,
                    // DateTime.MinValue for the three time columns, manual entry true, and
                    // stato_gara "0". n_ondata is set to 0 in every row, even when the file mapped
                    // it.
                    if (importType == ImportCsvType.iscrizioni)
                    {
                        dataRow["id_gara"] = ID_GARA;
                        if(dataRow["id_percorso"] == DBNull.Value)
                        {
                            dataRow["id_percorso"] = 0;
                        }
                        dataRow["real_time_start"] = DateTime.MinValue;
                        dataRow["ora_spunta"] = DateTime.MinValue;
                        dataRow["gun_start"] = DateTime.MinValue;
                        dataRow["is_inserimento_manuale"] = true;
                        dataRow["stato_gara"] = "0";
                        dataRow["n_ondata"] = 0;
                    }
                    else if (importType == ImportCsvType.categorie)
                    {
                        dataRow["id_gara"] = ID_GARA;
                    }
                    dataTable.Rows.Add(dataRow);
                }
            }
            catch (Exception ec)
            {
                dataTable.Rows.Clear();
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Windows10;

                MessageBoxAdv.Show(ec.Message, "Error import", MessageBoxButtons.OK, MessageBoxIcon.Error);

                classes.globals.log.Error("import csv subscriptions: " + ec.Message);
            }


            return dataTable;
        }

        /// <summary>
        /// Returns the first header text, scanning left to right, that is chosen a second time, or
        /// "" when all mapped headers are unique. "-" and empty headers may repeat. Example: [Nome,
        /// -, Nome] returns "Nome" at column 3. An exception inside the scan is swallowed, and the
        /// result is "".
        /// </summary>
        private string CheckIfDuplicateCells(GridControl gridControl)
        {
            try
            {
                List<string> values = new List<string>();

                for (int colIndex = 1; colIndex <= gridControl.ColCount; colIndex++)
                {
                    if (gridControl[0, colIndex].Text != "-" && gridControl[0, colIndex].Text != "")
                    {
                        if (values.Contains(gridControl[0, colIndex].Text))//se ci sono dati duplicati salto
                        {
                            return gridControl[0, colIndex].Text;
                        }

                        values.Add(gridControl[0, colIndex].Text);
                    }
                }
            }
            catch
            {

            }

            return "";
        }

        /// <summary>
        /// True when any cell of the row has the OrangeRed background. GetDataTableFromGrid uses it
        /// to skip a row.
        /// </summary>
        private bool RowContainsNotValidated(GridControl gridControl, int rowIndex)
        {
            for (int colIndex = 1; colIndex <= gridControl.ColCount; colIndex++)
            {
                if (gridControl[rowIndex, colIndex].BackColor == Color.OrangeRed)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds errorCounts with one entry for each grid column, keyed by its row-0 text. A
        /// header shared by two columns keeps only the count of the later column, because the
        /// indexer overwrites the earlier one.
        /// </summary>
        private Dictionary<string, int> CountCellsWithColor(Color color)
        {
            errorCounts = new Dictionary<string, int>();
            
        

            for (int i = 1; i <= grid_csv.ColCount; i++)
            {
                int count = 0;
                var column = grid_csv[0, i].CellValue.ToString();
                for (int j = 1; j <= grid_csv.RowCount; j++)
                {
                    if (grid_csv[j, i].BackColor == color)
                    {
                        count++;
                    }
                }
                errorCounts[column] = count;
            }

            return errorCounts;
        }

        /// <summary>
        /// Turns the red-cell counts into one line for each affected field, formatting the count
        /// into that field's error resource. Only the three date fields, percorso, "ID Live" and
        /// "Chip" can produce text, so counts under other headers add nothing.
        /// </summary>
        private string PrintErrorCounts()
        {
            string errMsg = string.Empty;
            var errorCount = CountCellsWithColor(CyleRel.classes.globals.ralmetec_red_selection_row);
            foreach (var column in errorCounts)
            {
                var columnName = column.Key;
                var count = column.Value;

                if (count > 0)
                {

                    if (columnName == CyleRel.Properties.resource.anagrafica_data_tesseramento ||
                    columnName == CyleRel.Properties.resource.anagrafica_data_nascita ||
                    columnName == CyleRel.Properties.resource.anagrafica_data_scadenza)
                    {
                        errMsg += string.Format(CyleRel.Properties.resource.csv_errore_formato_data, count) + Environment.NewLine;
                    }
                    else if (columnName == CyleRel.Properties.resource.iscrizioni_id_percorso)
                    {
                        errMsg += string.Format(CyleRel.Properties.resource.csv_errore_id_percorsi, count) + Environment.NewLine;
                    }
                    else if (columnName == "ID Live")
                    {
                        errMsg += string.Format(CyleRel.Properties.resource.csv_errore_int, count) + Environment.NewLine;
                    }
                    else if (columnName == "Chip")
                    {
                        errMsg += string.Format(CyleRel.Properties.resource.csv_errore_formato_chip, count) + Environment.NewLine;
                    }
                }
            }
            return errMsg;
        }

        /// <summary>
        /// Owns components such as toolTip1 that are released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a filling panel holds the grid, the "#" label with the row counter, the
        /// hidden alert icon and the confirm button, which is wired to bDownloadCsv_Click. Base
        /// styles named "Header", "Row Header", "Standard" and "Column Header" are registered here;
        /// the constructor later recolors "Header" and replaces the visual style.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csv_excel_import));
            panel1 = new System.Windows.Forms.Panel();
            iconAlertError = new FontAwesome.Sharp.IconPictureBox();
            label1 = new System.Windows.Forms.Label();
            lblCount = new System.Windows.Forms.Label();
            bDownloadCsv = new FontAwesome.Sharp.IconButton();
            grid_csv = new Syncfusion.Windows.Forms.Grid.GridControl();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)iconAlertError).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grid_csv).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(iconAlertError);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(lblCount);
            panel1.Controls.Add(bDownloadCsv);
            panel1.Controls.Add(grid_csv);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(2, 2);
            panel1.Margin = new System.Windows.Forms.Padding(1);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(868, 541);
            panel1.TabIndex = 3;
            // 
            // iconAlertError
            // 
            iconAlertError.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            iconAlertError.BackColor = System.Drawing.SystemColors.ActiveBorder;
            iconAlertError.ForeColor = System.Drawing.Color.Firebrick;
            iconAlertError.IconChar = FontAwesome.Sharp.IconChar.CircleExclamation;
            iconAlertError.IconColor = System.Drawing.Color.Firebrick;
            iconAlertError.IconFont = FontAwesome.Sharp.IconFont.Auto;
            iconAlertError.IconSize = 30;
            iconAlertError.Location = new System.Drawing.Point(657, 505);
            iconAlertError.Name = "iconAlertError";
            iconAlertError.Size = new System.Drawing.Size(30, 30);
            iconAlertError.TabIndex = 59;
            iconAlertError.TabStop = false;
            iconAlertError.Visible = false;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            label1.Location = new System.Drawing.Point(9, 508);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(23, 23);
            label1.TabIndex = 12;
            label1.Text = "#";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCount
            // 
            lblCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblCount.ForeColor = System.Drawing.Color.White;
            lblCount.Location = new System.Drawing.Point(38, 508);
            lblCount.Name = "lblCount";
            lblCount.Size = new System.Drawing.Size(141, 23);
            lblCount.TabIndex = 11;
            lblCount.Text = "0";
            // 
            // bDownloadCsv
            // 
            bDownloadCsv.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            bDownloadCsv.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bDownloadCsv.FlatAppearance.BorderSize = 0;
            bDownloadCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDownloadCsv.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bDownloadCsv.ForeColor = System.Drawing.Color.White;
            bDownloadCsv.IconChar = FontAwesome.Sharp.IconChar.Check;
            bDownloadCsv.IconColor = System.Drawing.Color.WhiteSmoke;
            bDownloadCsv.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bDownloadCsv.IconSize = 30;
            bDownloadCsv.Location = new System.Drawing.Point(701, 502);
            bDownloadCsv.Name = "bDownloadCsv";
            bDownloadCsv.Size = new System.Drawing.Size(165, 35);
            bDownloadCsv.TabIndex = 6;
            bDownloadCsv.Text = CyleRel.Properties.resource.csv_excel_import_conferma;
            bDownloadCsv.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            bDownloadCsv.UseVisualStyleBackColor = false;
            bDownloadCsv.Click += bDownloadCsv_Click;
            // 
            // grid_csv
            // 
            grid_csv.AlphaBlendSelectionColor = System.Drawing.Color.FromArgb(64, 94, 171, 222);
            grid_csv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.Font.Facename = "Roboto";
            gridBaseStyle1.StyleInfo.Font.Italic = false;
            gridBaseStyle1.StyleInfo.Font.Size = 9F;
            gridBaseStyle1.StyleInfo.Font.Strikeout = false;
            gridBaseStyle1.StyleInfo.Font.Underline = false;
            gridBaseStyle1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Row Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.Font.Bold = true;
            gridBaseStyle2.StyleInfo.Font.Facename = "Roboto";
            gridBaseStyle2.StyleInfo.Font.Italic = false;
            gridBaseStyle2.StyleInfo.Font.Size = 9F;
            gridBaseStyle2.StyleInfo.Font.Strikeout = false;
            gridBaseStyle2.StyleInfo.Font.Underline = false;
            gridBaseStyle2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.Name = "Column Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            grid_csv.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] { gridBaseStyle1, gridBaseStyle2, gridBaseStyle3, gridBaseStyle4 });
            grid_csv.DefaultColWidth = 100;
            grid_csv.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            grid_csv.DefaultRowHeight = 20;
            grid_csv.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Metro;
            grid_csv.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2016Colorful;
            grid_csv.Location = new System.Drawing.Point(3, 3);
            grid_csv.MetroScrollBars = true;
            grid_csv.Name = "grid_csv";
            grid_csv.Office2016ScrollBarsColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.Colorful;
            grid_csv.Properties.Buttons3D = false;
            grid_csv.Properties.GridLineColor = System.Drawing.Color.FromArgb(212, 212, 212);
            grid_csv.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] { new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 29) });
            grid_csv.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            grid_csv.Size = new System.Drawing.Size(862, 492);
            grid_csv.SmartSizeBox = false;
            grid_csv.TabIndex = 0;
            grid_csv.Text = "gridControl1";
            grid_csv.ThemeName = "Metro";
            grid_csv.ThemesEnabled = true;
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonBorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonDisabledBackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonDisabledBorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonHoverBackColor = System.Drawing.Color.FromArgb(114, 114, 114);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonHoverBorderColor = System.Drawing.Color.FromArgb(94, 94, 94);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonPressedBackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonPressedBorderColor = System.Drawing.Color.FromArgb(150, 150, 150);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ScrollBarBackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ThumbBorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ThumbColor = System.Drawing.Color.FromArgb(255, 255, 255);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ThumbDisabledBorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ThumbDisabledColor = System.Drawing.Color.FromArgb(225, 225, 225);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ThumbHoverBorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ThumbHoverColor = System.Drawing.Color.FromArgb(197, 197, 197);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ThumbPressedBorderColor = System.Drawing.Color.FromArgb(150, 150, 150);
            grid_csv.ThemeStyle.HorizontalScrollBarStyle.ThumbPressedColor = System.Drawing.Color.FromArgb(197, 197, 197);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ArrowButtonBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ArrowButtonBorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ArrowButtonDisabledBackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ArrowButtonDisabledBorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ArrowButtonHoverBackColor = System.Drawing.Color.FromArgb(114, 114, 114);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ArrowButtonHoverBorderColor = System.Drawing.Color.FromArgb(94, 94, 94);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ArrowButtonPressedBackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ArrowButtonPressedBorderColor = System.Drawing.Color.FromArgb(150, 150, 150);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ScrollBarBackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ThumbBorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ThumbColor = System.Drawing.Color.FromArgb(255, 255, 255);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ThumbDisabledBorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ThumbDisabledColor = System.Drawing.Color.FromArgb(225, 225, 225);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ThumbHoverBorderColor = System.Drawing.Color.FromArgb(171, 171, 171);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ThumbHoverColor = System.Drawing.Color.FromArgb(197, 197, 197);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ThumbPressedBorderColor = System.Drawing.Color.FromArgb(150, 150, 150);
            grid_csv.ThemeStyle.VerticalScrollBarStyle.ThumbPressedColor = System.Drawing.Color.FromArgb(197, 197, 197);
            // 
            // csv_excel_import
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ActiveBorder;
            ClientSize = new System.Drawing.Size(872, 545);
            Controls.Add(panel1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "csv_excel_import";
            Padding = new System.Windows.Forms.Padding(2);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "csv_excel_import";
            Load += csv_excel_import_Load;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)iconAlertError).EndInit();
            ((System.ComponentModel.ISupportInitialize)grid_csv).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Controls created by InitializeComponent. The constructor and the validators use
        /// grid_csv, lblCount, iconAlertError and toolTip1.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private Syncfusion.Windows.Forms.Grid.GridControl grid_csv;
        private FontAwesome.Sharp.IconButton bDownloadCsv;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCount;
        private FontAwesome.Sharp.IconPictureBox iconAlertError;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
