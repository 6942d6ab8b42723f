namespace ObriZa.MelveLor_Balcen {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balcen:balcen")]
    public class pi_dscontext {
        
        private pi_dscontextItmpBalcen[] itmpBalcenField;
        
        private pi_dscontextTtvariables[] ttvariablesField;
        
        [System.Xml.Serialization.XmlElementAttribute("itmpBalcen", Order=0)]
        public pi_dscontextItmpBalcen[] itmpBalcen {
            get {
                return this.itmpBalcenField;
            }
            set {
                this.itmpBalcenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order=1)]
        public pi_dscontextTtvariables[] ttvariables {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balcen:balcen")]
    public class pi_dscontextItmpBalcen {
        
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
        
        private string cost_centerField;
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balcen:balcen")]
    public class pi_dscontextTtvariables {
        
        private string field_listField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:balcen:balcen")]
    public class po_dscontext {
        
        private po_dscontextOtmpBalcen[] otmpBalcenField;
        
        private po_dscontextOtmpBalcenOriginal[] otmpBalcenOriginalField;
        
        private po_dscontextTtErrors[] ttErrorsField;
        
        [System.Xml.Serialization.XmlElementAttribute("otmpBalcen", Order=0)]
        public po_dscontextOtmpBalcen[] otmpBalcen {
            get {
                return this.otmpBalcenField;
            }
            set {
                this.otmpBalcenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otmpBalcenOriginal", Order=1)]
        public po_dscontextOtmpBalcenOriginal[] otmpBalcenOriginal {
            get {
                return this.otmpBalcenOriginalField;
            }
            set {
                this.otmpBalcenOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttErrors", Order=2)]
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
