/*
 * Registers a variant of the dcc general Excel cost-centre import under its own display name and
 * identifier, marked as covering both financial and operational data; everything else comes from
 * its base class.
 */
namespace MireRen
{
    public class ExcelAlgemeenKostenplaatsBalOper_dcc_xls_Kostenplaatsen : ExcelAlgemeenKostenplaats_dcc_xls_Kostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen Financieel en Operationeel dcc (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeenKostenplaatsBalOper_dcc_xls"; }
        }

        public override BelvaRix.BronSoort BronSoort
        {
            get { return BelvaRix.BronSoort.Beide; }
        }
    
    }
}
