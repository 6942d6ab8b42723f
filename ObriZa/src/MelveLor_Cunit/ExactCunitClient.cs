using System;
using System.Xml.Serialization;

namespace ObriZa.MelveLor_Cunit {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext4ItmpStexob {
        private int? seqnr_stexob_keyField;
        
        private string descriptionField;
        
        private string import_documentField;
        
        private string full_pathField;
        
        private bool? use_fixed_locationField;
        
        private string object_locationField;
        
        private byte[] documentField;
        
        private System.DateTime? expiry_dateField;
        
        private int? table_idField;
        
        private string euserid_lcField;
        
        private System.DateTime? date_lcField;
        
        private string time_lcField;
        
        private string handle_actionsField;
        
        private bool? record_to_handleField;
        
        private bool? record_with_errorField;
        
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
        public int? seqnr_stexob_key {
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
        public bool? use_fixed_location {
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
        public System.DateTime? expiry_date {
            get {
                return this.expiry_dateField;
            }
            set {
                this.expiry_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public int? table_id {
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
        public System.DateTime? date_lc {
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
        public bool? record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public bool? record_with_error {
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext4ItmpStexobOriginal {
        private int? seqnr_stexob_keyField;
        
        private string descriptionField;
        
        private string import_documentField;
        
        private string full_pathField;
        
        private bool? use_fixed_locationField;
        
        private string object_locationField;
        
        private byte[] documentField;
        
        private System.DateTime? expiry_dateField;
        
        private int? table_idField;
        
        private string euserid_lcField;
        
        private System.DateTime? date_lcField;
        
        private string time_lcField;
        
        private string handle_actionsField;
        
        private bool? record_to_handleField;
        
        private bool? record_with_errorField;
        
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
        public int? seqnr_stexob_key {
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
        public bool? use_fixed_location {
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
        public System.DateTime? expiry_date {
            get {
                return this.expiry_dateField;
            }
            set {
                this.expiry_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public int? table_id {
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
        public System.DateTime? date_lc {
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
        public bool? record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public bool? record_with_error {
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext4Ttvariables {
        private bool? test_modeField;
        
        private bool? warnings_allowedField;
        
        private string field_listField;
        
        private bool? header_onlyField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public bool? test_mode {
            get {
                return this.test_modeField;
            }
            set {
                this.test_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public bool? warnings_allowed {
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public bool? header_only {
            get {
                return this.header_onlyField;
            }
            set {
                this.header_onlyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="update", WrapperNamespace="urn:com.exact.efe:cunit:cunit", IsWrapped=true)]
    public class updateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=1)]
        public pi_dscontext4 pi_dscontext4;
        
        public updateRequest() {
        }
        
        public updateRequest(string pi_csecurity_data, pi_dscontext4 pi_dscontext4) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext4 = pi_dscontext4;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="updateResponse", WrapperNamespace="urn:com.exact.efe:cunit:cunit", IsWrapped=true)]
    public class updateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=1)]
        public po_dscontext po_dscontext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? po_lok;
        
        public updateResponse() {
        }
        
        public updateResponse(string result, po_dscontext po_dscontext, bool? po_lok) {
            this.result = result;
            this.po_dscontext = po_dscontext;
            this.po_lok = po_lok;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext5 {
        
        private pi_dscontext5ItmpCunit[] itmpCunitField;
        
        private pi_dscontext5Ttvariables[] ttvariablesField;
        
        [System.Xml.Serialization.XmlElementAttribute("itmpCunit", Order=0)]
        public pi_dscontext5ItmpCunit[] itmpCunit {
            get {
                return this.itmpCunitField;
            }
            set {
                this.itmpCunitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order=1)]
        public pi_dscontext5Ttvariables[] ttvariables {
            get {
                return this.ttvariablesField;
            }
            set {
                this.ttvariablesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext5ItmpCunit {
        private string descriptionField;
        
        private int? entity_stateField;
        
        private string entity_state_textField;
        
        private int? workflow_stateField;
        
        private string workflow_state_textField;
        
        private int? documentsField;
        
        private string[] descr_mlField;
        
        private string euserid_lcField;
        
        private System.DateTime? date_lcField;
        
        private string time_lcField;
        
        private string handle_actionsField;
        
        private bool? record_to_handleField;
        
        private bool? record_with_errorField;
        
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
        public int? entity_state {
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
        public int? workflow_state {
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
        public int? documents {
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
        public System.DateTime? date_lc {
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
        public bool? record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public bool? record_with_error {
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext5Ttvariables {
        
        private string field_listField;
        
        private Nullable<bool> header_onlyField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public Nullable<bool> header_only {
            get {
                return this.header_onlyField;
            }
            set {
                this.header_onlyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="find", WrapperNamespace="urn:com.exact.efe:cunit:cunit", IsWrapped=true)]
    public class findRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=1)]
        public pi_dscontext5 pi_dscontext5;
        
        public findRequest() {
        }
        
        public findRequest(string pi_csecurity_data, pi_dscontext5 pi_dscontext5) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext5 = pi_dscontext5;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findResponse", WrapperNamespace="urn:com.exact.efe:cunit:cunit", IsWrapped=true)]
    public class findResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=1)]
        public po_dscontext po_dscontext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? po_lok;
        
        public findResponse() {
        }
        
        public findResponse(string result, po_dscontext po_dscontext, bool? po_lok) {
            this.result = result;
            this.po_dscontext = po_dscontext;
            this.po_lok = po_lok;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext6 {
        
        private pi_dscontext6ItmpCunit[] itmpCunitField;
        
        private pi_dscontext6Ttvariables[] ttvariablesField;
        
        [System.Xml.Serialization.XmlElementAttribute("itmpCunit", Order=0)]
        public pi_dscontext6ItmpCunit[] itmpCunit {
            get {
                return this.itmpCunitField;
            }
            set {
                this.itmpCunitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order=1)]
        public pi_dscontext6Ttvariables[] ttvariables {
            get {
                return this.ttvariablesField;
            }
            set {
                this.ttvariablesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext6ItmpCunit {
        private string descriptionField;
        
        private int? entity_stateField;
        
        private string entity_state_textField;
        
        private int? workflow_stateField;
        
        private string workflow_state_textField;
        
        private int? documentsField;
        
        private string[] descr_mlField;
        
        private string euserid_lcField;
        
        private System.DateTime? date_lcField;
        
        private string time_lcField;
        
        private string handle_actionsField;
        
        private bool? record_to_handleField;
        
        private bool? record_with_errorField;
        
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
        public int? entity_state {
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
        public int? workflow_state {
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
        public int? documents {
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
        public System.DateTime? date_lc {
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
        public bool? record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public bool? record_with_error {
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
