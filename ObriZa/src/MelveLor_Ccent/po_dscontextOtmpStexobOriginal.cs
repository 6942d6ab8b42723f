#pragma warning disable 1591

namespace ObriZa.MelveLor_Ccent {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public partial class po_dscontextOtmpStexobOriginal {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> seqnr_stexob_key {
            get {
                return this.seqnr_stexob_keyField;
            }
            set {
                this.seqnr_stexob_keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string import_document {
            get {
                return this.import_documentField;
            }
            set {
                this.import_documentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string full_path {
            get {
                return this.full_pathField;
            }
            set {
                this.full_pathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> use_fixed_location {
            get {
                return this.use_fixed_locationField;
            }
            set {
                this.use_fixed_locationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string object_location {
            get {
                return this.object_locationField;
            }
            set {
                this.object_locationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=6)]
        public byte[] document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> expiry_date {
            get {
                return this.expiry_dateField;
            }
            set {
                this.expiry_dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> table_id {
            get {
                return this.table_idField;
            }
            set {
                this.table_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_1 {
            get {
                return this.key_value_1Field;
            }
            set {
                this.key_value_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_2 {
            get {
                return this.key_value_2Field;
            }
            set {
                this.key_value_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_3 {
            get {
                return this.key_value_3Field;
            }
            set {
                this.key_value_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_4 {
            get {
                return this.key_value_4Field;
            }
            set {
                this.key_value_4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_5 {
            get {
                return this.key_value_5Field;
            }
            set {
                this.key_value_5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_6 {
            get {
                return this.key_value_6Field;
            }
            set {
                this.key_value_6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_7 {
            get {
                return this.key_value_7Field;
            }
            set {
                this.key_value_7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string document_type {
            get {
                return this.document_typeField;
            }
            set {
                this.document_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string category_code {
            get {
                return this.category_codeField;
            }
            set {
                this.category_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int seqnr_stexob {
            get {
                return this.seqnr_stexobField;
            }
            set {
                this.seqnr_stexobField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public partial class po_dscontextTtErrors {
        
        private System.Nullable<int> transactionNumberField;
        
        private string transactionDescrField;
        
        private System.Nullable<int> recordNumberField;
        
        private System.Nullable<int> errorNumberField;
        
        private string errorTextField;
        
        private System.Nullable<int> errorTypeField;
        
        private string errorTypeTextField;
        
        private string stackTraceField;
        
        private System.Nullable<int> lineNrField;
        
        private System.Nullable<int> tableIDField;
        
        private System.Nullable<int> fieldIDField;
        
        private string keyValuesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> TransactionNumber {
            get {
                return this.transactionNumberField;
            }
            set {
                this.transactionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string TransactionDescr {
            get {
                return this.transactionDescrField;
            }
            set {
                this.transactionDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> RecordNumber {
            get {
                return this.recordNumberField;
            }
            set {
                this.recordNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> ErrorNumber {
            get {
                return this.errorNumberField;
            }
            set {
                this.errorNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> ErrorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string ErrorTypeText {
            get {
                return this.errorTypeTextField;
            }
            set {
                this.errorTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string StackTrace {
            get {
                return this.stackTraceField;
            }
            set {
                this.stackTraceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> LineNr {
            get {
                return this.lineNrField;
            }
            set {
                this.lineNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> TableID {
            get {
                return this.tableIDField;
            }
            set {
                this.tableIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> FieldID {
            get {
                return this.fieldIDField;
            }
            set {
                this.fieldIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string KeyValues {
            get {
                return this.keyValuesField;
            }
            set {
                this.keyValuesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="assign", WrapperNamespace="urn:com.exact.efe:ccent:ccent", IsWrapped=true)]
    public partial class assignRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=1)]
        public pi_dscontext pi_dscontext;
        
        public assignRequest() {
        }
        
        public assignRequest(string pi_csecurity_data, pi_dscontext pi_dscontext) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext = pi_dscontext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="assignResponse", WrapperNamespace="urn:com.exact.efe:ccent:ccent", IsWrapped=true)]
    public partial class assignResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=1)]
        public po_dscontext po_dscontext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> po_lok;
        
        public assignResponse() {
        }
        
        public assignResponse(string result, po_dscontext po_dscontext, System.Nullable<bool> po_lok) {
            this.result = result;
            this.po_dscontext = po_dscontext;
            this.po_lok = po_lok;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public partial class pi_dscontext2 {
        
        private pi_dscontext2ItmpCcent[] itmpCcentField;

        private pi_dscontext2ItmpPrpval[] itmpPrpvalField;

        private pi_dscontext2ItmpStexob[] itmpStexobField;
        
        private pi_dscontext2Ttvariables[] ttvariablesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpCcent", Order=0)]
        public pi_dscontext2ItmpCcent[] itmpCcent {
            get {
                return this.itmpCcentField;
            }
            set {
                this.itmpCcentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpPrpval", Order=1)]
        public pi_dscontext2ItmpPrpval[] itmpPrpval {
            get {
                return this.itmpPrpvalField;
            }
            set {
                this.itmpPrpvalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpStexob", Order=2)]
        public pi_dscontext2ItmpStexob[] itmpStexob {
            get {
                return this.itmpStexobField;
            }
            set {
                this.itmpStexobField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order=3)]
        public pi_dscontext2Ttvariables[] ttvariables {
            get {
                return this.ttvariablesField;
            }
            set {
                this.ttvariablesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public partial class pi_dscontext2ItmpCcent {
        
        private string descriptionField;
        
        private string acc_nrField;
        
        private string acc_nr_contraField;
        
        private System.Nullable<int> entity_stateField;
        
        private string entity_state_textField;
        
        private System.Nullable<int> distr_levelField;
        
        private System.Nullable<decimal> distr_tarifField;
        
        private string managerField;
        
        private System.Nullable<int> levelField;
        
        private System.Nullable<int> fin_yrField;
        
        private System.Nullable<int> periodField;
        
        private System.Nullable<System.DateTime> dateField;
        
        private System.Nullable<int> journal_nrField;
        
        private string description_expensesField;
        
        private string description_coverageField;
        
        private System.Nullable<bool> is_main_cost_centerField;
        
        private System.Nullable<int> period_minField;
        
        private System.Nullable<int> period_maxField;
        
        private System.Nullable<decimal> distr_totalField;
        
        private System.Nullable<int> workflow_stateField;
        
        private string workflow_state_textField;
        
        private System.Nullable<int> documentsField;
        
        private string[] descr_mlField;
        
        private string euserid_lcField;
        
        private System.Nullable<System.DateTime> date_lcField;
        
        private string time_lcField;
        
        private string handle_actionsField;
        
        private System.Nullable<bool> record_to_handleField;
        
        private System.Nullable<bool> record_with_errorField;
        
        private string field_listField;
        
        private int adm_nrField;
        
        private bool adm_nrFieldSpecified;
        
        private string cost_centerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string acc_nr {
            get {
                return this.acc_nrField;
            }
            set {
                this.acc_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string acc_nr_contra {
            get {
                return this.acc_nr_contraField;
            }
            set {
                this.acc_nr_contraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> entity_state {
            get {
                return this.entity_stateField;
            }
            set {
                this.entity_stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string entity_state_text {
            get {
                return this.entity_state_textField;
            }
            set {
                this.entity_state_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> distr_level {
            get {
                return this.distr_levelField;
            }
            set {
                this.distr_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> distr_tarif {
            get {
                return this.distr_tarifField;
            }
            set {
                this.distr_tarifField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string manager {
            get {
                return this.managerField;
            }
            set {
                this.managerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> fin_yr {
            get {
                return this.fin_yrField;
            }
            set {
                this.fin_yrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<int> journal_nr {
            get {
                return this.journal_nrField;
            }
            set {
                this.journal_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string description_expenses {
            get {
                return this.description_expensesField;
            }
            set {
                this.description_expensesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string description_coverage {
            get {
                return this.description_coverageField;
            }
            set {
                this.description_coverageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<bool> is_main_cost_center {
            get {
                return this.is_main_cost_centerField;
            }
            set {
                this.is_main_cost_centerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> period_min {
            get {
                return this.period_minField;
            }
            set {
                this.period_minField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<int> period_max {
            get {
                return this.period_maxField;
            }
            set {
                this.period_maxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<decimal> distr_total {
            get {
                return this.distr_totalField;
            }
            set {
                this.distr_totalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<int> workflow_state {
            get {
                return this.workflow_stateField;
            }
            set {
                this.workflow_stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string workflow_state_text {
            get {
                return this.workflow_state_textField;
            }
            set {
                this.workflow_state_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("descr_ml", IsNullable=true, Order=22)]
        public string[] descr_ml {
            get {
                return this.descr_mlField;
            }
            set {
                this.descr_mlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=24)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int adm_nr {
            get {
                return this.adm_nrField;
            }
            set {
                this.adm_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adm_nrSpecified {
            get {
                return this.adm_nrFieldSpecified;
            }
            set {
                this.adm_nrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cost_center {
            get {
                return this.cost_centerField;
            }
            set {
                this.cost_centerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public partial class pi_dscontext2ItmpPrpval {
        
        private string entity_type_textField;
        
        private System.Nullable<int> prop_typeField;
        
        private string prop_type_textField;
        
        private System.Nullable<decimal> prop_value_decimalField;
        
        private System.Nullable<long> prop_value_integerField;
        
        private System.Nullable<bool> prop_value_logicalField;
        
        private System.Nullable<decimal> prop_value_range_minField;
        
        private System.Nullable<decimal> prop_value_range_maxField;
        
        private System.Nullable<System.DateTime> prop_value_dateField;
        
        private System.Nullable<int> prop_value_choiceField;
        
        private System.Nullable<int> prop_value_choice_keyField;
        
        private string prop_value_characterField;
        
        private string euserid_lcField;
        
        private System.Nullable<System.DateTime> date_lcField;
        
        private string time_lcField;
        
        private System.Nullable<bool> record_to_handleField;
        
        private System.Nullable<bool> record_with_errorField;
        
        private string field_listField;
        
        private int adm_nrField;
        
        private bool adm_nrFieldSpecified;
        
        private string entity_codeField;
        
        private int entity_typeField;
        
        private bool entity_typeFieldSpecified;
        
        private string prop_codeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string entity_type_text {
            get {
                return this.entity_type_textField;
            }
            set {
                this.entity_type_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> prop_type {
            get {
                return this.prop_typeField;
            }
            set {
                this.prop_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string prop_type_text {
            get {
                return this.prop_type_textField;
            }
            set {
                this.prop_type_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<decimal> prop_value_decimal {
            get {
                return this.prop_value_decimalField;
            }
            set {
                this.prop_value_decimalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<long> prop_value_integer {
            get {
                return this.prop_value_integerField;
            }
            set {
                this.prop_value_integerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<bool> prop_value_logical {
            get {
                return this.prop_value_logicalField;
            }
            set {
                this.prop_value_logicalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> prop_value_range_min {
            get {
                return this.prop_value_range_minField;
            }
            set {
                this.prop_value_range_minField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> prop_value_range_max {
            get {
                return this.prop_value_range_maxField;
            }
            set {
                this.prop_value_range_maxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> prop_value_date {
            get {
                return this.prop_value_dateField;
            }
            set {
                this.prop_value_dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> prop_value_choice {
            get {
                return this.prop_value_choiceField;
            }
            set {
                this.prop_value_choiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> prop_value_choice_key {
            get {
                return this.prop_value_choice_keyField;
            }
            set {
                this.prop_value_choice_keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string prop_value_character {
            get {
                return this.prop_value_characterField;
            }
            set {
                this.prop_value_characterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=13)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int adm_nr {
            get {
                return this.adm_nrField;
            }
            set {
                this.adm_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adm_nrSpecified {
            get {
                return this.adm_nrFieldSpecified;
            }
            set {
                this.adm_nrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string entity_code {
            get {
                return this.entity_codeField;
            }
            set {
                this.entity_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entity_type {
            get {
                return this.entity_typeField;
            }
            set {
                this.entity_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entity_typeSpecified {
            get {
                return this.entity_typeFieldSpecified;
            }
            set {
                this.entity_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string prop_code {
            get {
                return this.prop_codeField;
            }
            set {
                this.prop_codeField = value;
            }
        }
    }
}

#pragma warning restore 1591
