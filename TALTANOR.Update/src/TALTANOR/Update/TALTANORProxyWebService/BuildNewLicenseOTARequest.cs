namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of BuildNewLicenseOTA: the body is the element BuildNewLicenseOTA in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BuildNewLicenseOTARequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BuildNewLicenseOTA", Namespace="http://tempuri.org/", Order=0)]
        public BuildNewLicenseOTARequestBody Body;
    }
}
