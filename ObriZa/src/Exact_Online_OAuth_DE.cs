using System.Linq;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Werkt de connectie met Exact in voor Lanlerix.
    /// </summary>
    public class Exact_Online_OAuth_DE : Exact_Online_OAuth
    {
        /// <summary>
        /// Het formulier dat de koppeling met de records van Exact aanmaakt.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // Same lazy creation as the base link, but the form is opened for Germany,
                    // which sets the regional variant of the online service.
                    formulier = new FrmExactOnline_OAuth(FrmExactOnline_OAuth.Land.Duitsland);
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        /// <summary>
        /// De naam van het financieel pakket.
        /// </summary>
        public override string FinancieelPakket { get { return "Exact Online Duitsland"; } }

        /// <summary>
        /// De ID's van dit pakket dat wordt aangeroepen met Taalmodule.GetTaalString.
        /// </summary>
        public override string PakketID { get { return "exact_db_DE"; } }

        /// <summary>
        /// Is deze koppeling geactiveerd, en dus beschikbaar voor gebruik?
        /// </summary>
        public override bool Beschikbaar
        {
            // Available with the German licence or the all-packages licence.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTDE || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
    }
}
