/*
 * Reuses the general Excel budget import unchanged, with its own display name and package code,
 * and reports Operationeel instead of the base class's Balans source kind.
 */
namespace ObriZa.Budget
{
    public class ExcelAlgemeenOper_xls_Budget : ObriZa.ExcelAlgemeen_xls_Budget
    {
        #region Algemene instellingen per koppeling (verplicht)

        public override string FinancieelPakket => "Excel Algemeen Operationeel (.xlsx)";

        public override string PakketID => "ExcelAlgemeenOper_xls";

        #endregion

        public override BelvaRix.BronSoort BronSoort
        {
            get { return BelvaRix.BronSoort.Operationeel; }
        }
    }
}
