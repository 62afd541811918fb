/*
 * Checks that a device found by the drive poll while the Data Manager runs, and then refused, is
 * reported through a modal dialog on the UI thread and listed in the directory tree as a plain
 * disk. Field initializers save the device settings and synchronization context that the test
 * replaces. Dispose restores them and unmounts the folder if it was mounted. Run executes mount
 * and umount and fails the test on any non-zero exit code.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TALTANOR.Common;
using TALTANOR.DataManagement;
using TALTANOR.DataManagement.VisualComponents;
using TALTANOR.DeviceManagement;
using TALTANOR.Host;
using Xunit;

namespace TALTANOR.Tests
{
    // A device plugged in while the Data Manager runs: a folder bind-mounted onto itself (needs
    // root, as CI runs) and named in the device settings, so it is found by the drive poll.
    [Collection("Devices")]
    public class DataManagerDeviceTests : IDisposable
    {
        private readonly string _drive = Path.Combine(Path.GetTempPath(), "dmdev-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured when the instance is built, before the test overwrites them, so later tests in
        /// the Devices collection see the original settings.
        /// </summary>
        private readonly Device[] _savedDevices = DeviceSettings.Settings.Devices;
        private readonly DeviceType[] _savedTypes = DeviceSettings.Settings.DeviceTypes;
        private readonly SynchronizationContext _savedContext = SynchronizationContext.Current;
        /// <summary>
        /// Set only after mount succeeds, so Dispose never unmounts a folder that was not mounted.
        /// </summary>
        private bool _mounted;

        public void Dispose()
        {
            if (_mounted)
                Run("umount", _drive);
            DeviceSettings.Settings.Devices = _savedDevices;
            DeviceSettings.Settings.DeviceTypes = _savedTypes;
            SynchronizationContext.SetSynchronizationContext(_savedContext);
            Directory.Delete(_drive, true);
        }

        private static void Run(string program, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, program + " " + arguments + " failed (needs root)");
            }
        }

        [Fact]
        public void RefusedDeviceFoundByThePollIsToldOfOnTheUiThreadAndShownAsADisk()
        {
            // system.bin with a serial number that passes its checksum, so the licence is asked.
            byte[] systemBin = new byte[100];
            Encoding.ASCII.GetBytes("SYSBINABC123456789").CopyTo(systemBin, 0);
            // The 16-bit sum of the first 98 bytes is stored low byte first in bytes 98 and 99.
            // For example, a sum of 0x04D2 gives 0xD2 then 0x04.
            int sum = systemBin.Take(98).Sum(b => b);
            systemBin[98] = (byte)sum;
            systemBin[99] = (byte)(sum >> 8);
            Directory.CreateDirectory(_drive);
            File.WriteAllBytes(Path.Combine(_drive, "system.bin"), systemBin);
            DeviceSettings.Settings.DeviceTypes = new[] { new DeviceType { name = "ethos", root = "/UserData" } };
            DeviceSettings.Settings.Devices = new[] { new Device { name = _drive, type = "ethos", image = "ethos_icon_16x16" } };
            // The program's UI thread: the module is built on it, so the watcher is too.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            int boxThread = 0;
            bool done = false;
            // Every 200 ms it closes each modal form through Invoke and records the thread that
            // ran the close. OpenForms is copied first because closing a form changes it.
            Thread answerer = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Thread.Sleep(200);
                    foreach (Form form in new ArrayList(Application.OpenForms))
                    {
                        if (form.Modal)
                            form.Invoke(new MethodInvoker(() => { boxThread = Thread.CurrentThread.ManagedThreadId; form.Close(); }));
                    }
                }
            }) { IsBackground = true };

            using (XtServiceBroker broker = new XtServiceBroker())
            using (Form window = new Form())
            {
                broker.Register(new DortatroDeviceWatcherService());
                DataManagerModule module = new DataManagerModule(broker);
                module.InitializeModule();
                window.Controls.Add(module.Control);
                window.Show();
                // The tree view is private, so it is reached by reflection through these two field
                // names; renaming either field breaks the test.
                object tree = typeof(DataManagerMain).GetField("ucDirectoryTree", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(module.Control);
                TreeView view = (TreeView)typeof(DirectoryTreeUserControl).GetField("ucTreeView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree);
                answerer.Start();

                // Mounted only once the module and the answerer are running, so the device appears
                // after start-up rather than being present from the start.
                Run("mount", "--bind " + _drive + " " + _drive);
                _mounted = true;
                Stopwatch waited = Stopwatch.StartNew();
                // Waits up to 15 seconds for a root node keyed by the drive path. DoEvents lets
                // the watcher's callbacks and the answerer's Invoke calls run on this thread.
                while (view.Nodes.Find(_drive, false).Length == 0 && waited.ElapsedMilliseconds < 15000)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Volatile.Write(ref done, true);
                answerer.Join();

                // If no modal form was ever closed, boxThread stays 0 and this fails.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, boxThread);
                TreeNode node = Assert.Single(view.Nodes.Find(_drive, false));
                Assert.False(((TALTANOR.DeviceManagement.Interface.IDevice)node.Tag).IsDortatroDevice);
            }
        }
    }
}
