/*
 * Reuses the general Excel import of ExcelAlgemeen_xls and only gives it its own display name and
 * identifier, with its data marked as an operational source.
 */
namespace MireRen
{
    using BelvaRix;

    public class ExcelAlgemeenOper_xls : ExcelAlgemeen_xls
    {
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Excel Algemeen Operationeel (.xls)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "ExcelAlgemeenOper_xls";
            }
        }

        public override BronSoort BronSoort
        {
            get
            {
                return BronSoort.Operationeel;
            }
        }
    }
}
