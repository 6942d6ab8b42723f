using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TorroNia;
using ObriZa.Forms;
using BelvaRix;
using ValbeVel;


namespace ObriZa.Microsoft_Dynamics_Nav
{
    #region Administratie relateerde classes

    /// <summary>
    /// Administratie classe ivm Microsoft Dynamics Nav
    /// </summary>
    public class MS_Dyn_Nav_Administatie 
    {
        /// <summary>
        /// Setter/getter Database
        /// </summary>
        public string Database { get; set; }
        /// <summary>
        /// Setter/getter AdministratieNummer
        /// </summary>
        public string AdministratieNummer { get; set; }
        /// <summary>
        /// Setter/getter Bedrijfsnaam
        /// </summary>
        public string Bedrijfsnaam { get; set; }
        /// <summary>
        /// Getter BedrijfsnaamDB
        /// </summary>
        public string BedrijfsnaamDB
        {
            // Dots, slashes and single quotes become underscores so the company name can be used
            // as a database object name; a null Bedrijfsnaam throws here.
            get
            {
                return Bedrijfsnaam.Replace(".", "_").Replace("/", "_").Replace("'", "_");
            }
        }
        /// <summary>
        /// Setter/getter Weergavenaam
        /// </summary>
        public string Weergavenaam { get; set; }
        /// <summary>
        /// Setter/getter Budgetcode
        /// </summary>
        public string Budgetcode { get; set; }
        /// <summary>
        /// Setter/getter Budgetomschrijving
        /// </summary>
        public string Budgetomschrijving { get; set; }
        /// <summary>
        /// Setter/getter ExtensionId
        /// </summary>
        public string ExtensionId { get; set; }

        /// <summary>
        /// Geeft omschrijving van deze klasse
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Weergavenaam, when filled, replaces the company name in the text.
            string sNaam = Bedrijfsnaam;
            if (!string.IsNullOrEmpty(Weergavenaam)) sNaam = Weergavenaam;
            if (string.IsNullOrEmpty(AdministratieNummer))
            {//ouwe situatie
                // Without an administration number: "Name / description (code)", "Name (code)" or
                // just the name, depending on which budget fields are filled.
                return !string.IsNullOrEmpty(Budgetomschrijving) ? string.Format("{0} / {1} ({2})", sNaam, Budgetomschrijving, Budgetcode) : !string.IsNullOrEmpty(Budgetcode) ? string.Format("{0} ({1})", sNaam, Budgetcode) : sNaam;
            }
            else
            {//nieuw met administratienummer
                // With an administration number it always comes first inside the brackets, e.g.
                // "Name (01/Budget/B1)".
                return string.Format("{0} ({1})", sNaam, !string.IsNullOrEmpty(Budgetomschrijving) ? string.Format("{0}/{1}/{2}", AdministratieNummer, Budgetomschrijving, Budgetcode) : !string.IsNullOrEmpty(Budgetcode) ? string.Format("{0}/{1}",AdministratieNummer, Budgetcode) : AdministratieNummer);
            }
        }
    }

    public class MS_Dyn_Nav_Administratie_BL : MS_Dyn_Nav_Administatie
    {
        public string DivisionCode { get; set; }
        public string DivisionName { get; set; }

        public override string ToString()
        {
            // The text shows only the division, not the base class's company or budget text.
            return string.Format("{0} ({1})", DivisionName, DivisionCode);
        }

    }

    /// <summary>
    /// Administratie classe ivm Microsoft Dynamics Nav
    /// </summary>
    public class MS_Dyn_Nav_Administatie_Kostenplaats
    {
        /// <summary>
        /// Setter/getter Database
        /// </summary>
        public string Database { get; set; }
        /// <summary>
        /// Setter/getter Bedrijfsnaam
        /// </summary>
        public string Bedrijfsnaam { get; set; }
        /// <summary>
        /// Getter BedrijfsnaamDB
        /// </summary>
        public string BedrijfsnaamDB
        {
            get
            {
                return Bedrijfsnaam.Replace(".", "_").Replace("/", "_").Replace("'", "_");
            }
        }
        /// <summary>
        /// Setter/getter Kostenplaats
        /// </summary>
        public string Kostenplaats { get; set; }
        /// <summary>
        /// Setter/getter Kostendrager
        /// </summary>
        public string Kostendrager { get; set; }

        /// <summary>
        /// Geeft omschrijving van deze klasse
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The cost unit appears only when it is filled, e.g. "Company (KP1/KD2)" or "Company
            // (KP1)".
            if (!string.IsNullOrEmpty(Kostendrager)) return string.Format("{0} ({1}/{2})", Bedrijfsnaam, Kostenplaats, Kostendrager); else return string.Format("{0} ({1})", Bedrijfsnaam, Kostenplaats);
        }
    }

    #endregion
}
