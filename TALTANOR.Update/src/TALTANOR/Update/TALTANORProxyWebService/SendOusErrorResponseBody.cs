namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SendOusError returns nothing; its reply body is empty.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class SendOusErrorResponseBody {
    }
}
