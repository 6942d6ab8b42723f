namespace TorroNia.SBR_TaxonomyBrowser {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class DimensionalMembersSet {
        
        private string roleTypeField;
        
        private DimensionMember[] dimensionMembersField;
        
        public string RoleType {
            get {
                return this.roleTypeField;
            }
            set {
                this.roleTypeField = value;
            }
        }
        
        public DimensionMember[] DimensionMembers {
            get {
                return this.dimensionMembersField;
            }
            set {
                this.dimensionMembersField = value;
            }
        }
    }
}
