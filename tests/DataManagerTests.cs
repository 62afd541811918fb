/*
 * Runs the Data Manager module inside a shown window and drives it the way a user would: it
 * browses by typing a path and pressing Enter, selects rows, clicks menu and toolbar items, and
 * presses shortcut keys. It then checks the files on disk, the listed files and the saved
 * settings. Private controls and handlers are reached by reflection on DataManagerMain. Answering
 * runs the action while a background thread polls for modal windows and answers each one on the UI
 * thread, so message texts land in _messages before the asserts read them. Each test works in its
 * own temporary folder, which Dispose removes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PlainFileViewer;
using TALTANOR.Common;
using TALTANOR.DataManagement;
using TALTANOR.DataManagement.VisualComponents;
using TALTANOR.DeviceManagement;
using TALTANOR.Host;
using Xunit;
using DMResources = TALTANOR.DataManagement.VisualComponents.Properties.Resources;
using DMSettings = TALTANOR.DataManagement.VisualComponents.Properties.Settings;

namespace TALTANOR.Tests
{
    /// <summary>
    /// The Data Manager as the host joins it: the module built with the host's broker holding the
    /// device watcher and the file viewer stand-in, its control shown in a window. Modal windows
    /// are answered from another thread, on the UI thread, as a user would.
    /// </summary>
    public class DataManagerTests : IDisposable
    {
        /// <summary>
        /// Instance-only binding flags, used for every reflected field and handler of the main
        /// control.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own fresh folder under
        /// the temp path.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dataman-" + Guid.NewGuid().ToString("N"));
        private readonly XtServiceBroker _broker = new XtServiceBroker();
        private readonly Form _window = new Form();
        private readonly DataManagerModule _module;
        private readonly DataManagerMain _main;
        private readonly List<string> _messages = new List<string>();

        public DataManagerTests()
        {
            Directory.CreateDirectory(_dir);
            // Both services are registered before the module is built and initialized, matching
            // the join described above.
            _broker.Register(new DortatroDeviceWatcherService());
            _broker.Register(new PlainFileViewerProvider());
            _module = new DataManagerModule(_broker);
            _module.InitializeModule();
            // The module's control is taken as DataManagerMain, because Field, Browse and the
            // tests reflect on that type.
            _main = (DataManagerMain)_module.Control;
            _window.Controls.Add(_main);
            // Showing the window creates the control handles, which form.Invoke and the menu
            // clicks rely on.
            _window.Show();
        }

        public void Dispose()
        {
            // The window is disposed before the broker, and the folder is removed last with all
            // its subfolders.
            _window.Dispose();
            _broker.Dispose();
            Directory.Delete(_dir, true);
        }

        private T Field<T>(string name)
        {
            // Public and non-public instance fields are both searched; a name that does not exist
            // makes GetField return null, so GetValue then throws.
            return (T)typeof(DataManagerMain).GetField(name, Private | BindingFlags.Public).GetValue(_main);
        }

        private FilesListBase DataList { get { return Field<FilesListBase>("ucFilesListDortatroFiles"); } }

        private string[] Listed(FilesListBase list)
        {
            // Reads the list by index, so the names come out in the order the list shows them.
            return Enumerable.Range(0, list.Count).Select(i => list[i].FullFileName).ToArray();
        }

        // A data file with a scope header (year as years after 1979, make 1, sensor 2) and a note.
        private string Write(string name, int year = 30, string note = "first")
        {
            // The 20-byte header sits first, the note starts at byte 20, and every byte the writes
            // below leave untouched stays zero.
            byte[] data = new byte[20 + 3000 + 16];
            BitConverter.GetBytes(1397507149).CopyTo(data, 0);
            BitConverter.GetBytes(year).CopyTo(data, 4);
            BitConverter.GetBytes(1).CopyTo(data, 8);
            BitConverter.GetBytes(2).CopyTo(data, 12);
            // The note is written as UTF-16, so "first" takes 10 bytes, from 20 to 29.
            Encoding.Unicode.GetBytes(note).CopyTo(data, 20);
            string path = Path.Combine(_dir, name);
            // Creates any subfolder in the name; for example, "A/RUN1.LSM" creates _dir/A first.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
            return path;
        }

        // Types the folder into the path box and presses Enter.
        private void Browse(string folder)
        {
            ToolStripSpringTextBox box = Field<ToolStripSpringTextBox>("toolStripTextBoxFolderExplorer");
            // Path.Combine(_dir, "") gives _dir itself, so Browse("") browses the test's root
            // folder.
            box.Text = Path.Combine(_dir, folder);
            // The private KeyPress handler is called directly with '\r', which is the Enter key.
            typeof(DataManagerMain).GetMethod("ToolStripTextBoxFolderExplorer_KeyPress", Private)
                .Invoke(_main, new object[] { box, new KeyPressEventArgs('\r') });
            // A folder job on the wrong folder would change a parent of the test's folder.
            Assert.Equal(Path.Combine(_dir, folder).TrimEnd('/'), Field<DirectoryTreeUserControl>("ucDirectoryTree").SelectedPath.FullName.TrimEnd('/'));
        }

        private void Select(string fileName)
        {
            // As a click on the row: the file alone is selected.
            DataList.SelectedIndices = new[] { DataList.Find(DataList.Single(f => f.FullFileName == fileName)) };
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            // Flattens the menu depth-first, with each item placed before its drop-down children;
            // only ToolStripMenuItem entries are descended into.
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem ? Items(((ToolStripMenuItem)i).DropDownItems) : new ToolStripItem[0]));
        }

        private ToolStripMenuItem Item(string name)
        {
            // Single fails the test if no item, or more than one item, has that name anywhere in
            // the menu tree.
            return (ToolStripMenuItem)Items(_main.MenuStrip.Items).Single(i => i.Name == name);
        }

        private void Click(string item)
        {
            Item(item).PerformClick();
        }

        private void ClickTool(string button)
        {
            // Toolbar buttons are fields of the main control, not menu items, so they are looked
            // up by field name.
            Field<ToolStripItem>(button).PerformClick();
        }

        // Does the action while each modal window is answered: a message box (its text kept in
        // _messages) with the given button, any other window filled in and accepted.
        private void Answering(Action action, string button = "OK", Action<Form> fill = null)
        {
            // Read and written through Volatile because the flag is shared with the answerer
            // thread.
            bool done = false;
            // Remembers the windows already handled, so a window still open on the next 100 ms
            // poll is not answered twice.
            HashSet<Form> seen = new HashSet<Form>();
            Thread answerer = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Thread.Sleep(100);
                    // Application.OpenForms is copied first, because windows open and close while
                    // the loop walks it.
                    foreach (Form form in new ArrayList(Application.OpenForms))
                    {
                        if (form.Modal && seen.Add(form))
                        {
                            // A window that cannot be answered is closed, so the test goes on.
                            try { form.Invoke(new Action(() => { try { Answer(form, button, fill); } catch (Exception) { form.Close(); } })); }
                            catch (Exception) { }
                        }
                    }
                }
            }) { IsBackground = true };
            answerer.Start();
            try { action(); }
            finally { Volatile.Write(ref done, true); answerer.Join(); }
        }

        private void Answer(Form form, string button, Action<Form> fill)
        {
            // A window with a private msgbox_text field is taken to be a message box; any other
            // window is filled in and its AcceptButton is pressed.
            FieldInfo text = form.GetType().GetField("msgbox_text", Private);
            IButtonControl press = form.AcceptButton;
            if (text != null)
            {
                // _messages is only touched here, on the UI thread, which is the same thread that
                // runs the asserts.
                _messages.Add((string)text.GetValue(form));
                // '&' mnemonic markers are removed before matching, so "Yes" matches "&Yes"; if no
                // button matches, First throws, and the window is closed.
                press = Buttons(form).First(b => b.Text.Replace("&", "") == button);
            }
            else if (fill != null)
            {
                fill(form);
            }
            // If a window has no AcceptButton, press is null; this throws, and Answering closes
            // the window.
            press.PerformClick();
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            // Searches every nested control, not just direct children, so buttons inside panels
            // are found too.
            return parent.Controls.Cast<Control>().SelectMany(c => (c is Button ? new[] { (Button)c } : new Button[0]).Concat(Buttons(c)));
        }

        [Fact]
        public void JoinedModuleListsTheDataAndPresetFilesOfTheBrowsedFolder()
        {
            Write("RUN1.LSM");
            Write("SCOPE.LSC");
            // NOTES.TXT is a control case: it must appear in neither list.
            File.WriteAllText(Path.Combine(_dir, "NOTES.TXT"), "not a data file");

            Browse("");

            Assert.Equal("Data Manager", _module.Title);
            Assert.Equal(new[] { "File", "Edit", "Tools" }, _module.MenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            Assert.Equal(new[] { "RUN1.LSM" }, Listed(DataList));
            Assert.Equal(new[] { "SCOPE.LSC" }, Listed(Field<FilesListBase>("ucFilesListPresets")));
            // The trailing '/' is trimmed because the path box may end with one.
            Assert.Equal(_dir, Field<ToolStripSpringTextBox>("toolStripTextBoxFolderExplorer").Text.TrimEnd('/'));
        }

        [Fact]
        public void NotesTypedAndSavedAreWrittenIntoTheFile()
        {
            string path = Write("RUN1.LSM");
            Browse("");
            Select("RUN1.LSM");

            Field<TextBox>("m_additionalNotes_textBox").Text = "misfire at idle";
            // The notes are saved by the toolbar Save button, then read back from the file on
            // disk.
            ClickTool("m_toolStripBtn_SaveFile");

            Assert.Equal("misfire at idle", new DortatroFile(path).GetAdditionalInfo());
        }

        [Fact]
        public void EditOfAScopeFileWritesItsHeaderAndNewName()
        {
            Write("RUN1.LSM", 30);
            Write("RUN2.LSM");
            Browse("");
            Select("RUN1.LSM");

            object shownYear = null;
            // For a file with a scope header, Rename opens the EditLabscopeFileDialog. The year it
            // shows is captured before the year and name are changed.
            Answering(() => Click("renameToolStripMenuItem1"), fill: form =>
            {
                EditLabscopeFileDialog dialog = (EditLabscopeFileDialog)form;
                shownYear = dialog.m_YearComboBox.SelectedItem;
                dialog.m_YearComboBox.SelectedItem = "2012";
                dialog.m_fileNameTextBox.Text = "RUN9";
            });

            // The header year 30 counts years after 1979, and 1979 + 30 = 2009.
            Assert.Equal("2009", shownYear);
            Assert.Equal(2012, new DortatroFile(Path.Combine(_dir, "RUN9.LSM")).GetHeaderInfo().Year);
            // The names are sorted before comparing, so the list's own order does not matter here.
            Assert.Equal(new[] { "RUN2.LSM", "RUN9.LSM" }, Listed(DataList).OrderBy(n => n));
        }

        [Fact]
        public void EditOfAFileWithoutScopeHeaderRenamesIt()
        {
            File.WriteAllText(Path.Combine(_dir, "PIC.BMP"), "pixels");
            Browse("");
            Select("PIC.BMP");

            // A file without a scope header gets the plain RenameDialog, and only the base name is
            // typed.
            Answering(() => Click("renameToolStripMenuItem1"), fill: form => ((RenameDialog)form).m_NewFileName.Text = "PICTURE");

            // The new name keeps the .BMP extension.
            Assert.Equal(new[] { "PICTURE.BMP" }, Directory.GetFiles(_dir).Select(Path.GetFileName).ToArray());
        }

        [Fact]
        public void CopiedFilesArePastedIntoTheBrowsedFolderAndTheEditMenuOffersPaste()
        {
            Write("A/RUN1.LSM");
            Directory.CreateDirectory(Path.Combine(_dir, "B"));
            Browse("A");
            Select("RUN1.LSM");
            Click("copyToolStripMenuItem1");

            Browse("B");
            ToolStripMenuItem edit = Item("editToolStripMenuItem1");
            // The Edit drop-down is opened and closed, as a user would, before the Paste item's
            // Enabled state is read.
            edit.ShowDropDown();
            edit.HideDropDown();
            Assert.True(Item("pasteToolStripMenuItem1").Enabled);
            Click("pasteToolStripMenuItem1");

            // Copy leaves the source in A, while the listed folder is now B.
            Assert.True(File.Exists(Path.Combine(_dir, "A", "RUN1.LSM")));
            Assert.Equal(new[] { "RUN1.LSM" }, Listed(DataList));
        }

        [Fact]
        public void ShortcutKeysOfTheMenuMergedIntoTheHostCopyAndPaste()
        {
            Write("A/RUN1.LSM");
            Directory.CreateDirectory(Path.Combine(_dir, "B"));
            MenuStrip host = new MenuStrip();
            _window.Controls.Add(host);
            // The module's menu is merged into a host menu strip on the window, so its shortcuts
            // must work through the host.
            MergeMenus.MergeMenuStrips(_module.MenuStrip, host);
            MethodInfo processCmdKey = typeof(Form).GetMethod("ProcessCmdKey", Private);
            // Calls Form.ProcessCmdKey directly with a key-down message (0x100) whose key data is
            // Ctrl+Shift plus the key; it returns true when a shortcut handles the key.
            Func<Keys, bool> press = key => (bool)processCmdKey.Invoke(_window, new object[] { Message.Create(_window.Handle, 0x100, (IntPtr)key, IntPtr.Zero), Keys.Control | Keys.Shift | key });

            Browse("A");
            Select("RUN1.LSM");
            Assert.True(press(Keys.C));
            Browse("B");
            Assert.True(press(Keys.V));

            Assert.Equal(new[] { "RUN1.LSM" }, Listed(DataList));
        }

        [Fact]
        public void TheFolderBrowsedWhenTheWindowClosesIsSavedForTheNextStart()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "A"));
            Browse("A");

            // Closing the window is what stores the browsed folder in the user settings.
            _window.Close();

            Assert.Equal(Path.Combine(_dir, "A"), DMSettings.Default.LastFolderBrowsed.TrimEnd('/'));
        }

        [Fact]
        public void CutFilesAreMovedByThePaste()
        {
            Write("A/RUN1.LSM");
            Directory.CreateDirectory(Path.Combine(_dir, "B"));
            Browse("A");
            Select("RUN1.LSM");
            Click("cutToolStripMenuItem");

            Browse("B");
            Click("pasteToolStripMenuItem1");

            // Unlike Copy, Cut followed by Paste removes the source.
            Assert.False(File.Exists(Path.Combine(_dir, "A", "RUN1.LSM")));
            Assert.True(File.Exists(Path.Combine(_dir, "B", "RUN1.LSM")));
        }

        [Fact]
        public void CutFilesPastedIntoTheirOwnFolderAreRefusedAndKept()
        {
            Write("RUN1.LSM");
            Browse("");
            Select("RUN1.LSM");
            Click("cutToolStripMenuItem");

            // A cut file pasted back into its own folder is refused with a message box, which
            // Answering closes with OK.
            Answering(() => Click("pasteToolStripMenuItem1"));

            Assert.Equal(CommonStrings.Text_CannotMoveFileMsg + ": RUN1.LSM", Assert.Single(_messages));
            Assert.True(File.Exists(Path.Combine(_dir, "RUN1.LSM")));
        }

        [Fact]
        public void PasteOfOtherClipboardTextIsRefused()
        {
            Browse("");
            // Plain text on the clipboard, not a file list; false means it is not kept after the
            // process ends.
            Clipboard.SetDataObject("RUN1.LSM", false);

            Answering(() => Click("pasteToolStripMenuItem1"));

            Assert.Equal(new[] { DMResources.Text_App_NoValidDortatroFilesMsg }, _messages);
        }

        [Fact]
        public void DeleteRemovesTheSelectedFileOnceTheUserAgrees()
        {
            Write("RUN1.LSM");
            Write("RUN2.LSM");
            Browse("");
            Select("RUN1.LSM");

            // The delete confirmation is answered "Yes".
            Answering(() => ClickTool("m_toolStripBtn_DeleteFile"), "Yes");

            // Only the start of the message is checked, so any text the confirmation appends after
            // it does not matter.
            Assert.StartsWith(DMResources.Text_App_ConfirmDeleteFilesMsg, Assert.Single(_messages));
            Assert.Equal(new[] { "RUN2.LSM" }, Directory.GetFiles(_dir).Select(Path.GetFileName).ToArray());
        }

        [Fact]
        public void NewFolderIsMadeInTheBrowsedFolderAndBrowsed()
        {
            Browse("");

            // The new folder name is typed into the NewFolderDialog and accepted.
            Answering(() => ClickTool("tsbCreateNewFolder"), fill: form => ((NewFolderDialog)form).m_newFolderName.Text = "Runs");

            Assert.True(Directory.Exists(Path.Combine(_dir, "Runs")));
            // After it is created, the new folder becomes the browsed folder.
            Assert.Equal("Runs", Field<DirectoryTreeUserControl>("ucDirectoryTree").SelectedPath.Name);
        }

        [Fact]
        public void RenameFolderRenamesTheBrowsedFolder()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "Old"));
            Browse("Old");

            // Rename Folder reuses NewFolderDialog for the new name.
            Answering(() => ClickTool("tsbRenameFolder"), fill: form => ((NewFolderDialog)form).m_newFolderName.Text = "New");

            Assert.Equal(new[] { "New" }, Directory.GetDirectories(_dir).Select(Path.GetFileName).ToArray());
        }

        [Fact]
        public void DeleteFolderRemovesTheBrowsedFolderOnceTheUserAgrees()
        {
            Write("Old/RUN1.LSM");
            Browse("Old");

            // The folder still holds RUN1.LSM, so this also shows that a folder that is not empty
            // is removed.
            Answering(() => ClickTool("tsbDeleteFolder"), "Yes");

            Assert.Empty(Directory.GetDirectories(_dir));
        }

        [Fact]
        public void EmailPutsTheFileIntoTheOutboxAndLeavesItFree()
        {
            string path = Write("RUN1.LSM");
            Browse("");
            Select("RUN1.LSM");
            Directory.CreateDirectory(MAPIMailMessage.OutboxFolder);
            // A snapshot of the outbox is taken, so only the mail this click writes is picked up;
            // Single requires exactly one.
            string[] before = Directory.GetFiles(MAPIMailMessage.OutboxFolder);

            Click("emailToolStripMenuItem1");

            string mail = Directory.GetFiles(MAPIMailMessage.OutboxFolder).Except(before).Single();
            string text = File.ReadAllText(mail);
            // The mail is deleted before the asserts run, so a failing check does not leave it in
            // the outbox.
            File.Delete(mail);
            Assert.Contains("filename=RUN1.LSM", text);
            Assert.Contains(DMResources.Text_App_TALTANOREmailMsg3, text);
            // Opening the file for read/write with no sharing throws if the email step still holds
            // it open.
            using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }

        [Fact]
        public void PrintScreenWithoutAPrinterTellsTheUser()
        {
            Browse("");

            // With no printer installed, the print action reports this in a message box instead.
            Answering(() => Click("screenToolStripMenuItem"));

            Assert.Equal(new[] { CommonStrings.Text_NoPrinters_Installed }, _messages);
        }

        [Fact]
        public void OpenShowsAnImageAsAPictureAndADataFileByItsHeaderAndNote()
        {
            // A real 8×8 bitmap is saved, so the viewer can load it as an image.
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(8, 8))
                bitmap.Save(Path.Combine(_dir, "PIC.BMP"), System.Drawing.Imaging.ImageFormat.Bmp);
            Write("RUN1.LSM", 30, "misfire at idle");
            Browse("");

            Select("PIC.BMP");
            Click("loadFileToolStripMenuItem");
            Select("RUN1.LSM");
            Click("loadFileToolStripMenuItem");

            // The viewers are taken in the order OpenForms holds them, which is expected to be the
            // order in which they were opened.
            Form[] viewers = Application.OpenForms.OfType<PlainFileViewerForm>().ToArray();
            Assert.Equal(new[] { "PIC.BMP", "RUN1.LSM" }, viewers.Select(v => v.Text).ToArray());
            Assert.NotNull(viewers[0].Controls.OfType<PictureBox>().Single().Image);
            // The text is read before the viewers are closed; the asserts on it come after.
            string shown = viewers[1].Controls.OfType<TextBox>().Single().Text;
            Array.ForEach(viewers, v => v.Close());
            // The shown header year 30 appears as 2009, and the note appears as typed.
            Assert.Contains("2009", shown);
            Assert.Contains("misfire at idle", shown);
        }

        [Fact]
        public void ColumnClickSortsTheListAndTheSortIsKept()
        {
            Write("RUN10.LSM");
            Write("RUN2.LSM");
            // The inner FilesListView is a private field of FilesListBase.
            FilesListView view = (FilesListView)typeof(FilesListBase).GetField("ucFilesListView", Private).GetValue(DataList);
            // The sort settings are persisted user settings, so they are saved here and restored
            // in finally.
            SortOrder savedOrder = DMSettings.Default.DortaTroFilesSortOrder;
            int savedColumn = DMSettings.Default.DortaTroFilesColumnToSort;
            try
            {
                // The sort is set before browsing, so the list is filled already in that order.
                view.SortColumn = 0;
                view.Order = SortOrder.Ascending;
                Browse("");
                // In ascending order RUN2 comes before RUN10, which plain character order would
                // reverse.
                Assert.Equal(new[] { "RUN2.LSM", "RUN10.LSM" }, Listed(DataList));

                // A click on the column that is already sorted flips the order to descending and
                // stores column and order in the settings.
                typeof(ListView).GetMethod("OnColumnClick", Private).Invoke(view, new object[] { new ColumnClickEventArgs(0) });

                Assert.Equal(new[] { "RUN10.LSM", "RUN2.LSM" }, Listed(DataList));
                Assert.Equal(SortOrder.Descending, DMSettings.Default.DortaTroFilesSortOrder);
                Assert.Equal(0, DMSettings.Default.DortaTroFilesColumnToSort);
            }
            finally
            {
                DMSettings.Default.DortaTroFilesSortOrder = savedOrder;
                DMSettings.Default.DortaTroFilesColumnToSort = savedColumn;
                // Save writes the restored values back, so later runs start from the same sort.
                DMSettings.Default.Save();
            }
        }
    }
}
