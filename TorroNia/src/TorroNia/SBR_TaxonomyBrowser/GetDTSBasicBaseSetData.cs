namespace TorroNia.SBR_TaxonomyBrowser {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetDTSBasic.BaseSetData", Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class GetDTSBasicBaseSetData {
        
        private string roleField;

        private double eLROrderField;
        
        private string labelContentField;

        private GetDTSBasicXBRLConceptNode[] conceptNodesField;

        public GetDTSBasicBaseSetData() {
            this.eLROrderField = -1D;
            this.labelContentField = "";
        }
        
        public string Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(-1D)]
        public double ELROrder {
            get {
                return this.eLROrderField;
            }
            set {
                this.eLROrderField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LabelContent {
            get {
                return this.labelContentField;
            }
            set {
                this.labelContentField = value;
            }
        }
        
        public GetDTSBasicXBRLConceptNode[] ConceptNodes {
            get {
                return this.conceptNodesField;
            }
            set {
                this.conceptNodesField = value;
            }
        }
    }
}
