/*
 * Holds one account number, description and decimal balance as three plain get/set properties with
 * backing fields.
 */
namespace ObriZa
{
    internal class RekSaldo
    {
        private string reknr;
        public string Reknr { get { return reknr; } set { reknr = value; } }

        private string omschr;
        public string Omschr { get { return omschr; } set { omschr = value; } }

        private decimal saldo;
        public decimal Saldo { get { return saldo; } set { saldo = value; } }
    }
}
