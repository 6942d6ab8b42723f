namespace TorroNia.SBR_TaxonomyBrowser {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetDTSBasic.XBRLConceptNode", Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class GetDTSBasicXBRLConceptNode {
        
        private GetDTSBasicXBRLConcept conceptField;
        
        private GetDTSBasicLabel[] labelsField;
        
        private GetDTSBasicXBRLConceptNode[] nodesField;
        
        public GetDTSBasicXBRLConcept Concept {
            get {
                return this.conceptField;
            }
            set {
                this.conceptField = value;
            }
        }
        
        public GetDTSBasicLabel[] Labels {
            get {
                return this.labelsField;
            }
            set {
                this.labelsField = value;
            }
        }
        
        public GetDTSBasicXBRLConceptNode[] Nodes {
            get {
                return this.nodesField;
            }
            set {
                this.nodesField = value;
            }
        }
    }
}
