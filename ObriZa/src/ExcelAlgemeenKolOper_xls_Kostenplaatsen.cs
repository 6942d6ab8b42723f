using System.Windows.Forms;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Koppeling met het financieel pakket Operationeel Excel Algemeen Kolom (gehele administratie).
    /// </summary>
    public class ExcelAlgemeenKolOper_xls_Kostenplaatsen : ObriZa.ExcelAlgemeenKol_xls_Kostenplaatsen
    {
        #region Public properties

        /// <summary>
        /// De naam van het financieel pakket, waarmee gekoppeld wordt.
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                // Differs from the base link only in name, ID and source kind; reading and summing
                // are inherited.
                return "Excel Algemeen Kolom Operationeel (.xlsx)";
            }
        }

        /// <summary>
        /// De uniek identificatie van het financieel pakket, waarmee gekoppeld wordt.
        /// </summary>
        public override string PakketID
        {
            get
            {
                // This ID must stay distinct from the other Excel variants, which share the same
                // reading code.
                return "ExcelAlgemeenKolOper_xls";
            }
        }

  /// <summary>
        /// Geeft aan welk mutatiebestand souort verwerkt kan worden.
        /// </summary> 
        public override BronSoort BronSoort
        {
            // Marks the data as operational only, whereas the base class reports both financial
            // and operational.
            get { return BronSoort.Operationeel; }
        }
        #endregion

    }
}
