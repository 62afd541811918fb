namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of GetDeviceInfo: the body is the element GetDeviceInfoResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDeviceInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDeviceInfoResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetDeviceInfoResponseBody Body;
    }
}
