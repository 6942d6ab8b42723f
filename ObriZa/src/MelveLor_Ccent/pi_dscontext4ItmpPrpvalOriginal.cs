namespace ObriZa.MelveLor_Ccent
{



    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:com.exact.efe:ccent:ccent")]
    public class pi_dscontext4ItmpPrpvalOriginal
    {

        private string entity_type_textField;

        private int? prop_typeField;

        private string prop_type_textField;

        private decimal? prop_value_decimalField;

        private long? prop_value_integerField;

        private bool? prop_value_logicalField;

        private decimal? prop_value_range_minField;

        private decimal? prop_value_range_maxField;

        private System.DateTime? prop_value_dateField;

        private int? prop_value_choiceField;

        private int? prop_value_choice_keyField;

        private string prop_value_characterField;

        private string euserid_lcField;

        private System.DateTime? date_lcField;

        private string time_lcField;

        private bool? record_to_handleField;

        private bool? record_with_errorField;

        private string field_listField;

        private int adm_nrField;

        private bool adm_nrFieldSpecified;

        private string entity_codeField;

        private int entity_typeField;

        private bool entity_typeFieldSpecified;

        private string prop_codeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public string entity_type_text
        {
            get
            {
                return this.entity_type_textField;
            }
            set
            {
                this.entity_type_textField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public int? prop_type
        {
            get
            {
                return this.prop_typeField;
            }
            set
            {
                this.prop_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public string prop_type_text
        {
            get
            {
                return this.prop_type_textField;
            }
            set
            {
                this.prop_type_textField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public decimal? prop_value_decimal
        {
            get
            {
                return this.prop_value_decimalField;
            }
            set
            {
                this.prop_value_decimalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public long? prop_value_integer
        {
            get
            {
                return this.prop_value_integerField;
            }
            set
            {
                this.prop_value_integerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public bool? prop_value_logical
        {
            get
            {
                return this.prop_value_logicalField;
            }
            set
            {
                this.prop_value_logicalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 6)]
        public decimal? prop_value_range_min
        {
            get
            {
                return this.prop_value_range_minField;
            }
            set
            {
                this.prop_value_range_minField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 7)]
        public decimal? prop_value_range_max
        {
            get
            {
                return this.prop_value_range_maxField;
            }
            set
            {
                this.prop_value_range_maxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true, Order = 8)]
        public System.DateTime? prop_value_date
        {
            get
            {
                return this.prop_value_dateField;
            }
            set
            {
                this.prop_value_dateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 9)]
        public int? prop_value_choice
        {
            get
            {
                return this.prop_value_choiceField;
            }
            set
            {
                this.prop_value_choiceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 10)]
        public int? prop_value_choice_key
        {
            get
            {
                return this.prop_value_choice_keyField;
            }
            set
            {
                this.prop_value_choice_keyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 11)]
        public string prop_value_character
        {
            get
            {
                return this.prop_value_characterField;
            }
            set
            {
                this.prop_value_characterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 12)]
        public string euserid_lc
        {
            get
            {
                return this.euserid_lcField;
            }
            set
            {
                this.euserid_lcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true, Order = 13)]
        public System.DateTime? date_lc
        {
            get
            {
                return this.date_lcField;
            }
            set
            {
                this.date_lcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 14)]
        public string time_lc
        {
            get
            {
                return this.time_lcField;
            }
            set
            {
                this.time_lcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 15)]
        public bool? record_to_handle
        {
            get
            {
                return this.record_to_handleField;
            }
            set
            {
                this.record_to_handleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 16)]
        public bool? record_with_error
        {
            get
            {
                return this.record_with_errorField;
            }
            set
            {
                this.record_with_errorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 17)]
        public string field_list
        {
            get
            {
                return this.field_listField;
            }
            set
            {
                this.field_listField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int adm_nr
        {
            get
            {
                return this.adm_nrField;
            }
            set
            {
                this.adm_nrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adm_nrSpecified
        {
            get
            {
                return this.adm_nrFieldSpecified;
            }
            set
            {
                this.adm_nrFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string entity_code
        {
            get
            {
                return this.entity_codeField;
            }
            set
            {
                this.entity_codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entity_type
        {
            get
            {
                return this.entity_typeField;
            }
            set
            {
                this.entity_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entity_typeSpecified
        {
            get
            {
                return this.entity_typeFieldSpecified;
            }
            set
            {
                this.entity_typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string prop_code
        {
            get
            {
                return this.prop_codeField;
            }
            set
            {
                this.prop_codeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:com.exact.efe:ccent:ccent")]
    public class pi_dscontext4ItmpStexob
    {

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public int? seqnr_stexob_key
        {
            get
            {
                return this.seqnr_stexob_keyField;
            }
            set
            {
                this.seqnr_stexob_keyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public string import_document
        {
            get
            {
                return this.import_documentField;
            }
            set
            {
                this.import_documentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public string full_path
        {
            get
            {
                return this.full_pathField;
            }
            set
            {
                this.full_pathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public bool? use_fixed_location
        {
            get
            {
                return this.use_fixed_locationField;
            }
            set
            {
                this.use_fixed_locationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public string object_location
        {
            get
            {
                return this.object_locationField;
            }
            set
            {
                this.object_locationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary", IsNullable = true, Order = 6)]
        public byte[] document
        {
            get
            {
                return this.documentField;
            }
            set
            {
                this.documentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true, Order = 7)]
        public System.DateTime? expiry_date
        {
            get
            {
                return this.expiry_dateField;
            }
            set
            {
                this.expiry_dateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        public int? table_id
        {
            get
            {
                return this.table_idField;
            }
            set
            {
                this.table_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 9)]
        public string euserid_lc
        {
            get
            {
                return this.euserid_lcField;
            }
            set
            {
                this.euserid_lcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true, Order = 10)]
        public System.DateTime? date_lc
        {
            get
            {
                return this.date_lcField;
            }
            set
            {
                this.date_lcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 11)]
        public string time_lc
        {
            get
            {
                return this.time_lcField;
            }
            set
            {
                this.time_lcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 12)]
        public string handle_actions
        {
            get
            {
                return this.handle_actionsField;
            }
            set
            {
                this.handle_actionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 13)]
        public bool? record_to_handle
        {
            get
            {
                return this.record_to_handleField;
            }
            set
            {
                this.record_to_handleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 14)]
        public bool? record_with_error
        {
            get
            {
                return this.record_with_errorField;
            }
            set
            {
                this.record_with_errorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 15)]
        public string field_list
        {
            get
            {
                return this.field_listField;
            }
            set
            {
                this.field_listField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_1
        {
            get
            {
                return this.key_value_1Field;
            }
            set
            {
                this.key_value_1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_2
        {
            get
            {
                return this.key_value_2Field;
            }
            set
            {
                this.key_value_2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_3
        {
            get
            {
                return this.key_value_3Field;
            }
            set
            {
                this.key_value_3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_4
        {
            get
            {
                return this.key_value_4Field;
            }
            set
            {
                this.key_value_4Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_5
        {
            get
            {
                return this.key_value_5Field;
            }
            set
            {
                this.key_value_5Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_6
        {
            get
            {
                return this.key_value_6Field;
            }
            set
            {
                this.key_value_6Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_7
        {
            get
            {
                return this.key_value_7Field;
            }
            set
            {
                this.key_value_7Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string document_type
        {
            get
            {
                return this.document_typeField;
            }
            set
            {
                this.document_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string category_code
        {
            get
            {
                return this.category_codeField;
            }
            set
            {
                this.category_codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int seqnr_stexob
        {
            get
            {
                return this.seqnr_stexobField;
            }
            set
            {
                this.seqnr_stexobField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool seqnr_stexobSpecified
        {
            get
            {
                return this.seqnr_stexobFieldSpecified;
            }
            set
            {
                this.seqnr_stexobFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:com.exact.efe:ccent:ccent")]
    public class pi_dscontext4ItmpStexobOriginal
    {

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public int? seqnr_stexob_key
        {
            get
            {
                return this.seqnr_stexob_keyField;
            }
            set
            {
                this.seqnr_stexob_keyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public string import_document
        {
            get
            {
                return this.import_documentField;
            }
            set
            {
                this.import_documentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public string full_path
        {
            get
            {
                return this.full_pathField;
            }
            set
            {
                this.full_pathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public bool? use_fixed_location
        {
            get
            {
                return this.use_fixed_locationField;
            }
            set
            {
                this.use_fixed_locationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public string object_location
        {
            get
            {
                return this.object_locationField;
            }
            set
            {
                this.object_locationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary", IsNullable = true, Order = 6)]
        public byte[] document
        {
            get
            {
                return this.documentField;
            }
            set
            {
                this.documentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true, Order = 7)]
        public System.DateTime? expiry_date
        {
            get
            {
                return this.expiry_dateField;
            }
            set
            {
                this.expiry_dateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        public int? table_id
        {
            get
            {
                return this.table_idField;
            }
            set
            {
                this.table_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 9)]
        public string euserid_lc
        {
            get
            {
                return this.euserid_lcField;
            }
            set
            {
                this.euserid_lcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true, Order = 10)]
        public System.DateTime? date_lc
        {
            get
            {
                return this.date_lcField;
            }
            set
            {
                this.date_lcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 11)]
        public string time_lc
        {
            get
            {
                return this.time_lcField;
            }
            set
            {
                this.time_lcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 12)]
        public string handle_actions
        {
            get
            {
                return this.handle_actionsField;
            }
            set
            {
                this.handle_actionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 13)]
        public bool? record_to_handle
        {
            get
            {
                return this.record_to_handleField;
            }
            set
            {
                this.record_to_handleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 14)]
        public bool? record_with_error
        {
            get
            {
                return this.record_with_errorField;
            }
            set
            {
                this.record_with_errorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 15)]
        public string field_list
        {
            get
            {
                return this.field_listField;
            }
            set
            {
                this.field_listField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_1
        {
            get
            {
                return this.key_value_1Field;
            }
            set
            {
                this.key_value_1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_2
        {
            get
            {
                return this.key_value_2Field;
            }
            set
            {
                this.key_value_2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_3
        {
            get
            {
                return this.key_value_3Field;
            }
            set
            {
                this.key_value_3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_4
        {
            get
            {
                return this.key_value_4Field;
            }
            set
            {
                this.key_value_4Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_5
        {
            get
            {
                return this.key_value_5Field;
            }
            set
            {
                this.key_value_5Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_6
        {
            get
            {
                return this.key_value_6Field;
            }
            set
            {
                this.key_value_6Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key_value_7
        {
            get
            {
                return this.key_value_7Field;
            }
            set
            {
                this.key_value_7Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string document_type
        {
            get
            {
                return this.document_typeField;
            }
            set
            {
                this.document_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string category_code
        {
            get
            {
                return this.category_codeField;
            }
            set
            {
                this.category_codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int seqnr_stexob
        {
            get
            {
                return this.seqnr_stexobField;
            }
            set
            {
                this.seqnr_stexobField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool seqnr_stexobSpecified
        {
            get
            {
                return this.seqnr_stexobFieldSpecified;
            }
            set
            {
                this.seqnr_stexobFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:com.exact.efe:ccent:ccent")]
    public class pi_dscontext4Ttvariables
    {

        private bool? test_modeField;

        private bool? warnings_allowedField;

        private string field_listField;

        private bool? header_onlyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public bool? test_mode
        {
            get
            {
                return this.test_modeField;
            }
            set
            {
                this.test_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public bool? warnings_allowed
        {
            get
            {
                return this.warnings_allowedField;
            }
            set
            {
                this.warnings_allowedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public string field_list
        {
            get
            {
                return this.field_listField;
            }
            set
            {
                this.field_listField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public bool? header_only
        {
            get
            {
                return this.header_onlyField;
            }
            set
            {
                this.header_onlyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "update", WrapperNamespace = "urn:com.exact.efe:ccent:ccent")]
    public class updateRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:com.exact.efe:ccent:ccent", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string pi_csecurity_data;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:com.exact.efe:ccent:ccent", Order = 1)]
        public pi_dscontext4 pi_dscontext4;

        public updateRequest()
        {
        }

        public updateRequest(string pi_csecurity_data, pi_dscontext4 pi_dscontext4)
        {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext4 = pi_dscontext4;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "updateResponse", WrapperNamespace = "urn:com.exact.efe:ccent:ccent")]
    public class updateResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:com.exact.efe:ccent:ccent", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string result;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:com.exact.efe:ccent:ccent", Order = 1)]
        public po_dscontext po_dscontext;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:com.exact.efe:ccent:ccent", Order = 2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? po_lok;

        public updateResponse()
        {
        }

        public updateResponse(string result, po_dscontext po_dscontext, bool? po_lok)
        {
            this.result = result;
            this.po_dscontext = po_dscontext;
            this.po_lok = po_lok;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:com.exact.efe:ccent:ccent")]
    public class pi_dscontext5
    {

        private pi_dscontext5ItmpCcent[] itmpCcentField;

        private pi_dscontext5Ttvariables[] ttvariablesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itmpCcent", Order = 0)]
        public pi_dscontext5ItmpCcent[] itmpCcent
        {
            get
            {
                return this.itmpCcentField;
            }
            set
            {
                this.itmpCcentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order = 1)]
        public pi_dscontext5Ttvariables[] ttvariables
        {
            get
            {
                return this.ttvariablesField;
            }
            set
            {
                this.ttvariablesField = value;
            }
        }
    }
}
