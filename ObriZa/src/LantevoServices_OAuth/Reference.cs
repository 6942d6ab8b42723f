// The OAuth web-service proxies of the Lantevo connectors (ProcessXml, Finder), written in wsdl.exe's form with the members the connectors call.
namespace ObriZa.LantevoServices_OAuth {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lantevo.com/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.lantevo.com/", IsNullable=false)]
    public partial class Header : System.Web.Services.Protocols.SoapHeader {
        
        private string AccessTokenField;
        
        private string CompanyCodeField;
        
        /// <remarks/>
        public string AccessToken {
            get {
                return this.AccessTokenField;
            }
            set {
                this.AccessTokenField = value;
            }
        }
        
        /// <remarks/>
        public string CompanyCode {
            get {
                return this.CompanyCodeField;
            }
            set {
                this.CompanyCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ProcessXmlSoap", Namespace="http://www.lantevo.com/")]
    public partial class ProcessXml : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private Header headerValueField;
        
        /// <remarks/>
        public Header HeaderValue {
            get {
                return this.headerValueField;
            }
            set {
                this.headerValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("HeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lantevo.com/ProcessXmlDocument", RequestNamespace="http://www.lantevo.com/", ResponseNamespace="http://www.lantevo.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode ProcessXmlDocument(System.Xml.XmlNode xmlRequest) {
            object[] results = this.Invoke("ProcessXmlDocument", new object[] {
                        xmlRequest});
            return ((System.Xml.XmlNode)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FinderSoap", Namespace="http://www.lantevo.com/")]
    public partial class Finder : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private Header headerValueField;
        
        /// <remarks/>
        public Header HeaderValue {
            get {
                return this.headerValueField;
            }
            set {
                this.headerValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("HeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lantevo.com/Search", RequestNamespace="http://www.lantevo.com/", ResponseNamespace="http://www.lantevo.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Search(string type, string pattern, int field, int firstRow, int maxRows, [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfString")] [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)] string[][] options, out FinderData data) {
            object[] results = this.Invoke("Search", new object[] {
                        type, pattern, field, firstRow, maxRows, options});
            data = ((FinderData)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lantevo.com/")]
    public partial class FinderData {
        
        private string[][] ItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfString")]
        [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        public string[][] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
    }
}
