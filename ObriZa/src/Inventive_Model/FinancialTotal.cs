/*
 * Holds one account's debit and credit amounts for a single year and period, together with an id
 * and an integer stamp, as plain get/set properties with no checks or calculation.
 */
namespace ObriZa.Inventive_Model
{
    public class FinancialTotal
    {
        string _Id;

        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        InventiveAccount _Account;

        public InventiveAccount Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        int _Year;

        public int Year
        {
            get { return _Year; }
            set { _Year = value; }
        }

        int _Period;

        public int Period
        {
            get { return _Period; }
            set { _Period = value; }
        }

        /// <summary>
        /// Debit and credit are kept as two separate decimals; nothing here nets them into one
        /// balance.
        /// </summary>
        decimal _Debet;

        public decimal Debet
        {
            get { return _Debet; }
            set { _Debet = value; }
        }

        decimal _Credit;

        public decimal Credit
        {
            get { return _Credit; }
            set { _Credit = value; }
        }

        int _Stamp;
        public int Stamp
        {
            get { return _Stamp; }
            set { _Stamp = value; }
        }

    }
}
