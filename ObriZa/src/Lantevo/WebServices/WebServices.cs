// Data contracts of the Lantevo budget service (WCF) that QueryRequest.cs, CommandRequest.cs, GetBudgetTotalResult.cs and BudgetServiceClient.cs name, with the members the connectors use.
namespace Lantevo.WebServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Query", Namespace="http://schemas.datacontract.org/2004/07/Lantevo.WebServices")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Lantevo.WebServices.BudgetService.GetBudgetByCostCenter))]
    public class Query : System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryResult", Namespace="http://schemas.datacontract.org/2004/07/Lantevo.WebServices")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Lantevo.WebServices.BudgetService.GetBudgetTotalsResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Lantevo.WebServices.BudgetService.GetBudgetTotalResult))]
    public class QueryResult : System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Command", Namespace="http://schemas.datacontract.org/2004/07/Lantevo.WebServices")]
    public class Command : System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
    }
}

namespace Lantevo.WebServices.Shared
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticationHeader", Namespace="http://schemas.datacontract.org/2004/07/Lantevo.WebServices.Shared")]
    public class AuthenticationHeader : System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccessTokenField;
        
        private string CompanyCodeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessToken
        {
            get
            {
                return this.AccessTokenField;
            }
            set
            {
                this.AccessTokenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyCode
        {
            get
            {
                return this.CompanyCodeField;
            }
            set
            {
                this.CompanyCodeField = value;
            }
        }
    }
}

namespace Lantevo.WebServices.BudgetService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetBudgetByCostCenter", Namespace="http://schemas.datacontract.org/2004/07/Lantevo.WebServices.BudgetService")]
    public class GetBudgetByCostCenter : Query
    {
        
        private string CodeField;
        
        private int YearField;
        
        private int PeriodFromField;
        
        private int PeriodToField;
        
        private bool IncludeFinalField;
        
        private bool IncludeProvisionalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code
        {
            get
            {
                return this.CodeField;
            }
            set
            {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Year
        {
            get
            {
                return this.YearField;
            }
            set
            {
                this.YearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PeriodFrom
        {
            get
            {
                return this.PeriodFromField;
            }
            set
            {
                this.PeriodFromField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PeriodTo
        {
            get
            {
                return this.PeriodToField;
            }
            set
            {
                this.PeriodToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeFinal
        {
            get
            {
                return this.IncludeFinalField;
            }
            set
            {
                this.IncludeFinalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeProvisional
        {
            get
            {
                return this.IncludeProvisionalField;
            }
            set
            {
                this.IncludeProvisionalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetBudgetTotalsResult", Namespace="http://schemas.datacontract.org/2004/07/Lantevo.WebServices.BudgetService")]
    public class GetBudgetTotalsResult : QueryResult
    {
        
        private GetBudgetTotalResult[] BudgetTotalsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GetBudgetTotalResult[] BudgetTotals
        {
            get
            {
                return this.BudgetTotalsField;
            }
            set
            {
                this.BudgetTotalsField = value;
            }
        }
    }
}
