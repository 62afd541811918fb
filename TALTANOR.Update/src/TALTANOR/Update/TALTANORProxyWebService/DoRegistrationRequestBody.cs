namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// Parameters of DoRegistration, written as elements in this order.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class DoRegistrationRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public RegistrationRequest request;
    }
}
