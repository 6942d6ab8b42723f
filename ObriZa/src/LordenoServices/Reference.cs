// The NAV web-service proxies of the Lordeno connectors (codeunit WS_Lordeno, page Companies), written in wsdl.exe's form with the members the connectors call.
namespace ObriZa.LordenoServices {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_Lordeno_Binding", Namespace="urn:microsoft-dynamics-schemas/codeunit/WS_Lordeno")]
    public partial class WS_Lordeno : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:microsoft-dynamics-schemas/codeunit/WS_Lordeno:SpeedBookExport", RequestNamespace="urn:microsoft-dynamics-schemas/codeunit/WS_Lordeno", ResponseElementName="SpeedBookExport_Result", ResponseNamespace="urn:microsoft-dynamics-schemas/codeunit/WS_Lordeno", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SpeedBookExport(ref string startDate, ref string endDate, ref Root result) {
            object[] results = this.Invoke("SpeedBookExport", new object[] {
                        startDate, endDate, result});
            startDate = ((string)(results[0]));
            endDate = ((string)(results[1]));
            result = ((Root)(results[2]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Companies_Binding", Namespace="urn:microsoft-dynamics-schemas/page/companies")]
    public partial class Companies_Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:microsoft-dynamics-schemas/page/companies:ReadMultiple", RequestNamespace="urn:microsoft-dynamics-schemas/page/companies", ResponseElementName="ReadMultiple_Result", ResponseNamespace="urn:microsoft-dynamics-schemas/page/companies", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ReadMultiple_Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Companies[] ReadMultiple([System.Xml.Serialization.XmlElementAttribute("filter")] Companies_Filter[] filter, string bookmarkKey, int setSize) {
            object[] results = this.Invoke("ReadMultiple", new object[] {
                        filter, bookmarkKey, setSize});
            return ((Companies[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:microsoft-dynamics-nav/xmlports/speedbookexport")]
    public partial class Root {
        
        private Data[] DataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Data")]
        public Data[] Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:microsoft-dynamics-nav/xmlports/speedbookexport")]
    public partial class Data {
        
        private string GrootboekNrField;
        
        private string OmschrijvingField;
        
        private string SaldoField;
        
        private string KostenplaatscodeField;
        
        private string KostenplaatscodeomschrijvingField;
        
        private string KostendragercodeField;
        
        private string KostendragercodeomschrijvingField;
        
        /// <remarks/>
        public string GrootboekNr {
            get {
                return this.GrootboekNrField;
            }
            set {
                this.GrootboekNrField = value;
            }
        }
        
        /// <remarks/>
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
            }
        }
        
        /// <remarks/>
        public string Saldo {
            get {
                return this.SaldoField;
            }
            set {
                this.SaldoField = value;
            }
        }
        
        /// <remarks/>
        public string Kostenplaatscode {
            get {
                return this.KostenplaatscodeField;
            }
            set {
                this.KostenplaatscodeField = value;
            }
        }
        
        /// <remarks/>
        public string Kostenplaatscodeomschrijving {
            get {
                return this.KostenplaatscodeomschrijvingField;
            }
            set {
                this.KostenplaatscodeomschrijvingField = value;
            }
        }
        
        /// <remarks/>
        public string Kostendragercode {
            get {
                return this.KostendragercodeField;
            }
            set {
                this.KostendragercodeField = value;
            }
        }
        
        /// <remarks/>
        public string Kostendragercodeomschrijving {
            get {
                return this.KostendragercodeomschrijvingField;
            }
            set {
                this.KostendragercodeomschrijvingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:microsoft-dynamics-schemas/page/companies")]
    public partial class Companies {
        
        private string KeyField;
        
        private string NameField;
        
        /// <remarks/>
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                this.KeyField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:microsoft-dynamics-schemas/page/companies")]
    public partial class Companies_Filter {
    }
}
