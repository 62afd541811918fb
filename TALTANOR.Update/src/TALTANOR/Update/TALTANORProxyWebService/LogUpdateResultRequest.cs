namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of LogUpdateResult: the body is the element LogUpdateResult in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LogUpdateResultRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LogUpdateResult", Namespace="http://tempuri.org/", Order=0)]
        public LogUpdateResultRequestBody Body;
    }
}
