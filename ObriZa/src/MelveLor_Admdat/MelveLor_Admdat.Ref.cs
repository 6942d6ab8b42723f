namespace ObriZa.MelveLor_Admdat {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class pi_dscontextItmpStexob {
        
        private System.Nullable<int> seqnr_stexob_keyField;
        
        private string descriptionField;
        
        private string import_documentField;
        
        private string full_pathField;
        
        private System.Nullable<bool> use_fixed_locationField;
        
        private string object_locationField;
        
        private byte[] documentField;
        
        private System.Nullable<System.DateTime> expiry_dateField;
        
        private System.Nullable<int> table_idField;
        
        private string euserid_lcField;
        
        private System.Nullable<System.DateTime> date_lcField;
        
        private string time_lcField;
        
        private string handle_actionsField;
        
        private System.Nullable<bool> record_to_handleField;
        
        private System.Nullable<bool> record_with_errorField;
        
        private string field_listField;
        
        private string key_value_1Field;
        
        private string key_value_2Field;
        
        private string key_value_3Field;
        
        private string key_value_4Field;
        
        private string key_value_5Field;
        
        private string key_value_6Field;
        
        private string key_value_7Field;
        
        private string document_typeField;
        
        private string category_codeField;
        
        private int seqnr_stexobField;
        
        private bool seqnr_stexobFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> seqnr_stexob_key {
            get {
                return this.seqnr_stexob_keyField;
            }
            set {
                this.seqnr_stexob_keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string import_document {
            get {
                return this.import_documentField;
            }
            set {
                this.import_documentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string full_path {
            get {
                return this.full_pathField;
            }
            set {
                this.full_pathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> use_fixed_location {
            get {
                return this.use_fixed_locationField;
            }
            set {
                this.use_fixed_locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string object_location {
            get {
                return this.object_locationField;
            }
            set {
                this.object_locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=6)]
        public byte[] document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> expiry_date {
            get {
                return this.expiry_dateField;
            }
            set {
                this.expiry_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> table_id {
            get {
                return this.table_idField;
            }
            set {
                this.table_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_1 {
            get {
                return this.key_value_1Field;
            }
            set {
                this.key_value_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_2 {
            get {
                return this.key_value_2Field;
            }
            set {
                this.key_value_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_3 {
            get {
                return this.key_value_3Field;
            }
            set {
                this.key_value_3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_4 {
            get {
                return this.key_value_4Field;
            }
            set {
                this.key_value_4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_5 {
            get {
                return this.key_value_5Field;
            }
            set {
                this.key_value_5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_6 {
            get {
                return this.key_value_6Field;
            }
            set {
                this.key_value_6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_7 {
            get {
                return this.key_value_7Field;
            }
            set {
                this.key_value_7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string document_type {
            get {
                return this.document_typeField;
            }
            set {
                this.document_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string category_code {
            get {
                return this.category_codeField;
            }
            set {
                this.category_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int seqnr_stexob {
            get {
                return this.seqnr_stexobField;
            }
            set {
                this.seqnr_stexobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool seqnr_stexobSpecified {
            get {
                return this.seqnr_stexobFieldSpecified;
            }
            set {
                this.seqnr_stexobFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class pi_dscontextItmpStexobOriginal {
        
        private System.Nullable<int> seqnr_stexob_keyField;
        
        private string descriptionField;
        
        private string import_documentField;
        
        private string full_pathField;
        
        private System.Nullable<bool> use_fixed_locationField;
        
        private string object_locationField;
        
        private byte[] documentField;
        
        private System.Nullable<System.DateTime> expiry_dateField;
        
        private System.Nullable<int> table_idField;
        
        private string euserid_lcField;
        
        private System.Nullable<System.DateTime> date_lcField;
        
        private string time_lcField;
        
        private string handle_actionsField;
        
        private System.Nullable<bool> record_to_handleField;
        
        private System.Nullable<bool> record_with_errorField;
        
        private string field_listField;
        
        private string key_value_1Field;
        
        private string key_value_2Field;
        
        private string key_value_3Field;
        
        private string key_value_4Field;
        
        private string key_value_5Field;
        
        private string key_value_6Field;
        
        private string key_value_7Field;
        
        private string document_typeField;
        
        private string category_codeField;
        
        private int seqnr_stexobField;
        
        private bool seqnr_stexobFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> seqnr_stexob_key {
            get {
                return this.seqnr_stexob_keyField;
            }
            set {
                this.seqnr_stexob_keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string import_document {
            get {
                return this.import_documentField;
            }
            set {
                this.import_documentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string full_path {
            get {
                return this.full_pathField;
            }
            set {
                this.full_pathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> use_fixed_location {
            get {
                return this.use_fixed_locationField;
            }
            set {
                this.use_fixed_locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string object_location {
            get {
                return this.object_locationField;
            }
            set {
                this.object_locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=6)]
        public byte[] document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> expiry_date {
            get {
                return this.expiry_dateField;
            }
            set {
                this.expiry_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> table_id {
            get {
                return this.table_idField;
            }
            set {
                this.table_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_1 {
            get {
                return this.key_value_1Field;
            }
            set {
                this.key_value_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_2 {
            get {
                return this.key_value_2Field;
            }
            set {
                this.key_value_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_3 {
            get {
                return this.key_value_3Field;
            }
            set {
                this.key_value_3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_4 {
            get {
                return this.key_value_4Field;
            }
            set {
                this.key_value_4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_5 {
            get {
                return this.key_value_5Field;
            }
            set {
                this.key_value_5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_6 {
            get {
                return this.key_value_6Field;
            }
            set {
                this.key_value_6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_7 {
            get {
                return this.key_value_7Field;
            }
            set {
                this.key_value_7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string document_type {
            get {
                return this.document_typeField;
            }
            set {
                this.document_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string category_code {
            get {
                return this.category_codeField;
            }
            set {
                this.category_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int seqnr_stexob {
            get {
                return this.seqnr_stexobField;
            }
            set {
                this.seqnr_stexobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool seqnr_stexobSpecified {
            get {
                return this.seqnr_stexobFieldSpecified;
            }
            set {
                this.seqnr_stexobFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class pi_dscontextTtvariables {
        
        private System.Nullable<bool> test_modeField;
        
        private System.Nullable<bool> warnings_allowedField;
        
        private string field_listField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<bool> test_mode {
            get {
                return this.test_modeField;
            }
            set {
                this.test_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<bool> warnings_allowed {
            get {
                return this.warnings_allowedField;
            }
            set {
                this.warnings_allowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class po_dscontext {
        
        private po_dscontextOtmpAdmdat[] otmpAdmdatField;
        
        private po_dscontextOtmpAdmdatOriginal[] otmpAdmdatOriginalField;
        
        private po_dscontextOtmpBnkacc[] otmpBnkaccField;
        
        private po_dscontextOtmpBnkaccOriginal[] otmpBnkaccOriginalField;
        
        private po_dscontextOtmpAdmnac[] otmpAdmnacField;
        
        private po_dscontextOtmpAdmnacOriginal[] otmpAdmnacOriginalField;
        
        private po_dscontextOtmpStexob[] otmpStexobField;
        
        private po_dscontextOtmpStexobOriginal[] otmpStexobOriginalField;
        
        private po_dscontextTtErrors[] ttErrorsField;
        
        [System.Xml.Serialization.XmlElementAttribute("otmpAdmdat", Order=0)]
        public po_dscontextOtmpAdmdat[] otmpAdmdat {
            get {
                return this.otmpAdmdatField;
            }
            set {
                this.otmpAdmdatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpAdmdatOriginal", Order=1)]
        public po_dscontextOtmpAdmdatOriginal[] otmpAdmdatOriginal {
            get {
                return this.otmpAdmdatOriginalField;
            }
            set {
                this.otmpAdmdatOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpBnkacc", Order=2)]
        public po_dscontextOtmpBnkacc[] otmpBnkacc {
            get {
                return this.otmpBnkaccField;
            }
            set {
                this.otmpBnkaccField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpBnkaccOriginal", Order=3)]
        public po_dscontextOtmpBnkaccOriginal[] otmpBnkaccOriginal {
            get {
                return this.otmpBnkaccOriginalField;
            }
            set {
                this.otmpBnkaccOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpAdmnac", Order=4)]
        public po_dscontextOtmpAdmnac[] otmpAdmnac {
            get {
                return this.otmpAdmnacField;
            }
            set {
                this.otmpAdmnacField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpAdmnacOriginal", Order=5)]
        public po_dscontextOtmpAdmnacOriginal[] otmpAdmnacOriginal {
            get {
                return this.otmpAdmnacOriginalField;
            }
            set {
                this.otmpAdmnacOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpStexob", Order=6)]
        public po_dscontextOtmpStexob[] otmpStexob {
            get {
                return this.otmpStexobField;
            }
            set {
                this.otmpStexobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpStexobOriginal", Order=7)]
        public po_dscontextOtmpStexobOriginal[] otmpStexobOriginal {
            get {
                return this.otmpStexobOriginalField;
            }
            set {
                this.otmpStexobOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttErrors", Order=8)]
        public po_dscontextTtErrors[] ttErrors {
            get {
                return this.ttErrorsField;
            }
            set {
                this.ttErrorsField = value;
            }
        }
    }
}
