/*
 * Reuses the general Excel import of ExcelAlgemeen_xls and only gives it its own display name and
 * identifier, with its data marked as a financial source.
 */
namespace MireRen
{
    using BelvaRix;

    public class ExcelAlgemeenBalOper_xls : ExcelAlgemeen_xls
    {
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Excel Algemeen Financieel en Operationeel (.xls)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "ExcelAlgemeenBalOper_xls";
            }
        }

        public override BronSoort BronSoort
        {
            get
            {
                return BronSoort.Financieel;
            }
        }
    }
}
