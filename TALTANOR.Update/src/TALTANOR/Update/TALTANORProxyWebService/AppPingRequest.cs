namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of AppPing: the body is the element AppPing in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AppPingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AppPing", Namespace="http://tempuri.org/", Order=0)]
        public AppPingRequestBody Body;
    }
}
