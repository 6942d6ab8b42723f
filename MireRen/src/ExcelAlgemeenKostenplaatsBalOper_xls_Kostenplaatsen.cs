/*
 * Exposes the shared .xls cost-centre conversion under a separate name and identifier for
 * financial plus operational data, with the same source kind (Beide) as the base class.
 */
namespace MireRen
{
    public class ExcelAlgemeenKostenplaatsBalOper_xls_Kostenplaatsen : ExcelAlgemeenKostenplaats_xls_Kostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen Financieel en Operationeel (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeenKostenplaatsBalOper_xls"; }
        }

        public override BelvaRix.BronSoort BronSoort
        {
            get { return BelvaRix.BronSoort.Beide; }
        }
    
    }
}
