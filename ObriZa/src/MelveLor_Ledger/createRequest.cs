#pragma warning disable 1591

namespace ObriZa.MelveLor_Ledger {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="create", WrapperNamespace="urn:com.exact.efe:ledger:ledger")]
    public class createRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ledger:ledger", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ledger:ledger", Order=1)]
        public pi_dscontext2 pi_dscontext2;
        
        public createRequest() {
        }
        
        public createRequest(string pi_csecurity_data, pi_dscontext2 pi_dscontext2) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext2 = pi_dscontext2;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="createResponse", WrapperNamespace="urn:com.exact.efe:ledger:ledger")]
    public class createResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ledger:ledger", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ledger:ledger", Order=1)]
        public po_dscontext2 po_dscontext2;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ledger:ledger", Order=2)]
        public bool? po_lok;

        public createResponse() {
        }
        
        public createResponse(string result, po_dscontext2 po_dscontext2, bool? po_lok) {
            this.result = result;
            this.po_dscontext2 = po_dscontext2;
            this.po_lok = po_lok;
        }
    }
}


#pragma warning restore 1591
