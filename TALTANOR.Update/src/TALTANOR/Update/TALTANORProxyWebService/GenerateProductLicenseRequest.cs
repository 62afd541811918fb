namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of GenerateProductLicense: the body is the element GenerateProductLicense in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GenerateProductLicenseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateProductLicense", Namespace="http://tempuri.org/", Order=0)]
        public GenerateProductLicenseRequestBody Body;
    }
}
