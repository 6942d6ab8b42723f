namespace TorroNia.SBR_TaxonomyBrowser {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class XmlSchemaSimpleTypeRestriction : XmlSchemaSimpleTypeContent {
        
        private XmlSchemaSimpleType simpleTypeField;
        
        private XmlSchemaFacet[] itemsField;
        
        private System.Xml.XmlQualifiedName baseField;
        
        public XmlSchemaSimpleType simpleType {
            get {
                return this.simpleTypeField;
            }
            set {
                this.simpleTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("maxExclusive", typeof(XmlSchemaMaxExclusiveFacet))]
        [System.Xml.Serialization.XmlElementAttribute("maxLength", typeof(XmlSchemaMaxLengthFacet))]
        [System.Xml.Serialization.XmlElementAttribute("minExclusive", typeof(XmlSchemaMinExclusiveFacet))]
        [System.Xml.Serialization.XmlElementAttribute("whiteSpace", typeof(XmlSchemaWhiteSpaceFacet))]
        [System.Xml.Serialization.XmlElementAttribute("totalDigits", typeof(XmlSchemaTotalDigitsFacet))]
        [System.Xml.Serialization.XmlElementAttribute("fractionDigits", typeof(XmlSchemaFractionDigitsFacet))]
        [System.Xml.Serialization.XmlElementAttribute("length", typeof(XmlSchemaLengthFacet))]
        [System.Xml.Serialization.XmlElementAttribute("maxInclusive", typeof(XmlSchemaMaxInclusiveFacet))]
        [System.Xml.Serialization.XmlElementAttribute("enumeration", typeof(XmlSchemaEnumerationFacet))]
        [System.Xml.Serialization.XmlElementAttribute("minInclusive", typeof(XmlSchemaMinInclusiveFacet))]
        [System.Xml.Serialization.XmlElementAttribute("minLength", typeof(XmlSchemaMinLengthFacet))]
        [System.Xml.Serialization.XmlElementAttribute("pattern", typeof(XmlSchemaPatternFacet))]
        public XmlSchemaFacet[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Xml.XmlQualifiedName @base {
            get {
                return this.baseField;
            }
            set {
                this.baseField = value;
            }
        }
    }
}
