namespace TorroNia.SBR_CommunicatorService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultCommunityMemberships))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDeleteFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDownloadFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultFileSharingReport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultUploadFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDepositDocument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultMessagesList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultMessageKenmerk))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public partial class ServiceResult {
        
        private bool successField;
        
        private string userIDField;
        
        /// <remarks/>
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public partial class ServiceResultCommunityMemberships : ServiceResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public partial class ServiceResultDeleteFile : ServiceResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public partial class ServiceResultDownloadFile : ServiceResult {
        
        private byte[] fileStreamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FileStream {
            get {
                return this.fileStreamField;
            }
            set {
                this.fileStreamField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public partial class ServiceResultFileSharingReport : ServiceResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public partial class ServiceResultUploadFile : ServiceResult {
        
        private string fileIDField;
        
        /// <remarks/>
        public string FileID {
            get {
                return this.fileIDField;
            }
            set {
                this.fileIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public enum FileType {
        
        /// <remarks/>
        XBRLInstance,
        
        /// <remarks/>
        XBRLTaxonomy,
        
        /// <remarks/>
        Mapping,
        
        /// <remarks/>
        Databridge,
        
        /// <remarks/>
        Template,
        
        /// <remarks/>
        Other,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public enum FileShareType {
        
        /// <remarks/>
        Community,
        
        /// <remarks/>
        Company,
        
        /// <remarks/>
        User,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public enum Setting {
        
        /// <remarks/>
        Language,
        
        /// <remarks/>
        Culture,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public partial class ServiceResultDepositDocument : ServiceResult {
        
        private string kenmerkField;
        
        private string reportMessageField;
        
        /// <remarks/>
        public string Kenmerk {
            get {
                return this.kenmerkField;
            }
            set {
                this.kenmerkField = value;
            }
        }
        
        /// <remarks/>
        public string ReportMessage {
            get {
                return this.reportMessageField;
            }
            set {
                this.reportMessageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public partial class ServiceResultStatus : ServiceResult {
        
        private string statusField;
        
        private string reportMessageField;
        
        /// <remarks/>
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string ReportMessage {
            get {
                return this.reportMessageField;
            }
            set {
                this.reportMessageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public partial class ServiceResultMessagesList : ServiceResult {
        
        private string[] kenmerkenField;
        
        /// <remarks/>
        public string[] Kenmerken {
            get {
                return this.kenmerkenField;
            }
            set {
                this.kenmerkenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public partial class ServiceResultMessageKenmerk : ServiceResult {
        
        private string kenmerkField;
        
        /// <remarks/>
        public string Kenmerk {
            get {
                return this.kenmerkField;
            }
            set {
                this.kenmerkField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public enum CompanyBusinessNumber {
        
        /// <remarks/>
        KvK,
        
        /// <remarks/>
        Fi,
        
        /// <remarks/>
        BSN,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/communicator")]
    public enum CompanyBusinessRole {
        
        /// <remarks/>
        Intermediair,
        
        /// <remarks/>
        Bedrijf,
    }

}
