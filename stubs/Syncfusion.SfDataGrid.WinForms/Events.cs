// Stand-in for Syncfusion SfDataGrid (paid licence, not served): the event arguments and handler
// types of the grid's events, with the members the handlers read or set.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Syncfusion.WinForms.DataGrid.Styles;

namespace Syncfusion.WinForms.DataGrid.Events
{
    /// <summary>Raised for each record cell before it is painted: the handler may change DisplayText and Style.</summary>
    public class QueryCellStyleEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }
        public int ColumnIndex { get; internal set; }
        public GridColumn Column { get; internal set; }
        public DataRowBase DataRow { get; internal set; }
        public string DisplayText { get; set; }
        public CellStyleInfo Style { get; internal set; }
    }
    public delegate void QueryCellStyleEventHandler(object sender, QueryCellStyleEventArgs e);

    /// <summary>Raised while a cell (or a row header, column 0) is painted, after QueryCellStyle.</summary>
    public class DrawCellEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }
        public int ColumnIndex { get; internal set; }
        public GridColumn Column { get; internal set; }
        public DataRowBase DataRow { get; internal set; }
        public string DisplayText { get; set; }
        public CellStyleInfo Style { get; internal set; }
    }
    public delegate void DrawCellEventHandler(object sender, DrawCellEventArgs e);

    public class QueryButtonCellStyleEventArgs : EventArgs
    {
    
    }

    public class CurrentCellBeginEditEventArgs : CancelEventArgs
    {
        public DataRowBase DataRow { get; internal set; }
        public DataColumn DataColumn { get; internal set; }
    }

    public class CurrentCellEndEditEventArgs : EventArgs
    {
        public DataRowBase DataRow { get; internal set; }
        public DataColumn DataColumn { get; internal set; }
    }
    public delegate void CurrentCellEndEditEventHandler(object sender, CurrentCellEndEditEventArgs e);

    public class CurrentCellValidatedEventArgs : EventArgs
    {
        public object RowData { get; internal set; }
        public GridColumn Column { get; internal set; }
        public object NewValue { get; internal set; }
        public object OldValue { get; internal set; }
    }

    public class CellButtonClickEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }
        public GridColumn Column { get; internal set; }
    }

    public class CellCheckBoxClickEventArgs : CancelEventArgs
    {
        public int RowIndex { get; internal set; }
        public GridColumn Column { get; internal set; }
        public object Record { get; internal set; }
        public CheckState NewValue { get; internal set; }
    }

    public class CellDoubleClickEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
    }

    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class FilterChangedEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
    }
    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);

    /// <summary>Raised when the user starts a new row: the handler may fill NewObject.</summary>
    public class AddNewRowInitiatingEventArgs : EventArgs
    {
        public object NewObject { get; set; }
    }
    public delegate void AddNewRowInitiatingEventHandler(object sender, AddNewRowInitiatingEventArgs e);

    public class RecordDeletingEventArgs : CancelEventArgs
    {
        public ObservableCollection<object> Items { get; internal set; }
    }

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public int RowIndex { get; internal set; }
    }

    /// <summary>Raised before a record's details view is shown: the handler may supply its source.</summary>
    public class DetailsViewExpandingEventArgs : CancelEventArgs
    {
        public object Record { get; internal set; }
        public Dictionary<string, IEnumerable> DetailsViewDataSource { get; set; }
    }
    public delegate void DetailsViewExpandingEventHandler(object sender, DetailsViewExpandingEventArgs e);
}

namespace Syncfusion.WinForms.DataGrid.Events
{
    public class GridLoadedEventArgs : EventArgs { }
}
