namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of DevicePing: the body is the element DevicePing in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DevicePingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DevicePing", Namespace="http://tempuri.org/", Order=0)]
        public DevicePingRequestBody Body;
    }
}
