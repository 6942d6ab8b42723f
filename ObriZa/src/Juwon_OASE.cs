using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Werkt de connectie met Juwon OASE in voor Lanlerix.
    /// </summary>
    public class Juwon_OASE : PakketKoppelingBase
    {
        private Dictionary<string, string> administraties = new Dictionary<string, string>(); 
        private FrmOASE formulier;
        private string administratie;

        /// <summary>
        /// Het formulier dat de koppeling met de records van Juwon OASE aanmaakt.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmOASE();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    // When an administration is already set, its DSN is recovered from the text
                    // between the last '(' and the last '/', e.g. "Naam (MijnDSN/Adm)" gives
                    // "MijnDSN".
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        int indexProvider = Administratie.LastIndexOf('(');
                        int indexDSN = Administratie.LastIndexOf('/');
                        // The DSN is only taken when a '/' follows the '('; otherwise the form
                        // keeps its own DSN.
                        if (indexProvider != 0 && indexDSN > indexProvider)
                            formulier.OASEDSN = Administratie.Substring(indexProvider + 1, indexDSN - indexProvider - 1);
                    }
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // A failed check shows the translated message and leaves the administration list
            // unchanged.
            var foutmelding = Validate();
            if(!string.IsNullOrEmpty(foutmelding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, foutmelding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Built from the form's current DSN, user name and password, so the form is
                // created first when it does not exist yet.
                FrmOASE form = (FrmOASE)Formulier;
                return
                    "DSN=" + form.OASEDSN + ";" + 
                    "UID=" + form.OASEGebruikersnaam + ";" + 
                    "PWD=" + form.OASEWachtwoord + ";";
            }
        }

        /// <summary>
        /// De benodigde administratie, verzonden van het administratiebeheer scherm.
        /// Bestaat uit de databasenaam en de title (provider & administratie naam).
        /// </summary>
        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        /// <summary>
        /// Vereist dat er ingelogd wordt met Juwon OASE om te kunnen communiceren.
        /// </summary>
        public override bool? RequieresLogin { get { return true; } }

        /// <summary>
        /// De beschikbare administraties in de extern pakket.
        /// </summary>
        public override List<string> Administraties
        {
            // Unlike FINPAK this does not refresh; the list only changes when the settings change
            // or GetAdministraties runs.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        /// <summary>
        /// De naam van het financieel pakket.
        /// </summary>
        public override string FinancieelPakket { get { return "OASE"; } }

        /// <summary>
        /// De ID's van dit pakket dat wordt aangeroepen met Taalmodule.GetTaalString.
        /// </summary>
        public override string PakketID { get { return "OASE_db"; } }

        /// <summary>
        /// Is deze koppeling geactiveerd, en dus beschikbaar voor gebruik?
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.JUWONOASE); }
        }

        /// <summary>
        /// Wordt benodigt om de boekingen / mutaties te kunnen inlezen.
        /// </summary>
        /// <param name="periode">De periode van de boekingen</param>
        /// <param name="jaar">Het jaar van de boekingen</param>
        /// <returns>Tabel met de juiste kolommen</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new[]
                {
                    new DataColumn("GrootboekNr", typeof (string)),
                    new DataColumn("Omschrijving", typeof (string)), 
                    new DataColumn("Debet", typeof (string)), 
                    new DataColumn("Credit", typeof (string)),
                });

            // Gives null when the current administration is not in the list. The key found is
            // not used further; the connection always uses the form's DSN.
            string dsnNaam = administraties.FirstOrDefault(a => a.Value.Equals(Administratie)).Key;

            // Unlike FINPAK there is no lower period bound and the year is compared as a number;
            // the sum is still cumulative up to the requested period.
            string query = string.Format("SELECT grootboeknummer, grootboeknummer_omschrijving, SUM(debet - credit) FROM lanlerix WHERE boekjaar = {0} and periode <= {1} GROUP BY grootboeknummer, grootboeknummer_omschrijving ORDER BY grootboeknummer", jaar, periode);
            using (OdbcConnection verbinding = new OdbcConnection(ConnectionString))
            {
                verbinding.Open();

                OdbcCommand commando = new OdbcCommand(query, verbinding);
                OdbcDataReader reader = commando.ExecuteReader();
                while (reader.Read())
                {
                    string grootboeknummer = reader[0].ToString().Trim();
                    string grootboeknummerOmschrijving = reader[1].ToString().Trim();

                    string bedrag = reader[2].ToString().Trim();
                    decimal resultaat = 0;
                    decimal.TryParse(bedrag, out resultaat);
                    resultaat = Math.Round(resultaat, 2);

                    // Same split as FINPAK: positive balances are debit, negative ones credit as
                    // absolute value, and zero rows are skipped.
                    string debetBedrag = resultaat > 0 ? resultaat.ToString() : "0";
                    string creditBedrag = resultaat > 0 ? "0" : Math.Abs(resultaat).ToString();

                    if (resultaat != 0)
                    {
                        tabel.Rows.Add(grootboeknummer, grootboeknummerOmschrijving, debetBedrag, creditBedrag);
                    }
                }
            }

            return tabel;
        }

        /// <summary>
        /// Valideert of de verbinding met het externe pakket correct gelegd kan worden.
        /// </summary>
        /// <returns>De error code (verwijzend naar Taalmodule), null bij succes.</returns>
        public override string Validate()
        {
            string result = null;

            // A missing DSN is reported before any connection attempt.
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(((FrmOASE)Formulier).OASEDSN))
            {
                result = "GeenOASEServer";
            }

            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    // The connection is opened and closed only to prove the DSN and login work;
                    // any error maps to one message code.
                    using (OdbcConnection verbinding = new OdbcConnection(ConnectionString))
                    {
                        verbinding.Open();
                        verbinding.Close();
                    }
                }
                catch (Exception)
                {
                    result = "GeenOASEVerbinding";
                }
            }

            return result;
        }

        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                using (OdbcConnection verbinding = new OdbcConnection(ConnectionString))
                {
                    verbinding.Open();

                    // The query only probes that the lanlerix table exists; the count itself is
                    // ignored.
                    OdbcCommand commando = new OdbcCommand("SELECT COUNT(*) FROM lanlerix", verbinding);
                    OdbcDataReader reader = commando.ExecuteReader();
                    // At most one administration exists, named after the DSN itself.
                    if (reader.Read())
                        administraties.Add(formulier.OASEDSN, formulier.OASEDSN);
                }
            } catch
            {
                // als er geen LANLERIX tabel bestaat, is deze DSN niet bruikbaar
            }
        }
    }
}
