namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of BuildNewLicense: the body is the element BuildNewLicense in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BuildNewLicenseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BuildNewLicense", Namespace="http://tempuri.org/", Order=0)]
        public BuildNewLicenseRequestBody Body;
    }
}
