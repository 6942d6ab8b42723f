namespace ObriZa.MelveLor_Admdat {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class po_dscontext2OtmpAdmnac {
        
        private string address_type_codeField;
        
        private System.Nullable<int> address_typeField;
        
        private string address_type_textField;
        
        private string addr_nameField;
        
        private string addr_address_1Field;
        
        private System.Nullable<int> addr_house_nrField;
        
        private string addr_house_nr_additionField;
        
        private string addr_address_2Field;
        
        private string addr_address_3Field;
        
        private string addr_postal_codeField;
        
        private string addr_cityField;
        
        private string addr_countryField;
        
        private string addr_telephoneField;
        
        private string addr_fax_nrField;
        
        private string addr_title_codeField;
        
        private string addr_initialsField;
        
        private string addr_contactField;
        
        private string addr_positionField;
        
        private System.Nullable<int> addr_sexField;
        
        private string addr_sex_textField;
        
        private string addr_lang_codeField;
        
        private string addr_e_mailField;
        
        private System.Nullable<int> documentsField;
        
        private string euserid_lcField;
        
        private System.Nullable<System.DateTime> date_lcField;
        
        private string time_lcField;

        private System.Nullable<bool> record_to_handleField;

        private System.Nullable<bool> record_with_errorField;

        private string field_listField;

        private int adm_nrField;

        private bool adm_nrFieldSpecified;
        
        private string addr_codeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string address_type_code {
            get {
                return this.address_type_codeField;
            }
            set {
                this.address_type_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> address_type {
            get {
                return this.address_typeField;
            }
            set {
                this.address_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string address_type_text {
            get {
                return this.address_type_textField;
            }
            set {
                this.address_type_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string addr_name {
            get {
                return this.addr_nameField;
            }
            set {
                this.addr_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string addr_address_1 {
            get {
                return this.addr_address_1Field;
            }
            set {
                this.addr_address_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> addr_house_nr {
            get {
                return this.addr_house_nrField;
            }
            set {
                this.addr_house_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string addr_house_nr_addition {
            get {
                return this.addr_house_nr_additionField;
            }
            set {
                this.addr_house_nr_additionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string addr_address_2 {
            get {
                return this.addr_address_2Field;
            }
            set {
                this.addr_address_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string addr_address_3 {
            get {
                return this.addr_address_3Field;
            }
            set {
                this.addr_address_3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string addr_postal_code {
            get {
                return this.addr_postal_codeField;
            }
            set {
                this.addr_postal_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string addr_city {
            get {
                return this.addr_cityField;
            }
            set {
                this.addr_cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string addr_country {
            get {
                return this.addr_countryField;
            }
            set {
                this.addr_countryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string addr_telephone {
            get {
                return this.addr_telephoneField;
            }
            set {
                this.addr_telephoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string addr_fax_nr {
            get {
                return this.addr_fax_nrField;
            }
            set {
                this.addr_fax_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string addr_title_code {
            get {
                return this.addr_title_codeField;
            }
            set {
                this.addr_title_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string addr_initials {
            get {
                return this.addr_initialsField;
            }
            set {
                this.addr_initialsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string addr_contact {
            get {
                return this.addr_contactField;
            }
            set {
                this.addr_contactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string addr_position {
            get {
                return this.addr_positionField;
            }
            set {
                this.addr_positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<int> addr_sex {
            get {
                return this.addr_sexField;
            }
            set {
                this.addr_sexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string addr_sex_text {
            get {
                return this.addr_sex_textField;
            }
            set {
                this.addr_sex_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string addr_lang_code {
            get {
                return this.addr_lang_codeField;
            }
            set {
                this.addr_lang_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string addr_e_mail {
            get {
                return this.addr_e_mailField;
            }
            set {
                this.addr_e_mailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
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
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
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
        public string addr_code {
            get {
                return this.addr_codeField;
            }
            set {
                this.addr_codeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class po_dscontext2OtmpStexob {
        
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

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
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

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="create", WrapperNamespace="urn:com.exact.efe:admdat:admdat", IsWrapped=true)]
    public class createRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=0)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=1)]
        public ObriZa.MelveLor_Admdat.pi_dscontext2 pi_dscontext2;
        
        public createRequest() {
        }
        
        public createRequest(string pi_csecurity_data, ObriZa.MelveLor_Admdat.pi_dscontext2 pi_dscontext2) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext2 = pi_dscontext2;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createResponse", WrapperNamespace="urn:com.exact.efe:admdat:admdat", IsWrapped=true)]
    public class createResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=0)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=1)]
        public ObriZa.MelveLor_Admdat.po_dscontext2 po_dscontext2;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=2)]
        public System.Nullable<bool> po_lok;
        
        public createResponse() {
        }
        
        public createResponse(string result, ObriZa.MelveLor_Admdat.po_dscontext2 po_dscontext2, System.Nullable<bool> po_lok) {
            this.result = result;
            this.po_dscontext2 = po_dscontext2;
            this.po_lok = po_lok;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class pi_dscontext3 {
        
        private pi_dscontext3ItmpAdmdat[] itmpAdmdatField;
        
        private pi_dscontext3Ttvariables[] ttvariablesField;
        
        [System.Xml.Serialization.XmlElementAttribute("itmpAdmdat", Order=0)]
        public pi_dscontext3ItmpAdmdat[] itmpAdmdat {
            get {
                return this.itmpAdmdatField;
            }
            set {
                this.itmpAdmdatField = value;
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
}
