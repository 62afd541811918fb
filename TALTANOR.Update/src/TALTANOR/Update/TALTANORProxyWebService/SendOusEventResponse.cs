namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of SendOusEvent: the body is the element SendOusEventResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendOusEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendOusEventResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendOusEventResponseBody Body;
    }
}
