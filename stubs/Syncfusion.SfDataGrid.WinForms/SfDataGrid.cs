// Stand-in for Syncfusion SfDataGrid (paid licence, not served): the grid control, built on a
// WinForms DataGridView in virtual mode. It shows the rows of the list given as DataSource through
// its own view (filter, sort, groups), edits them in place and raises the grid's events.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using Syncfusion.Data;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.GridCommon.ScrollAxis;

namespace Syncfusion.WinForms.DataGrid
{
    public class AutoSizeController
    {
        /// <summary>
        /// Stored only in this stub: column widths come from the DataGridView's own DisplayedCells
        /// or Fill sizing whatever mode is set, while Syncfusion's grid picks by this mode how it
        /// measures cell text (SmartFit and the others).
        /// </summary>
        public AutoSizeCalculationMode AutoSizeCalculationMode { get; set; }
    }

    public class SfDataGrid : UserControl, ISupportInitialize
    {
        internal readonly InnerGrid Inner;
        private readonly Panel detailsHost = new() { Dock = DockStyle.Bottom, Height = 180, Visible = false };
        private readonly Splitter splitter = new() { Dock = DockStyle.Bottom, Visible = false };
        private readonly ComboBox comboEditor = new() { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
        private object dataSource, boundList;
        private int suppressListChanged, suppressSelection;
        private bool generating, cellPushed, comboFilling, comboPending, selectionPending, columnsDirty;
        private object detailsRecord;
        private (int Row, int Column) editCell = (-1, -1);
        private object oldValue;
        private DateTime lastInput;
        private readonly HashSet<string> collapsed = new();
        private bool collapseAll;
        private readonly Dictionary<string, Font> fonts = new();
        private ObservableCollection<object> selectedItems = new();
        private AutoSizeColumnsMode autoSizeColumnsMode;
        private GridSelectionMode selectionMode = GridSelectionMode.Single;
        private bool showRowHeader;
        private RowPosition addNewRowPosition;

        public SfDataGrid()
        {
            Inner = new InnerGrid(this)
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                AllowUserToResizeColumns = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoGenerateColumns = false, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2, BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.FixedSingle, EnableHeadersVisualStyles = false, StandardTab = true,
            };
            Controls.Add(Inner); Controls.Add(splitter); Controls.Add(detailsHost);
            Inner.Controls.Add(comboEditor);
            View = new CollectionViewAdv(RefreshView);
            TableControl = new TableControl(this);
            CurrentCell = new CurrentCellManager(this);
            SelectionHelper = new GridSelectionHelper(this);
            Columns.CollectionChanged += (s, e) =>
            {
                foreach (GridColumn c in Columns) c.Owner = this;
                if (generating) return;
                // Columns are often added one by one: the DataGridView is rebuilt once, when next needed.
                if (!columnsDirty && IsHandleCreated) BeginInvoke(new Action(EnsureColumns));
                columnsDirty = true;
            };
            SortColumnDescriptions.CollectionChanged += (s, e) => { if (!generating) RefreshView(); };
            GroupColumnDescriptions.CollectionChanged += (s, e) => { if (!generating) RefreshView(); };

            Inner.CellValueNeeded += OnCellValueNeeded;
            Inner.CellValuePushed += OnCellValuePushed;
            Inner.CellFormatting += OnCellFormatting;
            Inner.CellPainting += OnCellPainting;
            Inner.RowPostPaint += OnRowPostPaint;
            Inner.CellBeginEdit += OnCellBeginEdit;
            Inner.CellEndEdit += OnCellEndEdit;
            Inner.CellMouseClick += OnCellMouseClick;
            Inner.CellDoubleClick += OnCellDoubleClick;
            Inner.SelectionChanged += OnSelectionChanged;
            Inner.CurrentCellChanged += (s, e) => { if (suppressSelection == 0) UpdateDetails(false); };
            Inner.ColumnHeaderMouseClick += (s, e) => { if (e.Button == MouseButtons.Left && SortClickAction == SortClickAction.SingleClick) SortByHeader(e.ColumnIndex); };
            Inner.ColumnHeaderMouseDoubleClick += (s, e) => { if (e.Button == MouseButtons.Left && SortClickAction == SortClickAction.DoubleClick) SortByHeader(e.ColumnIndex); };
            Inner.DataError += (s, e) => e.ThrowException = false;
            Inner.CancelRowEdit += OnCancelRowEdit;
            Inner.MouseDown += (s, e) => { lastInput = DateTime.Now; comboEditor.Visible = false; OnMouseDown(e); };
            Inner.MouseUp += (s, e) => { OnMouseUp(e); if (e.Button == MouseButtons.Right) ShowContextMenu(e.Location); };
            Inner.MouseClick += (s, e) => OnMouseClick(e);
            Inner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            Inner.KeyDown += OnInnerKeyDown;
            Inner.KeyUp += (s, e) => OnKeyUp(e);
            comboEditor.SelectedIndexChanged += (s, e) => { if (!comboFilling) CommitCombo(); };
            comboEditor.DropDownClosed += (s, e) => { if (!comboFilling) CommitCombo(); };
            comboEditor.Leave += (s, e) => comboEditor.Visible = false;
            comboEditor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) { comboEditor.Visible = false; Inner.Focus(); } else if (e.KeyCode == Keys.Enter) CommitCombo(); };
        }

        #region properties

        /// <summary>The list shown (BindingList, List, ObservableCollection, DataTable, a pager's PagedSource...).</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                Unbind();
                dataSource = value;
                var list = boundList = ListBindingHelper.GetList(value);
                if (list is IBindingList nb) nb.ListChanged += OnListChanged;
                else if (list is INotifyCollectionChanged nc) nc.CollectionChanged += OnCollectionChanged;
                if (AutoGenerateColumns) GenerateColumns();
                RefreshView();
            }
        }

        public GridColumnCollection Columns { get; } = new();
        public CollectionViewAdv View { get; }
        public TableControl TableControl { get; }
        public CurrentCellManager CurrentCell { get; }
        public GridSelectionHelper SelectionHelper { get; }
        public AutoSizeController AutoSizeController { get; } = new();
        public DataGridStyle Style { get; } = new();
        public ObservableCollection<SortColumnDescription> SortColumnDescriptions { get; } = new();
        public ObservableCollection<GroupColumnDescription> GroupColumnDescriptions { get; } = new();
        public List<SortComparer> SortComparers { get; } = new();
        public List<GridViewDefinition> DetailsViewDefinitions { get; } = new();

        public bool AutoGenerateColumns { get; set; } = true;
        /// <summary>
        /// Stored only in this stub: no details view definitions are made from the item type's
        /// collection properties, which Syncfusion's grid does when this is true, so
        /// DetailsViewDefinitions holds only what the caller adds.
        /// </summary>
        public bool AutoGenerateRelations { get; set; } = true;
        public bool HideEmptyGridViewDefinition { get; set; }
        public bool AllowEditing { get; set; }
        public bool AllowSorting { get; set; } = true;
        public bool AllowFiltering { get; set; }
        public bool AllowGrouping { get; set; } = true;
        public bool AllowDeleting { get; set; }
        public bool AllowResizingColumns { get => Inner.AllowUserToResizeColumns; set => Inner.AllowUserToResizeColumns = value; }
        /// <summary>
        /// Stored only here: a hidden column stays hidden, while Syncfusion's grid, when this is
        /// set, lets the user drag a hidden column's edge in the header to widen it back into view.
        /// </summary>
        public bool AllowResizingHiddenColumns { get; set; }
        public bool AllowDraggingColumns { get => Inner.AllowUserToOrderColumns; set => Inner.AllowUserToOrderColumns = value; }
        public bool ShowRowHeader { get => showRowHeader; set { showRowHeader = value; Inner.RowHeadersVisible = value; } }
        /// <summary>
        /// Stored only in this stub: no drop area is drawn above the header, and grouping is
        /// offered through the header's right-click menu instead, while Syncfusion's grid shows an
        /// area where column headers are dropped to group by them.
        /// </summary>
        public bool ShowGroupDropArea { get; set; }
        /// <summary>
        /// Stored only here: no busy indicator is ever shown, unlike Syncfusion's grid, which shows
        /// one while it loads data when this is set.
        /// </summary>
        public bool ShowBusyIndicator { get; set; }
        /// <summary>
        /// Stored only in this stub: each refresh reads, filters and sorts every item of the
        /// source, while Syncfusion's grid with data virtualization on builds records only as they
        /// come into view.
        /// </summary>
        public bool EnableDataVirtualization { get; set; }
        public string GroupCaptionTextFormat { get; set; } = "{ColumnName} : {Key} - {ItemsCount} Items";
        public EditMode EditMode { get; set; } = EditMode.DoubleClick;
        public NavigationMode NavigationMode { get; set; } = NavigationMode.Cell;
        public SortClickAction SortClickAction { get; set; } = SortClickAction.SingleClick;
        /// <summary>
        /// CopyOption and PasteOption are stored only: Ctrl+C and Ctrl+V copy and paste no records
        /// here, whereas Syncfusion's grid copies the selected records to the clipboard and pastes
        /// into them according to these flags.
        /// </summary>
        public CopyOptions CopyOption { get; set; }
        public PasteOptions PasteOption { get; set; }
        public ContextMenuStrip RecordContextMenu { get; set; }
        /// <summary>The menu for the whole grid; a record's right click shows RecordContextMenu first if set.</summary>
        public new ContextMenuStrip ContextMenuStrip { get; set; }

        public GridSelectionMode SelectionMode
        {
            get => selectionMode;
            set { selectionMode = value; Inner.MultiSelect = value is GridSelectionMode.Multiple or GridSelectionMode.Extended; }
        }

        public RowPosition AddNewRowPosition
        {
            get => addNewRowPosition;
            set { addNewRowPosition = value; BuildRows(); }
        }

        public AutoSizeColumnsMode AutoSizeColumnsMode
        {
            get => autoSizeColumnsMode;
            set { autoSizeColumnsMode = value; ApplyWidths(); }
        }

        /// <summary>The selected records, in view order; a new collection after every change.</summary>
        public ObservableCollection<object> SelectedItems => selectedItems;
        public object SelectedItem => selectedItems.Count == 0 ? null : RecordAt((Inner.CurrentCell?.RowIndex ?? -1) + 1) is object cur && selectedItems.Contains(cur) ? cur : selectedItems[0];
        /// <summary>Rows including the header row.</summary>
        protected override void Dispose(bool disposing)
        {
            // Mono's DataGridView throws when a virtual-mode grid is disposed with a current cell.
            if (disposing) try { Inner.CurrentCell = null; Inner.RowCount = 0; } catch { }
            // A disposed grid no longer follows its list (a list shared with a newer grid would reach it first and throw).
            if (disposing) Unbind();
            base.Dispose(disposing);
        }

        /// <summary>Stops following the list shown.</summary>
        private void Unbind()
        {
            if (boundList is IBindingList ob) ob.ListChanged -= OnListChanged;
            if (boundList is INotifyCollectionChanged oc) oc.CollectionChanged -= OnCollectionChanged;
        }

        public int RowCount => Inner.RowCount + 1;

        /// <summary>The details grid shown for the current record, if any.</summary>
        public SfDataGrid SelectedDetailsViewGrid => detailsHost.Visible ? detailsHost.Controls.OfType<SfDataGrid>().FirstOrDefault() : null;

        #endregion

        #region events

        public event QueryCellStyleEventHandler QueryCellStyle;
        public event DrawCellEventHandler DrawCell;
        public event EventHandler<QueryButtonCellStyleEventArgs> QueryButtonCellStyle;
        public event EventHandler<CurrentCellBeginEditEventArgs> CurrentCellBeginEdit;
        public event CurrentCellEndEditEventHandler CurrentCellEndEdit;
        public event EventHandler<CurrentCellValidatedEventArgs> CurrentCellValidated;
        public event EventHandler<CellButtonClickEventArgs> CellButtonClick;
        public event EventHandler<CellCheckBoxClickEventArgs> CellCheckBoxClick;
        public event EventHandler<CellDoubleClickEventArgs> CellDoubleClick;
        public event SelectionChangedEventHandler SelectionChanged;
        public event FilterChangedEventHandler FilterChanged;
        public event AddNewRowInitiatingEventHandler AddNewRowInitiating;
        public event EventHandler<RecordDeletingEventArgs> RecordDeleting;
        public event EventHandler<ContextMenuOpeningEventArgs> ContextMenuOpening;
        public event DetailsViewExpandingEventHandler DetailsViewExpanding;

        #endregion

        #region public methods

        public void BeginInit() { }
        public void EndInit() { }

        public void ClearSelection()
        {
            suppressSelection++;
            Inner.ClearSelection();
            suppressSelection--;
            selectedItems = new ObservableCollection<object>();
            Inner.InvalidateSelector();
        }

        public void ClearFilters()
        {
            foreach (var c in Columns) c.FilterPredicates.Clear();
            RefreshView();
        }

        public override void Refresh()
        {
            if (InvokeRequired) { BeginInvoke(new Action(Refresh)); return; }
            RefreshView();
            base.Refresh();
        }
        public void RefreshDataRows() => RefreshView();
        public void InvalidateMeasureInfo() => Inner.Invalidate();

        public void ExpandAllGroup() { collapseAll = false; collapsed.Clear(); BuildRows(); }
        public void CollapseAllGroup() { collapseAll = true; collapsed.Clear(); BuildRows(); }

        public void MoveToCurrentCell(RowColumnIndex rowColumnIndex)
        {
            int r = rowColumnIndex.RowIndex - 1, c = Math.Max(0, rowColumnIndex.ColumnIndex - ColumnOffset);
            lastInput = DateTime.Now;
            if (r < 0 || r >= Inner.RowCount) return;
            if (c >= Inner.ColumnCount || !Inner.Columns[c].Visible) c = Inner.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Visible)?.Index ?? -1;
            if (c < 0) return;
            try { Inner.CurrentCell = Inner[c, r]; } catch (InvalidOperationException) { }
        }

        #endregion

        #region index helpers

        /// <summary>Extra leading columns Syncfusion counts: row header, details expander, group indents.</summary>
        internal int ColumnOffset => (ShowRowHeader ? 1 : 0) + (DetailsViewDefinitions.Count > 0 ? 1 : 0) + GroupColumnDescriptions.Count;
        internal GridColumn ColumnAt(int innerIndex) => innerIndex >= 0 && innerIndex < Columns.Count ? Columns[innerIndex] : null;
        internal object RowAt(int rowIndex) => rowIndex - 1 >= 0 && rowIndex - 1 < View.Rows.Count ? View.Rows[rowIndex - 1] : null;
        internal object RecordAt(int rowIndex) => RowAt(rowIndex) switch { RecordEntry re => re.Data, Group g => g, _ => null };
        private object RowObj(int innerRow) => innerRow >= 0 && innerRow < View.Rows.Count ? View.Rows[innerRow] : null;

        private DataRowBase DataRowOf(int innerRow)
        {
            var o = RowObj(innerRow);
            return new DataRowBase
            {
                RowIndex = innerRow + 1, DataGrid = this,
                RowData = o is RecordEntry re ? re.Data : o,
                RowType = o is Group ? RowType.CaptionCoveredRow : o == null ? RowType.AddNewRow : RowType.DefaultRow,
            };
        }

        private DataColumn DataColumnOf(int innerCol) => new() { ColumnIndex = innerCol + ColumnOffset, GridColumn = ColumnAt(innerCol) };

        internal object CurrentCellValue()
        {
            var cc = Inner.CurrentCell;
            if (cc == null) return null;
            var col = ColumnAt(cc.ColumnIndex);
            return RowObj(cc.RowIndex) is RecordEntry re && col != null ? View.Access.GetValue(re.Data, col.MappingName) : null;
        }

        private bool Editable(GridColumn col) =>
            col != null && !(col is GridButtonColumn or GridCheckBoxSelectorColumn or GridHyperlinkColumn) && (col.allowEditing ?? AllowEditing);

        #endregion

        #region columns

        internal void ColumnChanged()
        {
            if (columnsDirty) return;
            for (int i = 0; i < Columns.Count && i < Inner.ColumnCount; i++)
            {
                Inner.Columns[i].HeaderText = Columns[i].HeaderText;
                Inner.Columns[i].Visible = Columns[i].Visible;
            }
            ApplyWidths();
        }

        private void GenerateColumns()
        {
            if (dataSource == null) return;
            PropertyDescriptorCollection props;
            try { props = ListBindingHelper.GetListItemProperties(dataSource); } catch { return; }
            generating = true;
            foreach (PropertyDescriptor p in props)
            {
                if (!p.IsBrowsable || Columns[p.Name] != null) continue;
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (!(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid)))
                    continue;
                GridColumn c = t == typeof(bool) ? new GridCheckBoxColumn()
                    : t == typeof(DateTime) ? new GridDateTimeColumn()
                    : t != typeof(char) && (t.IsPrimitive || t == typeof(decimal)) ? new GridNumericColumn()
                    : new GridTextColumn();
                c.MappingName = p.Name;
                Columns.Add(c);
            }
            generating = false;
            RebuildColumns();
        }

        internal void EnsureColumns() { if (columnsDirty) RebuildColumns(); }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); EnsureColumns(); }

        private void RebuildColumns()
        {
            columnsDirty = false;
            try
            {
                if (Inner.IsCurrentCellInEditMode) Inner.CancelEdit();
                Inner.RowCount = 0;
                Inner.Columns.Clear();
            }
            catch (InvalidOperationException) when (IsHandleCreated)
            {
                // Called from inside one of the DataGridView's own events: done once that has returned.
                columnsDirty = true;
                BeginInvoke(new Action(EnsureColumns));
                return;
            }
            foreach (var col in Columns)
            {
                DataGridViewColumn dc = col switch
                {
                    GridCheckBoxColumn or GridCheckBoxSelectorColumn => new DataGridViewCheckBoxColumn(),
                    GridButtonColumn b => new DataGridViewButtonColumn { Text = b.DefaultButtonText, UseColumnTextForButtonValue = b.AllowDefaultButtonText },
                    GridHyperlinkColumn => new DataGridViewLinkColumn(), // Mono's TrackVisitedState setter throws before the column is in a grid
                    _ => new DataGridViewTextBoxColumn { CellTemplate = new TextCell() },
                };
                dc.Name = col.MappingName;
                dc.HeaderText = col.HeaderText;
                dc.Visible = col.Visible;
                dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                if (col is GridCheckBoxColumn or GridCheckBoxSelectorColumn) dc.ReadOnly = true;
                if (col is GridNumericColumn) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                if (col.TextWrapping) dc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                Inner.Columns.Add(dc);
            }
            ApplyWidths();
            ApplyStyle();
            BuildRows();
        }

        private IEnumerable<DataGridViewColumn> VisibleColumns() => Inner.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex);

        private void ApplyWidths()
        {
            if (Inner.ColumnCount != Columns.Count) return;
            var lastVisible = VisibleColumns().LastOrDefault();
            for (int i = 0; i < Columns.Count; i++)
            {
                var dc = Inner.Columns[i];
                double w = Columns[i].Width;
                var mode = autoSizeColumnsMode switch
                {
                    AutoSizeColumnsMode.AllCells or AutoSizeColumnsMode.AllCellsWithLastColumnFill => DataGridViewAutoSizeColumnMode.DisplayedCells,
                    AutoSizeColumnsMode.Fill => DataGridViewAutoSizeColumnMode.Fill,
                    _ => DataGridViewAutoSizeColumnMode.None,
                };
                if (dc == lastVisible && autoSizeColumnsMode == AutoSizeColumnsMode.AllCellsWithLastColumnFill)
                    mode = DataGridViewAutoSizeColumnMode.Fill;
                if (!double.IsNaN(w) && w > 0 && mode != DataGridViewAutoSizeColumnMode.Fill) mode = DataGridViewAutoSizeColumnMode.None;
                if (!double.IsNaN(w) && w > 0 && autoSizeColumnsMode == AutoSizeColumnsMode.Fill) dc.FillWeight = (float)Math.Max(1, w);
                try
                {
                    dc.AutoSizeMode = mode;
                    if (mode == DataGridViewAutoSizeColumnMode.None && !double.IsNaN(w) && w > 0) dc.Width = (int)Math.Max(2, w);
                }
                catch (InvalidOperationException) { }
            }
        }

        private void ApplyStyle()
        {
            var h = Style.HeaderStyle;
            if (!h.BackColor.IsEmpty) Inner.ColumnHeadersDefaultCellStyle.BackColor = h.BackColor;
            if (!h.TextColor.IsEmpty) Inner.ColumnHeadersDefaultCellStyle.ForeColor = h.TextColor;
            var sel = !Style.SelectionStyle.BackColor.IsEmpty ? Style.SelectionStyle.BackColor : Style.CurrentCellStyle.BackColor;
            if (!sel.IsEmpty)
            {
                Inner.DefaultCellStyle.SelectionBackColor = sel;
                Inner.DefaultCellStyle.SelectionForeColor = Style.SelectionStyle.TextColor.IsEmpty ? ForeColor : Style.SelectionStyle.TextColor;
            }
            // Grid lines are drawn 100 lighter per channel than Style.BorderColor, capped at 255,
            // so a BorderColor of (120, 200, 80) gives (220, 255, 180), while Syncfusion's grid
            // draws its borders in the colour as set.
            if (!Style.BorderColor.IsEmpty) Inner.GridColor = Color.FromArgb(Math.Min(255, Style.BorderColor.R + 100), Math.Min(255, Style.BorderColor.G + 100), Math.Min(255, Style.BorderColor.B + 100));
        }

        protected override void OnCreateControl() { base.OnCreateControl(); ApplyStyle(); }

        #endregion

        #region view

        private IEnumerable SourceList() => dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IEnumerable;

        /// <summary>Rebuilds the view from the source: filter, sort, groups, then the rows shown.</summary>
        internal void RefreshView()
        {
            if (InvokeRequired) { BeginInvoke(new Action(RefreshView)); return; }
            List<object> items = null;
            for (int attempt = 0; items == null; attempt++)
            {
                // A list filled from another thread may change while it is read: read it again.
                try { items = SourceList()?.Cast<object>().ToList() ?? new List<object>(); }
                catch (InvalidOperationException) when (attempt < 5) { Thread.Sleep(10); }
            }
            IEnumerable<object> q = items.Where(PassesFilter);
            IOrderedEnumerable<object> ord = null;
            var keys = GroupColumnDescriptions.Select(g => (g.ColumnName, Dir: SortColumnDescriptions.FirstOrDefault(s => s.ColumnName == g.ColumnName)?.SortDirection ?? ListSortDirection.Ascending))
                .Concat(SortColumnDescriptions.Where(s => !GroupColumnDescriptions.Any(g => g.ColumnName == s.ColumnName)).Select(s => (s.ColumnName, Dir: s.SortDirection)))
                .Where(k => !string.IsNullOrEmpty(k.ColumnName)).ToList();
            foreach (var (name, dir) in keys)
            {
                var cmp = ComparerFor(name, dir);
                ord = ord == null ? q.OrderBy(x => x, cmp) : ord.ThenBy(x => x, cmp);
            }
            var sorted = (ord ?? q).ToList();
            View.Records.Items = sorted.Select(o => new RecordEntry(o)).ToList();
            View.TopGroups = GroupColumnDescriptions.Count > 0 ? BuildGroups(View.Records.Items, 0) : new List<Group>();
            BuildRows();
        }

        private List<Group> BuildGroups(List<RecordEntry> recs, int level)
        {
            string name = GroupColumnDescriptions[level].ColumnName;
            var result = new List<Group>();
            foreach (var grp in recs.GroupBy(r => View.Access.GetValue(r.Data, name)))
            {
                var g = new Group { Key = grp.Key, ColumnName = name, Level = level };
                if (level + 1 < GroupColumnDescriptions.Count) g.Groups = BuildGroups(grp.ToList(), level + 1);
                else g.Records = grp.ToList();
                result.Add(g);
            }
            return result;
        }

        private void AddGroupRows(List<Group> groups, string path)
        {
            foreach (var g in groups)
            {
                string p = path + "|" + g.Key;
                g.IsExpanded = !(collapseAll ? !collapsed.Contains(p) : collapsed.Contains(p));
                View.Rows.Add(g);
                if (!g.IsExpanded) continue;
                if (g.Groups != null) AddGroupRows(g.Groups, p);
                else View.Rows.AddRange(g.Records);
            }
        }

        /// <summary>Fills the shown rows from the view and hands their count to the DataGridView, keeping the selection.</summary>
        private void BuildRows()
        {
            if (columnsDirty) { RebuildColumns(); return; }
            var keep = new HashSet<object>(selectedItems);
            object current = RowObj(Inner.CurrentCell?.RowIndex ?? -1) is RecordEntry cre ? cre.Data : null;
            int curCol = Inner.CurrentCell?.ColumnIndex ?? -1;
            int first = Inner.RowCount > 0 ? Inner.FirstDisplayedScrollingRowIndex : -1;
            View.Rows.Clear();
            if (View.TopGroups.Count > 0) AddGroupRows(View.TopGroups, ""); else View.Rows.AddRange(View.Records.Items);
            suppressSelection++;
            try
            {
                try
                {
                    if (Inner.IsCurrentCellInEditMode) Inner.CancelEdit();
                    Inner.AllowUserToAddRows = false;
                    Inner.RowCount = 0;
                    if (Inner.ColumnCount > 0)
                    {
                        bool add = addNewRowPosition != RowPosition.None && ListBindingHelper.GetList(dataSource) is IList l && !l.IsFixedSize && !l.IsReadOnly;
                        Inner.RowCount = View.Rows.Count;
                        Inner.AllowUserToAddRows = add;
                    }
                }
                catch (InvalidOperationException) when (IsHandleCreated)
                {
                    // Called from inside one of the DataGridView's own events: done once that has returned.
                    BeginInvoke(new Action(BuildRows));
                    return;
                }
                for (int i = 0; i < View.Rows.Count && current != null; i++)
                    if (View.Rows[i] is RecordEntry cr && ReferenceEquals(cr.Data, current) && curCol >= 0 && curCol < Inner.ColumnCount && Inner.Columns[curCol].Visible)
                        try { Inner.CurrentCell = Inner[curCol, i]; } catch (InvalidOperationException) { }
                // Mono's DataGridView selects the current cell's row alone when it is set: the kept rows are selected after it
                Inner.ClearSelection();
                var selected = new ObservableCollection<object>();
                for (int i = 0; i < View.Rows.Count; i++)
                    if (View.Rows[i] is RecordEntry re && keep.Contains(re.Data)) { Inner.Rows[i].Selected = true; selected.Add(re.Data); }
                selectedItems = selected;
                if (first >= 0 && first < Inner.RowCount) try { Inner.FirstDisplayedScrollingRowIndex = first; } catch (InvalidOperationException) { }
            }
            finally { suppressSelection--; }
            for (int i = 0; i < Inner.ColumnCount && i < Columns.Count; i++)
            {
                var sd = SortColumnDescriptions.FirstOrDefault(s => s.ColumnName == Columns[i].MappingName);
                Inner.Columns[i].HeaderCell.SortGlyphDirection = sd == null ? SortOrder.None : sd.SortDirection == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
            Inner.Invalidate();
            UpdateDetails(true);
        }

        private bool PassesFilter(object item)
        {
            foreach (var col in Columns)
            {
                if (col.FilterPredicates.Count == 0) continue;
                object v = View.Access.GetValue(item, col.MappingName);
                bool ok = col.FilterPredicates[0].Matches(v);
                for (int i = 1; i < col.FilterPredicates.Count; i++)
                {
                    var p = col.FilterPredicates[i];
                    ok = p.PredicateType == PredicateType.Or ? ok || p.Matches(v) : ok && p.Matches(v);
                }
                if (!ok) return false;
            }
            return true;
        }

        private IComparer<object> ComparerFor(string name, ListSortDirection dir)
        {
            var custom = SortComparers.FirstOrDefault(s => s.PropertyName == name)?.Comparer;
            if (custom != null)
            {
                if (custom is ISortDirection sd) { sd.SortDirection = dir; return custom; }
                return dir == ListSortDirection.Ascending ? custom : Comparer<object>.Create((a, b) => custom.Compare(b, a));
            }
            int Cmp(object a, object b)
            {
                object x = View.Access.GetValue(a, name), y = View.Access.GetValue(b, name);
                int r = x == null ? (y == null ? 0 : -1) : y == null ? 1
                    : x is string sx && y is string sy ? string.Compare(sx, sy, StringComparison.CurrentCulture)
                    : x is IComparable cx && x.GetType() == y.GetType() ? cx.CompareTo(y)
                    : string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
                return dir == ListSortDirection.Ascending ? r : -r;
            }
            return Comparer<object>.Create(Cmp);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (suppressListChanged > 0) return;
            if (InvokeRequired) { BeginInvoke(new Action(() => OnListChanged(sender, e))); return; }
            if (e.ListChangedType == ListChangedType.ItemChanged) { Inner.Invalidate(); return; }
            if (e.ListChangedType == ListChangedType.ItemAdded && SortColumnDescriptions.Count == 0 && GroupColumnDescriptions.Count == 0
                && Columns.All(c => c.FilterPredicates.Count == 0) && sender is IList l && e.NewIndex == l.Count - 1 && Inner.ColumnCount > 0 && !Inner.AllowUserToAddRows)
            {
                var re = new RecordEntry(l[e.NewIndex]);
                View.Records.Items.Add(re); View.Rows.Add(re);
                suppressSelection++;
                try { Inner.RowCount = View.Rows.Count; } finally { suppressSelection--; }
                return;
            }
            RefreshView();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => OnListChanged(sender,
            new ListChangedEventArgs(e.Action == NotifyCollectionChangedAction.Add && e.NewItems?.Count == 1 ? ListChangedType.ItemAdded : ListChangedType.Reset, e.NewStartingIndex));

        #endregion

        #region cells

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var col = ColumnAt(e.ColumnIndex);
            var row = RowObj(e.RowIndex);
            if (col == null || row is not RecordEntry re) { e.Value = null; return; }
            if (col is GridCheckBoxSelectorColumn) { e.Value = (Inner.Rows.GetRowState(e.RowIndex) & DataGridViewElementStates.Selected) != 0; return; }
            object v = View.Access.GetValue(re.Data, col.MappingName);
            if (col is GridCheckBoxColumn) v = v is bool b ? b : v != null && (v is string s ? s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToBoolean(v));
            e.Value = v;
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var col = ColumnAt(e.ColumnIndex);
            if (col == null || RowObj(e.RowIndex) is not RecordEntry re) return;
            PushValue(re.Data, col, e.Value);
        }

        /// <summary>The editor's text as a value of the edited property's type (dates by the column's Format, numbers in its culture).</summary>
        private object FromText(object record, GridColumn col, string s)
        {
            var pd = TypeDescriptor.GetProperties(record).Find(col.MappingName, false);
            var t = pd == null ? typeof(string) : Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            if (string.IsNullOrWhiteSpace(s) && t != typeof(string)) return null;
            if (t == typeof(DateTime))
                return !string.IsNullOrEmpty(col.Format) && DateTime.TryParseExact(s, col.Format, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) ? d : DateTime.Parse(s, CultureInfo.CurrentCulture);
            if (t != typeof(bool) && (t.IsPrimitive || t == typeof(decimal)))
            {
                var nfi = (col as GridNumericColumn)?.NumberFormatInfo ?? NumberFormatInfo.CurrentInfo;
                return decimal.TryParse(s, NumberStyles.Any, nfi, out var m) ? Convert.ChangeType(m, t) : Convert.ChangeType(s, t, CultureInfo.CurrentCulture);
            }
            return s;
        }

        private void PushValue(object record, GridColumn col, object value)
        {
            oldValue = View.Access.GetValue(record, col.MappingName);
            try
            {
                if (value is string s) value = FromText(record, col, s);
                View.Access.SetValue(record, col.MappingName, value);
                cellPushed = true;
            }
            catch (Exception) { }
        }

        /// <summary>Display text and style of a record cell, with QueryCellStyle raised for it.</summary>
        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var col = ColumnAt(e.ColumnIndex);
            var row = RowObj(e.RowIndex);
            if (col == null || e.RowIndex < 0) return;
            bool textual = !(col is GridCheckBoxColumn or GridCheckBoxSelectorColumn or GridButtonColumn);
            if (row is Group) { if (textual) { e.Value = ""; e.FormattingApplied = true; } return; }
            if (row is not RecordEntry re) return;
            if ((e.RowIndex, e.ColumnIndex) == editCell) { e.Value = col.FormatValue(e.Value); e.FormattingApplied = true; return; } // the editor gets the value, not a handler's text
            string text = col is GridComboBoxColumn cb ? cb.DisplayFor(e.Value, re.Data) : col.FormatValue(e.Value);
            var style = col.CellStyle.Clone();
            if (col is GridNumericColumn && style.HorizontalAlignment == HorizontalAlignment.Left) style.HorizontalAlignment = HorizontalAlignment.Right;
            if (QueryCellStyle != null)
            {
                var a = new QueryCellStyleEventArgs
                {
                    RowIndex = e.RowIndex + 1, ColumnIndex = e.ColumnIndex + ColumnOffset, Column = col, DataRow = DataRowOf(e.RowIndex),
                    DisplayText = text, Style = style,
                };
                try { QueryCellStyle(this, a); } catch (Exception) { }
                text = a.DisplayText;
                style = a.Style ?? style;
            }
            // QueryButtonCellStyle is raised with empty arguments in this stub, so a handler can
            // read or change nothing of the button cell, unlike Syncfusion's grid, whose arguments
            // carry the cell's column, record and style.
            if (col is GridButtonColumn) QueryButtonCellStyle?.Invoke(this, new QueryButtonCellStyleEventArgs());
            if (textual) { e.Value = text; e.FormattingApplied = true; }
            if (!style.BackColor.IsEmpty) e.CellStyle.BackColor = style.BackColor;
            if (!style.TextColor.IsEmpty) e.CellStyle.ForeColor = style.TextColor;
            if (style.Font != null && style.Font.IsSet) e.CellStyle.Font = FontFor(style.Font);
            e.CellStyle.Alignment = Align(style.HorizontalAlignment, style.VerticalAlignment);
        }

        private Font FontFor(GridFontInfo f)
        {
            string k = $"{f.Facename}|{f.Size}|{f.Bold}|{f.Italic}|{f.Underline}";
            if (!fonts.TryGetValue(k, out var font)) fonts[k] = font = f.ToFont(Font);
            return font;
        }

        private static DataGridViewContentAlignment Align(HorizontalAlignment h, System.Windows.Forms.VisualStyles.VerticalAlignment v)
        {
            int hv = h switch { HorizontalAlignment.Center => 1, HorizontalAlignment.Right => 2, _ => 0 };
            int vv = v switch { System.Windows.Forms.VisualStyles.VerticalAlignment.Top => 0, System.Windows.Forms.VisualStyles.VerticalAlignment.Bottom => 2, _ => 1 };
            return (DataGridViewContentAlignment)(1 << (vv * 4 + hv));
        }

        /// <summary>Raises DrawCell for a record cell; paints the handler's text and colour if it changed them.</summary>
        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == -1 && e.RowIndex >= 0 && DrawCell != null && RowObj(e.RowIndex) is RecordEntry)
            {
                // The row header cell is column 0 of the grid.
                var h = new DrawCellEventArgs
                {
                    RowIndex = e.RowIndex + 1, ColumnIndex = 0, DataRow = DataRowOf(e.RowIndex), DisplayText = "",
                    Style = new CellStyleInfo { BackColor = e.CellStyle.BackColor, TextColor = e.CellStyle.ForeColor },
                };
                try { DrawCell(this, h); } catch (Exception) { }
                if (string.IsNullOrEmpty(h.DisplayText)) return;
                e.PaintBackground(e.ClipBounds, false);
                TextRenderer.DrawText(e.Graphics, h.DisplayText, e.CellStyle.Font ?? Font, e.CellBounds, h.Style.TextColor.IsEmpty ? ForeColor : h.Style.TextColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                e.Handled = true;
                return;
            }
            if (e.RowIndex >= 0 && RowObj(e.RowIndex) == null && ColumnAt(e.ColumnIndex) is GridCheckBoxSelectorColumn)
            {
                e.PaintBackground(e.ClipBounds, false); e.Handled = true; return;
            }
            if (DrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0 || RowObj(e.RowIndex) is not RecordEntry) return;
            var col = ColumnAt(e.ColumnIndex);
            string text = e.FormattedValue as string ?? Convert.ToString(e.FormattedValue);
            var a = new DrawCellEventArgs
            {
                RowIndex = e.RowIndex + 1, ColumnIndex = e.ColumnIndex + ColumnOffset, Column = col, DataRow = DataRowOf(e.RowIndex),
                DisplayText = text,
                Style = new CellStyleInfo { BackColor = e.CellStyle.BackColor, TextColor = e.CellStyle.ForeColor },
            };
            try { DrawCell(this, a); } catch (Exception) { }
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            if (a.Style.BackColor != e.CellStyle.BackColor) e.CellStyle.BackColor = a.Style.BackColor;
            if (a.Style.TextColor != e.CellStyle.ForeColor) e.CellStyle.ForeColor = a.Style.TextColor;
            if (a.Style.Font != null && a.Style.Font.IsSet) e.CellStyle.Font = FontFor(a.Style.Font);
            if (a.DisplayText == text || col is GridCheckBoxColumn or GridCheckBoxSelectorColumn or GridButtonColumn) return;
            e.PaintBackground(e.ClipBounds, selected);
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
                (e.CellStyle.Alignment.ToString().EndsWith("Right") ? TextFormatFlags.Right : e.CellStyle.Alignment.ToString().EndsWith("Center") ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            var r = e.CellBounds; r.Inflate(-2, 0);
            TextRenderer.DrawText(e.Graphics, a.DisplayText ?? "", e.CellStyle.Font ?? Font, r, selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, flags);
            e.Handled = true;
        }

        /// <summary>Group captions are painted across their row; DrawCell may change the text.</summary>
        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (RowObj(e.RowIndex) is not Group g) return;
            string text = CaptionText(g);
            var first = VisibleColumns().FirstOrDefault();
            if (DrawCell != null && first != null)
            {
                var a = new DrawCellEventArgs
                {
                    RowIndex = e.RowIndex + 1, ColumnIndex = first.Index + ColumnOffset, Column = ColumnAt(first.Index), DataRow = DataRowOf(e.RowIndex),
                    DisplayText = text, Style = new CellStyleInfo { BackColor = Color.Gainsboro },
                };
                try { DrawCell(this, a); } catch (Exception) { }
                text = a.DisplayText;
            }
            var r = e.RowBounds;
            if (Inner.RowHeadersVisible) { r.X += Inner.RowHeadersWidth; r.Width -= Inner.RowHeadersWidth; }
            r.Height -= 1;
            bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var b = new SolidBrush(sel ? Inner.DefaultCellStyle.SelectionBackColor : Color.Gainsboro)) e.Graphics.FillRectangle(b, r);
            r.X += 4 + 12 * g.Level;
            TextRenderer.DrawText(e.Graphics, (g.IsExpanded ? "▾ " : "▸ ") + text, FontFor(new GridFontInfo { Bold = true }), r, sel ? Inner.DefaultCellStyle.SelectionForeColor : ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }

        private string CaptionText(Group g)
        {
            var header = Columns[g.ColumnName]?.HeaderText ?? g.ColumnName;
            return (GroupCaptionTextFormat ?? "{Key}").Replace("{ColumnName}", header).Replace("{Key}", Convert.ToString(g.Key)).Replace("{ItemsCount}", g.ItemsCount.ToString());
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var col = ColumnAt(e.ColumnIndex);
            if (!Editable(col) || RowObj(e.RowIndex) is Group || comboPending || comboEditor.Visible) { e.Cancel = true; return; }
            if (Inner.Rows[e.RowIndex].IsNewRow || RowObj(e.RowIndex) == null) AddNewRecord(e.RowIndex);
            if (RowObj(e.RowIndex) is not RecordEntry) { e.Cancel = true; return; }
            var a = new CurrentCellBeginEditEventArgs { DataRow = DataRowOf(e.RowIndex), DataColumn = DataColumnOf(e.ColumnIndex) };
            CurrentCellBeginEdit?.Invoke(this, a);
            if (a.Cancel) { e.Cancel = true; return; }
            cellPushed = false;
            if (col is not GridComboBoxColumn) editCell = (e.RowIndex, e.ColumnIndex);
            if (col is GridComboBoxColumn cb)
            {
                e.Cancel = true;
                if (!comboPending) { comboPending = true; BeginInvoke(new Action(() => { comboPending = false; ShowCombo(e.RowIndex, e.ColumnIndex, cb); })); }
            }
        }

        private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            editCell = (-1, -1);
            RaiseEndEdit(e.RowIndex, e.ColumnIndex);
        }

        private void RaiseEndEdit(int row, int column)
        {
            var col = ColumnAt(column);
            if (cellPushed && RowObj(row) is RecordEntry re)
            {
                cellPushed = false;
                CurrentCellValidated?.Invoke(this, new CurrentCellValidatedEventArgs { RowData = re.Data, Column = col, NewValue = View.Access.GetValue(re.Data, col.MappingName), OldValue = oldValue });
            }
            CurrentCellEndEdit?.Invoke(this, new CurrentCellEndEditEventArgs { DataRow = DataRowOf(row), DataColumn = DataColumnOf(column) });
        }

        private void ShowCombo(int row, int column, GridComboBoxColumn cb)
        {
            if (RowObj(row) is not RecordEntry re || comboEditor.Visible) return;
            List<object> items;
            try { items = cb.Items(re.Data).ToList(); } catch (Exception) { items = new List<object>(); }
            comboFilling = true;
            comboEditor.Tag = (row, column, items);
            comboEditor.Items.Clear();
            foreach (var it in items) comboEditor.Items.Add(cb.DisplayOf(it));
            var cur = View.Access.GetValue(re.Data, cb.MappingName);
            comboEditor.SelectedIndex = items.FindIndex(it => Equals(cb.ValueOf(it), cur) || Convert.ToString(cb.ValueOf(it)) == Convert.ToString(cur));
            var rect = Inner.GetCellDisplayRectangle(column, row, true);
            comboEditor.Bounds = new Rectangle(rect.X, rect.Y, Math.Max(rect.Width, 80), rect.Height);
            comboEditor.Font = Inner.Font;
            comboEditor.Visible = true;
            comboEditor.BringToFront();
            comboEditor.Focus();
            comboEditor.DroppedDown = true;
            comboFilling = false;
        }

        private void CommitCombo()
        {
            if (comboEditor.Tag is not ValueTuple<int, int, List<object>> t) return;
            var (row, column, items) = t;
            comboEditor.Tag = null;
            comboEditor.Visible = false;
            var cb = ColumnAt(column) as GridComboBoxColumn;
            if (cb != null && RowObj(row) is RecordEntry re && comboEditor.SelectedIndex >= 0
                && !Equals(cb.ValueOf(items[comboEditor.SelectedIndex]), View.Access.GetValue(re.Data, cb.MappingName)))
            {
                cellPushed = false;
                PushValue(re.Data, cb, cb.ValueOf(items[comboEditor.SelectedIndex]));
                Inner.InvalidateRow(row);
                RaiseEndEdit(row, column);
            }
            Inner.Focus();
        }

        private void AddNewRecord(int innerRow)
        {
            if (ListBindingHelper.GetList(dataSource) is not IList list) return;
            var type = ListBindingHelper.GetListItemType(dataSource);
            object obj = null;
            try { if (type != null && type != typeof(object)) obj = Activator.CreateInstance(type); } catch (Exception) { }
            var a = new AddNewRowInitiatingEventArgs { NewObject = obj };
            AddNewRowInitiating?.Invoke(this, a);
            if (a.NewObject == null) return;
            suppressListChanged++;
            try { list.Add(a.NewObject); } finally { suppressListChanged--; }
            var re = new RecordEntry(a.NewObject);
            View.Records.Items.Add(re);
            View.Rows.Insert(Math.Min(innerRow, View.Rows.Count), re);
        }

        private void OnCancelRowEdit(object sender, QuestionEventArgs e) { }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = ColumnAt(e.ColumnIndex);
            var row = RowObj(e.RowIndex);
            if (row is Group g) { ToggleGroup(g); return; }
            if (row is not RecordEntry re) { if (Editable(col)) Inner.BeginEdit(true); return; }
            switch (col)
            {
                case GridCheckBoxColumn:
                    if (!Editable(col)) return;
                    bool was = OnCellValueNeededBool(e.RowIndex, e.ColumnIndex);
                    var a = new CellCheckBoxClickEventArgs { RowIndex = e.RowIndex + 1, Column = col, Record = re.Data, NewValue = was ? CheckState.Unchecked : CheckState.Checked };
                    CellCheckBoxClick?.Invoke(this, a);
                    if (a.Cancel) return;
                    cellPushed = false;
                    PushValue(re.Data, col, !was);
                    Inner.InvalidateCell(e.ColumnIndex, e.RowIndex);
                    RaiseEndEdit(e.RowIndex, e.ColumnIndex);
                    break;
                case GridButtonColumn:
                    CellButtonClick?.Invoke(this, new CellButtonClickEventArgs { RowIndex = e.RowIndex + 1, Column = col });
                    break;
                case GridHyperlinkColumn:
                    var url = Convert.ToString(View.Access.GetValue(re.Data, col.MappingName));
                    if (Uri.IsWellFormedUriString(url, UriKind.Absolute)) try { System.Diagnostics.Process.Start(url); } catch (Exception) { }
                    break;
                default:
                    if (EditMode == EditMode.SingleClick && Editable(col) && !Inner.IsCurrentCellInEditMode) Inner.BeginEdit(true);
                    break;
            }
        }

        private bool OnCellValueNeededBool(int row, int column)
        {
            var a = new DataGridViewCellValueEventArgs(column, row);
            OnCellValueNeeded(this, a);
            return a.Value is true;
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // Only the column reaches CellDoubleClick handlers here, while Syncfusion's arguments
            // also carry the clicked row and its record.
            CellDoubleClick?.Invoke(this, new CellDoubleClickEventArgs { Column = ColumnAt(e.ColumnIndex) });
            if (RowObj(e.RowIndex) is RecordEntry && Editable(ColumnAt(e.ColumnIndex)) && !Inner.IsCurrentCellInEditMode) Inner.BeginEdit(true);
        }

        private void ToggleGroup(Group g)
        {
            string p = "";
            foreach (var lvl in GroupPath(View.TopGroups, g) ?? new List<Group>()) p += "|" + lvl.Key;
            if (!collapsed.Remove(p)) collapsed.Add(p);
            BuildRows();
        }

        private static List<Group> GroupPath(List<Group> groups, Group target)
        {
            foreach (var g in groups ?? new List<Group>())
            {
                if (g == target) return new List<Group> { g };
                var sub = GroupPath(g.Groups, target);
                if (sub != null) { sub.Insert(0, g); return sub; }
            }
            return null;
        }

        #endregion

        #region selection, keys, menus

        /// <summary>Takes the selection from the DataGridView once the user's click or key has settled, and raises SelectionChanged if it changed.</summary>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (suppressSelection > 0) return;
            if ((DateTime.Now - lastInput).TotalSeconds > 2 || selectionMode == GridSelectionMode.None)
            {
                // The DataGridView selected a row by itself (focus, first show): keep the grid's own selection.
                suppressSelection++;
                try
                {
                    Inner.ClearSelection();
                    for (int i = 0; i < View.Rows.Count && selectedItems.Count > 0; i++)
                        if (View.Rows[i] is RecordEntry sre && selectedItems.Contains(sre.Data)) Inner.Rows[i].Selected = true;
                }
                finally { suppressSelection--; }
                return;
            }
            var now = new ObservableCollection<object>(Inner.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index)
                .Select(r => RowObj(r.Index)).OfType<RecordEntry>().Select(r => r.Data));
            var old = selectedItems;
            selectedItems = now;
            Inner.InvalidateSelector();
            if (selectionPending) return;
            if (!IsHandleCreated) { RaiseSelectionChanged(old); return; }
            selectionPending = true;
            BeginInvoke(new Action(() => RaiseSelectionChanged(old)));
        }

        private void RaiseSelectionChanged(IList<object> old)
        {
            selectionPending = false;
            var now = selectedItems;
            if (now.SequenceEqual(old)) return;
            // The arguments are empty here, so a handler must read SelectedItems itself, while
            // Syncfusion's SelectionChanged arguments list the added and removed items.
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        private void OnInnerKeyDown(object sender, KeyEventArgs e)
        {
            lastInput = DateTime.Now;
            OnKeyDown(e);
            if (e.Handled || e.KeyCode != Keys.Delete || !AllowDeleting || Inner.IsCurrentCellInEditMode || selectedItems.Count == 0) return;
            var a = new RecordDeletingEventArgs { Items = new ObservableCollection<object>(selectedItems) };
            RecordDeleting?.Invoke(this, a);
            if (a.Cancel || ListBindingHelper.GetList(dataSource) is not IList list) return;
            suppressListChanged++;
            try { foreach (var it in a.Items) list.Remove(it); } finally { suppressListChanged--; }
            selectedItems = new ObservableCollection<object>();
            RefreshView();
            e.Handled = true;
        }

        private void ShowContextMenu(Point p)
        {
            var hit = Inner.HitTest(p.X, p.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) { ShowHeaderMenu(hit.ColumnIndex, p); return; }
            if (hit.Type == DataGridViewHitTestType.Cell && RowObj(hit.RowIndex) is RecordEntry re)
            {
                if ((Inner.Rows.GetRowState(hit.RowIndex) & DataGridViewElementStates.Selected) == 0)
                {
                    lastInput = DateTime.Now;
                    try { Inner.CurrentCell = Inner[hit.ColumnIndex, hit.RowIndex]; } catch (InvalidOperationException) { }
                }
                var a = new ContextMenuOpeningEventArgs { RowIndex = hit.RowIndex + 1 };
                ContextMenuOpening?.Invoke(this, a);
                if (!a.Cancel) (RecordContextMenu ?? ContextMenuStrip)?.Show(Inner, p);
                return;
            }
            ContextMenuStrip?.Show(Inner, p);
        }

        /// <summary>The plain stand-in for the header's sort, filter and group UI.</summary>
        private void ShowHeaderMenu(int column, Point p)
        {
            var col = ColumnAt(column);
            if (col == null) return;
            // This right-click menu takes the place of Syncfusion's header UI: filtering asks for
            // one text, matched by contains or equals, in a small dialog instead of Syncfusion's
            // filter popup with its check-box list, and grouping is added or removed here instead
            // of by dragging a header to a group drop area.
            var m = new ContextMenuStrip();
            if (AllowSorting && col.AllowSorting)
            {
                m.Items.Add("Sort ascending", null, (s, e) => SetSort(col, ListSortDirection.Ascending));
                m.Items.Add("Sort descending", null, (s, e) => SetSort(col, ListSortDirection.Descending));
                m.Items.Add("Clear sort", null, (s, e) => { generating = true; SortColumnDescriptions.Clear(); generating = false; RefreshView(); });
            }
            if (AllowFiltering && col.AllowFiltering)
            {
                if (m.Items.Count > 0) m.Items.Add(new ToolStripSeparator());
                m.Items.Add("Filter (contains)...", null, (s, e) => AskFilter(col, FilterType.Contains));
                m.Items.Add("Filter (equals)...", null, (s, e) => AskFilter(col, FilterType.Equals));
                m.Items.Add("Clear filter", null, (s, e) => { col.FilterPredicates.Clear(); RefreshView(); RaiseFilterChanged(col); });
            }
            if (AllowGrouping && col.AllowGrouping)
            {
                if (m.Items.Count > 0) m.Items.Add(new ToolStripSeparator());
                if (GroupColumnDescriptions.Any(g => g.ColumnName == col.MappingName))
                    m.Items.Add("Ungroup", null, (s, e) => GroupColumnDescriptions.Remove(GroupColumnDescriptions.First(g => g.ColumnName == col.MappingName)));
                else
                    m.Items.Add("Group by this column", null, (s, e) => GroupColumnDescriptions.Add(new GroupColumnDescription { ColumnName = col.MappingName }));
            }
            if (m.Items.Count > 0) m.Show(Inner, p);
        }

        private void SortByHeader(int column)
        {
            var col = ColumnAt(column);
            if (col is GridCheckBoxSelectorColumn)
            {
                lastInput = DateTime.Now;
                if (Inner.SelectedRows.Count == Inner.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)) Inner.ClearSelection(); else Inner.SelectAll();
                return;
            }
            if (col == null || !AllowSorting || !col.AllowSorting) return;
            var sd = SortColumnDescriptions.FirstOrDefault(s => s.ColumnName == col.MappingName);
            SetSort(col, sd == null || sd.SortDirection == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending, (ModifierKeys & Keys.Control) != 0);
        }

        private void SetSort(GridColumn col, ListSortDirection dir, bool add = false)
        {
            generating = true;
            var sd = SortColumnDescriptions.FirstOrDefault(s => s.ColumnName == col.MappingName);
            if (!add) SortColumnDescriptions.Clear(); else if (sd != null) SortColumnDescriptions.Remove(sd);
            SortColumnDescriptions.Add(new SortColumnDescription { ColumnName = col.MappingName, SortDirection = dir });
            generating = false;
            RefreshView();
        }

        private void AskFilter(GridColumn col, FilterType type)
        {
            using var f = new Form { Text = col.HeaderText, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(260, 70), MinimizeBox = false, MaximizeBox = false };
            var tb = new TextBox { Left = 8, Top = 8, Width = 244 };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 96, Top = 38, Width = 75 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 177, Top = 38, Width = 75 };
            f.Controls.AddRange(new Control[] { tb, ok, cancel });
            f.AcceptButton = ok; f.CancelButton = cancel;
            if (f.ShowDialog(this) != DialogResult.OK) return;
            col.FilterPredicates.Clear();
            if (tb.Text.Length > 0) col.FilterPredicates.Add(new FilterPredicate { FilterType = type, FilterValue = tb.Text });
            RefreshView();
            RaiseFilterChanged(col);
        }

        private void RaiseFilterChanged(GridColumn col) =>
            FilterChanged?.Invoke(this, new FilterChangedEventArgs { Column = col });

        #endregion

        #region details view

        /// <summary>Shows the first details definition's grid under this one, filled for the current record.</summary>
        private void UpdateDetails(bool force)
        {
            // Only the first definition is used, and its grid is shown for the current record in
            // one panel docked below this grid, with a splitter, while Syncfusion's grid nests a
            // details grid beneath each record's own row, opened by that row's expander, for every
            // definition.
            if (DetailsViewDefinitions.Count == 0) return;
            var def = DetailsViewDefinitions[0];
            var record = RowObj(Inner.CurrentCell?.RowIndex ?? -1) is RecordEntry re ? re.Data : null;
            if (!force && ReferenceEquals(record, detailsRecord)) return;
            detailsRecord = record;
            IEnumerable src = null;
            if (record != null && def.DataGrid != null)
            {
                var a = new DetailsViewExpandingEventArgs { Record = record };
                DetailsViewExpanding?.Invoke(this, a);
                if (!a.Cancel)
                    src = a.DetailsViewDataSource != null && def.RelationalColumn != null && a.DetailsViewDataSource.TryGetValue(def.RelationalColumn, out var s)
                        ? s : View.Access.GetValue(record, def.RelationalColumn) as IEnumerable;
            }
            bool show = src != null && (!HideEmptyGridViewDefinition || src.Cast<object>().Any());
            if (show)
            {
                var child = def.DataGrid;
                if (child.Parent != detailsHost) { detailsHost.Controls.Clear(); child.Dock = DockStyle.Fill; detailsHost.Controls.Add(child); }
                if (!ReferenceEquals(child.DataSource, src)) child.DataSource = src; else child.RefreshView();
            }
            detailsHost.Visible = splitter.Visible = show;
        }

        #endregion

        /// <summary>A text cell whose edited text reaches CellValuePushed as typed; PushValue converts it.</summary>
        private class TextCell : DataGridViewTextBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) => formattedValue;
        }

        /// <summary>The DataGridView inside: keeps the other rows selected when a row is toggled (Multiple mode, selector column).</summary>
        internal class InnerGrid : DataGridView
        {
            private readonly SfDataGrid owner;
            internal InnerGrid(SfDataGrid o) { owner = o; DoubleBuffered = true; }

            /// <summary>Mono's DataGridView can keep a removed row in its selection; its Dispose then throws ("The row has not
            /// been added to a DataGridView control"), and a throw while a form closes ends Mono's message loop.</summary>
            protected override void Dispose(bool disposing)
            {
                try { base.Dispose(disposing); } catch (InvalidOperationException) when (disposing) { }
            }

            internal void InvalidateSelector()
            {
                for (int i = 0; i < owner.Columns.Count && i < ColumnCount; i++)
                    if (owner.Columns[i] is GridCheckBoxSelectorColumn) InvalidateColumn(i);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                var hit = HitTest(e.X, e.Y);
                bool toggle = e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.Cell && (ModifierKeys & (Keys.Shift | Keys.Control)) == 0
                    && (owner.SelectionMode == GridSelectionMode.Multiple || owner.ColumnAt(hit.ColumnIndex) is GridCheckBoxSelectorColumn);
                // a right click on a selected row keeps the selection, as WinForms' DataGridView does (Mono's makes it the only one)
                bool keep = e.Button == MouseButtons.Right && hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0 && hit.RowIndex < RowCount && Rows[hit.RowIndex].Selected;
                var before = toggle || keep ? SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList() : null;
                owner.lastInput = DateTime.Now;
                if (keep) owner.suppressSelection++;
                try { base.OnMouseDown(e); }
                finally
                {
                    if (keep)
                    {
                        foreach (var i in before) if (i < RowCount) Rows[i].Selected = true;
                        owner.suppressSelection--;
                    }
                }
                if (!toggle || hit.RowIndex < 0 || hit.RowIndex >= RowCount) return;
                bool was = before.Contains(hit.RowIndex);
                owner.suppressSelection++;
                try
                {
                    foreach (var i in before) if (i < RowCount) Rows[i].Selected = true;
                    Rows[hit.RowIndex].Selected = !was;
                }
                finally { owner.suppressSelection--; }
                owner.OnSelectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
