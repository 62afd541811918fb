namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of GetDeviceBundleOTA: the body is the element GetDeviceBundleOTA in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDeviceBundleOTARequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDeviceBundleOTA", Namespace="http://tempuri.org/", Order=0)]
        public GetDeviceBundleOTARequestBody Body;
    }
}
