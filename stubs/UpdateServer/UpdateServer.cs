// Stand-in for the maker's update web service (SOAP 1.1, operations in http://tempuri.org/, data
// in http://updates.example), listening on 127.0.0.1 only and answering from a folder:
//  - GET /<file> sends that file of the folder; GET /generate_204 answers 204 (the program's
//    connectivity probe, when its ConnectionProbeUrl setting points here).
//  - AppPing: updates are allowed; one exists when the folder holds "updates.xml" (the program's
//    update list), whose address is returned.
//  - DevicePing: device updates are allowed.
//  - Every licence or registration operation is refused: GetDeviceStatus,
//    GetProductUpgradePackage, BuildNewLicense, GenerateProductLicense, UploadRegistrationInfo and
//    DoRegistration answer ExceptionThrown with a message, action Stop, no licence and no bundle;
//    the other licence operations (GetDeviceInfo, GetDeviceBundleOTA, BuildNewLicenseOTA) answer
//    a SOAP fault.
//  - LogUpdateResult is taken and written to the console; any other operation is a SOAP fault.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace UpdateServer
{
    /// <summary>
    /// Answers requests from a folder through one HttpListener. Start opens the listener and a
    /// background thread that hands each request to the thread pool; the loop ends when GetContext
    /// throws, as it does once Dispose closes the listener. A POST is routed by its SOAPAction
    /// header, with the tempuri.org prefix cut off, to Operation, and SendSoap wraps the element it
    /// returns in an envelope, with status 500 for a Fault and 200 otherwise. Any other method is
    /// taken as a file request, and SendFile serves a file only when its full path lies inside the
    /// folder. An exception while answering is written to the error console and the response is
    /// aborted.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        public const string UpdateListName = "updates.xml";
        public const string Refusal = "Licences and registrations cannot be checked by this update service.";

        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tempuri = "http://tempuri.org/";
        private static readonly XNamespace Data = "http://updates.example";

        private static readonly string[] RefusedServerResponses =
        {
            "GetDeviceStatus", "GetProductUpgradePackage", "BuildNewLicense", "GenerateProductLicense",
            "UploadRegistrationInfo", "DoRegistration"
        };

        private readonly string _folder;
        private readonly HttpListener _listener = new HttpListener();

        /// <summary>
        /// A server for the folder on the port; port 0 takes a free one.
        /// </summary>
        public UpdateServer(string folder, int port)
        {
            _folder = Path.GetFullPath(folder);
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
        }

        /// <summary>
        /// The server's address, ending in '/'; SOAP requests may be posted to any path under it.
        /// </summary>
        public string BaseUrl { get; private set; }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "UpdateServer" }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                if (context.Request.HttpMethod == "POST")
                {
                    string action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
                    string operation = action.StartsWith(Tempuri.NamespaceName) ? action.Substring(Tempuri.NamespaceName.Length) : action;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream))
                    {
                        Console.WriteLine("POST " + operation);
                        SendSoap(context.Response, Operation(operation, reader.ReadToEnd()));
                    }
                }
                else
                {
                    string name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));
                    Console.WriteLine("GET /" + name);
                    SendFile(context.Response, name);
                }
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine(exception);
                context.Response.Abort();
            }
        }

        private XElement Operation(string operation, string request)
        {
            if (operation == "AppPing")
            {
                bool exists = File.Exists(Path.Combine(_folder, UpdateListName));
                return Result(operation, new XElement(Data + "AllowUpdate", true),
                    new XElement(Data + "UpdateExists", exists),
                    exists ? new XElement(Data + "Url", BaseUrl + UpdateListName) : null,
                    new XElement(Data + "IsExceptionOccurred", false));
            }
            if (operation == "DevicePing")
            {
                return Result(operation, new XElement(Data + "AllowUpdate", true),
                    new XElement(Data + "IsExceptionOccurred", false));
            }
            if (RefusedServerResponses.Contains(operation))
            {
                return Result(operation, new XElement(Data + "AllowSRUpdate", false),
                    new XElement(Data + "Message", Refusal),
                    new XElement(Data + "LicenseChanged", false),
                    new XElement(Data + "ExceptionThrown", true),
                    new XElement(Data + "Action", "Stop"),
                    new XElement(Data + "IsBundle", false),
                    new XElement(Data + "UpgradeThrottled", false));
            }
            if (operation == "LogUpdateResult")
            {
                Console.WriteLine(XDocument.Parse(request).Descendants(Tempuri + "LogUpdateResult").Single());
                return new XElement(Tempuri + "LogUpdateResultResponse");
            }
            bool licence = operation == "GetDeviceInfo" || operation == "GetDeviceBundleOTA" || operation == "BuildNewLicenseOTA";
            return new XElement(Soap + "Fault",
                new XElement("faultcode", "soap:Client"),
                new XElement("faultstring", licence ? Refusal : "The operation '" + operation + "' is not offered here."));
        }

        private static XElement Result(string operation, params XElement[] members)
        {
            return new XElement(Tempuri + (operation + "Response"),
                new XElement(Tempuri + (operation + "Result"), new XAttribute(XNamespace.Xmlns + "a", Data), members));
        }

        private static void SendSoap(HttpListenerResponse response, XElement body)
        {
            XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", body));
            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            response.StatusCode = body.Name == Soap + "Fault" ? 500 : 200;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private void SendFile(HttpListenerResponse response, string name)
        {
            string path = Path.GetFullPath(Path.Combine(_folder, name));
            if (name == "generate_204")
            {
                response.StatusCode = 204;
            }
            else if (path.StartsWith(_folder + Path.DirectorySeparatorChar) && File.Exists(path))
            {
                byte[] bytes = File.ReadAllBytes(path);
                response.ContentType = name.EndsWith(".xml") ? "text/xml; charset=utf-8" : "application/octet-stream";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                response.StatusCode = 404;
            }
            response.Close();
        }
    }
}
