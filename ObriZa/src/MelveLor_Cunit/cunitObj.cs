namespace ObriZa.MelveLor_Cunit {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext {
        
        private pi_dscontextItmpCunit[] itmpCunitField;
        
        private pi_dscontextItmpCunitOriginal[] itmpCunitOriginalField;
        
        private pi_dscontextItmpPrpval[] itmpPrpvalField;
        
        private pi_dscontextItmpPrpvalOriginal[] itmpPrpvalOriginalField;
        
        private pi_dscontextItmpStexob[] itmpStexobField;
        
        private pi_dscontextItmpStexobOriginal[] itmpStexobOriginalField;
        
        private pi_dscontextTtvariables[] ttvariablesField;
        
        [System.Xml.Serialization.XmlElementAttribute("itmpCunit", Order=0)]
        public pi_dscontextItmpCunit[] itmpCunit {
            get {
                return this.itmpCunitField;
            }
            set {
                this.itmpCunitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("itmpCunitOriginal", Order=1)]
        public pi_dscontextItmpCunitOriginal[] itmpCunitOriginal {
            get {
                return this.itmpCunitOriginalField;
            }
            set {
                this.itmpCunitOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("itmpPrpval", Order=2)]
        public pi_dscontextItmpPrpval[] itmpPrpval {
            get {
                return this.itmpPrpvalField;
            }
            set {
                this.itmpPrpvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("itmpPrpvalOriginal", Order=3)]
        public pi_dscontextItmpPrpvalOriginal[] itmpPrpvalOriginal {
            get {
                return this.itmpPrpvalOriginalField;
            }
            set {
                this.itmpPrpvalOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("itmpStexob", Order=4)]
        public pi_dscontextItmpStexob[] itmpStexob {
            get {
                return this.itmpStexobField;
            }
            set {
                this.itmpStexobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("itmpStexobOriginal", Order=5)]
        public pi_dscontextItmpStexobOriginal[] itmpStexobOriginal {
            get {
                return this.itmpStexobOriginalField;
            }
            set {
                this.itmpStexobOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order=6)]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontextItmpCunit {
        
        private string descriptionField;
        
        private System.Nullable<int> entity_stateField;
        
        private string entity_state_textField;
        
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
        
        private string cost_unitField;
        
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
        public System.Nullable<int> entity_state {
            get {
                return this.entity_stateField;
            }
            set {
                this.entity_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string entity_state_text {
            get {
                return this.entity_state_textField;
            }
            set {
                this.entity_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> workflow_state {
            get {
                return this.workflow_stateField;
            }
            set {
                this.workflow_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string workflow_state_text {
            get {
                return this.workflow_state_textField;
            }
            set {
                this.workflow_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("descr_ml", IsNullable=true, Order=6)]
        public string[] descr_ml {
            get {
                return this.descr_mlField;
            }
            set {
                this.descr_mlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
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
        public string cost_unit {
            get {
                return this.cost_unitField;
            }
            set {
                this.cost_unitField = value;
            }
        }
    }
}
