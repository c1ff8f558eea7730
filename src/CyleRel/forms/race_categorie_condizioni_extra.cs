/*
 * Lets the user attach extra-field conditions to one category of a race and edit their values,
 * reading and writing the categorie_condizioni table through direct Npgsql commands. The
 * constructor stores the race and category, builds the grid's delete menu, labels the header row,
 * loads the race's extra-field definitions into the combo box and fills the grid. Each grid row
 * holds a condition's id, field name, field type and value in columns 1 to 4. The id in column 1
 * is how deletes and value updates find their database row. Adding a condition inserts a row with
 * an empty value and reloads the whole grid, and QueryCellInfo picks the value cell's editor from
 * the type text in column 3.
 */
using CyleRel.classes;
using Npgsql;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.forms
{
    public partial class race_categorie_condizioni_extra : Form
    {
        /// <summary>
        /// Race whose id filters the extra-field definitions loaded into the combo box.
        /// </summary>
        gare GARA;
        /// <summary>
        /// Category whose id filters the grid query and is set on every inserted condition.
        /// </summary>
        categorie CATEGORIA;
        /// <summary>
        /// Definitions loaded for GARA; bound to cmbCampoExtra and searched by name in
        /// QueryCellInfo to find a field's id for array choice lists.
        /// </summary>
        BindingList<iscrizioni_gara_campi_extra_definizioni> bCampiExtra;

        public race_categorie_condizioni_extra(gare gara, categorie categoria)
        {
            GARA = gara;
            CATEGORIA = categoria;
            // Must run before TranslateControls, which writes into header cells of
            // grid_extra_field.
            InitializeComponent();
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            ToolStripMenuItem deleteRowMenuItem = new ToolStripMenuItem(Properties.resource.csv_excel_import_cancella_riga);
            deleteRowMenuItem.Click += DeleteRowMenuItem_Click;

            contextMenu.Items.Add(deleteRowMenuItem);
            grid_extra_field.ContextMenuStrip = contextMenu;

            // Only the left button selects cells, so a right click that opens the delete menu does
            // not start a cell selection.
            grid_extra_field.Model.Options.SelectCellsMouseButtonsMask = MouseButtons.Left;
            grid_extra_field.ColCount = 4;

            TranslateControls();

            // LoadCampiExtra is async void and returns at its first await, so PopulateGridControl
            // runs while the definitions may still be loading.
            LoadCampiExtra();
            PopulateGridControl(grid_extra_field, categoria.id);
        }

        /// <summary>
        /// Reads the condition id from column 1 before removing the grid row, because the row's
        /// cells are gone afterwards; the database delete uses that id. Any error is only logged.
        /// </summary>
        private void DeleteRowMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int row = grid_extra_field.CurrentCell.RowIndex;
                if (row > -1) // EXISTE UNA RIGA SELEZIONATA O UNA CELLA INTERNA
                {
                    int id = Convert.ToInt32(grid_extra_field[row, 1].CellValue);
                    // RemoveRange(row, row) covers the range from row to row, so exactly the
                    // current row is removed.
                    grid_extra_field.Rows.RemoveRange(row, row);
                    using (NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione))
                    {
                        conn.Open();
                        using (NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM public.categorie_condizioni WHERE id = @id", conn))
                        {
                            cmd.Parameters.AddWithValue("id", id);
                            cmd.ExecuteNonQuery();
                        }
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error($"delete extra condition category: {ex.Message}");
            }
        }

        /// <summary>
        /// Header labels sit in row 0; columns 1 to 4 follow the order of the four columns selected
        /// in PopulateGridControl.
        /// </summary>
        void TranslateControls()
        {
            this.Text = Properties.resource.condizioni;
            lblCampoExtra.Text = Properties.resource.campi_extra;
            lblCondizioni.Text = Properties.resource.condizioni;
            grid_extra_field[0, 1].Text = "id";
            grid_extra_field[0, 2].Text = Properties.resource.log_nome_campo;
            grid_extra_field[0, 3].Text = Properties.resource.tipo_campo;
            grid_extra_field[0, 4].Text = Properties.resource.valore_campo;
        }

        private async void LoadCampiExtra()
        {
            bCampiExtra = new BindingList<iscrizioni_gara_campi_extra_definizioni>();
            // Replaces the empty list created above once the query completes; the combo box then
            // shows each definition's nome_campo.
            bCampiExtra = await db_ralmetec.SelectRecordsAsyncCampi<iscrizioni_gara_campi_extra_definizioni>("public.iscrizioni_gara_campi_extra_definizioni", "id_gara", GARA.id);
            cmbCampoExtra.DataSource = bCampiExtra;
            cmbCampoExtra.DisplayMember = "nome_campo";
            // Setting SelectedIndex to 0 on an empty list would be out of range, so the first item
            // is only preselected when one exists.
            if (bCampiExtra.Count > 0)
            {
                cmbCampoExtra.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the grid from the conditions of one category. Row 0 stays the header, so
        /// RowCount is the result count plus one and result cell [i][j] lands in grid cell [i + 1,
        /// j + 1]; with 2 conditions RowCount becomes 3 and rows 1 and 2 are filled. Rows beyond
        /// the new count are dropped, so a reload replaces the previous contents. Values are stored
        /// as text, and a NULL value_campo becomes an empty string through DBNull.ToString.
        /// </summary>
        private void PopulateGridControl(GridControl gridControl, int valore_id_categoria)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(globals.StringaConnessione))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = @"
                            SELECT 
                                cc.id, 
                                igce.nome_campo, 
                                igce.tipo_campo, 
                                cc.valore_campo
                            FROM 
                                categorie_condizioni AS cc
                            JOIN 
                                iscrizioni_gara_campi_extra_definizioni AS igce
                            ON 
                                cc.id_campo_extra = igce.id
                            WHERE
                                cc.id_categoria = @valore_id_categoria
                            ORDER BY cc.id ASC;
                        ";
                    cmd.Parameters.AddWithValue("@valore_id_categoria", valore_id_categoria);
                    using (NpgsqlDataReader dataReader = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        DataTable dataTable = new DataTable();
                        dataTable.Load(dataReader);
                        gridControl.RowCount = dataTable.Rows.Count + 1; // Add 1 for header row
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            for (int j = 0; j < dataTable.Columns.Count; j++)
                            {
                                gridControl[i + 1, j + 1].Text = dataTable.Rows[i][j].ToString();
                            }
                        }
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Inserts a condition for the selected field with an empty value, then reloads the grid so
        /// the new row shows up with its database id in column 1. With no selected item
        /// field_selected is null, reading its id throws, and the exception is only logged.
        /// </summary>
        private async void bAddCampo_Click(object sender, EventArgs e)
        {
            try
            {
                categorie_condizioni cond = new categorie_condizioni();
                iscrizioni_gara_campi_extra_definizioni field_selected = cmbCampoExtra.SelectedItem as iscrizioni_gara_campi_extra_definizioni;
                cond.id_categoria = CATEGORIA.id;
                cond.id_campo_extra = field_selected.id;
                cond.valore_campo = "";
                await db_ralmetec.InsertAsync<categorie_condizioni>("public.categorie_condizioni", cond);
                PopulateGridControl(grid_extra_field, CATEGORIA.id);
            }
            catch (Exception ex)
            {

                globals.log.Error($"bAddCampo race_categorie_condizioni_extra: {ex.Message}");
            }

        }

        /// <summary>
        /// Raised for each cell the grid needs to draw or edit. Columns 1 to 3 are read-only, so
        /// only the value column can be edited. In data rows the value cell's type follows the type
        /// text in column 3: "checkbox" gives a check box, "array" a combo box, and "text" or any
        /// other text a text box.
        /// </summary>
        private void grid_extra_field_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            try
            {
                if (e.ColIndex == 1 || e.ColIndex == 2 || e.ColIndex == 3)
                {
                    e.Style.ReadOnly = true;
                }
                if (e.RowIndex > 0 && e.ColIndex == 4)
                {
                    int rowindex = e.RowIndex;
                    // Matches the definition by field name, taking the first with that name; with
                    // no match campoExtra is null and the array cell gets no choice list.
                    var campoExtra = bCampiExtra.FirstOrDefault(item => item.nome_campo == grid_extra_field.Model[rowindex, 2].CellValue.ToString());
                    switch (grid_extra_field.Model[rowindex, 3].CellValue.ToString())
                    {
                        case "checkbox":
                            e.Style.CellType = "CheckBox";
                            break;
                        case "text":
                            e.Style.CellType = "TextBox";
                            break;
                        case "array":
                            e.Style.CellType = "ComboBox";
                            if (campoExtra != null)
                            {
                                int id_categoria_condizioni = Convert.ToInt32(grid_extra_field.Model[rowindex, 1].CellValue);
                                // GetValoriCampo opens a new connection, so this query runs each
                                // time the grid asks for an array cell's style.
                                var valoriCampo = GetValoriCampo(campoExtra.id);
                                e.Style.ChoiceList = valoriCampo;
                            }
                            break;
                        default:
                            e.Style.CellType = "TextBox";
                            break;
                    }
                }

            }
            catch (Exception ex)
            {

                // Errors here, such as a null cell value in column 2 or 3, only go to the console.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns every value listed for one extra field in campi_extra_valori, in the order the
        /// database returns them since the query has no ORDER BY; a field with no values yields an
        /// empty collection.
        /// </summary>
        private StringCollection GetValoriCampo(int idCampoExtra)
        {
            StringCollection valoriCampo = new StringCollection();
            using (var conn = new NpgsqlConnection(globals.StringaConnessione))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = @"
                            SELECT 
                                valore_campo
                            FROM 
                                public.campi_extra_valori
                            WHERE 
                                id_campo_extra = @id;
                        ";
                    cmd.Parameters.AddWithValue("id", idCampoExtra);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            valoriCampo.Add(reader.GetString(0));
                        }
                    }
                }
            }
            return valoriCampo;
        }

        /// <summary>
        /// The four mouse handlers give icon colour feedback on bAddCampo: highlight orange on
        /// press, light orange on hover.
        /// </summary>
        private void bDeselectAll_MouseDown(object sender, MouseEventArgs e)
        {
            var ctrl = (sender as FontAwesome.Sharp.IconButton);
            if (ctrl != null)
                ctrl.IconColor = globals.ralmetec_highlight_orange_color;
        }

        private void bDeselectAll_MouseUp(object sender, MouseEventArgs e)
        {
            var ctrl = (sender as FontAwesome.Sharp.IconButton);
            if (ctrl != null)
            {
                // Release and leave restore highlight orange only for bAddCampo and WhiteSmoke for
                // any other button wired to these handlers.
                if (ctrl.Name == "bAddCampo")
                    ctrl.IconColor = globals.ralmetec_highlight_orange_color;
                else
                    ctrl.IconColor = Color.WhiteSmoke;
            }
        }

        private void bDeselectAll_MouseHover(object sender, EventArgs e)
        {
            var ctrl = (sender as FontAwesome.Sharp.IconButton);
            if (ctrl != null)
                ctrl.IconColor = globals.ralmetec_orange_light_color;
        }

        private void bDeselectAll_MouseLeave(object sender, EventArgs e)
        {
            var ctrl = (sender as FontAwesome.Sharp.IconButton);
            if (ctrl != null)
            {
                if (ctrl.Name == "bAddCampo")
                    ctrl.IconColor = globals.ralmetec_highlight_orange_color;
                else
                    ctrl.IconColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Writes the value column back to categorie_condizioni when the current cell changes,
        /// using the row's id from column 1. Errors are logged and also shown to the user in a
        /// message box.
        /// </summary>
        private void grid_extra_field_CurrentCellChanged(object sender, EventArgs e)
        {
            GridCurrentCell cell = grid_extra_field.CurrentCell;
            try
            {
                // The header row and rows without an id are never written back.
                if (cell.RowIndex > 0 && grid_extra_field[cell.RowIndex, 1].CellValue != "" && grid_extra_field[cell.RowIndex, 1].CellValue != null)
                {
                    if (cell.ColIndex == 4)
                    {
                        // ControlText is the text held by the cell's editor, taken before it is
                        // necessarily committed to the cell value.
                        var valore = cell.Renderer.ControlText;
                        int id = Convert.ToInt32(grid_extra_field[cell.RowIndex, 1].CellValue);
                        using (var conn = new NpgsqlConnection(globals.StringaConnessione))
                        {
                            conn.Open();
                            using (var cmd = new NpgsqlCommand())
                            {
                                cmd.Connection = conn;
                                cmd.CommandText = $"UPDATE public.categorie_condizioni SET valore_campo = @p WHERE id = @id";
                                cmd.Parameters.AddWithValue("p", valore);
                                cmd.Parameters.AddWithValue("id", id);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error($"grid_extra_field_CurrentCellChanged race_categorie_condizioni_extra: {ex.Message}");
                MessageBox.Show(ex.Message);
            }
        }
    }
}
