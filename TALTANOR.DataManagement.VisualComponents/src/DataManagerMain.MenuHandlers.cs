/*
 * Handles the Data Manager's menu, toolbar and context-menu commands for files and folders. These
 * cover copying or moving the selected files to another device or a PC data folder, opening files
 * in an external program or a registered viewer service, emailing them, and cutting, copying and
 * pasting through the clipboard. They also print a screen capture and create, rename or delete
 * folders in the directory tree. Most handlers read the current selection from ActiveFilesList or
 * ucDirectoryTree and pass it to helper methods of the same partial class. Copy and move set the
 * IsSingleFileOperation flag on DortatroFileMgmt and then run between StartTransaction and
 * EndTransaction, refreshing the file lists afterwards. Clipboard cut and copy pack a key and the
 * selected paths into one text string, which paste splits apart again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using TALTANOR.Common;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.Viewer.Interface;

namespace TALTANOR.DataManagement.VisualComponents
{
    public partial class DataManagerMain : UserControl
    {
        #region event handlers
        /// <summary>
        /// Hides, rather than removes, the entry for the given device in the four Move To
        /// drop-downs: the toolbar button, the main menu and the two context menus. Find matches
        /// item Name against device.Name and, with false, looks only at direct children, so nested
        /// entries are not hidden. Every match is cast to ToolStripMenuItem before its Visible flag
        /// is cleared.
        /// </summary>
        private void HideMoveListDevice(IDevice device)
        {
            ToolStripItem[] toolItems = m_toolStripDropDownBtn_MoveTo.DropDownItems.Find(device.Name, false);
            ToolStripItem[] menuItems = moveToToolStripMenuItem.DropDownItems.Find(device.Name, false);
            ToolStripItem[] contextDL_MoveTo = m_contextDL_MoveTo.DropDownItems.Find(device.Name, false);
            ToolStripItem[] contextPre_MoveTo = m_contextPre_MoveTo.DropDownItems.Find(device.Name, false);

            foreach (ToolStripItem item in toolItems)
            {
                (item as ToolStripMenuItem).Visible = false;                
            }
            foreach (ToolStripItem item in menuItems)
            {
                (item as ToolStripMenuItem).Visible = false;
            }
            foreach (ToolStripItem item in contextDL_MoveTo)
            {
                (item as ToolStripMenuItem).Visible = false;
            }
            foreach (ToolStripItem item in contextPre_MoveTo)
            {
                (item as ToolStripMenuItem).Visible = false;
            }
        }

        /// <summary>
        /// Copies the selected files to the device stored in the clicked menu item's Tag. A
        /// destination flagged IsDortatroDevice receives the files through CopyToDevice. Any other
        /// destination gets them in a PC data folder, but only when the directory tree has a
        /// selected device; with neither, nothing is copied, though the finally block still runs.
        /// </summary>
        private void CopyTo_Handler(object sender, EventArgs e)
        {
            try
            {
                IDevice destDevice = (sender as ToolStripMenuItem).Tag as IDevice;
                IDevice sourceDevice = this.ucDirectoryTree.SelectedDevice;

                if (null == this.ActiveFilesList) return;
                List<DortatroFile> selectedFiles = this.ActiveFilesList.SelectedFiles;

                // The single-file flag is set before the transaction starts, so DortatroFileMgmt
                // knows whether one or several files take part. An empty selection shows a notice
                // and returns; because that return sits inside try, the finally block still calls
                // EndTransaction and refreshes the lists.
                if (1 == selectedFiles.Count)
                {
                    DortatroFileMgmt.IsSingleFileOperation = true;
                }
                else if (1 < selectedFiles.Count)
                {
                    DortatroFileMgmt.IsSingleFileOperation = false;
                }
                else
                {
                    MessageBox.Show(Properties.Resources.Text_App_NoFilesSelectedMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                DortatroFileMgmt.StartTransaction();
                if (destDevice.IsDortatroDevice)
                {					
                    this.CopyToDevice(destDevice, selectedFiles, false);
                }
                else if (null != sourceDevice)
                {
                    // The folder is looked up from CurrentlySelectedIDevice rather than from the
                    // Tag device, so a non-Dortatro destination means the PC data folder of the
                    // currently selected device.
                    string deviceDataFolder = this.GetPCDataFolder(this.CurrentlySelectedIDevice);
                    this.CopyToFolder(deviceDataFolder, selectedFiles, false);
                }
            }
            catch (Exception ex)
            {
                // Any error during the copy is reported to the user. The finally block still ends the
                // transaction, refreshes the lists and restores the cursor.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                DortatroFileMgmt.EndTransaction();
                this.RefreshFilesLists();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the selected files to the device in the clicked item's Tag. It does nothing when
        /// that device is the tree's selected device. There is no catch, so an exception leaves
        /// this method after the finally block has ended the transaction, refreshed the lists and
        /// reset the cursor.
        /// </summary>
        private void MoveTo_Handler(object sender, EventArgs e)
        {
            try
            {
                IDevice destDevice = (sender as ToolStripMenuItem).Tag as IDevice;
                IDevice sourceDevice = this.ucDirectoryTree.SelectedDevice;
                if (null == this.ActiveFilesList) return;
                // Interface-typed operands compare by reference, so only the very same device
                // object counts as the source.
                if (destDevice == sourceDevice) return;
                List<DortatroFile> selectedFiles = this.ActiveFilesList.SelectedFiles;
                
                // Same single-or-multiple split as in CopyTo_Handler. Zero files shows the notice
                // and returns through the finally block.
                if (selectedFiles.Count == 1)
                {
                    DortatroFileMgmt.IsSingleFileOperation = true;
                }
                else if (selectedFiles.Count > 1)
                {
                    DortatroFileMgmt.IsSingleFileOperation = false;
                }
                else
                {
                    MessageBox.Show(Properties.Resources.Text_App_NoFilesSelectedMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                DortatroFileMgmt.StartTransaction();
                if (destDevice.IsDortatroDevice)
                {
                    this.MoveToDevice(destDevice, selectedFiles, false);
                }
				else if (sourceDevice != null)
                {
                    // A non-Dortatro destination sends the files to the PC data folder of the
                    // source device. With no source device selected, the else branch returns
                    // without moving anything.
                    string deviceDataFolder = this.GetPCDataFolder(sourceDevice);
                    this.MoveToFolder(deviceDataFolder, selectedFiles, false);
                }
                else
                {
                    return;
                }

                // When EndTransaction reports false, the data list's selected files are deselected
                // and the item just above the first selected index is selected instead. For
                // example, with index 3 first in the selection, item 2 becomes selected. With
                // index 0, the list is left with no selection.
                if (!DortatroFileMgmt.EndTransaction()) // cancel navigating away from the selected item
                {
                    int selectedItemIndex = ActiveFilesList.SelectedIndices[0];

                    foreach (DortatroFile file in ucFilesListDortatroFiles.SelectedFiles)
                    {
                        ActiveFilesList.DeSelectFile(file);
                    }

                    if (selectedItemIndex >= 1)
                    {
                        ActiveFilesList.SelectFile(ActiveFilesList[selectedItemIndex - 1]);
                    }
                }
            }
            finally
            {
                // The finally block runs on every exit, including the early returns, and ends the
                // transaction, refreshes both lists and restores the cursor.
                DortatroFileMgmt.EndTransaction();
                this.RefreshFilesLists();
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
		/// Helper method to get the full PC data folder for a particular device. Method will work independent of the active tab in the Data Manager.
        /// </summary>
        /// <returns>Returns Data Folder.</returns>
        private string GetPCDataFolder(IDevice attachedDevice)
        {
            // The application data folder is both the base for device subfolders and the result
            // when no configured device name matches.
            string dataFolder = CommonResources.ApplicationDataFolder;
            string deviceName = attachedDevice.Name;
            if (deviceName.Contains("<") && deviceName.Contains(">"))
            {
                // Remove takes a start index and a count. The count runs from '<' to one character
                // past '>', limited to the end of the string, so the bracketed tag and the one
                // character after it are removed wherever the tag sits. For example,
                // "<A> Box" has '<' at 0 and '>' at 2, so four characters are removed and "Box" is
                // left.
                int tagStart = deviceName.IndexOf('<');
                deviceName = deviceName.Remove(tagStart, Math.Min(deviceName.IndexOf('>') - tagStart + 2, deviceName.Length - tagStart));
            }

            // throw away USB information
            if (deviceName.Contains("(TM)"))
            {
                // Everything from the first "(TM)" found at index 4 or later is cut off. For
                // example, "Scanner(TM) USB" has "(TM)" at index 7, so Remove(7) leaves "Scanner".
                deviceName = deviceName.Remove(deviceName.IndexOf("(TM)", 4));
            }

            Device[] deviceList = DeviceSettings.Settings.Devices;
            string destDir = dataFolder;
            // Only a name exactly equal to "DiskDrive", compared case-sensitively, uses the
            // device's own DataFolderPath instead of a folder under the application data folder.
            if (deviceName.Equals("DiskDrive"))
            {
                destDir = attachedDevice.DataFolderPath;
            }
            else
            {
                // Configured devices are matched ignoring case. The first match joins the data
                // folder with the subfolder path that ucDefaultFolderUserCtrl gives for the
                // cleaned name. With no match, destDir stays the bare data folder.
                foreach (Device device in deviceList)
                {
                    if (device.name.Equals(deviceName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        destDir = System.IO.Path.Combine(dataFolder, ucDefaultFolderUserCtrl.GetDeviceFolderPath(deviceName));
                        break;
                    }
                }
            }
            return destDir;
        }
        /// <summary>
        /// Open either the selected preset file
        /// or the data folder according to the selected
        /// folder.
        /// </summary>
        private void OpenSelectedFile()
        {
            if (this.ActiveFilesList == null)
                return;

            // Opening needs exactly one selected file. Zero and several selected files both show
            // the same notice.
            if (ActiveFilesList.SelectedFiles.Count != 1)
            {
                MessageBox.Show(Properties.Resources.Text_App_NoFilesMultipleFilesMsg,
                    Application.ProductName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            DortatroFile file = ActiveFilesList.SelectedFiles[0];
            if (null != file)
            {
                this.OpenFile(file);
            }
        }
        /// <summary>
        /// Open a file according to its type
        /// </summary>
        /// <param name="file">A dortatro file</param>
        private void OpenFile(DortatroFile file)
        {
            // Dispatch order: codes files go to the external codes viewer and PDFs to a browser
            // process. Every other type goes to the first registered viewer service that lists the
            // file's extension.
            IFileViewerService fileViewerService = null;
            if (DortatroFileType.DortatroCodesFile == file.Type)
            {
                OpenDortatroCodesFile(file);
                return;
            }
            if (DortatroFileType.Pdf == file.Type)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The path is wrapped in double quotes so a path with spaces reaches the
                    // browser as one argument. If starting the process throws, a warning is shown
                    // and the finally block still resets the cursor.
                    System.Diagnostics.Process.Start("IExplore.exe", "\"" + file.FullPathName + "\"");
                }
                catch (Exception) // catch any exception occurs during running the process
                {
                    MessageBox.Show(Properties.Resources.Text_App_AdobeWarningMsg,
                        Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
                return;
            }
            // find the service that is supporting the given file extension
            foreach (IFileViewerService service in m_fileViewerServices)
            {
                bool foundFileViewer = false;
                foreach (string ext in service.SupportedFileExtensions)
                {
                    // A leading dot is stripped from the service's extension before the
                    // case-insensitive compare, so ".XML" in SupportedFileExtensions matches a
                    // FileExtension of "xml". Services are checked in list order, and the first
                    // match wins.
                    string extension = ext;
                    if (extension.StartsWith(@"."))
                    {
                        extension = extension.Remove(0, 1);
                    }
                    extension = extension.ToUpper();
                    if (string.Compare(extension, file.FileExtension, true) == 0)
                    {
                        foundFileViewer = true;
                        break;
                    }
                }
                if (foundFileViewer)
                {
                    fileViewerService = service;
                    break;
                }
            }
			// When no service lists the extension, a warning is shown and nothing is opened.
			if (null == fileViewerService)
			{
				MessageBox.Show(Properties.Resources.Text_App_FileTypeUnsupportedMsg,
					Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Any exception from the viewer service becomes a generic load-failed warning. The
                // exception itself is neither shown nor logged.
                fileViewerService.ShowFile(file.FullPathName);
            }
            catch
            {
                MessageBox.Show(Properties.Resources.Text_App_FileLoadFailedMsg,
                    Application.ProductName, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Build a command line to the codes viewer and open 
        /// the selected file
        /// </summary>
        /// <param name="file"></param>
        private static void OpenDortatroCodesFile(DortatroFile file)
        {			
            try
            {
                // The fourteen values form the command line in this fixed order: the file path
                // first, then the print-header flag, the shop name, two address lines, city, state
                // or province, postal code, two phones and three messages, and last the timestamp
                // flag. A null preference value makes Replace throw, which ends in the catch
                // below.
                string[] parameters = {	file.FullPathName,
										ApplicationPreferences.Preferences.PrintShopHeader.ToString(),
										ApplicationPreferences.Preferences.ShopName,
										ApplicationPreferences.Preferences.ShopAddress1,
										ApplicationPreferences.Preferences.ShopAddress2,
										ApplicationPreferences.Preferences.ShopCity,
										ApplicationPreferences.Preferences.ShopStateProvince,
										ApplicationPreferences.Preferences.ShopZipPostalCode,
										ApplicationPreferences.Preferences.ShopPhone1,
										ApplicationPreferences.Preferences.ShopPhone2,
										ApplicationPreferences.Preferences.ShopMessage1,
										ApplicationPreferences.Preferences.ShopMessage2,
										ApplicationPreferences.Preferences.ShopMessage3,
										ApplicationPreferences.Preferences.UseTimestampInCodeScanViewer.ToString()};

                StringBuilder arguments = new StringBuilder();
                for (int index = 0; index < parameters.Length; index++)
                {
                    // Each value is wrapped in double quotes, with embedded quotes escaped by a
                    // backslash, and followed by a space. For example, A "B" becomes "A \"B\""
                    // plus a trailing space, so values containing spaces or quotes stay single
                    // arguments.
                    arguments.Append(string.Format("\"{0}\" ", parameters[index].Replace("\"", "\\\"")));
                }

                ProcessStartInfo processInfo = new ProcessStartInfo();
                processInfo.CreateNoWindow = true;
                processInfo.UseShellExecute = true;
                // The viewer executable path from settings is resolved relative to the
                // application's base directory.
                processInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Properties.Settings.Default.CodesViewerExePath);
                processInfo.WindowStyle = ProcessWindowStyle.Normal;
                processInfo.Arguments = arguments.ToString();

                // The using block disposes the returned Process object straight away. The viewer
                // keeps running, and this method does not wait for it.
                using (Process.Start(processInfo))
                {
                }
            }
            catch (Exception e)
            {
                // A missing executable is recognised only by this English message text; any other
                // failure logs its own message. Both cases then show the same load-failed warning.
                if (e.Message.Contains("The system cannot find the file specified"))
                {
                    Logger.WriteLine("ERROR: cannot find the Dortatro Codes Viewer application.");
                }
                else
                {
                    Logger.WriteLine(String.Format("ERROR while opening the codes file: {0}", e.Message));
                }

                MessageBox.Show(Properties.Resources.Text_App_FileLoadFailedMsg,
                    Application.ProductName, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }		
        }

        /// <summary>
        /// The menu's Email, Delete and Refresh items only delegate to the shared helpers that the
        /// toolbar and context menus also call.
        /// </summary>
        private void emailToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EmailSelectedFile();
        }

        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DeleteSelectedFiles();
        }

        private void refreshToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.RefreshAllControls();
        }
        /// <summary>
        /// Copy and cut differ only in the key placed before the colon. Paste reads that key back
        /// to decide whether to delete the source files afterwards.
        /// </summary>
        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CopyToClipboard(Glossary.ClipboardCopyKey + ":");
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipboard(Glossary.ClipboardCutKey + ":");
        }

        /// <summary>
        /// Packs the key and every selected path into one text entry: the paths are joined with
        /// Path.PathSeparator and the trailing separator is trimmed. For example, on Windows with
        /// key "K:" and files C:\a and C:\b, the clipboard gets "K:C:\a;C:\b". No active list or an
        /// empty selection leaves the clipboard untouched.
        /// </summary>
        private void CopyToClipboard(string key)
        {
            if ((null == this.ActiveFilesList) || (ActiveFilesList.SelectedFiles.Count < 1))
            {
                return;
            }
            foreach (DortatroFile file in ActiveFilesList.SelectedFiles)
            {
                key += file.FullPathName + System.IO.Path.PathSeparator;
            }
            key = key.TrimEnd(System.IO.Path.PathSeparator);
            //turns out that the Windows clipboard objects can only
            //hold one value at a time, so we're cramming a bunch of
            //values into one string and pulling them back apart when
            //someone pastes.
            Clipboard.Clear();
            // Passing false means the data is not kept on the clipboard once the application
            // exits.
            Clipboard.SetDataObject(key, false);
        }

        /// <summary>
        /// Reverses CopyToClipboard: the text is split at its first colon only, so colons inside
        /// Windows paths stay in the second part. Text without a colon, or whose first part does
        /// not start with Glossary.ClipboardKey, shows a warning and pastes nothing.
        /// </summary>
        private void pasteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                IDataObject dataInClipboard = Clipboard.GetDataObject();
                // Mono gives no data object at all for an empty clipboard.
                if (dataInClipboard != null && dataInClipboard.GetDataPresent(DataFormats.Text))
                {
                    string[] fileList = ((string)dataInClipboard.GetData(DataFormats.Text)).Split(":".ToCharArray(), 2);
                    if ((2 > fileList.Length) || (!fileList[0].StartsWith(Glossary.ClipboardKey)))
                    {
                        MessageBox.Show(Properties.Resources.Text_App_NoValidDortatroFilesMsg,
                            Application.ProductName, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return; //The clipboard holds text, but it is not
                        //in our cut/paste format
                    }
                    // The clipboard is cleared before the paste runs, so each cut or copy can be
                    // pasted only once.
                    Clipboard.Clear();
                    string[] files = fileList[1].Split(System.IO.Path.PathSeparator);
                    List<DortatroFile> fileListDortatroFile = new List<DortatroFile>(files.Length);
                    foreach (string file in files)
                    {
                        fileListDortatroFile.Add(new DortatroFile(file));
                    }
                    DataManagerMain.FileEditOperationType editOperationType;
                    // Only the cut key, compared ignoring case, means cut. Any other key that
                    // passed the prefix test is treated as a copy.
                    if (0 == string.Compare(fileList[0], Glossary.ClipboardCutKey, true))
                    {
                        editOperationType = DataManagerMain.FileEditOperationType.CutNPaste;
                    }
                    else
                    {
                        editOperationType = DataManagerMain.FileEditOperationType.CopyNPaste;
                    }

                    // DoPaste takes the list by ref, so the deletion after a cut acts on the list
                    // as DoPaste leaves it. Source files are deleted only when DoPaste returns
                    // true, and the file lists are refreshed either way.
                    if (DoPaste(ref fileListDortatroFile, editOperationType))
                    {
                        if (editOperationType == DataManagerMain.FileEditOperationType.CutNPaste)
                        {
                            DortatroFileMgmt.DeleteFiles(fileListDortatroFile);
                        }
                    }
                    RefreshFilesLists();
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Updates the Edit menu each time it opens. Paste is enabled only for clipboard text that
        /// starts with Glossary.ClipboardKey, and Copy and Cut only when at least one file is
        /// selected. With no active list, Copy and Cut keep their previous state.
        /// </summary>
        private void editToolStripMenuItem1_DropDownOpening(object sender, EventArgs e)
        {
            string res="";
            try
            {
                // If the clipboard cannot be read, the empty catch below leaves every menu item in
                // its previous enabled state.
                // Mono gives no data object at all for an empty clipboard, which means no text.
                res = (string)Clipboard.GetDataObject()?.GetData(DataFormats.Text);
                if ((null != res) && (res.StartsWith(Glossary.ClipboardKey)))
                {
                    this.pasteToolStripMenuItem1.Enabled = true;
                }
                else
                {
                    this.pasteToolStripMenuItem1.Enabled = false;
                }
                if (null != ActiveFilesList)
                {
                    if (ActiveFilesList.SelectedFiles.Count < 1)
                    {
                        this.copyToolStripMenuItem1.Enabled = false;
                        this.cutToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        this.copyToolStripMenuItem1.Enabled = true;
                        this.cutToolStripMenuItem.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both of these handlers only show the feature-not-available notice.
        /// </summary>
        private void backupETHOSToolStripMenuItem9_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Properties.Resources.Text_App_FeatureNotAvailMsg,
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void restoreETHOSToolStripMenuItem10_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Properties.Resources.Text_App_FeatureNotAvailMsg,
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void screenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Captures the control's area of the screen and sends it to the printer. The bitmap
            // has the control's size, and CopyFromScreen starts at the control's top-left corner
            // in screen coordinates. Anything covering the control on screen is therefore captured
            // too.
            Print print = new Print();
            Bitmap bitmapPrint = new Bitmap(this.Bounds.Width, this.Bounds.Height);
            // Capture image of encapsulated controls
            try
            {
                using (Graphics graphPrint = Graphics.FromImage(bitmapPrint))
                {
                    graphPrint.CopyFromScreen(this.PointToScreen(Point.Empty), Point.Empty, bitmapPrint.Size);
                }
                // Only the printer-missing exception is caught here. The bitmap is disposed in the
                // finally block on every path.
                print.PrintImage(bitmapPrint);
            }
            catch (System.Drawing.Printing.InvalidPrinterException)
            {
                // Mono's print dialog can be confirmed with no printer; printing then throws.
                MessageBox.Show(CommonStrings.Text_NoPrinters_Installed, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Clear resources
                if (null != bitmapPrint)
                {
                    bitmapPrint.Dispose();
                }
            }
        }

        #region Data List context menu methods

        /// <summary>
        /// Enables the data list's context items by selection size. No selection disables all of
        /// them, one file enables all, and several files enable everything except Load and Edit.
        /// </summary>
        private void m_DataListView_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (0 == ucFilesListDortatroFiles.SelectedFiles.Count)
            {
                // disable view all buttons
                this.m_contextDL_LoadFile.Enabled = false;
                this.m_contextDL_EmailFile.Enabled = false;
                this.m_contextDL_DeleteFile.Enabled = false;
                this.m_contextDL_CopyTo.Enabled = false;
                this.m_contextDL_MoveTo.Enabled = false;
                this.m_contextDL_Edit.Enabled = false;
            }
            else if (1 == ucFilesListDortatroFiles.SelectedFiles.Count)
            {
                this.m_contextDL_LoadFile.Enabled = true;
                this.m_contextDL_EmailFile.Enabled = true;
                this.m_contextDL_DeleteFile.Enabled = true;
                this.m_contextDL_CopyTo.Enabled = true;
                this.m_contextDL_MoveTo.Enabled = true;
                this.m_contextDL_Edit.Enabled = true;
            }
            else
            {
                this.m_contextDL_LoadFile.Enabled = false;
                this.m_contextDL_EmailFile.Enabled = true;
                this.m_contextDL_DeleteFile.Enabled = true;
                this.m_contextDL_CopyTo.Enabled = true;
                this.m_contextDL_MoveTo.Enabled = true;
                this.m_contextDL_Edit.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule for the presets list, which has no Load item, so only Edit is limited to a
        /// single selection.
        /// </summary>
        private void m_PresetsListView_ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (0 == ucFilesListPresets.SelectedFiles.Count)
            {
                // disable view all buttons
                m_contextPre_EmailFile.Enabled = false;
                m_contextPre_DeleteFile.Enabled = false;
                this.m_contextPre_CopyTo.Enabled = false;
                this.m_contextPre_MoveTo.Enabled = false;
                this.m_contextPre_Edit.Enabled = false;
            }
            else if (1 == this.ucFilesListPresets.SelectedFiles.Count)
            {
                m_contextPre_EmailFile.Enabled = true;
                m_contextPre_DeleteFile.Enabled = true;
                this.m_contextPre_CopyTo.Enabled = true;
                this.m_contextPre_MoveTo.Enabled = true;
                this.m_contextPre_Edit.Enabled = true;
            }
            else
            {
                m_contextPre_EmailFile.Enabled = true;
                m_contextPre_DeleteFile.Enabled = true;
                this.m_contextPre_CopyTo.Enabled = true;
                this.m_contextPre_MoveTo.Enabled = true;
                this.m_contextPre_Edit.Enabled = false;
            }
        }

        /// <summary>
        /// Context-menu items delegate to the same helpers as the toolbar and the main menu.
        /// </summary>
        private void m_contextMenu_LoadFile_Click(object sender, EventArgs e)
        {
            this.OpenSelectedFile();
        }

        private void m_contextMenu_EmailFile_Click(object sender, EventArgs e)
        {
            this.EmailSelectedFile();
        }



        private void m_contextMenu_DeleteFile_Click(object sender, EventArgs e)
        {
            DeleteSelectedFiles();
        }

        private void m_contextMenu_EditFile_Click(object sender, EventArgs e)
        {
            EditSelectedFile();
        }


        #endregion

        /// <summary>
        /// A highlighted directory, when set, takes precedence over the tree's selected path and
        /// brings its own device. The highlight is cleared after the folder is created, so later
        /// commands fall back to the selection.
        /// </summary>
        private void createNewFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo fullPath = null;
            IDevice attachedDevice = null;
            if (this.ucDirectoryTree.HighlightedDirectory != null)
            {
                fullPath = this.ucDirectoryTree.HighlightedDirectory;
                attachedDevice = this.ucDirectoryTree.HighlightedDirectoryDevice;
            }
            else
            {
                fullPath = this.ucDirectoryTree.SelectedPath;
                attachedDevice = this.ucDirectoryTree.SelectedDevice;
            }
            this.CreateNewFolder(attachedDevice, fullPath);
            this.ucDirectoryTree.ClearHighlightedDirectory();
        }

        /// <summary>
        /// Same highlighted-or-selected choice as for creating a folder, followed by the same
        /// clearing of the highlight.
        /// </summary>
        private void renameFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo fullPath = null;
            IDevice attachedDevice = null;
            if (this.ucDirectoryTree.HighlightedDirectory != null)
            {
                fullPath = this.ucDirectoryTree.HighlightedDirectory;
                attachedDevice = this.ucDirectoryTree.HighlightedDirectoryDevice;
            }
            else
            {
                fullPath = this.ucDirectoryTree.SelectedPath;
                attachedDevice = this.ucDirectoryTree.SelectedDevice;
            }
            this.RenameFolder(attachedDevice, fullPath);
            this.ucDirectoryTree.ClearHighlightedDirectory();
        }

        /// <summary>
        /// Renames a PC folder chosen in the tree. A null device returns silently, and folders on
        /// Dortatro devices and drive roots are refused with a message. The root check compares the
        /// full name with its Root's full name, so C:\ is refused but C:\Data is not.
        /// </summary>
        private void RenameFolder(IDevice device, DirectoryInfo directory)
        {
            if (null == device) return;

            if (device.IsDortatroDevice)
            {
                MessageBox.Show(Properties.Resources.Text_App_FolderModifyDortatroMsg,
                    Application.ProductName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            if (directory.FullName == directory.Root.FullName)
            {
                MessageBox.Show(string.Format(Properties.Resources.Text_App_CannotRenameRoot, Application.ProductName),
                    Application.ProductName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            // The dialog opens prefilled with the current name. An empty name leaves the folder as
            // it is.
            string newDirName = "";
            NewFolderDialog dialog = new NewFolderDialog();
            dialog.Text = Properties.Resources.Text_Dialog_RenameFolder;
            dialog.m_newFolderName.Text = directory.Name;
            dialog.ShowDialog();
            newDirName = dialog.m_newFolderName.Text.ToString();
            if (newDirName == string.Empty)
            {
                return;
            }

            try
            {
                // The tree is rebuilt and pointed at the directory only when RenameDirectory
                // reports success. The highlight is cleared whether the rename succeeds, fails or
                // throws.
                if (DortatroFileMgmt.RenameDirectory(directory, newDirName))
                {
                    this.RepopulateDirectoryTree(null);
                    this.ucDirectoryTree.SetTreeToDir(directory);
                }
            }
            finally
            {
                this.ucDirectoryTree.ClearHighlightedDirectory();
            }
        }


        /// <summary>
        /// Deletes the highlighted directory if one is set, otherwise the selected one, and then
        /// clears the highlight.
        /// </summary>
        private void deleteFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo fullPath = null;
            IDevice device = null;
            if (this.ucDirectoryTree.HighlightedDirectory != null)
            {
                fullPath = this.ucDirectoryTree.HighlightedDirectory;
                device = this.ucDirectoryTree.HighlightedDirectoryDevice;
            }
            else
            {
                fullPath = this.ucDirectoryTree.SelectedPath;
                device = this.ucDirectoryTree.SelectedDevice;
            }
            this.DeleteFolder(device, fullPath);
            this.ucDirectoryTree.ClearHighlightedDirectory();
        }

        #region Data Folder context menu methods

        /// <summary>
        /// Lets the user choose a new application data folder. The folder browser starts at the
        /// current folder when it exists, otherwise at the drive path from settings.
        /// </summary>
        private void changeDefaultFolderPathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string userSelectedFolderPath=string.Empty;
            string currentDataFolder = CommonResources.ApplicationDataFolder;

            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = Properties.Resources.Text_App_TALTANORDataFolderDlgMsg;
            if (Directory.Exists(currentDataFolder))
            {
                dlg.SelectedPath = currentDataFolder;
            }
            else
            {
                dlg.SelectedPath = Properties.Settings.Default.str_CDrive;
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                userSelectedFolderPath = dlg.SelectedPath;
                // This is an exact, case-sensitive string comparison, so only an identical path
                // counts as unchanged.
                if (userSelectedFolderPath == currentDataFolder)//if user has selected same folder then dont change that
                {
                    MessageBox.Show(Properties.Resources.Text_App_DefPathUnchangeMsg,
                        Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                // The new path is stored and the default-folder control refreshed. A cancelled
                // dialog changes nothing.
                CommonResources.ApplicationDataFolder = userSelectedFolderPath;
                this.ucDefaultFolderUserCtrl.Refresh();
            }
        }

        #endregion

        private void tsbRefreshFolderList_Click(object sender, EventArgs e)
        {
            this.RepopulateDirectoryTree(null);
        }

        /// <summary>
        /// The toolbar folder buttons use only the tree's selected path and device. Unlike the menu
        /// handlers, they neither use nor clear a highlighted directory.
        /// </summary>
        private void tsbCreateNewFolder_Click(object sender, EventArgs e)
        {
            DirectoryInfo fullPath = this.ucDirectoryTree.SelectedPath;
            IDevice attachedDevice = this.ucDirectoryTree.SelectedDevice;
            this.CreateNewFolder(attachedDevice, fullPath);
        }

        private void tsbDeleteFolder_Click(object sender, EventArgs e)
        {
            DirectoryInfo fullPath = this.ucDirectoryTree.SelectedPath;
            IDevice attachedDevice = this.ucDirectoryTree.SelectedDevice;
            this.DeleteFolder(attachedDevice, fullPath);
        }

        private void tsbRenameFolder_Click(object sender, EventArgs e)
        {
            DirectoryInfo fullPath = this.ucDirectoryTree.SelectedPath;
            IDevice attachedDevice = this.ucDirectoryTree.SelectedDevice;
            this.RenameFolder(attachedDevice, fullPath);
        }

        private void toolStripBtn_EmailFile_Click(object sender, EventArgs e)
        {
            this.EmailSelectedFile();
        }

        /// <summary>
        /// Opens a mail message with every selected file attached. The body is the same resource
        /// text followed by blank lines, a separator line and a footer. Five fixed market codes
        /// each get their own download footer, and any other market uses the footer from resources.
        /// </summary>
        private void EmailSelectedFile()
        {
            if (this.ActiveFilesList == null)
                return;
            // The no-active-list return comes before the wait cursor is set. Every path after this
            // line reaches the finally block that restores the cursor.
            this.Cursor = Cursors.WaitCursor;
            string footerSeparator = "_________________________________" + Environment.NewLine + Environment.NewLine;
            MAPIMailMessage email;
            if (CommonResources.Market.Equals("EG"))
            { email = new MAPIMailMessage(string.Empty, (Properties.Resources.Text_App_TALTANOREmailMsg3 + "\n\n\n\n\n" + footerSeparator + "Get ShopStream Connect for free! Download now from http://eu-downloads.example/product/454022.")); }
            else if (CommonResources.Market.Equals("GB"))
            {
                email = new MAPIMailMessage(string.Empty, (Properties.Resources.Text_App_TALTANOREmailMsg3 + "\n\n\n\n\n" + footerSeparator + "Get ShopStream Connect for free! Download now from https://uk-downloads.example/ukssc."));
               }
            else if (CommonResources.Market.Equals("AU"))
               { email = new MAPIMailMessage(string.Empty, (Properties.Resources.Text_App_TALTANOREmailMsg3 + "\n\n\n\n\n" + footerSeparator + "Get ShopStream Connect for free! Download now from http://au-downloads.example/diagnostics/downloads.")); }
            else if (CommonResources.Market.Equals("LE"))
                { email = new MAPIMailMessage(string.Empty, (Properties.Resources.Text_App_TALTANOREmailMsg3 + "\n\n\n\n\n" + footerSeparator + "Get ShopStream Connect for free! Download now from http://la-downloads.example/Downloads/SSConnect_EN.zip.")); }
            else if (CommonResources.Market.Equals("LS"))
            { email = new MAPIMailMessage(string.Empty, (Properties.Resources.Text_App_TALTANOREmailMsg3 + "\n\n\n\n\n" + footerSeparator + "Get ShopStream Connect for free! Download now from http://la-downloads.example/Downloads/SSConnect_SP.zip.")); }
            else
            { email = new MAPIMailMessage(string.Empty, (Properties.Resources.Text_App_TALTANOREmailMsg3 + "\n\n\n\n\n" + footerSeparator + Properties.Resources.Text_App_TALTANOREmailFooterMsg)); }
                      
            
            try
            {
                // The empty-selection check comes after the message is built, and its return still
                // passes through the finally block.
                if (ActiveFilesList.SelectedFiles.Count < 1)
                {
                    MessageBox.Show(Properties.Resources.Text_App_NoFilesSelectedMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                foreach (DortatroFile file in ActiveFilesList.SelectedFiles)
                {
                    email.Files.Add(file.FullPathName);
                }
                // Errors from attaching files or showing the mail dialog are reported with their
                // exception message.
                email.ShowDialog();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The toolbar Open and Delete buttons delegate to the same helpers as the menus.
        /// </summary>
        private void toolStripBtn_FileOpen_Click(object sender, EventArgs e)
        {
            this.OpenSelectedFile();
        }

        private void m_toolStripBtn_DeleteFile_Click(object sender, EventArgs e)
        {
            DeleteSelectedFiles();
        }
        #endregion
    }
}
