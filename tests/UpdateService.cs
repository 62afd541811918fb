using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using TALTANOR.Update.Properties;

namespace TALTANOR.Tests
{
    /// <summary>
    /// The update service's stand-in for the update tests: started once on 127.0.0.1 over a
    /// folder the tests fill, with the updaters' settings pointed at it (the service address is
    /// read once per run, so there is one server). Also makes the folder downloads go to, as the
    /// installer does.
    /// </summary>
    public static class UpdateService
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "updates-" + Guid.NewGuid().ToString("N"));
        public static readonly UpdateServer.UpdateServer Server;

        static UpdateService()
        {
            // With no interface that has carried traffic, WebCtrl takes the computer as offline
            // and asks the user in a message box, which would stop a test run.
            if (!NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
                && n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetIPv4Statistics().BytesSent > 0
                && n.GetIPv4Statistics().BytesReceived > 0))
                throw new InvalidOperationException("The update tests need a network interface that is up and has carried traffic.");

            // The program update check compares with the version of the program that runs, the
            // entry assembly; xunit's test domain has none. Running the server's exe in the domain
            // (without arguments it only prints its usage) makes it the entry assembly.
            TextWriter error = Console.Error;
            Console.SetError(TextWriter.Null);
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(UpdateServer.UpdateServer).Assembly.Location);
            Console.SetError(error);

            Directory.CreateDirectory(Folder);
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                Settings.Default.CommAppDataFolder));
            Server = new UpdateServer.UpdateServer(Folder, 0);
            Server.Start();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(Folder, true);
            Settings.Default["ProxyWebServiceUrl_Production"] = Server.BaseUrl + "ProxyWebService.asmx";
            Settings.Default["ConnectionProbeUrl"] = Server.BaseUrl + "generate_204";
            Settings.Default["SdupdatesServer"] = Server.BaseUrl;
        }
    }
}
