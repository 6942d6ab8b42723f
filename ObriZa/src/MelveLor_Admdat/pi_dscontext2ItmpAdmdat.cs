namespace ObriZa.MelveLor_Admdat {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class pi_dscontext2ItmpAdmdat {
        
        private System.Nullable<int> country_functionalityField;
        
        private string country_functionality_textField;
        
        private string descriptionField;
        
        private string nameField;
        
        private string countryField;
        
        private string lang_codeField;
        
        private string postal_codeField;
        
        private System.Nullable<int> house_nrField;
        
        private string house_nr_additionField;
        
        private string address_1Field;
        
        private string address_2Field;
        
        private string address_3Field;
        
        private string cityField;
        
        private System.Nullable<int> type_companyField;
        
        private string type_company_textField;
        
        private System.Nullable<int> adm_nr_masterField;
        
        private System.Nullable<int> wc_stylesheetField;
        
        private string wc_stylesheet_textField;
        
        private string contactField;
        
        private string telephoneField;
        
        private string faxField;
        
        private string telexField;
        
        private string e_mailField;
        
        private string websiteField;
        
        private string interfaceField;
        
        private string vat_nrField;
        
        private string income_tax_nrField;
        
        private string fiscal_nrField;
        
        private string chamber_of_commerce_nrField;
        
        private string chamber_of_commerce_cityField;
        
        private string siret_numberField;
        
        private string vat_nr_accountantField;
        
        private string vat_nr_fiscal_unitField;
        
        private string corr_countryField;
        
        private string corr_lang_codeField;
        
        private string corr_postal_codeField;
        
        private System.Nullable<int> corr_house_nrField;
        
        private string corr_house_nr_additionField;
        
        private string corr_address_1Field;
        
        private string corr_address_2Field;
        
        private string corr_address_3Field;
        
        private string corr_cityField;
        
        private string corr_contactField;
        
        private string bank_account_nrField;
        
        private string bank_curr_codeField;
        
        private System.Nullable<bool> is_blockedField;
        
        private string xml_definition_vatField;
        
        private System.Nullable<int> stylesheet_vatField;
        
        private string stylesheet_vat_textField;
        
        private System.Nullable<int> contact_typeField;
        
        private string contact_type_textField;
        
        private string contact_idField;
        
        private string contact_nameField;
        
        private string contact_telephoneField;
        
        private System.Nullable<System.DateTime> date_trial_postingField;
        
        private System.Nullable<bool> detailsField;
        
        private System.Nullable<bool> backup_madeField;
        
        private System.Nullable<int> documentsField;
        
        private string euserid_lcField;
        
        private System.Nullable<System.DateTime> date_lcField;
        
        private string time_lcField;
        
        private string handle_actionsField;
        
        private System.Nullable<bool> record_to_handleField;
        
        private System.Nullable<bool> record_with_errorField;
        
        private string field_listField;
        
        private int adm_nrField;
        
        private bool adm_nrFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> country_functionality {
            get {
                return this.country_functionalityField;
            }
            set {
                this.country_functionalityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string country_functionality_text {
            get {
                return this.country_functionality_textField;
            }
            set {
                this.country_functionality_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string lang_code {
            get {
                return this.lang_codeField;
            }
            set {
                this.lang_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string postal_code {
            get {
                return this.postal_codeField;
            }
            set {
                this.postal_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<int> house_nr {
            get {
                return this.house_nrField;
            }
            set {
                this.house_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string house_nr_addition {
            get {
                return this.house_nr_additionField;
            }
            set {
                this.house_nr_additionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string address_1 {
            get {
                return this.address_1Field;
            }
            set {
                this.address_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string address_2 {
            get {
                return this.address_2Field;
            }
            set {
                this.address_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string address_3 {
            get {
                return this.address_3Field;
            }
            set {
                this.address_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<int> type_company {
            get {
                return this.type_companyField;
            }
            set {
                this.type_companyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string type_company_text {
            get {
                return this.type_company_textField;
            }
            set {
                this.type_company_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<int> adm_nr_master {
            get {
                return this.adm_nr_masterField;
            }
            set {
                this.adm_nr_masterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> wc_stylesheet {
            get {
                return this.wc_stylesheetField;
            }
            set {
                this.wc_stylesheetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string wc_stylesheet_text {
            get {
                return this.wc_stylesheet_textField;
            }
            set {
                this.wc_stylesheet_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string telex {
            get {
                return this.telexField;
            }
            set {
                this.telexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string e_mail {
            get {
                return this.e_mailField;
            }
            set {
                this.e_mailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string website {
            get {
                return this.websiteField;
            }
            set {
                this.websiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string @interface {
            get {
                return this.interfaceField;
            }
            set {
                this.interfaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string vat_nr {
            get {
                return this.vat_nrField;
            }
            set {
                this.vat_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string income_tax_nr {
            get {
                return this.income_tax_nrField;
            }
            set {
                this.income_tax_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string fiscal_nr {
            get {
                return this.fiscal_nrField;
            }
            set {
                this.fiscal_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string chamber_of_commerce_nr {
            get {
                return this.chamber_of_commerce_nrField;
            }
            set {
                this.chamber_of_commerce_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string chamber_of_commerce_city {
            get {
                return this.chamber_of_commerce_cityField;
            }
            set {
                this.chamber_of_commerce_cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string siret_number {
            get {
                return this.siret_numberField;
            }
            set {
                this.siret_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public string vat_nr_accountant {
            get {
                return this.vat_nr_accountantField;
            }
            set {
                this.vat_nr_accountantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public string vat_nr_fiscal_unit {
            get {
                return this.vat_nr_fiscal_unitField;
            }
            set {
                this.vat_nr_fiscal_unitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string corr_country {
            get {
                return this.corr_countryField;
            }
            set {
                this.corr_countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public string corr_lang_code {
            get {
                return this.corr_lang_codeField;
            }
            set {
                this.corr_lang_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string corr_postal_code {
            get {
                return this.corr_postal_codeField;
            }
            set {
                this.corr_postal_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<int> corr_house_nr {
            get {
                return this.corr_house_nrField;
            }
            set {
                this.corr_house_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string corr_house_nr_addition {
            get {
                return this.corr_house_nr_additionField;
            }
            set {
                this.corr_house_nr_additionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string corr_address_1 {
            get {
                return this.corr_address_1Field;
            }
            set {
                this.corr_address_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public string corr_address_2 {
            get {
                return this.corr_address_2Field;
            }
            set {
                this.corr_address_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public string corr_address_3 {
            get {
                return this.corr_address_3Field;
            }
            set {
                this.corr_address_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string corr_city {
            get {
                return this.corr_cityField;
            }
            set {
                this.corr_cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string corr_contact {
            get {
                return this.corr_contactField;
            }
            set {
                this.corr_contactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public string bank_account_nr {
            get {
                return this.bank_account_nrField;
            }
            set {
                this.bank_account_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string bank_curr_code {
            get {
                return this.bank_curr_codeField;
            }
            set {
                this.bank_curr_codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<bool> is_blocked {
            get {
                return this.is_blockedField;
            }
            set {
                this.is_blockedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string xml_definition_vat {
            get {
                return this.xml_definition_vatField;
            }
            set {
                this.xml_definition_vatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<int> stylesheet_vat {
            get {
                return this.stylesheet_vatField;
            }
            set {
                this.stylesheet_vatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public string stylesheet_vat_text {
            get {
                return this.stylesheet_vat_textField;
            }
            set {
                this.stylesheet_vat_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<int> contact_type {
            get {
                return this.contact_typeField;
            }
            set {
                this.contact_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public string contact_type_text {
            get {
                return this.contact_type_textField;
            }
            set {
                this.contact_type_textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string contact_id {
            get {
                return this.contact_idField;
            }
            set {
                this.contact_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public string contact_name {
            get {
                return this.contact_nameField;
            }
            set {
                this.contact_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public string contact_telephone {
            get {
                return this.contact_telephoneField;
            }
            set {
                this.contact_telephoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=54)]
        public System.Nullable<System.DateTime> date_trial_posting {
            get {
                return this.date_trial_postingField;
            }
            set {
                this.date_trial_postingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public System.Nullable<bool> details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public System.Nullable<bool> backup_made {
            get {
                return this.backup_madeField;
            }
            set {
                this.backup_madeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:admdat:admdat")]
    public class pi_dscontext2ItmpBnkacc {
        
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
