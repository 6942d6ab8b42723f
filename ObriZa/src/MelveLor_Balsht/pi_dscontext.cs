namespace ObriZa.MelveLor_Balsht {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balsht:balsht")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pi_dscontext {
        
        private pi_dscontextItmpBalsht[] itmpBalshtField;
        
        private pi_dscontextTtvariables[] ttvariablesField;
        
        [System.Xml.Serialization.XmlElementAttribute("itmpBalsht", Order=0)]
        public pi_dscontextItmpBalsht[] itmpBalsht {
            get {
                return this.itmpBalshtField;
            }
            set {
                this.itmpBalshtField = value;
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
