namespace TorroNia.SBR_TaxonomyBrowser {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class v4BaseSetKey {
        
        private string roleTypeField;
        
        private string arcroleTypeField;
        
        private v4XLink_ArcType arcTypeField;
        
        public string RoleType {
            get {
                return this.roleTypeField;
            }
            set {
                this.roleTypeField = value;
            }
        }
        
        public string ArcroleType {
            get {
                return this.arcroleTypeField;
            }
            set {
                this.arcroleTypeField = value;
            }
        }
        
        public v4XLink_ArcType ArcType {
            get {
                return this.arcTypeField;
            }
            set {
                this.arcTypeField = value;
            }
        }
    }
}
