namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of AppPing: the body is the element AppPingResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AppPingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AppPingResponse", Namespace="http://tempuri.org/", Order=0)]
        public AppPingResponseBody Body;
    }
}
