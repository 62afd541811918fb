namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of DoRegistration: the body is the element DoRegistration in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoRegistrationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoRegistration", Namespace="http://tempuri.org/", Order=0)]
        public DoRegistrationRequestBody Body;
    }
}
