using System.Xml.Serialization;

namespace ObriZa.MelveLor_Ledger {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ledger:ledger")]
public class pi_dscontext4ItmpLedgerStbent {
    
    private string level_codeField;
    
    private System.Nullable<int> documentsField;
    
    private string euserid_lcField;
    
    private System.Nullable<System.DateTime> date_lcField;
    
    private string time_lcField;
    
    private System.Nullable<bool> record_to_handleField;
    
    private System.Nullable<bool> record_with_errorField;
    
    private string field_listField;
    
    private int adm_nrField;
    
    private bool adm_nrFieldSpecified;
    
    private string acc_nrField;
    
    private string structure_codeField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
    public string level_code {
        get {
            return this.level_codeField;
        }
        set {
            this.level_codeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
    public System.Nullable<int> documents {
        get {
            return this.documentsField;
        }
        set {
            this.documentsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
    public string euserid_lc {
        get {
            return this.euserid_lcField;
        }
        set {
            this.euserid_lcField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=3)]
    public System.Nullable<System.DateTime> date_lc {
        get {
            return this.date_lcField;
        }
        set {
            this.date_lcField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
    public string time_lc {
        get {
            return this.time_lcField;
        }
        set {
            this.time_lcField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
    public System.Nullable<bool> record_to_handle {
        get {
            return this.record_to_handleField;
        }
        set {
            this.record_to_handleField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
    public System.Nullable<bool> record_with_error {
        get {
            return this.record_with_errorField;
        }
        set {
            this.record_with_errorField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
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
    public string acc_nr {
        get {
            return this.acc_nrField;
        }
        set {
            this.acc_nrField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string structure_code {
        get {
            return this.structure_codeField;
        }
        set {
            this.structure_codeField = value;
        }
    }
}
}
