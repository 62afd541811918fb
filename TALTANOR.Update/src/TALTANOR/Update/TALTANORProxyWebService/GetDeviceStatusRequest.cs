namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of GetDeviceStatus: the body is the element GetDeviceStatus in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDeviceStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDeviceStatus", Namespace="http://tempuri.org/", Order=0)]
        public GetDeviceStatusRequestBody Body;
    }
}
