namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of GetProductUpgradePackage: the body is the element GetProductUpgradePackageResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetProductUpgradePackageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetProductUpgradePackageResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetProductUpgradePackageResponseBody Body;
    }
}
