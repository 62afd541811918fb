/*
 * Each test runs on a fresh instance. The constructor installs a Windows Forms synchronization
 * context, and Dispose closes any wizard and the main window, deletes the update list, the package
 * and the download, and restores the old context. OfferUpdate writes a package and an update list
 * into the service's folder, StartProgram creates and shows Shell, and StartProgramWithUpdate
 * pumps messages until an UpdateManager form is open. The tests then drive the wizard through its
 * pages with PerformClick, answer its message boxes with Answer, and use Pump to wait for a page
 * to become visible or for the wizard to be disposed. Two tests create an UpdateManager directly,
 * one with an update handed in and one with a device updater that talks to the service.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TALTANOR.Common;
using TALTANOR.Host;
using TALTANOR.Update;
using TALTANOR.Update.Interface;
using TALTANOR.Update.VisualComponents;
using Xunit;

namespace TALTANOR.Tests
{
    // The update wizard as the program starts it: the main window checks for a program update
    // with the update service's stand-in on loopback (UpdateService) and shows the wizard when
    // one is found. The user's clicks and answers are given in code; the window's events are
    // handled by pumping messages on the test's thread, the program's UI thread here.
    public class UpdateManagerTests : IDisposable
    {
        /// <summary>
        /// The package file name contains this version, and OfferUpdate splits it into the list's
        /// four version parts.
        /// </summary>
        private const string Version = "99.0.0.0";
        /// <summary>
        /// The package is a shell script, so the install tests can start it.
        /// </summary>
        private const string Package = "wizard-" + Version + ".sh";

        /// <summary>
        /// Field initializers run before the constructor body, so this holds the context that was
        /// current before the constructor replaced it, and Dispose restores it.
        /// </summary>
        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        /// <summary>
        /// Reading UpdateService.Folder runs UpdateService's static constructor, which starts the
        /// server and points the update settings at it.
        /// </summary>
        private readonly string _list = Path.Combine(UpdateService.Folder, UpdateServer.UpdateServer.UpdateListName);
        /// <summary>
        /// The place where the wizard is expected to save the downloaded package.
        /// </summary>
        private readonly string _download = Path.Combine(Updater.GetUpdateDataDirPath(), Package);
        private Shell _shell;

        public UpdateManagerTests()
        {
            // Downloads report back through the thread's context, as in the program.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            // ToList copies the open forms first, because disposing a form removes it from that
            // collection while it is being enumerated.
            foreach (Form form in Application.OpenForms.OfType<UpdateManager>().ToList())
                form.Dispose();
            if (_shell != null && !_shell.IsDisposed)
                _shell.Close();
            // File.Delete does not throw for a missing file, so cleanup works however far the test
            // got.
            File.Delete(_list);
            File.Delete(Path.Combine(UpdateService.Folder, Package));
            File.Delete(_download);
            SynchronizationContext.SetSynchronizationContext(_context);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Processes messages until done returns true or 30 seconds have passed, then fails with
        /// what as the message.
        /// </summary>
        private static void Pump(Func<bool> done, string what)
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (!done() && waited.ElapsedMilliseconds < 30000)
            {
                // Runs the timers, the clicks and the download callbacks that are posted through
                // the synchronization context on this thread.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), what);
        }

        // Runs the action and gives each message box it shows the answer, as a user would.
        private static int Answer(DialogResult answer, Action action)
        {
            int boxes = 0;
            using (System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                answerer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        boxes++;
                        box.DialogResult = answer;
                    }
                };
                answerer.Start();
                action();
            }
            return boxes;
        }

        // Offers the program an update whose listed size differs from its package's by sizeChange.
        private void OfferUpdate(long sizeChange)
        {
            string package = Path.Combine(UpdateService.Folder, Package);
            // The script exits at once; the '#' padding is a shell comment that brings the file to
            // about 100 KB.
            File.WriteAllText(package, "#!/bin/sh\nexit 0\n" + new string('#', 100000));
            Version v = System.Version.Parse(Version);
            // The description holds a literal backslash-r backslash-n, which the wizard is
            // expected to show as a real line break; OsType follows the bitness of the operating
            // system, and CountryCode follows the program's market.
            File.WriteAllText(_list, string.Format("<TALTANORConfiguration><ServiceUpdates><Update><Type>{0}</Type><Size>{1}</Size>"
                + "<Description>Wizard test\\r\\nSecond line</Description><OsType>{2}</OsType><VersionInfo><Major>{3}</Major><Minor>{4}</Minor>"
                + "<Build>{5}</Build><Revision>{6}</Revision></VersionInfo><CountryCode>{7}</CountryCode><Filename>{8}</Filename>"
                + "<Path>/</Path></Update></ServiceUpdates></TALTANORConfiguration>",
                new AppUpdater("http://127.0.0.1/", UpdateMechanismTypes.Production).Type, new FileInfo(package).Length + sizeChange,
                Environment.Is64BitOperatingSystem ? 64 : 32, v.Major, v.Minor, v.Build, v.Revision, CommonResources.Market, Package));
        }

        private void StartProgram()
        {
            // Reading Server makes sure the service is running, and the settings point at it,
            // before Shell starts its update check.
            Assert.NotNull(UpdateService.Server);
            _shell = new Shell();
            _shell.Show();
        }

        private UpdateManager StartProgramWithUpdate(long sizeChange)
        {
            OfferUpdate(sizeChange);
            StartProgram();
            // The check runs while messages are pumped; an open wizard form shows that it found
            // the update.
            Pump(() => Application.OpenForms.OfType<UpdateManager>().Any(), "no update wizard was shown");
            return Application.OpenForms.OfType<UpdateManager>().Single();
        }

        // Clicks Download and waits for the install page.
        private static void Download(UpdateManager wizard)
        {
            Find<Button>(wizard, "btnDownload").PerformClick();
            // The install page appears once the download has finished.
            Pump(() => Find<Control>(wizard, "pageGot").Visible, "the download did not end on the install page");
        }

        [Fact]
        public void AnUpdateFoundAtStartShowsTheWizardOnItsFoundPage()
        {
            UpdateManager wizard = StartProgramWithUpdate(0);

            Assert.True(Find<Control>(wizard, "pageFound").Visible);
            Assert.StartsWith("Version: " + Version, Find<Label>(wizard, "lblUpdateDetails").Text);
            // The escaped line break from the list must arrive as CR LF.
            Assert.Equal("Wizard test\r\nSecond line", Find<Label>(wizard, "lblUpdateDescription").Text);
            Button download = Find<Button>(wizard, "btnDownload");
            Assert.True(download.Visible && download.Enabled);
        }

        [Fact]
        public void WithNoUpdateOfferedNoWizardIsShown()
        {
            StartProgram();
            Stopwatch waited = Stopwatch.StartNew();
            // Nothing signals that the check found nothing, so messages are pumped for a fixed two
            // seconds.
            while (waited.ElapsedMilliseconds < 2000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Assert.Empty(Application.OpenForms.OfType<UpdateManager>());
        }

        [Fact]
        public void AUserWhoDoesNotCancelCanStillDownloadTheUpdate()
        {
            UpdateManager wizard = StartProgramWithUpdate(0);

            // Answering No to the cancel question must show one box and keep the wizard open.
            Assert.Equal(1, Answer(DialogResult.No, Find<Button>(wizard, "btnCancel").PerformClick));
            Assert.True(wizard.Visible);
            Download(wizard);

            Assert.True(Find<Button>(wizard, "btnInstall").Enabled);
            // The download must match the package byte for byte.
            Assert.Equal(File.ReadAllBytes(Path.Combine(UpdateService.Folder, Package)), File.ReadAllBytes(_download));
        }

        [Fact]
        public void CancellingAfterTheDownloadDeletesItAndClosesTheWizard()
        {
            UpdateManager wizard = StartProgramWithUpdate(0);
            Download(wizard);

            // Yes confirms the cancel: the wizard closes, the download is deleted and the main
            // window stays open.
            Assert.Equal(1, Answer(DialogResult.Yes, Find<Button>(wizard, "btnCancel").PerformClick));
            Pump(() => wizard.IsDisposed, "the wizard was not closed");

            Assert.False(File.Exists(_download));
            Assert.True(_shell.Visible);
        }

        [Fact]
        public void InstallingClosesTheProgramSoTheInstallerCanReplaceIt()
        {
            UpdateManager wizard = StartProgramWithUpdate(0);
            Download(wizard);

            // Cancel at the warning that the program closes leaves the wizard where it was.
            Assert.Equal(1, Answer(DialogResult.Cancel, Find<Button>(wizard, "btnInstall").PerformClick));
            Assert.True(Find<Control>(wizard, "pageGot").Visible && _shell.Visible);

            // The downloaded installer is made runnable, as an installer is on Windows.
            Process.Start("chmod", "+x \"" + _download.Replace('\\', '/') + "\"").WaitForExit();
            // OK at the warning starts the installer, and the main window is then expected to be
            // hidden.
            Assert.Equal(1, Answer(DialogResult.OK, Find<Button>(wizard, "btnInstall").PerformClick));
            Pump(() => !_shell.Visible, "the program was not closed");
            Assert.True(Find<Control>(wizard, "pageApplying").Visible);
        }

        [Fact]
        public void AnInstallerThatCannotStartLeavesTheProgramOpenOnTheFailedPage()
        {
            UpdateManager wizard = StartProgramWithUpdate(0);
            Download(wizard);

            // Unlike the install test, this one does not make the download executable, so starting
            // it is expected to fail; the main window stays open, and the wizard stays usable with
            // Finish enabled.
            Assert.Equal(1, Answer(DialogResult.OK, Find<Button>(wizard, "btnInstall").PerformClick));
            Pump(() => Find<Control>(wizard, "pageFailed").Visible, "the failed start was not shown");

            Assert.True(_shell.Visible && wizard.Enabled);
            Assert.True(Find<Button>(wizard, "btnFinish").Enabled);
        }

        [Fact]
        public void CancellingWithoutAPromptAsksNothingAndClosesTheWizard()
        {
            UpdateManager wizard = StartProgramWithUpdate(0);
            Download(wizard);

            // With false, the wizard cancels without a box, so Answer must count none;
            // CancelUpdate returns true.
            Assert.Equal(0, Answer(DialogResult.Yes, () => Assert.True(wizard.CancelUpdate(false))));
            Pump(() => wizard.IsDisposed, "the wizard was not closed");
        }

        [Fact]
        public void AnUpdateHandedToTheWizardOpensItOnTheFoundPage()
        {
            // No list or server is needed here, because the update is handed to Show directly.
            using (UpdateManager wizard = new UpdateManager(new AppUpdater("http://127.0.0.1/", UpdateMechanismTypes.Production)))
            {
                wizard.Show(UpdateManager.ShowState.State_Found,
                    new TALTANOR.Update.Update { Version = System.Version.Parse(Version), Size = 1048576, Description = "Handed in" });

                Assert.True(Find<Control>(wizard, "pageFound").Visible);
                Assert.Equal("Handed in", Find<Label>(wizard, "lblUpdateDescription").Text);
            }
        }

        [Fact]
        public void ADownloadOfTheWrongSizeEndsOnTheFailedPageWithTheConnectionAdvice()
        {
            // The list states 5000 bytes more than the package has, so the download cannot match
            // it.
            UpdateManager wizard = StartProgramWithUpdate(5000);
            Find<Button>(wizard, "btnDownload").PerformClick();
            Pump(() => Find<Control>(wizard, "pageFailed").Visible, "the download did not fail");

            Assert.Contains("Check the connection to the Internet", Find<Label>(wizard, "lblOutcome_Failed").Text);
            Assert.True(Find<Button>(wizard, "btnFinish").Enabled);
            // A failed download must leave no file behind.
            Assert.False(File.Exists(_download));
        }

        [Fact]
        public void ADeviceCheckTheServiceRefusesShowsTheServicesMessage()
        {
            // A fresh folder serves as the device's drive, with a product.cfg file in it.
            string device = Path.Combine(Path.GetTempPath(), "wizard-device-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(device);
            File.WriteAllText(Path.Combine(device, "product.cfg"), "licence");
            try
            {
                // Makes sure the service is started and the settings point at it.
                Assert.NotNull(UpdateService.Server);
                using (UpdateManager wizard = new UpdateManager(new DeviceUpdater(new UpdateTestDevice(device), "http://127.0.0.1/", UpdateMechanismTypes.Production)))
                {
                    wizard.Show();
                    Assert.True(Find<Control>(wizard, "pageStart").Visible);
                    // The start page names the device being updated.
                    Assert.Equal("SCANTOOL", Find<Label>(wizard, "lblUpdateType").Text);

                    Find<Button>(wizard, "btnNext").PerformClick();
                    Pump(() => Find<Control>(wizard, "pageFailed").Visible, "the check did not fail");

                    // The failure page must show the service's refusal text unchanged.
                    Assert.Equal(UpdateServer.UpdateServer.Refusal, Find<Label>(wizard, "lblOutcome_Failed").Text);
                }
            }
            finally
            {
                // The device folder is removed even when an assertion fails.
                Directory.Delete(device, true);
            }
        }
    }
}
