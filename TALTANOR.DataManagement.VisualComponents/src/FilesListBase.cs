/*
 * Shows DortatroFile objects in an inner FilesListView, one per row. Adding a file asks the
 * overridable CreateListViewItem for a row. If it gets null, the file is skipped; otherwise the
 * row is appended and FileAdded is raised. Selection changes and double-clicks are relayed as
 * SelectionChanged and FileActivated, and key presses as this control's KeyDown. Dragging rows
 * starts a drag of the whole selection. Derived classes add the columns, call
 * CacheMinimumColumnWidths after that, and then wire FilesListView_ColumnWidthChanged, which keeps
 * each column at or above its cached width.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;

using TALTANOR.Common;
using TALTANOR.DataManagement.VisualComponents.Properties;

namespace TALTANOR.DataManagement.VisualComponents
{
    /// <summary>
    /// User control that shows DortatroFile objects in a FilesListView and exposes them as an
    /// ICollection. Each row's Tag holds its DortatroFile, and lookups compare by reference, so an
    /// equal but different instance is not found.
    /// </summary>
    public class FilesListBase : System.Windows.Forms.UserControl, System.Collections.Generic.ICollection<DortatroFile>
    {
        /// <summary>
        /// Holds one width per column, indexed like Columns. FilesListView_ColumnWidthChanged reads
        /// it by the event's column index, so it must be rebuilt after columns are added.
        /// </summary>
        protected int[] m_minimumColumnWidths;

        /// <summary>
        /// Never assigned in this class, so Dispose skips it here; each derived class declares its
        /// own components field.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected FilesListView ucFilesListView;

        #region Events raised

        /// <summary>
        /// FileAdded and FileRemoved pass EventArgs.Empty, so handlers must query the control to
        /// learn which file changed.
        /// </summary>
        public event EventHandler FileAdded;
        public event EventHandler FileRemoved;
        public event EventHandler SelectionChanged;
        public event EventHandler<FileListEventArgs> FileActivated;

        #endregion

        /// <summary>
        /// The base InitializeComponent adds no columns, so the cache built here stays empty until
        /// a derived constructor rebuilds it.
        /// </summary>
        public FilesListBase()
        {
            InitializeComponent();
            CacheMinimumColumnWidths();

            // Events we want to relay
            ucFilesListView.SelectedIndexChanged += new EventHandler(ucFilesListView_SelectedIndexChanged);
        }

        /// <summary>
        /// Overrides can return null to reject a file, which makes Add skip it without raising
        /// FileAdded. Otherwise they call this method and append subitems in column order.
        /// </summary>
        protected virtual ListViewItem CreateListViewItem(DortatroFile file)
        {
            return new ListViewItem(file.Name) { ToolTipText = file.FileInfo.Name, Tag = file };
        }

        public override void Refresh()
        {
            this.ucFilesListView.Refresh();
            base.Refresh();
        }

        #region ICollection<DortatroFile> Members

        /// <summary>
        /// The getter yields null when a row's Tag is not a DortatroFile. The setter changes only
        /// the Tag, not the row's texts.
        /// </summary>
        public DortatroFile this[int index]
        {
            get
            {
                try
                {
                    return ucFilesListView.Items[index].Tag as DortatroFile;
                }
                catch (InvalidCastException)
                {
                    throw;
                }
            }
            set
            {
                ucFilesListView.Items[index].Tag = value;
            }
        }

        #endregion

        #region Properties

        public List<DortatroFile> SelectedFiles
        {
            get
            {
                List<DortatroFile> selectedFiles = new List<DortatroFile>();

                foreach (ListViewItem item in ucFilesListView.SelectedItems)
                {
                    selectedFiles.Add(item.Tag as DortatroFile);
                }

                return selectedFiles;
            }
        }

        /// <summary>
        /// The setter first clears the selection and then selects each listed row, so assigning an
        /// empty array, as the derived designers do, leaves nothing selected. An index outside the
        /// rows throws after the earlier ones are selected.
        /// </summary>
        public int[] SelectedIndices
        {
            get
            {
                int[] indices = new int[ucFilesListView.SelectedIndices.Count];
                for (int i = 0; i < this.ucFilesListView.SelectedIndices.Count; ++i)
                {
                    indices[i] = this.ucFilesListView.SelectedIndices[i];
                }

                return indices;
            }

            set
            {
                this.ucFilesListView.SelectedItems.Clear();
                foreach (int index in value)
                {
                    this.ucFilesListView.Items[index].Selected = true;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first row holding this same instance, or -1. With null, it
        /// matches the first row whose Tag is null.
        /// </summary>
        public int Find(DortatroFile file)
        {
            int result = -1;

            foreach (ListViewItem item in ucFilesListView.Items)
            {
                if (item.Tag == file)
                {
                    result = item.Index;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Adds the row to the selection without clearing other selected rows, then scrolls it into
        /// view. An index at or beyond the row count is ignored. A negative index throws inside the
        /// try and is caught, so nothing changes.
        /// </summary>
        public void SelectFile(int index)
        {
            try
            {
                if (index < ucFilesListView.Items.Count)
                {
                    ucFilesListView.Items[index].Selected = true;
                    ucFilesListView.Items[index].EnsureVisible();
                }

            }
            catch (Exception exc)
            {
                string err = "Exception at FileListBase:SelectFile() index=" + index + " ItemsCount=" + ucFilesListView.Items.Count;
            }
        }

        public void SelectFile(DortatroFile file)
        {
            int index = Find(file);
            if (index >= 0)
            {
                SelectFile(index);
            }
        }

        public void DeSelectFile(int index)
        {
            ucFilesListView.Items[index].Selected = false;
        }

        public void DeSelectFile(DortatroFile file)
        {
            int index = Find(file);
            if (index >= 0)
            {
                DeSelectFile(index);
            }
        }

        #endregion

        #region Events -- Relay

        private void ucFilesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        #endregion

        #region Misc UI

        protected void CacheMinimumColumnWidths()
        {
            // We make a cache of the default column widths and treat them as the minimums
            m_minimumColumnWidths = new int[this.ucFilesListView.Columns.Count];
            for (int i = 0; i < this.ucFilesListView.Columns.Count; ++i)
            {
                m_minimumColumnWidths[i] = this.ucFilesListView.Columns[i].Width;
            }
        }

        /// <summary>
        /// Snaps a column back to its cached width when it is dragged narrower. For example, with a
        /// cached 130, a drag to 80 resets the column to 130, while a drag to 200 stays. Resetting
        /// Width can raise this event again, but the width then equals the minimum and the check
        /// fails.
        /// </summary>
        protected void FilesListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (this.ucFilesListView.Columns[e.ColumnIndex].Width < m_minimumColumnWidths[e.ColumnIndex])
            {
                this.ucFilesListView.Columns[e.ColumnIndex].Width = m_minimumColumnWidths[e.ColumnIndex];
            }
        }

        #endregion

        #region ICollection<DortatroFile> Members

        /// <summary>
        /// Duplicates are not checked, so one instance can occupy several rows.
        /// </summary>
        public void Add(DortatroFile item)
        {
            ListViewItem newItem = CreateListViewItem(item);
            if (newItem == null)
            {
                // Return early, there is nothing to do
                return;
            }
            // Setting Tag here lets Find, Contains and Remove match the row whatever an override
            // did with Tag.
            newItem.Tag = item;
            ucFilesListView.Items.Add(newItem);

            // Raise events
            if (FileAdded != null)
            {
                FileAdded(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns false when no row holds this instance. Otherwise it removes only the first
        /// matching row and returns true.
        /// </summary>
        public bool Remove(DortatroFile item)
        {
            if (!Contains(item))
            {
                return false;
            }

            foreach (ListViewItem itemToRemove in ucFilesListView.Items)
            {
                if (itemToRemove.Tag == item)
                {
                    // Any exception from the removal or from a FileRemoved handler is caught, and
                    // true is still returned.
                    try
                    {
                        ucFilesListView.Items.Remove(itemToRemove);
                        if (FileRemoved != null)
                        {
                            FileRemoved(this, EventArgs.Empty);
                        }
                    }
                    catch (Exception)
                    { 
                    }

                    return true;
                }
            }

            return false;
        }

        public void Clear()
        {
            // A copy is walked: removing rows while walking the list itself skips rows on Mono.
            foreach (ListViewItem itemToRemove in new ArrayList(ucFilesListView.Items))
            {
                this.Remove(itemToRemove.Tag as DortatroFile);
            }
        }

        public bool Contains(DortatroFile item)
        {
            foreach (ListViewItem i in ucFilesListView.Items)
            {
                if (i.Tag == item)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null array or a negative index returns without copying. Rows are written in display
        /// order from arrayIndex. An array too short for all rows throws once its end is passed,
        /// after the earlier entries are written.
        /// </summary>
        public void CopyTo(DortatroFile[] array, int arrayIndex)
        {
            if (array == null || arrayIndex < 0)
            {
                return;
            }

            foreach (ListViewItem i in ucFilesListView.Items)
            {
                array[arrayIndex] = i.Tag as DortatroFile;
                ++arrayIndex;
            }
        }

        public int Count
        {
            get
            {
                return ucFilesListView.Items.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the files into a list first, so changing the rows during enumeration does not
        /// affect the enumerator. The read-only wrapper stops callers from changing the copy.
        /// </summary>
        public IEnumerator<DortatroFile> GetEnumerator()
        {
            List<DortatroFile> list = new List<DortatroFile>(ucFilesListView.Items.Count);
            foreach (ListViewItem lvi in ucFilesListView.Items)
            {
                list.Add(lvi.Tag as DortatroFile);
            }

            return list.AsReadOnly().GetEnumerator();
        }
        #endregion

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void BeginUpdate()
        {
            ucFilesListView.BeginUpdate();
        }

        public void EndUpdate()
        {
            ucFilesListView.EndUpdate();
        }

        /// <summary>
        /// Shared by the derived classes, which load its column and order from settings and install
        /// it as the list view's item sorter.
        /// </summary>
        protected ListViewColumnSorter m_listViewColumnSorter = new ListViewColumnSorter();

        #region UI Event Handling

        private void ucFilesListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Perform Drag & Drop operation: make a list of all selected items
            List<DortatroFile> selectedItems = new List<DortatroFile>(this.SelectedFiles);
            // With nothing selected, no drag starts. The drag data is a List<DortatroFile> of the
            // whole selection, not just the dragged item. Copy and Move are both offered, and the
            // drop target chooses.
            if (selectedItems.Count > 0)
            {
                // Begin drag operation
                DoDragDrop(selectedItems, DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Raises this control's own KeyDown so that handlers attached to the user control see keys
        /// pressed in the list.
        /// </summary>
        private void ucFilesListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Events we want to relay
            this.OnKeyDown(e);
        }

        private void ucFilesListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left or right double-click over a row raises FileActivated. Clicks on empty space
            // or on rows without a DortatroFile Tag are ignored.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                ListViewItem selectedItem = ucFilesListView.GetItemAt(e.X, e.Y);
                if (selectedItem != null)
                {
                    if (selectedItem.Tag is DortatroFile)
                    {
                        DortatroFile file = (DortatroFile)selectedItem.Tag;

                        // Events we want to relay
                        if (FileActivated != null)
                        {
                            FileActivated(this, new FileListEventArgs(file));
                        }
                    }
                }
            }
        }

        private void ucFilesListView_Scroll(object sender, EventArgs e)
        {
            ucFilesListView.Refresh();
        }

        #endregion

        #region UI: Structure

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Creates the only child control: a details-view list docked to fill this control, with
        /// full-row select, grid lines and item tooltips. HideSelection false keeps selected rows
        /// highlighted without focus. No columns are added here. The four list view handlers are
        /// wired here, while the selection handler is wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucFilesListView = new TALTANOR.DataManagement.VisualComponents.FilesListView();
            this.SuspendLayout();
            // 
            // ucFilesListView
            // 
            this.ucFilesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFilesListView.FixedStringForLastItem = null;
            this.ucFilesListView.FullRowSelect = true;
            this.ucFilesListView.GridLines = true;
            this.ucFilesListView.HideSelection = false;
            this.ucFilesListView.Location = new System.Drawing.Point(0, 0);
            this.ucFilesListView.Name = "ucFilesListView";
            this.ucFilesListView.Order = System.Windows.Forms.SortOrder.None;
            this.ucFilesListView.ShowItemToolTips = true;
            this.ucFilesListView.Size = new System.Drawing.Size(859, 444);
            this.ucFilesListView.SortColumn = -1;
            this.ucFilesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ucFilesListView.TabIndex = 0;
            this.ucFilesListView.UseCompatibleStateImageBehavior = false;
            this.ucFilesListView.View = System.Windows.Forms.View.Details;
            this.ucFilesListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ucFilesListView_MouseDoubleClick);
            this.ucFilesListView.Scroll += new System.EventHandler(this.ucFilesListView_Scroll);
            this.ucFilesListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucFilesListView_KeyDown);
            this.ucFilesListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ucFilesListView_ItemDrag);
            // 
            // FilesListBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucFilesListView);
            this.Name = "FilesListBase";
            this.Size = new System.Drawing.Size(859, 444);
            this.ResumeLayout(false);

        }
    }
}
