using System.Windows.Forms;

namespace ObriZa
{
    /// <summary>
    /// Koppeling met het financieel pakket Financieel Excel Algemeen Kolom (gehele administratie).
    /// </summary>
    public class ExcelAlgemeenBalKol_xls_Kostenplaatsen : ObriZa.ExcelAlgemeenKol_xls_Kostenplaatsen
    {
        #region Public properties

        /// <summary>
        /// De naam van het financieel pakket, waarmee gekoppeld wordt.
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                // Only the name and ID change. The source kind is inherited, so it is financial
                // and operational despite the name.
                return "Excel Algemeen Kolom Financieel (.xlsx)";
            }
        }

        /// <summary>
        /// De uniek identificatie van het financieel pakket, waarmee gekoppeld wordt.
        /// </summary>
        public override string PakketID
        {
            get
            {
                // The ID omits the "Kol" suffix pattern used by the class name, so it must be
                // matched exactly where it is stored.
                return "ExcelAlgemeenKolBal_xls";
            }
        }
        #endregion


    }
}
