namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of SendOusError: the body is the element SendOusError in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendOusErrorRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendOusError", Namespace="http://tempuri.org/", Order=0)]
        public SendOusErrorRequestBody Body;
    }
}
