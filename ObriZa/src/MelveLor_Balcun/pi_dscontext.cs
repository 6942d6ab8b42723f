namespace ObriZa.MelveLor_Balcun {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balcun:balcun")]
    public class pi_dscontext {
        
        private pi_dscontextItmpBalcun[] itmpBalcunField;
        
        private pi_dscontextTtvariables[] ttvariablesField;
        
        [System.Xml.Serialization.XmlElementAttribute("itmpBalcun", Order=0)]
        public pi_dscontextItmpBalcun[] itmpBalcun {
            get {
                return this.itmpBalcunField;
            }
            set {
                this.itmpBalcunField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order=1)]
        public pi_dscontextTtvariables[] ttvariables {
            get {
                return this.ttvariablesField;
            }
            set {
                this.ttvariablesField = value;
            }
        }
    }
}
