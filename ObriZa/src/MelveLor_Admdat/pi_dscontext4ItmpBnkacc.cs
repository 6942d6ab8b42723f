namespace ObriZa.MelveLor_Admdat {
    
    


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class pi_dscontext4ItmpBnkacc {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> bank_type_primary {
            get {
                return this.bank_type_primaryField;
            }
            set {
                this.bank_type_primaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string bank_type_primary_text {
            get {
                return this.bank_type_primary_textField;
            }
            set {
                this.bank_type_primary_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string bank_account_mask {
            get {
                return this.bank_account_maskField;
            }
            set {
                this.bank_account_maskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string bank_name {
            get {
                return this.bank_nameField;
            }
            set {
                this.bank_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string bank_swift_address {
            get {
                return this.bank_swift_addressField;
            }
            set {
                this.bank_swift_addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string bank_country {
            get {
                return this.bank_countryField;
            }
            set {
                this.bank_countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string bank_lang_code {
            get {
                return this.bank_lang_codeField;
            }
            set {
                this.bank_lang_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string bank_postal_code {
            get {
                return this.bank_postal_codeField;
            }
            set {
                this.bank_postal_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> bank_house_nr {
            get {
                return this.bank_house_nrField;
            }
            set {
                this.bank_house_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string bank_house_nr_addition {
            get {
                return this.bank_house_nr_additionField;
            }
            set {
                this.bank_house_nr_additionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string bank_address_1 {
            get {
                return this.bank_address_1Field;
            }
            set {
                this.bank_address_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string bank_address_2 {
            get {
                return this.bank_address_2Field;
            }
            set {
                this.bank_address_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string bank_address_3 {
            get {
                return this.bank_address_3Field;
            }
            set {
                this.bank_address_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string bank_city {
            get {
                return this.bank_cityField;
            }
            set {
                this.bank_cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string bank_telephone {
            get {
                return this.bank_telephoneField;
            }
            set {
                this.bank_telephoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string bank_fax_nr {
            get {
                return this.bank_fax_nrField;
            }
            set {
                this.bank_fax_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string bank_contact {
            get {
                return this.bank_contactField;
            }
            set {
                this.bank_contactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<int> bank_type_sex {
            get {
                return this.bank_type_sexField;
            }
            set {
                this.bank_type_sexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string bank_type_sex_text {
            get {
                return this.bank_type_sex_textField;
            }
            set {
                this.bank_type_sex_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string bank_title_code {
            get {
                return this.bank_title_codeField;
            }
            set {
                this.bank_title_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string bank_initials {
            get {
                return this.bank_initialsField;
            }
            set {
                this.bank_initialsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string bank_position {
            get {
                return this.bank_positionField;
            }
            set {
                this.bank_positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string bank_contact_telephone {
            get {
                return this.bank_contact_telephoneField;
            }
            set {
                this.bank_contact_telephoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string bank_e_mail {
            get {
                return this.bank_e_mailField;
            }
            set {
                this.bank_e_mailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string bank_account_type_data {
            get {
                return this.bank_account_type_dataField;
            }
            set {
                this.bank_account_type_dataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string enterprise_id {
            get {
                return this.enterprise_idField;
            }
            set {
                this.enterprise_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=27)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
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
        public long extra_key_header {
            get {
                return this.extra_key_headerField;
            }
            set {
                this.extra_key_headerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extra_key_headerSpecified {
            get {
                return this.extra_key_headerFieldSpecified;
            }
            set {
                this.extra_key_headerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bank_account_type {
            get {
                return this.bank_account_typeField;
            }
            set {
                this.bank_account_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bank_account_nr {
            get {
                return this.bank_account_nrField;
            }
            set {
                this.bank_account_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bank_account_nr_disp {
            get {
                return this.bank_account_nr_dispField;
            }
            set {
                this.bank_account_nr_dispField = value;
            }
        }
        
        /// <remarks/>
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
}
