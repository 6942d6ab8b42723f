using System.Collections.Generic;

// The JSON answers of the Informer API that the Informer connector reads.
namespace ObriZa.InformerServices
{
    /// <summary>
    /// Answer of "reports/column-balance": per account its data and its results per year.
    /// </summary>
    public class RootColumnBalance
    {
        public Dictionary<string, ColumnBalance> Column_Balance { get; set; }
    }

    public class ColumnBalance
    {
        public ColumnBalanceData Data { get; set; }
        public Dictionary<string, ColumnBalanceResult> Results { get; set; }
    }

    public class ColumnBalanceData
    {
        public string Number { get; set; }
        public string Description { get; set; }
        public string Rgs_Code { get; set; }
    }

    public class ColumnBalanceResult
    {
        public decimal Saldi_Balance_Debet { get; set; }
        public decimal Saldi_Balance_Credit { get; set; }
    }

    /// <summary>
    /// Answer of "administration": the one administration of the key.
    /// </summary>
    public class RootAdministration
    {
        public Administration Administration { get; set; }
    }

    public class Administration
    {
        public string Company_Name { get; set; }
    }
}
