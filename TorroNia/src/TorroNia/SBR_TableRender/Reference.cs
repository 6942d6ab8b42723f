namespace TorroNia.SBR_TableRender {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultCommunityMemberships))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDeleteFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultDownloadFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultFileSharingReport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultUploadFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultRenderDocument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IsUniformInstanceServiceResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DoUniformInstanceServiceResult))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
    public partial class ServiceResultCommunityMemberships : ServiceResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
    public partial class ServiceResultDeleteFile : ServiceResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
    public partial class ServiceResultFileSharingReport : ServiceResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
    public enum Setting {
        
        /// <remarks/>
        Language,
        
        /// <remarks/>
        Culture,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceResultUniformRenderDocument))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
    public partial class ServiceResultRenderDocument : ServiceResult {
        
        private byte[] htmlDocumentField;
        
        private byte[] pdfDocumentField;
        
        private string reportMessageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] HtmlDocument {
            get {
                return this.htmlDocumentField;
            }
            set {
                this.htmlDocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PdfDocument {
            get {
                return this.pdfDocumentField;
            }
            set {
                this.pdfDocumentField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
    public partial class ServiceResultUniformRenderDocument : ServiceResultRenderDocument {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
    public partial class IsUniformInstanceServiceResult : ServiceResult {
        
        private bool isUniformField;
        
        /// <remarks/>
        public bool IsUniform {
            get {
                return this.isUniformField;
            }
            set {
                this.isUniformField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
    public partial class DoUniformInstanceServiceResult : ServiceResult {
        
        private byte[] xbrlInstanceDocumentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] XbrlInstanceDocument {
            get {
                return this.xbrlInstanceDocumentField;
            }
            set {
                this.xbrlInstanceDocumentField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
    public partial class UniformArgs {
        
        private string langField;
        
        /// <remarks/>
        public string Lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xbrlone.com/TableRender/")]
    public partial class UniformProcessArgs {
        
        private string langField;
        
        /// <remarks/>
        public string Lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
            }
        }
    }

}
