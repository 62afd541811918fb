namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <summary>
    /// SOAP 1.1 reply of UploadRegistrationInfo: the body is the element UploadRegistrationInfoResponse in http://tempuri.org/.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadRegistrationInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UploadRegistrationInfoResponse", Namespace="http://tempuri.org/", Order=0)]
        public UploadRegistrationInfoResponseBody Body;
    }
}
