/*
 * Reuses the general Excel budget import unchanged, with its own display name and package code;
 * its source kind, Balans, is the same as the base class's.
 */
namespace ObriZa.Budget
{
    public class ExcelAlgemeenBalOper_xls_Budget : ObriZa.ExcelAlgemeen_xls_Budget
    {
        #region Algemene instellingen per koppeling (verplicht)

        public override string FinancieelPakket => "Excel Algemeen Financieel en Operationeel (.xlsx)";

        public override string PakketID => "ExcelAlgemeenBalOper_xls";

        #endregion

        public override BelvaRix.BronSoort BronSoort
        {
            get { return BelvaRix.BronSoort.Balans; }
        }
    }
}
