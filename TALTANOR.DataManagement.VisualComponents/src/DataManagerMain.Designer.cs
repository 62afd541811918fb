using TALTANOR.DataManagement.VisualComponents.Properties;

namespace TALTANOR.DataManagement.VisualComponents
{
    partial class DataManagerMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataManagerMain));
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.m_additionalNotes_textBox = new System.Windows.Forms.TextBox();
            this.m_previewPane = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tscDirectoryTree = new System.Windows.Forms.ToolStripContainer();
            this.ucDirectoryTree = new TALTANOR.DataManagement.VisualComponents.DirectoryTreeUserControl();
            this.m_folderList_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshFolderListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createNewFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDirectoryTree = new System.Windows.Forms.ToolStrip();
            this.tsbRefreshFolderList = new System.Windows.Forms.ToolStripButton();
            this.tsbCreateNewFolder = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteFolder = new System.Windows.Forms.ToolStripButton();
            this.tsbRenameFolder = new System.Windows.Forms.ToolStripButton();
            this.ucDefaultFolderUserCtrl = new TALTANOR.DataManagement.VisualComponents.DefaultFolderUserCtrl();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.m_tabPageContainer = new System.Windows.Forms.TabControl();
            this.m_fileList_tabPage = new System.Windows.Forms.TabPage();
            this.ucFilesListDortatroFiles = new TALTANOR.DataManagement.VisualComponents.FilesListDortatroFiles();
            this.m_DataListView_ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_contextDL_LoadFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextDL_EmailFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextDL_DeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextDL_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_contextDL_CopyTo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextDL_MoveTo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_presets_tabPage = new System.Windows.Forms.TabPage();
            this.ucFilesListPresets = new TALTANOR.DataManagement.VisualComponents.FilesListPresets();
            this.m_PresetsListView_ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_contextPre_EmailFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextPre_DeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextPre_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_contextPre_CopyTo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextPre_MoveTo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SysInfo_tabPage = new System.Windows.Forms.TabPage();
            this.ucSysInfo_UserCtrl = new TALTANOR.DataManagement.VisualComponents.SysInfo_UserCtrl();
            this.m_MyComputerTreeImages = new System.Windows.Forms.ImageList(this.components);
            this.m_ToolBarStrip = new System.Windows.Forms.ToolStrip();
            this.m_toolStripBtn_FileOpen = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripBtn_EmailFile = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripBtn_EditFile = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripBtn_DeleteFile = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripDropDownBtn_CopyTo = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolStripDropDownBtn_MoveTo = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolStripBtn_SaveFile = new System.Windows.Forms.ToolStripButton();
            this.m_FileImages = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.screenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.changeDefaultFolderPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eTHOSToolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.eTHOSToolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eTHOSToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.moToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eTHOSToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mODISToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eTHOSToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mODISToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eTHOSToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eTHOSToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.launchHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutPCLink2007ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.m_PictureBoxToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_EmailBtn = new System.Windows.Forms.ToolStripButton();
            this.m_UpdateCheckBtn = new System.Windows.Forms.ToolStripButton();
            this.m_MoveFileBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.eTHOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mODISToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CopyFileBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.eTHOSToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mODISToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DeleteFileBtn = new System.Windows.Forms.ToolStripButton();
            this.m_titleBarToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripTextBoxFolderExplorer = new TALTANOR.DataManagement.VisualComponents.ToolStripSpringTextBox();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_previewPane)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tscDirectoryTree.ContentPanel.SuspendLayout();
            this.tscDirectoryTree.TopToolStripPanel.SuspendLayout();
            this.tscDirectoryTree.SuspendLayout();
            this.m_folderList_contextMenu.SuspendLayout();
            this.tsDirectoryTree.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.m_tabPageContainer.SuspendLayout();
            this.m_fileList_tabPage.SuspendLayout();
            this.m_DataListView_ContextMenu.SuspendLayout();
            this.m_presets_tabPage.SuspendLayout();
            this.m_PresetsListView_ContextMenu.SuspendLayout();
            this.m_SysInfo_tabPage.SuspendLayout();
            this.m_ToolBarStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.m_titleBarToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.m_additionalNotes_textBox);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.AutoScroll = true;
            this.splitContainer4.Panel2.Controls.Add(this.m_previewPane);
            this.splitContainer4.Panel2.Resize += new System.EventHandler(this.PreviewPane_Resize);
            this.splitContainer4.Size = new System.Drawing.Size(736, 231);
            this.splitContainer4.SplitterDistance = 307;
            this.splitContainer4.TabIndex = 0;
            // 
            // m_additionalNotes_textBox
            // 
            this.m_additionalNotes_textBox.AcceptsReturn = true;
            this.m_additionalNotes_textBox.AcceptsTab = true;
            this.m_additionalNotes_textBox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.m_additionalNotes_textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_additionalNotes_textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_additionalNotes_textBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_additionalNotes_textBox.Location = new System.Drawing.Point(0, 0);
            this.m_additionalNotes_textBox.MaxLength = 1500;
            this.m_additionalNotes_textBox.Multiline = true;
            this.m_additionalNotes_textBox.Name = "m_additionalNotes_textBox";
            this.m_additionalNotes_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_additionalNotes_textBox.Size = new System.Drawing.Size(305, 229);
            this.m_additionalNotes_textBox.TabIndex = 1;
            this.m_additionalNotes_textBox.TextChanged += new System.EventHandler(this.m_additionalNotes_textBox_TextChanged);
            // 
            // m_previewPane
            // 
            this.m_previewPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_previewPane.ErrorImage = null;
            this.m_previewPane.Image = TALTANOR.DataManagement.VisualComponents.Properties.Resources.PreviewNotAvailable;
            this.m_previewPane.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_previewPane.InitialImage = null;
            this.m_previewPane.Location = new System.Drawing.Point(0, 0);
            this.m_previewPane.Name = "m_previewPane";
            this.m_previewPane.Size = new System.Drawing.Size(423, 229);
            this.m_previewPane.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_previewPane.TabIndex = 1;
            this.m_previewPane.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Location = new System.Drawing.Point(0, 56);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(973, 612);
            this.splitContainer1.SplitterDistance = 233;
            this.splitContainer1.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::TALTANOR.DataManagement.VisualComponents.Properties.Settings.Default, "folderTreeSplitter", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tscDirectoryTree);
            this.splitContainer2.Panel1MinSize = 160;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ucDefaultFolderUserCtrl);
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Panel2MinSize = 34;
            this.splitContainer2.Size = new System.Drawing.Size(233, 612);
            this.splitContainer2.SplitterDistance = global::TALTANOR.DataManagement.VisualComponents.Properties.Settings.Default.folderTreeSplitter;
            this.splitContainer2.TabIndex = 0;
            // 
            // tscDirectoryTree
            // 
            // 
            // tscDirectoryTree.BottomToolStripPanel
            // 
            this.tscDirectoryTree.BottomToolStripPanelVisible = false;
            // 
            // tscDirectoryTree.ContentPanel
            // 
            this.tscDirectoryTree.ContentPanel.Controls.Add(this.ucDirectoryTree);
            this.tscDirectoryTree.ContentPanel.Size = new System.Drawing.Size(231, 585);
            this.tscDirectoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tscDirectoryTree.LeftToolStripPanel
            // 
            this.tscDirectoryTree.LeftToolStripPanelVisible = false;
            this.tscDirectoryTree.Location = new System.Drawing.Point(0, 0);
            this.tscDirectoryTree.Name = "tscDirectoryTree";
            // 
            // tscDirectoryTree.RightToolStripPanel
            // 
            this.tscDirectoryTree.RightToolStripPanelVisible = false;
            this.tscDirectoryTree.Size = new System.Drawing.Size(231, 610);
            this.tscDirectoryTree.TabIndex = 4;
            this.tscDirectoryTree.Text = "toolStripContainer1";
            // 
            // tscDirectoryTree.TopToolStripPanel
            // 
            this.tscDirectoryTree.TopToolStripPanel.Controls.Add(this.tsDirectoryTree);
            // 
            // ucDirectoryTree
            // 
            this.ucDirectoryTree.AllowDrop = true;
            this.ucDirectoryTree.ContextMenuStrip = this.m_folderList_contextMenu;
            this.ucDirectoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDirectoryTree.Location = new System.Drawing.Point(0, 0);
            this.ucDirectoryTree.Name = "ucDirectoryTree";
            this.ucDirectoryTree.Size = new System.Drawing.Size(231, 585);
            this.ucDirectoryTree.TabIndex = 0;
            this.ucDirectoryTree.BeforeSelect += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.ucDirectoryTree_BeforeSelect);
            this.ucDirectoryTree.AfterSelect += new System.EventHandler(this.ucDirectoryTree_AfterSelect);
            this.ucDirectoryTree.DeviceChanged += new System.EventHandler<TALTANOR.DeviceManagement.Interface.DeviceEventArgs>(this.ucDirectoryTree_DeviceChanged);
            this.ucDirectoryTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.ucDirectoryTree_DragDrop);
            this.ucDirectoryTree.DragOver += new System.Windows.Forms.DragEventHandler(this.ucDirectoryTree_DragOver);
            this.ucDirectoryTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucDirectoryTree_KeyDown);
            // 
            // m_folderList_contextMenu
            // 
            this.m_folderList_contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshFolderListToolStripMenuItem,
            this.createNewFolderToolStripMenuItem,
            this.deleteFolderToolStripMenuItem,
            this.renameFolderToolStripMenuItem});
            this.m_folderList_contextMenu.Name = "m_folderList_contextMenu";
            this.m_folderList_contextMenu.Size = new System.Drawing.Size(209, 100);
            this.m_folderList_contextMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.m_folderList_contextMenu_Closed);
            this.m_folderList_contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.m_folderList_contextMenu_Opening);
            // 
            // refreshFolderListToolStripMenuItem
            // 
            this.refreshFolderListToolStripMenuItem.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.tripoli_button_refresh_folder_16x16;
            this.refreshFolderListToolStripMenuItem.Name = "refreshFolderListToolStripMenuItem";
            this.refreshFolderListToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.refreshFolderListToolStripMenuItem.Text = "xRefresh Folder List";
            this.refreshFolderListToolStripMenuItem.Click += new System.EventHandler(this.refreshFolderListToolStripMenuItem_Click);
            // 
            // createNewFolderToolStripMenuItem
            // 
            this.createNewFolderToolStripMenuItem.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.tripoli_button_new_folder_16x16;
            this.createNewFolderToolStripMenuItem.Name = "createNewFolderToolStripMenuItem";
            this.createNewFolderToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.createNewFolderToolStripMenuItem.Text = "xCreate New Folder";
            this.createNewFolderToolStripMenuItem.Click += new System.EventHandler(this.createNewFolderToolStripMenuItem_Click);
            // 
            // deleteFolderToolStripMenuItem
            // 
            this.deleteFolderToolStripMenuItem.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.tripoli_button_delete_folder_16x16;
            this.deleteFolderToolStripMenuItem.Name = "deleteFolderToolStripMenuItem";
            this.deleteFolderToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.deleteFolderToolStripMenuItem.Text = "xDelete Folder";
            this.deleteFolderToolStripMenuItem.Click += new System.EventHandler(this.deleteFolderToolStripMenuItem_Click);
            // 
            // renameFolderToolStripMenuItem
            // 
            this.renameFolderToolStripMenuItem.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.tripoli_button_rename_folder_16x16;
            this.renameFolderToolStripMenuItem.Name = "renameFolderToolStripMenuItem";
            this.renameFolderToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.renameFolderToolStripMenuItem.Text = "xRename Folder";
            this.renameFolderToolStripMenuItem.Click += new System.EventHandler(this.renameFolderToolStripMenuItem_Click);
            // 
            // tsDirectoryTree
            // 
            this.tsDirectoryTree.AutoSize = false;
            this.tsDirectoryTree.Dock = System.Windows.Forms.DockStyle.None;
            this.tsDirectoryTree.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsDirectoryTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRefreshFolderList,
            this.tsbCreateNewFolder,
            this.tsbDeleteFolder,
            this.tsbRenameFolder});
            this.tsDirectoryTree.Location = new System.Drawing.Point(0, 0);
            this.tsDirectoryTree.Name = "tsDirectoryTree";
            this.tsDirectoryTree.Size = new System.Drawing.Size(231, 25);
            this.tsDirectoryTree.Stretch = true;
            this.tsDirectoryTree.TabIndex = 1;
            this.tsDirectoryTree.Text = "toolStrip1";
            // 
            // tsbRefreshFolderList
            // 
            this.tsbRefreshFolderList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefreshFolderList.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.tripoli_button_refresh_folder_16x16;
            this.tsbRefreshFolderList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefreshFolderList.Name = "tsbRefreshFolderList";
            this.tsbRefreshFolderList.Size = new System.Drawing.Size(23, 22);
            this.tsbRefreshFolderList.Text = "xRefresh Folder List";
            this.tsbRefreshFolderList.Click += new System.EventHandler(this.tsbRefreshFolderList_Click);
            // 
            // tsbCreateNewFolder
            // 
            this.tsbCreateNewFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCreateNewFolder.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.tripoli_button_new_folder_16x16;
            this.tsbCreateNewFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreateNewFolder.Name = "tsbCreateNewFolder";
            this.tsbCreateNewFolder.Size = new System.Drawing.Size(23, 22);
            this.tsbCreateNewFolder.Text = "xCreate New Folder";
            this.tsbCreateNewFolder.Click += new System.EventHandler(this.tsbCreateNewFolder_Click);
            // 
            // tsbDeleteFolder
            // 
            this.tsbDeleteFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteFolder.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.tripoli_button_delete_folder_16x16;
            this.tsbDeleteFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteFolder.Name = "tsbDeleteFolder";
            this.tsbDeleteFolder.Size = new System.Drawing.Size(23, 22);
            this.tsbDeleteFolder.Text = "xDelete Folder";
            this.tsbDeleteFolder.Click += new System.EventHandler(this.tsbDeleteFolder_Click);
            // 
            // tsbRenameFolder
            // 
            this.tsbRenameFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRenameFolder.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.tripoli_button_rename_folder_16x16;
            this.tsbRenameFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRenameFolder.Name = "tsbRenameFolder";
            this.tsbRenameFolder.Size = new System.Drawing.Size(23, 22);
            this.tsbRenameFolder.Text = "xRename Folder";
            this.tsbRenameFolder.Click += new System.EventHandler(this.tsbRenameFolder_Click);
            // 
            // ucDefaultFolderUserCtrl
            // 
            this.ucDefaultFolderUserCtrl.AllowDrop = true;
            this.ucDefaultFolderUserCtrl.BackColor = System.Drawing.SystemColors.Control;
            this.ucDefaultFolderUserCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDefaultFolderUserCtrl.Location = new System.Drawing.Point(0, 0);
            this.ucDefaultFolderUserCtrl.Margin = new System.Windows.Forms.Padding(4);
            this.ucDefaultFolderUserCtrl.Name = "ucDefaultFolderUserCtrl";
            this.ucDefaultFolderUserCtrl.Size = new System.Drawing.Size(148, 23);
            this.ucDefaultFolderUserCtrl.TabIndex = 0;
            this.ucDefaultFolderUserCtrl.Visible = false;
            this.ucDefaultFolderUserCtrl.DragDrop += new System.Windows.Forms.DragEventHandler(this.ucDefaultFolderUserCtrl_DragDrop);
            this.ucDefaultFolderUserCtrl.DragOver += new System.Windows.Forms.DragEventHandler(this.ucDefaultFolderUserCtrl_DragOver);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.m_tabPageContainer);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(736, 612);
            this.splitContainer3.SplitterDistance = 377;
            this.splitContainer3.TabIndex = 1;
            // 
            // m_tabPageContainer
            // 
            this.m_tabPageContainer.Controls.Add(this.m_fileList_tabPage);
            this.m_tabPageContainer.Controls.Add(this.m_presets_tabPage);
            this.m_tabPageContainer.Controls.Add(this.m_SysInfo_tabPage);
            this.m_tabPageContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabPageContainer.ImageList = this.m_MyComputerTreeImages;
            this.m_tabPageContainer.Location = new System.Drawing.Point(0, 0);
            this.m_tabPageContainer.Name = "m_tabPageContainer";
            this.m_tabPageContainer.SelectedIndex = 0;
            this.m_tabPageContainer.Size = new System.Drawing.Size(736, 377);
            this.m_tabPageContainer.TabIndex = 0;
            // 
            // m_fileList_tabPage
            // 
            this.m_fileList_tabPage.Controls.Add(this.ucFilesListDortatroFiles);
            this.m_fileList_tabPage.ImageIndex = 10;
            this.m_fileList_tabPage.Location = new System.Drawing.Point(4, 25);
            this.m_fileList_tabPage.Name = "m_fileList_tabPage";
            this.m_fileList_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_fileList_tabPage.Size = new System.Drawing.Size(728, 348);
            this.m_fileList_tabPage.TabIndex = 0;
            this.m_fileList_tabPage.Text = "xData";
            this.m_fileList_tabPage.UseVisualStyleBackColor = true;
            this.m_fileList_tabPage.Enter += new System.EventHandler(this.FilesListTabPage_Enter);
            // 
            // ucFilesListDortatroFiles
            // 
            this.ucFilesListDortatroFiles.ContextMenuStrip = this.m_DataListView_ContextMenu;
            this.ucFilesListDortatroFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFilesListDortatroFiles.Location = new System.Drawing.Point(3, 3);
            this.ucFilesListDortatroFiles.Margin = new System.Windows.Forms.Padding(4);
            this.ucFilesListDortatroFiles.Name = "ucFilesListDortatroFiles";
            this.ucFilesListDortatroFiles.SelectedIndices = new int[0];
            this.ucFilesListDortatroFiles.Size = new System.Drawing.Size(722, 342);
            this.ucFilesListDortatroFiles.TabIndex = 0;
            this.ucFilesListDortatroFiles.SelectionChanged += new System.EventHandler(this.FilesList_SelectionChanged);
            this.ucFilesListDortatroFiles.FileActivated += new System.EventHandler<TALTANOR.DataManagement.VisualComponents.FileListEventArgs>(this.FilesList_FileActivated);
            this.ucFilesListDortatroFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FilesList_KeyDown);
            // 
            // m_DataListView_ContextMenu
            // 
            this.m_DataListView_ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_contextDL_LoadFile,
            this.m_contextDL_EmailFile,
            this.m_contextDL_DeleteFile,
            this.m_contextDL_Edit,
            this.toolStripSeparator8,
            this.m_contextDL_CopyTo,
            this.m_contextDL_MoveTo});
            this.m_DataListView_ContextMenu.Name = "m_ContextMenuStrip";
            this.m_DataListView_ContextMenu.Size = new System.Drawing.Size(157, 154);
            this.m_DataListView_ContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.m_DataListView_ContextMenuStrip_Opening);
            // 
            // m_contextDL_LoadFile
            // 
            this.m_contextDL_LoadFile.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.Open_active;
            this.m_contextDL_LoadFile.Name = "m_contextDL_LoadFile";
            this.m_contextDL_LoadFile.Size = new System.Drawing.Size(156, 24);
            this.m_contextDL_LoadFile.Text = "xOpen File";
            this.m_contextDL_LoadFile.Click += new System.EventHandler(this.m_contextMenu_LoadFile_Click);
            // 
            // m_contextDL_EmailFile
            // 
            this.m_contextDL_EmailFile.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_email_16x16;
            this.m_contextDL_EmailFile.Name = "m_contextDL_EmailFile";
            this.m_contextDL_EmailFile.Size = new System.Drawing.Size(156, 24);
            this.m_contextDL_EmailFile.Text = "xEmail File";
            this.m_contextDL_EmailFile.Click += new System.EventHandler(this.m_contextMenu_EmailFile_Click);
            // 
            // m_contextDL_DeleteFile
            // 
            this.m_contextDL_DeleteFile.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_delete_16x16;
            this.m_contextDL_DeleteFile.Name = "m_contextDL_DeleteFile";
            this.m_contextDL_DeleteFile.Size = new System.Drawing.Size(156, 24);
            this.m_contextDL_DeleteFile.Text = "xDelete File";
            this.m_contextDL_DeleteFile.Click += new System.EventHandler(this.m_contextMenu_DeleteFile_Click);
            // 
            // m_contextDL_Edit
            // 
            this.m_contextDL_Edit.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.Edit_Note_active;
            this.m_contextDL_Edit.Name = "m_contextDL_Edit";
            this.m_contextDL_Edit.Size = new System.Drawing.Size(156, 24);
            this.m_contextDL_Edit.Text = "xEdit";
            this.m_contextDL_Edit.Click += new System.EventHandler(this.m_contextMenu_EditFile_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(153, 6);
            // 
            // m_contextDL_CopyTo
            // 
            this.m_contextDL_CopyTo.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.CopyTo_24x24;
            this.m_contextDL_CopyTo.Name = "m_contextDL_CopyTo";
            this.m_contextDL_CopyTo.Size = new System.Drawing.Size(156, 24);
            this.m_contextDL_CopyTo.Text = "xCopy To...";
            // 
            // m_contextDL_MoveTo
            // 
            this.m_contextDL_MoveTo.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.MoveTo_24x24;
            this.m_contextDL_MoveTo.Name = "m_contextDL_MoveTo";
            this.m_contextDL_MoveTo.Size = new System.Drawing.Size(156, 24);
            this.m_contextDL_MoveTo.Text = "xMove To...";
            // 
            // m_presets_tabPage
            // 
            this.m_presets_tabPage.Controls.Add(this.ucFilesListPresets);
            this.m_presets_tabPage.ImageIndex = 11;
            this.m_presets_tabPage.Location = new System.Drawing.Point(4, 25);
            this.m_presets_tabPage.Name = "m_presets_tabPage";
            this.m_presets_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_presets_tabPage.Size = new System.Drawing.Size(728, 348);
            this.m_presets_tabPage.TabIndex = 1;
            this.m_presets_tabPage.Text = "xPresets";
            this.m_presets_tabPage.UseVisualStyleBackColor = true;
            this.m_presets_tabPage.Enter += new System.EventHandler(this.FilesListTabPage_Enter);
            // 
            // ucFilesListPresets
            // 
            this.ucFilesListPresets.ContextMenuStrip = this.m_PresetsListView_ContextMenu;
            this.ucFilesListPresets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFilesListPresets.Location = new System.Drawing.Point(3, 3);
            this.ucFilesListPresets.Margin = new System.Windows.Forms.Padding(4);
            this.ucFilesListPresets.Name = "ucFilesListPresets";
            this.ucFilesListPresets.SelectedIndices = new int[0];
            this.ucFilesListPresets.Size = new System.Drawing.Size(722, 342);
            this.ucFilesListPresets.TabIndex = 0;
            this.ucFilesListPresets.SelectionChanged += new System.EventHandler(this.FilesList_SelectionChanged);
            this.ucFilesListPresets.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FilesList_KeyDown);
            // 
            // m_PresetsListView_ContextMenu
            // 
            this.m_PresetsListView_ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_contextPre_EmailFile,
            this.m_contextPre_DeleteFile,
            this.m_contextPre_Edit,
            this.toolStripSeparator4,
            this.m_contextPre_CopyTo,
            this.m_contextPre_MoveTo});
            this.m_PresetsListView_ContextMenu.Name = "m_ContextMenuStrip";
            this.m_PresetsListView_ContextMenu.Size = new System.Drawing.Size(157, 130);
            this.m_PresetsListView_ContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.m_PresetsListView_ContextMenu_Opening);
            // 
            // m_contextPre_EmailFile
            // 
            this.m_contextPre_EmailFile.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_email_16x16;
            this.m_contextPre_EmailFile.Name = "m_contextPre_EmailFile";
            this.m_contextPre_EmailFile.Size = new System.Drawing.Size(156, 24);
            this.m_contextPre_EmailFile.Text = "xEmail File";
            this.m_contextPre_EmailFile.Click += new System.EventHandler(this.m_contextMenu_EmailFile_Click);
            // 
            // m_contextPre_DeleteFile
            // 
            this.m_contextPre_DeleteFile.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_delete_16x16;
            this.m_contextPre_DeleteFile.Name = "m_contextPre_DeleteFile";
            this.m_contextPre_DeleteFile.Size = new System.Drawing.Size(156, 24);
            this.m_contextPre_DeleteFile.Text = "xDelete File";
            this.m_contextPre_DeleteFile.Click += new System.EventHandler(this.m_contextMenu_DeleteFile_Click);
            // 
            // m_contextPre_Edit
            // 
            this.m_contextPre_Edit.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.Edit_Note_active;
            this.m_contextPre_Edit.Name = "m_contextPre_Edit";
            this.m_contextPre_Edit.Size = new System.Drawing.Size(156, 24);
            this.m_contextPre_Edit.Text = "xEdit";
            this.m_contextPre_Edit.Click += new System.EventHandler(this.m_contextMenu_EditFile_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(153, 6);
            // 
            // m_contextPre_CopyTo
            // 
            this.m_contextPre_CopyTo.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.CopyTo_24x24;
            this.m_contextPre_CopyTo.Name = "m_contextPre_CopyTo";
            this.m_contextPre_CopyTo.Size = new System.Drawing.Size(156, 24);
            this.m_contextPre_CopyTo.Text = "xCopy To...";
            // 
            // m_contextPre_MoveTo
            // 
            this.m_contextPre_MoveTo.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.MoveTo_24x24;
            this.m_contextPre_MoveTo.Name = "m_contextPre_MoveTo";
            this.m_contextPre_MoveTo.Size = new System.Drawing.Size(156, 24);
            this.m_contextPre_MoveTo.Text = "xMove To...";
            // 
            // m_SysInfo_tabPage
            // 
            this.m_SysInfo_tabPage.Controls.Add(this.ucSysInfo_UserCtrl);
            this.m_SysInfo_tabPage.Location = new System.Drawing.Point(4, 25);
            this.m_SysInfo_tabPage.Name = "m_SysInfo_tabPage";
            this.m_SysInfo_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_SysInfo_tabPage.Size = new System.Drawing.Size(728, 348);
            this.m_SysInfo_tabPage.TabIndex = 2;
            this.m_SysInfo_tabPage.Text = "xSystem Info";
            this.m_SysInfo_tabPage.UseVisualStyleBackColor = true;
            this.m_SysInfo_tabPage.Enter += new System.EventHandler(this.SysInfoTabPage_Enter);
            // 
            // ucSysInfo_UserCtrl
            // 
            this.ucSysInfo_UserCtrl.AutoSize = true;
            this.ucSysInfo_UserCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ucSysInfo_UserCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSysInfo_UserCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSysInfo_UserCtrl.Location = new System.Drawing.Point(3, 3);
            this.ucSysInfo_UserCtrl.Margin = new System.Windows.Forms.Padding(4);
            this.ucSysInfo_UserCtrl.Name = "ucSysInfo_UserCtrl";
            this.ucSysInfo_UserCtrl.Size = new System.Drawing.Size(722, 342);
            this.ucSysInfo_UserCtrl.TabIndex = 0;
            // 
            // m_MyComputerTreeImages
            // 
            this.m_MyComputerTreeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_MyComputerTreeImages.ImageStream")));
            this.m_MyComputerTreeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.m_MyComputerTreeImages.Images.SetKeyName(0, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(1, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(2, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(3, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(4, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(5, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(6, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(7, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(8, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(9, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(10, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(11, "");
            this.m_MyComputerTreeImages.Images.SetKeyName(12, "drv_icon_removableDrive.png");
            this.m_MyComputerTreeImages.Images.SetKeyName(13, "drv_icon_3_5inchfloppy.png");
            this.m_MyComputerTreeImages.Images.SetKeyName(14, "drv_icon_CDRomDrive.png");
            this.m_MyComputerTreeImages.Images.SetKeyName(15, "drv_icon_localHardDisk.png");
            this.m_MyComputerTreeImages.Images.SetKeyName(16, "drv_icon_networkDrive.png");
            this.m_MyComputerTreeImages.Images.SetKeyName(17, "shortcuticon.bmp");
            this.m_MyComputerTreeImages.Images.SetKeyName(18, "Solus_pro_Icon_16x16.png");
            this.m_MyComputerTreeImages.Images.SetKeyName(19, "Solus_pro_24x24.png");
            // 
            // m_ToolBarStrip
            // 
            this.m_ToolBarStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ToolBarStrip.AutoSize = false;
            this.m_ToolBarStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_ToolBarStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolBarStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripBtn_FileOpen,
            this.m_toolStripBtn_EmailFile,
            this.m_toolStripBtn_EditFile,
            this.m_toolStripBtn_DeleteFile,
            this.m_toolStripDropDownBtn_CopyTo,
            this.m_toolStripDropDownBtn_MoveTo,
            this.m_toolStripBtn_SaveFile});
            this.m_ToolBarStrip.Location = new System.Drawing.Point(1, 26);
            this.m_ToolBarStrip.MinimumSize = new System.Drawing.Size(200, 30);
            this.m_ToolBarStrip.Name = "m_ToolBarStrip";
            this.m_ToolBarStrip.Padding = new System.Windows.Forms.Padding(0);
            this.m_ToolBarStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.m_ToolBarStrip.Size = new System.Drawing.Size(971, 30);
            this.m_ToolBarStrip.TabIndex = 1;
            this.m_ToolBarStrip.TabStop = true;
            this.m_ToolBarStrip.Text = "toolStrip1";
            // 
            // m_toolStripBtn_FileOpen
            // 
            this.m_toolStripBtn_FileOpen.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.Open_active;
            this.m_toolStripBtn_FileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtn_FileOpen.Name = "m_toolStripBtn_FileOpen";
            this.m_toolStripBtn_FileOpen.Size = new System.Drawing.Size(76, 27);
            this.m_toolStripBtn_FileOpen.Text = " xOpen";
            this.m_toolStripBtn_FileOpen.ToolTipText = "xOpen File";
            this.m_toolStripBtn_FileOpen.Click += new System.EventHandler(this.toolStripBtn_FileOpen_Click);
            // 
            // m_toolStripBtn_EmailFile
            // 
            this.m_toolStripBtn_EmailFile.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.Email_active;
            this.m_toolStripBtn_EmailFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtn_EmailFile.Name = "m_toolStripBtn_EmailFile";
            this.m_toolStripBtn_EmailFile.Size = new System.Drawing.Size(77, 27);
            this.m_toolStripBtn_EmailFile.Text = " xEmail";
            this.m_toolStripBtn_EmailFile.ToolTipText = "xEmail File";
            this.m_toolStripBtn_EmailFile.Click += new System.EventHandler(this.toolStripBtn_EmailFile_Click);
            // 
            // m_toolStripBtn_EditFile
            // 
            this.m_toolStripBtn_EditFile.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.Edit_Note_active;
            this.m_toolStripBtn_EditFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtn_EditFile.Name = "m_toolStripBtn_EditFile";
            this.m_toolStripBtn_EditFile.Size = new System.Drawing.Size(66, 27);
            this.m_toolStripBtn_EditFile.Text = " xEdit";
            this.m_toolStripBtn_EditFile.ToolTipText = "xEdit File Properties";
            this.m_toolStripBtn_EditFile.Click += new System.EventHandler(this.m_toolStripBtn_EditFile_Click);
            // 
            // m_toolStripBtn_DeleteFile
            // 
            this.m_toolStripBtn_DeleteFile.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_delete_16x16;
            this.m_toolStripBtn_DeleteFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtn_DeleteFile.Name = "m_toolStripBtn_DeleteFile";
            this.m_toolStripBtn_DeleteFile.Size = new System.Drawing.Size(84, 27);
            this.m_toolStripBtn_DeleteFile.Text = " xDelete";
            this.m_toolStripBtn_DeleteFile.ToolTipText = "xDelete File";
            this.m_toolStripBtn_DeleteFile.Click += new System.EventHandler(this.m_toolStripBtn_DeleteFile_Click);
            // 
            // m_toolStripDropDownBtn_CopyTo
            // 
            this.m_toolStripDropDownBtn_CopyTo.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.CopyTo_24x24;
            this.m_toolStripDropDownBtn_CopyTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownBtn_CopyTo.Name = "m_toolStripDropDownBtn_CopyTo";
            this.m_toolStripDropDownBtn_CopyTo.Size = new System.Drawing.Size(42, 27);
            this.m_toolStripDropDownBtn_CopyTo.Text = " ";
            this.m_toolStripDropDownBtn_CopyTo.ToolTipText = "xCopy To...";
            // 
            // m_toolStripDropDownBtn_MoveTo
            // 
            this.m_toolStripDropDownBtn_MoveTo.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.MoveTo_24x24;
            this.m_toolStripDropDownBtn_MoveTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownBtn_MoveTo.Name = "m_toolStripDropDownBtn_MoveTo";
            this.m_toolStripDropDownBtn_MoveTo.Size = new System.Drawing.Size(42, 27);
            this.m_toolStripDropDownBtn_MoveTo.Text = " ";
            this.m_toolStripDropDownBtn_MoveTo.ToolTipText = "xMove To...";
            // 
            // m_toolStripBtn_SaveFile
            // 
            this.m_toolStripBtn_SaveFile.Enabled = false;
            this.m_toolStripBtn_SaveFile.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.save_as_active_24x24;
            this.m_toolStripBtn_SaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripBtn_SaveFile.Name = "m_toolStripBtn_SaveFile";
            this.m_toolStripBtn_SaveFile.Size = new System.Drawing.Size(71, 27);
            this.m_toolStripBtn_SaveFile.Text = " xSave";
            this.m_toolStripBtn_SaveFile.ToolTipText = "xSave Notes Information";
            this.m_toolStripBtn_SaveFile.Click += new System.EventHandler(this.m_toolStripBtn_SaveFile_Click);
            // 
            // m_FileImages
            // 
            this.m_FileImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_FileImages.ImageStream")));
            this.m_FileImages.TransparentColor = System.Drawing.Color.Transparent;
            this.m_FileImages.Images.SetKeyName(0, "file_type_graph.png");
            this.m_FileImages.Images.SetKeyName(1, "file_type_movie.png");
            this.m_FileImages.Images.SetKeyName(2, "generic_type_image.png");
            this.m_FileImages.Images.SetKeyName(3, "type_presets.png");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.editToolStripMenuItem1,
            this.toolsToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(973, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.AutoToolTip = true;
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFileToolStripMenuItem,
            this.toolStripSeparator7,
            this.copyToToolStripMenuItem,
            this.moveToToolStripMenuItem,
            this.deleteToolStripMenuItem1,
            this.renameToolStripMenuItem1,
            this.emailToolStripMenuItem1,
            this.refreshToolStripMenuItem1,
            this.toolStripSeparator5,
            this.printToolStripMenuItem});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(51, 20);
            this.fileToolStripMenuItem1.Text = "xFile";
            this.fileToolStripMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // loadFileToolStripMenuItem
            // 
            this.loadFileToolStripMenuItem.AutoToolTip = true;
            this.loadFileToolStripMenuItem.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.Open_active;
            this.loadFileToolStripMenuItem.Name = "loadFileToolStripMenuItem";
            this.loadFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.O)));
            this.loadFileToolStripMenuItem.Size = new System.Drawing.Size(241, 24);
            this.loadFileToolStripMenuItem.Text = "xOpen File";
            this.loadFileToolStripMenuItem.Click += new System.EventHandler(this.toolStripBtn_FileOpen_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(238, 6);
            // 
            // copyToToolStripMenuItem
            // 
            this.copyToToolStripMenuItem.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.CopyTo_24x24;
            this.copyToToolStripMenuItem.Name = "copyToToolStripMenuItem";
            this.copyToToolStripMenuItem.Size = new System.Drawing.Size(241, 24);
            this.copyToToolStripMenuItem.Text = "xCopy To...";
            this.copyToToolStripMenuItem.ToolTipText = "xCopy File To...";
            // 
            // moveToToolStripMenuItem
            // 
            this.moveToToolStripMenuItem.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.MoveTo_24x24;
            this.moveToToolStripMenuItem.Name = "moveToToolStripMenuItem";
            this.moveToToolStripMenuItem.Size = new System.Drawing.Size(241, 24);
            this.moveToToolStripMenuItem.Text = "xMove To...";
            this.moveToToolStripMenuItem.ToolTipText = "xMove File To...";
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_delete_16x16;
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Delete)));
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(241, 24);
            this.deleteToolStripMenuItem1.Text = "xDelete";
            this.deleteToolStripMenuItem1.ToolTipText = "xDelete File";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // renameToolStripMenuItem1
            // 
            this.renameToolStripMenuItem1.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_edit_16x16;
            this.renameToolStripMenuItem1.Name = "renameToolStripMenuItem1";
            this.renameToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.E)));
            this.renameToolStripMenuItem1.Size = new System.Drawing.Size(241, 24);
            this.renameToolStripMenuItem1.Text = "xEdit";
            this.renameToolStripMenuItem1.ToolTipText = "xEdit File Properties";
            this.renameToolStripMenuItem1.Click += new System.EventHandler(this.m_toolStripBtn_EditFile_Click);
            // 
            // emailToolStripMenuItem1
            // 
            this.emailToolStripMenuItem1.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.Email_active;
            this.emailToolStripMenuItem1.Name = "emailToolStripMenuItem1";
            this.emailToolStripMenuItem1.Size = new System.Drawing.Size(241, 24);
            this.emailToolStripMenuItem1.Text = "xEmail";
            this.emailToolStripMenuItem1.ToolTipText = "xEmail File";
            this.emailToolStripMenuItem1.Click += new System.EventHandler(this.emailToolStripMenuItem1_Click);
            // 
            // refreshToolStripMenuItem1
            // 
            this.refreshToolStripMenuItem1.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_refresh_16x16;
            this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
            this.refreshToolStripMenuItem1.Size = new System.Drawing.Size(241, 24);
            this.refreshToolStripMenuItem1.Text = "xRefresh File List";
            this.refreshToolStripMenuItem1.ToolTipText = "xRefresh View";
            this.refreshToolStripMenuItem1.Click += new System.EventHandler(this.refreshToolStripMenuItem1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(238, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.screenToolStripMenuItem});
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(241, 24);
            this.printToolStripMenuItem.Text = "x&Print";
            // 
            // screenToolStripMenuItem
            // 
            this.screenToolStripMenuItem.Name = "screenToolStripMenuItem";
            this.screenToolStripMenuItem.Size = new System.Drawing.Size(129, 24);
            this.screenToolStripMenuItem.Text = "x&Screen";
            this.screenToolStripMenuItem.Click += new System.EventHandler(this.screenToolStripMenuItem1_Click);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.AutoToolTip = true;
            this.editToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem1,
            this.pasteToolStripMenuItem1});
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            this.editToolStripMenuItem1.Size = new System.Drawing.Size(54, 20);
            this.editToolStripMenuItem1.Text = "xEdit";
            this.editToolStripMenuItem1.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem1_DropDownOpening);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.AutoToolTip = true;
            this.cutToolStripMenuItem.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_cut_16x16;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(254, 24);
            this.cutToolStripMenuItem.Text = "xCut File(s)";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.AutoToolTip = true;
            this.copyToolStripMenuItem1.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_copy_16x16;
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(254, 24);
            this.copyToolStripMenuItem1.Text = "xCopy File(s)";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
            // 
            // pasteToolStripMenuItem1
            // 
            this.pasteToolStripMenuItem1.AutoToolTip = true;
            this.pasteToolStripMenuItem1.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.menu_paste_16x16;
            this.pasteToolStripMenuItem1.Name = "pasteToolStripMenuItem1";
            this.pasteToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem1.Size = new System.Drawing.Size(254, 24);
            this.pasteToolStripMenuItem1.Text = "xPaste File(s)";
            this.pasteToolStripMenuItem1.Click += new System.EventHandler(this.pasteToolStripMenuItem1_Click);
            // 
            // toolsToolStripMenuItem1
            // 
            this.toolsToolStripMenuItem1.AutoToolTip = true;
            this.toolsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem1});
            this.toolsToolStripMenuItem1.Name = "toolsToolStripMenuItem1";
            this.toolsToolStripMenuItem1.Size = new System.Drawing.Size(64, 20);
            this.toolsToolStripMenuItem1.Text = "xTools";
            // 
            // optionsToolStripMenuItem1
            // 
            this.optionsToolStripMenuItem1.AutoToolTip = true;
            this.optionsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeDefaultFolderPathToolStripMenuItem});
            this.optionsToolStripMenuItem1.Name = "optionsToolStripMenuItem1";
            this.optionsToolStripMenuItem1.Size = new System.Drawing.Size(146, 24);
            this.optionsToolStripMenuItem1.Text = "xOptions...";
            // 
            // changeDefaultFolderPathToolStripMenuItem
            // 
            this.changeDefaultFolderPathToolStripMenuItem.Name = "changeDefaultFolderPathToolStripMenuItem";
            this.changeDefaultFolderPathToolStripMenuItem.Size = new System.Drawing.Size(335, 24);
            this.changeDefaultFolderPathToolStripMenuItem.Text = "xChange ShopStream Data Folder Path";
            this.changeDefaultFolderPathToolStripMenuItem.ToolTipText = "xChange the location of the data folder used by ShopStream";
            this.changeDefaultFolderPathToolStripMenuItem.Click += new System.EventHandler(this.changeDefaultFolderPathToolStripMenuItem_Click);
            // 
            // eTHOSToolStripMenuItem9
            // 
            this.eTHOSToolStripMenuItem9.Name = "eTHOSToolStripMenuItem9";
            this.eTHOSToolStripMenuItem9.Size = new System.Drawing.Size(111, 22);
            this.eTHOSToolStripMenuItem9.Text = "ETHOS";
            this.eTHOSToolStripMenuItem9.Click += new System.EventHandler(this.backupETHOSToolStripMenuItem9_Click);
            // 
            // eTHOSToolStripMenuItem10
            // 
            this.eTHOSToolStripMenuItem10.Name = "eTHOSToolStripMenuItem10";
            this.eTHOSToolStripMenuItem10.Size = new System.Drawing.Size(111, 22);
            this.eTHOSToolStripMenuItem10.Text = "ETHOS";
            this.eTHOSToolStripMenuItem10.Click += new System.EventHandler(this.restoreETHOSToolStripMenuItem10_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.emailToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.toolStripSeparator1,
            this.copyToDeviceToolStripMenuItem,
            this.moveToDeviceToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(142, 24);
            this.loadToolStripMenuItem.Text = "Load";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(142, 24);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // emailToolStripMenuItem
            // 
            this.emailToolStripMenuItem.Name = "emailToolStripMenuItem";
            this.emailToolStripMenuItem.Size = new System.Drawing.Size(142, 24);
            this.emailToolStripMenuItem.Text = "Email";
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(142, 24);
            this.renameToolStripMenuItem.Text = "Rename";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(142, 24);
            this.refreshToolStripMenuItem.Text = "Refresh";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // copyToDeviceToolStripMenuItem
            // 
            this.copyToDeviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eTHOSToolStripMenuItem2,
            this.moToolStripMenuItem});
            this.copyToDeviceToolStripMenuItem.Name = "copyToDeviceToolStripMenuItem";
            this.copyToDeviceToolStripMenuItem.Size = new System.Drawing.Size(142, 24);
            this.copyToDeviceToolStripMenuItem.Text = "Copy to...";
            // 
            // eTHOSToolStripMenuItem2
            // 
            this.eTHOSToolStripMenuItem2.Name = "eTHOSToolStripMenuItem2";
            this.eTHOSToolStripMenuItem2.Size = new System.Drawing.Size(125, 24);
            this.eTHOSToolStripMenuItem2.Text = "ETHOS";
            // 
            // moToolStripMenuItem
            // 
            this.moToolStripMenuItem.Name = "moToolStripMenuItem";
            this.moToolStripMenuItem.Size = new System.Drawing.Size(125, 24);
            this.moToolStripMenuItem.Text = "MODIS";
            // 
            // moveToDeviceToolStripMenuItem
            // 
            this.moveToDeviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eTHOSToolStripMenuItem3,
            this.mODISToolStripMenuItem2});
            this.moveToDeviceToolStripMenuItem.Name = "moveToDeviceToolStripMenuItem";
            this.moveToDeviceToolStripMenuItem.Size = new System.Drawing.Size(142, 24);
            this.moveToDeviceToolStripMenuItem.Text = "Move to...";
            // 
            // eTHOSToolStripMenuItem3
            // 
            this.eTHOSToolStripMenuItem3.Name = "eTHOSToolStripMenuItem3";
            this.eTHOSToolStripMenuItem3.Size = new System.Drawing.Size(125, 24);
            this.eTHOSToolStripMenuItem3.Text = "ETHOS";
            // 
            // mODISToolStripMenuItem2
            // 
            this.mODISToolStripMenuItem2.Name = "mODISToolStripMenuItem2";
            this.mODISToolStripMenuItem2.Size = new System.Drawing.Size(125, 24);
            this.mODISToolStripMenuItem2.Text = "MODIS";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(142, 24);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_Exit_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(113, 24);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(113, 24);
            this.pasteToolStripMenuItem.Text = "Paste";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateToolStripMenuItem,
            this.backupToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.toolStripSeparator3,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eTHOSToolStripMenuItem4,
            this.mODISToolStripMenuItem3});
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.updateToolStripMenuItem.Text = "Check for Updates...";
            // 
            // eTHOSToolStripMenuItem4
            // 
            this.eTHOSToolStripMenuItem4.Name = "eTHOSToolStripMenuItem4";
            this.eTHOSToolStripMenuItem4.Size = new System.Drawing.Size(125, 24);
            this.eTHOSToolStripMenuItem4.Text = "ETHOS";
            // 
            // mODISToolStripMenuItem3
            // 
            this.mODISToolStripMenuItem3.Name = "mODISToolStripMenuItem3";
            this.mODISToolStripMenuItem3.Size = new System.Drawing.Size(125, 24);
            this.mODISToolStripMenuItem3.Text = "MODIS";
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eTHOSToolStripMenuItem5});
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.backupToolStripMenuItem.Text = "Backup...";
            // 
            // eTHOSToolStripMenuItem5
            // 
            this.eTHOSToolStripMenuItem5.Name = "eTHOSToolStripMenuItem5";
            this.eTHOSToolStripMenuItem5.Size = new System.Drawing.Size(124, 24);
            this.eTHOSToolStripMenuItem5.Text = "ETHOS";
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eTHOSToolStripMenuItem6});
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.restoreToolStripMenuItem.Text = "Restore...";
            // 
            // eTHOSToolStripMenuItem6
            // 
            this.eTHOSToolStripMenuItem6.Name = "eTHOSToolStripMenuItem6";
            this.eTHOSToolStripMenuItem6.Size = new System.Drawing.Size(124, 24);
            this.eTHOSToolStripMenuItem6.Text = "ETHOS";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(205, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.optionsToolStripMenuItem.Text = "Options...";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.launchHelpToolStripMenuItem,
            this.usersManualToolStripMenuItem,
            this.aboutPCLink2007ToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // launchHelpToolStripMenuItem
            // 
            this.launchHelpToolStripMenuItem.Name = "launchHelpToolStripMenuItem";
            this.launchHelpToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.launchHelpToolStripMenuItem.Text = "Help";
            // 
            // usersManualToolStripMenuItem
            // 
            this.usersManualToolStripMenuItem.Name = "usersManualToolStripMenuItem";
            this.usersManualToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.usersManualToolStripMenuItem.Text = "User\'s Manual";
            // 
            // aboutPCLink2007ToolStripMenuItem
            // 
            this.aboutPCLink2007ToolStripMenuItem.Name = "aboutPCLink2007ToolStripMenuItem";
            this.aboutPCLink2007ToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.aboutPCLink2007ToolStripMenuItem.Text = "About PCLink 2007..";
            // 
            // BottomToolStripPanel
            // 
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(10, 0);
            // 
            // TopToolStripPanel
            // 
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(10, 0);
            // 
            // RightToolStripPanel
            // 
            this.RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(10, 0);
            // 
            // LeftToolStripPanel
            // 
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(10, 0);
            // 
            // ContentPanel
            // 
            this.ContentPanel.Size = new System.Drawing.Size(575, 103);
            // 
            // m_PictureBoxToolTip
            // 
            this.m_PictureBoxToolTip.Tag = "Testing";
            // 
            // m_EmailBtn
            // 
            this.m_EmailBtn.Image = ((System.Drawing.Image)(resources.GetObject("m_EmailBtn.Image")));
            this.m_EmailBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_EmailBtn.Name = "m_EmailBtn";
            this.m_EmailBtn.Size = new System.Drawing.Size(51, 36);
            this.m_EmailBtn.Text = "Email";
            this.m_EmailBtn.ToolTipText = "Attach sourceFile to Email";
            // 
            // m_UpdateCheckBtn
            // 
            this.m_UpdateCheckBtn.Image = global::TALTANOR.DataManagement.VisualComponents.Properties.Resources.ethos_large;
            this.m_UpdateCheckBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_UpdateCheckBtn.Name = "m_UpdateCheckBtn";
            this.m_UpdateCheckBtn.Size = new System.Drawing.Size(94, 36);
            this.m_UpdateCheckBtn.Text = "Update Check";
            this.m_UpdateCheckBtn.ToolTipText = "Check Fabrikam Website for available Software Updates";
            this.m_UpdateCheckBtn.Visible = false;
            // 
            // m_MoveFileBtn
            // 
            this.m_MoveFileBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eTHOSToolStripMenuItem,
            this.mODISToolStripMenuItem});
            this.m_MoveFileBtn.Image = ((System.Drawing.Image)(resources.GetObject("m_MoveFileBtn.Image")));
            this.m_MoveFileBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_MoveFileBtn.Name = "m_MoveFileBtn";
            this.m_MoveFileBtn.Size = new System.Drawing.Size(89, 36);
            this.m_MoveFileBtn.Text = "Move To...";
            this.m_MoveFileBtn.ToolTipText = "Move File To Device...";
            // 
            // eTHOSToolStripMenuItem
            // 
            this.eTHOSToolStripMenuItem.Name = "eTHOSToolStripMenuItem";
            this.eTHOSToolStripMenuItem.Size = new System.Drawing.Size(125, 24);
            this.eTHOSToolStripMenuItem.Text = "ETHOS";
            // 
            // mODISToolStripMenuItem
            // 
            this.mODISToolStripMenuItem.Name = "mODISToolStripMenuItem";
            this.mODISToolStripMenuItem.Size = new System.Drawing.Size(125, 24);
            this.mODISToolStripMenuItem.Text = "MODIS";
            // 
            // m_CopyFileBtn
            // 
            this.m_CopyFileBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eTHOSToolStripMenuItem1,
            this.mODISToolStripMenuItem1});
            this.m_CopyFileBtn.Image = ((System.Drawing.Image)(resources.GetObject("m_CopyFileBtn.Image")));
            this.m_CopyFileBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_CopyFileBtn.Name = "m_CopyFileBtn";
            this.m_CopyFileBtn.Size = new System.Drawing.Size(88, 36);
            this.m_CopyFileBtn.Text = "Copy To...";
            this.m_CopyFileBtn.ToolTipText = "Copy File To Device...";
            // 
            // eTHOSToolStripMenuItem1
            // 
            this.eTHOSToolStripMenuItem1.Name = "eTHOSToolStripMenuItem1";
            this.eTHOSToolStripMenuItem1.Size = new System.Drawing.Size(125, 24);
            this.eTHOSToolStripMenuItem1.Text = "ETHOS";
            // 
            // mODISToolStripMenuItem1
            // 
            this.mODISToolStripMenuItem1.Name = "mODISToolStripMenuItem1";
            this.mODISToolStripMenuItem1.Size = new System.Drawing.Size(125, 24);
            this.mODISToolStripMenuItem1.Text = "MODIS";
            // 
            // m_DeleteFileBtn
            // 
            this.m_DeleteFileBtn.Image = ((System.Drawing.Image)(resources.GetObject("m_DeleteFileBtn.Image")));
            this.m_DeleteFileBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_DeleteFileBtn.Name = "m_DeleteFileBtn";
            this.m_DeleteFileBtn.Size = new System.Drawing.Size(58, 36);
            this.m_DeleteFileBtn.Text = "Delete";
            this.m_DeleteFileBtn.ToolTipText = "Delete File";
            // 
            // m_titleBarToolStrip
            // 
            this.m_titleBarToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_titleBarToolStrip.AutoSize = false;
            this.m_titleBarToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_titleBarToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_titleBarToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxFolderExplorer});
            this.m_titleBarToolStrip.Location = new System.Drawing.Point(1, 1);
            this.m_titleBarToolStrip.Name = "m_titleBarToolStrip";
            this.m_titleBarToolStrip.Size = new System.Drawing.Size(971, 25);
            this.m_titleBarToolStrip.TabIndex = 3;
            this.m_titleBarToolStrip.Text = "toolStrip1";
            // 
            // toolStripTextBoxFolderExplorer
            // 
            this.toolStripTextBoxFolderExplorer.Name = "toolStripTextBoxFolderExplorer";
            this.toolStripTextBoxFolderExplorer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxFolderExplorer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ToolStripTextBoxFolderExplorer_KeyPress);
            // 
            // DataManagerMain
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_titleBarToolStrip);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.m_ToolBarStrip);
            this.Name = "DataManagerMain";
            this.Size = new System.Drawing.Size(973, 668);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_previewPane)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tscDirectoryTree.ContentPanel.ResumeLayout(false);
            this.tscDirectoryTree.TopToolStripPanel.ResumeLayout(false);
            this.tscDirectoryTree.ResumeLayout(false);
            this.tscDirectoryTree.PerformLayout();
            this.m_folderList_contextMenu.ResumeLayout(false);
            this.tsDirectoryTree.ResumeLayout(false);
            this.tsDirectoryTree.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.m_tabPageContainer.ResumeLayout(false);
            this.m_fileList_tabPage.ResumeLayout(false);
            this.m_DataListView_ContextMenu.ResumeLayout(false);
            this.m_presets_tabPage.ResumeLayout(false);
            this.m_PresetsListView_ContextMenu.ResumeLayout(false);
            this.m_SysInfo_tabPage.ResumeLayout(false);
            this.m_SysInfo_tabPage.PerformLayout();
            this.m_ToolBarStrip.ResumeLayout(false);
            this.m_ToolBarStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.m_titleBarToolStrip.ResumeLayout(false);
            this.m_titleBarToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
