/*
 * Keeps all inherited reading logic, including BronSoort, and overrides only the display name and
 * PakketID.
 */
namespace ObriZa
{
    public class ExcelAlgemeenPerBal_xls_Kostenplaatsen : ExcelAlgemeenPer_xls_Kostenplaatsen
    {
        public override string FinancieelPakket
        {
            get { return "Excel Algemeen Financieel (.xlsx)"; }
        }

        public override string PakketID
        {
            get { return "ExcelAlgemeenBal_xls"; }
        }
    }
}
