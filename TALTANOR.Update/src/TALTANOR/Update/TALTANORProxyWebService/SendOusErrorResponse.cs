namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of SendOusError: the body is the element SendOusErrorResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendOusErrorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendOusErrorResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendOusErrorResponseBody Body;
    }
}
