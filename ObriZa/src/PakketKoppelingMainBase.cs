/*
 * Defines what every package connector must supply: the settings form, validation, availability,
 * package name and id, its administrations, whether login is required, and Inlezen, which returns
 * a DataTable for a period and year. It also holds overridable defaults and login and client state
 * set from outside.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BelvaRix;
using ValbeVel;

namespace ObriZa
{
    /// <summary>
    /// Gemeenschappelijke basis van alle pakketkoppelingen (gewoon, kostenplaatsen en budget).
    /// </summary>
    public abstract class PakketKoppelingMainBase
    {
        public abstract Form Formulier { get; }
        public abstract string Validate();
        public abstract bool Beschikbaar { get; }
        public abstract string FinancieelPakket { get; }
        public abstract string PakketID { get; }
        public abstract List<string> Administraties { get; }
        public abstract bool? RequieresLogin { get; }
        public abstract DataTable Inlezen(int periode, int jaar);

        /// <summary>
        /// Both preparation hooks do nothing by default, so a connector overrides only the one it
        /// needs.
        /// </summary>
        public virtual void VoorbereidenInlezen() { }
        public virtual void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm) { }
        public virtual string Administratie { get; set; }
        /// <summary>
        /// Until overridden, these defaults describe a connector with no cost carriers, no RGS, no
        /// import file and Balans as its source kind.
        /// </summary>
        public virtual bool InclusiefKostendragers { get { return false; } }
        public virtual bool RGS_Beschikbaar { get { return false; } }
        public virtual bool Importbestand { get { return false; } }
        public virtual string VolledigPadImportbestand { get { return string.Empty; } }
        public virtual bool AutoAdministraties { get { return false; } }
        public virtual BronSoort BronSoort { get { return BronSoort.Balans; } }
        public virtual FrmProgress Progress { get; set; }

        public Klantrelatie KlantRelatie { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public event EventHandler OnAdministratiesChange;

        protected void AdministratiesChanged()
        {
            // With no subscribers the event field is null, so the check turns the call into a
            // no-op.
            if (OnAdministratiesChange != null) OnAdministratiesChange(this, EventArgs.Empty);
        }
    }
}
