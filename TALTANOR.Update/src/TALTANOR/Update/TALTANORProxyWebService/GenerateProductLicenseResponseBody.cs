namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// Result of GenerateProductLicense.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GenerateProductLicenseResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServerResponse GenerateProductLicenseResult;
    }
}
