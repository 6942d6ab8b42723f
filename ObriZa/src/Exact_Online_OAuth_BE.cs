/*
 * Belgian variant of the Exact Online OAuth link. It builds the shared OAuth form with the Belgium
 * setting, names the package and its ID, and is available under the DBEXACTBE or the DBALLES
 * licence; everything else comes from Exact_Online_OAuth.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelvaRix;
using ObriZa.Forms;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class Exact_Online_OAuth_BE : Exact_Online_OAuth
    {
        public override Form Formulier
        {
            get
            {
                // The form is built once and then reused. The field and both handlers are
                // inherited from the base class.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmExactOnline_OAuth(FrmExactOnline_OAuth.Land.Belgie);
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        public override String FinancieelPakket
        {
            get
            {
                return "Exact Online België";
            }
        }

        public override String PakketID
        {
            get
            {
                return "exact_db_BE";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBEXACTBE || t == LicentieType.DBALLES);
            }
        }
    }
}
