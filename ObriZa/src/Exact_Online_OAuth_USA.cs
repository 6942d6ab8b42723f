/*
 * USA variant of the Exact Online OAuth link. It builds the shared OAuth form with the USA
 * setting, requires a login, names the package and its ID, and is available under the DBEXACTUSA
 * or the DBALLES licence.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelvaRix;
using ObriZa.Forms;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class Exact_Online_OAuth_USA : Exact_Online_OAuth
    {
        public override Form Formulier
        {
            get
            {
                // The form is built once and then reused. The field and the Disposed and settings
                // handlers are inherited from Exact_Online_OAuth.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmExactOnline_OAuth(FrmExactOnline_OAuth.Land.USA);
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        public override bool? RequieresLogin { get { return true; } }

        public override String FinancieelPakket
        {
            get
            {
                return "Exact Online USA";
            }
        }

        public override String PakketID
        {
            get
            {
                return "exact_db_USA";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBEXACTUSA || t == LicentieType.DBALLES);
            }
        }
    }
}
