/*
 * Hosts the data manager screen as a WinForms user control: a folder tree, tabs for files, presets
 * and system info, and toolbars and menus whose captions come from resources. Four Copy To
 * drop-downs and four Move To drop-downs (toolbar, File menu, data list context menu and preset
 * list context menu) are kept in step by adding, removing and hiding one item per target in each
 * menu, keyed by the device's Name. Device added, removed and changed events drive these lists.
 * RefreshSubMenuLists rebuilds them in a fixed order: clear, add disk targets, add DortatroDevices
 * targets, then hide the selected device. CurrentlySelectedIDevice is the shared state that
 * decides the PC entry's destination and which device is hidden, and the last browsed folder is
 * written to the user settings when the handle is destroyed.
 */
namespace TALTANOR.DataManagement.VisualComponents
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.IO;
	using System.Net.NetworkInformation;
	using System.Windows.Forms;
	using DortaTro.XtFramework;
	using TALTANOR.Common;
	using TALTANOR.DeviceManagement.Interface;
	using TALTANOR.Viewer.Interface;


	public partial class DataManagerMain :UserControl
	{
		/// <summary>
		/// Starts as an empty string and is filled only by ReadUserConfigSettings;
		/// SaveUserConfigSettings writes the setting directly and does not update this field.
		/// </summary>
		private string _lastFolderBrowsed = "";

		private IXtServiceBroker m_xtBroker;
		/// <summary>
		/// Source of the devices that RefreshSubMenuLists builds the copy and move targets from;
		/// while it is null, a rebuild leaves all eight drop-downs empty.
		/// </summary>
		private IDeviceConnectionWatcher m_deviceWatcher;

		private List<IFileViewerService> m_fileViewerServices;
		/// <summary>
		/// Backing store of CurrentlySelectedIDevice; it decides where the PC entry of the copy and
		/// move lists points and which device RefreshSubMenuLists hides.
		/// </summary>
		private IDevice _currentlySelectedIDevice;

		private IContainer components;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem loadToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem emailToolStripMenuItem;
		private ToolStripMenuItem renameToolStripMenuItem;
		private ToolStripMenuItem refreshToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem copyToDeviceToolStripMenuItem;
		private ToolStripMenuItem moveToDeviceToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripMenuItem launchHelpToolStripMenuItem;
		private ToolStripMenuItem usersManualToolStripMenuItem;
		private ToolStripMenuItem aboutPCLink2007ToolStripMenuItem;
		private SplitContainer splitContainer1;
		private SplitContainer splitContainer2;
		private ImageList m_MyComputerTreeImages;
		private SplitContainer splitContainer3;
		private SplitContainer splitContainer4;
		private PictureBox m_previewPane;
		private ToolTip m_PictureBoxToolTip;
		private ToolStripButton m_EmailBtn;
		private ToolStripButton m_UpdateCheckBtn;
		private ToolStripButton m_DeleteFileBtn;
		private ToolStripPanel BottomToolStripPanel;
		private ToolStripPanel TopToolStripPanel;
		private ToolStripPanel RightToolStripPanel;
		private ToolStripPanel LeftToolStripPanel;
		private ToolStripContentPanel ContentPanel;
		private ToolStripDropDownButton m_MoveFileBtn;
		private ToolStripMenuItem eTHOSToolStripMenuItem;
		private ToolStripMenuItem mODISToolStripMenuItem;
		private ToolStripDropDownButton m_CopyFileBtn;
		private ToolStripMenuItem eTHOSToolStripMenuItem1;
		private ToolStripMenuItem mODISToolStripMenuItem1;
		private ToolStripMenuItem eTHOSToolStripMenuItem2;
		private ToolStripMenuItem moToolStripMenuItem;
		private ToolStripMenuItem eTHOSToolStripMenuItem3;
		private ToolStripMenuItem mODISToolStripMenuItem2;
		private ToolStripMenuItem toolsToolStripMenuItem;
		private ToolStripMenuItem updateToolStripMenuItem;
		private ToolStripMenuItem eTHOSToolStripMenuItem4;
		private ToolStripMenuItem mODISToolStripMenuItem3;
		private ToolStripMenuItem backupToolStripMenuItem;
		private ToolStripMenuItem eTHOSToolStripMenuItem5;
		private ToolStripMenuItem restoreToolStripMenuItem;
		private ToolStripMenuItem eTHOSToolStripMenuItem6;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem optionsToolStripMenuItem;
		private ToolStripMenuItem fileToolStripMenuItem1;
		private ToolStripMenuItem copyToToolStripMenuItem;
		private ToolStripMenuItem moveToToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem1;
		private ToolStripMenuItem renameToolStripMenuItem1;
		private ToolStripMenuItem emailToolStripMenuItem1;
		private ToolStripMenuItem refreshToolStripMenuItem1;
		private ToolStripMenuItem editToolStripMenuItem1;
		private ToolStripMenuItem copyToolStripMenuItem1;
		private ToolStripButton m_toolStripBtn_EmailFile;
		private ToolStripMenuItem pasteToolStripMenuItem1;
		private ToolStripMenuItem toolsToolStripMenuItem1;
		private ToolStripMenuItem eTHOSToolStripMenuItem9;
		private ToolStripMenuItem eTHOSToolStripMenuItem10;
		private ToolStripMenuItem optionsToolStripMenuItem1;
		private ToolStripButton m_toolStripBtn_DeleteFile;
		private ToolStripDropDownButton m_toolStripDropDownBtn_CopyTo;
		private ToolStripDropDownButton m_toolStripDropDownBtn_MoveTo;
		private ToolStripButton m_toolStripBtn_FileOpen;
		private ToolStripButton m_toolStripBtn_EditFile;
		private ToolStripMenuItem loadFileToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ContextMenuStrip m_DataListView_ContextMenu;
		private ImageList m_FileImages;
		private ToolStripMenuItem m_contextDL_LoadFile;
		private ToolStripMenuItem m_contextDL_EmailFile;
		private ToolStripMenuItem m_contextDL_DeleteFile;
		private ToolStripMenuItem m_contextDL_CopyTo;
		private ToolStripMenuItem m_contextDL_MoveTo;
		private ToolStripMenuItem m_contextDL_Edit;
		private ToolStripSeparator toolStripSeparator8;
		private ContextMenuStrip m_folderList_contextMenu;
		private ToolStripMenuItem refreshFolderListToolStripMenuItem;
		private ToolStripMenuItem createNewFolderToolStripMenuItem;
		private ToolStripMenuItem cutToolStripMenuItem;
		public TextBox m_additionalNotes_textBox;
		private ToolStripButton m_toolStripBtn_SaveFile;
		private ToolStripMenuItem changeDefaultFolderPathToolStripMenuItem;
		private DirectoryTreeUserControl ucDirectoryTree;
		private TabControl m_tabPageContainer;
		private TabPage m_fileList_tabPage;
		private TabPage m_presets_tabPage;
		private TabPage m_SysInfo_tabPage;
		private SysInfo_UserCtrl ucSysInfo_UserCtrl;
		private FilesListDortatroFiles ucFilesListDortatroFiles;
		private FilesListPresets ucFilesListPresets;
		private ToolStrip m_ToolBarStrip;
		private ContextMenuStrip m_PresetsListView_ContextMenu;
		private ToolStripMenuItem m_contextPre_EmailFile;
		private ToolStripMenuItem m_contextPre_DeleteFile;
		private ToolStripMenuItem m_contextPre_Edit;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem m_contextPre_CopyTo;
		private ToolStripMenuItem m_contextPre_MoveTo;
		private DefaultFolderUserCtrl ucDefaultFolderUserCtrl;
		private ToolStripMenuItem renameFolderToolStripMenuItem;
		private ToolStripMenuItem deleteFolderToolStripMenuItem;
		private ToolStrip m_titleBarToolStrip;
		private ToolStrip tsDirectoryTree;
		private ToolStripButton tsbRefreshFolderList;
		private ToolStripButton tsbCreateNewFolder;
		private ToolStripButton tsbDeleteFolder;
		private ToolStripButton tsbRenameFolder;
		private ToolStripContainer tscDirectoryTree;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem printToolStripMenuItem;
		private ToolStripMenuItem screenToolStripMenuItem;
		private ToolStripSpringTextBox toolStripTextBoxFolderExplorer;


		public DataManagerMain()
		{
			// InitializeComponent creates menuStrip1 and the other designer controls, so it has to
			// run before the strip is added to Controls below.
			InitializeComponent();
			// The hidden menu strip belongs to this control, so Mono finds the form of the items
			// the host merges from it and matches their shortcut keys; on Windows it stays empty.
			Controls.Add(menuStrip1);

			// The viewer service list starts empty rather than null, so code that adds to it or
			// iterates it needs no null check.
			m_fileViewerServices = new List<IFileViewerService>();
		}

		/// <summary>
		/// Plain get and set with no side effects: changing the selection does not rebuild the copy
		/// or move targets, so RefreshSubMenuLists has to follow for the PC entry path and the
		/// hidden device to match the new selection.
		/// </summary>
		public IDevice CurrentlySelectedIDevice
		{
			get { return _currentlySelectedIDevice; }
			set { _currentlySelectedIDevice = value; }
		}

		/// <summary>
		/// Assigns the localized captions and tooltips from the resource strings; several controls
		/// share one resource, for example Text_App_FileMenuLoad for the File menu Load entry, the
		/// toolbar open button and the data list context menu.
		/// </summary>
		private void UpdateUIText()
		{
			// The control's own caption is the product name taken from the application's assembly,
			// not a resource string.
			Text = Application.ProductName;

			m_fileList_tabPage.Text = Properties.Resources.Text_App_DataTabName;
			m_presets_tabPage.Text = Properties.Resources.Text_App_PresetTabName;
			m_SysInfo_tabPage.Text = Properties.Resources.Text_App_SysInfoTabName;

			// "File" Menu
			fileToolStripMenuItem1.Text = Properties.Resources.Text_App_FileMenuFile;
			loadFileToolStripMenuItem.Text = Properties.Resources.Text_App_FileMenuLoad;
			loadFileToolStripMenuItem.ToolTipText = Properties.Resources.Text_App_FileMenuLoad;
			copyToToolStripMenuItem.Text = Properties.Resources.Text_App_FileMenuCopy;
			copyToToolStripMenuItem.ToolTipText = Properties.Resources.Text_App_FileMenuCopyTTip;
			moveToToolStripMenuItem.Text = Properties.Resources.Text_App_FileMenuMove;
			moveToToolStripMenuItem.ToolTipText = Properties.Resources.Text_App_FileMenuMoveTTip;
			deleteToolStripMenuItem1.Text = Properties.Resources.Text_App_FileMenuDelete;
			deleteToolStripMenuItem1.ToolTipText = Properties.Resources.Text_App_FileMenuDeleteTTip;
			renameToolStripMenuItem1.Text = Properties.Resources.Text_App_FileMenuEdit;
			renameToolStripMenuItem1.ToolTipText = Properties.Resources.Text_App_FileMenuEditTTip;
			emailToolStripMenuItem1.Text = Properties.Resources.Text_App_FileMenuEmail;
			emailToolStripMenuItem1.ToolTipText = Properties.Resources.Text_App_FileMenuEmailTTip;
			refreshToolStripMenuItem1.Text = Properties.Resources.Text_App_FileMenuRefresh;
			refreshToolStripMenuItem1.ToolTipText = Properties.Resources.Text_App_FileMenuRefreshTTip;
			printToolStripMenuItem.Text = Properties.Resources.Text_App_PrintMenu;
			printToolStripMenuItem.ToolTipText = Properties.Resources.Text_App_PrintMenu;
			screenToolStripMenuItem.Text = Properties.Resources.Text_App_ScreenMenu;
			screenToolStripMenuItem.ToolTipText = Properties.Resources.Text_App_ScreenMenu;

			// "Edit" Menu
			editToolStripMenuItem1.Text = Properties.Resources.Text_App_FileMenuEdit;
			editToolStripMenuItem1.ToolTipText = Properties.Resources.Text_App_FileMenuEdit;
			cutToolStripMenuItem.Text = Properties.Resources.Text_App_EditMenuCutFiles;
			cutToolStripMenuItem.ToolTipText = Properties.Resources.Text_App_EditMenuCutFiles;
			copyToolStripMenuItem1.Text = Properties.Resources.Text_App_EditMenuCopyFiles;
			copyToolStripMenuItem1.ToolTipText = Properties.Resources.Text_App_EditMenuCopyFiles;
			pasteToolStripMenuItem1.Text = Properties.Resources.Text_App_EditMenuPasteFiles;
			pasteToolStripMenuItem1.ToolTipText = Properties.Resources.Text_App_EditMenuPasteFiles;

			// "Tools" Menu
			toolsToolStripMenuItem1.Text = Properties.Resources.Text_App_ToolsMenu;
			toolsToolStripMenuItem1.ToolTipText = Properties.Resources.Text_App_ToolsMenu;
			optionsToolStripMenuItem1.Text = Properties.Resources.Text_App_ToolsMenuOptions;
			optionsToolStripMenuItem1.ToolTipText = Properties.Resources.Text_App_ToolsMenuOptions;
			changeDefaultFolderPathToolStripMenuItem.Text = Properties.Resources.Text_App_ToolsMenuChangeDefFldr;
			changeDefaultFolderPathToolStripMenuItem.ToolTipText = Properties.Resources.Text_App_ToolsMenuChangeDefFldrTTip;

			// Toolbar
			m_toolStripBtn_FileOpen.ToolTipText = Properties.Resources.Text_App_FileMenuLoad;
			m_toolStripBtn_EmailFile.ToolTipText = Properties.Resources.Text_App_FileMenuEmailTTip;
			m_toolStripBtn_DeleteFile.ToolTipText = Properties.Resources.Text_App_FileMenuDeleteTTip;
			m_toolStripBtn_EditFile.ToolTipText = Properties.Resources.Text_App_FileMenuEditTTip;
			m_toolStripDropDownBtn_CopyTo.ToolTipText = Properties.Resources.Text_App_FileMenuCopy;
			m_toolStripDropDownBtn_MoveTo.ToolTipText = Properties.Resources.Text_App_FileMenuMove;
			m_toolStripBtn_SaveFile.ToolTipText = Properties.Resources.Text_App_ToolbarSaveNotes;

			// File ListView
			m_contextDL_LoadFile.Text = Properties.Resources.Text_App_FileMenuLoad;
			m_contextDL_EmailFile.Text = Properties.Resources.Text_App_FileMenuEmailTTip;
			m_contextDL_DeleteFile.Text = Properties.Resources.Text_App_FileMenuDeleteTTip;
			m_contextDL_Edit.Text = Properties.Resources.Text_App_FileMenuEdit;
			m_contextDL_CopyTo.Text = Properties.Resources.Text_App_FileMenuCopy;
			m_contextDL_MoveTo.Text = Properties.Resources.Text_App_FileMenuMove;

			// Preset ListView
			m_contextPre_EmailFile.Text = Properties.Resources.Text_App_FileMenuEmailTTip;
			m_contextPre_CopyTo.Text = Properties.Resources.Text_App_FileMenuEmailTTip;
			m_contextPre_DeleteFile.Text = Properties.Resources.Text_App_FileMenuDeleteTTip;
			m_contextPre_Edit.Text = Properties.Resources.Text_App_FileMenuEdit;
			m_contextPre_CopyTo.Text = Properties.Resources.Text_App_FileMenuCopy;
			m_contextPre_MoveTo.Text = Properties.Resources.Text_App_FileMenuMove;

			// Folder ListView
			refreshFolderListToolStripMenuItem.Text = Properties.Resources.Text_App_ContextMenuRefreshFldrs;
			// The folder context menu and the folder toolbar below draw on the same four
			// resources, so both show the same wording.
			createNewFolderToolStripMenuItem.Text = Properties.Resources.Text_App_ContextMenuCreateFldr;
			renameFolderToolStripMenuItem.Text = Properties.Resources.Text_App_ContextMenuRenameFolder;
			deleteFolderToolStripMenuItem.Text = Properties.Resources.Text_App_ContextMenuDeleteFolder;

			// Folder toolbar
			tsbRefreshFolderList.Text = Properties.Resources.Text_App_ContextMenuRefreshFldrs;
			tsbRefreshFolderList.ToolTipText = Properties.Resources.Text_App_ContextMenuRefreshFldrs;
			tsbCreateNewFolder.Text = Properties.Resources.Text_App_ContextMenuCreateFldr;
			tsbCreateNewFolder.ToolTipText = Properties.Resources.Text_App_ContextMenuCreateFldr;
			tsbDeleteFolder.Text = Properties.Resources.Text_App_ContextMenuDeleteFolder;
			tsbDeleteFolder.ToolTipText = Properties.Resources.Text_App_ContextMenuDeleteFolder;
			tsbRenameFolder.Text = Properties.Resources.Text_App_ContextMenuRenameFolder;
			tsbRenameFolder.ToolTipText = Properties.Resources.Text_App_ContextMenuRenameFolder;

			// Tool Strip labels
			m_toolStripBtn_FileOpen.Text = Properties.Resources.Text_App_ToolstripOpen;
			m_toolStripBtn_EmailFile.Text = Properties.Resources.Text_App_ToolstripEmail;
			m_toolStripBtn_EditFile.Text = Properties.Resources.Text_App_ToolstripEdit;
			m_toolStripBtn_DeleteFile.Text = Properties.Resources.Text_App_ToolstripDelete;
			m_toolStripBtn_SaveFile.Text = Properties.Resources.Text_App_ToolstripSave;
		}

		/// <summary>
		/// The settings are saved here, while the folder tree still holds its selection: under Mono
		/// a tree whose handle is gone answers the node selected before its handle was made.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Saving comes before the base call, while the tree still reports its current device
			// and folder.
			SaveUserConfigSettings();
			base.OnHandleDestroyed(e);
		}

		// User app settings
		private void ReadUserConfigSettings()
		{
			// Copies the stored path into the field only; nothing here moves the folder tree to
			// that folder.
			_lastFolderBrowsed = Properties.Settings.Default.LastFolderBrowsed;
		}

		/// <summary>
		/// Picks the folder to remember from the tree's current device and folder, then writes the
		/// settings. Example: a fixed drive that is not IsDortatroDevice with folder D:\Work
		/// selected stores D:\Work; a removable drive stores CommonResources.ApplicationDataFolder.
		/// </summary>
		private void SaveUserConfigSettings()
		{
			try
			{
				// If reading the tree throws, the finally block still saves the settings before
				// the exception leaves the method.
				IDevice selectedDevice = ucDirectoryTree.SelectedDevice;
				DirectoryInfo selectedFolderPath = ucDirectoryTree.SelectedPath;
				// With no device selected, the stored path is left as it was, but the settings are
				// still saved.
				if (selectedDevice != null)
				{
					/* If it's a PC drive rememeber the last folder the user was browsing. */
					if ((!selectedDevice.IsDortatroDevice) &&
						(selectedDevice.DriveType == DriveType.Fixed) &&
						(selectedFolderPath != null))
					{
						// Only a fixed, non-Dortatro drive with a selected folder is remembered by
						// full path.
						Properties.Settings.Default.LastFolderBrowsed = selectedFolderPath.FullName;
					}
					else
					{
						// A Dortatro device, a non-fixed drive or a missing folder falls back to
						// the application data folder, so the stored path does not point at a
						// device or drive that may be gone.
						Properties.Settings.Default.LastFolderBrowsed = CommonResources.ApplicationDataFolder;
					}
				}
			}
			finally
			{
				// Save writes the settings even when the path was not changed above.
				Properties.Settings.Default.Save();
			}
		}

		private void RefreshAllControls()
		{
			// Refreshes the folder tree first, then the file lists, the preview image and the
			// system info tab, in that order.
			RefreshDirectoryTree();
			RefreshFilesLists();
			// PictureBox.Refresh invalidates the preview and repaints it at once instead of
			// waiting for the next paint cycle.
			m_previewPane.Refresh();
			RefreshSysInfo();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			// Because the notes box gets its Font set explicitly, it stops following the parent's
			// font and stays bold; each change builds a new bold Font from the control's current
			// one.
			m_additionalNotes_textBox.Font = new Font(Font, FontStyle.Bold);
			base.OnFontChanged(e);
		}

		private void DeviceController_DeviceAdded(object sender, DeviceEventArgs e)
		{
			// Copy and move entries for the new device are appended to the end of each drop-down;
			// a disk that does not match str_CDrive and is not IsDortatroDevice gets none.
			ucDirectoryTree.AddDevice(e.Device);
			AddToCopyList(e.Device);
            AddToMoveList(e.Device);
			// Selecting the new device comes after its menu entries are built, so those entries
			// use the selection that was current before the device was added.
			ucDirectoryTree.SelectDevice(e.Device);
			ucDirectoryTree.Refresh();
		}

		private void DeviceController_DeviceRemoved(object sender, DeviceEventArgs e)
		{
			// RemoveByKey removes the first item whose Name equals device.Name, and a device
			// without an entry leaves the lists unchanged.
			ucDirectoryTree.RemoveDevice(e.Device);
			RemoveFromCopyList(e.Device);
            RemoveFromMoveList(e.Device);
			// The comparison on interface references is by identity, so only the same object that
			// was selected triggers clearing the disconnected drive.
			if (CurrentlySelectedIDevice == e.Device)
			{
				ucDirectoryTree.ClearDisconnectedDrive(e.Device);
			}
		}

		private void DeviceController_DeviceChanged(object sender, DeviceEventArgs e)
		{
			// Reuses the folder list refresh handler, passing the device event as its arguments,
			// then rebuilds the system info and the copy and move targets from scratch.
			refreshFolderListToolStripMenuItem_Click(sender, e);
			RefreshSysInfo();
			RefreshSubMenuLists();
		}

		/// <summary>
		/// Rebuilds all eight drop-downs from the watcher. Example: with one disk matching
		/// str_CDrive and a selected IsDortatroDevice device, each list gets a PC entry pointing at
		/// GetPCDataFolder of the selection, then the device's own entry, which is then hidden,
		/// leaving only the PC entry visible.
		/// </summary>
		private void RefreshSubMenuLists()
		{
			// Clearing first removes items hidden by an earlier rebuild, so no entry is doubled
			// when the lists are filled again.
			m_toolStripDropDownBtn_CopyTo.DropDownItems.Clear();
			copyToToolStripMenuItem.DropDownItems.Clear();
			m_contextDL_CopyTo.DropDownItems.Clear();
			m_contextPre_CopyTo.DropDownItems.Clear();

			m_toolStripDropDownBtn_MoveTo.DropDownItems.Clear();
			moveToToolStripMenuItem.DropDownItems.Clear();
			m_contextDL_MoveTo.DropDownItems.Clear();
			m_contextPre_MoveTo.DropDownItems.Clear();

			if (m_deviceWatcher != null)
			{
				// Disk devices are added before DortatroDevices, so the PC entry appears ahead of
				// the device entries in each menu.
				foreach (IDevice device in m_deviceWatcher.DiskDevices)
				{
					AddToCopyList(device);
                    AddToMoveList(device);
				}
				foreach (IDevice device in m_deviceWatcher.DortatroDevices)
				{
					AddToCopyList(device);
                    AddToMoveList(device);
				}
			}

			// Hiding happens after the rebuild, because the entries must exist before they can be
			// found. Only a selected Dortatro device is hidden, so it is not offered as a target
			// for itself. A selected PC drive stays listed.
			if ((CurrentlySelectedIDevice != null) && (CurrentlySelectedIDevice.IsDortatroDevice))
			{
				HideCopyListDevice(CurrentlySelectedIDevice);
				HideMoveListDevice(CurrentlySelectedIDevice);
			}
		}

		/// <summary>
		/// Only a non-Dortatro disk whose drive letter starts with the str_CDrive setting, or a
		/// Dortatro device, gets a copy target. Any other disk returns before a menu item is made.
		/// </summary>
		private void AddToCopyList(IDevice device)
		{

			string caption;
			Image image;
			string destinationFolderPath;
			// The click handler is the only difference from AddToMoveList, which repeats this same
			// choice of caption, image and destination.
			EventHandler OnClickHandler = CopyTo_Handler;

			// The IsDortatroDevice test comes first, so a device with that flag set is never taken
			// for the PC entry even if its drive letter matches the str_CDrive setting.
			if ((!device.IsDortatroDevice) && (device.DriveLetter.StartsWith(Properties.Settings.Default.str_CDrive)))
			{
				caption = Properties.Resources.Text_PCDataFolder;
				// The PC entry has no image; device entries below use the device's own image.
				image = null;
				if (CurrentlySelectedIDevice != null)
				{
					// With a Dortatro device selected, the PC entry points at the PC data folder
					// kept for that device. Otherwise it uses the disk's own data folder. The path
					// is fixed when the item is built, so a later change of selection needs
					// RefreshSubMenuLists to update it.
					if (CurrentlySelectedIDevice.IsDortatroDevice)
					{
						destinationFolderPath = GetPCDataFolder(CurrentlySelectedIDevice);
					}
					else
					{
						destinationFolderPath = device.DataFolderPath;
					}
				}
				else
				{
					destinationFolderPath = device.DataFolderPath;
				}
			}
			else if (device.IsDortatroDevice)
			{
				// A device entry is captioned with the device's name and points at that device's
				// own data folder, whatever is selected.
				caption = device.Name;
				image = device.DeviceImage;
				destinationFolderPath = device.DataFolderPath;
			}
			else
			{
				return;
			}

			// Four separate items are built because a ToolStripItem belongs to one collection at a
			// time; adding the same instance to a second menu would take it out of the first.
			ToolStripMenuItem toolbarToolStripMenuItem = CreateDeviceMenuItem(device, image, caption, destinationFolderPath, OnClickHandler);
			ToolStripMenuItem fileToolStripMenuItem = CreateDeviceMenuItem(device, image, caption, destinationFolderPath, OnClickHandler);
			ToolStripMenuItem dataListToolStripMenuItem = CreateDeviceMenuItem(device, image, caption, destinationFolderPath, OnClickHandler);
			ToolStripMenuItem presetsListToolStripMenuItem = CreateDeviceMenuItem(device, image, caption, destinationFolderPath, OnClickHandler);

			m_toolStripDropDownBtn_CopyTo.DropDownItems.Add(toolbarToolStripMenuItem);
			copyToToolStripMenuItem.DropDownItems.Add(fileToolStripMenuItem);
			m_contextDL_CopyTo.DropDownItems.Add(dataListToolStripMenuItem);
			m_contextPre_CopyTo.DropDownItems.Add(presetsListToolStripMenuItem);
		}

		private void RemoveFromCopyList(IDevice device)
		{
			// Items are found by Name, which CreateDeviceMenuItem sets to device.Name, so the PC
			// entry is removed by the disk's name, not by its caption.
			m_toolStripDropDownBtn_CopyTo.DropDownItems.RemoveByKey(device.Name);
			copyToToolStripMenuItem.DropDownItems.RemoveByKey(device.Name);
			m_contextDL_CopyTo.DropDownItems.RemoveByKey(device.Name);
			m_contextPre_CopyTo.DropDownItems.RemoveByKey(device.Name);
		}

		/// <summary>
		/// Uses the same caption, image and destination rules as AddToCopyList, with MoveTo_Handler
		/// attached; a change to one method needs the same change in the other for copy and move to
		/// offer the same targets.
		/// </summary>
		private void AddToMoveList(IDevice device)
		{
			string caption;
			Image image;
			string destinationFolderPath;
			EventHandler OnClickHandler = MoveTo_Handler;

			if ((!device.IsDortatroDevice) && (device.DriveLetter.StartsWith(Properties.Settings.Default.str_CDrive)))
			{
				caption = Properties.Resources.Text_PCDataFolder;
				image = null;
				if (CurrentlySelectedIDevice != null)
				{
					if (CurrentlySelectedIDevice.IsDortatroDevice)
					{
						destinationFolderPath = GetPCDataFolder(CurrentlySelectedIDevice);
					}
					else
					{
						destinationFolderPath = device.DataFolderPath;
					}
				}
				else
				{
					destinationFolderPath = device.DataFolderPath;
				}
			}
			else if (device.IsDortatroDevice)
			{
				caption = device.Name;
				image = device.DeviceImage;
				destinationFolderPath = device.DataFolderPath;
			}
			else
			{
				return;
			}

			ToolStripMenuItem toolbarToolStripMenuItem = CreateDeviceMenuItem(device, image, caption, destinationFolderPath, OnClickHandler);
			ToolStripMenuItem fileToolStripMenuItem = CreateDeviceMenuItem(device, image, caption, destinationFolderPath, OnClickHandler);
			ToolStripMenuItem dataListToolStripMenuItem = CreateDeviceMenuItem(device, image, caption, destinationFolderPath, OnClickHandler);
			ToolStripMenuItem presetsListToolStripMenuItem = CreateDeviceMenuItem(device, image, caption, destinationFolderPath, OnClickHandler);

			m_toolStripDropDownBtn_MoveTo.DropDownItems.Add(toolbarToolStripMenuItem);
			moveToToolStripMenuItem.DropDownItems.Add(fileToolStripMenuItem);
			m_contextDL_MoveTo.DropDownItems.Add(dataListToolStripMenuItem);
			m_contextPre_MoveTo.DropDownItems.Add(presetsListToolStripMenuItem);
		}


		private void RemoveFromMoveList(IDevice device)
		{
			// Mirrors RemoveFromCopyList for the four move drop-downs; each call removes at most
			// one item per collection.
			m_toolStripDropDownBtn_MoveTo.DropDownItems.RemoveByKey(device.Name);
			moveToToolStripMenuItem.DropDownItems.RemoveByKey(device.Name);
			m_contextDL_MoveTo.DropDownItems.RemoveByKey(device.Name);
			m_contextPre_MoveTo.DropDownItems.RemoveByKey(device.Name);
		}

		/// <summary>
		/// The destination path goes into the tooltip and the device into Tag; Name is set to
		/// device.Name so RemoveByKey and Find can locate the item, which means two devices with
		/// the same Name share one key.
		/// </summary>
		private ToolStripMenuItem CreateDeviceMenuItem(IDevice device, Image image, string text, string toolTipText, EventHandler OnClickHandler)
		{
			ToolStripMenuItem menuItem = new ToolStripMenuItem();
			menuItem.Text = text;
			menuItem.Name = device.Name;
			menuItem.Image = image;
			menuItem.ToolTipText = toolTipText;
			menuItem.Click += OnClickHandler;
			menuItem.Tag = device;
			return menuItem;
		}

		private void HideCopyListDevice(IDevice device)
		{

			// Find with searchAllChildren false looks only at the direct entries of each
			// drop-down, not into any nested submenus.
			ToolStripItem[] toolStripFound = m_toolStripDropDownBtn_CopyTo.DropDownItems.Find(device.Name, false);
			ToolStripItem[] fileMenuFound = copyToToolStripMenuItem.DropDownItems.Find(device.Name, false);
			ToolStripItem[] dataListFound = m_contextDL_CopyTo.DropDownItems.Find(device.Name, false);
			ToolStripItem[] presetsListFound = m_contextPre_CopyTo.DropDownItems.Find(device.Name, false);

			// Every match in a collection is hidden, not only the first as with RemoveByKey;
			// hidden items stay in the collections until the next Clear in RefreshSubMenuLists.
			foreach (ToolStripMenuItem menuItem in toolStripFound)
			{
				menuItem.Visible = false;
			}
			foreach (ToolStripMenuItem menuItem in fileMenuFound)
			{
				menuItem.Visible = false;
			}
			foreach (ToolStripMenuItem menuItem in dataListFound)
			{
				menuItem.Visible = false;
			}
			foreach (ToolStripMenuItem menuItem in presetsListFound)
			{
				menuItem.Visible = false;
			}
		}
	}
}
