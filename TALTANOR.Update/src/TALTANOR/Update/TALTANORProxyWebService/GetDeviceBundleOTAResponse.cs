namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of GetDeviceBundleOTA: the body is the element GetDeviceBundleOTAResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDeviceBundleOTAResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDeviceBundleOTAResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetDeviceBundleOTAResponseBody Body;
    }
}
