namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of DoRegistration: the body is the element DoRegistrationResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoRegistrationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoRegistrationResponse", Namespace="http://tempuri.org/", Order=0)]
        public DoRegistrationResponseBody Body;
    }
}
