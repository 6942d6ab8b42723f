/*
 * Reads ledger account balances from FIS2000 over ODBC for one selected company. The form is
 * created lazily; a settings change runs Validate, then GetAdministraties fills a dictionary whose
 * key is "DSN/companycode" and whose value is "name (DSN/companycode)". Administraties exposes the
 * sorted values, and Inlezen maps the chosen value back to its key, splits it and calls
 * BepaalGegevensUitDSN before querying. Bibliotheek, BedrijfscodeRekeningschema and
 * JaarRekeningschema are shared fields that each BepaalGegevensUitDSN call overwrites.
 * ConnectionString, Validate and GetAdministraties read the form, so Formulier must have been
 * accessed first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using BelvaRix;
using ValbeVel;

namespace ObriZa
{
    public class FIS2000 : PakketKoppelingBase
    {       
        // verwijzing naar de formulier
        private Forms.FrmFIS2000 formulier = null; 

        /// <summary>
        /// Holds a display value from Administraties; Inlezen needs it to equal one of the
        /// dictionary values.
        /// </summary>
        private string administratie;

        /// <summary>
        /// Table prefix put in front of every table name through {0}; empty means no prefix.
        /// </summary>
        private string Bibliotheek = "";
        private string BedrijfscodeRekeningschema = "";
        private string JaarRekeningschema = "";

        // lijst van de administraties.
        private Dictionary<string, string> administraties = new Dictionary<string, string>(); 

        /// <summary>
        /// Het scherm voor deze koppeling
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmFIS2000();
                    // Clearing the reference on dispose makes the next Formulier access build a
                    // fresh form with new handlers.
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }


        // verwerken na het wijzigen van een settings
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The company list is refreshed only when a DSN is filled in and a connection opens;
            // otherwise the message is shown and the old list stays.
            string foutmelding = Validate();
            if (!string.IsNullOrEmpty(foutmelding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID,foutmelding),string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Eerst administraties ophalen
            GetAdministraties();

            // Raised after GetAdministraties so listeners read the newly filled list.
            AdministratiesChanged();
        }

        // verwerken als het scherm wordt gesloten
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Connectiestring voor deze koppeling
        /// </summary>
        private string ConnectionString
        {
            // Built from the form's current fields on every access, so changes on the form apply
            // to the next connection.
            get { return ("DSN=" + formulier.FIS2000DSN + ";UID=" + formulier.Gebruikersnaam + ";PWD=" + formulier.Wachtwoord + ";"); }
        }

        /// <summary>
        /// geselecteerde administratie
        /// </summary>
        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set
            {
                administratie = value;
            }
        }

        /// <summary>
        /// Geeft aan dat deze koppeling beschikbaar is
        /// </summary>
        public override bool Beschikbaar
        {
            // Available when the licence list holds either DBFIS2000 or DBALLES.
            get { return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBFIS2000 || t == SettingsDBKoppeling.LicentieType.DBALLES)); }
        }

        /// <summary>
        /// Aangeven of deze koppeling een login scherm heeft
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Alle administraties die bij de geselecteerde server en gebruikersnaam horen
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Sorted by display name; Inlezen reverses this mapping by value, not by position.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// De naam van het financiële KoppelProgramma
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "FIS2000"; }
        }

        /// <summary>
        /// De ID van de pakketkoppeling
        /// </summary>
        public override string PakketID
        {
            // Also used as the key under which Taalmodule looks up this connector's messages.
            get { return "FIS2000_db"; }
        }

        /// <summary>
        /// Ophalen alle rekeningsaldos van de FIS2000-koppeling
        /// </summary>
        /// <param name="periode">periode</param>
        /// <param name="jaar">jaar</param>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtRekeningen = new DataTable();
            dtRekeningen.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // Example: 2014 % 100 = 14, passed as both the posting year and the default
            // chart-of-accounts year.
            int jaarNul = jaar % 100; // Omschrijven naar 2 cijfers (2014 -> 14) 
            int periodeNul = periode;
            // Example: with AantalPeriodes.Key 13 and periode 13, periodeNul becomes 14, so the
            // bbper <= filter takes every period up to 14.
            if (KlantRelatie.AantalPeriodes.Key == periode) periodeNul = 14; // laatste periode => 14

            // First throws when no value equals Administratie, and this happens outside the try,
            // so the exception reaches the caller.
            string Selectie = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // Example: key "MYDSN/01" gives datalocatie "MYDSN" and company "01"; a key without
            // exactly one '/' leaves both empty.
            string databaseKeuze = Selectie.Split('(').Last(); // verwijder eventuele rekeningschematext
            string datalocatie = "";
            string databaseKeuzeLocatie = "";
            string[] splittedSelectie = databaseKeuze.Split('/');
            if (splittedSelectie.Count() == 2)
            {
                datalocatie = splittedSelectie[0];
                databaseKeuzeLocatie = splittedSelectie[1];
            }

            // Refills library, company and year from the DSN part, with manual form settings
            // taking precedence.
            BepaalGegevensUitDSN(datalocatie);

            // als geen bedrijfscode of jaartal van rekeningschema is opgegegeven, uitlezen uit DSN
            if (string.IsNullOrEmpty(BedrijfscodeRekeningschema)) BedrijfscodeRekeningschema = databaseKeuzeLocatie;
            // Falls back to the two-digit posting year when neither DSN nor form set a year.
            if (string.IsNullOrEmpty(JaarRekeningschema)) JaarRekeningschema = jaarNul.ToString();

            // Sums bbbed per account up to the chosen period, joined to account descriptions from
            // the chosen chart of accounts, keeping only accounts with srbirt 'B' or 'V'.
            string getData = "SELECT t1.bbrnr, t2.sroms, SUM(t1.bbbed) FROM {0}fabbh t1 JOIN {0}fasr1 t2 ON t2.srbdr = ? AND t2.srbjr = ? AND t2.srnr = t1.bbrnr WHERE t1.bbbdr = ? AND t1.bbbjr = ? AND t1.bbper <= ? AND (t2.srbirt = 'B' OR t2.srbirt = 'V') GROUP BY t1.bbrnr, t2.sroms ORDER BY t1.bbrnr, t2.sroms";
            // The library prefix goes in by string.Format because table names cannot be ODBC
            // parameters.
            string query = string.Format(getData, Bibliotheek);

            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                {
                    connection.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    connection.Open();

                    OdbcCommand command = new OdbcCommand(query, connection);
                    command.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                    // ODBC-parameters zijn positioneel: volgorde zoals ze in de query staan
                    command.Parameters.AddWithValue("@srbdr", BedrijfscodeRekeningschema);
                    command.Parameters.AddWithValue("@srbjr", JaarRekeningschema);
                    command.Parameters.AddWithValue("@bbbdr", databaseKeuzeLocatie);
                    // Passed as an int, matching the two-digit year form.
                    command.Parameters.AddWithValue("@bbbjr", jaarNul);
                    command.Parameters.AddWithValue("@bbper", periodeNul);
                    OdbcDataReader reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        string grootboekNr = reader[0].ToString().Trim();
                        string omschrijving = reader[1].ToString().Trim();
                        decimal waarde = 0;
                        string waardeString = reader[2].ToString().Trim();

                        // A value that fails to parse under the current culture stays 0 and is
                        // dropped below.
                        decimal.TryParse(waardeString, out waarde);
                        waarde = Math.Round(waarde, 2);
                        // Positive sums go to debit, negative ones to credit as their absolute
                        // value; example -12.345 rounds to -12.34 (ToEven), giving Debet "0" and
                        // Credit "12.34".
                        string debet = waarde > 0 ? waarde.ToString() : "0";
                        string credit = waarde > 0 ? "0" : Math.Abs(waarde).ToString();

                        // Accounts netting to zero after rounding are left out.
                        if (waarde != 0) dtRekeningen.Rows.Add(new object[] { grootboekNr, omschrijving, debet, credit});
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the table is still returned, holding the rows read before the
                // error.
                MessageBox.Show(ex.Message);
            }

            return dtRekeningen;
        }
        /// <summary>
        /// Controle op de invoergegevens
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            // Returns null when the DSN is set and a connection opens; otherwise a message key
            // that the caller translates.
            string resultaat = null;

            if (string.IsNullOrEmpty(resultaat) && string.IsNullOrEmpty(formulier.FIS2000DSN)) { resultaat = "GeenFIS2000Server"; }

            if (string.IsNullOrEmpty(resultaat))
            {
                try
                {
                    using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                    {
                        connection.Open();
                        connection.Close();
                    }
                }
                catch
                {
                    // Every connection error maps to this one key.
                    resultaat = "GeenFIS2000Verbinding";
                }
            }

            return resultaat;
        }

        /// <summary>
        ///  Inlezen van alle administraties die bij de ingevoerde settings horen. Dat is alleen mogelijk als de connectie tot stand kan worden gebracht.
        /// </summary>
        /// <returns></returns>
        private void GetAdministraties()
        {
            // Cleared first so a failed read leaves an empty list rather than stale companies.
            administraties.Clear();

            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                {
                    // Called before the query so Bibliotheek is set for the table prefix.
                    BepaalGegevensUitDSN(formulier.FIS2000DSN);
                    connection.Open();

                    OdbcCommand command = new OdbcCommand(string.Format("SELECT iabedr, iaanm FROM {0}dcia", Bibliotheek), connection);
                    OdbcDataReader reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        string iabedr = reader[0].ToString().Trim();
                        string iaanm = reader[1].ToString().Trim();
                        // Example: company "01" on DSN "MYDSN" stores key "MYDSN/01" and value
                        // "Name (MYDSN/01)"; a duplicate key throws, is swallowed, and ends the
                        // loop with a partial list.
                        string Koppeling = string.Format("{0}/{1}", formulier.FIS2000DSN, iabedr);
                        administraties.Add(Koppeling, string.Format("{0} ({1})", iaanm, Koppeling));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Connectieinformatie uitlezen uit DSN
        /// </summary>
        /// <param name="koppeling"></param>
        private void BepaalGegevensUitDSN(string koppeling)
        {
            // Accepts "DSN|company" or "DSN|company|year|library". Any other number of parts
            // leaves the values empty.
            BedrijfscodeRekeningschema = "";
            // Reset first so values from an earlier call never carry over when the text has
            // neither two nor four parts.
            JaarRekeningschema = "";
            Bibliotheek = "";
            string[] splitted = koppeling.Split('|');
            if (splitted.Count() == 2)
            {
                BedrijfscodeRekeningschema = splitted[1];
                JaarRekeningschema = "";
                Bibliotheek = "";
            }
            if (splitted.Count() == 4)
            {
                BedrijfscodeRekeningschema = splitted[1];
                JaarRekeningschema = splitted[2];
                // The dot is appended so "LIB" becomes the prefix "LIB." in front of table names.
                Bibliotheek = splitted[3].Trim() + ".";
            }

            // handmatige settings gelden boven DSNs
            if (!string.IsNullOrEmpty(formulier.Bibliotheek)) Bibliotheek = formulier.Bibliotheek;
            // A manual library is used exactly as typed, without a dot being added.
            if (!string.IsNullOrEmpty(formulier.BedrijfscodeRekeningschema)) BedrijfscodeRekeningschema = formulier.BedrijfscodeRekeningschema;
            if (!string.IsNullOrEmpty(formulier.JaarRekeningschema)) JaarRekeningschema = formulier.JaarRekeningschema;
        }
    }
}
