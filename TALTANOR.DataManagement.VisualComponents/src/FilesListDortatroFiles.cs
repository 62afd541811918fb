/*
 * Lists every file except the two preset types in eight columns: name, extension, modified time,
 * size in KB, and then year, make, component and condition from the file header. Each row gets an
 * icon chosen by file type. The constructor restores the saved sort column and order into the
 * shared sorter. Each header click re-sorts the rows and saves the column and order back to
 * application settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using TALTANOR.Common;
using TALTANOR.DataManagement.VisualComponents.Properties;


namespace TALTANOR.DataManagement.VisualComponents
{
    public class FilesListDortatroFiles : FilesListBase
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first, because UpdateUIText indexes columns 0 to 7 and
        /// CacheMinimumColumnWidths must see them. The width handler is wired only after the cache
        /// matches the columns.
        /// </summary>
        public FilesListDortatroFiles()
        {
            InitializeComponent();

            m_listViewColumnSorter.Order = Settings.Default.DortaTroFilesSortOrder;
            m_listViewColumnSorter.SortColumn = Settings.Default.DortaTroFilesColumnToSort;
            ucFilesListView.ListViewItemSorter = m_listViewColumnSorter;

            UpdateUIText();
            CacheMinimumColumnWidths();
            ucFilesListView.ColumnClick += ucFilesListView_ColumnClick;
            ucFilesListView.ColumnWidthChanged += FilesListView_ColumnWidthChanged;
        }

        #region Methods

        // Fill in the display text for static members
        private void UpdateUIText()
        {
            // Update file list View
            ucFilesListView.Columns[0].Text = CommonStrings.Text_FileName;
            // These indices must follow the column order in InitializeComponent. They replace the
            // designer's placeholder texts with localised ones.
            ucFilesListView.Columns[1].Text = CommonStrings.Text_Type;
            ucFilesListView.Columns[2].Text = CommonStrings.Text_Modified;
            ucFilesListView.Columns[3].Text = CommonStrings.Text_FileSize;
            ucFilesListView.Columns[4].Text = CommonStrings.Text_Year;
            ucFilesListView.Columns[5].Text = CommonStrings.Text_Make;
            ucFilesListView.Columns[6].Text = CommonStrings.Text_Component;
            ucFilesListView.Columns[7].Text = CommonStrings.Text_Condition;
        }

        /// <summary>
        /// Clicking the current sort column flips the order, and any order other than ascending
        /// becomes ascending. Clicking another column sorts it ascending. For example, starting
        /// from column 2 ascending, clicks on 2, 2 and 4 give column 2 descending, then column 2
        /// ascending, then column 4 ascending.
        /// </summary>
        private void ucFilesListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                ucFilesListView.BeginUpdate();

                if (e.Column == m_listViewColumnSorter.SortColumn)
                {
                    if (m_listViewColumnSorter.Order == SortOrder.Ascending)
                    {
                        m_listViewColumnSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        m_listViewColumnSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    m_listViewColumnSorter.SortColumn = e.Column;
                    m_listViewColumnSorter.Order = SortOrder.Ascending;
                }

                // Call the sort method to manually sort.
                ucFilesListView.Sort();
            }
            finally
            {
                // Runs even if sorting throws, so the list view leaves update mode, the cursor
                // resets and the settings are saved.
                ucFilesListView.EndUpdate();
                System.Windows.Forms.Cursor.Current = Cursors.Default;

                Settings.Default.DortaTroFilesSortOrder = ucFilesListView.Order;
                Settings.Default.DortaTroFilesColumnToSort = ucFilesListView.SortColumn;
                Settings.Default.Save();
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns null for both preset types, so Add skips them; those files belong in
        /// FilesListPresets.
        /// </summary>
        protected override ListViewItem CreateListViewItem(DortatroFile file)
        {
            if (file.Type == DortatroFileType.Preset_Online || file.Type == DortatroFileType.Preset_Simulator)
            {
                return null;
            }

            ListViewItem newItem = base.CreateListViewItem(file);
            string ext = file.FileExtension.ToLower(CultureInfo.CurrentCulture);
            // Subitems follow the column order: the extension goes under Type, then modified time,
            // size and the four header fields.
            newItem.SubItems.Add(new ListViewItem.ListViewSubItem(newItem, file.FileExtension));

            newItem.SubItems.Add(new ListViewItem.ListViewSubItem(newItem, file.FileInfo.LastWriteTime.ToString()));

            // Rounds the byte length up to whole kilobytes. For example, 1500 bytes gives 1.46,
            // shown as 2; 1024 bytes gives 1, and an empty file gives 0.
            decimal size = Math.Ceiling(Convert.ToDecimal(file.FileInfo.Length) / 1024);
            newItem.SubItems.Add(new ListViewItem.ListViewSubItem(newItem, size.ToString()));

            // The four header cells start empty, so their columns stay blank when the file has no
            // header info or GetHeaderInfo returns null. A Year of 0 or less is also left blank.
            ListViewItem.ListViewSubItem subYear = new ListViewItem.ListViewSubItem(newItem, String.Empty);
            ListViewItem.ListViewSubItem subMake = new ListViewItem.ListViewSubItem(newItem, String.Empty);
            ListViewItem.ListViewSubItem subComponent = new ListViewItem.ListViewSubItem(newItem, String.Empty);
            ListViewItem.ListViewSubItem subCondition = new ListViewItem.ListViewSubItem(newItem, String.Empty);

            if (file.ContainsHeaderInfo)
            {
                string header = String.Empty;
                IHeaderInfo info = file.GetHeaderInfo();
                if (info != null)
                {
                    if (info.Year > 0) { subYear.Text = info.Year.ToString(); }
                    subMake.Text = info.Make;
                    subComponent.Text = info.TestSensor;
                    subCondition.Text = info.TestConditionResult;
                }
            }

            newItem.SubItems.Add(subYear);
            newItem.SubItems.Add(subMake);
            newItem.SubItems.Add(subComponent);
            newItem.SubItems.Add(subCondition);

            // The full path goes into a ninth subitem, past the eight columns.
            newItem.SubItems.Add(new ListViewItem.ListViewSubItem(newItem, file.FullPathName));

            // Chooses the icon by position in m_FileImages. Scanner and Pids share one
            // image, as do Labscope and LSPIScope. Other types leave ImageIndex at its
            // default, so no icon is drawn.
            switch (file.Type)
            {
                case DortatroFileType.PDF:
                    {
                        newItem.ImageIndex = 4;

                        break;
                    }
                case DortatroFileType.Codes:
                    {
                        newItem.ImageIndex = 3;

                        break;
                    }
                case DortatroFileType.Image:
                    {
                        newItem.ImageIndex = 2;

                        break;
                    }
                case DortatroFileType.Scanner:
                case DortatroFileType.Pids:
                    {
                        newItem.ImageIndex = 1;

                        break;
                    }
                case DortatroFileType.Labscope:
                case DortatroFileType.LSPIScope:
                    {
                        newItem.ImageIndex = 0;

                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return newItem;
        }

        #endregion

        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        /// <summary>
        /// The ImageIndex values 0 to 4 in CreateListViewItem refer to the images in the key-name
        /// order set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ImageList m_FileImages;

        #region UI: Structure

        /// <summary>
        /// This class's components container owns m_FileImages, so disposing it also disposes the
        /// image list before the base class runs.
        /// </summary>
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
        /// Widths set here become the minimums cached in the constructor. Year and Make get no
        /// explicit width and keep the default. Assigning an empty SelectedIndices clears any
        /// selection through the base setter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilesListDortatroFiles));
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.m_FileImages = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // ucFilesListView
            // 
            this.ucFilesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.ucFilesListView.Size = new System.Drawing.Size(1145, 546);
            this.ucFilesListView.SmallImageList = this.m_FileImages;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "xFile Name";
            this.columnHeader1.Width = 130;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "xType";
            this.columnHeader2.Width = 67;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "xModified";
            this.columnHeader3.Width = 140;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "xFile Size (KB)";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "xYear";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "xMake";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "xComponent";
            this.columnHeader7.Width = 120;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "xCondition";
            this.columnHeader8.Width = 70;
            // 
            // m_FileImages
            // 
            this.m_FileImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_FileImages.ImageStream")));
            this.m_FileImages.TransparentColor = System.Drawing.Color.Transparent;
            this.m_FileImages.Images.SetKeyName(0, "file_type_graph.png");
            this.m_FileImages.Images.SetKeyName(1, "file_type_movie.png");
            this.m_FileImages.Images.SetKeyName(2, "generic_type_image.png");
            this.m_FileImages.Images.SetKeyName(3, "type_xml_image.png");
            this.m_FileImages.Images.SetKeyName(4, "pdf_type_image.png");
            // 
            // FilesListDortatroFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FilesListDortatroFiles";
            this.SelectedIndices = new int[0];
            this.ResumeLayout(false);

        }
    }
}
