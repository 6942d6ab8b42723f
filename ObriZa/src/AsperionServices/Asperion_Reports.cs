/*
 * LedgerGrouped pairs an array of LedgerGroup rows with one Meta value, in the same shape as the
 * Administrations wrapper. Each LedgerGroup row tags one amount with a book year, a book period, a
 * ledger account and a cost center.
 */
using System.CodeDom.Compiler;
using System.Web.Services;
using System.Xml.Serialization;

namespace ObriZa.AsperionServices 
{
    public class LedgerGrouped
    {
        /// <summary>
        /// Null until _data is set; the setter stores the caller's array reference rather than a
        /// copy.
        /// </summary>
        private LedgerGroup[] _dataField;

        private Meta _metaField;

        public LedgerGroup[] _data
        {
            get
            {
                return this._dataField;
            }
            set
            {
                this._dataField = value;
            }
        }

        public Meta _meta
        {
            get
            {
                return this._metaField;
            }
            set
            {
                this._metaField = value;
            }
        }
    }

    public class LedgerGroup
    {
        /// <summary>
        /// Both int fields default to 0, so a row whose year or period was never set reads as 0
        /// rather than as missing; no range is checked.
        /// </summary>
        private int bookyearField;

        private int bookperiodField;

        private string ledgerAccountIdField;

        private string ledgerAccountDescriptionField;

        /// <summary>
        /// Decimal keeps base-10 amounts exact, so 0.1 plus 0.2 sums to exactly 0.3; it defaults to
        /// 0.
        /// </summary>
        private decimal amountField;

        /// <summary>
        /// Plain string with no allowed set of values; any text, empty or null is accepted.
        /// </summary>
        private string balanceOrProfitLossField;

        /// <summary>
        /// The cost center fields default to null if never set, unlike the numeric fields, which
        /// read as 0.
        /// </summary>
        private string costCenterIdField;

        private string costCenterDescriptionField;

        public int bookyear
        {
            get
            {
                return this.bookyearField;
            }
            set
            {
                this.bookyearField = value;
            }
        }

        public int bookperiod
        {
            get
            {
                return this.bookperiodField;
            }
            set
            {
                this.bookperiodField = value;
            }
        }

        public string ledgerAccountId
        {
            get
            {
                return this.ledgerAccountIdField;
            }
            set
            {
                this.ledgerAccountIdField = value;
            }
        }

        public string ledgerAccountDescription
        {
            get
            {
                return this.ledgerAccountDescriptionField;
            }
            set
            {
                this.ledgerAccountDescriptionField = value;
            }
        }

        /// <summary>
        /// The setter accepts any decimal, negatives included, without rounding or sign checks.
        /// </summary>
        public decimal amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        public string balanceOrProfitLoss
        {
            get
            {
                return this.balanceOrProfitLossField;
            }
            set
            {
                this.balanceOrProfitLossField = value;
            }
        }

        public string costCenterId
        {
            get
            {
                return this.costCenterIdField;
            }
            set
            {
                this.costCenterIdField = value;
            }
        }

        public string costCenterDescription
        {
            get
            {
                return this.costCenterDescriptionField;
            }
            set
            {
                this.costCenterDescriptionField = value;
            }
        }
    }

}
