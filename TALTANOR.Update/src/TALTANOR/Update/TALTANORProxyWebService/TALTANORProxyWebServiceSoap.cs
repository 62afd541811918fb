namespace TALTANOR.Update.TALTANORProxyWebService
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(ConfigurationName="TALTANORProxyWebService.TALTANORProxyWebServiceSoap")]
	public interface TALTANORProxyWebServiceSoap
	{
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatus", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.GetStatusResponse GetStatus(TALTANOR.Update.TALTANORProxyWebService.GetStatusRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatus", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.GetStatusResponse> GetStatusAsync(TALTANOR.Update.TALTANORProxyWebService.GetStatusRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AppPing", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.AppPingResponse AppPing(TALTANOR.Update.TALTANORProxyWebService.AppPingRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AppPing", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.AppPingResponse> AppPingAsync(TALTANOR.Update.TALTANORProxyWebService.AppPingRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DevicePing", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.DevicePingResponse DevicePing(TALTANOR.Update.TALTANORProxyWebService.DevicePingRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DevicePing", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.DevicePingResponse> DevicePingAsync(TALTANOR.Update.TALTANORProxyWebService.DevicePingRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeviceInfo", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.GetDeviceInfoResponse GetDeviceInfo(TALTANOR.Update.TALTANORProxyWebService.GetDeviceInfoRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeviceInfo", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.GetDeviceInfoResponse> GetDeviceInfoAsync(TALTANOR.Update.TALTANORProxyWebService.GetDeviceInfoRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeviceStatus", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.GetDeviceStatusResponse GetDeviceStatus(TALTANOR.Update.TALTANORProxyWebService.GetDeviceStatusRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeviceStatus", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.GetDeviceStatusResponse> GetDeviceStatusAsync(TALTANOR.Update.TALTANORProxyWebService.GetDeviceStatusRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuildNewLicense", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.BuildNewLicenseResponse BuildNewLicense(TALTANOR.Update.TALTANORProxyWebService.BuildNewLicenseRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuildNewLicense", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.BuildNewLicenseResponse> BuildNewLicenseAsync(TALTANOR.Update.TALTANORProxyWebService.BuildNewLicenseRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadRegistrationInfo", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.UploadRegistrationInfoResponse UploadRegistrationInfo(TALTANOR.Update.TALTANORProxyWebService.UploadRegistrationInfoRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadRegistrationInfo", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.UploadRegistrationInfoResponse> UploadRegistrationInfoAsync(TALTANOR.Update.TALTANORProxyWebService.UploadRegistrationInfoRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LogUpdateResult", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.LogUpdateResultResponse LogUpdateResult(TALTANOR.Update.TALTANORProxyWebService.LogUpdateResultRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LogUpdateResult", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.LogUpdateResultResponse> LogUpdateResultAsync(TALTANOR.Update.TALTANORProxyWebService.LogUpdateResultRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeviceBundleOTA", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.GetDeviceBundleOTAResponse GetDeviceBundleOTA(TALTANOR.Update.TALTANORProxyWebService.GetDeviceBundleOTARequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDeviceBundleOTA", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.GetDeviceBundleOTAResponse> GetDeviceBundleOTAAsync(TALTANOR.Update.TALTANORProxyWebService.GetDeviceBundleOTARequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuildNewLicenseOTA", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.BuildNewLicenseOTAResponse BuildNewLicenseOTA(TALTANOR.Update.TALTANORProxyWebService.BuildNewLicenseOTARequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuildNewLicenseOTA", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.BuildNewLicenseOTAResponse> BuildNewLicenseOTAAsync(TALTANOR.Update.TALTANORProxyWebService.BuildNewLicenseOTARequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProductUpgradePackage", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.GetProductUpgradePackageResponse GetProductUpgradePackage(TALTANOR.Update.TALTANORProxyWebService.GetProductUpgradePackageRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProductUpgradePackage", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.GetProductUpgradePackageResponse> GetProductUpgradePackageAsync(TALTANOR.Update.TALTANORProxyWebService.GetProductUpgradePackageRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GenerateProductLicense", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.GenerateProductLicenseResponse GenerateProductLicense(TALTANOR.Update.TALTANORProxyWebService.GenerateProductLicenseRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GenerateProductLicense", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.GenerateProductLicenseResponse> GenerateProductLicenseAsync(TALTANOR.Update.TALTANORProxyWebService.GenerateProductLicenseRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoRegistration", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.DoRegistrationResponse DoRegistration(TALTANOR.Update.TALTANORProxyWebService.DoRegistrationRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoRegistration", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.DoRegistrationResponse> DoRegistrationAsync(TALTANOR.Update.TALTANORProxyWebService.DoRegistrationRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReportUpgradeProgress", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.ReportUpgradeProgressResponse ReportUpgradeProgress(TALTANOR.Update.TALTANORProxyWebService.ReportUpgradeProgressRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReportUpgradeProgress", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.ReportUpgradeProgressResponse> ReportUpgradeProgressAsync(TALTANOR.Update.TALTANORProxyWebService.ReportUpgradeProgressRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendOusEvent", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.SendOusEventResponse SendOusEvent(TALTANOR.Update.TALTANORProxyWebService.SendOusEventRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendOusEvent", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.SendOusEventResponse> SendOusEventAsync(TALTANOR.Update.TALTANORProxyWebService.SendOusEventRequest request);
		
		/// <remarks/>
			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendOusError", ReplyAction="*")]
			TALTANOR.Update.TALTANORProxyWebService.SendOusErrorResponse SendOusError(TALTANOR.Update.TALTANORProxyWebService.SendOusErrorRequest request);

			[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendOusError", ReplyAction="*")]
			System.Threading.Tasks.Task<TALTANOR.Update.TALTANORProxyWebService.SendOusErrorResponse> SendOusErrorAsync(TALTANOR.Update.TALTANORProxyWebService.SendOusErrorRequest request);
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="UpdateAction", Namespace="http://sdupdates.com")]
	public enum UpdateAction : int
	{
		
		/// <remarks/>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DoRegistration = 0,
		
		/// <remarks/>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Stop = 1,
		
		/// <remarks/>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Continue = 2,
		
		/// <remarks/>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Retry = 3,
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="UpgradeProgress", Namespace="http://sdupdates.com")]
	public enum UpgradeProgress : int
	{
		
		/// <remarks/>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DownloadStart = 0,
		
		/// <remarks/>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DownloadComplete = 1,
		
		/// <remarks/>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ReceivedLicense = 2,
		
		/// <remarks/>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		PayloadDeployed = 3,
		
		/// <remarks/>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		UpgradeComplete = 4,
	}
}
