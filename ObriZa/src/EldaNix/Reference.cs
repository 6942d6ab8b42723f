// The NAV web-service proxies of the EldaNix connector (page ChartOfAccounts, SystemService), written in wsdl.exe's form with the members the connector calls.
namespace EldaNix {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ChartOfAccounts_Binding", Namespace="urn:microsoft-dynamics-schemas/page/chartofaccounts")]
    public partial class ChartOfAccounts_Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:microsoft-dynamics-schemas/page/chartofaccounts:ReadMultiple", RequestNamespace="urn:microsoft-dynamics-schemas/page/chartofaccounts", ResponseElementName="ReadMultiple_Result", ResponseNamespace="urn:microsoft-dynamics-schemas/page/chartofaccounts", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ReadMultiple_Result")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ChartOfAccounts[] ReadMultiple([System.Xml.Serialization.XmlElementAttribute("filter")] ChartOfAccounts_Filter[] filter, string bookmarkKey, int setSize) {
            object[] results = this.Invoke("ReadMultiple", new object[] {
                        filter, bookmarkKey, setSize});
            return ((ChartOfAccounts[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SystemService_Binding", Namespace="urn:microsoft-dynamics-schemas/nav/system/")]
    public partial class SystemService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:microsoft-dynamics-schemas/nav/system/:Companies", RequestNamespace="urn:microsoft-dynamics-schemas/nav/system/", ResponseElementName="Companies_Result", ResponseNamespace="urn:microsoft-dynamics-schemas/nav/system/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return_value")]
        public string[] Companies() {
            object[] results = this.Invoke("Companies", new object[0]);
            return ((string[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:microsoft-dynamics-schemas/page/chartofaccounts")]
    public partial class ChartOfAccounts {
        
        private string NoField;
        
        private string NameField;
        
        private Income_Balance Income_BalanceField;
        
        private decimal Balance_at_DateField;
        
        private decimal Net_ChangeField;
        
        /// <remarks/>
        public string No {
            get {
                return this.NoField;
            }
            set {
                this.NoField = value;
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
        
        /// <remarks/>
        public Income_Balance Income_Balance {
            get {
                return this.Income_BalanceField;
            }
            set {
                this.Income_BalanceField = value;
            }
        }
        
        /// <remarks/>
        public decimal Balance_at_Date {
            get {
                return this.Balance_at_DateField;
            }
            set {
                this.Balance_at_DateField = value;
            }
        }
        
        /// <remarks/>
        public decimal Net_Change {
            get {
                return this.Net_ChangeField;
            }
            set {
                this.Net_ChangeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:microsoft-dynamics-schemas/page/chartofaccounts")]
    public partial class ChartOfAccounts_Filter {
        
        private ChartOfAccounts_Fields FieldField;
        
        private string CriteriaField;
        
        /// <remarks/>
        public ChartOfAccounts_Fields Field {
            get {
                return this.FieldField;
            }
            set {
                this.FieldField = value;
            }
        }
        
        /// <remarks/>
        public string Criteria {
            get {
                return this.CriteriaField;
            }
            set {
                this.CriteriaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:microsoft-dynamics-schemas/page/chartofaccounts")]
    public enum Income_Balance {
        
        /// <remarks/>
        Income_Statement,
        
        /// <remarks/>
        Balance_Sheet,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:microsoft-dynamics-schemas/page/chartofaccounts")]
    public enum ChartOfAccounts_Fields {
        
        /// <remarks/>
        Date_Filter,
    }
}
