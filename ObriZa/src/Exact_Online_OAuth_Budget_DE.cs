/*
 * Exact Online OAuth budget connector for Germany. It gives the package name and code, checks the
 * licenses, and supplies the OAuth settings form set to Germany. The form is cached in the
 * inherited formulier field and wired to the base class's dispose and settings-changed handlers.
 */
using System.Linq;

namespace ObriZa
{
    public class Exact_Online_OAuth_Budget_DE : Exact_Online_OAuth_Budget
    {
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // Only a newly built form gets the handlers and the tooltip, so reading a cached
                // form never attaches them twice.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmExactOnline_OAuth(ObriZa.Forms.FrmExactOnline_OAuth.Land.Duitsland);
                    formulier.Disposed += new System.EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new System.EventHandler(formulier_OnSettingsChanged);

                    formulier.VerversTooltip = ValbeVel.Taalmodule.GetInstance().ControlTekst(formulier.NaamFormulier, "VerversTooltip", "");
                }
                return formulier;
            }
        }

        public override string FinancieelPakket
        {
            // Hoe heet het boekhoudpakket ? (diegene dat wordt aangesloten)
            get { return "Exact Online Duitsland"; }
        }

        public override string PakketID
        {
            // Wat is de unieke code voor dit boekhoudpakket
            get { return "exact_db_DE"; }
        }

        public override bool Beschikbaar
        {
            // Is deze koppeling beschikbaar ?
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTDE || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
    }
}
