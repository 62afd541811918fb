/*
 * Tests the program and device updaters against the local update server that UpdateService starts.
 * Each test writes an update list and package files into the server's folder, then drives a check,
 * download or apply through Run, which waits for the expected event or UpdateFailed. A per-test
 * temp folder holds the licence file, bundles and installer output. Dispose removes that folder
 * and the list, so no test sees another's entries. Bundle extraction and maintenance-file
 * processing are also tested, and those tests do not use the server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TALTANOR.Common;
using TALTANOR.Update;
using TALTANOR.Update.Interface;
using TALTANOR.Update.Interface.UpdateEventArgs;
using TALTANOR.Update.Properties;
using Xunit;

namespace TALTANOR.Tests
{
    // The updaters against the update service's stand-in on loopback (UpdateService). They run on
    // a worker thread, as there the program's web calls complete before they return.
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// xunit creates a new class instance for every test, so each test gets its own folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The list lives in the server folder that all tests share. Deleting it in Dispose gives
        /// the no-update test an empty service.
        /// </summary>
        private readonly string _list = Path.Combine(UpdateService.Folder, UpdateServer.UpdateServer.UpdateListName);

        public UpdateTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
            File.Delete(_list);
        }

        // Starts the job and waits for the event; an UpdateFailed instead ends the wait too.
        private static T Run<T>(Updater updater, Action<EventHandler<T>> subscribe, Action start) where T : EventArgs
        {
            // This holds whichever event args arrive, the expected kind or a failure, for the type
            // check below.
            EventArgs result = null;
            using (ManualResetEventSlim raised = new ManualResetEventSlim())
            {
                subscribe((sender, e) => { result = e; raised.Set(); });
                // When T is itself UpdateFailedEventArgs, subscribe has already hooked
                // UpdateFailed, so it is not hooked a second time.
                if (typeof(T) != typeof(UpdateFailedEventArgs))
                    updater.UpdateFailed += (sender, e) => { result = e; raised.Set(); };
                // The job starts on a worker thread with a bounded wait. The event is then awaited
                // separately, because it may be raised after the start call returns.
                Task.Run(start).Wait(TimeSpan.FromSeconds(60));
                Assert.True(raised.Wait(TimeSpan.FromSeconds(60)), typeof(T).Name + " was not raised");
            }
            // If a failure arrived instead, its error text becomes the assertion message.
            Assert.True(result is T, result is UpdateFailedEventArgs ? ((UpdateFailedEventArgs)result).Error.ToString() : "");
            return (T)result;
        }

        // The program's update list with one entry per version; a package file of each is served.
        private void ListUpdates(string type, long sizeChange, params string[] versions)
        {
            StringBuilder list = new StringBuilder("<TALTANORConfiguration><ServiceUpdates>");
            foreach (string version in versions)
            {
                string file = "setup-" + version + ".sh";
                File.WriteAllText(Path.Combine(UpdateService.Folder, file), "#!/bin/sh\necho " + version + " > \"" + Path.Combine(_dir, "installed") + "\"\n");
                Version v = Version.Parse(version);
                // Size is the package's length plus sizeChange, so a nonzero change makes the
                // listed size disagree with the download. OsType matches this OS's bitness, and
                // the market follows "XX|" in CountryCode.
                list.AppendFormat("<Update><Type>{0}</Type><Size>{1}</Size><Description>Update {2}</Description><OsType>{3}</OsType>"
                    + "<VersionInfo><Major>{4}</Major><Minor>{5}</Minor><Build>{6}</Build><Revision>{7}</Revision></VersionInfo>"
                    + "<CountryCode>XX|{8}</CountryCode><Filename>{9}</Filename><Path>/</Path></Update>",
                    type, new FileInfo(Path.Combine(UpdateService.Folder, file)).Length + sizeChange, version,
                    Environment.Is64BitOperatingSystem ? 64 : 32, v.Major, v.Minor, v.Build, v.Revision, CommonResources.Market, file);
            }
            File.WriteAllText(_list, list.Append("</ServiceUpdates></TALTANORConfiguration>").ToString());
        }

        private static AppUpdater NewAppUpdater()
        {
            // Touching UpdateService.Server runs its static constructor. That starts the server
            // and points the updater settings at it before the updater is created.
            Assert.NotNull(UpdateService.Server);
            return new AppUpdater("http://127.0.0.1/", UpdateMechanismTypes.Production);
        }

        private static IUpdate Check(AppUpdater updater)
        {
            CheckUpdatesCompleteEventArgs e = Run<CheckUpdatesCompleteEventArgs>(updater, h => updater.UpdateCheckComplete += h,
                () => updater.CheckForUpdates(true, false));
            // UpdateExFound must agree with whether an update was returned.
            Assert.Equal(e.Update != null, e.UpdateExFound);
            return e.Update;
        }

        [Fact]
        public void TheProgramCheckFindsTheNewestUpdateListedForIt()
        {
            AppUpdater updater = NewAppUpdater();
            ListUpdates(updater.Type, 0, "99.0.0.0", "99.2.0.0", "99.1.0.0");

            IUpdate update = Check(updater);

            Assert.Equal(new Version(99, 2, 0, 0), update.Version);
            Assert.Equal(PayloadType.Software, update.PayloadType);
            Assert.Equal(UpdateState.Available, updater.State);
        }

        [Fact]
        public void TheProgramCheckFindsNoneWhenTheServiceHasNoUpdateOrNoneForThisProgram()
        {
            AppUpdater updater = NewAppUpdater();
            // There is no list yet, so nothing is found. After that, a list for another program
            // type must find nothing either.
            Assert.Null(Check(updater));

            ListUpdates("Another program", 0, "99.0.0.0");
            Assert.Null(Check(updater));
        }

        [Fact]
        public void TheUpdateIsDownloadedAndItsInstallerStartedWhenApplied()
        {
            AppUpdater updater = NewAppUpdater();
            ListUpdates(updater.Type, 0, "99.0.0.0");
            IUpdate update = Check(updater);
            // Any earlier copy in the update data folder is removed, so GetUpdate really downloads
            // the file.
            File.Delete(Path.Combine(Updater.GetUpdateDataDirPath(), update.Filename));

            GetUpdateCompleteEventArgs got = Run<GetUpdateCompleteEventArgs>(updater, h => updater.UpdateGetComplete += h, () => updater.GetUpdate(""));
            // The downloaded file must be byte-identical to the one the server holds.
            Assert.Equal(File.ReadAllBytes(Path.Combine(UpdateService.Folder, update.Filename)), File.ReadAllBytes(got.Update.FullPath));

            // The installer is a shell script here; Linux runs it only when it is executable (chmod
            // needs the path as MONO_IOMAP resolves it).
            Process.Start("chmod", "+x \"" + got.Update.FullPath.Replace('\\', '/') + "\"").WaitForExit();
            // Applying must ask the program to close. The installer runs on its own, so the loop
            // below polls for its output for up to 100 × 100 ms = 10 s.
            ApplyUpdateBeginEventArgs begin = Run<ApplyUpdateBeginEventArgs>(updater, h => updater.UpdateApplyBegin += h, () => updater.ApplyUpdate(got.Update));
            Assert.True(begin.CloseApp);
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(_dir, "installed")); i++)
                Thread.Sleep(100);
            Assert.Equal("99.0.0.0\n", File.ReadAllText(Path.Combine(_dir, "installed")));
            // Removes the downloaded package from the update data folder.
            updater.DeletePartialDownload(got.Update);
        }

        [Fact]
        public void ADownloadWhoseSizeIsNotTheListedOneFailsAndIsDeleted()
        {
            AppUpdater updater = NewAppUpdater();
            // The listed size is 5000 bytes more than the real file, so the downloaded file's size
            // does not match.
            ListUpdates(updater.Type, 5000, "99.0.0.0");
            IUpdate update = Check(updater);

            UpdateFailedEventArgs failed = Run<UpdateFailedEventArgs>(updater, h => updater.UpdateFailed += h, () => updater.GetUpdate(""));

            Assert.Equal(Update_Resources.Text_Download_Failed, failed.Error.Message);
            // The mismatched download must not be left on disk.
            Assert.False(File.Exists(update.FullPath));
            // The updater raises UpdateFailed before it sets its state.
            Assert.True(SpinWait.SpinUntil(() => updater.State == UpdateState.Failed, 10000), updater.State.ToString());
        }

        [Fact]
        public void TheServiceRefusesTheLicenceCheckOfADevice()
        {
            // The licence file the device check needs; the next test runs without it.
            File.WriteAllText(Path.Combine(_dir, "product.cfg"), "licence");
            DeviceUpdater updater = new DeviceUpdater(new UpdateTestDevice(_dir), "http://127.0.0.1/", UpdateMechanismTypes.Production);
            Assert.NotNull(UpdateService.Server);

            UpdateFailedEventArgs failed = Run<UpdateFailedEventArgs>(updater, h => updater.UpdateFailed += h, () => updater.CheckForUpdates(true, false));

            // The server's refusal text reaches the caller as ServerMessage, and the state becomes
            // Error, not Failed.
            Assert.Equal(UpdateServer.UpdateServer.Refusal, failed.ServerMessage);
            Assert.Equal(UpdateState.Error, updater.State);
        }

        [Fact]
        public void ADeviceWithoutALicenceFileIsNotChecked()
        {
            DeviceUpdater updater = new DeviceUpdater(new UpdateTestDevice(_dir), "http://127.0.0.1/", UpdateMechanismTypes.Production);
            Assert.NotNull(UpdateService.Server);

            UpdateFailedEventArgs failed = Run<UpdateFailedEventArgs>(updater, h => updater.UpdateFailed += h, () => updater.CheckForUpdates(true, false));

            // Without product.cfg, the failure reports the missing licence file.
            Assert.Equal(Update_Resources.Text_NoLicenseFileError, failed.Error.Message);
        }

        private static void AddEntry(ZipArchive zip, string name, byte[] content)
        {
            using (Stream stream = zip.CreateEntry(name).Open())
                stream.Write(content, 0, content.Length);
        }

        private static byte[] Zip(Action<ZipArchive> fill)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                // leaveOpen keeps the memory stream usable. The archive must be disposed first so
                // that it finishes writing before ToArray.
                using (ZipArchive zip = new ZipArchive(memory, ZipArchiveMode.Create, true))
                    fill(zip);
                return memory.ToArray();
            }
        }

        [Fact]
        public void ABundleIsUnpackedWithItsInnerPackagesIntoTheDeviceTree()
        {
            // 100000 patterned bytes give content that can be compared byte for byte after two
            // levels of zipping.
            byte[] software = Enumerable.Range(0, 100000).Select(i => (byte)(i % 7)).ToArray();
            byte[] inner = Zip(zip =>
            {
                AddEntry(zip, "Scanner/Software/app.bin", software);
                AddEntry(zip, "readme.txt", Encoding.ASCII.GetBytes("new"));
            });
            string bundle = Path.Combine(_dir, "bundle.zip");
            File.WriteAllBytes(bundle, Zip(zip =>
            {
                // An inner package inside the bundle; its entries are expected straight under the
                // temp folder.
                AddEntry(zip, "3-base.zip", inner);
                AddEntry(zip, "appdata/settings.ini", Encoding.ASCII.GetBytes("a=1"));
            }));
            string temp = Path.Combine(_dir, "temp");
            DeviceUpdater updater = new DeviceUpdater(new UpdateTestDevice(_dir), "http://127.0.0.1/", UpdateMechanismTypes.Production);

            updater.ExtractPackageToTemp(bundle, temp);

            Assert.Equal(software, File.ReadAllBytes(Path.Combine(temp, "Scanner", "Software", "app.bin")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(temp, "readme.txt")));
            Assert.Equal("a=1", File.ReadAllText(Path.Combine(temp, "appdata", "settings.ini")));
            // Only appdata and Scanner remain as folders, so the inner package leaves no folder of
            // its own.
            Assert.Equal(new[] { "appdata", "Scanner" }, Directory.GetDirectories(temp).Select(Path.GetFileName).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void MaintenanceCommandsAfterABlankLineAreStillRun()
        {
            // A REM line, an MD, a blank line, then a second MD; the test checks that the command
            // after the blank line still runs.
            File.WriteAllText(Path.Combine(_dir, "maintenance.txt"), "REM make the folders\nMD " + Path.Combine(_dir, "one") + "\n\nMD " + Path.Combine(_dir, "two") + "\n");

            new Maintenance(_dir).ProcessMaintenance(Maintenance.EFileType.MaintenanceFile, _dir);

            Assert.True(Directory.Exists(Path.Combine(_dir, "one")));
            Assert.True(Directory.Exists(Path.Combine(_dir, "two")));
        }

        [Fact]
        public void AFileThatIsNotABundleStopsTheUnpacking()
        {
            string bundle = Path.Combine(_dir, "bundle.zip");
            File.WriteAllText(bundle, "not a zip");
            DeviceUpdater updater = new DeviceUpdater(new UpdateTestDevice(_dir), "http://127.0.0.1/", UpdateMechanismTypes.Production);

            Exception error = Assert.ThrowsAny<Exception>(() => updater.ExtractPackageToTemp(bundle, Path.Combine(_dir, "temp")));

            // The error message must end with the extraction step's name and the code it reports.
            Assert.EndsWith("ExtractPackagesFromZip: 3", error.Message);
        }
    }
}
