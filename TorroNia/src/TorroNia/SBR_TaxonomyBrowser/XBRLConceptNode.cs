namespace TorroNia.SBR_TaxonomyBrowser {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class XBRLConceptNode {
        
        private XBRLConcept conceptField;
        
        private string uniqueIDField;
        
        private Label[] labelsField;
        
        private v4BaseSetKey baseSetKeyField;
        
        private decimal orderField;
        
        private decimal weightField;
        
        private XBRLConceptNode[] nodesField;
        
        private DimensionalMembersSet[] validDimensionalMembersField;
        
        public XBRLConcept Concept {
            get {
                return this.conceptField;
            }
            set {
                this.conceptField = value;
            }
        }
        
        public string UniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                this.uniqueIDField = value;
            }
        }
        
        public Label[] Labels {
            get {
                return this.labelsField;
            }
            set {
                this.labelsField = value;
            }
        }
        
        public v4BaseSetKey BaseSetKey {
            get {
                return this.baseSetKeyField;
            }
            set {
                this.baseSetKeyField = value;
            }
        }
        
        public decimal Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        public decimal Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public XBRLConceptNode[] Nodes {
            get {
                return this.nodesField;
            }
            set {
                this.nodesField = value;
            }
        }
        
        public DimensionalMembersSet[] ValidDimensionalMembers {
            get {
                return this.validDimensionalMembersField;
            }
            set {
                this.validDimensionalMembersField = value;
            }
        }
    }
}
