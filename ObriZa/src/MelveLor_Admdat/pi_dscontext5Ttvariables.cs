namespace ObriZa.MelveLor_Admdat
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public partial class pi_dscontext5Ttvariables {
        
        private string field_listField;
        
        private bool? header_onlyField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public bool? header_only {
            get {
                return this.header_onlyField;
            }
            set {
                this.header_onlyField = value;
            }
        }
    }
}
