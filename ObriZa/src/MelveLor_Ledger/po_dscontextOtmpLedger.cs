namespace ObriZa.MelveLor_Ledger {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ledger:ledger")]
    public partial class pi_dscontextTtvariables {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ledger:ledger")]
    public partial class po_dscontext {
        
        private po_dscontextOtmpLedger[] otmpLedgerField;
        
        private po_dscontextOtmpLedgerOriginal[] otmpLedgerOriginalField;
        
        private po_dscontextOtmpLedgerStbent[] otmpLedgerStbentField;
        
        private po_dscontextOtmpLedgerStbentOriginal[] otmpLedgerStbentOriginalField;
        
        private po_dscontextOtmpPrpval[] otmpPrpvalField;
        
        private po_dscontextOtmpPrpvalOriginal[] otmpPrpvalOriginalField;
        
        private po_dscontextOtmpStexob[] otmpStexobField;
        
        private po_dscontextOtmpStexobOriginal[] otmpStexobOriginalField;
        
        private po_dscontextOtmpStalog[] otmpStalogField;
        
        private po_dscontextOtmpStalogOriginal[] otmpStalogOriginalField;
        
        private po_dscontextTtErrors[] ttErrorsField;
        
        [System.Xml.Serialization.XmlElementAttribute("otmpLedger", Order=0)]
        public po_dscontextOtmpLedger[] otmpLedger {
            get {
                return this.otmpLedgerField;
            }
            set {
                this.otmpLedgerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpLedgerOriginal", Order=1)]
        public po_dscontextOtmpLedgerOriginal[] otmpLedgerOriginal {
            get {
                return this.otmpLedgerOriginalField;
            }
            set {
                this.otmpLedgerOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpLedgerStbent", Order=2)]
        public po_dscontextOtmpLedgerStbent[] otmpLedgerStbent {
            get {
                return this.otmpLedgerStbentField;
            }
            set {
                this.otmpLedgerStbentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpLedgerStbentOriginal", Order=3)]
        public po_dscontextOtmpLedgerStbentOriginal[] otmpLedgerStbentOriginal {
            get {
                return this.otmpLedgerStbentOriginalField;
            }
            set {
                this.otmpLedgerStbentOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpPrpval", Order=4)]
        public po_dscontextOtmpPrpval[] otmpPrpval {
            get {
                return this.otmpPrpvalField;
            }
            set {
                this.otmpPrpvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpPrpvalOriginal", Order=5)]
        public po_dscontextOtmpPrpvalOriginal[] otmpPrpvalOriginal {
            get {
                return this.otmpPrpvalOriginalField;
            }
            set {
                this.otmpPrpvalOriginalField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("otmpStalog", Order=8)]
        public po_dscontextOtmpStalog[] otmpStalog {
            get {
                return this.otmpStalogField;
            }
            set {
                this.otmpStalogField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpStalogOriginal", Order=9)]
        public po_dscontextOtmpStalogOriginal[] otmpStalogOriginal {
            get {
                return this.otmpStalogOriginalField;
            }
            set {
                this.otmpStalogOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttErrors", Order=10)]
        public po_dscontextTtErrors[] ttErrors {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ledger:ledger")]
    public partial class po_dscontextOtmpLedger {
        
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
        public string search_code {
            get {
                return this.search_codeField;
            }
            set {
                this.search_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> subtotal_acc {
            get {
                return this.subtotal_accField;
            }
            set {
                this.subtotal_accField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string subtotal_acc_text {
            get {
                return this.subtotal_acc_textField;
            }
            set {
                this.subtotal_acc_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> bal_sht_pl {
            get {
                return this.bal_sht_plField;
            }
            set {
                this.bal_sht_plField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string bal_sht_pl_text {
            get {
                return this.bal_sht_pl_textField;
            }
            set {
                this.bal_sht_pl_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> deb_cred {
            get {
                return this.deb_credField;
            }
            set {
                this.deb_credField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string deb_cred_text {
            get {
                return this.deb_cred_textField;
            }
            set {
                this.deb_cred_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> type_revenue {
            get {
                return this.type_revenueField;
            }
            set {
                this.type_revenueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string type_revenue_text {
            get {
                return this.type_revenue_textField;
            }
            set {
                this.type_revenue_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<bool> is_ic {
            get {
                return this.is_icField;
            }
            set {
                this.is_icField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string comp_code {
            get {
                return this.comp_codeField;
            }
            set {
                this.comp_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<bool> is_period_allocation {
            get {
                return this.is_period_allocationField;
            }
            set {
                this.is_period_allocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string acc_nr_period_allocation {
            get {
                return this.acc_nr_period_allocationField;
            }
            set {
                this.acc_nr_period_allocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string acc_nr_to_be_paid_received {
            get {
                return this.acc_nr_to_be_paid_receivedField;
            }
            set {
                this.acc_nr_to_be_paid_receivedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<decimal> perc_non_deduct_vat {
            get {
                return this.perc_non_deduct_vatField;
            }
            set {
                this.perc_non_deduct_vatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string acc_nr_non_deduct_vat {
            get {
                return this.acc_nr_non_deduct_vatField;
            }
            set {
                this.acc_nr_non_deduct_vatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<int> type_vat_return {
            get {
                return this.type_vat_returnField;
            }
            set {
                this.type_vat_returnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string type_vat_return_text {
            get {
                return this.type_vat_return_textField;
            }
            set {
                this.type_vat_return_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<bool> is_cost_center {
            get {
                return this.is_cost_centerField;
            }
            set {
                this.is_cost_centerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string cost_center {
            get {
                return this.cost_centerField;
            }
            set {
                this.cost_centerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<bool> is_cost_unit {
            get {
                return this.is_cost_unitField;
            }
            set {
                this.is_cost_unitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string cost_unit {
            get {
                return this.cost_unitField;
            }
            set {
                this.cost_unitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<bool> is_project {
            get {
                return this.is_projectField;
            }
            set {
                this.is_projectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<bool> is_mdim1 {
            get {
                return this.is_mdim1Field;
            }
            set {
                this.is_mdim1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<bool> is_asset {
            get {
                return this.is_assetField;
            }
            set {
                this.is_assetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> is_revalue {
            get {
                return this.is_revalueField;
            }
            set {
                this.is_revalueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> is_compressed {
            get {
                return this.is_compressedField;
            }
            set {
                this.is_compressedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> is_quantity {
            get {
                return this.is_quantityField;
            }
            set {
                this.is_quantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<int> entity_state {
            get {
                return this.entity_stateField;
            }
            set {
                this.entity_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string entity_state_text {
            get {
                return this.entity_state_textField;
            }
            set {
                this.entity_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<bool> ifall_block {
            get {
                return this.ifall_blockField;
            }
            set {
                this.ifall_blockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<int> project_result_type {
            get {
                return this.project_result_typeField;
            }
            set {
                this.project_result_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string project_result_type_text {
            get {
                return this.project_result_type_textField;
            }
            set {
                this.project_result_type_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public string vat_code {
            get {
                return this.vat_codeField;
            }
            set {
                this.vat_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<int> ic_adm_nr {
            get {
                return this.ic_adm_nrField;
            }
            set {
                this.ic_adm_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<int> ic_journal_nr {
            get {
                return this.ic_journal_nrField;
            }
            set {
                this.ic_journal_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string ic_acc_nr {
            get {
                return this.ic_acc_nrField;
            }
            set {
                this.ic_acc_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string mdim_code_1 {
            get {
                return this.mdim_code_1Field;
            }
            set {
                this.mdim_code_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<bool> is_mdim2 {
            get {
                return this.is_mdim2Field;
            }
            set {
                this.is_mdim2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public string mdim_code_2 {
            get {
                return this.mdim_code_2Field;
            }
            set {
                this.mdim_code_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public System.Nullable<bool> is_mdim3 {
            get {
                return this.is_mdim3Field;
            }
            set {
                this.is_mdim3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string mdim_code_3 {
            get {
                return this.mdim_code_3Field;
            }
            set {
                this.mdim_code_3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public System.Nullable<bool> is_mdim4 {
            get {
                return this.is_mdim4Field;
            }
            set {
                this.is_mdim4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string mdim_code_4 {
            get {
                return this.mdim_code_4Field;
            }
            set {
                this.mdim_code_4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<bool> is_mdim5 {
            get {
                return this.is_mdim5Field;
            }
            set {
                this.is_mdim5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string mdim_code_5 {
            get {
                return this.mdim_code_5Field;
            }
            set {
                this.mdim_code_5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<bool> is_matching {
            get {
                return this.is_matchingField;
            }
            set {
                this.is_matchingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public System.Nullable<int> matching_from_year {
            get {
                return this.matching_from_yearField;
            }
            set {
                this.matching_from_yearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<bool> is_revalue_allowed {
            get {
                return this.is_revalue_allowedField;
            }
            set {
                this.is_revalue_allowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<int> fin_yr {
            get {
                return this.fin_yrField;
            }
            set {
                this.fin_yrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=51)]
        public System.Nullable<System.DateTime> date_transaction_from {
            get {
                return this.date_transaction_fromField;
            }
            set {
                this.date_transaction_fromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=52)]
        public System.Nullable<System.DateTime> date_transaction_to {
            get {
                return this.date_transaction_toField;
            }
            set {
                this.date_transaction_toField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public string cost_center_reval {
            get {
                return this.cost_center_revalField;
            }
            set {
                this.cost_center_revalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public System.Nullable<int> workflow_state {
            get {
                return this.workflow_stateField;
            }
            set {
                this.workflow_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string workflow_state_text {
            get {
                return this.workflow_state_textField;
            }
            set {
                this.workflow_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("descr_ml", IsNullable=true, Order=57)]
        public string[] descr_ml {
            get {
                return this.descr_mlField;
            }
            set {
                this.descr_mlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=59)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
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
        public string acc_nr {
            get {
                return this.acc_nrField;
            }
            set {
                this.acc_nrField = value;
            }
        }
    }
}
