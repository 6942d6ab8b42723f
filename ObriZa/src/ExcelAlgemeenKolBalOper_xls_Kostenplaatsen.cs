using System.Windows.Forms;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Koppeling met het financieel pakket Financieel en Operationeel Excel Algemeen Kolom (gehele administratie).
    /// </summary>
    public class ExcelAlgemeenKolBalOper_xls_Kostenplaatsen : ObriZa.ExcelAlgemeenKol_xls_Kostenplaatsen
    {
        #region Public properties

        /// <summary>
        /// De naam van het financieel pakket, waarmee gekoppeld wordt.
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                // Only the name and ID differ from the base class; the source kind is the same as
                // the inherited value.
                return "Excel Algemeen Kolom Financieel en Operationeel (.xlsx)";
            }
        }

        /// <summary>
        /// De uniek identificatie van het financieel pakket, waarmee gekoppeld wordt.
        /// </summary>
        public override string PakketID
        {
            get
            {
                // This ID must stay unique, because this class shares all reading code with the
                // base class.
                return "ExcelAlgemeenKolBalOper_xls";
            }
        }

        /// <summary>
        /// Geeft aan welk mutatiebestand souort verwerkt kan worden.
        /// </summary> 
        public override BronSoort BronSoort
        {
            get { return BronSoort.Beide; }
        }
        #endregion
    }
}
