/*
 * Keeps all inherited reading logic and overrides only the display name, the PakketID key and
 * BronSoort, which becomes Beide.
 */
using BelvaRix;

namespace ObriZa
{
    public class ExcelAlgemeenPerBalOper_xls_Kostenplaatsen : ExcelAlgemeenPer_xls_Kostenplaatsen
    {
        public override string FinancieelPakket
        {
            get { return "Excel Algemeen Financieel en Operationeel (.xlsx)"; }
        }

        public override string PakketID
        {
            get { return "ExcelAlgemeenBalOper_xls"; }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Beide; }
        }
    }
}
