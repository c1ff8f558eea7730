// Stand-in for Syncfusion SfDataGrid (paid licence, not served): the data view of the grid
// (Syncfusion.Data): the records in view order, groups, sort comparers and filter predicates.
using System.Collections;
using System.ComponentModel;

namespace Syncfusion.Data
{
    /// <summary>One record of the view; Data is the source item.</summary>
    public class RecordEntry
    {
        public RecordEntry(object data) { Data = data; }
        public object Data { get; }
    }

    /// <summary>The records of the view after filter and sort, in the order shown.</summary>
    public class RecordsList : IEnumerable<RecordEntry>
    {
        // Replaced, not cleared, on each refresh, so a loop over the records outlives a refresh.
        internal List<RecordEntry> Items = new();
        public int Count => Items.Count;
        public RecordEntry this[int index] => Items[index];
        /// <summary>The record (the source item) at a position of the view.</summary>
        public object GetItemAt(int index) => index >= 0 && index < Items.Count ? Items[index].Data : null;
        public IEnumerator<RecordEntry> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
    }

    /// <summary>A group of records sharing the same key; Groups holds the next level, if any.</summary>
    public class Group
    {
        public object Key { get; internal set; }
        internal string ColumnName;
        internal int Level;
        internal bool IsExpanded = true;
        public List<RecordEntry> Records { get; internal set; }
        public List<Group> Groups { get; internal set; }
        public int ItemsCount => Records?.Count ?? Groups?.Sum(g => g.ItemsCount) ?? 0;
    }

    /// <summary>Whether a combo column groups by the shown text or by the value.</summary>
    public enum DataReflectionMode { Default, Display, Value }

    /// <summary>A comparer told the sort direction before it compares.</summary>
    public interface ISortDirection
    {
        ListSortDirection SortDirection { get; set; }
    }

    /// <summary>Custom comparer used when sorting by PropertyName.</summary>
    public class SortComparer
    {
        public string PropertyName { get; set; }
        public IComparer<object> Comparer { get; set; }
    }

    public interface IPropertyAccessProvider
    {
        object GetValue(object record, string propName);
    }

    /// <summary>Equals is what the callers use; Contains is offered by the grid's header menu.</summary>
    public enum FilterType { Equals, Contains }
    public enum PredicateType { And, Or }

    /// <summary>A condition on one column; the predicates of a column join with PredicateType.</summary>
    public class FilterPredicate
    {
        public FilterType FilterType { get; set; } = FilterType.Equals;
        public object FilterValue { get; set; }
        public PredicateType PredicateType { get; set; } = PredicateType.And;

        internal bool Matches(object value)
        {
            string a = Convert.ToString(value) ?? "", b = Convert.ToString(FilterValue) ?? "";
            int cmp;
            try { cmp = value is IComparable c && FilterValue != null ? c.CompareTo(Convert.ChangeType(FilterValue, value.GetType())) : string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase); }
            catch { cmp = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase); }
            return FilterType == FilterType.Contains ? a.IndexOf(b, StringComparison.CurrentCultureIgnoreCase) >= 0 : cmp == 0;
        }
    }

    /// <summary>Reads and writes item properties by name (nested names with dots too).</summary>
    internal class PropertyAccess : IPropertyAccessProvider
    {
        public object GetValue(object record, string propName)
        {
            if (record == null || string.IsNullOrEmpty(propName)) return null;
            object cur = record;
            foreach (var part in propName.Split('.'))
            {
                if (cur == null) return null;
                var pd = TypeDescriptor.GetProperties(cur).Find(part, false);
                if (pd == null) return null;
                cur = pd.GetValue(cur);
            }
            return cur;
        }

        public void SetValue(object record, string propName, object value)
        {
            int dot = propName.LastIndexOf('.');
            object owner = dot < 0 ? record : GetValue(record, propName.Substring(0, dot));
            var pd = owner == null ? null : TypeDescriptor.GetProperties(owner).Find(propName.Substring(dot + 1), false);
            if (pd == null || pd.IsReadOnly) return;
            Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            if (value is string s && t != typeof(string))
                value = string.IsNullOrEmpty(s) ? null : TypeDescriptor.GetConverter(t).ConvertFromString(s);
            else if (value != null && !t.IsInstanceOfType(value))
                value = t.IsEnum ? Enum.ToObject(t, value) : Convert.ChangeType(value, t);
            if (value == null && pd.PropertyType.IsValueType && Nullable.GetUnderlyingType(pd.PropertyType) == null)
                value = Activator.CreateInstance(pd.PropertyType);
            pd.SetValue(owner, value);
        }
    }

    /// <summary>
    /// The grid's view of its source: Records in view order (after the filter and the sort), the
    /// groups built from the group descriptions, and the rows shown (records and group captions).
    /// </summary>
    public class CollectionViewAdv
    {
        internal CollectionViewAdv(Action refresh) { this.refresh = refresh; }
        private readonly Action refresh;
        internal readonly PropertyAccess Access = new();
        internal readonly List<object> Rows = new();   // RecordEntry or Group, as shown
        internal List<Group> TopGroups = new();

        public RecordsList Records { get; internal set; } = new RecordsList();
        public bool AutoExpandGroups { get; set; } = true;
        public IPropertyAccessProvider GetPropertyAccessProvider() => Access;
        public void RefreshFilter() => refresh();
        public void Refresh() => refresh();
    }
}
