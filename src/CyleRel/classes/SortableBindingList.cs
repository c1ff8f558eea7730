using System.ComponentModel;

namespace CyleRel.classes
{
    /// <summary>
    /// BindingList that can be sorted by one property (grid header) or by several at once (ApplySort).
    /// A custom sort registered with AddCustomSort goes before every criterion: the items for which
    /// it holds come first (e.g. entrants still racing or arrived before the retired/disqualified).
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;
        private Func<T, bool> customSort;

        public SortableBindingList() : base(new List<T>()) { }

        public SortableBindingList(List<T> list) : base(list ?? new List<T>()) { }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => isSorted;
        protected override PropertyDescriptor SortPropertyCore => sortProperty;
        protected override ListSortDirection SortDirectionCore => sortDirection;

        /// <summary>
        /// Registers the grouping used before the sort criteria: items where the predicate is true
        /// are placed first.
        /// </summary>
        public void AddCustomSort(Func<T, bool> predicate)
        {
            customSort = predicate;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            sortProperty = prop;
            sortDirection = direction;
            ApplySort(new List<Tuple<PropertyDescriptor, ListSortDirection>> { Tuple.Create(prop, direction) });
        }

        /// <summary>
        /// Sorts by the criteria in order (first one decides, the next break ties), after the custom sort.
        /// </summary>
        public void ApplySort(List<Tuple<PropertyDescriptor, ListSortDirection>> criteria)
        {
            if (!(Items is List<T> items)) return;
            var sorted = items.Select((item, index) => (item: item, index: index)).ToList();
            sorted.Sort((a, b) =>
            {
                if (customSort != null)
                {
                    int c = customSort(b.item).CompareTo(customSort(a.item));
                    if (c != 0) return c;
                }
                foreach (var crit in criteria)
                {
                    if (crit.Item1 == null) continue;
                    int c = CompareValues(crit.Item1.GetValue(a.item), crit.Item1.GetValue(b.item));
                    if (c != 0) return crit.Item2 == ListSortDirection.Ascending ? c : -c;
                }
                return a.index.CompareTo(b.index); // stable
            });
            items.Clear();
            items.AddRange(sorted.Select(s => s.item));
            isSorted = true;
            if (criteria.Count > 0)
            {
                sortProperty = criteria[0].Item1;
                sortDirection = criteria[0].Item2;
            }
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
            customSort = null;
        }

        // Nulls first; numbers held as text (bibs) compare as numbers.
        private static int CompareValues(object x, object y)
        {
            if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
            if (x is string sx && y is string sy)
            {
                if (long.TryParse(sx, out long nx) && long.TryParse(sy, out long ny)) return nx.CompareTo(ny);
                return string.CompareOrdinal(sx, sy);
            }
            if (x is IComparable cx) return cx.CompareTo(y);
            return string.CompareOrdinal(x.ToString(), y.ToString());
        }
    }
}
