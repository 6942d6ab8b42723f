namespace TorroNia.SBR_TaxonomyBrowser {
    using System.Xml;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class XBRLConcept {
        
        private string idField;
        
        private string nameField;
        
        private string namespaceUriField;
        
        private string documentationField;
        
        private bool isAbstractField;
        
        private bool isDimensionField;
        
        private bool isExplicitDimensionField;
        
        private bool isFractionField;
        
        private bool isHypercubeField;
        
        private bool isMonetaryField;
        
        private bool isNillableField;
        
        private bool isNumericField;
        
        private bool isPureField;
        
        private bool isSharesField;
        
        private bool isTypedDimensionField;
        
        private v4ConceptPeriodType periodTypeField;
        
        private v4ConceptSubstitutionGroupType substitutionGroupField;
        
        private string xbrlDerivedTypeField;
        
        private System.Xml.XmlQualifiedName typeQNameField;
        
        private XmlSchemaComplexType complexTypeField;
        
        private v4ConceptBalanceType balanceField;

        private string dataTypeField;

        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public string NamespaceUri {
            get {
                return this.namespaceUriField;
            }
            set {
                this.namespaceUriField = value;
            }
        }

        public string Documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }

        public bool IsAbstract {
            get {
                return this.isAbstractField;
            }
            set {
                this.isAbstractField = value;
            }
        }

        public bool IsDimension {
            get {
                return this.isDimensionField;
            }
            set {
                this.isDimensionField = value;
            }
        }

        public bool IsExplicitDimension {
            get {
                return this.isExplicitDimensionField;
            }
            set {
                this.isExplicitDimensionField = value;
            }
        }

        public bool IsFraction {
            get {
                return this.isFractionField;
            }
            set {
                this.isFractionField = value;
            }
        }

        public bool IsHypercube {
            get {
                return this.isHypercubeField;
            }
            set {
                this.isHypercubeField = value;
            }
        }

        public bool IsMonetary {
            get {
                return this.isMonetaryField;
            }
            set {
                this.isMonetaryField = value;
            }
        }

        public bool IsNillable {
            get {
                return this.isNillableField;
            }
            set {
                this.isNillableField = value;
            }
        }

        public bool IsNumeric {
            get {
                return this.isNumericField;
            }
            set {
                this.isNumericField = value;
            }
        }

        public bool IsPure {
            get {
                return this.isPureField;
            }
            set {
                this.isPureField = value;
            }
        }

        public bool IsShares {
            get {
                return this.isSharesField;
            }
            set {
                this.isSharesField = value;
            }
        }

        public bool IsTypedDimension {
            get {
                return this.isTypedDimensionField;
            }
            set {
                this.isTypedDimensionField = value;
            }
        }

        public v4ConceptPeriodType PeriodType {
            get {
                return this.periodTypeField;
            }
            set {
                this.periodTypeField = value;
            }
        }

        public v4ConceptSubstitutionGroupType SubstitutionGroup {
            get {
                return this.substitutionGroupField;
            }
            set {
                this.substitutionGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string XbrlDerivedType {
            get {
                return this.xbrlDerivedTypeField;
            }
            set {
                this.xbrlDerivedTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Xml.XmlQualifiedName TypeQName {
            get {
                return this.typeQNameField;
            }
            set {
                this.typeQNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XmlSchemaComplexType ComplexType {
            get {
                return this.complexTypeField;
            }
            set {
                this.complexTypeField = value;
            }
        }
        
        public v4ConceptBalanceType Balance {
            get {
                return this.balanceField;
            }
            set {
                this.balanceField = value;
            }
        }

        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
    }
}
