/*
 * Data classes of a ledger with no logic of their own: classes linked upward by ParentId, the
 * names administrations give them, accounts, periods, balances per account and period, and budget
 * scenarios. Records point at each other by long ids, and LedgerBalance also carries its period
 * and account as virtual navigation properties. They are read and written as JSON with
 * Newtonsoft.Json, and lists of accounts, periods and balances travel inside the view models sent
 * to the online service.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

#pragma warning disable 1591

namespace Lanlerix.Model
{
    /// <summary>
    /// A class (rubriek) of the chart of classes; OfflineId is the id of the data container in Lanlerix.
    /// </summary>
    public class Class
    {
        public long Id { get; set; }
        /// <summary>
        /// Null for a class that has no parent class.
        /// </summary>
        public long? ParentId { get; set; }
        public string OfflineId { get; set; }
        public string Description { get; set; }
        public bool IsDebit { get; set; }
        public long ExcelRow { get; set; }
    }

    /// <summary>
    /// The name an administration gives to a class.
    /// </summary>
    public class CustomClass
    {
        public long Id { get; set; }
        public long AdministrationId { get; set; }
        public long ClassId { get; set; }
        public string ClassName { get; set; }
    }

    public class LedgerAccount
    {
        public long Id { get; set; }
        public long AdministrationId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Written and read as the member's name, not its number, so renaming an AccountType member
        /// changes the JSON.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public AccountType AccountType { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public SourceType SourceType { get; set; }
        public long? ClassId { get; set; }
    }

    public class LedgerPeriod
    {
        public long Id { get; set; }
        public long AdministrationId { get; set; }
        public int Year { get; set; }
        public int Period { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Description { get; set; }
    }

    public class LedgerBalance
    {
        public long Id { get; set; }
        public long LedgerPeriodId { get; set; }
        public virtual LedgerPeriod LedgerPeriod { get; set; }
        public long LedgerAccountId { get; set; }
        public virtual LedgerAccount LedgerAccount { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
    }

    public class BudgetScenario
    {
        public long Id { get; set; }
        public long AdministrationId { get; set; }
        public string Description { get; set; }
    }
}
