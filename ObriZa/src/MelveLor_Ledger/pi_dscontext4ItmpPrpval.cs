using System.Xml.Serialization;

namespace ObriZa.MelveLor_Ledger {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ledger:ledger")]
public class pi_dscontext4ItmpPrpval {
    
    private string entity_type_textField;
    
    private System.Nullable<int> prop_typeField;
    
    private string prop_type_textField;
    
    private System.Nullable<decimal> prop_value_decimalField;
    
    private System.Nullable<long> prop_value_integerField;
    
    private System.Nullable<bool> prop_value_logicalField;
    
    private System.Nullable<decimal> prop_value_range_minField;
    
    private System.Nullable<decimal> prop_value_range_maxField;
    
    private System.Nullable<System.DateTime> prop_value_dateField;
    
    private System.Nullable<int> prop_value_choiceField;
    
    private System.Nullable<int> prop_value_choice_keyField;
    
    private string prop_value_characterField;
    
    private string euserid_lcField;
    
    private System.Nullable<System.DateTime> date_lcField;
    
    private string time_lcField;
    
    private System.Nullable<bool> record_to_handleField;
    
    private System.Nullable<bool> record_with_errorField;
    
    private string field_listField;
    
    private int adm_nrField;
    
    private bool adm_nrFieldSpecified;
    
    private string entity_codeField;
    
    private int entity_typeField;
    
    private bool entity_typeFieldSpecified;
    
    private string prop_codeField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
    public string entity_type_text {
        get {
            return this.entity_type_textField;
        }
        set {
            this.entity_type_textField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
    public System.Nullable<int> prop_type {
        get {
            return this.prop_typeField;
        }
        set {
            this.prop_typeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
    public string prop_type_text {
        get {
            return this.prop_type_textField;
        }
        set {
            this.prop_type_textField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
    public System.Nullable<decimal> prop_value_decimal {
        get {
            return this.prop_value_decimalField;
        }
        set {
            this.prop_value_decimalField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
    public System.Nullable<long> prop_value_integer {
        get {
            return this.prop_value_integerField;
        }
        set {
            this.prop_value_integerField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
    public System.Nullable<bool> prop_value_logical {
        get {
            return this.prop_value_logicalField;
        }
        set {
            this.prop_value_logicalField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
    public System.Nullable<decimal> prop_value_range_min {
        get {
            return this.prop_value_range_minField;
        }
        set {
            this.prop_value_range_minField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
    public System.Nullable<decimal> prop_value_range_max {
        get {
            return this.prop_value_range_maxField;
        }
        set {
            this.prop_value_range_maxField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=8)]
    public System.Nullable<System.DateTime> prop_value_date {
        get {
            return this.prop_value_dateField;
        }
        set {
            this.prop_value_dateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
    public System.Nullable<int> prop_value_choice {
        get {
            return this.prop_value_choiceField;
        }
        set {
            this.prop_value_choiceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
    public System.Nullable<int> prop_value_choice_key {
        get {
            return this.prop_value_choice_keyField;
        }
        set {
            this.prop_value_choice_keyField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
    public string prop_value_character {
        get {
            return this.prop_value_characterField;
        }
        set {
            this.prop_value_characterField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
    public string euserid_lc {
        get {
            return this.euserid_lcField;
        }
        set {
            this.euserid_lcField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=13)]
    public System.Nullable<System.DateTime> date_lc {
        get {
            return this.date_lcField;
        }
        set {
            this.date_lcField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
    public string time_lc {
        get {
            return this.time_lcField;
        }
        set {
            this.time_lcField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
    public System.Nullable<bool> record_to_handle {
        get {
            return this.record_to_handleField;
        }
        set {
            this.record_to_handleField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
    public System.Nullable<bool> record_with_error {
        get {
            return this.record_with_errorField;
        }
        set {
            this.record_with_errorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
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
    public string entity_code {
        get {
            return this.entity_codeField;
        }
        set {
            this.entity_codeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int entity_type {
        get {
            return this.entity_typeField;
        }
        set {
            this.entity_typeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool entity_typeSpecified {
        get {
            return this.entity_typeFieldSpecified;
        }
        set {
            this.entity_typeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string prop_code {
        get {
            return this.prop_codeField;
        }
        set {
            this.prop_codeField = value;
        }
    }
}
}
