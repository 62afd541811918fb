using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Principal;
using System.Threading;
using System.Drawing;
using System.IO;
using Microsoft.Win32;

using DortaTro.XtFramework;
using TALTANOR.Common;
using TALTANOR.Viewer.Interface;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.DataManagement.VisualComponents.Properties;

namespace TALTANOR.DataManagement.VisualComponents
{
	public partial class DataManagerMain : UserControl
	{
		#region User Control Events

		private void RefreshSysInfo()
		{
			ClearSysInfo();
			PopulateSysInfo(ucDirectoryTree.SelectedDevice);
		}

		private void ucDefaultFolderUserCtrl_FolderSelected(object sender, DefaultFolderSelectedEventArgs e)
		{
			try
			{
				//verify folder exists
				if (Directory.Exists(e.Path) == false)
				{
					// A missing default folder is created without asking, and the file lists are
					// refreshed so the new folder appears before the tree moves to it.
					Directory.CreateDirectory(e.Path);
					RefreshFilesLists();
				}

				//if last clicked item is a folder, select parent directory
				ucDirectoryTree.SetTreeToDir(e.Path);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + " in DataManagement:FolderSelected", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void ucDefaultFolderUserCtrl_DragOver(object sender, DragEventArgs e)
		{
			if (ActiveFilesList == null)
			{
				return;
			}

			List<DortatroFile> files = (List<DortatroFile>)e.Data.GetData(typeof(List<DortatroFile>));
			DirectoryInfo targetFolder = ucDefaultFolderUserCtrl.DragDropTarget;
			if (targetFolder == null)
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			if (files == null || files.Count <= 0)
			{
				return;
			}

			//CTRL Key - Copy (Mono's X11 drag and drop gives no key state, so the modifier keys are read too)
			if (((e.KeyState & 8) == 8 || (ModifierKeys & Keys.Control) == Keys.Control) && ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy))
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}

			//SHIFT Key - Move
			if (((e.KeyState & 4) == 4 || (ModifierKeys & Keys.Shift) == Keys.Shift) && ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move))
			{
				e.Effect = DragDropEffects.Move;
				return;
			}

			//default behavior
			//if target path is on different logical drive, copy, else move
			string targetDriveRoot = Path.GetPathRoot(targetFolder.FullName);
			// Only the first file's root is compared, so the whole selection gets the effect
			// chosen for that file.
			string sourceDriveRoot = Path.GetPathRoot(files[0].FullPathName);
			if (targetDriveRoot != sourceDriveRoot)
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				//assuming move is always allowed if drag is enabled
				e.Effect = DragDropEffects.Move;
			}
		}

		private void ucDefaultFolderUserCtrl_DragDrop(object sender, DragEventArgs e)
		{
			if (ActiveFilesList == null)
			{
				return;
			}

			List<DortatroFile> files = (List<DortatroFile>)e.Data.GetData(typeof(List<DortatroFile>));
			DirectoryInfo targetFolder = ucDefaultFolderUserCtrl.DragDropTarget;
			if (targetFolder == null)
			{
				return;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				switch (e.Effect)
				{
					// Copy and Move come from the effect set in DragOver. The default branch
					// repeats the same drive-root rule for any other effect value.
					case DragDropEffects.Copy:
						this.CopyToFolder(targetFolder.FullName, files, true);
						break;
					case DragDropEffects.Move:
						this.MoveToFolder(targetFolder.FullName, files, true);
						break;
					default:
						string targetDriveRoot = Path.GetPathRoot(targetFolder.FullName);
						string sourceDriveRoot = Path.GetPathRoot(files[0].FullPathName);
						if (targetDriveRoot != sourceDriveRoot)
						{
							this.CopyToFolder(targetFolder.FullName, files, true);
						}
						else
						{
							this.MoveToFolder(targetFolder.FullName, files, true);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs even when a copy or move throws, so the list repaints, mouse capture is
				// released and the wait cursor is cleared.
				this.ActiveFilesList.Refresh();
				this.ActiveFilesList.Capture = false;
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion

		#region Additional Info Notes - related UI

		public void GetAdditionalInfo(DortatroFile file)
		{
			//clear all before populating
			SetAdditionalInfoToDefault();

			if (file.ContainsHeaderInfo == true)
			{
				string sAdditionalInfo = string.Empty;
				sAdditionalInfo = file.GetAdditionalInfo();
				// Tag is cleared before Text is set, so TextChanged finds no file and does not
				// mark the freshly loaded notes as dirty. Tag is set again only after the text is
				// in place.
				this.m_additionalNotes_textBox.Tag = null;
				this.m_additionalNotes_textBox.Text = sAdditionalInfo;
				if (file.FileExtension.ToLower().Equals("bmp") || file.FileExtension.ToLower().Equals("xml"))
				{
					//disable notes editing
					m_additionalNotes_textBox.Enabled = false;
				}
				else
				{
					//enable notes editing
					m_additionalNotes_textBox.Enabled = true;
					m_additionalNotes_textBox.BackColor = SystemColors.Window;
				}
				this.m_additionalNotes_textBox.ReadOnly = false;
				this.m_additionalNotes_textBox.Tag = file;
			}
		}

		public void SetAdditionalInfoToDefault()
		{

			//Before clearing the text - check if there are unsaved changes to the file (IsDirty)
			//prompt the user to save if there are changes
			if (m_additionalNotes_textBox.Tag is DortatroFile)
			{
				DortatroFile curFile = m_additionalNotes_textBox.Tag as DortatroFile;

				if (curFile.IsDirty == true)
				{
					SaveNotesInformation(curFile, true);
				}
			}

			this.m_additionalNotes_textBox.BackColor = Color.FromArgb(232, 232, 232);
			this.m_additionalNotes_textBox.Enabled = false;
			// Tag goes to null before Text is cleared, for the same reason as when loading:
			// clearing must not flag a file as dirty.
			this.m_additionalNotes_textBox.Tag = null;
			this.m_additionalNotes_textBox.Text = string.Empty;
			this.m_additionalNotes_textBox.ReadOnly = true;
		}

		public bool SetAdditionalInfoToFile(DortatroFile file, string notes)
		{
			bool bResult = false;
			if (file.ContainsHeaderInfo == true)
			{
				bResult = file.SetAdditionalInfo(notes);
			}

			return bResult;
		}

		/// <summary>
		/// With userConfirm false the prompt is skipped and the save goes ahead as if Yes was
		/// chosen. Returns true only when the notes were accepted and the save button was disabled.
		/// </summary>
		private bool SaveNotesInformation(DortatroFile file, bool userConfirm)
		{
			DialogResult dialogResult = DialogResult.Yes;

			//is this a save request from the save button? OR in response to a dirty file and change of file selection
			if (userConfirm == true)
			{
				dialogResult = MessageBox.Show(Resources.Text_App_AddNotesChangeMsg,
						Application.ProductName, 
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question);
			}

			if (dialogResult == DialogResult.No)
			{
                // Mark it as NOT dirty, but don't save the file.
                file.IsDirty = false;

				return false;
			}
			else if (dialogResult == DialogResult.Yes)
			{
				// Text that fails the header check is not written at all, and the file stays
				// dirty.
				if (MODISFileInfo.IsValidHeaderString(this.m_additionalNotes_textBox.Text) == false)
				{
					DialogResult result = MessageBox.Show(Resources.Text_App_AddNotesTooLongMsg, 
						Application.ProductName, MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);

					if (result == DialogResult.OK)
					{
						return false;
					}
				}
				else
				{
					if (SetAdditionalInfoToFile(file, this.m_additionalNotes_textBox.Text) == false)
					{
						MessageBox.Show(CommonStrings.Text_ErrorOccurred, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
			}
			else
			{
				return false;
			}

			if (this.ActiveFilesList != null)
			{
				this.ActiveFilesList.Refresh();
			}
			this.m_toolStripBtn_SaveFile.Enabled = false;

			return true;
		}

		private void m_additionalNotes_textBox_TextChanged(object sender, EventArgs e)
		{
			if (m_additionalNotes_textBox.Tag is DortatroFile)
			{
				// Only the first edit after loading sets the flag and enables the save button.
				// Later keystrokes skip this block.
				if (((DortatroFile)m_additionalNotes_textBox.Tag).IsDirty == false)
				{
					((DortatroFile)m_additionalNotes_textBox.Tag).IsDirty = true;
					m_toolStripBtn_SaveFile.Enabled = true;
				}
			}

			// This check runs on every change, so each keystroke past the limit shows the warning
			// again.
			if (MODISFileInfo.IsValidHeaderString(this.m_additionalNotes_textBox.Text) == false)
			{
				MessageBox.Show(Resources.Text_App_AddNotesSpaceWarningMsg,
					Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
		}

		#endregion

		#region Preview Pane

		private void SetPreviewPaneToDefault()
		{
			this.m_previewPane.Image = Properties.Resources.PreviewNotAvailable;
			this.m_previewPane.Tag = null;
			this.m_previewPane.SizeMode = PictureBoxSizeMode.CenterImage;
			this.m_PictureBoxToolTip.RemoveAll();
			this.m_PictureBoxToolTip.SetToolTip(this.m_previewPane, Properties.Resources.Text_App_PreviewNotAvailableMsg);
		}

		/// <summary>
		/// Shows a scaled thumbnail of an image file and remembers the file in the pane's Tag.
		/// Returns false when the file is missing, is not an image, or cannot be loaded, so callers
		/// can fall back to the default picture.
		/// </summary>
		private bool SetImageInPreviewPane(DortatroFile file, bool bResizing)
		{
			if (file.FileInfo.Exists == false)
			{
				return false;
			}

			if (file.Type == DortatroFileType.Image)
			{
				// Only need to recreate the image if the tag has changed or if we are
				// called from a resize event.
				if (( (m_previewPane.Tag == file) ) && (bResizing == false))
				{
					return true;
				}

				try
				{
					Cursor.Current = Cursors.WaitCursor;
					Image image = Image.FromFile(file.FullPathName);

					// Create a thumbnail that will fit in the picture box.
					int iWidth = 0;
					int iHeight = 0;

					// Get the dimensions of the actual image.
					iWidth = image.Width;
					iHeight = image.Height;

					// Thumbnail is set to the actual image dimensions. However, we need to scale it while maintaining
					// the aspect ratio.

					// Variables to calculate scale factor.
					Image imgThumbnail;
					// Both limits keep this ratio. For example, a 1600x1200 image in a 400x500
					// panel gives a ratio of 1.333. The width drops to 400 and the height to 300,
					// which already fits, so the height step leaves it alone.
					double imageAspectRatio = (double)iWidth / (double)iHeight;

					// Reduce width to fit in the display area.
					if (iWidth > this.splitContainer4.Panel2.Width)
					{
						iWidth = this.splitContainer4.Panel2.Width;
						iHeight = (int)(iWidth / imageAspectRatio);
					}

					// Reduce height to fit in the display area.
					if (iHeight > this.splitContainer4.Panel2.Height)
					{
						iHeight = this.splitContainer4.Panel2.Height;
						iWidth = (int)(iHeight * imageAspectRatio);
					}

					// Now create the thumbnail.
					imgThumbnail = image.GetThumbnailImage(iWidth, iHeight, null, System.IntPtr.Zero);

					this.m_previewPane.Image = imgThumbnail;
					this.m_PictureBoxToolTip.SetToolTip(this.m_previewPane, Path.GetFileName(file.FullFileName));
					// The full image is disposed once the separate thumbnail exists, so the source
					// file is not held open after the preview is shown.
					image.Dispose();

					this.m_previewPane.Tag = file;
					this.m_previewPane.SizeMode = PictureBoxSizeMode.CenterImage;
					Cursor.Current = Cursors.Default;
				}
				catch
				{
					// It's either not an image file or an unsupported format.
					return false;
				}

				return true;
			}
			else
			{
				return false;
			}
		}

		private void FreePreviewPane()
		{
			if (this.m_previewPane.Image != null)
			{
				this.m_previewPane.Image.Dispose();
			}
			this.m_previewPane.Image = null;
			this.m_previewPane.Tag = null;
			this.m_previewPane.Refresh();
			SetPreviewPaneToDefault();
		}

		private void PreviewPane_Resize(object sender, EventArgs e)
		{
			// When the form is being resized, dynamically resizing the 
			// preview image can be a bottleneck for resize speed.
			// Only allow live dynamic resizing if the preview is
			// currently visible.
			if (this.ActiveFilesList != ucFilesListDortatroFiles)
			{
				return;
			}

			if ((this.m_previewPane.Tag != null) && (this.m_previewPane.Tag.ToString() != ""))
			{
				if (ucFilesListDortatroFiles.SelectedFiles.Count != 1)
				{
					return;
				}
				DortatroFile srcFile = ucFilesListDortatroFiles.SelectedFiles[0];

				if (srcFile != null)
				{
					if (SetImageInPreviewPane(srcFile, true) == false)
					{
						SetPreviewPaneToDefault();
					}
				}
			}
		}
		#endregion

		#region File Operations (Copy, Move, Delete etc)

		/// <summary>
		/// Stops at the first failure and returns that file's result. An empty list returns false,
		/// because nothing was copied.
		/// </summary>
		private bool CopyToFolder(string targetFolder, List<DortatroFile> sourceFiles, bool bPerformRefresh)
		{
			bool result = false;
			foreach (DortatroFile file in sourceFiles)
			{
				result = CopyToFolder(targetFolder, file, bPerformRefresh);
				if (result == false)
				{
					break;
				}
			}
			return result;
		}

		private bool CopyToFolder(string targetFolder, DortatroFile sourceFile, bool bPerformRefresh)
		{
			// Free up the preview pane to release it from any file being viewed in preview.
			FreePreviewPane();

			// If the user declines to create the folder, or creating it fails, nothing is copied.
			if (CheckFolderExists(targetFolder) == false)
			{
				return false;
			}

			string newPathName = Path.Combine(targetFolder, sourceFile.FullFileName);

			bool result = DortatroFileMgmt.CopyFile(sourceFile.FullPathName, newPathName);

			if (bPerformRefresh == true)
			{
				this.RefreshFilesLists();
			}

			return result;
		}

		private bool CopyToDevice(IDevice device, List<DortatroFile> sourceFiles, bool bPerformRefresh)
		{
			bool result = false;
			foreach (DortatroFile file in sourceFiles)
			{
				result = CopyToDevice(device, file, bPerformRefresh);
				if (result == false)
				{
					break;
				}
			}
			return result;
		}

		private bool CopyToDevice(IDevice device, DortatroFile sourceFile, bool bPerformRefresh)
		{
			string devicePath = device.DataFolderPath;

			return this.CopyToFolder(devicePath, sourceFile, bPerformRefresh);
		}

		private void CopyFilesToFolder(List<DortatroFile> files, DirectoryInfo targetDir)
		{
			if (files != null && files.Count > 0 && targetDir != null)
			{
				//check whether the file is already in the target directory
				if (Path.GetDirectoryName(files[0].FullPathName) == targetDir.FullName)
				{
					MessageBox.Show(CommonStrings.Text_CannotMoveFileMsg + ": " + files[0].Name, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// A count of zero cannot reach this point because of the guard above.
				if (files.Count == 1)
				{
					DortatroFileMgmt.IsSingleFileOperation = true;
				}
				else if (files.Count > 1)
				{
					DortatroFileMgmt.IsSingleFileOperation = false;
				}

				DortatroFileMgmt.StartTransaction();

				foreach (DortatroFile file in files)
				{
					if (this.CopyToFolder(targetDir.FullName, file, false) == false)
					{
						break;
					}
				}

				// When the transaction does not succeed, the selection moves back one row.
				// Selected index 3 becomes 2; index 0 leaves nothing selected.
				if (DortatroFileMgmt.EndTransaction() == false)
				{
					if (this.ActiveFilesList.SelectedIndices.Length > 0)
					{
						// deselecting the file requires selection index. That's why we need to get 
						//selection value from selected index, if it's anthing but 0, we need to move
						//one file selection back
						int nSelectedIndex = this.ActiveFilesList.SelectedIndices[0];
						// Need to deselect the file after it has been moved.
						foreach (DortatroFile file in this.ActiveFilesList.SelectedFiles)
						{
							this.ActiveFilesList.DeSelectFile(file);
						}
						// Need to go back one file so that when the list is refreshed the correct file will
						// be selected and brought into view.
						if (nSelectedIndex >= 1)
						{
							this.ActiveFilesList.SelectFile(nSelectedIndex - 1);
						}
					}
				}
			}
		}

		private bool MoveToFolder(string targetFolder, List<DortatroFile> sourceFiles, bool bPerformRefresh)
		{
			bool result = false;
			foreach (DortatroFile file in sourceFiles)
			{
				result = MoveToFolder(targetFolder, file, bPerformRefresh);
				if (result == false)
				{
					break;
				}
			}
			return result;
		}

		private bool MoveToFolder(string targetFolder, DortatroFile sourceFile, bool bPerformRefresh)
		{
			// Free up the preview pane to release it from any file being viewed in preview.
			FreePreviewPane();

			string newPathName = Path.Combine(targetFolder, sourceFile.FullFileName);

			bool result = DortatroFileMgmt.MoveFile(sourceFile, newPathName);

			if (bPerformRefresh == true)
			{
				this.RefreshFilesLists();
			}

			return result;
		}

		private bool MoveToDevice(IDevice device, List<DortatroFile> sourceFiles, bool bPerformRefresh)
		{
			bool result = false;
			foreach (DortatroFile file in sourceFiles)
			{
				result = MoveToDevice(device, file, bPerformRefresh);
				if (result == false)
				{
					break;
				}
			}
			return result;
		}

		private bool MoveToDevice(IDevice device, DortatroFile sourceFile, bool bPerformRefresh)
		{
			string devicePath = device.DataFolderPath;

			return MoveToFolder(devicePath, sourceFile, bPerformRefresh);
		}

		private void MoveFilesToFolder(List<DortatroFile> files, DirectoryInfo targetDir)
		{
			if (files != null && files.Count > 0 && targetDir != null)
			{
				//check whether the file is already in the target directory
				if (Path.GetDirectoryName(files[0].FullPathName) == targetDir.FullName)
				{
					MessageBox.Show(CommonStrings.Text_CannotMoveFileMsg + ": " + files[0].Name, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				Cursor.Current = Cursors.WaitCursor;

				if (files.Count == 1)
				{
					DortatroFileMgmt.IsSingleFileOperation = true;
				}
				else if (files.Count > 1)
				{
					DortatroFileMgmt.IsSingleFileOperation = false;
				}

				DortatroFileMgmt.StartTransaction();

				foreach (DortatroFile file in files)
				{
					if (this.MoveToFolder(targetDir.FullName, file, false) == false)
					{
						break;
					}
					else
					{
						// Each moved file is dropped from the list at once, so a later failure
						// leaves only the files that were not moved.
						this.ActiveFilesList.Remove(file);
					}
				}

				if (DortatroFileMgmt.EndTransaction() == false)
				{
					if (this.ActiveFilesList.SelectedIndices.Length > 0)
					{
						// deselecting the file requires selection index. That's why we need to get 
						//selection value from selected index, if it's anthing but 0, we need to move
						//one file selection back
						int nSelectedIndex = this.ActiveFilesList.SelectedIndices[0];
						// Need to deselect the file after it has been moved.
						foreach (DortatroFile file in this.ActiveFilesList.SelectedFiles)
						{
							this.ActiveFilesList.DeSelectFile(file);
						}
						// Need to go back one file so that when the list is refreshed the correct file will
						// be selected and brought into view.
						if (nSelectedIndex >= 1)
						{
							this.ActiveFilesList.SelectFile(nSelectedIndex - 1);
						}
					}
				}
			}
		}

		private bool CheckFolderExists(string targetDir)
		{
			// Make sure the destination dir exists. If not, ask user
			// if they want us to create it.
			if (Directory.Exists(targetDir) == false)
			{
				// The trailing separator is trimmed only for display in the prompt.
				if (MessageBox.Show(targetDir.TrimEnd(Path.DirectorySeparatorChar) + Environment.NewLine + Environment.NewLine + CommonStrings.Text_FolderNotExistPrompt, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if (DortatroFileMgmt.CreateNewDirectory(targetDir) == false)
					{
						MessageBox.Show(CommonStrings.Text_ErrorOccurred, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					else
					{
						// The tree is refreshed so the newly created folder appears in it.
						this.ucDirectoryTree.Refresh();
					}
				}
				else
				{
					MessageBox.Show(CommonStrings.Text_FolderNotExist, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Empty input counts as success. On return, sourceFiles is replaced. For Cut it holds the
		/// files copied before any stop, and for Copy it is an empty list.
		/// </summary>
		private bool DoPaste(ref List<DortatroFile> sourceFiles, FileEditOperationType editOperation)
		{
			if (sourceFiles.Count <= 0)
			{
				// No transaction is started for an empty list.
				return true;
			}

			string targetPath = "";
			try
			{
				IDevice device = ucDirectoryTree.SelectedDevice;
				// A Dortatro device pastes into its data folder instead of the path selected in the
				// tree.
				if (device.IsDortatroDevice == true)
				{
					// For a device it is a special case
					targetPath = device.DataFolderPath;
				}
				else
				{
					targetPath = this.ucDirectoryTree.SelectedPath.FullName;
				}

				//reset status flag for hasChange
				if (sourceFiles.Count == 1)
				{
					DortatroFileMgmt.IsSingleFileOperation = true;
				}
				else if (sourceFiles.Count > 1)
				{
					DortatroFileMgmt.IsSingleFileOperation = false;
				}


				Cursor.Current = Cursors.WaitCursor;
				DortatroFileMgmt.StartTransaction();


				List<DortatroFile> fnFilelist = new List<DortatroFile>(sourceFiles.Count);
				foreach (DortatroFile file in sourceFiles)
				{
					if (editOperation == FileEditOperationType.Cut)
					{
						// Get the full path name of the file in the destination folder for the move.
						string newPathName = Path.Combine(targetPath, file.FullFileName);

						// Check to see if the file is being pasted into the folder is from the same path
						if (string.Compare(file.FullPathName, newPathName, true) == 0)
						{
							// This is a cut operation and the file is already in the destination folder
							DialogResult result;
							result = MessageBox.Show(CommonStrings.Text_CannotMoveFileMsg + ": " + file.FullFileName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
					}

					// Do the copy now.
					if (this.CopyToFolder(targetPath, file, false) == false)
					{
						break;
					}

					// If a cut operation, suck up the sourceFile into moveFileType
					if (editOperation == FileEditOperationType.Cut)
					{
						fnFilelist.Add(file);
					}
				}

				sourceFiles = fnFilelist;
			}
			catch
			{
				return false;
			}
			finally
			{
				// The transaction is ended on every path, including the early return and the
				// catch.
				DortatroFileMgmt.EndTransaction();
				Cursor.Current = Cursors.Default;
			}

			return true;
		}

		#endregion

		#region Keyboard Handling

		private void FilesList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.OpenSelectedFile();
			}
			else if (e.KeyCode == Keys.F5)
			{
				this.RefreshFilesLists();
			}
			//DEL or BackSpace - DeleteFile
			else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
			{
				DeleteSelectedFiles();
			}
		}

		private void ucDirectoryTree_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.F5)
			{
				this.RefreshDirectoryTree();
			}
		}
		#endregion

		#region TALTANOR Integration

		public void Initialize(IXtServiceBroker broker)
		{
			try
			{
				if (broker == null)
				{
					throw new ArgumentException("Parameter cannot be null", "broker");
				}

				m_xtBroker = broker;

				// Fill the UC
				this.Dock = DockStyle.Fill;

				//restore user's last view or editting
				ReadUserConfigSettings();

				//update UI text after reading user config settings
				UpdateUIText();

				LoadFileViewerServices();

				LoadDeviceConnectionWatcherService();
				if (m_deviceWatcher != null)
				{
					m_deviceWatcher.DeviceAdded		+= DeviceController_DeviceAdded;
					m_deviceWatcher.DeviceRemoved	+= DeviceController_DeviceRemoved;
					m_deviceWatcher.DeviceChanged	+= DeviceController_DeviceChanged;

					// Each device is added to the tree and to both the copy and move lists, so
					// every target stays available in all three places.
					foreach (IDevice device in m_deviceWatcher.DiskDevices)
					{
						ucDirectoryTree.AddDevice(device);
						AddToCopyList(device);
						AddToMoveList(device);
					}

					foreach (IDevice device in m_deviceWatcher.DortatroDevices)
					{
						ucDirectoryTree.AddDevice(device);
						AddToCopyList(device);
						AddToMoveList(device);
					}
				}

				// Refresh the directory list that may have been built in another thread
				ucDirectoryTree.Refresh();

				if (Directory.Exists(_lastFolderBrowsed) == false)
				{
					_lastFolderBrowsed = "";
				}

				// A connected Dortatro device takes priority over the last browsed folder. A folder
				// that no longer exists was reset to empty above, so it is skipped.
				if (m_deviceWatcher != null && m_deviceWatcher.DortatroDevices.Count > 0)
				{
					ucDirectoryTree.SelectDevice(m_deviceWatcher.DortatroDevices[0]);
				}
				else if (_lastFolderBrowsed != "")
				{
					ucDirectoryTree.SetTreeToDir(_lastFolderBrowsed);
				}

				//show or hide tabs according to the selected device
				ShowHideTabs(ucDirectoryTree.SelectedDevice);

				// Set the default file location path.
				ucDefaultFolderUserCtrl.Initialize();
				// The handler is attached only after Initialize, so the folder control's own setup
				// does not trigger it.
				ucDefaultFolderUserCtrl.FolderSelected	+= ucDefaultFolderUserCtrl_FolderSelected;
			}
			catch (Exception ex)
			{
				//Check for and inform if user is running system as a non-admin account
				System.Threading.Thread.GetDomain().SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);
				WindowsPrincipal winIDPrincipal = Thread.CurrentPrincipal as WindowsPrincipal;

				//check if above window's principal is running as an Administrator
				if (winIDPrincipal.IsInRole(WindowsBuiltInRole.Administrator) == false)
				{
					MessageBox.Show(Resources.Text_App_AdminPrivWarning, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					MessageBox.Show(ex.Message + " in DataManagement:Initialize", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void LoadFileViewerServices()
		{
			foreach (IXtServiceProvider prov in m_xtBroker.GetProvidersOf(typeof(IFileViewerService)))
			{
				IFileViewerService fileViewer = prov.GetService(typeof(IFileViewerService)) as IFileViewerService;
				if (fileViewer != null)
				{
					m_fileViewerServices.Add(fileViewer);
				}
			}
		}

		/// <summary>
		/// The first provider that returns a watcher is used, and any others are ignored.
		/// </summary>
		private void LoadDeviceConnectionWatcherService()
		{
			foreach (IXtServiceProvider prov in m_xtBroker.GetProvidersOf(typeof(IDeviceConnectionWatcher)))
			{
				m_deviceWatcher = prov.GetService(typeof(IDeviceConnectionWatcher)) as IDeviceConnectionWatcher;
				if (m_deviceWatcher != null)
				{
					break;
				}
			}
		}

		public MenuStrip MenuStrip
		{
			get
			{
				return this.menuStrip1;
			}
		}
		#endregion 

		#region Folder Location ToolStrip

		void ToolStripTextBoxFolderExplorer_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only Enter acts. Other keys type into the box as usual.
			if (e.KeyChar.Equals(Convert.ToChar(Keys.Return)))
			{
				string strFolderPathFromToolStrip = string.Empty;
				try
				{
					var parentSender = sender as ToolStripSpringTextBox;
					if (parentSender != null && !String.IsNullOrEmpty(parentSender.Text))
					{
						strFolderPathFromToolStrip = parentSender.Text;
						if (Directory.Exists(strFolderPathFromToolStrip))
						{
							//if last clicked item is a folder, select parent directory
							ucDirectoryTree.SetTreeToDir(strFolderPathFromToolStrip);
						}
						else
						{
							// Check out to see if we can retrieve working directory before throwing an exception.
							toolStripTextBoxFolderExplorer.Text = ucDirectoryTree.SelectedPath.FullName;
							throw new Exception(Resources.Text_FolderAccessError);
						}
					}
				}
				catch (Exception)
				{
					// Retrieve the working directory if any problem with folder access.
					toolStripTextBoxFolderExplorer.Text = ucDirectoryTree.SelectedPath.FullName;
					String strDispMsg = String.Empty;
					if (!String.IsNullOrEmpty(strFolderPathFromToolStrip))
					{
						strDispMsg = String.Format(Resources.Text_FolderAccessError + ": {0}", strFolderPathFromToolStrip);
					}
					else
					{
						strDispMsg = Resources.Text_FolderAccessError;
					}
                    MessageBox.Show(strDispMsg, Resources.Text_AccessIssueEncountered, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Marking Enter as handled stops it from reaching the control as a typed
				// character.
				e.Handled = true;
			}
		}

		#endregion


		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{
			// Settings are saved before components are disposed, while the controls still hold
			// their values; once the handle is gone, OnHandleDestroyed has saved them.
			if (IsHandleCreated)
				SaveUserConfigSettings();

			if (disposing && (components != null))
			{
				components.Dispose();
			}

			if (m_deviceWatcher != null)
			{
				m_deviceWatcher.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion 

	}
}
