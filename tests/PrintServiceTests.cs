/*
 * Tests the print service provider. Registered with a broker, it must hand out one shared service
 * instance. Printing with no printer installed must show exactly one modal warning and log it. The
 * second test only makes sense on a machine without printers. A Windows Forms timer closes the
 * modal box, because PrintBmp does not return while that box is open.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DortaTro.XtFramework;
using TALTANOR.Common;
using TALTANOR.Host;
using TALTANOR.PrintService;
using TALTANOR.PrintService.Interface;
using Xunit;

namespace TALTANOR.Tests
{
    public class PrintServiceTests
    {
        [Fact]
        public void TheBrokerHandsOutOneSharedPrintService()
        {
            XtServiceBroker broker = new XtServiceBroker();
            PrintServiceProvider provider = new PrintServiceProvider();
            broker.Register(provider);

            // Single also asserts that exactly one registered provider offers IPrintService.
            IXtServiceProvider found = broker.GetProvidersOf(typeof(IPrintService)).Single();
            IPrintService service = (IPrintService)found.GetService(typeof(IPrintService));
            Assert.NotNull(service);
            // A second request returns the same instance, so the service is shared rather than
            // made per call.
            Assert.Same(service, found.GetService(typeof(IPrintService)));
            // Asked for IXtServiceProvider, the provider returns itself. Any type it does not
            // serve gives null.
            Assert.Same(provider, found.GetService(typeof(IXtServiceProvider)));
            Assert.Null(found.GetService(typeof(string)));
        }

        [Fact]
        public void PrintingWithNoPrinterInstalledOnlyWarns()
        {
            // Precondition: the test only means something when no printer is installed.
            Assert.Equal(0, PrinterSettings.InstalledPrinters.Count);
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), CommonResources.CommAppDataFolder, "Logger.txt");
            // The log's folder is created first so that the logger can write Logger.txt.
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            int boxes = 0;
            // This Timer is the Windows Forms one. Its Tick runs on the UI thread through the
            // message loop that the modal box runs, so it fires while PrintBmp is still blocked.
            using (Timer closer = new Timer { Interval = 200 })
            {
                // Closes the warning as a user would.
                closer.Tick += (s, e) =>
                {
                    // ToList copies the modal forms first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        boxes++;
                        form.Close();
                    }
                };
                closer.Start();
                ((IPrintService)new PrintServiceProvider().GetService(typeof(IPrintService))).PrintBmp(new Bitmap(40, 20));
            }

            Assert.Equal(1, boxes);
            // The warning is expected as the last log line, after the logger's "|" separator.
            Assert.EndsWith("|There are no installed printers on the machine.", File.ReadAllLines(log).Last());
        }
    }
}
