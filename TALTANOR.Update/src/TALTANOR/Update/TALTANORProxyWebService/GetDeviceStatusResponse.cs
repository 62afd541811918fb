namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of GetDeviceStatus: the body is the element GetDeviceStatusResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDeviceStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDeviceStatusResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetDeviceStatusResponseBody Body;
    }
}
