namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of GenerateProductLicense: the body is the element GenerateProductLicenseResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GenerateProductLicenseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateProductLicenseResponse", Namespace="http://tempuri.org/", Order=0)]
        public GenerateProductLicenseResponseBody Body;
    }
}
