namespace ObriZa.Galbemex_eAccounting.Models{
    /// <summary>
    /// A ledger account of one fiscal year, as read from /accounts/{fiscalyearId}.
    /// </summary>
    public class Account{
        public string FiscalYearId{ get; set; }

        public string Number{ get; set; }

        public string ReferenceCode{ get; set; }
    }

    /// <summary>
    /// The balance of a ledger account up to a date, as read from /accountbalances/{date}.
    /// </summary>
    public class AccountBalance{
        public string AccountNumber{ get; set; }

        public string AccountName{ get; set; }

        public decimal Balance{ get; set; }
    }
}
