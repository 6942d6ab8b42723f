/*
 * Defines plain data holders for administrations, account period totals, accounts, cost units,
 * cost centres, journal entry lines and token state. Each public property only reads or writes its
 * private backing field. No class here validates, converts or computes anything: strings stay null
 * and numbers stay 0 until a caller sets them.
 */
using System;

namespace ObriZa.Multivers
{
    /// <summary>
    /// Pairs an administration identifier with its description, both stored as given.
    /// </summary>
    public class AdministrationInfo
    {
        private string AdministrationIdField;

        private string DescriptionField;

			public string AdministrationId {
				get {
					return this.AdministrationIdField;
				}
				set {
					this.AdministrationIdField = value;
				}
			}

			public string Description {
				get {
					return this.DescriptionField;
				}
				set {
					this.DescriptionField = value;
				}
			}
		}
	/// <summary>
	/// Holds budget, credit and debit amounts for one account, fiscal year and period. The three
	/// amounts are kept apart, and no net value is derived here.
	/// </summary>
	public class AccountPeriodTotalInfo {
		
		private string AccountIdField;
		
		/// <summary>
		/// Decimal amounts keep whatever scale the caller sets; no rounding is applied.
		/// </summary>
		private decimal BudgetAmountField;
		
		private decimal CreditAmountField;
		
		private decimal DebitAmountField;
		
        private int FiscalYearField;

        /// <summary>
        /// The period is named PeriodId here but PeriodNumber in JournalEntryLineInfo, so mapping
        /// code must match the two by hand.
        /// </summary>
        private int PeriodIdField;

			public string AccountId {
				get {
					return this.AccountIdField;
				}
				set {
					this.AccountIdField = value;
				}
			}

			public decimal BudgetAmount {
				get {
					return this.BudgetAmountField;
				}
				set {
					this.BudgetAmountField = value;
				}
			}

			public decimal CreditAmount {
				get {
					return this.CreditAmountField;
				}
				set {
					this.CreditAmountField = value;
				}
			}

			public decimal DebitAmount {
				get {
					return this.DebitAmountField;
				}
				set {
					this.DebitAmountField = value;
				}
			}

			public int FiscalYear {
				get {
					return this.FiscalYearField;
				}
				set {
					this.FiscalYearField = value;
				}
			}

			public int PeriodId {
				get {
					return this.PeriodIdField;
				}
				set {
					this.PeriodIdField = value;
				}
			}
		}

    /// <summary>
    /// Describes one account for one fiscal year, so the same AccountId can appear once per year.
    /// </summary>
    public class AccountInfo
    {
        /// <summary>
        /// The three category fields are free strings with no fixed order or meaning enforced here.
        /// </summary>
        private string AccountCategory1Field;
        private string AccountCategory2Field;
        private string AccountCategory3Field;
        private string AccountIdField;

        /// <summary>
        /// The account type is a bare int, and no mapping to named types exists in this file.
        /// </summary>
        private int AccountTypeField;

        private string DescriptionField;

        private int FiscalYearField;

        public string AccountCategory1
        {
            get
            {
                return this.AccountCategory1Field;
            }
            set
            {
                this.AccountCategory1Field = value;
            }
        }

        public string AccountCategory2
        {
            get
            {
                return this.AccountCategory2Field;
            }
            set
            {
                this.AccountCategory2Field = value;
            }
        }

        public string AccountCategory3
        {
            get
            {
                return this.AccountCategory3Field;
            }
            set
            {
                this.AccountCategory3Field = value;
            }
        }

        public string AccountId
        {
            get
            {
                return this.AccountIdField;
            }
            set
            {
                this.AccountIdField = value;
            }
        }

        public int AccountType
        {
            get
            {
                return this.AccountTypeField;
            }
            set
            {
                this.AccountTypeField = value;
            }
        }

        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }

        public int FiscalYear
        {
            get
            {
                return this.FiscalYearField;
            }
            set
            {
                this.FiscalYearField = value;
            }
        }
    }

    /// <summary>
    /// Pairs a cost unit identifier with its description.
    /// </summary>
    public class CostUnitInfo
    {
        private string CostUnitIdField;
        private string DescriptionField;

        public string CostUnitId
        {
            get
            {
                return this.CostUnitIdField;
            }
            set
            {
                this.CostUnitIdField = value;
            }
        }

        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
    }


    /// <summary>
    /// Pairs a cost centre identifier with its description.
    /// </summary>
    public class CostCentreInfo
    {
        private string CostCentreIdField;

        private string DescriptionField;

        public string CostCentreId
        {
            get
            {
                return this.CostCentreIdField;
            }
            set
            {
                this.CostCentreIdField = value;
            }
        }

        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
    }

    /// <summary>
    /// One journal line links an account to an optional cost centre and cost unit by identifier
    /// string. It holds separate debit and credit amounts for a fiscal year and period.
    /// </summary>
    public class JournalEntryLineInfo
    {
        private string AccountIdField;

        private string CostCentreIdField;

        private string CostUnitIdField;

        /// <summary>
        /// Credit and debit are independent: both may be nonzero on one line, and neither is
        /// checked for sign.
        /// </summary>
        private decimal CreditAmountField;

        private decimal DebitAmountField;

        private int FiscalYearField;

        private int PeriodNumberField;

        public string AccountId
        {
            get
            {
                return this.AccountIdField;
            }
            set
            {
                this.AccountIdField = value;
            }
        }

        public string CostCentreId
        {
            get
            {
                return this.CostCentreIdField;
            }
            set
            {
                this.CostCentreIdField = value;
            }
        }

        public string CostUnitId
        {
            get
            {
                return this.CostUnitIdField;
            }
            set
            {
                this.CostUnitIdField = value;
            }
        }

        public decimal CreditAmount
        {
            get
            {
                return this.CreditAmountField;
            }
            set
            {
                this.CreditAmountField = value;
            }
        }

        public decimal DebitAmount
        {
            get
            {
                return this.DebitAmountField;
            }
            set
            {
                this.DebitAmountField = value;
            }
        }

        public int FiscalYear
        {
            get
            {
                return this.FiscalYearField;
            }
            set
            {
                this.FiscalYearField = value;
            }
        }

        public int PeriodNumber
        {
            get
            {
                return this.PeriodNumberField;
            }
            set
            {
                this.PeriodNumberField = value;
            }
        }
    }

    /// <summary>
    /// Holds token data: an access token, its type, a lifetime value, a refresh token and a scope.
    /// The properties are named Access_Token, Token_Type, Expires_In, Refresh_Token and Scope.
    /// </summary>
    public class Unit4MultiversState
    {
        private string access_tokenField;
        private string token_typeField;
        /// <summary>
        /// Stored as a plain count; nothing here turns it into a point in time or checks for
        /// expiry.
        /// </summary>
        private Int32 expires_inField;
        private string refresh_tokenField;
        /// <summary>
        /// The backing field is named core_scopeField, but the public property exposing it is
        /// Scope.
        /// </summary>
        private string core_scopeField;

        public string Access_Token
        {
            get
            {
                return access_tokenField;
            }
            set
            {
                access_tokenField = value;
            }
        }

        public string Token_Type
        {
            get
            {
                return token_typeField;
            }
            set
            {
                token_typeField = value;
            }
        }

        public Int32 Expires_In
        {
            get
            {
                return expires_inField;
            }
            set
            {
                expires_inField = value;
            }
        }

        public string Refresh_Token
        {
            get
            {
                return refresh_tokenField;
            }
            set
            {
                refresh_tokenField = value;
            }
        }

        public String Scope
        {
            get
            {
                return core_scopeField;
            }
            set
            {
                core_scopeField = value;
            }
        }
    }
}
