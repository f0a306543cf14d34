/*
 * Lets a bound grid sort a BindingList by clicking a column header, with ApplySortCore reordering
 * the shared Items list and recording the sort state that the Core properties report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SelroFen
{
    /// <summary>
    /// BindingList that a DataGridView can sort by clicking a column header. Sorting reorders
    /// the items in place (also in the list passed to the constructor).
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        public SortableBindingList() { }

        public SortableBindingList(IList<T> list) : base(list) { }

        protected override bool SupportsSortingCore { get { return (true); } }
        protected override bool IsSortedCore { get { return (isSorted); } }
        protected override PropertyDescriptor SortPropertyCore { get { return (sortProperty); } }
        protected override ListSortDirection SortDirectionCore { get { return (sortDirection); } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Comparer<object>.Default compares the property values through IComparable. OrderBy
            // is stable, so items with equal values keep their current order.
            List<T> sorted = (direction == ListSortDirection.Ascending)
                ? Items.OrderBy(theItem => prop.GetValue(theItem), Comparer<object>.Default).ToList()
                : Items.OrderByDescending(theItem => prop.GetValue(theItem), Comparer<object>.Default).ToList();

            // Writing back into Items, not replacing it, reorders the list passed to the
            // constructor as well.
            for (int i = 0; i < sorted.Count; i++)
                Items[i] = sorted[i];

            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            // Reset tells bound controls to reread every row.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Only clears the sort state; the items stay in their sorted order.
            isSorted = false;
            sortProperty = null;
        }
    }
}
