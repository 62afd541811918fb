using System;
using System.Collections;
using System.Windows.Forms;

namespace TALTANOR.DataManagement.VisualComponents
{
    //see http://support.microsoft.com/default.aspx/kb/319401 - example of ordering with more than one type of header 


    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>
        private int ColumnToSort;

        /// <summary>
        /// Specifies the order in which to sort (i.e. 'Ascending').
        /// </summary>
        private SortOrder OrderOfSort;

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewColumnSorter()
        {
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed according to the type of the sorted column.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
        public int Compare(object x, object y)
        {
            // Stays 0 when parsing fails, so rows whose cells don't parse compare as equal.
            int result = 0;
            ListViewItem _x;
            ListViewItem _y;

            // Cast the objects to be compared to ListViewItem objects
            _x = (ListViewItem)x;
            _y = (ListViewItem)y;

            // The column index picks the comparison: 3 compares numbers, 2 compares dates, and any
            // other index uses natural name order.
            switch (ColumnToSort)
            {
                case 3 ://Column header consists of numbers
                    try
                    {
                        // Convert.ToInt64 throws on an empty cell or on text like "1.5", and that
                        // case lands in the catch.
                        long xx = Convert.ToInt64(_x.SubItems[ColumnToSort].Text);
                        long yy = Convert.ToInt64(_y.SubItems[ColumnToSort].Text);
                        if (xx < yy)
                        {
                            result = -1;
                        }
                        else if (xx > yy)
                        {
                            result = 1;
                        }
                        else
                        {
                            result = 0;
                        }
                    }
                    catch (Exception)
                    {
                        // Returns before the sort order is applied, but result is 0 here, so
                        // Descending gives the same answer.
                        return result;
                    }
                    break;
                case 2 ://Column header consists of dates(Oct 05, 2004)
                    try
                    {
                        // DateTime.Parse uses the current culture, so the same text can sort
                        // differently under other regional settings.
                        DateTime xTime = DateTime.Parse(_x.SubItems[ColumnToSort].Text);
                        DateTime yTime = DateTime.Parse(_y.SubItems[ColumnToSort].Text);
                        result = DateTime.Compare(xTime, yTime);
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case 0: //Column header Name
                default:
                    FileNameNaturalComparer fileComparer = new FileNameNaturalComparer();
                    // An index past the row's subitems throws here, because nothing catches it on
                    // this path.
                    result = fileComparer.Compare(_x.SubItems[ColumnToSort].Text, _y.SubItems[ColumnToSort].Text);
                    break;
            }

            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
            {
                return result;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Negating reverses the order, e.g. 1 becomes -1.
                return (-result);
            }
            // SortOrder.None is both the enum default and the field's starting value; it makes
            // every pair equal until Order is set.
            return 0;
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        public int SortColumn
        {
            // Nothing is re-sorted by this setter; the list has to sort again after the column
            // changes.
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }

    }//class
}
