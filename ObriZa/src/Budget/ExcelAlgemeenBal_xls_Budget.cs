/*
 * Reuses the general Excel budget import unchanged, changing only the display name and package
 * code shown for it.
 */
namespace ObriZa.Budget
{
    public class ExcelAlgemeenBal_xls_Budget : ObriZa.ExcelAlgemeen_xls_Budget
    {
        #region Algemene instellingen per koppeling (verplicht)

        public override string FinancieelPakket => "Excel Algemeen Financieel (.xlsx)";

        public override string PakketID => "ExcelAlgemeenBal_xls";

        #endregion
    }
}
