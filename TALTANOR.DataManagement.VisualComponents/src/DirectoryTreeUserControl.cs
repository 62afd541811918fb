/*
 * Shows storage devices as root nodes of a WinForms TreeView and loads their folders one level at
 * a time as nodes are added, expanded, selected or navigated to. Each root node carries its
 * IDevice in Tag, its drive letter in Name (the key that Find uses) and the device name in Text.
 * GetRootNode, GetRootDevice and GetPathFromTreeNode turn any node back into its device and a
 * DirectoryInfo. ReadDirectoryLevelIntoTree fills in child nodes and adds a keyed placeholder
 * child so that unread folders still show an expand glyph. The inner tree's events are handled
 * here first and then raised again as this control's own events, while separate fields track the
 * highlighted, drag-target and right-clicked nodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using TALTANOR.Common;
using TALTANOR.DeviceManagement.Interface;

namespace TALTANOR.DataManagement.VisualComponents
{
    /// <summary>
    /// Root nodes are placed by group on insert and fully re-sorted on Refresh; directory nodes
    /// below them are keyed by folder name so that lookups and re-reads can match them.
    /// </summary>
    public class DirectoryTreeUserControl : UserControl
    {
        /// <summary>
        /// Backing field for CurrentlySelectedDevice; write it through that property so that
        /// DeviceChanged is raised.
        /// </summary>
        private IDevice _currentlySelectedDevice;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView ucTreeView;
        private System.Windows.Forms.ImageList ucTreeViewImages;
        /// <summary>
        /// The cancel-style events pass on the tree's own TreeViewCancelEventArgs object, so Cancel
        /// set by a subscriber is seen by the inner tree once this handler returns.
        /// </summary>
        public event EventHandler<CancelEventArgs> BeforeSelect;
        public event EventHandler AfterSelect;
        public event EventHandler<CancelEventArgs> BeforeExpand;
        public event EventHandler<CancelEventArgs> BeforeCollapse;
        public event EventHandler DeviceRemoved;
        public event EventHandler<DeviceEventArgs> DeviceChanged;

        /// <summary>
        /// Used only by ReOrderDeviceList to sort the top-level device nodes.
        /// </summary>
        internal class TreeNodeComparer : IComparer
        {
            #region IComparer Members

            public int Compare(object x, object y)
            {
                TreeNode treeNodeA = x as TreeNode;
                TreeNode treeNodeB = y as TreeNode;

                IDevice deviceA = treeNodeA.Tag as IDevice;
                IDevice deviceB = treeNodeB.Tag as IDevice;

                // Devices with IsDortatroDevice false sort first, then by drive letter within each
                // group. Every compared node must carry an IDevice Tag.
                if (deviceA.IsDortatroDevice && !deviceB.IsDortatroDevice)
                    return 1;

                if (!deviceA.IsDortatroDevice && deviceB.IsDortatroDevice)
                    return -1;

                // DriveLetter is compared with CompareTo, so "C:" sorts before "E:" within the
                // same group.
                return deviceA.DriveLetter.CompareTo(deviceB.DriveLetter);
            }

            #endregion
        }

        /// <summary>
        /// The setter raises DeviceChanged only when the new reference differs from the old one,
        /// including a change to null, and only after the field already holds the new value.
        /// </summary>
        private IDevice CurrentlySelectedDevice
        {
            get
            {
                return _currentlySelectedDevice;
            }
            set
            {
                DeviceEventArgs deviceEventArgs = null;
                if (_currentlySelectedDevice != value)
                {
                    deviceEventArgs = new DeviceEventArgs(value);
                }

                _currentlySelectedDevice = value;

                if ((deviceEventArgs != null) && (DeviceChanged != null))
                {
                    DeviceChanged(this, deviceEventArgs);
                }
            }
        }
        public DirectoryTreeUserControl()
        {
            InitializeComponent();

            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// Clears any drag or right-click highlight before the selection moves, so that only the
        /// real selection keeps a colour.
        /// </summary>
        private void ucTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            ClearHighlightedDirectory();
            if (BeforeSelect != null)
                BeforeSelect(this, e);
        }
        /// <summary>
        /// Fills in the children of the selected node, unless its device is not ready or its folder
        /// has gone. AfterSelect is raised only on the successful path.
        /// </summary>
        private void ucTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode selTreeNode = e.Node;
            IDevice device = GetRootDevice(selTreeNode);

            CurrentlySelectedDevice = device;

            // For a device with no media, the root text is reset and the stale children of the
            // selected node are dropped instead of reading the disk.
            if (device != null && !device.IsReady)
            {
                SetRootNodeToDeviceName(selTreeNode);
                ClearDisconnectedDriveNode(selTreeNode);
                return;
            }

            DirectoryInfo selectedFolder = GetPathFromTreeNode(selTreeNode);

            // A folder deleted on disk makes its non-root node disappear from the tree; a root
            // node is kept even when its path no longer exists.
            if ((selectedFolder != null) && (!selectedFolder.Exists))
            {
                if (GetRootNode(selTreeNode) != selTreeNode)
                {
                    ucTreeView.Nodes.Remove(selTreeNode);
                }
                return;
            }
            
            // Reads before restoring the root text. GetPathFromTreeNode relies on the root text
            // equal to device.Name to swap in the drive letter.
            ReadDirectoryLevelIntoTree(selTreeNode);
            SetRootNodeToDeviceName(selTreeNode);

            ucTreeView.SelectedNode.EnsureVisible();
            ucTreeView.Refresh();

            if (AfterSelect != null)
                AfterSelect(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only the children are removed; the device's root node stays in the tree.
        /// </summary>
        public void ClearDisconnectedDrive(IDevice device)
        {
            TreeNode tree = FindDevice(device);
            if (tree != null)
            {
                ClearDisconnectedDriveNode(tree);
            }
        }

        private void ClearDisconnectedDriveNode(TreeNode node)
        {
            node.Nodes.Clear();
        }

        /// <summary>
        /// GetRootDevice throws when the root has no IDevice, so the node must belong to a device
        /// root.
        /// </summary>
        private void SetRootNodeToDeviceName(TreeNode node)
        {
            TreeNode root = GetRootNode(node);
            IDevice device = GetRootDevice(node);
            root.Text = device.Name;
        }

        /// <summary>
        /// Device roots keep their device-supplied icons. Folder nodes switch to image 1 here and
        /// back to image 0 in BeforeCollapse.
        /// </summary>
        private void ucTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            IDevice device = e.Node.Tag as IDevice;
            if (device != null)
            {
                e.Node.ImageIndex = device.UnselectedImageIndex;
                e.Node.SelectedImageIndex = device.SelectedImageIndex;
            }
            else
            {
                e.Node.ImageIndex = 1;
                e.Node.SelectedImageIndex = 1;
            }

            // The level is read before subscribers are told, so the children already exist when
            // the tree draws the expanded node.
            ReadDirectoryLevelIntoTree(e.Node);

            if (BeforeExpand != null)
                BeforeExpand(this, e);
        }
        private void ucTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            IDevice device = e.Node.Tag as IDevice;
            if (device != null)
            {
                e.Node.ImageIndex = device.UnselectedImageIndex;
                e.Node.SelectedImageIndex = device.SelectedImageIndex;
            }
            else
            {
                e.Node.ImageIndex = 0;
                e.Node.SelectedImageIndex = 0;
            }

            if (BeforeCollapse != null)
                BeforeCollapse(this, e);
        }

        /// <summary>
        /// Node under the cursor during an accepted drag. It is reset by ClearHighlightedDirectory
        /// along with the highlighted node.
        /// </summary>
        TreeNode m_dragDropTarget;
        public DirectoryInfo DragDropTarget
        {
            get
            {
                if (m_dragDropTarget != null)
                {
                    return GetPathFromTreeNode(m_dragDropTarget);
                }
                return null;
            }
        }

        /// <summary>
        /// Drag coordinates arrive in screen space and are converted to tree client coordinates
        /// before the hit test. For accepted data, setting the drop effect is left to DragOver
        /// subscribers, reached through base.OnDragOver. The early returns skip that call when the
        /// cursor is over empty space or over the same node.
        /// </summary>
        protected override void OnDragOver(DragEventArgs dragEventArgs)
        {
            // Only a List of DortatroFile is accepted as drop data; anything else gets no drop
            // effect.
            if (dragEventArgs.Data.GetDataPresent(typeof(List<DortatroFile>)))
            {
                Point point = new Point(dragEventArgs.X, dragEventArgs.Y);
                point = ucTreeView.PointToClient(point);

                TreeNode treeNode = ucTreeView.GetNodeAt(point);
                if (treeNode == null)
                    return;

                // The previous target's colour is reset before the switch. HighlightNode then also
                // stores the new node as m_highlightedNode.
                if (m_dragDropTarget != null)
                {
                    if (m_dragDropTarget == treeNode)
                        return;

                    m_dragDropTarget.BackColor = SystemColors.Window;
                }
                m_dragDropTarget = treeNode;

                HighlightNode(treeNode);
            }
            else
            {
                dragEventArgs.Effect = DragDropEffects.None;
            }

            base.OnDragOver(dragEventArgs);
        }
        protected override void OnDragLeave(EventArgs e)
        {
            ClearHighlightedDirectory();

            base.OnDragLeave(e);
        }

        /// <summary>
        /// Compares Tag by reference across the top-level nodes only. If several roots hold the
        /// same device, the last one wins. Returns null when there is no match.
        /// </summary>
        private TreeNode FindDevice(IDevice device)
        {
            TreeNode treeNodeElem = null;
            foreach (TreeNode treeNode in ucTreeView.Nodes)
                if (treeNode.Tag == device)
                    treeNodeElem = treeNode;
            return treeNodeElem;
        }

        private void InsertDeviceInCorrectPosition(IDevice deviceToAdd, TreeNode nodeToAdd)
        {
            // When the loop breaks, count is the index of the first node that sorts after the new
            // device.
            int count = 0;
            bool switchedToSecondGroup = false;
            foreach(TreeNode node in ucTreeView.Nodes)
            {
                IDevice existingNodeDevice = node.Tag as IDevice;
                if (existingNodeDevice != null)
                {
                    // Once a node from the new device's group is met, the flag stays set. The
                    // device then goes before the first later drive letter after that point. With
                    // roots C:, E: and an IsDortatroDevice X:, a plain D: lands at index 1. Refresh
                    // restores the full comparer order.
                    if (existingNodeDevice.IsDortatroDevice == deviceToAdd.IsDortatroDevice)
                        switchedToSecondGroup = true;

                    if (switchedToSecondGroup && (existingNodeDevice.DriveLetter.CompareTo(deviceToAdd.DriveLetter) > 0))
                    {
                        break;
                    }
                }
                count++;
            }
            // count reaches Nodes.Count only when no break happened, so the node is appended at
            // the end.
            if (count >= ucTreeView.Nodes.Count)
            {
                ucTreeView.Nodes.Add(nodeToAdd);
                return;
            }
            ucTreeView.Nodes.Insert(count, nodeToAdd);
        }

        /// <summary>
        /// Copies the top-level nodes to a list, sorts them with TreeNodeComparer, then clears and
        /// re-adds the same node objects so their loaded children are kept. Array sorting is not
        /// stable, so the order of equal keys is not guaranteed.
        /// </summary>
        private void ReOrderDeviceList()
        {
            TreeView tvNewOrder = new TreeView();
            ArrayList tempArrayList = new ArrayList(ucTreeView.Nodes.Count);
            foreach (TreeNode n in ucTreeView.Nodes)
            {
                tempArrayList.Add(n);
            }
            TreeNodeComparer tempTreeNodeComparer = new TreeNodeComparer();
            tempArrayList.Sort(tempTreeNodeComparer);

            ucTreeView.BeginUpdate();

            ucTreeView.Nodes.Clear();
            foreach (TreeNode n in tempArrayList)
            {
                ucTreeView.Nodes.Add(n);
            }

            ucTreeView.EndUpdate();
        }

        /// <summary>
        /// When nothing is cached, the device is taken from the root of the selected node. Because
        /// that assignment goes through the setter, reading this property can raise DeviceChanged.
        /// </summary>
        public IDevice SelectedDevice
        {
            get
            {
                if (CurrentlySelectedDevice == null)
                    CurrentlySelectedDevice = GetCurrentlySelectedDevice();
                return CurrentlySelectedDevice;
            }
        }

        /// <summary>
        /// Swaps the device-name prefix of FullPath for the drive letter and adds a trailing
        /// separator: a root named "Disk" with DriveLetter "C:" turns "Disk\Data" into "C:\Data\".
        /// A null node gives null. A root without a device throws from GetRootDevice before the try
        /// block. If the prefix does not match, the path is used unchanged.
        /// </summary>
        private DirectoryInfo GetPathFromTreeNode(TreeNode node)
        {
            DirectoryInfo selectedFolder = null;
            if (GetRootNode(node) == null)
                return null;

            IDevice device = GetRootDevice(node);
            if (device != null)
            {
                string path = node.FullPath;
                if (path.StartsWith(device.Name, StringComparison.Ordinal))
                    path = device.DriveLetter + path.Substring(device.Name.Length);
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    path += Path.DirectorySeparatorChar;

                try
                {
                    selectedFolder = new DirectoryInfo(path);
                }
                catch (ArgumentException e)
                {
                    // An ArgumentException whose lower-cased message mentions illegal characters
                    // falls back to the drive's root directory. Other exceptions are logged and
                    // leave null as the result.
                    if (e.Message.ToLower().Contains("illegal characters in path"))
                    {
                        path = device.DriveLetter;
                        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            path += Path.DirectorySeparatorChar;

                        selectedFolder = new DirectoryInfo(path);
                    }
                    else
                    {
                        Logger.WriteLine(string.Format("Argument Exception retrieving the directory info for {0}: {1}", path, e.Message));
                    }
                }
                catch (Exception e)
                {
                    Logger.WriteLine(string.Format("Exception retrieving the directory info for {0}: {1}", path, e.Message));
                }
            }

            return selectedFolder;
        }

        public void SetTreeToDir(string path)
        {
            SetTreeToDir(new DirectoryInfo(path));
        }

        /// <summary>
        /// Selects the deepest existing node along the given path, reading each level before
        /// searching it by key. The walk stops at the first missing segment and leaves the last
        /// matched node selected. Every failure is rethrown as one generic exception carrying the
        /// resource text, and the finally block always ends the update and focuses the tree.
        /// </summary>
        public void SetTreeToDir(DirectoryInfo path)
        {
            try
            {
                ucTreeView.BeginUpdate();
                // "C:\Data\Logs\", its trailing separator trimmed, splits into "C:", "Data", "Logs".
                // Index 0 is the drive, already matched by the root lookup, so the walk starts at 1.
                string[] parts = path.FullName.TrimEnd(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
                TreeNode curNode = null;
                TreeNode[] foundList;
                string drive = path.Root.ToString();
                drive = drive.TrimEnd(Path.DirectorySeparatorChar);

                foundList = ucTreeView.Nodes.Find(drive, false);
                if (foundList.Length ==1)
                {
                    curNode = foundList[0];
                    IDevice device = curNode.Tag as IDevice;
                    if (device != null)
                    {
                        CurrentlySelectedDevice = device;
                    }
                }
                else
                {
                    // No root, or more than one root, is keyed by this drive. The catch below
                    // wraps this into the same message.
                    throw new Exception(Properties.Resources.Text_FolderAccessError);
                }

                for (int loop = 1; loop < parts.Length; loop++)
                {
                    ReadDirectoryLevelIntoTree(curNode);
                    foundList = curNode.Nodes.Find(parts[loop], false);
                    if (foundList.Length != 1)
                        break;
                    curNode = foundList[0];
                }

                // Assigning SelectedNode raises the tree's select events when the node changes, so
                // ucTreeView_AfterSelect runs for it as well.
                ucTreeView.SelectedNode = curNode;
                ucTreeView.SelectedNode.Expand();

            }
            catch (Exception )
            {
                throw new Exception(Properties.Resources.Text_FolderAccessError);
            }
            finally
            {
                ucTreeView.EndUpdate();
                ucTreeView.Select();
                ucTreeView.Refresh();
                if (ucTreeView.SelectedNode != null)
                    ucTreeView.SelectedNode.EnsureVisible();
            }
        }
        /// <summary>
        /// The node Name is set to the drive letter so that SetTreeToDir and SelectDevice can find
        /// the root by key.
        /// </summary>
        public void AddDevice(IDevice device)
        {
            TreeNode node = new TreeNode(device.Name, device.UnselectedImageIndex, device.SelectedImageIndex);
            node.Name = device.DriveLetter;
            node.Tag = device;
            InsertDeviceInCorrectPosition(device, node);

            // Only ready fixed or removable drives with IsDortatroDevice false get their first
            // level read now. The rest load when expanded or selected.
            if (device.IsReady && (!device.IsDortatroDevice))
            {
                if ((device.DriveType == DriveType.Fixed) || (device.DriveType == DriveType.Removable))
                    ReadDirectoryLevelIntoTree(node);
            }
        }

        /// <summary>
        /// Adds the immediate subfolders of a node without duplicating ones already present. Nodes
        /// whose folders were deleted are not removed here; a failed read leaves the node
        /// unchanged. Only DirectoryNotFoundException is swallowed, and the wait cursor is restored
        /// in every case.
        /// </summary>
        private void ReadDirectoryLevelIntoTree(TreeNode node)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                TreeNode root = GetRootNode(node);
                if (root == null)
                    throw new Exception("Unable to determine the selected folders root");

                string rootPath = root.FullPath;
                IDevice device = root.Tag as IDevice;

                if (device == null)
                    throw new Exception("No device associated with the root node");

                string path;

                // For IsDortatroDevice devices the read always uses DataFolderPath and returns
                // without adding children. For other devices, TrimStart removes every leading
                // character that appears in the root text, as a set rather than a prefix: root
                // "Disk" and FullPath "Disk\Data" give "\Data".
                if (device.IsDortatroDevice)
                    path = device.DataFolderPath;
                else
                    path = node.FullPath.TrimStart(root.FullPath.ToCharArray());

                // read from the file system if the device has recognized media
                if (device.IsReady)
                {
                    DirectoryInfo newDirectory = device.ReadDeviceDirectory(path);
                    if (newDirectory == null)
                    {
                        throw new DirectoryNotFoundException("Root directory not found");
                    }

                    if (device.IsDortatroDevice == true)
                        return;

                    //populate subdirectories
                    DirectoryInfo[] newDirectories = DortatroFileMgmt.GetSubDirectories(newDirectory);
                    // Children are sorted with FileNameNaturalComparer before they are added. On a
                    // re-read, newly found folders are appended after the existing nodes.
                    Array.Sort(newDirectories, new FileNameNaturalComparer());

                    TreeNode newNode;
                    foreach(DirectoryInfo directory in newDirectories)
                    {
                        newNode = new TreeNode(directory.Name);
                        newNode.Name = directory.Name;
                        // Any real subfolder replaces the placeholder. When no subfolders are
                        // found the loop never runs, so the placeholder stays.
                        node.Nodes.RemoveByKey("<<blank dir>>");
                        if (!node.Nodes.ContainsKey(directory.Name))
                        {
                            // Probes each child for subfolders, which costs one extra listing per
                            // child, so that only children with subfolders get the placeholder and
                            // an expand glyph.
                            if (DortatroFileMgmt.GetSubDirectories(directory).Length > 0)
                                newNode.Nodes.Add("<<blank dir>>", "");
                            node.Nodes.Add(newNode);
                        }
                    }
                }
            }
            catch (DirectoryNotFoundException)
            {
                // if directory not found then don't add anything
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Looks up the root by drive-letter key and selects the first match; it does nothing when
        /// no root matches.
        /// </summary>
        public void SelectDevice(IDevice device)
        {
            TreeNode[] foundList = ucTreeView.Nodes.Find(device.DriveLetter, false);
            if (foundList.Length == 0)
                return;
            ucTreeView.SelectedNode = foundList[0];
        }

        /// <summary>
        /// Prefers the node from the last right-click over the current selection. HighlightNode
        /// needs a non-null node.
        /// </summary>
        public void HighlightRightClickSelectedPath()
        {
            if (m_rightClickSelectedNode != null)
            {
                HighlightNode(m_rightClickSelectedNode);
                return;
            }
            HighlightNode(ucTreeView.SelectedNode);
        }

        TreeNode m_highlightedNode;
        /// <summary>
        /// Assigned only on a right mouse-down, where it can be set to null, and kept until the
        /// next right-click.
        /// </summary>
        TreeNode m_rightClickSelectedNode;
        public DirectoryInfo HighlightedDirectory
        {
            get
            {
                return GetPathFromTreeNode(m_highlightedNode);
            }
        }
        /// <summary>
        /// Returns null when nothing is highlighted or the root has no device, where GetRootDevice
        /// would throw instead.
        /// </summary>
        public IDevice HighlightedDirectoryDevice
        {
            get
            {
                TreeNode node = GetRootNode(m_highlightedNode);
                if (node != null && node.Tag is IDevice)
                {
                    return node.Tag as IDevice;
                }
                return null;
            }
        }

        /// <summary>
        /// Does not reset the colour of a previously highlighted node; callers clear it first
        /// through ClearHighlightedDirectory.
        /// </summary>
        private void HighlightNode(TreeNode node)
        {
            m_highlightedNode = node;
            node.BackColor = SystemColors.Highlight;
        }

        /// <summary>
        /// Resets both the highlighted node and the drag target, which may be the same node, to the
        /// window colour.
        /// </summary>
        public void ClearHighlightedDirectory()
        {
            if (m_highlightedNode != null)
            {
                m_highlightedNode.BackColor = SystemColors.Window;
                m_highlightedNode = null;
            }
            if (m_dragDropTarget != null)
            {
                m_dragDropTarget.BackColor = SystemColors.Window;
                m_dragDropTarget = null;
            }
        }

        public DirectoryInfo SelectedPath 
        { 
            get 
            {
                return GetPathFromTreeNode(ucTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Records the node under a right-click without changing the tree's selection.
        /// </summary>
        private void ucTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                m_rightClickSelectedNode = GetRightClickSelectedNode();
            }
        }

        /// <summary>
        /// Cursor.Position is in screen space. If the point misses a node's bounds, the same row is
        /// probed horizontally.
        /// </summary>
        private TreeNode GetRightClickSelectedNode()
        {
            Point clickedPoint = ucTreeView.PointToClient(Cursor.Position);            
            TreeNode result = ucTreeView.GetNodeAt(clickedPoint);

            if (result == null)
            {
                result = TryGetSelectedNode(clickedPoint.Y);
            }

            return result;
        }

        /// <summary>
        /// Probes x = 0, 20, 40 and so on across the width. A 316-pixel-wide tree gets 16 probes (0
        /// to 300), and the first node hit is returned.
        /// </summary>
        private TreeNode TryGetSelectedNode(int yCoordinate)
        {
            TreeNode result = null;

            for (int i = 0; i < ucTreeView.Width; i = i + 20)
            {
                result = ucTreeView.GetNodeAt(i, yCoordinate);

                if (result != null)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Falls back to the selected node when no right-click node is recorded; the result is null
        /// when neither exists.
        /// </summary>
        public DirectoryInfo RightClickSelectedPath
        {
            get
            {
                DirectoryInfo result;
                if (m_rightClickSelectedNode != null)
                {
                    result = GetPathFromTreeNode(m_rightClickSelectedNode);
                    return result;
                }
                result = GetPathFromTreeNode(ucTreeView.SelectedNode);
                return result;
            }
        }

        /// <summary>
        /// Passes drops on the inner tree on to this control's DragDrop subscribers.
        /// </summary>
        private void ucTreeView_DragDrop(object sender, DragEventArgs e)
        {
            this.OnDragDrop(e);
        }

        /// <summary>
        /// Returns null for no selection or for a root without a device, where GetRootDevice would
        /// throw.
        /// </summary>
        private IDevice GetCurrentlySelectedDevice()
        {
            TreeNode root = ucTreeView.SelectedNode;
            if (root != null)
            {
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                return root.Tag as IDevice;
            }
            return null;
        }

        /// <summary>
        /// Level is the node's depth (0 for a root), so a node at level 2 climbs two parents to
        /// reach its root.
        /// </summary>
        private TreeNode GetRootNode(TreeNode node)
        {
            if (node == null)
                return null;
            int offset = node.Level;
            TreeNode result;
            for (result = node; offset > 0; offset--)
            {
                result = result.Parent;
            }

            return result;
        }
        /// <summary>
        /// Throws rather than returning null, so callers that reach here need a device root.
        /// </summary>
        private IDevice GetRootDevice(TreeNode node)
        {
            TreeNode root = GetRootNode(node);
            IDevice device = null;

            if (root != null)
                device = root.Tag as IDevice;
            
            if (device == null)
                throw new Exception("No device associated with the root node");

            return device;
        }

        /// <summary>
        /// The selected folder is captured before re-ordering, because clearing and re-adding the
        /// roots can lose the selection. It is re-selected only if it still exists, and
        /// SetTreeToDir may throw from here.
        /// </summary>
        public override void Refresh()
        {
            TreeNode currentNode = ucTreeView.SelectedNode;
            DirectoryInfo currentDir = null;
            if (currentNode != null)
            {
                currentDir = GetPathFromTreeNode(currentNode);
            }

            ReOrderDeviceList();

            if ((currentDir != null) && (currentDir.Exists))
                SetTreeToDir(currentDir);

            base.Refresh();
        }

        /// <summary>
        /// Removes all nodes but leaves the cached device and the highlight fields untouched.
        /// </summary>
        public void Clear()
        {
            ucTreeView.Nodes.Clear();
        }
        /// <summary>
        /// DeviceRemoved is raised only when a node for the device was found and removed.
        /// </summary>
        public void RemoveDevice(IDevice device)
        {
            TreeNode toBeRemoved = FindDevice(device);
            if (toBeRemoved != null)
            {
                RemoveNodeFromTree(toBeRemoved);

                if (DeviceRemoved != null)
                    DeviceRemoved(this, EventArgs.Empty);
            }
        }


        private void RemoveNodeFromTree(TreeNode node)
        {
            if (node != null)
                ucTreeView.Nodes.Remove(node);
        }

        /// <summary>
        /// Passes key presses on the inner tree on to this control's KeyDown subscribers.
        /// </summary>
        private void ucTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The image list comes from embedded resources; device nodes use device-supplied indexes
        /// into it. The control itself accepts drops, which is what routes OnDragOver here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectoryTreeUserControl));
            this.ucTreeView = new System.Windows.Forms.TreeView();
            this.ucTreeViewImages = new System.Windows.Forms.ImageList(this.components);

            this.SuspendLayout();

            this.ucTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTreeView.FullRowSelect = true;
            this.ucTreeView.HideSelection = false;
            this.ucTreeView.HotTracking = true;
            this.ucTreeView.ImageIndex = 0;
            this.ucTreeView.ImageList = this.ucTreeViewImages;
            this.ucTreeView.Location = new System.Drawing.Point(0, 0);
            this.ucTreeView.Name = "ucTreeView";
            this.ucTreeView.SelectedImageIndex = 0;
            this.ucTreeView.ShowNodeToolTips = true;
            this.ucTreeView.Size = new System.Drawing.Size(316, 494);
            this.ucTreeView.TabIndex = 3;
            this.ucTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.ucTreeView_BeforeExpand);
            this.ucTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.ucTreeView_BeforeCollapse);
            this.ucTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ucTreeView_DragDrop);
            this.ucTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ucTreeView_AfterSelect);
            this.ucTreeView.MouseDown += new MouseEventHandler(ucTreeView_MouseDown);
            this.ucTreeView.BeforeSelect += new TreeViewCancelEventHandler(ucTreeView_BeforeSelect);
            this.ucTreeView.KeyDown += new KeyEventHandler(ucTreeView_KeyDown);

            this.ucTreeViewImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ucTreeViewImages.ImageStream")));
            this.ucTreeViewImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ucTreeViewImages.Images.SetKeyName(0, "");
            this.ucTreeViewImages.Images.SetKeyName(1, "");
            this.ucTreeViewImages.Images.SetKeyName(2, "");
            this.ucTreeViewImages.Images.SetKeyName(3, "");
            this.ucTreeViewImages.Images.SetKeyName(4, "");
            this.ucTreeViewImages.Images.SetKeyName(5, "");
            this.ucTreeViewImages.Images.SetKeyName(6, "");
            this.ucTreeViewImages.Images.SetKeyName(7, "");
            this.ucTreeViewImages.Images.SetKeyName(8, "");
            this.ucTreeViewImages.Images.SetKeyName(9, "");
            this.ucTreeViewImages.Images.SetKeyName(10, "");
            this.ucTreeViewImages.Images.SetKeyName(11, "");
            this.ucTreeViewImages.Images.SetKeyName(12, "drv_icon_removableDrive.png");
            this.ucTreeViewImages.Images.SetKeyName(13, "drv_icon_3_5inchfloppy.png");
            this.ucTreeViewImages.Images.SetKeyName(14, "drv_icon_CDRomDrive.png");
            this.ucTreeViewImages.Images.SetKeyName(15, "drv_icon_localHardDisk.png");
            this.ucTreeViewImages.Images.SetKeyName(16, "drv_icon_networkDrive.png");
            this.ucTreeViewImages.Images.SetKeyName(17, "shortcuticon.bmp");

            this.ucTreeViewImages.Images.SetKeyName(18, "Solus_pro_Icon_16x16.png");
            this.ucTreeViewImages.Images.SetKeyName(19, "Solus_pro_24x24.png");
            this.ucTreeViewImages.Images.SetKeyName(20, "Microscan_folder_24x24.png");
            this.ucTreeViewImages.Images.SetKeyName(21, "Microscan_folder_open_24x24.png");

            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.ucTreeView);
            this.Name = "DirectoryTreeUserControl";
            this.Size = new System.Drawing.Size(316, 494);
            this.ResumeLayout(false);
        }
    }
}
