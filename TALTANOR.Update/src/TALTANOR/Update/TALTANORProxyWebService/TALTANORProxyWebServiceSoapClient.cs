#pragma warning disable 1591

namespace TALTANOR.Update.TALTANORProxyWebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TALTANORProxyWebServiceSoapClient : System.ServiceModel.ClientBase<TALTANORProxyWebServiceSoap>, TALTANORProxyWebServiceSoap {
        
        public TALTANORProxyWebServiceSoapClient() {
        }
        
        public TALTANORProxyWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TALTANORProxyWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TALTANORProxyWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TALTANORProxyWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStatusResponse TALTANORProxyWebServiceSoap.GetStatus(GetStatusRequest request) {
            return base.Channel.GetStatus(request);
        }
        
        public string GetStatus() {
            GetStatusRequest inValue = new GetStatusRequest();
            inValue.Body = new GetStatusRequestBody();
            GetStatusResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).GetStatus(inValue);
            return retVal.Body.GetStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetStatusResponse> TALTANORProxyWebServiceSoap.GetStatusAsync(GetStatusRequest request) {
            return base.Channel.GetStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetStatusResponse> GetStatusAsync() {
            GetStatusRequest inValue = new GetStatusRequest();
            inValue.Body = new GetStatusRequestBody();
            return ((TALTANORProxyWebServiceSoap)(this)).GetStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AppPingResponse TALTANORProxyWebServiceSoap.AppPing(AppPingRequest request) {
            return base.Channel.AppPing(request);
        }
        
        public AppUpdateResponse AppPing(string appLanguage, string clientName, string clientVersion, string appMode) {
            AppPingRequest inValue = new AppPingRequest();
            inValue.Body = new AppPingRequestBody();
            inValue.Body.appLanguage = appLanguage;
            inValue.Body.clientName = clientName;
            inValue.Body.clientVersion = clientVersion;
            inValue.Body.appMode = appMode;
            AppPingResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).AppPing(inValue);
            return retVal.Body.AppPingResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AppPingResponse> TALTANORProxyWebServiceSoap.AppPingAsync(AppPingRequest request) {
            return base.Channel.AppPingAsync(request);
        }
        
        public System.Threading.Tasks.Task<AppPingResponse> AppPingAsync(string appLanguage, string clientName, string clientVersion, string appMode) {
            AppPingRequest inValue = new AppPingRequest();
            inValue.Body = new AppPingRequestBody();
            inValue.Body.appLanguage = appLanguage;
            inValue.Body.clientName = clientName;
            inValue.Body.clientVersion = clientVersion;
            inValue.Body.appMode = appMode;
            return ((TALTANORProxyWebServiceSoap)(this)).AppPingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DevicePingResponse TALTANORProxyWebServiceSoap.DevicePing(DevicePingRequest request) {
            return base.Channel.DevicePing(request);
        }
        
        public DeviceCheckResponse DevicePing(string language, string platform, string clientName, string clientVersion, string appMode) {
            DevicePingRequest inValue = new DevicePingRequest();
            inValue.Body = new DevicePingRequestBody();
            inValue.Body.language = language;
            inValue.Body.platform = platform;
            inValue.Body.clientName = clientName;
            inValue.Body.clientVersion = clientVersion;
            inValue.Body.appMode = appMode;
            DevicePingResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).DevicePing(inValue);
            return retVal.Body.DevicePingResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DevicePingResponse> TALTANORProxyWebServiceSoap.DevicePingAsync(DevicePingRequest request) {
            return base.Channel.DevicePingAsync(request);
        }
        
        public System.Threading.Tasks.Task<DevicePingResponse> DevicePingAsync(string language, string platform, string clientName, string clientVersion, string appMode) {
            DevicePingRequest inValue = new DevicePingRequest();
            inValue.Body = new DevicePingRequestBody();
            inValue.Body.language = language;
            inValue.Body.platform = platform;
            inValue.Body.clientName = clientName;
            inValue.Body.clientVersion = clientVersion;
            inValue.Body.appMode = appMode;
            return ((TALTANORProxyWebServiceSoap)(this)).DevicePingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeviceInfoResponse TALTANORProxyWebServiceSoap.GetDeviceInfo(GetDeviceInfoRequest request) {
            return base.Channel.GetDeviceInfo(request);
        }
        
        public ArrayOfNameValuePair GetDeviceInfo(string serial, byte[] iv, byte[] credential) {
            GetDeviceInfoRequest inValue = new GetDeviceInfoRequest();
            inValue.Body = new GetDeviceInfoRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.iv = iv;
            inValue.Body.credential = credential;
            GetDeviceInfoResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).GetDeviceInfo(inValue);
            return retVal.Body.GetDeviceInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeviceInfoResponse> TALTANORProxyWebServiceSoap.GetDeviceInfoAsync(GetDeviceInfoRequest request) {
            return base.Channel.GetDeviceInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeviceInfoResponse> GetDeviceInfoAsync(string serial, byte[] iv, byte[] credential) {
            GetDeviceInfoRequest inValue = new GetDeviceInfoRequest();
            inValue.Body = new GetDeviceInfoRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.iv = iv;
            inValue.Body.credential = credential;
            return ((TALTANORProxyWebServiceSoap)(this)).GetDeviceInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeviceStatusResponse TALTANORProxyWebServiceSoap.GetDeviceStatus(GetDeviceStatusRequest request) {
            return base.Channel.GetDeviceStatus(request);
        }
        
        public ServerResponse GetDeviceStatus(byte[] serial, byte[] license, string appLanguage, string appMode, bool isManualCheck) {
            GetDeviceStatusRequest inValue = new GetDeviceStatusRequest();
            inValue.Body = new GetDeviceStatusRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.license = license;
            inValue.Body.appLanguage = appLanguage;
            inValue.Body.appMode = appMode;
            inValue.Body.isManualCheck = isManualCheck;
            GetDeviceStatusResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).GetDeviceStatus(inValue);
            return retVal.Body.GetDeviceStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeviceStatusResponse> TALTANORProxyWebServiceSoap.GetDeviceStatusAsync(GetDeviceStatusRequest request) {
            return base.Channel.GetDeviceStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeviceStatusResponse> GetDeviceStatusAsync(byte[] serial, byte[] license, string appLanguage, string appMode, bool isManualCheck) {
            GetDeviceStatusRequest inValue = new GetDeviceStatusRequest();
            inValue.Body = new GetDeviceStatusRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.license = license;
            inValue.Body.appLanguage = appLanguage;
            inValue.Body.appMode = appMode;
            inValue.Body.isManualCheck = isManualCheck;
            return ((TALTANORProxyWebServiceSoap)(this)).GetDeviceStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BuildNewLicenseResponse TALTANORProxyWebServiceSoap.BuildNewLicense(BuildNewLicenseRequest request) {
            return base.Channel.BuildNewLicense(request);
        }
        
        public ServerResponse BuildNewLicense(byte[] serial, byte[] currentLicense, byte[] newLicense, string appLanguage, string appMode) {
            BuildNewLicenseRequest inValue = new BuildNewLicenseRequest();
            inValue.Body = new BuildNewLicenseRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.currentLicense = currentLicense;
            inValue.Body.newLicense = newLicense;
            inValue.Body.appLanguage = appLanguage;
            inValue.Body.appMode = appMode;
            BuildNewLicenseResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).BuildNewLicense(inValue);
            return retVal.Body.BuildNewLicenseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BuildNewLicenseResponse> TALTANORProxyWebServiceSoap.BuildNewLicenseAsync(BuildNewLicenseRequest request) {
            return base.Channel.BuildNewLicenseAsync(request);
        }
        
        public System.Threading.Tasks.Task<BuildNewLicenseResponse> BuildNewLicenseAsync(byte[] serial, byte[] currentLicense, byte[] newLicense, string appLanguage, string appMode) {
            BuildNewLicenseRequest inValue = new BuildNewLicenseRequest();
            inValue.Body = new BuildNewLicenseRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.currentLicense = currentLicense;
            inValue.Body.newLicense = newLicense;
            inValue.Body.appLanguage = appLanguage;
            inValue.Body.appMode = appMode;
            return ((TALTANORProxyWebServiceSoap)(this)).BuildNewLicenseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadRegistrationInfoResponse TALTANORProxyWebServiceSoap.UploadRegistrationInfo(UploadRegistrationInfoRequest request) {
            return base.Channel.UploadRegistrationInfo(request);
        }
        
        public ServerResponse UploadRegistrationInfo(byte[] serial, byte[] license, CustomerInfo customerInfo, string appLanguage, string appMode) {
            UploadRegistrationInfoRequest inValue = new UploadRegistrationInfoRequest();
            inValue.Body = new UploadRegistrationInfoRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.license = license;
            inValue.Body.customerInfo = customerInfo;
            inValue.Body.appLanguage = appLanguage;
            inValue.Body.appMode = appMode;
            UploadRegistrationInfoResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).UploadRegistrationInfo(inValue);
            return retVal.Body.UploadRegistrationInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadRegistrationInfoResponse> TALTANORProxyWebServiceSoap.UploadRegistrationInfoAsync(UploadRegistrationInfoRequest request) {
            return base.Channel.UploadRegistrationInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadRegistrationInfoResponse> UploadRegistrationInfoAsync(byte[] serial, byte[] license, CustomerInfo customerInfo, string appLanguage, string appMode) {
            UploadRegistrationInfoRequest inValue = new UploadRegistrationInfoRequest();
            inValue.Body = new UploadRegistrationInfoRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.license = license;
            inValue.Body.customerInfo = customerInfo;
            inValue.Body.appLanguage = appLanguage;
            inValue.Body.appMode = appMode;
            return ((TALTANORProxyWebServiceSoap)(this)).UploadRegistrationInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogUpdateResultResponse TALTANORProxyWebServiceSoap.LogUpdateResult(LogUpdateResultRequest request) {
            return base.Channel.LogUpdateResult(request);
        }
        
        public void LogUpdateResult(byte[] serial, string platform, string bundleFrom, string bundleTo, string upgradeType, string appLanguage, string appMode) {
            LogUpdateResultRequest inValue = new LogUpdateResultRequest();
            inValue.Body = new LogUpdateResultRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.platform = platform;
            inValue.Body.bundleFrom = bundleFrom;
            inValue.Body.bundleTo = bundleTo;
            inValue.Body.upgradeType = upgradeType;
            inValue.Body.appLanguage = appLanguage;
            inValue.Body.appMode = appMode;
            LogUpdateResultResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).LogUpdateResult(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LogUpdateResultResponse> TALTANORProxyWebServiceSoap.LogUpdateResultAsync(LogUpdateResultRequest request) {
            return base.Channel.LogUpdateResultAsync(request);
        }
        
        public System.Threading.Tasks.Task<LogUpdateResultResponse> LogUpdateResultAsync(byte[] serial, string platform, string bundleFrom, string bundleTo, string upgradeType, string appLanguage, string appMode) {
            LogUpdateResultRequest inValue = new LogUpdateResultRequest();
            inValue.Body = new LogUpdateResultRequestBody();
            inValue.Body.serial = serial;
            inValue.Body.platform = platform;
            inValue.Body.bundleFrom = bundleFrom;
            inValue.Body.bundleTo = bundleTo;
            inValue.Body.upgradeType = upgradeType;
            inValue.Body.appLanguage = appLanguage;
            inValue.Body.appMode = appMode;
            return ((TALTANORProxyWebServiceSoap)(this)).LogUpdateResultAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeviceBundleOTAResponse TALTANORProxyWebServiceSoap.GetDeviceBundleOTA(GetDeviceBundleOTARequest request) {
            return base.Channel.GetDeviceBundleOTA(request);
        }
        
        public PlatformPackage GetDeviceBundleOTA(string applicationName, byte[] systemBin, byte[] deviceLicense, bool isManualCheck, byte[] IV) {
            GetDeviceBundleOTARequest inValue = new GetDeviceBundleOTARequest();
            inValue.Body = new GetDeviceBundleOTARequestBody();
            inValue.Body.applicationName = applicationName;
            inValue.Body.systemBin = systemBin;
            inValue.Body.deviceLicense = deviceLicense;
            inValue.Body.isManualCheck = isManualCheck;
            inValue.Body.IV = IV;
            GetDeviceBundleOTAResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).GetDeviceBundleOTA(inValue);
            return retVal.Body.GetDeviceBundleOTAResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeviceBundleOTAResponse> TALTANORProxyWebServiceSoap.GetDeviceBundleOTAAsync(GetDeviceBundleOTARequest request) {
            return base.Channel.GetDeviceBundleOTAAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeviceBundleOTAResponse> GetDeviceBundleOTAAsync(string applicationName, byte[] systemBin, byte[] deviceLicense, bool isManualCheck, byte[] IV) {
            GetDeviceBundleOTARequest inValue = new GetDeviceBundleOTARequest();
            inValue.Body = new GetDeviceBundleOTARequestBody();
            inValue.Body.applicationName = applicationName;
            inValue.Body.systemBin = systemBin;
            inValue.Body.deviceLicense = deviceLicense;
            inValue.Body.isManualCheck = isManualCheck;
            inValue.Body.IV = IV;
            return ((TALTANORProxyWebServiceSoap)(this)).GetDeviceBundleOTAAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BuildNewLicenseOTAResponse TALTANORProxyWebServiceSoap.BuildNewLicenseOTA(BuildNewLicenseOTARequest request) {
            return base.Channel.BuildNewLicenseOTA(request);
        }
        
        public PlatformNewLicense BuildNewLicenseOTA(string applicationName, byte[] serialNumber, byte[] currentLicense, byte[] newLicense, byte[] IV) {
            BuildNewLicenseOTARequest inValue = new BuildNewLicenseOTARequest();
            inValue.Body = new BuildNewLicenseOTARequestBody();
            inValue.Body.applicationName = applicationName;
            inValue.Body.serialNumber = serialNumber;
            inValue.Body.currentLicense = currentLicense;
            inValue.Body.newLicense = newLicense;
            inValue.Body.IV = IV;
            BuildNewLicenseOTAResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).BuildNewLicenseOTA(inValue);
            return retVal.Body.BuildNewLicenseOTAResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BuildNewLicenseOTAResponse> TALTANORProxyWebServiceSoap.BuildNewLicenseOTAAsync(BuildNewLicenseOTARequest request) {
            return base.Channel.BuildNewLicenseOTAAsync(request);
        }
        
        public System.Threading.Tasks.Task<BuildNewLicenseOTAResponse> BuildNewLicenseOTAAsync(string applicationName, byte[] serialNumber, byte[] currentLicense, byte[] newLicense, byte[] IV) {
            BuildNewLicenseOTARequest inValue = new BuildNewLicenseOTARequest();
            inValue.Body = new BuildNewLicenseOTARequestBody();
            inValue.Body.applicationName = applicationName;
            inValue.Body.serialNumber = serialNumber;
            inValue.Body.currentLicense = currentLicense;
            inValue.Body.newLicense = newLicense;
            inValue.Body.IV = IV;
            return ((TALTANORProxyWebServiceSoap)(this)).BuildNewLicenseOTAAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProductUpgradePackageResponse TALTANORProxyWebServiceSoap.GetProductUpgradePackage(GetProductUpgradePackageRequest request) {
            return base.Channel.GetProductUpgradePackage(request);
        }
        
        public ServerResponse GetProductUpgradePackage(StatusCheckRequest request) {
            GetProductUpgradePackageRequest inValue = new GetProductUpgradePackageRequest();
            inValue.Body = new GetProductUpgradePackageRequestBody();
            inValue.Body.request = request;
            GetProductUpgradePackageResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).GetProductUpgradePackage(inValue);
            return retVal.Body.GetProductUpgradePackageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetProductUpgradePackageResponse> TALTANORProxyWebServiceSoap.GetProductUpgradePackageAsync(GetProductUpgradePackageRequest request) {
            return base.Channel.GetProductUpgradePackageAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetProductUpgradePackageResponse> GetProductUpgradePackageAsync(StatusCheckRequest request) {
            GetProductUpgradePackageRequest inValue = new GetProductUpgradePackageRequest();
            inValue.Body = new GetProductUpgradePackageRequestBody();
            inValue.Body.request = request;
            return ((TALTANORProxyWebServiceSoap)(this)).GetProductUpgradePackageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateProductLicenseResponse TALTANORProxyWebServiceSoap.GenerateProductLicense(GenerateProductLicenseRequest request) {
            return base.Channel.GenerateProductLicense(request);
        }
        
        public ServerResponse GenerateProductLicense(LicenseRequest request) {
            GenerateProductLicenseRequest inValue = new GenerateProductLicenseRequest();
            inValue.Body = new GenerateProductLicenseRequestBody();
            inValue.Body.request = request;
            GenerateProductLicenseResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).GenerateProductLicense(inValue);
            return retVal.Body.GenerateProductLicenseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GenerateProductLicenseResponse> TALTANORProxyWebServiceSoap.GenerateProductLicenseAsync(GenerateProductLicenseRequest request) {
            return base.Channel.GenerateProductLicenseAsync(request);
        }
        
        public System.Threading.Tasks.Task<GenerateProductLicenseResponse> GenerateProductLicenseAsync(LicenseRequest request) {
            GenerateProductLicenseRequest inValue = new GenerateProductLicenseRequest();
            inValue.Body = new GenerateProductLicenseRequestBody();
            inValue.Body.request = request;
            return ((TALTANORProxyWebServiceSoap)(this)).GenerateProductLicenseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoRegistrationResponse TALTANORProxyWebServiceSoap.DoRegistration(DoRegistrationRequest request) {
            return base.Channel.DoRegistration(request);
        }
        
        public ServerResponse DoRegistration(RegistrationRequest request) {
            DoRegistrationRequest inValue = new DoRegistrationRequest();
            inValue.Body = new DoRegistrationRequestBody();
            inValue.Body.request = request;
            DoRegistrationResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).DoRegistration(inValue);
            return retVal.Body.DoRegistrationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DoRegistrationResponse> TALTANORProxyWebServiceSoap.DoRegistrationAsync(DoRegistrationRequest request) {
            return base.Channel.DoRegistrationAsync(request);
        }
        
        public System.Threading.Tasks.Task<DoRegistrationResponse> DoRegistrationAsync(RegistrationRequest request) {
            DoRegistrationRequest inValue = new DoRegistrationRequest();
            inValue.Body = new DoRegistrationRequestBody();
            inValue.Body.request = request;
            return ((TALTANORProxyWebServiceSoap)(this)).DoRegistrationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReportUpgradeProgressResponse TALTANORProxyWebServiceSoap.ReportUpgradeProgress(ReportUpgradeProgressRequest request) {
            return base.Channel.ReportUpgradeProgress(request);
        }
        
        public void ReportUpgradeProgress(UpgradeProgresRequest request) {
            ReportUpgradeProgressRequest inValue = new ReportUpgradeProgressRequest();
            inValue.Body = new ReportUpgradeProgressRequestBody();
            inValue.Body.request = request;
            ReportUpgradeProgressResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).ReportUpgradeProgress(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReportUpgradeProgressResponse> TALTANORProxyWebServiceSoap.ReportUpgradeProgressAsync(ReportUpgradeProgressRequest request) {
            return base.Channel.ReportUpgradeProgressAsync(request);
        }
        
        public System.Threading.Tasks.Task<ReportUpgradeProgressResponse> ReportUpgradeProgressAsync(UpgradeProgresRequest request) {
            ReportUpgradeProgressRequest inValue = new ReportUpgradeProgressRequest();
            inValue.Body = new ReportUpgradeProgressRequestBody();
            inValue.Body.request = request;
            return ((TALTANORProxyWebServiceSoap)(this)).ReportUpgradeProgressAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendOusEventResponse TALTANORProxyWebServiceSoap.SendOusEvent(SendOusEventRequest request) {
            return base.Channel.SendOusEvent(request);
        }
        
        public void SendOusEvent(byte[] serialNumber, byte[] license, byte[] buildFile, System.DateTime clientDate, string ousEvent) {
            SendOusEventRequest inValue = new SendOusEventRequest();
            inValue.Body = new SendOusEventRequestBody();
            inValue.Body.serialNumber = serialNumber;
            inValue.Body.license = license;
            inValue.Body.buildFile = buildFile;
            inValue.Body.clientDate = clientDate;
            inValue.Body.ousEvent = ousEvent;
            SendOusEventResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).SendOusEvent(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SendOusEventResponse> TALTANORProxyWebServiceSoap.SendOusEventAsync(SendOusEventRequest request) {
            return base.Channel.SendOusEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<SendOusEventResponse> SendOusEventAsync(byte[] serialNumber, byte[] license, byte[] buildFile, System.DateTime clientDate, string ousEvent) {
            SendOusEventRequest inValue = new SendOusEventRequest();
            inValue.Body = new SendOusEventRequestBody();
            inValue.Body.serialNumber = serialNumber;
            inValue.Body.license = license;
            inValue.Body.buildFile = buildFile;
            inValue.Body.clientDate = clientDate;
            inValue.Body.ousEvent = ousEvent;
            return ((TALTANORProxyWebServiceSoap)(this)).SendOusEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendOusErrorResponse TALTANORProxyWebServiceSoap.SendOusError(SendOusErrorRequest request) {
            return base.Channel.SendOusError(request);
        }
        
        public void SendOusError(string errorMsg) {
            SendOusErrorRequest inValue = new SendOusErrorRequest();
            inValue.Body = new SendOusErrorRequestBody();
            inValue.Body.errorMsg = errorMsg;
            SendOusErrorResponse retVal = ((TALTANORProxyWebServiceSoap)(this)).SendOusError(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SendOusErrorResponse> TALTANORProxyWebServiceSoap.SendOusErrorAsync(SendOusErrorRequest request) {
            return base.Channel.SendOusErrorAsync(request);
        }
        
        public System.Threading.Tasks.Task<SendOusErrorResponse> SendOusErrorAsync(string errorMsg) {
            SendOusErrorRequest inValue = new SendOusErrorRequest();
            inValue.Body = new SendOusErrorRequestBody();
            inValue.Body.errorMsg = errorMsg;
            return ((TALTANORProxyWebServiceSoap)(this)).SendOusErrorAsync(inValue);
        }
    }
}

#pragma warning restore 1591
