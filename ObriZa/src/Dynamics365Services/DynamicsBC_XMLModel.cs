/*
 * Plain data classes shaped like the JSON answers of a Business Central web service: environment
 * lists, companies, trial balance lines and general ledger entries with their dimension values.
 * Lists sit in a property named value, as in OData answers, and GeneralLedgerEntries also carries
 * the link to a further page.
 */
using System;
using System.Xml.Serialization;

namespace ObriZa.Dynamics365Services
{
    /// <summary>
    /// Groups the tenant, environment and company that together point at one company's books.
    /// </summary>
    public class MS_Dyn_365bc_Administratie
    {
        public string TenantId { get; set; }
        public string Environment { get; set; }
        public string CompanyId { get; set; }
        public string CompanyName { get; set; }
    }

    public class bcEnvironments
    {
        /// <summary>
        /// The environments come wrapped in a value array, as in any OData collection answer.
        /// </summary>
        public bcEnvironment[] value { get; set; }
    }

    public class bcEnvironment
    {
        public string aadTenantId { get; set; }
        public string applicationFamily { get; set; }
        public string type { get; set; }
        public string name { get; set; }
        public string countryCode { get; set; }
        public string webServiceUrl { get; set; }
        public string webClientLoginUrl { get; set; }
    }

    public class Companies
    {
        public string odatacontext { get; set; }
        public Company[] value { get; set; }
    }

    public class Company
    {
        public string id { get; set; }
        public string systemVersion { get; set; }
        public string name { get; set; }
        public string displayName { get; set; }
        public string businessProfileId { get; set; }
    }

    public class TrialBalance
    {
        public string odatacontext { get; set; }
        public TrialBalanceLine[] value { get; set; }
    }

    public class TrialBalanceLine
    {
        public string odataetag { get; set; }
        public string number { get; set; }
        public string accountId { get; set; }
        public string accountType { get; set; }
        public string display { get; set; }
        /// <summary>
        /// Amounts are kept as text here, so a caller must parse them before doing sums.
        /// </summary>
        public string totalDebit { get; set; }
        public string totalCredit { get; set; }
        public string balanceAtDateDebit { get; set; }
        public string balanceAtDateCredit { get; set; }
        public string dateFilter { get; set; }
        public Account account { get; set; }
    }

    /// <summary>
    /// The account that a trial balance line belongs to; no field of it is read.
    /// </summary>
    public class Account
    {
    }

    /// <summary>
    /// Answer of generalLedgerEntries: the entries with their dimension values.
    /// </summary>
    public class GeneralLedgerEntries
    {
        public System.Collections.Generic.List<GeneralLedgerEntry> value { get; set; }
        [Newtonsoft.Json.JsonProperty("@odata.nextLink")]
        public string odatanextLink { get; set; }
    }

    public class GeneralLedgerEntry
    {
        public DateTime postingDate { get; set; }
        public string accountNumber { get; set; }
        /// <summary>
        /// Unlike the trial balance lines, ledger entry amounts bind straight to decimal.
        /// </summary>
        public decimal debitAmount { get; set; }
        public decimal creditAmount { get; set; }
        /// <summary>
        /// Stays null when the answer has no dimensions for the entry.
        /// </summary>
        public System.Collections.Generic.List<GeneralLedgerEntryDimension> dimensions { get; set; }
    }

    public class GeneralLedgerEntryDimension
    {
        public string code { get; set; }
        public string valueCode { get; set; }
        public string valueDisplayName { get; set; }
    }
}
