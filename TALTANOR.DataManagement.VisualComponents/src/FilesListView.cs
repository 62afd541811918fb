using System;
using System.Windows.Forms;

namespace TALTANOR.DataManagement.VisualComponents
{
    /// <summary>
    /// The list view of a files list. Order and SortColumn are those of the attached
    /// ListViewColumnSorter, so they always tell how the list is sorted; with no such sorter they
    /// keep the values last set. Scroll is raised when the list is scrolled.
    /// </summary>
    public class FilesListView : ListView
    {
        private const int WM_HSCROLL = 0x114;
        private const int WM_VSCROLL = 0x115;

        private SortOrder _order = SortOrder.None;
        private int _sortColumn = -1;

        public event EventHandler Scroll;

        public string FixedStringForLastItem { get; set; }

        public SortOrder Order
        {
            get
            {
                ListViewColumnSorter sorter = ListViewItemSorter as ListViewColumnSorter;
                return sorter != null ? sorter.Order : _order;
            }
            set
            {
                _order = value;
                ListViewColumnSorter sorter = ListViewItemSorter as ListViewColumnSorter;
                if (sorter != null)
                {
                    sorter.Order = value;
                }
            }
        }

        public int SortColumn
        {
            get
            {
                ListViewColumnSorter sorter = ListViewItemSorter as ListViewColumnSorter;
                return sorter != null ? sorter.SortColumn : _sortColumn;
            }
            set
            {
                _sortColumn = value;
                ListViewColumnSorter sorter = ListViewItemSorter as ListViewColumnSorter;
                if (sorter != null)
                {
                    sorter.SortColumn = value;
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if ((m.Msg == WM_VSCROLL || m.Msg == WM_HSCROLL) && Scroll != null)
            {
                Scroll(this, EventArgs.Empty);
            }
        }
    }
}
