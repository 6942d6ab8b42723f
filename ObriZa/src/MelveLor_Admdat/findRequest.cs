namespace ObriZa.MelveLor_Admdat
{
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="find", WrapperNamespace="urn:com.exact.efe:admdat:admdat", IsWrapped=true)]
    public partial class findRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=1)]
        public pi_dscontext5 pi_dscontext5;
        
        public findRequest() {
        }
        
        public findRequest(string pi_csecurity_data, pi_dscontext5 pi_dscontext5) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext5 = pi_dscontext5;
        }
    }
}
