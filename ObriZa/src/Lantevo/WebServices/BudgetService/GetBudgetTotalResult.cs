namespace Lantevo.WebServices.BudgetService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetBudgetTotalResult", Namespace="http://schemas.datacontract.org/2004/07/Lantevo.WebServices.BudgetService")]
    public class GetBudgetTotalResult : QueryResult
    {
        
        private decimal ActualCreditField;
        
        private decimal ActualDebitField;
        
        private decimal ActualTotalField;
        
        private decimal BudgetCreditField;
        
        private decimal BudgetDebitField;
        
        private decimal BudgetTotalField;
        
        private string Dim1Field;
        
        private string Dim2Field;
        
        private string Dim3Field;
        
        private string Group1Field;
        
        private string Group2Field;
        
        private string Group3Field;
        
        private int PeriodField;
        
        private int YearField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ActualCredit
        {
            get
            {
                return this.ActualCreditField;
            }
            set
            {
                this.ActualCreditField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ActualDebit
        {
            get
            {
                return this.ActualDebitField;
            }
            set
            {
                this.ActualDebitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ActualTotal
        {
            get
            {
                return this.ActualTotalField;
            }
            set
            {
                this.ActualTotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BudgetCredit
        {
            get
            {
                return this.BudgetCreditField;
            }
            set
            {
                this.BudgetCreditField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BudgetDebit
        {
            get
            {
                return this.BudgetDebitField;
            }
            set
            {
                this.BudgetDebitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BudgetTotal
        {
            get
            {
                return this.BudgetTotalField;
            }
            set
            {
                this.BudgetTotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dim1
        {
            get
            {
                return this.Dim1Field;
            }
            set
            {
                this.Dim1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dim2
        {
            get
            {
                return this.Dim2Field;
            }
            set
            {
                this.Dim2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dim3
        {
            get
            {
                return this.Dim3Field;
            }
            set
            {
                this.Dim3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Group1
        {
            get
            {
                return this.Group1Field;
            }
            set
            {
                this.Group1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Group2
        {
            get
            {
                return this.Group2Field;
            }
            set
            {
                this.Group2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Group3
        {
            get
            {
                return this.Group3Field;
            }
            set
            {
                this.Group3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Period
        {
            get
            {
                return this.PeriodField;
            }
            set
            {
                this.PeriodField = value;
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
    }
}
