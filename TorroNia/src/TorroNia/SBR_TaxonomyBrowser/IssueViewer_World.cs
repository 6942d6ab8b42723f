namespace TorroNia.SBR_TaxonomyBrowser {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultCommunityMemberships))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDeleteFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDownloadFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultFileSharingReport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultUploadFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultConceptReference))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultConceptReferences))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultComplexTypeDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDTSBasic))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDTS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultValidDimensionalMembers))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultConceptWrappers))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultConceptLabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultConcepts))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultRoles))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultLangs))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultBaseSets))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultCondition))]
    public partial class ServiceResult {
        
        private ResultConditions conditionsField;
        
        private bool successField;
        
        private string userIDField;

        public ResultConditions Conditions {
            get {
                return this.conditionsField;
            }
            set {
                this.conditionsField = value;
            }
        }
        
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class ServiceResultCondition : ServiceResult {
        
        private bool resultConditionField;

        public bool ResultCondition {
            get {
                return this.resultConditionField;
            }
            set {
                this.resultConditionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class Membership {
        
        private string communityNameField;
        
        private string communityOwnerField;
        
        private string communityKeyField;
        
        private string communityOwnerContactField;
        
        private System.Nullable<System.DateTime> expireDateField;

        public string CommunityName {
            get {
                return this.communityNameField;
            }
            set {
                this.communityNameField = value;
            }
        }
        
        public string CommunityOwner {
            get {
                return this.communityOwnerField;
            }
            set {
                this.communityOwnerField = value;
            }
        }
        
        public string CommunityKey {
            get {
                return this.communityKeyField;
            }
            set {
                this.communityKeyField = value;
            }
        }
        
        public string CommunityOwnerContact {
            get {
                return this.communityOwnerContactField;
            }
            set {
                this.communityOwnerContactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ExpireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class Sharing {
        
        private FileShareType typeField;
        
        private bool readOnlyField;

        public FileShareType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public bool ReadOnly {
            get {
                return this.readOnlyField;
            }
            set {
                this.readOnlyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class SharedFile {
        
        private System.Guid fileIDField;
        
        private string fileTypeField;
        
        private string fileTitleField;
        
        private string fileOriginalNameField;
        
        private string fileSizeField;
        
        private string fileDescriptionField;
        
        private string createdByField;
        
        private System.DateTime createdOnField;
        
        private bool passwordProtectedField;
        
        private Sharing[] sharedToField;

        public System.Guid FileID {
            get {
                return this.fileIDField;
            }
            set {
                this.fileIDField = value;
            }
        }
        
        public string FileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        public string FileTitle {
            get {
                return this.fileTitleField;
            }
            set {
                this.fileTitleField = value;
            }
        }
        
        public string FileOriginalName {
            get {
                return this.fileOriginalNameField;
            }
            set {
                this.fileOriginalNameField = value;
            }
        }
        
        public string FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        public string FileDescription {
            get {
                return this.fileDescriptionField;
            }
            set {
                this.fileDescriptionField = value;
            }
        }
        
        public string CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        public bool PasswordProtected {
            get {
                return this.passwordProtectedField;
            }
            set {
                this.passwordProtectedField = value;
            }
        }
        
        public Sharing[] SharedTo {
            get {
                return this.sharedToField;
            }
            set {
                this.sharedToField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class XBRLConceptReference {
        
        private string idField;
        
        private string titleField;
        
        private string labelField;
        
        private string roleField;
        
        private System.Xml.XmlElement[] partsField;
        
        private v4XLink_Type xLinkTypeField;

        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        public string Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        public System.Xml.XmlElement[] Parts {
            get {
                return this.partsField;
            }
            set {
                this.partsField = value;
            }
        }
        
        public v4XLink_Type XLinkType {
            get {
                return this.xLinkTypeField;
            }
            set {
                this.xLinkTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetDTSBasic.Label", Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class GetDTSBasicLabel {
        
        private string langField;
        
        private string roleField;
        
        private string contentField;

        public string Lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
            }
        }
        
        public string Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class DimMember {
        
        private string memberIDField;
        
        private string memberNameField;

        private string memberLabelField;

        public string MemberID {
            get {
                return this.memberIDField;
            }
            set {
                this.memberIDField = value;
            }
        }
        
        public string MemberName {
            get {
                return this.memberNameField;
            }
            set {
                this.memberNameField = value;
            }
        }
        public string MemberLabel {
            get {
                return this.memberLabelField;
            }
            set {
                this.memberLabelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetDTSBasic.DimensionMembers", Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class GetDTSBasicDimensionMembers {
        
        private bool isTypedDimensionField;
        
        private string contextElementField;
        
        private string dimensionIdField;
        
        private string dimensionNameField;

        private string dimensionLabelField;
        
        private string memberIDField;
        
        private string memberNameField;

        private string memberLabelField;

        private DimMember[] dimMembersField;

        public GetDTSBasicDimensionMembers() {
            this.isTypedDimensionField = false;
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsTypedDimension {
            get {
                return this.isTypedDimensionField;
            }
            set {
                this.isTypedDimensionField = value;
            }
        }
        
        public string ContextElement {
            get {
                return this.contextElementField;
            }
            set {
                this.contextElementField = value;
            }
        }
        
        public string DimensionId {
            get {
                return this.dimensionIdField;
            }
            set {
                this.dimensionIdField = value;
            }
        }
        
        public string DimensionName {
            get {
                return this.dimensionNameField;
            }
            set {
                this.dimensionNameField = value;
            }
        }
        
        public string DimensionLabel {
            get {
                return this.dimensionLabelField;
            }
            set {
                this.dimensionLabelField = value;
            }
        }
        
        public string MemberID {
            get {
                return this.memberIDField;
            }
            set {
                this.memberIDField = value;
            }
        }
        
        public string MemberName {
            get {
                return this.memberNameField;
            }
            set {
                this.memberNameField = value;
            }
        }
        
        public string MemberLabel {
            get {
                return this.memberLabelField;
            }
            set {
                this.memberLabelField = value;
            }
        }
        
        public DimMember[] DimMembers {
            get {
                return this.dimMembersField;
            }
            set {
                this.dimMembersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetDTSBasic.XBRLConcept", Namespace="http://xbrlone.com/taxonomybrowser")]
    public partial class GetDTSBasicXBRLConcept {
        
        private string conceptIdField;
        
        private string conceptNameField;
        
        private string conceptLabelField;
        
        private decimal weightField;
        
        private string langField;
        
        private v4ConceptBalanceType balanceField;
        
        private v4ConceptPeriodType periodTypeField;
        
        private string dataTypeField;
        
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
        
        private v4ConceptSubstitutionGroupType substitutionGroupField;
        
        private XmlSchemaComplexType complexTypeField;
        
        private GetDTSBasicDimensionMembers[] dimensionalMembersSetField;

        public GetDTSBasicXBRLConcept() {
            this.isAbstractField = false;
            this.isDimensionField = false;
            this.isExplicitDimensionField = false;
            this.isFractionField = false;
            this.isHypercubeField = false;
            this.isMonetaryField = false;
            this.isNillableField = false;
            this.isNumericField = false;
            this.isPureField = false;
            this.isSharesField = false;
            this.isTypedDimensionField = false;
        }
        
        public string ConceptId {
            get {
                return this.conceptIdField;
            }
            set {
                this.conceptIdField = value;
            }
        }
        
        public string ConceptName {
            get {
                return this.conceptNameField;
            }
            set {
                this.conceptNameField = value;
            }
        }
        
        public string ConceptLabel {
            get {
                return this.conceptLabelField;
            }
            set {
                this.conceptLabelField = value;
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
        
        public string Lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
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
        
        public v4ConceptPeriodType PeriodType {
            get {
                return this.periodTypeField;
            }
            set {
                this.periodTypeField = value;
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
        
        public string Documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsAbstract {
            get {
                return this.isAbstractField;
            }
            set {
                this.isAbstractField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsDimension {
            get {
                return this.isDimensionField;
            }
            set {
                this.isDimensionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsExplicitDimension {
            get {
                return this.isExplicitDimensionField;
            }
            set {
                this.isExplicitDimensionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsFraction {
            get {
                return this.isFractionField;
            }
            set {
                this.isFractionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsHypercube {
            get {
                return this.isHypercubeField;
            }
            set {
                this.isHypercubeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsMonetary {
            get {
                return this.isMonetaryField;
            }
            set {
                this.isMonetaryField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsNillable {
            get {
                return this.isNillableField;
            }
            set {
                this.isNillableField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsNumeric {
            get {
                return this.isNumericField;
            }
            set {
                this.isNumericField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsPure {
            get {
                return this.isPureField;
            }
            set {
                this.isPureField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsShares {
            get {
                return this.isSharesField;
            }
            set {
                this.isSharesField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsTypedDimension {
            get {
                return this.isTypedDimensionField;
            }
            set {
                this.isTypedDimensionField = value;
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
        public XmlSchemaComplexType ComplexType {
            get {
                return this.complexTypeField;
            }
            set {
                this.complexTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DimensionalMembersSet", IsNullable=true)]
        public GetDTSBasicDimensionMembers[] DimensionalMembersSet {
            get {
                return this.dimensionalMembersSetField;
            }
            set {
                this.dimensionalMembersSetField = value;
            }
        }
    }
}
