namespace ObriZa.MelveLor_Ccent {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public class po_dscontext2TtErrors {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> TransactionNumber {
            get {
                return this.transactionNumberField;
            }
            set {
                this.transactionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string TransactionDescr {
            get {
                return this.transactionDescrField;
            }
            set {
                this.transactionDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> RecordNumber {
            get {
                return this.recordNumberField;
            }
            set {
                this.recordNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> ErrorNumber {
            get {
                return this.errorNumberField;
            }
            set {
                this.errorNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> ErrorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string ErrorTypeText {
            get {
                return this.errorTypeTextField;
            }
            set {
                this.errorTypeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string StackTrace {
            get {
                return this.stackTraceField;
            }
            set {
                this.stackTraceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> LineNr {
            get {
                return this.lineNrField;
            }
            set {
                this.lineNrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> TableID {
            get {
                return this.tableIDField;
            }
            set {
                this.tableIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> FieldID {
            get {
                return this.fieldIDField;
            }
            set {
                this.fieldIDField = value;
            }
        }
        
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
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="create", WrapperNamespace="urn:com.exact.efe:ccent:ccent", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class createRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=1)]
        public pi_dscontext2 pi_dscontext2;
        
        public createRequest() {
        }
        
        public createRequest(string pi_csecurity_data, pi_dscontext2 pi_dscontext2) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext2 = pi_dscontext2;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="createResponse", WrapperNamespace="urn:com.exact.efe:ccent:ccent", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class createResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=1)]
        public po_dscontext2 po_dscontext2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> po_lok;
        
        public createResponse() {
        }
        
        public createResponse(string result, po_dscontext2 po_dscontext2, System.Nullable<bool> po_lok) {
            this.result = result;
            this.po_dscontext2 = po_dscontext2;
            this.po_lok = po_lok;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public class pi_dscontext3 {
        
        private pi_dscontext3ItmpCcent[] itmpCcentField;
        
        private pi_dscontext3Ttvariables[] ttvariablesField;
        
        [System.Xml.Serialization.XmlElementAttribute("itmpCcent", Order=0)]
        public pi_dscontext3ItmpCcent[] itmpCcent {
            get {
                return this.itmpCcentField;
            }
            set {
                this.itmpCcentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order=1)]
        public pi_dscontext3Ttvariables[] ttvariables {
            get {
                return this.ttvariablesField;
            }
            set {
                this.ttvariablesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public class pi_dscontext3ItmpCcent {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string acc_nr {
            get {
                return this.acc_nrField;
            }
            set {
                this.acc_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string acc_nr_contra {
            get {
                return this.acc_nr_contraField;
            }
            set {
                this.acc_nr_contraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> entity_state {
            get {
                return this.entity_stateField;
            }
            set {
                this.entity_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string entity_state_text {
            get {
                return this.entity_state_textField;
            }
            set {
                this.entity_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> distr_level {
            get {
                return this.distr_levelField;
            }
            set {
                this.distr_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> distr_tarif {
            get {
                return this.distr_tarifField;
            }
            set {
                this.distr_tarifField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string manager {
            get {
                return this.managerField;
            }
            set {
                this.managerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> fin_yr {
            get {
                return this.fin_yrField;
            }
            set {
                this.fin_yrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<int> journal_nr {
            get {
                return this.journal_nrField;
            }
            set {
                this.journal_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string description_expenses {
            get {
                return this.description_expensesField;
            }
            set {
                this.description_expensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string description_coverage {
            get {
                return this.description_coverageField;
            }
            set {
                this.description_coverageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<bool> is_main_cost_center {
            get {
                return this.is_main_cost_centerField;
            }
            set {
                this.is_main_cost_centerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> period_min {
            get {
                return this.period_minField;
            }
            set {
                this.period_minField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<int> period_max {
            get {
                return this.period_maxField;
            }
            set {
                this.period_maxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<decimal> distr_total {
            get {
                return this.distr_totalField;
            }
            set {
                this.distr_totalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<int> workflow_state {
            get {
                return this.workflow_stateField;
            }
            set {
                this.workflow_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string workflow_state_text {
            get {
                return this.workflow_state_textField;
            }
            set {
                this.workflow_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("descr_ml", IsNullable=true, Order=22)]
        public string[] descr_ml {
            get {
                return this.descr_mlField;
            }
            set {
                this.descr_mlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=24)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int adm_nr {
            get {
                return this.adm_nrField;
            }
            set {
                this.adm_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adm_nrSpecified {
            get {
                return this.adm_nrFieldSpecified;
            }
            set {
                this.adm_nrFieldSpecified = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public class pi_dscontext3Ttvariables {
        
        private System.Nullable<bool> test_modeField;
        
        private System.Nullable<bool> warnings_allowedField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public class po_dscontext3 {
        
        private po_dscontext3OtmpCcent[] otmpCcentField;
        
        private po_dscontext3TtErrors[] ttErrorsField;
        
        [System.Xml.Serialization.XmlElementAttribute("otmpCcent", Order=0)]
        public po_dscontext3OtmpCcent[] otmpCcent {
            get {
                return this.otmpCcentField;
            }
            set {
                this.otmpCcentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttErrors", Order=1)]
        public po_dscontext3TtErrors[] ttErrors {
            get {
                return this.ttErrorsField;
            }
            set {
                this.ttErrorsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public class po_dscontext3OtmpCcent {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string acc_nr {
            get {
                return this.acc_nrField;
            }
            set {
                this.acc_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string acc_nr_contra {
            get {
                return this.acc_nr_contraField;
            }
            set {
                this.acc_nr_contraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> entity_state {
            get {
                return this.entity_stateField;
            }
            set {
                this.entity_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string entity_state_text {
            get {
                return this.entity_state_textField;
            }
            set {
                this.entity_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> distr_level {
            get {
                return this.distr_levelField;
            }
            set {
                this.distr_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> distr_tarif {
            get {
                return this.distr_tarifField;
            }
            set {
                this.distr_tarifField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string manager {
            get {
                return this.managerField;
            }
            set {
                this.managerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> fin_yr {
            get {
                return this.fin_yrField;
            }
            set {
                this.fin_yrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<int> journal_nr {
            get {
                return this.journal_nrField;
            }
            set {
                this.journal_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string description_expenses {
            get {
                return this.description_expensesField;
            }
            set {
                this.description_expensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string description_coverage {
            get {
                return this.description_coverageField;
            }
            set {
                this.description_coverageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<bool> is_main_cost_center {
            get {
                return this.is_main_cost_centerField;
            }
            set {
                this.is_main_cost_centerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> period_min {
            get {
                return this.period_minField;
            }
            set {
                this.period_minField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<int> period_max {
            get {
                return this.period_maxField;
            }
            set {
                this.period_maxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<decimal> distr_total {
            get {
                return this.distr_totalField;
            }
            set {
                this.distr_totalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<int> workflow_state {
            get {
                return this.workflow_stateField;
            }
            set {
                this.workflow_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string workflow_state_text {
            get {
                return this.workflow_state_textField;
            }
            set {
                this.workflow_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("descr_ml", IsNullable=true, Order=22)]
        public string[] descr_ml {
            get {
                return this.descr_mlField;
            }
            set {
                this.descr_mlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=24)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int adm_nr {
            get {
                return this.adm_nrField;
            }
            set {
                this.adm_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adm_nrSpecified {
            get {
                return this.adm_nrFieldSpecified;
            }
            set {
                this.adm_nrFieldSpecified = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public class po_dscontext3TtErrors {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> TransactionNumber {
            get {
                return this.transactionNumberField;
            }
            set {
                this.transactionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string TransactionDescr {
            get {
                return this.transactionDescrField;
            }
            set {
                this.transactionDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> RecordNumber {
            get {
                return this.recordNumberField;
            }
            set {
                this.recordNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> ErrorNumber {
            get {
                return this.errorNumberField;
            }
            set {
                this.errorNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> ErrorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string ErrorTypeText {
            get {
                return this.errorTypeTextField;
            }
            set {
                this.errorTypeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string StackTrace {
            get {
                return this.stackTraceField;
            }
            set {
                this.stackTraceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> LineNr {
            get {
                return this.lineNrField;
            }
            set {
                this.lineNrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> TableID {
            get {
                return this.tableIDField;
            }
            set {
                this.tableIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> FieldID {
            get {
                return this.fieldIDField;
            }
            set {
                this.fieldIDField = value;
            }
        }
        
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
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="delete", WrapperNamespace="urn:com.exact.efe:ccent:ccent", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class deleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=1)]
        public pi_dscontext3 pi_dscontext3;
        
        public deleteRequest() {
        }
        
        public deleteRequest(string pi_csecurity_data, pi_dscontext3 pi_dscontext3) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext3 = pi_dscontext3;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="deleteResponse", WrapperNamespace="urn:com.exact.efe:ccent:ccent", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class deleteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=1)]
        public po_dscontext3 po_dscontext3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> po_lok;
        
        public deleteResponse() {
        }
        
        public deleteResponse(string result, po_dscontext3 po_dscontext3, System.Nullable<bool> po_lok) {
            this.result = result;
            this.po_dscontext3 = po_dscontext3;
            this.po_lok = po_lok;
        }
    }
}
