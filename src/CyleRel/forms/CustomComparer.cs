/*
 * Sorts rows or groups of an SfDataGrid, flipping the sign of every non-zero result when
 * SortDirection is not Ascending. For rows of type iscrizioni, it reads the named column's value
 * through the grid view's property access provider and compares the values as strings, dates or
 * numbers. For groups, it compares their item counts. Any other type compares as equal.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace CyleRel.forms
{
    public class CustomComparer : System.Collections.Generic.IComparer<object>, Syncfusion.Data.ISortDirection
    {
        /// <summary>
        /// Holds the direction exposed through ISortDirection, so it decides the sign of every
        /// result; it starts as Ascending, the enum's default value.
        /// </summary>
        private System.ComponentModel.ListSortDirection _SortDirection;

        private string ColumnName { get; set; }
        private Syncfusion.WinForms.DataGrid.SfDataGrid DataGrid { get; set; }
        /// <summary>
        /// Keeps the grid only to reach DataGrid.View when comparing, so the view must exist by the
        /// time Compare runs.
        /// </summary>
        public CustomComparer(string columnName, Syncfusion.WinForms.DataGrid.SfDataGrid dataGrid)
        {
            ColumnName = columnName;
            DataGrid = dataGrid;
        }
        public int Compare(object? x, object? y)
        {
            // The match is on the exact runtime type, so subclasses fall through to the final
            // branch and compare as equal; x must not be null, and y is read the same way as x.
            if (x.GetType() == typeof(classes.db_ralmetec.iscrizioni))
            {
                object s = DataGrid.View.GetPropertyAccessProvider().GetValue(x, ColumnName);
                object t = DataGrid.View.GetPropertyAccessProvider().GetValue(y, ColumnName);
                // An empty value sorts before any value.
                if (s == null || t == null)
                {
                    // For example, s null and t set gives -1, which stays -1 ascending and becomes
                    // 1 descending.
                    int nullOrder = s == null ? (t == null ? 0 : -1) : 1;
                    return SortDirection == System.ComponentModel.ListSortDirection.Ascending ? nullOrder : -nullOrder;
                }
                if (s is String && t is string)
                {
                    if (s.ToString().CompareTo(t.ToString()) > 0)
                        return SortDirection == System.ComponentModel.ListSortDirection.Ascending ? 1 : -1;
                    else if (s.ToString().CompareTo(t.ToString()) == -1)
                        return SortDirection == System.ComponentModel.ListSortDirection.Ascending ? -1 : 1;
                    else
                        return 0;
                }
                else if (s is DateTime && t is DateTime)
                {
                    // The dates are compared after being turned into text and parsed back, so any
                    // detail the default text form leaves out has no effect on the order.
                    if (DateTime.Parse(s.ToString()).CompareTo(DateTime.Parse(t.ToString())) > 0)
                        return SortDirection == System.ComponentModel.ListSortDirection.Ascending ? 1 : -1;
                    else if (DateTime.Parse(s.ToString()).CompareTo(DateTime.Parse(t.ToString())) == -1)
                        return SortDirection == System.ComponentModel.ListSortDirection.Ascending ? -1 : 1;
                    else
                        return 0;
                }
                else
                {
                    // Values that are neither both strings nor both dates are compared as numbers.
                    // Their text must be accepted by double.Parse under the current culture.
                    if (double.Parse(s.ToString()) > double.Parse(t.ToString()))
                        return SortDirection == System.ComponentModel.ListSortDirection.Ascending ? 1 : -1;
                    else if (double.Parse(s.ToString()) < double.Parse(t.ToString()))
                        return SortDirection == System.ComponentModel.ListSortDirection.Ascending ? -1 : 1;
                    else
                        return 0;
                }
            }
            else if (x.GetType() == typeof(Syncfusion.Data.Group))
            {
                // y is cast to Group as well, so both arguments are expected to be groups; groups
                // of 5 and 3 items give 1 ascending and -1 descending.
                int xItemCount = ((Syncfusion.Data.Group)x).ItemsCount;
                int yItemCount = ((Syncfusion.Data.Group)y).ItemsCount;

                if (xItemCount > yItemCount)
                    return SortDirection == System.ComponentModel.ListSortDirection.Ascending ? 1 : -1;
                else if (xItemCount < yItemCount)
                    return SortDirection == System.ComponentModel.ListSortDirection.Ascending ? -1 : 1;
                else
                    return 0;
            }
            else
                return 0;
        }
        public System.ComponentModel.ListSortDirection SortDirection
        {
            get
            {
                return _SortDirection;
            }
            set
            {
                _SortDirection = value;
            }
        }
    }
}
