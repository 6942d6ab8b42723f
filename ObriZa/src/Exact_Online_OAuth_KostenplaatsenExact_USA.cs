/*
 * Configures the USA variant of the inherited cost-centre connector. It opens the shared OAuth
 * settings form with the USA country option and reports its own display name and package ID. It is
 * available only when the licence list holds the USA or the all-packages licence type.
 */
namespace ObriZa
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public class Exact_Online_OAuth_KostenplaatsenExact_USA : Exact_Online_OAuth_KostenplaatsenExact
    {
        public override Form Formulier
        {
            get
            {
                // The form is built lazily and then reused. Handlers are attached only when the
                // form is created, so each form instance is subscribed once.
                if (this.formulier == null)
                {
                    this.formulier = new ObriZa.Forms.FrmExactOnline_OAuth(ObriZa.Forms.FrmExactOnline_OAuth.Land.USA);
                    this.formulier.Disposed += new EventHandler(this.formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(this.formulier_OnSettingsChanged);
                }
                return this.formulier;
            }
        }

        public override string FinancieelPakket =>
            "Exact Online USA";

        public override string PakketID =>
            "exact_db_USA";

        public override bool Beschikbaar =>
            SettingsDBKoppeling.Licentie.Any(t => (t == SettingsDBKoppeling.LicentieType.DBEXACTUSA) || (t == SettingsDBKoppeling.LicentieType.DBALLES));
    }
}
