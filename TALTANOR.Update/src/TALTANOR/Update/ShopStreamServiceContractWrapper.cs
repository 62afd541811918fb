/*
 * Each public operation picks a service operation by licence form, runs it through Call, and maps
 * the reply: ToUpgradeInfo copies a ServerResponse field by field into a new UpgradeInfoEx, and
 * Error turns the response's failure flag into an exception that is stored on the result rather
 * than thrown. The newer operations take one request object that Request fills with the serial,
 * client, market, mode and licence files, while the older ones take positional arguments. The
 * address, mode and market are fixed at construction; language and client identity are read afresh
 * on every call.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using Dortatro.Diagnostics.Products.CLI;
using TALTANOR.Update.Properties;
using TALTANOR.Update.TALTANORProxyWebService;

namespace TALTANOR.Update
{
    /// <summary>
    /// Calls the update web service (SOAP 1.1) at one address for the updaters and turns its
    /// answers into UpgradeInfoEx. Each call opens its own client and closes it again; transport
    /// and SOAP faults reach the caller as exceptions. A licence of the L2026 form goes through
    /// the service's product operations, a legacy one through its older operations.
    /// </summary>
    internal class ShopStreamServiceContractWrapper
    {
        /// <summary>
        /// Only the scheme of this address decides whether Call uses transport security.
        /// </summary>
        private readonly string _url;
        private readonly string _appMode;
        /// <summary>
        /// Sent only on request objects built by Request, so the legacy operations and DevicePing
        /// never carry it.
        /// </summary>
        private readonly string _market;

        public ShopStreamServiceContractWrapper(string url, string appMode, string market)
        {
            _url = url;
            _appMode = appMode;
            _market = market;
        }

        /// <summary>
        /// Read on each call, so a change to the calling thread's UI culture affects the next
        /// request.
        /// </summary>
        private static string Language
        {
            get { return CultureInfo.CurrentUICulture.Name; }
        }

        /// <summary>
        /// Falls back to the executing assembly when there is no entry assembly; its name and
        /// version identify the client to the service.
        /// </summary>
        private static AssemblyName Client
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName(); }
        }

        public AppUpdateResponse AppPing()
        {
            return Call(client => client.AppPing(Language, Client.Name, Client.Version.ToString(), _appMode));
        }

        /// <summary>
        /// Asks whether devices of the type may be updated now. The operation takes no market, so
        /// the device's market is not sent.
        /// </summary>
        public DeviceCheckResponse DevicePing(string market, string deviceType)
        {
            return Call(client => client.DevicePing(Language, deviceType, Client.Name, Client.Version.ToString(), _appMode));
        }

        /// <summary>
        /// The service's answer for the device's licence, or null when it sent none.
        /// </summary>
        public UpgradeInfoEx GetDeviceStatus(byte[] serial, LicenseFiles licenseFiles, string buildDid, bool isManualCheck)
        {
            // A pre-L2026 licence goes to GetDeviceStatus with positional arguments; any other
            // licence goes to GetProductUpgradePackage with a StatusCheckRequest filled by
            // Request.
            ServerResponse response = licenseFiles.IsPreL2026License()
                ? Call(client => client.GetDeviceStatus(serial, licenseFiles.License, Language, _appMode, isManualCheck))
                : Call(client => client.GetProductUpgradePackage(Request(new StatusCheckRequest(), serial, licenseFiles, isManualCheck)));
            UpgradeInfoEx result = ToUpgradeInfo(response);
            if (result != null)
            {
                // The build DID is kept only on a real answer; with no response the method returns
                // null.
                result.DidStartWith = buildDid;
            }
            return result;
        }

        /// <summary>
        /// Registers the device with the user details of the given answer; the service's new
        /// answer, or null when it sent none.
        /// </summary>
        public UpgradeInfoEx SendRegistrationInfo(UpgradeInfoEx info, byte[] serial, LicenseFiles licenseFiles)
        {
            // info.UserInfo must not be null; otherwise this throws before any service call is
            // made.
            CustomerInfo customer = new CustomerInfo
            {
                DistributorCode = info.UserInfo.DistributorCode,
                FirstName = info.UserInfo.FirstName,
                LastName = info.UserInfo.LastName,
                ShopName = info.UserInfo.ShopName,
                Address1 = info.UserInfo.Address1,
                Address2 = info.UserInfo.Address2,
                City = info.UserInfo.City,
                ProvinceStateRegion = info.UserInfo.ProvinceStateRegion,
                PostalCode = info.UserInfo.PostalCode,
                Country = info.UserInfo.Country,
                PhoneNumber = info.UserInfo.PhoneNumber,
                FaxNumber = info.UserInfo.FaxNumber,
                Email = info.UserInfo.Email
            };
            ServerResponse response;
            if (licenseFiles.IsPreL2026License())
            {
                response = Call(client => client.UploadRegistrationInfo(serial, licenseFiles.License, customer, Language, _appMode));
            }
            else
            {
                // Registration never counts as a manual check, and the customer details are added
                // after the common fields are filled.
                RegistrationRequest request = Request(new RegistrationRequest(), serial, licenseFiles, false);
                request.Customer = customer;
                response = Call(client => client.DoRegistration(request));
            }
            UpgradeInfoEx result = ToUpgradeInfo(response);
            if (result != null)
            {
                // The previous answer's DidStartWith is copied so that it survives the new answer
                // from the service.
                result.DidStartWith = info.DidStartWith;
            }
            return result;
        }

        /// <summary>
        /// Asks for the licence that goes with a package; the service's licence, file name and
        /// message are put into the given answer, which is returned.
        /// </summary>
        public UpgradeInfoEx GetNewLicense(byte[] serial, LicenseFiles current, LicenseFiles package, UpgradeInfoEx previous)
        {
            ServerResponse response;
            // The form of the package licence, not of the current one, chooses the operation here.
            if (package.IsPreL2026License())
            {
                response = Call(client => client.BuildNewLicense(serial, current.License, package.License, Language, _appMode));
            }
            else
            {
                LicenseRequest request = Request(new LicenseRequest(), serial, current, false);
                request.NewLicense = package.License;
                request.NewLicenseName = package.LicenseFileName;
                request.NewBuildFile = package.BuildFile;
                // The token comes from the previous answer's bundle, so that answer must already
                // hold the bundle the licence is for.
                request.Token = previous.BundleToken;
                response = Call(client => client.GenerateProductLicense(request));
            }
            // With no response, the licence and file name are cleared but ServerMessage and Error
            // keep their earlier values.
            previous.License = response == null ? null : response.License;
            previous.LicenseFileName = response == null ? null : response.LicenseFileName;
            if (response != null)
            {
                previous.ServerMessage = response.Message ?? string.Empty;
                previous.Error = Error(response);
            }
            return previous;
        }

        /// <summary>
        /// Tells the service how an update of the device ended.
        /// </summary>
        public void sendUpgradeResult(byte[] serial, string platform, string bundleFrom, string bundleTo, string reason)
        {
            // LogUpdateResult returns nothing, so the lambda returns true only to fit Call's
            // result type; the value is discarded.
            Call(client =>
            {
                client.LogUpdateResult(serial, platform, bundleFrom, bundleTo, reason, Language, _appMode);
                return true;
            });
        }

        /// <summary>
        /// Fills the fields common to every request and returns the same object typed as T, so
        /// callers can go on to set their own fields, as registration does with Customer.
        /// </summary>
        private T Request<T>(T request, byte[] serial, LicenseFiles licenseFiles, bool isManualCheck) where T : ServerRequest
        {
            request.Serial = serial;
            request.ApplicationName = Client.Name;
            request.ApplicationMarket = _market;
            request.ApplicationMode = _appMode;
            request.LicenseFile = licenseFiles.License;
            request.LicenseFileName = licenseFiles.LicenseFileName;
            request.BuildFile = licenseFiles.BuildFile;
            request.IsManualCheck = isManualCheck;
            return request;
        }

        private T Call<T>(Func<TALTANORProxyWebServiceSoapClient, T> call)
        {
            BasicHttpBinding binding = new BasicHttpBinding(_url.StartsWith("https:", StringComparison.OrdinalIgnoreCase)
                ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            TALTANORProxyWebServiceSoapClient client = new TALTANORProxyWebServiceSoapClient(binding, new EndpointAddress(_url));
            // Under Mono the web stack may post a continuation to the caller's WinForms
            // synchronization context, which this blocking call holds up until it times out.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                T result = call(client);
                // If Close itself throws, the catch aborts the client and rethrows, so the result
                // is lost.
                client.Close();
                return result;
            }
            catch
            {
                // Abort, not Close, because a channel that faulted during the call cannot be
                // closed gracefully in WCF.
                client.Abort();
                throw;
            }
            finally
            {
                // Restored in finally, so the caller's context comes back whether the call
                // succeeds or throws.
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        private static Exception Error(ServerResponse response)
        {
            // A message without the ExceptionThrown flag is not an error; it travels only as
            // ServerMessage.
            if (!response.ExceptionThrown)
            {
                return null;
            }
            // A failure with a null or empty message falls back to the generic server-error text.
            return new InvalidOperationException(string.IsNullOrEmpty(response.Message) ? Update_Resources.Text_WS_Server_Error : response.Message);
        }

        private static UpgradeInfoEx ToUpgradeInfo(ServerResponse response)
        {
            if (response == null)
            {
                return null;
            }
            UpgradeInfoEx result = new UpgradeInfoEx();
            result.Error = Error(response);
            result.ServerMessage = response.Message ?? string.Empty;
            // The flag comes from StatusChangedMessage, while the text shown comes from Message,
            // so the two can come from different fields.
            result.ShowMessage = !string.IsNullOrEmpty(response.StatusChangedMessage);
            result.SubscriptionStatus = response.SubscriptionStatus ?? string.Empty;
            result.RequireLicenseUpdate = response.LicenseChanged;
            result.License = response.License;
            result.LicenseFileName = response.LicenseFileName;
            result.RequireServiceUpgrade = response.AllowSRUpdate;
            result.SRUrl = response.SrConfigurationUrl ?? string.Empty;
            // The three flags come from one Action value, so at most one is true; any other action
            // leaves all three false.
            result.RequireRegistration = response.Action == UpdateAction.DoRegistration;
            result.Stop = response.Action == UpdateAction.Stop;
            result.Continue = response.Action == UpdateAction.Continue;
            // Both IsBundle and a non-null Bundle are needed; otherwise the upgrade flags, token
            // and UpgradeInfo are left unset.
            if (response.IsBundle && response.Bundle != null)
            {
                result.RequireFullUpgrade = true;
                result.OUSUpgrade = response.Bundle.OUSPackage;
                result.BundleToken = response.Bundle.Token;
                result.UpgradeInfo = new UpgradeData
                {
                    VersionInfo = response.Bundle.Version,
                    DownloadURL = response.Bundle.DownloadURL,
                    Description = response.Bundle.Description,
                    FileName = response.Bundle.PackageName,
                    FileSize = response.Bundle.PackageSize
                };
            }
            return result;
        }
    }
}
