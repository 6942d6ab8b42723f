// The QuickBooks qbXML response classes the offline connector reads (a trial balance report), in xsd.exe's form with the members it uses.
namespace ObriZa.Quickbooks_Offline {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class QBXML {
        
        /// <summary>
        /// XmlSerializer fills this from the root's QBXMLMsgsRs child and leaves it null when the
        /// response has no such element, so readers must check it before walking further down.
        /// </summary>
        private QBXMLQBXMLMsgsRs QBXMLMsgsRsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public QBXMLQBXMLMsgsRs QBXMLMsgsRs {
            get {
                return this.QBXMLMsgsRsField;
            }
            set {
                this.QBXMLMsgsRsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QBXMLQBXMLMsgsRs {
        
        /// <summary>
        /// The report's cells are reached through the chain root → QBXMLMsgsRs →
        /// GeneralSummaryReportQueryRs → ReportRet → ReportData → DataRow → ColData, and any link
        /// in it can be null.
        /// </summary>
        private QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRs GeneralSummaryReportQueryRsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRs GeneralSummaryReportQueryRs {
            get {
                return this.GeneralSummaryReportQueryRsField;
            }
            set {
                this.GeneralSummaryReportQueryRsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRs {
        
        /// <summary>
        /// XmlElement without a name binds by property name, so renaming a property here also
        /// changes the XML element it expects, and the existing responses would no longer fill it.
        /// </summary>
        private QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRet ReportRetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRet ReportRet {
            get {
                return this.ReportRetField;
            }
            set {
                this.ReportRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRet {
        
        /// <summary>
        /// Only ReportData is mapped from ReportRet, so XmlSerializer skips the report's other
        /// child elements as unknown nodes instead of raising an error.
        /// </summary>
        private QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRetReportData ReportDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRetReportData ReportData {
            get {
                return this.ReportDataField;
            }
            set {
                this.ReportDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRetReportData {
        
        /// <summary>
        /// Because XmlElement("DataRow") is set on an array, each DataRow element directly under
        /// ReportData becomes one array entry in document order, with no wrapping container
        /// element. Three DataRow elements give a three-item array.
        /// </summary>
        private QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRetReportDataDataRow[] DataRowField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DataRow")]
        public QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRetReportDataDataRow[] DataRow {
            get {
                return this.DataRowField;
            }
            set {
                this.DataRowField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRetReportDataDataRow {
        
        /// <summary>
        /// The same flattened form applies one level down: each ColData element in a row becomes
        /// one entry, so a row's cells can be read by position or by their colID attribute.
        /// </summary>
        private QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRetReportDataDataRowColData[] ColDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ColData")]
        public QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRetReportDataDataRowColData[] ColData {
            get {
                return this.ColDataField;
            }
            set {
                this.ColDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRetReportDataDataRowColData {
        
        /// <summary>
        /// This binds the colID attribute as a byte, so only whole numbers from 0 to 255 fit. A
        /// value such as 256, or non-numeric text, makes deserialization throw instead of producing
        /// a row.
        /// </summary>
        private byte colIDField;
        
        /// <summary>
        /// This holds the cell text from the value attribute as a string. Amounts in it are not
        /// converted here, so whoever reads a cell must parse it, and a missing attribute leaves it
        /// null.
        /// </summary>
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte colID {
            get {
                return this.colIDField;
            }
            set {
                this.colIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
