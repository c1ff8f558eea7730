/*
 * Orders registration records by bib number, then by chip code, then by text, and flips the
 * numeric result for descending order. Numeric order is used only when both records' values of the
 * same field parse as integers. The direction comes from the SortDirection property required by
 * ISortDirection.
 */
using Syncfusion.Data;
using System.ComponentModel;
using System.Collections.Generic;

namespace CyleRel.classes
{
    public class NumericTextComparer : IComparer<object>, ISortDirection
    {
        private ListSortDirection _SortDirection;

        /// <summary>
        /// For bibs "10" and "9" the numeric path gives 1 ascending and −1 descending, whereas a
        /// text compare would put "10" first. If either bib fails to parse, both chip codes are
        /// tried instead.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x is db_ralmetec.iscrizioni node1 && y is db_ralmetec.iscrizioni node2)
            {
                if (int.TryParse(node1.pettorale, out int number) && int.TryParse(node2.pettorale, out int number1))
                {
                    if (number.CompareTo(number1) > 0)
                        return (SortDirection == ListSortDirection.Ascending ? 1 : -1);
                    else if (number.CompareTo(number1) == -1)
                        return (SortDirection == ListSortDirection.Ascending ? -1 : 1);
                    else
                        return 0;
                }
                else if (int.TryParse(node1.codice_chip, out int number2) && int.TryParse(node2.codice_chip, out int number3))
                {
                    if (number2.CompareTo(number3) > 0)
                        return (SortDirection == ListSortDirection.Ascending ? 1 : -1);
                    else if (number2.CompareTo(number3) == -1)
                        return (SortDirection == ListSortDirection.Ascending ? -1 : 1);
                    else
                        return 0;
                }
            }

            // Reached for values that are not both records, or when neither field parses on both
            // sides. string.Compare uses the current culture, and its result does not depend on
            // SortDirection.
            return string.Compare(x?.ToString(), y?.ToString());
        }

        public ListSortDirection SortDirection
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
