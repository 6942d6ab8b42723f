namespace ObriZa.MelveLor_Admdat
{
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findResponse", WrapperNamespace="urn:com.exact.efe:admdat:admdat", IsWrapped=true)]
    public partial class findResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=1)]
        public po_dscontext po_dscontext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> po_lok;
        
        public findResponse() {
        }
        
        public findResponse(string result, po_dscontext po_dscontext, System.Nullable<bool> po_lok) {
            this.result = result;
            this.po_dscontext = po_dscontext;
            this.po_lok = po_lok;
        }
    }
}
