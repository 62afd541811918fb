namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// Result of BuildNewLicense.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class BuildNewLicenseResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServerResponse BuildNewLicenseResult;
    }
}
