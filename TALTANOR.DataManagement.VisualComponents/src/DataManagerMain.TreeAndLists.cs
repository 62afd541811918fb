using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TALTANOR.Common;
using TALTANOR.DeviceManagement;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.Viewer.Interface;

namespace TALTANOR.DataManagement.VisualComponents
{
    public partial class DataManagerMain : UserControl
    {
        /** Delete the selected file(s), if any. */
        private void DeleteSelectedFiles()
        {
            if (ActiveFilesList == null)
                return;

            if (ActiveFilesList.SelectedFiles.Count == 0)
            {
                MessageBox.Show(Properties.Resources.Text_App_NoFilesSelectedMsg,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                int indexToRemoveTo;

                IDevice device = ucDirectoryTree.SelectedDevice;
                string caption = "";

                List<DortatroFile> arrFilesToBeDeleted = new List<DortatroFile>();

                // Dortatro devices show their own name as the dialog caption, and other locations
                // show the application name.
                if (device.IsDortatroDevice)
                {
                    // Update caption.
                    caption = device.Name;
                }
                else
                {
                    caption = Application.ProductName;
                }

                string confirmMessage = string.Empty;

                foreach (var file in ActiveFilesList.SelectedFiles)
                {
                    arrFilesToBeDeleted.Add(file);
                    confirmMessage = confirmMessage + Environment.NewLine + file.FullFileName;
                }
                if (MessageBox.Show(Properties.Resources.Text_App_ConfirmDeleteFilesMsg + Environment.NewLine + confirmMessage,
                    caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // The index is read before the files are deselected, because it is needed to
                // choose the row to highlight afterwards.
                indexToRemoveTo = ActiveFilesList.SelectedIndices[0];

                // The preview is released before deleting so it no longer refers to a file that is
                // about to be removed.
                FreePreviewPane();

                foreach (var file in ActiveFilesList.SelectedFiles)
                {
                    ActiveFilesList.DeSelectFile(file);
                }
                // The row above the first selected file is selected so the highlight stays near
                // where the deleted files were. When the first selected file is at the top (index
                // 0), nothing is selected.
                if (indexToRemoveTo >= 1)
                    ActiveFilesList.SelectFile(ActiveFilesList[indexToRemoveTo - 1]);

                this.Cursor = Cursors.WaitCursor;

                // Deletion runs only after the user has confirmed.
                DortatroFileMgmt.DeleteFiles(arrFilesToBeDeleted);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The lists are refreshed whether the delete succeeded, failed or was cancelled
                // before this point. The finally block also always restores the cursor.
                RefreshFilesLists();
                this.Cursor = Cursors.Default;
            }
        }

        private void m_toolStripBtn_EditFile_Click(object sender, EventArgs e)
        {
            EditSelectedFile();
        }

        private void EditSelectedFile()
        {
            FilesListBase filesList = ActiveFilesList;
            if (filesList == null)
                return;

            if (filesList.SelectedFiles.Count != 1)
            {
                MessageBox.Show(Properties.Resources.Text_App_NoFilesMultipleFilesMsg,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DortatroFile file = filesList.SelectedFiles[0];

            try
            {
                IHeaderInfo currentHeaderInfo = null;

                // Only a file whose header is of the ModisHeaderInfo type gets the header editor.
                // Every other file, including one with no header, gets the plain rename dialog.
                if (file.ContainsHeaderInfo)
                    currentHeaderInfo = file.GetHeaderInfo();

                if (currentHeaderInfo != null && file.ContainsHeaderInfo && currentHeaderInfo.GetType() == typeof(ModisHeaderInfo))
                {
                    InvokeEditLabscopeFileDialog(file, currentHeaderInfo);
                }
                else
                {
                    InvokeRenameFileDialog(file);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InvokeEditLabscopeFileDialog(DortatroFile file, IHeaderInfo currentHeaderInfo)
        {
            string newFileName = string.Empty;
            bool fileNeedsToBeSaved = false;

            EditLabscopeFileDialog editHeaderInfoDialog = new EditLabscopeFileDialog();
            editHeaderInfoDialog.Text += " '" + file.FullFileName + "'";

            int indexToSelect = 0;

            // Year
            if (currentHeaderInfo.Year > 0)
            {
                // FindStringExact returns -1 when the stored value is not in the list, which
                // leaves the combo without a selection.
                indexToSelect = editHeaderInfoDialog.m_YearComboBox.FindStringExact(currentHeaderInfo.Year.ToString());
            }
            else
            {
                indexToSelect = -1;
            }
            editHeaderInfoDialog.m_YearComboBox.SelectedIndex = indexToSelect;

            // Make
            if (currentHeaderInfo.Make != string.Empty)
            {
                indexToSelect = editHeaderInfoDialog.m_MakeComboBox.FindStringExact(currentHeaderInfo.Make);
            }
            else
            {
                indexToSelect = -1;
            }
            editHeaderInfoDialog.m_MakeComboBox.SelectedIndex = indexToSelect;

            // Component
            if (currentHeaderInfo.TestSensor != string.Empty)
            {
                indexToSelect = editHeaderInfoDialog.m_ComponentComboBox.FindStringExact(currentHeaderInfo.TestSensor);
            }
            else
            {
                indexToSelect = -1;
            }
            editHeaderInfoDialog.m_ComponentComboBox.SelectedIndex = indexToSelect;

            // Condition
            if (currentHeaderInfo.TestConditionResult != string.Empty)
            {
                indexToSelect = editHeaderInfoDialog.m_Condition_ComboBox.FindStringExact(currentHeaderInfo.TestConditionResult);
            }
            else
            {
                indexToSelect = -1;
            }
            editHeaderInfoDialog.m_Condition_ComboBox.SelectedIndex = indexToSelect;

            editHeaderInfoDialog.m_fileNameTextBox.Text = file.Name;

            if (editHeaderInfoDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // An unselected year is written back as -1, and an unselected text field is written
            // back as an empty string.
            int headerInfoYear = -1;
            string headerInfoMake = string.Empty;
            string headerInfoComponent = string.Empty;
            string headerInfoCondition = string.Empty;

            if (editHeaderInfoDialog.m_YearComboBox.SelectedItem != null)
                headerInfoYear = int.Parse(editHeaderInfoDialog.m_YearComboBox.SelectedItem.ToString());
            if (editHeaderInfoDialog.m_MakeComboBox.SelectedItem != null)
                headerInfoMake = editHeaderInfoDialog.m_MakeComboBox.SelectedItem.ToString();
            if (editHeaderInfoDialog.m_ComponentComboBox.SelectedItem != null)
                headerInfoComponent = editHeaderInfoDialog.m_ComponentComboBox.SelectedItem.ToString();
            if (editHeaderInfoDialog.m_Condition_ComboBox.SelectedItem != null)
                headerInfoCondition = editHeaderInfoDialog.m_Condition_ComboBox.SelectedItem.ToString();

            newFileName = editHeaderInfoDialog.m_fileNameTextBox.Text;

            // The third header field is always written back empty from this dialog.
            if (!file.SetHeaderInfo(headerInfoYear, headerInfoMake, string.Empty, headerInfoComponent, headerInfoCondition))
            {
                MessageBox.Show(Properties.Resources.Text_App_FileSaveErrorMsg,
                    Application.ProductName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                // A successful header write alone is enough to trigger the refresh and reselect
                // below, even when the name is unchanged.
                fileNeedsToBeSaved = true;
            }

            // If the file name was changed then
            // we need to rename the file.
            if (newFileName != file.Name)
            {
                // Check to see if we are previewing this file and
                // free the reference if we are.
                if (m_previewPane.Tag == ucFilesListDortatroFiles.SelectedFiles[0])
                    FreePreviewPane();

                // Rename the file on disk.
                if (DortatroFileMgmt.RenameFile(file, newFileName) == true)
                {
                    fileNeedsToBeSaved = true;
                }
            }

            // Refresh the display if the file has been changed.
            if (fileNeedsToBeSaved)
            {
                // After a refresh, the file object is selected again so the edited file stays
                // highlighted.
                RefreshFilesLists();

                // Reselect the current file.
                ActiveFilesList.SelectFile(file);
            }
        }

        private void InvokeRenameFileDialog(DortatroFile file)
        {
            string newFileName = string.Empty;

            RenameDialog renameFileDialog = new RenameDialog();
            renameFileDialog.Text += " '" + file.Name + "'";
            renameFileDialog.m_NewFileName.Text = file.Name;

            if (renameFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            newFileName = renameFileDialog.m_NewFileName.Text.ToString();

            // An unchanged name is reported to the user and nothing is renamed.
            if (newFileName == file.Name)
            {
                MessageBox.Show(Properties.Resources.Text_App_FileNameUnchangeMsg,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The preview is released before the rename so it does not point at the old path.
            FreePreviewPane();

            if (DortatroFileMgmt.RenameFile(file, newFileName) == true)
            {
                RefreshFilesLists();

                // Highlight the new file name.
                if (ActiveFilesList != null)
                {
                    // The active list can be null if the tab changed, so selection is skipped in
                    // that case.
                    ActiveFilesList.SelectFile(file);
                }
            }
        }

        private void toolStripButton_Exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        // Syncs the folder list on disk with the list at display time.
        private void RefreshDirectoryTree()
        {
            ucDirectoryTree.Refresh();
        }

        /** Clears the directory tree and repopulates it.  If you provide the directory name (that
        * you know still exists on disk) it will preserve that selection in the tree afterward.
       */
        private void RepopulateDirectoryTree(DirectoryInfo directory = null)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The device and path to restore are captured before Clear, because Clear wipes the
            // tree's selection.
            string oldDirectoryPath = null;
            IDevice oldSelectedDevice = null;

            // An explicitly given directory takes priority over the tree's current selection.
            if (directory != null)
            {
                oldDirectoryPath = directory.FullName;
                oldSelectedDevice = ucDirectoryTree.SelectedDevice;
            }
            else if (ucDirectoryTree.SelectedPath != null)
            {
                oldDirectoryPath = ucDirectoryTree.SelectedPath.FullName;
                oldSelectedDevice = ucDirectoryTree.SelectedDevice;
            }

            ucDirectoryTree.Clear();
            // The cached device is reset so nothing keeps using a device from the cleared tree.
            CurrentlySelectedIDevice = null;

            if (m_deviceWatcher != null)
            {
                m_deviceWatcher.RePopulate();
            }

            ucDirectoryTree.Refresh();

            // A device that is no longer ready is not reselected. The tree goes back to the drive
            // root of the last browsed folder, if one was saved.
            if (oldSelectedDevice != null && !oldSelectedDevice.IsReady)
            {
                // If the device is not ready we want to set ourselves back on the root of the
                // last folder browsed.  This is to circumvent a bug where we can end up in a bad
                // state if we're pointed somewhere that no longer exists.
                string lastFolderBrowsed = Properties.Settings.Default.LastFolderBrowsed;
                if (!string.IsNullOrEmpty(lastFolderBrowsed))
                {
                    // GetPathRoot reduces, for example, a last folder of D:\data\x to D:\.
                    string rootFolderOfDevice = Path.GetPathRoot(lastFolderBrowsed);
                    ucDirectoryTree.SetTreeToDir(rootFolderOfDevice);
                }
            }
            else if (!string.IsNullOrEmpty(oldDirectoryPath))
            {
                // The old path is restored only when one was captured and the device is still
                // ready.
                ucDirectoryTree.SetTreeToDir(oldDirectoryPath);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Creates a new folder onto disk.
        /// </summary>
        private void CreateNewFolder(IDevice device, DirectoryInfo directory)
        {
            if (device == null) return;

            // Folders cannot be created on a Dortatro device; the user is told so and nothing
            // changes.
            if (device.IsDortatroDevice)
            {
                MessageBox.Show(Properties.Resources.Text_App_FolderCreateDortatroMsg,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string parentPath = directory.FullName;
            string folderName = "";
            string fullPath = "";

            NewFolderDialog dialog = new NewFolderDialog();
            dialog.Text = Properties.Resources.Text_Dialog_CreateNewFolder;
            // The dialog result is not checked. An empty name is what ends the operation.
            dialog.ShowDialog();

            try
            {
                // Get the folder name.
                folderName = dialog.m_newFolderName.Text.ToString();
                // An empty name returns inside try, so the finally block still clears the
                // highlight.
                if (folderName == string.Empty)
                    return;

                fullPath = Path.Combine(parentPath, folderName);

                if (DortatroFileMgmt.CreateNewDirectory(fullPath))
                    ucDirectoryTree.Refresh();
            }
            finally
            {
                // Clear the highlighted directories.
                ucDirectoryTree.ClearHighlightedDirectory();
            }

            // The tree moves to the new folder's path only after a non-empty name was given.
            ucDirectoryTree.SetTreeToDir(fullPath);
        }

        /// <summary>
        /// Deletes a folder and all of its contents from disk.
        /// </summary>
        private void DeleteFolder(IDevice device, DirectoryInfo directory)
        {
            if (device == null) return;

            if (device.IsDortatroDevice)
            {
                MessageBox.Show(Properties.Resources.Text_App_FolderModifyDortatroMsg,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Do not allow the user to delete a DeviceRoot folder.
            if (directory.FullName == directory.Root.FullName)
            {
                MessageBox.Show(
                    string.Format(Properties.Resources.Text_App_CannotDeleteRoot, Application.ProductName),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Confirmation.
            if (MessageBox.Show(
                string.Format(Properties.Resources.Text_App_ConfirmDeleteFolderMsg, directory.FullName),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            try
            {
                // Have the tree delete the folder.
                if (DortatroFileMgmt.DeleteDirectory(directory))
                {
                    ucDirectoryTree.Refresh();
                    // The tree is rebuilt with the parent folder selected, because the deleted
                    // folder can no longer be restored as the selection.
                    RepopulateDirectoryTree(directory.Parent);
                }
            }
            finally
            {
                // Clear the highlighted directories.
                ucDirectoryTree.ClearHighlightedDirectory();
            }
        }

        public void refreshFolderListToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
                RepopulateDirectoryTree();
                ucDirectoryTree.ClearHighlightedDirectory();
        }


        // Right before selection occurs we should see if the user has any
        // pending notes that need to be applied.  If they have notes we
        // will prompt them to overwrite or not.  We will then either continue
        // with the selection as before.
        private void ucDirectoryTree_BeforeSelect(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unsaved notes on a single selected file are saved before the tree selection moves,
            // so the change is not lost when the list is repopulated.
            if (ActiveFilesList != null && ActiveFilesList.SelectedFiles.Count == 1 && ActiveFilesList.SelectedFiles[0].IsDirty)
            {
                SaveNotesInformation(ActiveFilesList.SelectedFiles[0], true);
            }
        }

        // This event handler needs to check to see if the newly selected node is the root or not.
        // If it is the root node we need to disable folder operations on the tree.  We do not
        // need to check the other function currently used by the tree like the file list as those
        // functions all execute regardless.
        private void ucDirectoryTree_AfterSelect(object sender, System.EventArgs e)
        {
            // Folder commands are enabled only for an existing path. A null or vanished path
            // disables all six folder commands.
            if (ucDirectoryTree.SelectedPath != null && ucDirectoryTree.SelectedPath.Exists)
            {
                createNewFolderToolStripMenuItem.Enabled = true;
                deleteFolderToolStripMenuItem.Enabled = true;
                renameFolderToolStripMenuItem.Enabled = true;

                tsbCreateNewFolder.Enabled = true;
                tsbDeleteFolder.Enabled = true;
                tsbRenameFolder.Enabled = true;
            }
            else
            {
                createNewFolderToolStripMenuItem.Enabled = false;
                deleteFolderToolStripMenuItem.Enabled = false;
                renameFolderToolStripMenuItem.Enabled = false;

                tsbCreateNewFolder.Enabled = false;
                tsbDeleteFolder.Enabled = false;
                tsbRenameFolder.Enabled = false;
            }

            toolStripTextBoxFolderExplorer.Text = ucDirectoryTree.SelectedPath?.FullName;

            // Save a copy of the currently selected device locally.
            CurrentlySelectedIDevice = ucDirectoryTree.SelectedDevice;

            //Reset our other file lists that we are showing via the tabs to the new selection here.
            RefreshSubMenuLists();

            // Set the image preview object to point at the no preview image.
            SetPreviewPaneToDefault();

            // Set additional info to default.
            SetAdditionalInfoToDefault();

            // When a new folder is selected refresh the files list.
            RefreshFilesLists();
        }

        private void ucDirectoryTree_DeviceChanged(object sender, DeviceEventArgs e)
        {
            ShowHideTabs(e.Device);
        }

        private void ucDirectoryTree_DragOver(object sender, DragEventArgs e)
        {
            // The directory where the files will be copied or moved to.
            DirectoryInfo folderInfo = ucDirectoryTree.DragDropTarget;

            // Set the drag effect to none if the mouse is hovering the 'My Computer'
            // node or over a sibling node.
            if (folderInfo == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // The data may not be a DortatroFile list. In that case files is null and no count
            // check is made here.
            List<DortatroFile> files = (List<DortatroFile>)e.Data.GetData(typeof(List<DortatroFile>));
            if (files != null)
            {
                // An empty list returns before any effect is set, so the effect stays at whatever
                // the framework last held.
                if (files.Count <= 0)
                    return;
            }

            // If ctrl is pressed, set the drag effect to copy.
            // Mono's X11 drag and drop gives no key state, so the modifier keys are read too.
            if (((e.KeyState & 8) == 8 || (ModifierKeys & Keys.Control) == Keys.Control) && (e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
            else
                if (((e.KeyState & 4) == 4 || (ModifierKeys & Keys.Shift) == Keys.Shift) && (e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
                e.Effect = DragDropEffects.Move;
            else
            {
                if (files == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // Get the path strings.
                string targetFolderRoot = Path.GetPathRoot(folderInfo.FullName);
                string fullPathRoot = Path.GetPathRoot(files[0].FullPathName);

                // If the target folder is on another drive or partition, the source
                // files are copied. Otherwise, they are just moved to the target folder.
                if (targetFolderRoot != fullPathRoot)
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.Move;
            }
        }

        private void ucDirectoryTree_DragDrop(object sender, DragEventArgs e)
        {
            if (ActiveFilesList == null)
                return;

            try
            {
                List<DortatroFile> files = (List<DortatroFile>)e.Data.GetData(typeof(List<DortatroFile>));

                DirectoryInfo folderInfo;

                // For a Dortatro device, the drop always goes to the device's data folder,
                // whichever node under it is highlighted. Other devices use the tree's drop
                // target.
                IDevice device = ((DirectoryTreeUserControl)sender).HighlightedDirectoryDevice;
                if (device.IsDortatroDevice)
                {
                    folderInfo = new DirectoryInfo(device.DataFolderPath);
                }
                else
                {
                    folderInfo = ucDirectoryTree.DragDropTarget;
                }

                // A missing target or an empty file list ends the drop without copying or moving.
                // The finally block still clears the highlight and releases the mouse.
                if ((folderInfo == null) || files.Count <= 0)
                    return;

                Cursor.Current = Cursors.WaitCursor;

                // Only Copy and Move take action, so any other effect falls through and nothing
                // happens.
                switch (e.Effect)
                {
                    case DragDropEffects.Copy:
                        // The effect chosen in DragOver decides the operation here, so the two
                        // handlers must agree on its meaning.
                        CopyToFolder(folderInfo.FullName, files, true);
                        break;
                    case DragDropEffects.Move:
                        MoveToFolder(folderInfo.FullName, files, true);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Clear the highlighted directories.
                ucDirectoryTree.ClearHighlightedDirectory();

                ActiveFilesList.Refresh();

                // Release the mouse.
                ActiveFilesList.Capture = false;

                Cursor.Current = Cursors.Default;
            }
        }

        private void m_folderList_contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ucDirectoryTree.RightClickSelectedPath != null)
            {
                ucDirectoryTree.HighlightRightClickSelectedPath();
            }
            else
            {
                ucDirectoryTree.ClearHighlightedDirectory();
            }
        }

        private void m_folderList_contextMenu_Closed(Object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Clicking an item keeps the highlight for that command to use. Any other way of
            // closing the menu clears it.
            if (e.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
            {
                ucDirectoryTree.ClearHighlightedDirectory();
            }
        }

        private void ShowHideTabs(IDevice device)
        {
            // No device has been selected.
            if (device == null)
            {
                HideSysInfoTab();
                HidePresetsTab();

                return;
            }

            if (device.IsDortatroDevice)
            {
                ShowSysInfoTab();
                // System info is refreshed each time the tab is shown, so it describes the device
                // just selected.
                RefreshSysInfo();
            }
            else
            {
                HideSysInfoTab();
            }

            if (device.HasPresetFiles)
            {
                ShowPresetsTab();
            }
            else
            {
                HidePresetsTab();
            }
        }

        private void ShowSysInfoTab()
        {
            // The Contains checks make show and hide safe to call repeatedly without adding a tab
            // twice.
            if (!m_tabPageContainer.Contains(m_SysInfo_tabPage))
                m_tabPageContainer.TabPages.Add(m_SysInfo_tabPage);
        }

        private void HideSysInfoTab()
        {
            if (m_tabPageContainer.Contains(m_SysInfo_tabPage))
                m_tabPageContainer.TabPages.Remove(m_SysInfo_tabPage);
        }

        private void ShowPresetsTab()
        {
            if (!m_tabPageContainer.Contains(m_presets_tabPage))
                m_tabPageContainer.TabPages.Add(m_presets_tabPage);
        }

        private void HidePresetsTab()
        {
            if (m_tabPageContainer.Contains(m_presets_tabPage))
                m_tabPageContainer.TabPages.Remove(m_presets_tabPage);
        }

        private FilesListBase ActiveFilesList
        {
            get
            {
                // Only the files tab and the presets tab have a file list. Any other tab gives
                // null, and callers must check for that.
                if (m_tabPageContainer.SelectedTab == m_fileList_tabPage)
                {
                    return ucFilesListDortatroFiles;
                }

                if (m_tabPageContainer.SelectedTab == m_presets_tabPage)
                {
                    return ucFilesListPresets;
                }

                return null;
            }
        }

        private void m_toolStripBtn_SaveFile_Click(object sender, EventArgs e)
        {
            if (ActiveFilesList == null)
                return;

            if (ActiveFilesList.SelectedFiles.Count < 1)
            {
                MessageBox.Show(Properties.Resources.Text_App_NoFilesSelectedMsg,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DortatroFile selectedFile = ActiveFilesList.SelectedFiles[0];

            // Only a file with unsaved notes is saved. Its additional info is reloaded after a
            // successful save.
            if (selectedFile.IsDirty)
            {
                if (SaveNotesInformation(selectedFile, false) == true)
                {
                    if (selectedFile != null)
                    {
                        GetAdditionalInfo(selectedFile);
                    }
                }
            }
        }

        private void FilesList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // If the device has been disconnected, clear the file list to prevent the user from attempting
                // to use the 'stale' list.
                if (!ucDirectoryTree.SelectedDevice.IsReady)
                {
                    RefreshFilesLists();
                    return;
                }

                FilesListBase filesList = (FilesListBase)sender;
                if (filesList == null)
                    return;

                // Single file selected.
                if (filesList.SelectedFiles.Count == 1)
                {
                    SetForSingleFileSelected();
                }
                else if (filesList.SelectedFiles.Count > 1)
                {
                    SetForMultipleFilesSelected();
                }
                else
                {
                    SetForNoFilesSelected();
                }

                // Without an active list, for example on the system info tab, the system info is
                // refreshed instead.
                if (ActiveFilesList != null)
                {
                    ActiveFilesList.Select();
                }
                else
                {
                    RefreshSysInfo();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void SetForSingleFileSelected()
        {
            // The pane is set up only when exactly one file is selected and it still exists on
            // disk. Otherwise the controls stay as they are.
            if (ActiveFilesList == null ||
                ActiveFilesList.SelectedFiles.Count != 1 || !File.Exists(ActiveFilesList.SelectedFiles[0].FullPathName))
            {
                return;
            }

            EnableMenuItems();

            // Enable/disable the tool strip items as these are not based
            // on user permissions and should always be enabled when a
            // single file is selected.
            EnableToolStrip();

            // Preset files cannot be opened, so Open is disabled while the presets list is active.
            bool canOpenFile = ActiveFilesList != ucFilesListPresets;
            loadFileToolStripMenuItem.Enabled = canOpenFile;
            m_toolStripBtn_FileOpen.Enabled = canOpenFile;

            // Get the selected dortatro file.
            DortatroFile fileInfo = ActiveFilesList.SelectedFiles[0];

            // Set/reset the note text items.
            m_toolStripBtn_SaveFile.Enabled = false; // Notes are disabled at all times.

            // Set the image in the preview box.
            if (!SetImageInPreviewPane(fileInfo, false))
                SetPreviewPaneToDefault();

            // Get the additional information for the file.
            GetAdditionalInfo(fileInfo);
        }

        private void SetForMultipleFilesSelected()
        {
            EnableMenuItems(true);
            EnableToolStrip(true);

            SetAdditionalInfoToDefault();
            FreePreviewPane();
        }

        private void SetForNoFilesSelected()
        {
            DisableMenuItems();
            DisableToolStrip();

            SetAdditionalInfoToDefault();
            FreePreviewPane();
        }

        private void FilesList_FileActivated(object sender, FileListEventArgs e)
        {
            OpenFile(e.File);
        }

        /// <summary>
        /// Populate the filesList with the contents of the device/path.
        /// </summary>
        /// <param name="filesList">ListView to populate.</param>
        /// <param name="device">Device under enumeration.</param>
        private void PopulateFilesList(FilesListBase filesList, IDevice device)
        {
            // device.DataFolderPath can return an arbitrary file path if something about the currenly selected
            // device is messed up.  Attempting to collecting files from that path makes no sense.
            if (!device.IsReady)
                return;

            // Only proceed for Dortatro devices.
            if (!device.IsDortatroDevice)
                return;

            // Retrieve the files.
            PopulateFilesList(filesList, device, new DirectoryInfo(device.DataFolderPath));
        }

        /// <summary>
        /// Populate the filesList with the contents of the path.
        /// </summary>
        /// <param name="filesList">ListView to populate.</param>
        /// <param name="path">Path to enumerate.</param>
        /// <param name="device">Device under enumeration.</param>
        private void PopulateFilesList(FilesListBase filesList, IDevice device, string path)
        {
            // A path that no longer exists leaves the list as it was, without clearing it.
            if (!Directory.Exists(path))
                return;

            // Dortatro devices ignore the path and go through the device overload, so their data
            // folder is always what gets listed.
            if (device.IsDortatroDevice)
            {
                PopulateFilesList(filesList, device);
            }
            else
            {
                PopulateFilesList(filesList, device, new DirectoryInfo(path));
            }
        }

        /// <summary>
        /// Populate the filesList with the contents of the directoryInfo.
        /// </summary>
        /// <param name="filesList">ListView to populate</param>
        /// <param name="directoryInfo">Path that we want to check in.</param>
        /// <param name="device">The device that contains the path.</param>
        private void PopulateFilesList(FilesListBase filesList, IDevice device, DirectoryInfo directoryInfo)
        {
            try
            {
                // BeginUpdate and EndUpdate wrap the clear and fill so the list redraws once. The
                // finally block makes sure EndUpdate runs even if collecting the files throws.
                filesList.BeginUpdate();
                Cursor.Current = Cursors.WaitCursor;
                // The list is cleared before the existence check, so a vanished folder ends up
                // with an empty list.
                filesList.Clear();

                if (directoryInfo.Exists)
                {
                    List<DortatroFile> collectedFiles;

                    if (device.IsDortatroDevice)
                    {
                        // For Dortatro devices always collect the files from the device's data folder.
                        collectedFiles = DortatroFileMgmt.GetFiles(new DirectoryInfo(device.DataFolderPath));
                    }
                    else
                    {
                        collectedFiles = DortatroFileMgmt.GetFiles(directoryInfo);
                    }

                    foreach (DortatroFile file in collectedFiles)
                    {
                        filesList.Add(file);
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                filesList.EndUpdate();
            }
        }

        private void RefreshFilesLists()
        {
            // The active list and its selection are captured before repopulating, so the same
            // files can be selected again afterwards.
            FilesListBase oldActiveFilesList = null;
            List<DortatroFile> oldSelectedFiles = null;

            if (ActiveFilesList != null)
            {
                oldActiveFilesList = ActiveFilesList;
                oldSelectedFiles = oldActiveFilesList.SelectedFiles;
            }

            ucFilesListDortatroFiles.Refresh();
            ucFilesListPresets.Refresh();

            // Both lists are filled from the same tree selection. Each list's own contents depend
            // on the device type.
            if (ucDirectoryTree.SelectedPath != null)
            {
                //Update our list of .dortatro files.
                PopulateFilesList(ucFilesListDortatroFiles, ucDirectoryTree.SelectedDevice, ucDirectoryTree.SelectedPath);

                //Update our list of preset files.
                PopulateFilesList(ucFilesListPresets, ucDirectoryTree.SelectedDevice, ucDirectoryTree.SelectedPath);
            }

            if (oldActiveFilesList != null && oldSelectedFiles != null)
            {
                // The old file objects are selected again in the new list. Any that no longer
                // appear there are simply not selected.
                foreach (DortatroFile file in oldSelectedFiles)
                {
                    oldActiveFilesList.SelectFile(file);
                }
            }

            if (this.ActiveFilesList != null)
            {
                oldActiveFilesList.Select();
            }
            else
            {
                RefreshSysInfo();
            }
        }

        // Set while FilesListTabPage_Enter runs. Mono raises the tab page's Enter again from
        // inside the list's Select() below, which without this would recurse without end.
        private bool _enteringFilesListTab;

        private void FilesListTabPage_Enter(object sender, EventArgs e)
        {
            if (_enteringFilesListTab)
                return;
            _enteringFilesListTab = true;
            try
            {
                if (ActiveFilesList != null)
                {
                    if (ActiveFilesList.Count > 0)
                    {
                        // If no file is selected, highlight the first file listed.
                        if (ActiveFilesList.SelectedFiles.Count <= 0)
                        {
                            // Selecting the first file raises the selection changed event, which
                            // sets up the panes.
                            ActiveFilesList.SelectFile(ActiveFilesList[0]);
                        }
                        else if (ActiveFilesList.SelectedFiles.Count == 1)
                        {
                            SetForSingleFileSelected();
                        }
                        else
                        {
                            SetForMultipleFilesSelected();
                        }
                    }
                    // If no files are found in the folder, disable buttons.
                    else
                    {
                        SetForNoFilesSelected();
                    }

                    ActiveFilesList.Select();
                }
            }
            // No tabPage or SelectedTab
            catch (InvalidCastException ) { }
            finally
            {
                _enteringFilesListTab = false;
            }
        }

        #region Pane States
        /// <summary>
        /// This enables the commands for a single file.
        /// </summary>
        private void EnableMenuItems()
        {
            EnableMenuItems(false);
        }

        /// <summary>
        /// When more than one file is selected, only the commands that work on one file (load,
        /// rename, open, edit) are disabled.
        /// </summary>
        private void EnableMenuItems(bool forMultipleFiles)
        {
            loadFileToolStripMenuItem.Enabled = !forMultipleFiles;
            copyToToolStripMenuItem.Enabled = true;
            moveToToolStripMenuItem.Enabled = true;
            deleteToolStripMenuItem1.Enabled = true;
            renameToolStripMenuItem1.Enabled = !forMultipleFiles;
            emailToolStripMenuItem1.Enabled = true;
        }

        private void EnableToolStrip()
        {
            EnableToolStrip(false);
        }

        private void EnableToolStrip(bool forMultipleFiles)
        {
            m_toolStripBtn_FileOpen.Enabled = !forMultipleFiles;
            m_toolStripBtn_EmailFile.Enabled = true;
            m_toolStripBtn_DeleteFile.Enabled = true;
            m_toolStripBtn_EditFile.Enabled = !forMultipleFiles;
            // Save is always disabled here and is never switched on by this method.
            m_toolStripBtn_SaveFile.Enabled = false;
            m_toolStripDropDownBtn_CopyTo.Enabled = true;
            m_toolStripDropDownBtn_MoveTo.Enabled = true;
        }

        // No file is selected.
        private void DisableMenuItems()
        {
            loadFileToolStripMenuItem.Enabled = false;
            copyToToolStripMenuItem.Enabled = false;
            moveToToolStripMenuItem.Enabled = false;
            deleteToolStripMenuItem1.Enabled = false;
            renameToolStripMenuItem1.Enabled = false;
            emailToolStripMenuItem1.Enabled = false;
        }

        private void DisableToolStrip()
        {
            m_toolStripBtn_FileOpen.Enabled = false;
            m_toolStripBtn_EmailFile.Enabled = false;
            m_toolStripBtn_DeleteFile.Enabled = false;
            m_toolStripBtn_EditFile.Enabled = false;
            m_toolStripBtn_SaveFile.Enabled = false;
            m_toolStripDropDownBtn_CopyTo.Enabled = false;
            m_toolStripDropDownBtn_MoveTo.Enabled = false;
        }
        #endregion

        #region System Information Event Handlers

        private void SysInfoTabPage_Enter(object sender, EventArgs e)
        {
            // The system info tab has no files, so all file commands are disabled on entering it.
            DisableMenuItems();
            DisableToolStrip();

            IDevice device = ucDirectoryTree.SelectedDevice;
            if (device != null)
            {
                PopulateSysInfo(device);
            }
            else
            {
                ClearSysInfo();
            }
        }

        // Populate the serial number and version of the system info tabpage.
        private void PopulateSysInfo(IDevice device)
        {
            // Only Dortatro devices have serial, bundle, version and subscription fields, so every
            // other device clears the display. The cast to LicensedDevice relies on that check.
            if ((device != null) && device.IsDortatroDevice)
            {
                int fontSize = (int)ucSysInfo_UserCtrl.m_sysInfo_serialNum_textBox.Font.SizeInPoints;
                byte[] serialNum = ((LicensedDevice)device).DeviceSerial;

                string serialText = string.Empty;
                try
                {
                    // The serial bytes are read as an ASCII serial first. If that parse throws,
                    // the bytes are read as the long numeric form instead.
                    serialText = SOD.Common.SystemBin.GetASCIISerialString(serialNum);
                }
                catch // assume its the 17 digit serial number
                {
                    serialText = SOD.Common.SystemBin.GetLongSerialString(serialNum);
                }

                // This is a rough width from the point size times the character count. For
                // example, 8 pt and a 17-character serial give 136 pixels.
                int labelWidth = fontSize * serialText.Length;

                // The boxes only ever grow, never shrink. All four are widened together so the
                // column stays aligned.
                if (labelWidth > ucSysInfo_UserCtrl.m_sysInfo_serialNum_textBox.Width)
                {
                    ucSysInfo_UserCtrl.m_sysInfo_serialNum_textBox.Width = labelWidth;
                    ucSysInfo_UserCtrl.m_sysInfo_bundleNum_textBox.Width = labelWidth;
                    ucSysInfo_UserCtrl.m_sysInfo_VersionNum_textBox.Width = labelWidth;
                    ucSysInfo_UserCtrl.m_sysInfo_SubStatus_textBox.Width = labelWidth;
                }

                ucSysInfo_UserCtrl.m_sysInfo_serialNum_textBox.Text = serialText;
                ucSysInfo_UserCtrl.m_sysInfo_bundleNum_textBox.Text = device.BundleName;
                ucSysInfo_UserCtrl.m_sysInfo_VersionNum_textBox.Text = device.Version.ToString();
                ucSysInfo_UserCtrl.m_sysInfo_SubStatus_textBox.Text = device.SubscriptionStatus;

                // The handler keeps the status box current after the first fill.
                device.SubscriptionStatusChanged += Device_SubscriptionStatusChanged;

                // The bundle field is hidden for devices this setting flags by name.
                if (DeviceSettings.IsMicroscanDevice(device.Name))
                {
                    ucSysInfo_UserCtrl.makeBundleNumVisible(false);
                }
                else
                {
                    ucSysInfo_UserCtrl.makeBundleNumVisible(true);
                }

                // The preview and additional info are reset so they do not show details of a file
                // from the previous tab.
                SetPreviewPaneToDefault();

                // Clear the additional information pane.
                SetAdditionalInfoToDefault();
            }
            else
            {
                ClearSysInfo();
            }
        }

        private void Device_SubscriptionStatusChanged(object sender, EventArgs e)
        {
            if (e is DeviceEventArgs args)
            {
                try
                {
                    if ((args != null) && !string.IsNullOrEmpty(args.SubscriptionStatus))
                    {
                        // The status event can be raised off the UI thread, so the text box update
                        // is marshalled through Invoke. An empty or null status is ignored so the
                        // box keeps its last value.
                        this.Invoke(new MethodInvoker(() => ucSysInfo_UserCtrl.m_sysInfo_SubStatus_textBox.Text = args.SubscriptionStatus));
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged, because an exception thrown here would go back
                    // into the device code that raised the event.
                    TALTANOR.Common.Logger.WriteLine($"Exception thrown while processing a subscription status changed event: {ex.Message}");
                }
            }
        }

        // Clear serial number and version info from system info display
        private void ClearSysInfo()
        {
            ucSysInfo_UserCtrl.m_sysInfo_serialNum_textBox.Clear();
            ucSysInfo_UserCtrl.m_sysInfo_bundleNum_textBox.Clear();
            ucSysInfo_UserCtrl.m_sysInfo_VersionNum_textBox.Clear();
            ucSysInfo_UserCtrl.m_sysInfo_SubStatus_textBox.Clear();
        }
        #endregion
    }
}
