namespace ObriZa.MelveLor_Admdat {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public partial class po_dscontextOtmpBnkaccOriginal {
        
        private System.Nullable<int> bank_type_primaryField;
        
        private string bank_type_primary_textField;
        
        private string bank_account_maskField;
        
        private string bank_nameField;
        
        private string bank_swift_addressField;
        
        private string bank_countryField;
        
        private string bank_lang_codeField;
        
        private string bank_postal_codeField;
        
        private System.Nullable<int> bank_house_nrField;
        
        private string bank_house_nr_additionField;
        
        private string bank_address_1Field;
        
        private string bank_address_2Field;
        
        private string bank_address_3Field;
        
        private string bank_cityField;
        
        private string bank_telephoneField;
        
        private string bank_fax_nrField;
        
        private string bank_contactField;
        
        private System.Nullable<int> bank_type_sexField;
        
        private string bank_type_sex_textField;
        
        private string bank_title_codeField;
        
        private string bank_initialsField;
        
        private string bank_positionField;
        
        private string bank_contact_telephoneField;
        
        private string bank_e_mailField;
        
        private string bank_account_type_dataField;
        
        private string enterprise_idField;
        
        private string euserid_lcField;
        
        private System.Nullable<System.DateTime> date_lcField;
        
        private string time_lcField;
        
        private System.Nullable<bool> record_to_handleField;
        
        private System.Nullable<bool> record_with_errorField;
        
        private string field_listField;
        
        private int adm_nrField;
        
        private bool adm_nrFieldSpecified;
        
        private long extra_key_headerField;
        
        private bool extra_key_headerFieldSpecified;
        
        private string bank_account_typeField;
        
        private string bank_account_nrField;
        
        private string bank_account_nr_dispField;
        
        private string bank_curr_codeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> bank_type_primary {
            get {
                return this.bank_type_primaryField;
            }
            set {
                this.bank_type_primaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string bank_type_primary_text {
            get {
                return this.bank_type_primary_textField;
            }
            set {
                this.bank_type_primary_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string bank_account_mask {
            get {
                return this.bank_account_maskField;
            }
            set {
                this.bank_account_maskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string bank_name {
            get {
                return this.bank_nameField;
            }
            set {
                this.bank_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string bank_swift_address {
            get {
                return this.bank_swift_addressField;
            }
            set {
                this.bank_swift_addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string bank_country {
            get {
                return this.bank_countryField;
            }
            set {
                this.bank_countryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string bank_lang_code {
            get {
                return this.bank_lang_codeField;
            }
            set {
                this.bank_lang_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string bank_postal_code {
            get {
                return this.bank_postal_codeField;
            }
            set {
                this.bank_postal_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> bank_house_nr {
            get {
                return this.bank_house_nrField;
            }
            set {
                this.bank_house_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string bank_house_nr_addition {
            get {
                return this.bank_house_nr_additionField;
            }
            set {
                this.bank_house_nr_additionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string bank_address_1 {
            get {
                return this.bank_address_1Field;
            }
            set {
                this.bank_address_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string bank_address_2 {
            get {
                return this.bank_address_2Field;
            }
            set {
                this.bank_address_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string bank_address_3 {
            get {
                return this.bank_address_3Field;
            }
            set {
                this.bank_address_3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string bank_city {
            get {
                return this.bank_cityField;
            }
            set {
                this.bank_cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string bank_telephone {
            get {
                return this.bank_telephoneField;
            }
            set {
                this.bank_telephoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string bank_fax_nr {
            get {
                return this.bank_fax_nrField;
            }
            set {
                this.bank_fax_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string bank_contact {
            get {
                return this.bank_contactField;
            }
            set {
                this.bank_contactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<int> bank_type_sex {
            get {
                return this.bank_type_sexField;
            }
            set {
                this.bank_type_sexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string bank_type_sex_text {
            get {
                return this.bank_type_sex_textField;
            }
            set {
                this.bank_type_sex_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string bank_title_code {
            get {
                return this.bank_title_codeField;
            }
            set {
                this.bank_title_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string bank_initials {
            get {
                return this.bank_initialsField;
            }
            set {
                this.bank_initialsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string bank_position {
            get {
                return this.bank_positionField;
            }
            set {
                this.bank_positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string bank_contact_telephone {
            get {
                return this.bank_contact_telephoneField;
            }
            set {
                this.bank_contact_telephoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string bank_e_mail {
            get {
                return this.bank_e_mailField;
            }
            set {
                this.bank_e_mailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string bank_account_type_data {
            get {
                return this.bank_account_type_dataField;
            }
            set {
                this.bank_account_type_dataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string enterprise_id {
            get {
                return this.enterprise_idField;
            }
            set {
                this.enterprise_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=27)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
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
        public long extra_key_header {
            get {
                return this.extra_key_headerField;
            }
            set {
                this.extra_key_headerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extra_key_headerSpecified {
            get {
                return this.extra_key_headerFieldSpecified;
            }
            set {
                this.extra_key_headerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bank_account_type {
            get {
                return this.bank_account_typeField;
            }
            set {
                this.bank_account_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bank_account_nr {
            get {
                return this.bank_account_nrField;
            }
            set {
                this.bank_account_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bank_account_nr_disp {
            get {
                return this.bank_account_nr_dispField;
            }
            set {
                this.bank_account_nr_dispField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bank_curr_code {
            get {
                return this.bank_curr_codeField;
            }
            set {
                this.bank_curr_codeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public partial class po_dscontextOtmpAdmnac {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public partial class po_dscontextOtmpAdmnacOriginal {
        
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
}
