namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of GetProductUpgradePackage: the body is the element GetProductUpgradePackage in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetProductUpgradePackageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetProductUpgradePackage", Namespace="http://tempuri.org/", Order=0)]
        public GetProductUpgradePackageRequestBody Body;
    }
}
