namespace TorroNia.SBR_TaxonomyBrowser { 
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMaxInclusiveFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaEnumerationFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaWhiteSpaceFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaPatternFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaLengthFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMinLengthFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMaxLengthFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaFractionDigitsFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaTotalDigitsFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaNumericFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMinExclusiveFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMinInclusiveFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMaxExclusiveFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaUnique))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaKey))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaKeyref))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaIdentityConstraint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaXPath))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAttributeGroupRef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAnyAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAnnotated))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAnnotation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaDocumentation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAppInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleTypeList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleTypeRestriction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleTypeUnion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleTypeContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaComplexType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaComplexContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaContentModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaComplexContentExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaComplexContentRestriction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleContentRestriction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleContentExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAny))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaElement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaGroupRef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAll))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSequence))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaGroupBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaParticle))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public abstract class XmlSchemaObject {
        
        private System.Xml.Serialization.XmlSerializerNamespaces namespacesField;
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces Namespaces {
            get {
                return this.namespacesField;
            }
            set {
                this.namespacesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleTypeContent))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMaxInclusiveFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaEnumerationFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaWhiteSpaceFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaPatternFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaLengthFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMinLengthFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMaxLengthFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaFractionDigitsFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaTotalDigitsFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaNumericFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMinExclusiveFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMinInclusiveFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaMaxExclusiveFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaFacet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaUnique))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaKey))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaKeyref))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaIdentityConstraint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaXPath))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAttributeGroupRef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAnyAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleTypeList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleTypeRestriction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleTypeUnion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaComplexType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaComplexContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaContentModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaComplexContentExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaComplexContentRestriction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleContentRestriction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleContentExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAny))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaElement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaGroupRef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaAll))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSequence))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaGroupBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaParticle))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public class XmlSchemaAnnotated : XmlSchemaObject {
        
        private XmlSchemaAnnotation annotationField;
        
        private string idField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public XmlSchemaAnnotation annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaComplexType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaSimpleType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public class XmlSchemaType : XmlSchemaAnnotated {
        
        private string nameField;
        
        private XmlSchemaDerivationMethod finalField;

        private bool finalFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public XmlSchemaDerivationMethod final {
            get {
                return this.finalField;
            }
            set {
                this.finalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalSpecified {
            get {
                return this.finalFieldSpecified;
            }
            set {
                this.finalFieldSpecified = value;
            }
        }
    }
}
