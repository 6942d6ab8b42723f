/*
 * Keeps all inherited reading logic and overrides only the display name, the PakketID key and
 * BronSoort, which becomes Operationeel.
 */
using BelvaRix;

namespace ObriZa
{
    public class ExcelAlgemeenPerOper_xls_Kostenplaatsen : ExcelAlgemeenPer_xls_Kostenplaatsen
    {
        public override string FinancieelPakket
        {
            get { return "Excel Algemeen Operationeel (.xlsx)"; }
        }

        public override string PakketID
        {
            get { return "ExcelAlgemeenOper_xls"; }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Operationeel; }
        }
    }
}
