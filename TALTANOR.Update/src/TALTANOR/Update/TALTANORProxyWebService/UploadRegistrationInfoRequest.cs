namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 request of UploadRegistrationInfo: the body is the element UploadRegistrationInfo in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadRegistrationInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadRegistrationInfo", Namespace="http://tempuri.org/", Order=0)]
        public UploadRegistrationInfoRequestBody Body;
    }
}
