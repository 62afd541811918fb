namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of BuildNewLicense: the body is the element BuildNewLicenseResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BuildNewLicenseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BuildNewLicenseResponse", Namespace="http://tempuri.org/", Order=0)]
        public BuildNewLicenseResponseBody Body;
    }
}
