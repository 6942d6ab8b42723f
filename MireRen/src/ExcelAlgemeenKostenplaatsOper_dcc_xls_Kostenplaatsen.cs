/*
 * Variant of ExcelAlgemeenKostenplaats_dcc_xls_Kostenplaatsen that keeps its conversion, reports
 * its own name and id, and returns BronSoort.Operationeel.
 */
using BelvaRix;

namespace MireRen
{
    public class ExcelAlgemeenKostenplaatsOper_dcc_xls_Kostenplaatsen : ExcelAlgemeenKostenplaats_dcc_xls_Kostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen Operationeel dcc (.xlsx)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeenKostenplaatsOper_dcc_xls"; }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Operationeel; }
        }
    }
}
