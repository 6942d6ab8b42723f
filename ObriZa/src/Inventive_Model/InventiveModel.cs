using System.Collections.Generic;

// The other JSON answers of the Inventive API that the Inventive connector reads (FinancialTotal stands beside it).
namespace ObriZa.Inventive_Model
{
    /// <summary>
    /// The account of a financial total.
    /// </summary>
    public class InventiveAccount
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Answer of "financial/totals".
    /// </summary>
    public class RootFinancialTotals
    {
        public List<FinancialTotal> Data { get; set; }
    }

    /// <summary>
    /// Answer of "general/admin": the companies of the login.
    /// </summary>
    public class RootCompanies
    {
        public List<InventiveCompany> Data { get; set; }
    }

    public class InventiveCompany
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
