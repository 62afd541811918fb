namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of ReportUpgradeProgress: the body is the element ReportUpgradeProgressResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReportUpgradeProgressResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReportUpgradeProgressResponse", Namespace="http://tempuri.org/", Order=0)]
        public ReportUpgradeProgressResponseBody Body;
    }
}
