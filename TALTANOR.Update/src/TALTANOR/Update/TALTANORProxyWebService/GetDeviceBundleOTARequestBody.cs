namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// Parameters of GetDeviceBundleOTA, written as elements in this order.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetDeviceBundleOTARequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string applicationName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] systemBin;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] deviceLicense;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool isManualCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public byte[] IV;
    }
}
