namespace ObriZa.MelveLor_Admdat {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class pi_dscontext4ItmpAdmnacOriginal {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string address_type_code {
            get {
                return this.address_type_codeField;
            }
            set {
                this.address_type_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> address_type {
            get {
                return this.address_typeField;
            }
            set {
                this.address_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string address_type_text {
            get {
                return this.address_type_textField;
            }
            set {
                this.address_type_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string addr_name {
            get {
                return this.addr_nameField;
            }
            set {
                this.addr_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string addr_address_1 {
            get {
                return this.addr_address_1Field;
            }
            set {
                this.addr_address_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> addr_house_nr {
            get {
                return this.addr_house_nrField;
            }
            set {
                this.addr_house_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string addr_house_nr_addition {
            get {
                return this.addr_house_nr_additionField;
            }
            set {
                this.addr_house_nr_additionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string addr_address_2 {
            get {
                return this.addr_address_2Field;
            }
            set {
                this.addr_address_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string addr_address_3 {
            get {
                return this.addr_address_3Field;
            }
            set {
                this.addr_address_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string addr_postal_code {
            get {
                return this.addr_postal_codeField;
            }
            set {
                this.addr_postal_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string addr_city {
            get {
                return this.addr_cityField;
            }
            set {
                this.addr_cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string addr_country {
            get {
                return this.addr_countryField;
            }
            set {
                this.addr_countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string addr_telephone {
            get {
                return this.addr_telephoneField;
            }
            set {
                this.addr_telephoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string addr_fax_nr {
            get {
                return this.addr_fax_nrField;
            }
            set {
                this.addr_fax_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string addr_title_code {
            get {
                return this.addr_title_codeField;
            }
            set {
                this.addr_title_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string addr_initials {
            get {
                return this.addr_initialsField;
            }
            set {
                this.addr_initialsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string addr_contact {
            get {
                return this.addr_contactField;
            }
            set {
                this.addr_contactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string addr_position {
            get {
                return this.addr_positionField;
            }
            set {
                this.addr_positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<int> addr_sex {
            get {
                return this.addr_sexField;
            }
            set {
                this.addr_sexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string addr_sex_text {
            get {
                return this.addr_sex_textField;
            }
            set {
                this.addr_sex_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string addr_lang_code {
            get {
                return this.addr_lang_codeField;
            }
            set {
                this.addr_lang_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string addr_e_mail {
            get {
                return this.addr_e_mailField;
            }
            set {
                this.addr_e_mailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=24)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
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
