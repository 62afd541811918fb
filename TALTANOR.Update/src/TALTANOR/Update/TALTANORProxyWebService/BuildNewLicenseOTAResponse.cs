namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of BuildNewLicenseOTA: the body is the element BuildNewLicenseOTAResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BuildNewLicenseOTAResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BuildNewLicenseOTAResponse", Namespace="http://tempuri.org/", Order=0)]
        public BuildNewLicenseOTAResponseBody Body;
    }
}
