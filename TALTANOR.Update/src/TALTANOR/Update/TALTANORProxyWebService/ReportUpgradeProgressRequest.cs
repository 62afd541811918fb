namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of ReportUpgradeProgress: the body is the element ReportUpgradeProgress in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReportUpgradeProgressRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReportUpgradeProgress", Namespace="http://tempuri.org/", Order=0)]
        public ReportUpgradeProgressRequestBody Body;
    }
}
