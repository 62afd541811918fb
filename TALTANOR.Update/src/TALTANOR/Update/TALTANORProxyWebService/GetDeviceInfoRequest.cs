namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of GetDeviceInfo: the body is the element GetDeviceInfo in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDeviceInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDeviceInfo", Namespace="http://tempuri.org/", Order=0)]
        public GetDeviceInfoRequestBody Body;
    }
}
