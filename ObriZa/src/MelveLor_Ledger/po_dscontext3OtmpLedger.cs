namespace ObriZa.MelveLor_Ledger {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ledger:ledger")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class po_dscontext3OtmpLedger {
        
        private string descriptionField;
        
        private string search_codeField;
        
        private System.Nullable<int> subtotal_accField;
        
        private string subtotal_acc_textField;
        
        private System.Nullable<int> bal_sht_plField;
        
        private string bal_sht_pl_textField;
        
        private System.Nullable<int> deb_credField;
        
        private string deb_cred_textField;
        
        private System.Nullable<int> type_revenueField;
        
        private string type_revenue_textField;
        
        private System.Nullable<bool> is_icField;
        
        private string comp_codeField;
        
        private System.Nullable<bool> is_period_allocationField;
        
        private string acc_nr_period_allocationField;
        
        private string acc_nr_to_be_paid_receivedField;
        
        private System.Nullable<decimal> perc_non_deduct_vatField;
        
        private string acc_nr_non_deduct_vatField;
        
        private System.Nullable<int> type_vat_returnField;
        
        private string type_vat_return_textField;
        
        private System.Nullable<bool> is_cost_centerField;
        
        private string cost_centerField;
        
        private System.Nullable<bool> is_cost_unitField;
        
        private string cost_unitField;
        
        private System.Nullable<bool> is_projectField;
        
        private System.Nullable<bool> is_mdim1Field;
        
        private System.Nullable<bool> is_assetField;
        
        private System.Nullable<bool> is_revalueField;
        
        private System.Nullable<bool> is_compressedField;
        
        private System.Nullable<bool> is_quantityField;
        
        private System.Nullable<int> entity_stateField;
        
        private string entity_state_textField;
        
        private System.Nullable<bool> ifall_blockField;
        
        private System.Nullable<int> project_result_typeField;
        
        private string project_result_type_textField;
        
        private string vat_codeField;
        
        private System.Nullable<int> ic_adm_nrField;
        
        private System.Nullable<int> ic_journal_nrField;
        
        private string ic_acc_nrField;
        
        private string mdim_code_1Field;
        
        private System.Nullable<bool> is_mdim2Field;
        
        private string mdim_code_2Field;
        
        private System.Nullable<bool> is_mdim3Field;
        
        private string mdim_code_3Field;
        
        private System.Nullable<bool> is_mdim4Field;
        
        private string mdim_code_4Field;
        
        private System.Nullable<bool> is_mdim5Field;
        
        private string mdim_code_5Field;
        
        private System.Nullable<bool> is_matchingField;
        
        private System.Nullable<int> matching_from_yearField;
        
        private System.Nullable<bool> is_revalue_allowedField;
        
        private System.Nullable<int> fin_yrField;
        
        private System.Nullable<System.DateTime> date_transaction_fromField;
        
        private System.Nullable<System.DateTime> date_transaction_toField;
        
        private string cost_center_revalField;
        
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
        
        private string acc_nrField;
        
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
        public string search_code {
            get {
                return this.search_codeField;
            }
            set {
                this.search_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> subtotal_acc {
            get {
                return this.subtotal_accField;
            }
            set {
                this.subtotal_accField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string subtotal_acc_text {
            get {
                return this.subtotal_acc_textField;
            }
            set {
                this.subtotal_acc_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> bal_sht_pl {
            get {
                return this.bal_sht_plField;
            }
            set {
                this.bal_sht_plField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string bal_sht_pl_text {
            get {
                return this.bal_sht_pl_textField;
            }
            set {
                this.bal_sht_pl_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> deb_cred {
            get {
                return this.deb_credField;
            }
            set {
                this.deb_credField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string deb_cred_text {
            get {
                return this.deb_cred_textField;
            }
            set {
                this.deb_cred_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> type_revenue {
            get {
                return this.type_revenueField;
            }
            set {
                this.type_revenueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string type_revenue_text {
            get {
                return this.type_revenue_textField;
            }
            set {
                this.type_revenue_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<bool> is_ic {
            get {
                return this.is_icField;
            }
            set {
                this.is_icField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string comp_code {
            get {
                return this.comp_codeField;
            }
            set {
                this.comp_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<bool> is_period_allocation {
            get {
                return this.is_period_allocationField;
            }
            set {
                this.is_period_allocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string acc_nr_period_allocation {
            get {
                return this.acc_nr_period_allocationField;
            }
            set {
                this.acc_nr_period_allocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string acc_nr_to_be_paid_received {
            get {
                return this.acc_nr_to_be_paid_receivedField;
            }
            set {
                this.acc_nr_to_be_paid_receivedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<decimal> perc_non_deduct_vat {
            get {
                return this.perc_non_deduct_vatField;
            }
            set {
                this.perc_non_deduct_vatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string acc_nr_non_deduct_vat {
            get {
                return this.acc_nr_non_deduct_vatField;
            }
            set {
                this.acc_nr_non_deduct_vatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<int> type_vat_return {
            get {
                return this.type_vat_returnField;
            }
            set {
                this.type_vat_returnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string type_vat_return_text {
            get {
                return this.type_vat_return_textField;
            }
            set {
                this.type_vat_return_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<bool> is_cost_center {
            get {
                return this.is_cost_centerField;
            }
            set {
                this.is_cost_centerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string cost_center {
            get {
                return this.cost_centerField;
            }
            set {
                this.cost_centerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<bool> is_cost_unit {
            get {
                return this.is_cost_unitField;
            }
            set {
                this.is_cost_unitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string cost_unit {
            get {
                return this.cost_unitField;
            }
            set {
                this.cost_unitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<bool> is_project {
            get {
                return this.is_projectField;
            }
            set {
                this.is_projectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<bool> is_mdim1 {
            get {
                return this.is_mdim1Field;
            }
            set {
                this.is_mdim1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<bool> is_asset {
            get {
                return this.is_assetField;
            }
            set {
                this.is_assetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> is_revalue {
            get {
                return this.is_revalueField;
            }
            set {
                this.is_revalueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> is_compressed {
            get {
                return this.is_compressedField;
            }
            set {
                this.is_compressedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> is_quantity {
            get {
                return this.is_quantityField;
            }
            set {
                this.is_quantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<int> entity_state {
            get {
                return this.entity_stateField;
            }
            set {
                this.entity_stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string entity_state_text {
            get {
                return this.entity_state_textField;
            }
            set {
                this.entity_state_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<bool> ifall_block {
            get {
                return this.ifall_blockField;
            }
            set {
                this.ifall_blockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<int> project_result_type {
            get {
                return this.project_result_typeField;
            }
            set {
                this.project_result_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string project_result_type_text {
            get {
                return this.project_result_type_textField;
            }
            set {
                this.project_result_type_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public string vat_code {
            get {
                return this.vat_codeField;
            }
            set {
                this.vat_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<int> ic_adm_nr {
            get {
                return this.ic_adm_nrField;
            }
            set {
                this.ic_adm_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<int> ic_journal_nr {
            get {
                return this.ic_journal_nrField;
            }
            set {
                this.ic_journal_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string ic_acc_nr {
            get {
                return this.ic_acc_nrField;
            }
            set {
                this.ic_acc_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string mdim_code_1 {
            get {
                return this.mdim_code_1Field;
            }
            set {
                this.mdim_code_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<bool> is_mdim2 {
            get {
                return this.is_mdim2Field;
            }
            set {
                this.is_mdim2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public string mdim_code_2 {
            get {
                return this.mdim_code_2Field;
            }
            set {
                this.mdim_code_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public System.Nullable<bool> is_mdim3 {
            get {
                return this.is_mdim3Field;
            }
            set {
                this.is_mdim3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string mdim_code_3 {
            get {
                return this.mdim_code_3Field;
            }
            set {
                this.mdim_code_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public System.Nullable<bool> is_mdim4 {
            get {
                return this.is_mdim4Field;
            }
            set {
                this.is_mdim4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string mdim_code_4 {
            get {
                return this.mdim_code_4Field;
            }
            set {
                this.mdim_code_4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<bool> is_mdim5 {
            get {
                return this.is_mdim5Field;
            }
            set {
                this.is_mdim5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string mdim_code_5 {
            get {
                return this.mdim_code_5Field;
            }
            set {
                this.mdim_code_5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<bool> is_matching {
            get {
                return this.is_matchingField;
            }
            set {
                this.is_matchingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public System.Nullable<int> matching_from_year {
            get {
                return this.matching_from_yearField;
            }
            set {
                this.matching_from_yearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<bool> is_revalue_allowed {
            get {
                return this.is_revalue_allowedField;
            }
            set {
                this.is_revalue_allowedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<int> fin_yr {
            get {
                return this.fin_yrField;
            }
            set {
                this.fin_yrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=51)]
        public System.Nullable<System.DateTime> date_transaction_from {
            get {
                return this.date_transaction_fromField;
            }
            set {
                this.date_transaction_fromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=52)]
        public System.Nullable<System.DateTime> date_transaction_to {
            get {
                return this.date_transaction_toField;
            }
            set {
                this.date_transaction_toField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public string cost_center_reval {
            get {
                return this.cost_center_revalField;
            }
            set {
                this.cost_center_revalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public System.Nullable<int> workflow_state {
            get {
                return this.workflow_stateField;
            }
            set {
                this.workflow_stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string workflow_state_text {
            get {
                return this.workflow_state_textField;
            }
            set {
                this.workflow_state_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("descr_ml", IsNullable=true, Order=57)]
        public string[] descr_ml {
            get {
                return this.descr_mlField;
            }
            set {
                this.descr_mlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=59)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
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
        public string acc_nr {
            get {
                return this.acc_nrField;
            }
            set {
                this.acc_nrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ledger:ledger")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class po_dscontext3TtErrors {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="delete", WrapperNamespace="urn:com.exact.efe:ledger:ledger", IsWrapped=true)]
    public partial class deleteRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ledger:ledger", Order=0)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ledger:ledger", Order=1)]
        public pi_dscontext3 pi_dscontext3;
        
        public deleteRequest() {
        }
        
        public deleteRequest(string pi_csecurity_data, pi_dscontext3 pi_dscontext3) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext3 = pi_dscontext3;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deleteResponse", WrapperNamespace="urn:com.exact.efe:ledger:ledger", IsWrapped=true)]
    public partial class deleteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ledger:ledger", Order=0)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ledger:ledger", Order=1)]
        public po_dscontext3 po_dscontext3;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ledger:ledger", Order=2)]
        public System.Nullable<bool> po_lok;
        
        public deleteResponse() {
        }
        
        public deleteResponse(string result, po_dscontext3 po_dscontext3, System.Nullable<bool> po_lok) {
            this.result = result;
            this.po_dscontext3 = po_dscontext3;
            this.po_lok = po_lok;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ledger:ledger")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pi_dscontext4 {
        
        private pi_dscontext4ItmpLedger[] itmpLedgerField;
        
        private pi_dscontext4ItmpLedgerOriginal[] itmpLedgerOriginalField;
        
        private pi_dscontext4ItmpLedgerStbent[] itmpLedgerStbentField;
        
        private pi_dscontext4ItmpLedgerStbentOriginal[] itmpLedgerStbentOriginalField;
        
        private pi_dscontext4ItmpPrpval[] itmpPrpvalField;
        
        private pi_dscontext4ItmpPrpvalOriginal[] itmpPrpvalOriginalField;
        
        private pi_dscontext4ItmpStexob[] itmpStexobField;
        
        private pi_dscontext4ItmpStexobOriginal[] itmpStexobOriginalField;
        
        private pi_dscontext4ItmpStalog[] itmpStalogField;
        
        private pi_dscontext4ItmpStalogOriginal[] itmpStalogOriginalField;
        
        private pi_dscontext4Ttvariables[] ttvariablesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpLedger", Order=0)]
        public pi_dscontext4ItmpLedger[] itmpLedger {
            get {
                return this.itmpLedgerField;
            }
            set {
                this.itmpLedgerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpLedgerOriginal", Order=1)]
        public pi_dscontext4ItmpLedgerOriginal[] itmpLedgerOriginal {
            get {
                return this.itmpLedgerOriginalField;
            }
            set {
                this.itmpLedgerOriginalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpLedgerStbent", Order=2)]
        public pi_dscontext4ItmpLedgerStbent[] itmpLedgerStbent {
            get {
                return this.itmpLedgerStbentField;
            }
            set {
                this.itmpLedgerStbentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpLedgerStbentOriginal", Order=3)]
        public pi_dscontext4ItmpLedgerStbentOriginal[] itmpLedgerStbentOriginal {
            get {
                return this.itmpLedgerStbentOriginalField;
            }
            set {
                this.itmpLedgerStbentOriginalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpPrpval", Order=4)]
        public pi_dscontext4ItmpPrpval[] itmpPrpval {
            get {
                return this.itmpPrpvalField;
            }
            set {
                this.itmpPrpvalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpPrpvalOriginal", Order=5)]
        public pi_dscontext4ItmpPrpvalOriginal[] itmpPrpvalOriginal {
            get {
                return this.itmpPrpvalOriginalField;
            }
            set {
                this.itmpPrpvalOriginalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpStexob", Order=6)]
        public pi_dscontext4ItmpStexob[] itmpStexob {
            get {
                return this.itmpStexobField;
            }
            set {
                this.itmpStexobField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpStexobOriginal", Order=7)]
        public pi_dscontext4ItmpStexobOriginal[] itmpStexobOriginal {
            get {
                return this.itmpStexobOriginalField;
            }
            set {
                this.itmpStexobOriginalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpStalog", Order=8)]
        public pi_dscontext4ItmpStalog[] itmpStalog {
            get {
                return this.itmpStalogField;
            }
            set {
                this.itmpStalogField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpStalogOriginal", Order=9)]
        public pi_dscontext4ItmpStalogOriginal[] itmpStalogOriginal {
            get {
                return this.itmpStalogOriginalField;
            }
            set {
                this.itmpStalogOriginalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order=10)]
        public pi_dscontext4Ttvariables[] ttvariables {
            get {
                return this.ttvariablesField;
            }
            set {
                this.ttvariablesField = value;
            }
        }
    }
}
