using System.Linq;

namespace ObriZa
{
    /// <summary>
    /// Koppeling met het financieel pakket Exact Online, land Spanje.
    /// </summary>
    public class Exact_Online_OAuth_KostenplaatsenExact_ES : Exact_Online_OAuth_KostenplaatsenExact
    {
        #region Public properties

        /// <summary>
        /// Het is de wijze waarop het formulier van de koppeling is gemaakt en hoe een object ervan kan worden terugverkregen. 
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // The form is built once and cached; the country passed here selects the
                    // Spanish variant of the shared OAuth form.
                    formulier = new Forms.FrmExactOnline_OAuth(Forms.FrmExactOnline_OAuth.Land.Spanje);
                    // Disposing the form triggers this handler, so the next access builds a new
                    // form instead of returning a disposed one.
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// De naam van het financieel pakket, waarmee gekoppeld wordt.
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                return "Exact Online Spanje";
            }
        }

        /// <summary>
        /// De uniek identificatie van het financieel pakket, waarmee gekoppeld wordt.
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "exact_db_ES";
            }
        }

        /// <summary>
        /// Geeft aan of de koppeling al dan niet beschikbaar moet worden gemaakt in het programma.
        /// </summary>
        public override bool Beschikbaar
        {
            // Available with either the Spain-specific licence or the licence that unlocks every
            // link.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTES || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
        #endregion
    }
}
