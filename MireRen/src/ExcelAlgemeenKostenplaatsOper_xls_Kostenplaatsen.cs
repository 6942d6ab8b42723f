/*
 * Exposes the shared .xls cost-centre conversion under a separate name and identifier for
 * operational data only, while reusing the base class's conversion unchanged.
 */
namespace MireRen
{
   public class ExcelAlgemeenKostenplaatsOper_xls_Kostenplaatsen : ExcelAlgemeenKostenplaats_xls_Kostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen Operationeel (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeenKostenplaatsOper_xls"; }
        }

        public override BelvaRix.BronSoort BronSoort
        {
            get { return BelvaRix.BronSoort.Operationeel; }
        }
    

    }
}
