namespace ObriZa.MelveLor_Admdat
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public partial class pi_dscontext6 {
        
        private pi_dscontext6ItmpAdmdat[] itmpAdmdatField;
        
        private pi_dscontext6Ttvariables[] ttvariablesField;

        [System.Xml.Serialization.XmlElementAttribute("itmpAdmdat", Order=0)]
        public pi_dscontext6ItmpAdmdat[] itmpAdmdat {
            get {
                return this.itmpAdmdatField;
            }
            set {
                this.itmpAdmdatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order=1)]
        public pi_dscontext6Ttvariables[] ttvariables {
            get {
                return this.ttvariablesField;
            }
            set {
                this.ttvariablesField = value;
            }
        }
    }
}
