namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of DevicePing: the body is the element DevicePingResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DevicePingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DevicePingResponse", Namespace="http://tempuri.org/", Order=0)]
        public DevicePingResponseBody Body;
    }
}
