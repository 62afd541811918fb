namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of LogUpdateResult: the body is the element LogUpdateResultResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LogUpdateResultResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LogUpdateResultResponse", Namespace="http://tempuri.org/", Order=0)]
        public LogUpdateResultResponseBody Body;
    }
}
