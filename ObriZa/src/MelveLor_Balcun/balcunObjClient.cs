namespace ObriZa.MelveLor_Balcun {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balcun:balcun")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pi_dscontext2ItmpBalcun {
        
        private System.Nullable<decimal> balance_debitField;
        
        private System.Nullable<decimal> balance_creditField;
        
        private System.Nullable<decimal> quantityField;
        
        private System.Nullable<decimal> balance_debit_after_entryField;
        
        private System.Nullable<decimal> balance_credit_after_entryField;
        
        private System.Nullable<decimal> balanceField;
        
        private System.Nullable<decimal> balance_after_entryField;
        
        private System.Nullable<bool> trial_balanceField;
        
        private System.Nullable<bool> use_subtotal_accountField;
        
        private System.Nullable<bool> all_gl_accountsField;
        
        private System.Nullable<int> documentsField;
        
        private string euserid_lcField;
        
        private System.Nullable<System.DateTime> date_lcField;
        
        private string time_lcField;
        
        private System.Nullable<bool> record_to_handleField;
        
        private System.Nullable<bool> record_with_errorField;
        
        private string field_listField;

        private int adm_nrField;

        private bool adm_nrFieldSpecified;

        private int fin_yrField;

        private bool fin_yrFieldSpecified;

        private string acc_nrField;

        private int periodField;

        private bool periodFieldSpecified;

        private string cost_unitField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<decimal> balance_debit {
            get {
                return this.balance_debitField;
            }
            set {
                this.balance_debitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<decimal> balance_credit {
            get {
                return this.balance_creditField;
            }
            set {
                this.balance_creditField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<decimal> quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<decimal> balance_debit_after_entry {
            get {
                return this.balance_debit_after_entryField;
            }
            set {
                this.balance_debit_after_entryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<decimal> balance_credit_after_entry {
            get {
                return this.balance_credit_after_entryField;
            }
            set {
                this.balance_credit_after_entryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> balance {
            get {
                return this.balanceField;
            }
            set {
                this.balanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> balance_after_entry {
            get {
                return this.balance_after_entryField;
            }
            set {
                this.balance_after_entryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> trial_balance {
            get {
                return this.trial_balanceField;
            }
            set {
                this.trial_balanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<bool> use_subtotal_account {
            get {
                return this.use_subtotal_accountField;
            }
            set {
                this.use_subtotal_accountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<bool> all_gl_accounts {
            get {
                return this.all_gl_accountsField;
            }
            set {
                this.all_gl_accountsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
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
        public int fin_yr {
            get {
                return this.fin_yrField;
            }
            set {
                this.fin_yrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fin_yrSpecified {
            get {
                return this.fin_yrFieldSpecified;
            }
            set {
                this.fin_yrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string acc_nr {
            get {
                return this.acc_nrField;
            }
            set {
                this.acc_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodSpecified {
            get {
                return this.periodFieldSpecified;
            }
            set {
                this.periodFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cost_unit {
            get {
                return this.cost_unitField;
            }
            set {
                this.cost_unitField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balcun:balcun")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pi_dscontext2Ttvariables {
        private System.Nullable<System.DateTime> timestampField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balcun:balcun")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class po_dscontext2 {
        private po_dscontext2OtmpBalcun[] otmpBalcunField;
        
        private po_dscontext2TtErrors[] ttErrorsField;
        
        [System.Xml.Serialization.XmlElementAttribute("otmpBalcun", Order=0)]
        public po_dscontext2OtmpBalcun[] otmpBalcun {
            get {
                return this.otmpBalcunField;
            }
            set {
                this.otmpBalcunField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttErrors", Order=1)]
        public po_dscontext2TtErrors[] ttErrors {
            get {
                return this.ttErrorsField;
            }
            set {
                this.ttErrorsField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balcun:balcun")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class po_dscontext2OtmpBalcun {
        
        private System.Nullable<decimal> balance_debitField;
        
        private System.Nullable<decimal> balance_creditField;
        
        private System.Nullable<decimal> quantityField;
        
        private System.Nullable<decimal> balance_debit_after_entryField;
        
        private System.Nullable<decimal> balance_credit_after_entryField;
        
        private System.Nullable<decimal> balanceField;
        
        private System.Nullable<decimal> balance_after_entryField;
        
        private System.Nullable<bool> trial_balanceField;
        
        private System.Nullable<bool> use_subtotal_accountField;
        
        private System.Nullable<bool> all_gl_accountsField;
        
        private System.Nullable<int> documentsField;
        
        private string euserid_lcField;
        
        private System.Nullable<System.DateTime> date_lcField;
        
        private string time_lcField;
        
        private System.Nullable<bool> record_to_handleField;
        
        private System.Nullable<bool> record_with_errorField;
        
        private string field_listField;

        private int adm_nrField;

        private bool adm_nrFieldSpecified;

        private int fin_yrField;

        private bool fin_yrFieldSpecified;

        private string acc_nrField;

        private int periodField;

        private bool periodFieldSpecified;

        private string cost_unitField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<decimal> balance_debit {
            get {
                return this.balance_debitField;
            }
            set {
                this.balance_debitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<decimal> balance_credit {
            get {
                return this.balance_creditField;
            }
            set {
                this.balance_creditField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<decimal> quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<decimal> balance_debit_after_entry {
            get {
                return this.balance_debit_after_entryField;
            }
            set {
                this.balance_debit_after_entryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<decimal> balance_credit_after_entry {
            get {
                return this.balance_credit_after_entryField;
            }
            set {
                this.balance_credit_after_entryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> balance {
            get {
                return this.balanceField;
            }
            set {
                this.balanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> balance_after_entry {
            get {
                return this.balance_after_entryField;
            }
            set {
                this.balance_after_entryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> trial_balance {
            get {
                return this.trial_balanceField;
            }
            set {
                this.trial_balanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<bool> use_subtotal_account {
            get {
                return this.use_subtotal_accountField;
            }
            set {
                this.use_subtotal_accountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<bool> all_gl_accounts {
            get {
                return this.all_gl_accountsField;
            }
            set {
                this.all_gl_accountsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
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
        public int fin_yr {
            get {
                return this.fin_yrField;
            }
            set {
                this.fin_yrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fin_yrSpecified {
            get {
                return this.fin_yrFieldSpecified;
            }
            set {
                this.fin_yrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string acc_nr {
            get {
                return this.acc_nrField;
            }
            set {
                this.acc_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodSpecified {
            get {
                return this.periodFieldSpecified;
            }
            set {
                this.periodFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cost_unit {
            get {
                return this.cost_unitField;
            }
            set {
                this.cost_unitField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balcun:balcun")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class po_dscontext2TtErrors {
        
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

    [System.ServiceModel.MessageContractAttribute(WrapperName="search", WrapperNamespace="urn:com.exact.efe:balcun:balcun", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class searchRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:balcun:balcun", Order=0)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:balcun:balcun", Order=1)]
        public ObriZa.MelveLor_Balcun.pi_dscontext2 pi_dscontext2;
        
        public searchRequest() {
        }
        
        public searchRequest(string pi_csecurity_data, ObriZa.MelveLor_Balcun.pi_dscontext2 pi_dscontext2) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext2 = pi_dscontext2;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="searchResponse", WrapperNamespace="urn:com.exact.efe:balcun:balcun", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class searchResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:balcun:balcun", Order=0)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:balcun:balcun", Order=1)]
        public ObriZa.MelveLor_Balcun.po_dscontext2 po_dscontext2;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:balcun:balcun", Order=2)]
        public System.Nullable<bool> po_lok;
        
        public searchResponse() {
        }
        
        public searchResponse(string result, ObriZa.MelveLor_Balcun.po_dscontext2 po_dscontext2, System.Nullable<bool> po_lok) {
            this.result = result;
            this.po_dscontext2 = po_dscontext2;
            this.po_lok = po_lok;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class balcunObjClient : System.ServiceModel.ClientBase<ObriZa.MelveLor_Balcun.balcunObj>, ObriZa.MelveLor_Balcun.balcunObj {
        
        public balcunObjClient() {
        }
        
        public balcunObjClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public balcunObjClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public balcunObjClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public balcunObjClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Balcun.findResponse ObriZa.MelveLor_Balcun.balcunObj.find(ObriZa.MelveLor_Balcun.findRequest request) {
            return base.Channel.find(request);
        }
        
        public string find(string pi_csecurity_data, ObriZa.MelveLor_Balcun.pi_dscontext pi_dscontext, out ObriZa.MelveLor_Balcun.po_dscontext po_dscontext, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Balcun.findRequest inValue = new ObriZa.MelveLor_Balcun.findRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext = pi_dscontext;
            ObriZa.MelveLor_Balcun.findResponse retVal = ((ObriZa.MelveLor_Balcun.balcunObj)(this)).find(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Balcun.findResponse> findAsync(ObriZa.MelveLor_Balcun.findRequest request) {
            return base.Channel.findAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Balcun.searchResponse ObriZa.MelveLor_Balcun.balcunObj.search(ObriZa.MelveLor_Balcun.searchRequest request) {
            return base.Channel.search(request);
        }
        
        public string search(string pi_csecurity_data, ObriZa.MelveLor_Balcun.pi_dscontext2 pi_dscontext2, out ObriZa.MelveLor_Balcun.po_dscontext2 po_dscontext2, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Balcun.searchRequest inValue = new ObriZa.MelveLor_Balcun.searchRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext2 = pi_dscontext2;
            ObriZa.MelveLor_Balcun.searchResponse retVal = ((ObriZa.MelveLor_Balcun.balcunObj)(this)).search(inValue);
            po_dscontext2 = retVal.po_dscontext2;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Balcun.searchResponse> searchAsync(ObriZa.MelveLor_Balcun.searchRequest request) {
            return base.Channel.searchAsync(request);
        }
    }
}
