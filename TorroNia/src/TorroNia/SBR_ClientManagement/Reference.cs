namespace TorroNia.SBR_ClientManagement {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultCommunityMemberships))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDeleteFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDownloadFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultFileSharingReport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultUploadFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultRegisterClient))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultCreateSubscription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultChangeSubscriptionStatus))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
    public partial class ServiceResultCommunityMemberships : ServiceResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
    public partial class ServiceResultDeleteFile : ServiceResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
    public partial class ServiceResultFileSharingReport : ServiceResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
    public partial class ServiceResultRegisterClient : ServiceResult {
        
        private string companyKeyField;
        
        private string reportMessageField;
        
        /// <remarks/>
        public string CompanyKey {
            get {
                return this.companyKeyField;
            }
            set {
                this.companyKeyField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
    public partial class ServiceResultCreateSubscription : ServiceResult {
        
        private string companyKeyField;
        
        private string reportMessageField;
        
        private string newUserPasswordField;
        
        /// <remarks/>
        public string CompanyKey {
            get {
                return this.companyKeyField;
            }
            set {
                this.companyKeyField = value;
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
        
        /// <remarks/>
        public string NewUserPassword {
            get {
                return this.newUserPasswordField;
            }
            set {
                this.newUserPasswordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/SemansysClientManagement")]
    public partial class ServiceResultChangeSubscriptionStatus : ServiceResult {
        
        private string reportMessageField;
        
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

}
