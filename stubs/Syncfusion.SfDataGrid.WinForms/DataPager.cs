// Stand-in for Syncfusion SfDataGrid (paid licence, not served): its SfDataPager, which pages a list
// and hands the current page to the grid through PagedSource, with first/previous/next/last buttons.
using System.Collections;
using System.ComponentModel;

namespace Syncfusion.WinForms.DataPager
{
    public class SfDataPager : UserControl
    {
        private object dataSource;
        private int pageSize = 20, pageIndex;
        private readonly PagedList paged = new();
        private readonly Label label = new() { AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Fill };

        public SfDataPager()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Left, AutoSize = true, WrapContents = false };
            var bar2 = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false };
            Button B(string t, Action a) { var b = new Button { Text = t, Width = 32, Height = 26 }; b.Click += (s, e) => a(); return b; }
            // Only first, previous, next and last buttons and a page label are built here, while
            // Syncfusion's pager also shows numbered page buttons to jump to a page directly.
            bar.Controls.Add(B("|<", () => MoveToPage(0)));
            bar.Controls.Add(B("<", () => MoveToPage(pageIndex - 1)));
            bar2.Controls.Add(B(">", () => MoveToPage(pageIndex + 1)));
            bar2.Controls.Add(B(">|", () => MoveToPage(PageCount - 1)));
            Controls.Add(label); Controls.Add(bar); Controls.Add(bar2);
            Height = 36;
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= SourceChanged;
                dataSource = value;
                if (dataSource is IBindingList nb) nb.ListChanged += SourceChanged;
                pageIndex = 0;
                Fill();
            }
        }

        public int PageSize { get => pageSize; set { pageSize = Math.Max(1, value); pageIndex = 0; Fill(); } }
        private int PageCount => Math.Max(1, (int)Math.Ceiling(Items().Count() / (double)pageSize));
        /// <summary>The items of the current page; the same list for the life of the pager.</summary>
        public object PagedSource => paged;
        public bool CanOverrideStyle { get; set; }
        /// <summary>
        /// Stored only in this stub: the buttons stay at the left and right edges whatever this is
        /// set to, while Syncfusion's pager aligns its buttons by it.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment { get; set; }

        private void MoveToPage(int index)
        {
            pageIndex = Math.Max(0, Math.Min(index, PageCount - 1));
            Fill();
        }

        private IEnumerable<object> Items() => (dataSource as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();

        private void SourceChanged(object s, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) return;
            if (InvokeRequired) BeginInvoke(new Action(Fill)); else Fill();
        }

        private void Fill()
        {
            paged.ItemProperties = dataSource == null ? null : ListBindingHelper.GetListItemProperties(dataSource);
            var page = Items().Skip((int)Math.Min(int.MaxValue, (long)pageIndex * pageSize)).Take(pageSize).ToList();
            paged.RaiseListChangedEvents = false;
            paged.Clear();
            foreach (var o in page) paged.Add(o);
            paged.RaiseListChangedEvents = true;
            paged.ResetBindings();
            label.Text = $"{pageIndex + 1} / {PageCount}";
        }

        /// <summary>A page of items that still describes the properties of the source's item type.</summary>
        private class PagedList : BindingList<object>, ITypedList
        {
            internal PropertyDescriptorCollection ItemProperties;
            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) => ItemProperties ?? new PropertyDescriptorCollection(null);
            public string GetListName(PropertyDescriptor[] listAccessors) => "";
        }
    }
}
