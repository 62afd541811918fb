/*
 * Checks device handling: reading a serial number from a system.bin file with its checksum,
 * choosing a device class by the device settings, and the controller's add and remove events and
 * licence refusal for drives. Drives are made by bind-mounting a test folder onto itself. Each
 * test's mounts are recorded so that Dispose unmounts them. The device settings are captured when
 * the instance is built and put back in Dispose, because tests overwrite them through NameDevice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TALTANOR.Common;
using TALTANOR.DeviceManagement;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.DeviceManagement.Properties;
using Xunit;

namespace TALTANOR.Tests
{
    // Devices are drives: on Linux a mount point, so some tests bind-mount a folder onto itself
    // (needs root, as CI runs). They change the shared device settings and the machine's drive
    // list, so they run alone, after the other tests.
    [CollectionDefinition("Devices", DisableParallelization = true)]
    [Collection("Devices")]
    public class DeviceManagementTests : IDisposable
    {
        /// <summary>
        /// Twelve ASCII bytes, which fill offsets 6 to 17 of the system.bin data.
        /// </summary>
        private static readonly byte[] Serial = Encoding.ASCII.GetBytes("ABC123456789");

        private readonly string _dir = Path.Combine(Path.GetTempPath(), "devmgmt-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> _mounts = new List<string>();
        /// <summary>
        /// Field initializers run before any test body, so these hold the settings as they were
        /// before NameDevice changes them.
        /// </summary>
        private readonly Device[] _savedDevices = DeviceSettings.Settings.Devices;
        private readonly DeviceType[] _savedTypes = DeviceSettings.Settings.DeviceTypes;

        public DeviceManagementTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // Whatever is still mounted is unmounted, even when a test fails between Mount and
            // Unmount.
            foreach (string mount in _mounts)
                Run("umount", mount);
            DeviceSettings.Settings.Devices = _savedDevices;
            DeviceSettings.Settings.DeviceTypes = _savedTypes;
            Directory.Delete(_dir, true);
        }

        private static void Run(string program, string arguments)
        {
            // The program is run directly, without a shell, and waited for; a non-zero exit code
            // fails the test.
            using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, program + " " + arguments + " failed (needs root)");
            }
        }

        // 100 bytes: serial at 6..17, bytes 98-99 the 16-bit sum of bytes 0..97, low byte first
        // unless swapped.
        private static byte[] SystemBin(bool swapped, int checksumError = 0)
        {
            byte[] data = new byte[100];
            Encoding.ASCII.GetBytes("SYSBIN").CopyTo(data, 0);
            Serial.CopyTo(data, 6);
            // checksumError is added to the true sum, so passing 1 stores a checksum that is one
            // too large.
            int sum = checksumError;
            for (int i = 0; i < 98; i++)
                sum += data[i];
            // For example, a sum of 0x0391 stores 0x91 at byte 98 and 0x03 at byte 99; when
            // swapped, 0x91 goes to 99 and 0x03 to 98. Any bits above 16 are dropped by the casts.
            data[swapped ? 99 : 98] = (byte)sum;
            data[swapped ? 98 : 99] = (byte)(sum >> 8);
            return data;
        }

        private string Folder(string name, byte[] systemBin)
        {
            string folder = Path.Combine(_dir, name);
            Directory.CreateDirectory(folder);
            // Passing null makes a folder with no system.bin in it.
            if (systemBin != null)
                File.WriteAllBytes(Path.Combine(folder, "system.bin"), systemBin);
            return folder;
        }

        // A drive: the folder bind-mounted onto itself. Mono names the drive, and labels it, by
        // its mount path.
        private string Mount(string folder)
        {
            // Binding the folder onto itself makes it a mount point, so it appears as a drive
            // whose name is its path.
            Run("mount", "--bind " + folder + " " + folder);
            _mounts.Add(folder);
            return folder;
        }

        private void Unmount(string folder)
        {
            Run("umount", folder);
            _mounts.Remove(folder);
        }

        // The device settings name one device of type "ethos".
        private static void NameDevice(string name)
        {
            // Replaces the whole type and device lists with one type and one device.
            DeviceSettings.Settings.DeviceTypes = new[] { new DeviceType { name = "ethos", root = "/UserData" } };
            DeviceSettings.Settings.Devices = new[] { new Device { name = name, type = "ethos", image = "ethos_icon_16x16" } };
        }

        [Fact]
        public void SerialNumberIsReadFromSystemBinForDisplay()
        {
            string folder = Folder("dev", SystemBin(false));
            StringBuilder display = new StringBuilder();

            Assert.True(SPIFInterface.GetDeviceSerialNumberDisplayString(new StringBuilder(folder), display, false));

            // Each serial byte is shown as two hex digits, and each pair of bytes is joined by
            // '-'; for example, 'A' and 'B' become 0x41 and 0x42, giving "4142".
            Assert.Equal("4142-4331-3233-3435-3637-3839", display.ToString());
            Assert.Equal(Serial, SPIFInterface.GetSysbinDeviceSerialNumberByteArray(folder, false));
        }

        [Fact]
        public void SwappedChecksumIsAcceptedOnlyWhenSwappingIsAsked()
        {
            string folder = Folder("smx", SystemBin(true));

            // The same file passes the check when swapping is asked for and fails when it is not,
            // giving null.
            Assert.Equal(Serial, SPIFInterface.GetSysbinDeviceSerialNumberByteArray(folder, true));
            Assert.Null(SPIFInterface.GetSysbinDeviceSerialNumberByteArray(folder, false));
        }

        [Fact]
        public void WrongChecksumGivesNoSerialNumber()
        {
            string folder = Folder("bad", SystemBin(false, 1));
            StringBuilder display = new StringBuilder();

            Assert.False(SPIFInterface.GetDeviceSerialNumberDisplayString(new StringBuilder(folder), display, false));
            // On failure the display builder is left empty.
            Assert.Equal("", display.ToString());
        }

        [Fact]
        public void ShortSystemBinGivesNoSerialNumber()
        {
            byte[] data = new byte[99];
            // Only 99 bytes are kept, so byte 99, which holds the high byte of the checksum, is
            // missing.
            Array.Copy(SystemBin(false), data, 99);
            string folder = Folder("short", data);

            Assert.Null(SPIFInterface.GetSysbinDeviceSerialNumberByteArray(folder, false));
        }

        [Fact]
        public void FactoryMakesALicensedDeviceOnlyForADriveTheSettingsName()
        {
            // The root drive "/" always exists, so this test needs no mount.
            DriveInfo root = new DriveInfo("/");
            NameDevice("/");
            Assert.IsType<LicensedDevice>(DeviceFactory.CreateDevice(root));

            NameDevice("/not-this-drive");
            IDevice disk = DeviceFactory.CreateDevice(root);
            // With no settings entry for the drive, the factory falls back to a plain DiskDrive
            // that is not a Dortatro device.
            Assert.IsType<DiskDrive>(disk);
            Assert.False(disk.IsDortatroDevice);
        }

        [Fact]
        public void ControllerReportsAFolderMountedAndUnmountedWhileItRuns()
        {
            string folder = Folder("plain", null);
            IDevice added = null, removed = null;
            ManualResetEvent addedEvent = new ManualResetEvent(false), removedEvent = new ManualResetEvent(false);

            using (DortatroDeviceController controller = new DortatroDeviceController())
            {
                // Events are filtered to the test folder, because other drives on the machine may
                // come and go while the controller runs.
                controller.DeviceAdded += (s, e) => { if (e.Device.DriveLetter == folder) { added = e.Device; addedEvent.Set(); } };
                controller.DeviceRemoved += (s, e) => { if (e.Device.DriveLetter == folder) { removed = e.Device; removedEvent.Set(); } };
                controller.Start();

                Mount(folder);
                // The controller notices the mount on its own, so the test waits up to 15 seconds
                // for the event.
                Assert.True(addedEvent.WaitOne(15000), "no DeviceAdded for the mounted folder");
                Assert.Contains(added, controller.DiskDevices);

                Unmount(folder);
                Assert.True(removedEvent.WaitOne(15000), "no DeviceRemoved for the unmounted folder");
                // Removal reports the same device object that was added.
                Assert.Same(added, removed);
                Assert.DoesNotContain(added, controller.DiskDevices);
            }
        }

        [Fact]
        public void RefusedLicenceLeavesTheDeviceListedAsAPlainDisk()
        {
            // The drive is mounted and named before the controller starts, so it is present when
            // Start runs.
            string drive = Mount(Folder("ETHOS", SystemBin(false)));
            NameDevice(drive);
            int boxes = 0;
            bool started = false;
            // The controller tells the user in a modal message box; close it as a user would.
            Thread closer = new Thread(() =>
            {
                // Polls every 200 ms until Start has returned, closing each modal window it finds
                // on that window's UI thread and counting it.
                while (!Volatile.Read(ref started))
                {
                    Thread.Sleep(200);
                    foreach (Form form in new ArrayList(Application.OpenForms))
                    {
                        if (form.Modal)
                        {
                            boxes++;
                            form.Invoke(new MethodInvoker(form.Close));
                        }
                    }
                }
            }) { IsBackground = true };
            closer.Start();

            using (DortatroDeviceController controller = new DortatroDeviceController())
            {
                controller.Start();
                // Start returns only after the box is closed; the flag then stops the closer, and
                // Join makes the count final before it is asserted.
                Volatile.Write(ref started, true);
                closer.Join();

                Assert.Equal(1, boxes);
                Assert.Empty(controller.DortatroDevices);
                // The refused drive is still listed, but only as a plain DiskDrive.
                IDevice device = Assert.Single(controller.DiskDevices, d => d.DriveLetter == drive);
                Assert.IsType<DiskDrive>(device);
            }
        }

        [Fact]
        public void DeviceWithAValidSerialNumberIsRefusedByTheLicenceCheck()
        {
            string drive = Mount(Folder("ETHOS", SystemBin(false)));
            NameDevice(drive);
            LicensedDevice device = new LicensedDevice(new DriveInfo(drive));

            DeviceInitException error = Assert.Throws<DeviceInitException>(() => device.InitDeviceInfo());

            // The licence failure arrives as an inner AccessViolationException that carries the
            // invalid-licence text.
            Assert.IsType<AccessViolationException>(error.InnerException);
            Assert.Equal(DevMgmt_Resources.Text_Invalid_License, error.InnerException.Message);
            // The exception's DeviceType carries the device's name.
            Assert.Equal(device.Name, error.DeviceType);
        }

        [Fact]
        public void DeviceWithAWrongChecksumStopsAtTheSerialNumber()
        {
            string drive = Mount(Folder("ETHOS", SystemBin(false, 1)));
            NameDevice(drive);
            LicensedDevice device = new LicensedDevice(new DriveInfo(drive));

            DeviceInitException error = Assert.Throws<DeviceInitException>(() => device.InitDeviceInfo());

            // A bad checksum fails at the serial number, before the licence check is reached.
            Assert.Equal(DevMgmt_Resources.Text_Missing_Invalid_SerialNumber, error.InnerException.Message);
        }
    }
}
