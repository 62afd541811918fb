namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of SendOusEvent: the body is the element SendOusEvent in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendOusEventRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendOusEvent", Namespace="http://tempuri.org/", Order=0)]
        public SendOusEventRequestBody Body;
    }
}
