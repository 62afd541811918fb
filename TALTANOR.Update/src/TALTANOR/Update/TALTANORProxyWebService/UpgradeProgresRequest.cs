namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// The request of ReportUpgradeProgress, which no job sends; it declares no members.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpgradeProgresRequest", Namespace="http://updates.example")]
    public class UpgradeProgresRequest {
    }
}
