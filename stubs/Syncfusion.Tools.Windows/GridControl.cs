// Stand-in for Syncfusion Syncfusion.Grid.Windows (paid licence, not served): the classic
// GridControl as src/ uses it (CSV import dialog, category conditions, db_ralmetec). The cells live
// in a model addressed grid[row, col] (row 0 = header row, columns from 1) and are shown and edited
// in a DataGridView: text, ComboBox (ChoiceList) and CheckBox cells, QueryCellInfo, validation,
// editing-complete, current-cell, mouse-up and paste events, selections and row removal.
using System.Collections.Specialized;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Grid;

public enum GridBorderStyle { None, Solid, Dotted, Dashed, DashDot, DashDotDot, NotSet }
public enum GridVerticalAlignment { Top, Middle, Bottom }
public enum GridHorizontalAlignment { Left, Center, Right }
public enum GridSerializeCellsBehavior { SerializeAsRangeStylesIntoCode, SerializeIntoCode, SerializeCurrentFormatAttributes, DontSerialize }
public enum GridDropDownStyle { Editable, Exclusive, AutoComplete }
public enum GridShowButtons { Hide, Show, ShowCurrentRow, ShowCurrentCell }
public enum GridCellAppearance { Raised, Flat, Sunken }
public enum GridTextAlignment { Default, Left, Center, Right }
public enum GridTextBreakMode { None, Word, Character }
public enum GridCellActivateAction { None, SetCurrent, SelectAll, PositionCaret, ClickOnCell, DblClickOnCell }

/// <summary>Font settings of a style (stored; the grid uses its own Font).</summary>
public class GridFontInfo
{
    public bool Bold { get; set; }
    public string Facename { get; set; }
    public bool Italic { get; set; }
    public float Size { get; set; }
    public bool Strikeout { get; set; }
    public bool Underline { get; set; }
    public GraphicsUnit Unit { get; set; } = GraphicsUnit.Point;
}

/// <summary>
/// The style of one cell: its value and how it is edited. An instance got from grid[row, col] is
/// the stored one, so setting a property changes the cell and the grid shows it.
/// </summary>
public class GridStyleInfo
{
    internal GridControl Owner;
    internal int Row, Col;
    object cellValue = "";
    Color backColor;
    string cellType;
    StringCollection choiceList;
    bool readOnly;

    void Changed() => Owner?.OnStyleChanged(this);

    /// <summary>The cell's value; "" for a cell never written.</summary>
    public object CellValue { get => cellValue; set { cellValue = value; Changed(); } }
    public string Text { get => cellValue?.ToString() ?? ""; set => CellValue = value; }
    public Color BackColor { get => backColor; set { backColor = value; Changed(); } }
    /// <summary>"TextBox" (default), "ComboBox", "CheckBox" or "Header".</summary>
    public string CellType { get => cellType; set { cellType = value; Changed(); } }
    public StringCollection ChoiceList { get => choiceList; set { choiceList = value; Changed(); } }
    public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
    /// <summary>
    /// Stored only: combo cells accept only their listed items whatever this is set to, unlike
    /// Syncfusion, where Editable lets the user type other text.
    /// </summary>
    public GridDropDownStyle DropDownStyle { get; set; }
    public GridShowButtons ShowButtons { get; set; }
    /// <summary>
    /// CellAppearance, both alignments and BaseStyle are stored only. Cells show the DataGridView's
    /// default alignment and look whatever they are set to.
    /// </summary>
    public GridCellAppearance CellAppearance { get; set; }
    public GridVerticalAlignment VerticalAlignment { get; set; }
    public GridHorizontalAlignment HorizontalAlignment { get; set; }
    public string BaseStyle { get; set; }
    public GridFontInfo Font { get; } = new();

    /// <summary>
    /// The copy leaves out Font, the alignments, CellAppearance and BaseStyle. A QueryCellInfo
    /// handler therefore reads their defaults rather than the stored values. It has no Owner, so
    /// changing it never reaches the stored cell.
    /// </summary>
    internal GridStyleInfo CopyForQuery() => new()
    {
        Row = Row, Col = Col, cellValue = cellValue, backColor = backColor, cellType = cellType,
        choiceList = choiceList, readOnly = readOnly, DropDownStyle = DropDownStyle, ShowButtons = ShowButtons,
    };
}

public class GridBaseStyle
{
    public string Name { get; set; }
    public GridStyleInfo StyleInfo { get; } = new();
}

public class GridCellInfo
{
    public int Row { get; set; }
    public int Col { get; set; }
    public GridStyleInfo StyleInfo { get; } = new();
}

public class GridRowHeight
{
    public GridRowHeight(int index, int size) { Index = index; Size = size; }
    public int Index { get; }
    public int Size { get; }
}

/// <summary>A block of cells Top..Bottom x Left..Right (whole rows use Left 1, Right = last column).</summary>
public class GridRangeInfo
{
    internal const int All = int.MaxValue;
    GridRangeInfo(int top, int left, int bottom, int right, bool empty = false)
    { Top = top; Left = left; Bottom = bottom; Right = right; IsEmpty = empty; }

    public int Top { get; }
    public int Left { get; }
    public int Bottom { get; }
    public int Right { get; }
    public bool IsEmpty { get; }

    public static GridRangeInfo Empty => new(0, 0, -1, -1, true);
    public static GridRangeInfo Table() => new(0, 0, All, All);
    public static GridRangeInfo Row(int rowIndex) => new(rowIndex, 1, rowIndex, All);
    public static GridRangeInfo Cells(int top, int left, int bottom, int right) => new(top, left, bottom, right);
}

public class GridRangeInfoList
{
    readonly GridControl grid;
    internal GridRangeInfoList(GridControl grid) { this.grid = grid; }
    /// <summary>The bounding block of the selected cells, or an empty range.</summary>
    public GridRangeInfo ActiveRange => grid.SelectedBlock();
    public void Clear() => grid.View.ClearSelection();
    public void Add(GridRangeInfo range) => grid.Select(range);
}

public class GridSelections
{
    internal GridSelections(GridControl grid) { Ranges = new GridRangeInfoList(grid); }
    public GridRangeInfoList Ranges { get; }
    public void Add(GridRangeInfo range) => Ranges.Add(range);
}

public class GridModelOptions
{
    /// <summary>
    /// Stored only: the DataGridView selects with its own mouse handling whatever buttons are set
    /// here.
    /// </summary>
    public MouseButtons SelectCellsMouseButtonsMask { get; set; } = MouseButtons.Left;
}

/// <summary>The cell store behind a GridControl.</summary>
public class GridModel
{
    readonly GridControl grid;
    internal GridModel(GridControl grid) { this.grid = grid; Selections = new GridSelections(grid); SelectedRanges = Selections.Ranges; }
    public GridStyleInfo this[int rowIndex, int colIndex] => grid[rowIndex, colIndex];
    public GridModelOptions Options { get; } = new();
    public GridSelections Selections { get; }
    public GridRangeInfoList SelectedRanges { get; }
}

public class GridModelRowOperations
{
    readonly GridControl grid;
    internal GridModelRowOperations(GridControl grid) { this.grid = grid; }
    /// <summary>Removes rows from..to (inclusive); the rows below move up.</summary>
    public void RemoveRange(int from, int to) => grid.RemoveRows(from, to);
}

public class GridBaseStylesMap
{
    readonly Dictionary<string, GridBaseStyle> map = new();
    public GridBaseStyle this[string name]
    {
        get
        {
            if (!map.TryGetValue(name, out var s)) map[name] = s = new GridBaseStyle { Name = name };
            return s;
        }
    }
    public void AddRange(GridBaseStyle[] styles) { foreach (var s in styles) map[s.Name ?? ""] = s; }
}

public class GridCellInfoCollection
{
    internal readonly List<GridCellInfo> Items = new();
    public void AddRange(GridCellInfo[] cells) => Items.AddRange(cells);
}

public class GridRowHeightCollection
{
    internal readonly List<GridRowHeight> Items = new();
    public void AddRange(GridRowHeight[] heights) => Items.AddRange(heights);
}

public class GridProperties
{
    public bool Buttons3D { get; set; }
    public Color GridLineColor { get; set; }
}

public class ScrollBarVisualStyle
{
    public Color ArrowButtonBackColor { get; set; }
    public Color ArrowButtonBorderColor { get; set; }
    public Color ArrowButtonDisabledBackColor { get; set; }
    public Color ArrowButtonDisabledBorderColor { get; set; }
    public Color ArrowButtonHoverBackColor { get; set; }
    public Color ArrowButtonHoverBorderColor { get; set; }
    public Color ArrowButtonPressedBackColor { get; set; }
    public Color ArrowButtonPressedBorderColor { get; set; }
    public Color ScrollBarBackColor { get; set; }
    public Color ThumbBorderColor { get; set; }
    public Color ThumbColor { get; set; }
    public Color ThumbDisabledBorderColor { get; set; }
    public Color ThumbDisabledColor { get; set; }
    public Color ThumbHoverBorderColor { get; set; }
    public Color ThumbHoverColor { get; set; }
    public Color ThumbPressedBorderColor { get; set; }
    public Color ThumbPressedColor { get; set; }
}

public class GridThemeStyle
{
    public ScrollBarVisualStyle HorizontalScrollBarStyle { get; } = new();
    public ScrollBarVisualStyle VerticalScrollBarStyle { get; } = new();
}

/// <summary>The editor of the current cell.</summary>
public class GridCellRendererBase
{
    internal GridControl Grid;
    public int RowIndex { get; internal set; }
    public int ColIndex { get; internal set; }
    /// <summary>The text the cell shows now, including an edit not yet committed.</summary>
    public string ControlText => Grid.CurrentText(RowIndex, ColIndex);
}
public class GridTextBoxCellRenderer : GridCellRendererBase { }

public class GridCurrentCell
{
    readonly GridControl grid;
    internal GridCurrentCell(GridControl grid) { this.grid = grid; }
    public int RowIndex => grid.View.CurrentCell?.RowIndex ?? -1;
    public int ColIndex => grid.View.CurrentCell == null ? -1 : grid.View.CurrentCell.ColumnIndex + 1;
    public GridCellRendererBase Renderer
    {
        get
        {
            if (RowIndex < 0) return null;
            var type = grid[RowIndex, ColIndex].CellType;
            // Each read builds a new renderer. Combo and check cells get only the base type here,
            // not the combo- or check-specific renderer classes Syncfusion gives them.
            GridCellRendererBase r = type is null or "TextBox" or "Header" ? new GridTextBoxCellRenderer() : new GridCellRendererBase();
            r.Grid = grid; r.RowIndex = RowIndex; r.ColIndex = ColIndex;
            return r;
        }
    }
    /// <summary>
    /// Both are stored only. A cancelled CurrentCellValidating just keeps the cell from being left,
    /// with no error icon and no message box.
    /// </summary>
    public bool ShowErrorIcon { get; set; }
    public bool ShowErrorMessageBox { get; set; }
}

public class GridQueryCellInfoEventArgs : EventArgs
{
    internal GridQueryCellInfoEventArgs(int row, int col, GridStyleInfo style) { RowIndex = row; ColIndex = col; Style = style; }
    public int RowIndex { get; }
    public int ColIndex { get; }
    public GridStyleInfo Style { get; }
}
public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);

public class GridCellMouseEventArgs : EventArgs
{
    internal GridCellMouseEventArgs(int row, int col, MouseEventArgs m) { RowIndex = row; ColIndex = col; MouseEventArgs = m; }
    public int RowIndex { get; }
    public int ColIndex { get; }
    /// <summary>The mouse event, Location relative to the grid.</summary>
    public MouseEventArgs MouseEventArgs { get; }
}
public delegate void GridCellMouseEventHandler(object sender, GridCellMouseEventArgs e);

public class GridCutPasteEventArgs : EventArgs
{
    public bool Handled { get; set; }
    public bool Result { get; set; }
}
public delegate void GridCutPasteEventHandler(object sender, GridCutPasteEventArgs e);

/// <summary>
/// The classic Syncfusion grid: RowCount data rows (1..RowCount) under header row 0, ColCount
/// columns (1..ColCount), column 0 being the row header. Shown in a DataGridView docked inside.
/// </summary>
public class GridControl : UserControl, ISupportInitialize
{
    readonly Dictionary<(int Row, int Col), GridStyleInfo> cells = new();
    int rowCount, colCount, updating, building;
    internal readonly PasteGridView View;

    /// <summary>The DataGridView that shows the cells; Ctrl+V outside an edit goes to Paste.</summary>
    internal class PasteGridView : DataGridView
    {
        internal Action PasteKey;
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.V && ((keyData & Keys.Control) != 0 || ModifierKeys == Keys.Control)
                && !IsCurrentCellInEditMode && PasteKey != null)
            {
                PasteKey();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public GridControl()
    {
        View = new PasteGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            ColumnHeadersVisible = false,
            RowHeadersWidth = 50,
            VirtualMode = true,
            SelectionMode = DataGridViewSelectionMode.CellSelect,
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
            BackgroundColor = SystemColors.Window,
        };
        Controls.Add(View);
        Model = new GridModel(this);
        Selections = Model.Selections;
        Rows = new GridModelRowOperations(this);
        CurrentCell = new GridCurrentCell(this);

        View.CellValueNeeded += View_CellValueNeeded;
        View.CellValuePushed += View_CellValuePushed;
        View.CellFormatting += View_CellFormatting;
        View.CellBeginEdit += View_CellBeginEdit;
        View.RowPostPaint += View_RowPostPaint;
        View.CellValidating += (s, e) =>
        {
            if (building > 0) return;
            var ce = new CancelEventArgs();
            CurrentCellValidating?.Invoke(this, ce);
            e.Cancel = ce.Cancel;
        };
        View.CellEndEdit += (s, e) => { if (building == 0) CurrentCellEditingComplete?.Invoke(this, EventArgs.Empty); };
        View.CurrentCellChanged += (s, e) => { if (building == 0) CurrentCellChanged?.Invoke(this, EventArgs.Empty); };
        View.CellContentClick += (s, e) => CheckCellClicked();
        View.CurrentCellDirtyStateChanged += (s, e) => CheckCellClicked();
        View.EditingControlShowing += (s, e) =>
        {
            if (e.Control is TextBox tb)
            {
                tb.TextChanged -= EditorTextChanged;
                tb.TextChanged += EditorTextChanged;
            }
            if (e.Control is ComboBox cb)
            {
                cb.SelectedIndexChanged -= EditorChoiceChanged;
                cb.SelectedIndexChanged += EditorChoiceChanged;
            }
        };
        View.CellMouseUp += (s, e) =>
        {
            var p = e.Location;
            if (e.RowIndex >= 0)
            {
                var r = e.ColumnIndex >= 0 ? View.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false)
                    : new Rectangle(0, View.GetRowDisplayRectangle(e.RowIndex, false).Y, 0, 0);
                p = new Point(r.X + e.X + View.Left, r.Y + e.Y + View.Top);
            }
            CellMouseUp?.Invoke(this, new GridCellMouseEventArgs(e.RowIndex, e.ColumnIndex + 1,
                new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta)));
        };
        View.PasteKey = Paste;
        View.DataError += (s, e) => e.ThrowException = false;
    }

    /// <summary>A click in a check cell commits at once (combo choices commit in EditorChoiceChanged).</summary>
    void CheckCellClicked()
    {
        if (building > 0 || View.CurrentCell is not DataGridViewCheckBoxCell cell) return;
        var value = (cell.EditedFormattedValue is true).ToString();
        if (value != this[cell.RowIndex, cell.ColumnIndex + 1].Text) CommitCurrent(value);
    }

    void EditorChoiceChanged(object sender, EventArgs e)
    {
        var cur = View.CurrentCell;
        if (building > 0 || cur == null || !View.IsCurrentCellInEditMode || sender != View.EditingControl) return;
        var chosen = ((ComboBox)sender).SelectedItem?.ToString();
        if (chosen != null && chosen != this[cur.RowIndex, cur.ColumnIndex + 1].Text) CommitCurrent(chosen);
    }

    /// <summary>A choice made in a combo or check cell is stored at once and reported.</summary>
    void CommitCurrent(string value)
    {
        var cur = View.CurrentCell;
        building++;
        try { this[cur.RowIndex, cur.ColumnIndex + 1].CellValue = value; }
        finally { building--; }
        View.NotifyCurrentCellDirty(true);
        CurrentCellChanged?.Invoke(this, EventArgs.Empty);
        CurrentCellEditingComplete?.Invoke(this, EventArgs.Empty);
    }

    void EditorTextChanged(object sender, EventArgs e)
    {
        if (building == 0 && View.IsCurrentCellInEditMode) CurrentCellChanged?.Invoke(this, EventArgs.Empty);
    }

    #region model

    /// <summary>The stored style of a cell (row 0 = header row, column 0 = row header).</summary>
    public GridStyleInfo this[int rowIndex, int colIndex]
    {
        get
        {
            if (!cells.TryGetValue((rowIndex, colIndex), out var style))
                cells[(rowIndex, colIndex)] = style = new GridStyleInfo { Owner = this, Row = rowIndex, Col = colIndex };
            return style;
        }
    }

    public GridModel Model { get; }
    public GridSelections Selections { get; }
    public GridModelRowOperations Rows { get; }
    public GridCurrentCell CurrentCell { get; }

    /// <summary>Number of data rows (not counting header row 0).</summary>
    public int RowCount
    {
        get => rowCount;
        set
        {
            rowCount = Math.Max(value, 0);
            foreach (var key in cells.Keys.Where(k => k.Row > rowCount).ToList())
            {
                cells[key].Owner = null;
                cells.Remove(key);
            }
            RefreshView();
        }
    }

    public int ColCount
    {
        get => colCount;
        set { colCount = value; RefreshView(); }
    }

    internal void RemoveRows(int from, int to)
    {
        from = Math.Max(from, 1);
        to = Math.Min(to, RowCount);
        if (to < from) return;
        int n = to - from + 1;
        var moved = cells.Values.Where(s => s.Row >= from).ToList();
        foreach (var s in moved)
        {
            cells.Remove((s.Row, s.Col));
            if (s.Row <= to) s.Owner = null;
        }
        foreach (var s in moved.Where(s => s.Row > to))
        {
            s.Row -= n;
            cells[(s.Row, s.Col)] = s;
        }
        rowCount -= n;
        RefreshView();
    }

    /// <summary>Writes value into every cell of the range.</summary>
    public void ChangeCells(GridRangeInfo range, object value)
    {
        if (range == null || range.IsEmpty) return;
        BeginUpdate();
        for (int r = Math.Max(range.Top, 0); r <= Math.Min(range.Bottom, RowCount); r++)
            for (int c = Math.Max(range.Left, 1); c <= Math.Min(range.Right, ColCount); c++)
                this[r, c].CellValue = value;
        EndUpdate();
    }

    #endregion

    #region view

    public void BeginUpdate() => updating++;
    public void EndUpdate()
    {
        if (updating > 0 && --updating == 0) RefreshView();
    }

    /// <summary>
    /// The range is ignored; the whole view is rebuilt.
    /// </summary>
    public void RefreshRange(GridRangeInfo range) => RefreshView();
    public override void Refresh() { RefreshView(); base.Refresh(); }

    internal void OnStyleChanged(GridStyleInfo style)
    {
        if (updating > 0 || building > 0 || style.Owner != this) return;
        if (style.Row < View.RowCount && style.Col >= 1 && style.Col <= View.ColumnCount)
        {
            SetCellKind(style.Row, style.Col, DisplayStyle(style.Row, style.Col));
            View.InvalidateCell(style.Col - 1, style.Row);
        }
    }

    /// <summary>The style the grid shows for a cell: the stored one as changed by QueryCellInfo.</summary>
    GridStyleInfo DisplayStyle(int row, int col)
    {
        var style = cells.TryGetValue((row, col), out var stored) ? stored.CopyForQuery() : new GridStyleInfo { Row = row, Col = col };
        QueryCellInfo?.Invoke(this, new GridQueryCellInfoEventArgs(row, col, style));
        return style;
    }

    /// <summary>
    /// Only these two types get their own editor. Any other name, such as "Static" or "PushButton",
    /// shows and edits as plain text here, with no special behaviour.
    /// </summary>
    static bool IsEditor(GridStyleInfo style) => style.CellType is "ComboBox" or "CheckBox";

    // The view runs in virtual mode: values and colours are asked from the model when painted;
    // only ComboBox and CheckBox cells get their own DataGridView cell.
    readonly HashSet<(int Row, int Col)> editorCells = new();

    void RefreshView()
    {
        if (updating > 0) return;
        building++;
        try
        {
            int viewRows = colCount == 0 ? 0 : rowCount + 1;
            if (View.ColumnCount != colCount || View.RowCount != viewRows)
            {
                if (View.IsCurrentCellInEditMode) View.EndEdit();
                View.ColumnCount = colCount;
                View.RowCount = viewRows;
            }
            foreach (DataGridViewColumn col in View.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (DefaultColWidth > 0 && col.Width == 100) col.Width = DefaultColWidth;
            }
            editorCells.RemoveWhere(k => k.Row >= View.RowCount || k.Col > colCount);
            if (View.RowCount > 0)
            {
                View.Rows[0].Frozen = true;
                View.Rows[0].DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
                foreach (var h in RowHeightEntries.Items)
                    if (h.Index < View.RowCount && h.Size > 2) View.Rows[h.Index].Height = h.Size;
            }
            // Cells that are or were editors: the stored ones, and all cells when QueryCellInfo can make them (small grids).
            var check = new HashSet<(int Row, int Col)>(editorCells);
            foreach (var kv in cells) if (kv.Value.CellType != null) check.Add(kv.Key);
            if (QueryCellInfo != null && (long)View.RowCount * colCount <= 20000)
                for (int r = 0; r < View.RowCount; r++) for (int c = 1; c <= colCount; c++) check.Add((r, c));
            foreach (var k in check)
                if (k.Row < View.RowCount && k.Col >= 1 && k.Col <= colCount) SetCellKind(k.Row, k.Col, DisplayStyle(k.Row, k.Col));
            View.Invalidate();
        }
        finally { building--; }
    }

    void SetCellKind(int row, int col, GridStyleInfo style)
    {
        if (!IsEditor(style) && !editorCells.Contains((row, col))) return;
        building++;
        try
        {
            var gridRow = View.Rows[row];
            DataGridViewCell cell = gridRow.Cells[col - 1];
            switch (style.CellType)
            {
                case "ComboBox":
                    var combo = cell as DataGridViewComboBoxCell;
                    if (combo == null) gridRow.Cells[col - 1] = combo = new DataGridViewComboBoxCell { FlatStyle = FlatStyle.Flat };
                    combo.Items.Clear();
                    if (style.ChoiceList != null) foreach (var s in style.ChoiceList) combo.Items.Add(s);
                    if (style.Text != "" && !combo.Items.Contains(style.Text)) combo.Items.Add(style.Text);
                    combo.DisplayStyle = style.ShowButtons == GridShowButtons.Hide
                        ? DataGridViewComboBoxDisplayStyle.Nothing : DataGridViewComboBoxDisplayStyle.DropDownButton;
                    editorCells.Add((row, col));
                    break;
                case "CheckBox":
                    if (cell is not DataGridViewCheckBoxCell) gridRow.Cells[col - 1] = new DataGridViewCheckBoxCell();
                    editorCells.Add((row, col));
                    break;
                default:
                    if (cell is not DataGridViewTextBoxCell) gridRow.Cells[col - 1] = new DataGridViewTextBoxCell();
                    editorCells.Remove((row, col));
                    break;
            }
        }
        finally { building--; }
    }

    void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
    {
        if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
        var style = DisplayStyle(e.RowIndex, e.ColumnIndex + 1);
        e.Value = style.CellType == "CheckBox"
            ? style.Text.Equals("true", StringComparison.OrdinalIgnoreCase) || style.Text == "1"
            : style.Text;
    }

    void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
    {
        if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
        building++;
        try { this[e.RowIndex, e.ColumnIndex + 1].CellValue = e.Value is bool b ? b.ToString() : e.Value?.ToString() ?? ""; }
        finally { building--; }
    }

    void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
        // Only the stored BackColor is read, not the DisplayStyle copy. A colour set in a
        // QueryCellInfo handler is therefore never shown, unlike Syncfusion, which paints the
        // colour the handler sets.
        if (cells.TryGetValue((e.RowIndex, e.ColumnIndex + 1), out var stored) && !stored.BackColor.IsEmpty)
            e.CellStyle.BackColor = stored.BackColor;
        else if (e.RowIndex == 0)
        {
            var headerBack = BaseStylesMap["Header"].StyleInfo.BackColor;
            e.CellStyle.BackColor = headerBack.IsEmpty ? SystemColors.Control : headerBack;
        }
    }

    void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        // The header row is read-only except for the cells made into editors (the CSV mapping combos).
        var style = DisplayStyle(e.RowIndex, e.ColumnIndex + 1);
        if (style.ReadOnly || (e.RowIndex == 0 && !IsEditor(style))) e.Cancel = true;
    }

    void View_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
        if (e.RowIndex <= 0 || !View.RowHeadersVisible) return;
        var r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, View.RowHeadersWidth, e.RowBounds.Height);
        TextRenderer.DrawText(e.Graphics, e.RowIndex.ToString(), View.Font, r, SystemColors.ControlText,
            TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
    }

    internal string CurrentText(int row, int col)
    {
        var cur = View.CurrentCell;
        if (cur != null && cur.RowIndex == row && cur.ColumnIndex == col - 1)
        {
            if (View.IsCurrentCellInEditMode && View.EditingControl is TextBox tb) return tb.Text;
            var v = cur.EditedFormattedValue;
            if (v != null) return v.ToString();
        }
        return this[row, col].Text;
    }

    internal GridRangeInfo SelectedBlock()
    {
        var cells = View.SelectedCells.Cast<DataGridViewCell>().ToList();
        if (cells.Count == 0 && View.CurrentCell != null) cells.Add(View.CurrentCell);
        if (cells.Count == 0) return GridRangeInfo.Empty;
        return GridRangeInfo.Cells(cells.Min(c => c.RowIndex), cells.Min(c => c.ColumnIndex) + 1,
            cells.Max(c => c.RowIndex), cells.Max(c => c.ColumnIndex) + 1);
    }

    internal void Select(GridRangeInfo range)
    {
        for (int r = Math.Max(range.Top, 0); r <= Math.Min(range.Bottom, View.RowCount - 1); r++)
            for (int c = Math.Max(range.Left, 1); c <= Math.Min(range.Right, colCount); c++)
                View.Rows[r].Cells[c - 1].Selected = true;
    }

    /// <summary>Ctrl+V: ClipboardPaste first; unless handled, the text is pasted from the current cell on.</summary>
    void Paste()
    {
        var e = new GridCutPasteEventArgs();
        ClipboardPaste?.Invoke(this, e);
        if (e.Handled || View.CurrentCell == null || !Clipboard.ContainsText()) return;
        var lines = Clipboard.GetText().Replace("\r", "").Split('\n');
        int n = lines.Length > 0 && lines[lines.Length - 1].Length == 0 ? lines.Length - 1 : lines.Length;
        int top = Math.Max(View.CurrentCell.RowIndex, 1), left = View.CurrentCell.ColumnIndex + 1;
        BeginUpdate();
        for (int i = 0; i < n && top + i <= RowCount; i++)
        {
            var values = lines[i].Split('\t');
            for (int j = 0; j < values.Length && left + j <= colCount; j++) this[top + i, left + j].CellValue = values[j];
        }
        EndUpdate();
    }

    #endregion

    #region events

    public event GridQueryCellInfoEventHandler QueryCellInfo;
    public event GridCellMouseEventHandler CellMouseUp;
    public event GridCutPasteEventHandler ClipboardPaste;
    public event EventHandler CurrentCellChanged;
    public event EventHandler CurrentCellEditingComplete;
    public event CancelEventHandler CurrentCellValidating;

    #endregion

    #region designer settings (stored)

    /// <summary>
    /// Of all base styles, only the BackColor of "Header" is read, for row 0. Names set in a cell's
    /// BaseStyle are never looked up.
    /// </summary>
    public GridBaseStylesMap BaseStylesMap { get; } = new();
    /// <summary>
    /// Cells added here are kept only and never applied to the grid, unlike Syncfusion, where
    /// designer-serialized cell infos set those cells' styles.
    /// </summary>
    public GridCellInfoCollection GridCells { get; } = new();
    public GridRowHeightCollection RowHeightEntries { get; } = new();
    public GridProperties Properties { get; } = new();
    public GridThemeStyle ThemeStyle { get; } = new();
    /// <summary>
    /// Stored only: editing starts on a keystroke or F2, as the EditMode set in the constructor
    /// says, whatever this is set to.
    /// </summary>
    public GridCellActivateAction ActivateCurrentCellBehavior { get; set; }
    public Color AlphaBlendSelectionColor { get; set; }
    /// <summary>
    /// Applied on the next view refresh, and only to columns still at the DataGridView's default
    /// width of 100.
    /// </summary>
    public int DefaultColWidth { get; set; } = 100;
    public GridBorderStyle DefaultGridBorderStyle { get; set; }
    /// <summary>
    /// This is the DataGridView's RowTemplate height, which only rows created after the change
    /// take. Existing rows keep their height.
    /// </summary>
    public int DefaultRowHeight { get => View.RowTemplate.Height; set => View.RowTemplate.Height = value; }
    public OfficeScrollBars GridOfficeScrollBars { get; set; }
    /// <summary>
    /// These visual and theme settings are stored only. The grid always keeps the DataGridView's
    /// own look and scroll bars.
    /// </summary>
    public GridVisualStyles GridVisualStyles { get; set; }
    public bool MetroScrollBars { get; set; }
    public ScrollBarOffice2016ColorScheme Office2016ScrollBarsColorScheme { get; set; }
    public GridSerializeCellsBehavior SerializeCellsBehavior { get; set; }
    public bool SmartSizeBox { get; set; }
    public bool ShowRowHeaderErroricon { get; set; }
    public string ThemeName { get; set; } = "";
    public bool ThemesEnabled { get; set; }

    /// <summary>
    /// BeginInit does nothing. Of the designer settings, EndInit applies only GridLineColor;
    /// Buttons3D is never read.
    /// </summary>
    public void BeginInit() { }
    public void EndInit()
    {
        if (!Properties.GridLineColor.IsEmpty) View.GridColor = Properties.GridLineColor;
    }

    #endregion
}
