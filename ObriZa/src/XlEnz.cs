/*
 * Connects the application to an XL-Enz database over ODBC and turns its general-ledger totals
 * into a four-column trial balance. A lazily created settings form supplies the DSN, credentials
 * and chosen language. Each settings change validates the connection, reloads the company and
 * language lists from the database, and preselects the language. Inlezen then looks up the
 * selected company and language, runs one aggregate query and splits each nonzero balance into
 * debit or credit. Inlezen, Validate and ConnectionString read the form, so Formulier must have
 * been requested before any of them is called.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.XL_Enz;
using BelvaRix;

#endregion

namespace ObriZa
{
    public class XlEnz : PakketKoppelingBase
    {
        #region Variabelen

        /// <summary>
        /// Maps each loaded company to its display text (its ToString). Administraties exposes
        /// these texts, and AdministratieID looks a company up again by its text, so companies that
        /// share a display text resolve to whichever one the lookup finds first.
        /// </summary>
        private Dictionary<Administratie, string>
            administraties = new Dictionary<Administratie, string>();

        /// <summary>
        /// Maps each loaded language to its display text. The form's Taal holds one of these texts,
        /// which Inlezen and selectTaal translate back to a language record.
        /// </summary>
        private Dictionary<XL_Enz.Language, string> talen = new Dictionary<XL_Enz.Language, string>();

        /// <summary>
        /// Created on first access to Formulier and set back to null when the form is disposed, so
        /// the next access builds a fresh form.
        /// </summary>
        private FrmXLEnz formulier;
        /// <summary>
        /// Display text of the selected company, as listed in Administraties.
        /// </summary>
        private string administratie;

        #endregion

        #region Properties

        protected Administratie AdministratieID
        {
            get
            {
                // Reverse lookup from the selected display text to its company record. It yields
                // the default when nothing matches, and selectTaal tests that result against null.
                return administraties.Where(admin => admin.Value.Equals(Administratie))
                    .Select(admin => admin.Key)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        ///     Verkrijg het formulier behorende bij de koppeling.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // The event handlers are attached only when the form is created, so each form
                // instance is subscribed once. The DSN starts from the stored setting.
                if (formulier == null)
                {
                    formulier = new FrmXLEnz();
                    formulier.Disposed += (formulier_Disposed);
                    formulier.OnSettingsChanged += (formulier_OnSettingsChanged);
                    formulier.DSN = SettingsDBKoppeling.XLEnzDSN;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Runs after the user changes the form's settings. Validate returns null on success or a
        /// message key, which Taalmodule translates for the error box.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            var melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The order matters here. The language list must be filled before the form loads it,
            // and selectTaal needs both the companies and the languages before it can pick a
            // language.
            GetAdministraties();
            formulier.LaadTalen(talen);
            selectTaal();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        ///     Verkrijg de connectiestring om met de database te verbinden.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                // Built fresh from the form's current DSN, user name and password each time it is
                // read, so changes on the form take effect on the next connection.
                return "DSN=" + formulier.DSN + ";" +
                       "UID=" + formulier.Gebruikersnaam + ";" +
                       "PWD=" + formulier.Wachtwoord + ";";
            }
        }

        /// <summary>
        ///     Verkrijg of zet de administratie.
        /// </summary>
        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        /// <summary>
        ///     Verkrijg de waarde die aangeeft of het pakket beschikbaar is i.v.m. licenties.
        /// </summary>
        public override Boolean Beschikbaar
        {
            get
            {
                // True as soon as any licence in the settings has the XL-Enz database type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBXLENZ);
            }
        }

        /// <summary>
        ///     Krijg aan of de koppeling inloggen vereisd.
        /// </summary>
        public override Boolean? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            // Returns the display texts in alphabetical order, not in the order the database
            // returned them.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "XL-Enz"; }
        }

        public override string PakketID
        {
            get { return "XL-Enz_db"; }
        }

        #endregion

        #region Public Methods

        public override DataTable Inlezen(int periode, int jaar)
        {
            // Every column is text, including the amounts, which are stored as formatted strings.
            var table = new DataTable();
            table.Columns.AddRange(new[]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))
            });

            // Turns the language text chosen on the form back into its language record. No match
            // gives null, and the exception that follows is raised before any query runs.
            var language = talen.Where(taal => taal.Value.Equals(formulier.Taal)).Select(taal => taal.Key).FirstOrDefault();
            if (language == null)
            {
                throw new DBException(new NullReferenceException("Ongeldige taal geselecteerd"), "XLEnz_Taal");
            }
            // Placeholders: {0} is the company, {1} jaar, {2} periode and {3} the language used
            // for every description join. The first part covers rows with BalanceProfLoss = 1. It
            // sums all earlier years plus periods 1 through periode of jaar, and period 0 of jaar
            // is left out. The second part covers rows with BalanceProfLoss = 0 and sums only
            // jaar, periods up to periode, with no lower bound. Because the grouping includes the
            // six allocation codes and descriptions, one ledger account can produce several rows.
            const string queryTemplate1 = "SELECT GL.LedgerAccCode \r\n,GLD.GenLedgerDescr \r\n,ROUND(SUM(GLT.DebitAmtAdm) - SUM(GLT.CreditAmtAdm),2) as Saldo \r\n,AL1.Allocation1Code \r\n,ALD1.Allocation1Descr \r\n,AL2.Allocation2Code \r\n,ALD2.Allocation2Descr \r\n,AL3.Allocation3Code \r\n,ALD3.Allocation3Descr \r\n,AL4.Allocation4Code \r\n,ALD4.Allocation4Descr \r\n,AL5.Allocation5Code \r\n,ALD5.Allocation5Descr \r\n,AL6.Allocation6Code \r\n,ALD6.Allocation6Descr \r\nFROM PUB.fbt_GenLedgerTotal GLT \r\nJOIN PUB.fbm_GenLedger GL ON GL.GenLedger_obj = GLT.GenLedger_obj \r\nJOIN PUB.fbm_GenLedgerDescr GLD ON GL.GenLedger_obj = GLD.GenLedger_obj AND GLD.ApplLanguage_obj = {3} \r\nJOIN PUB.fbm_FinancialPeriod FP ON GLT.FinancialPeriod_obj = FP.FinancialPeriod_obj \r\nJOIN PUB.fbm_FinancialYear FY ON FP.FinancialYear_obj = FY.FinancialYear_obj \r\nLEFT JOIN PUB.fbm_Allocation1 AL1 ON GLT.Allocation1_obj = AL1.Allocation1_obj \r\nLEFT JOIN PUB.fbm_Allocation1Descr ALD1 ON AL1.Allocation1_obj = ALD1.Allocation1_obj AND ALD1.ApplLanguage_obj = {3} \r\nLEFT JOIN PUB.fbm_Allocation2 AL2 ON GLT.Allocation2_obj = AL2.Allocation2_obj \r\nLEFT JOIN PUB.fbm_Allocation2Descr ALD2 ON AL2.Allocation2_obj = ALD2.Allocation2_obj AND ALD2.ApplLanguage_obj = {3} \r\nLEFT JOIN PUB.fbm_Allocation3 AL3 ON GLT.Allocation3_obj = AL3.Allocation3_obj \r\nLEFT JOIN PUB.fbm_Allocation3Descr ALD3 ON AL3.Allocation3_obj = ALD3.Allocation3_obj AND ALD3.ApplLanguage_obj = {3} \r\nLEFT JOIN PUB.fbm_Allocation4 AL4 ON GLT.Allocation4_obj = AL4.Allocation4_obj \r\nLEFT JOIN PUB.fbm_Allocation4Descr ALD4 ON AL4.Allocation4_obj = ALD4.Allocation4_obj AND ALD4.ApplLanguage_obj = {3} \r\nLEFT JOIN PUB.fbm_Allocation5 AL5 ON GLT.Allocation5_obj = AL5.Allocation5_obj \r\nLEFT JOIN PUB.fbm_Allocation5Descr ALD5 ON AL5.Allocation5_obj = ALD5.Allocation5_obj AND ALD5.ApplLanguage_obj = {3} \r\nLEFT JOIN PUB.fbm_Allocation6 AL6 ON GLT.Allocation6_obj = AL6.Allocation6_obj \r\nLEFT JOIN PUB.fbm_Allocation6Descr ALD6 ON AL6.Allocation6_obj = ALD6.Allocation6_obj AND ALD6.ApplLanguage_obj = {3} \r\nWHERE GLT.Company_obj = {0} \r\nAND BalanceProfLoss = 1 AND (FY.FinancialYear < {1} OR (FY.FinancialYear = {1} \r\nAND FP.FinancialPeriod > 0 \r\nAND FP.FinancialPeriod <= {2})) \r\nGROUP BY GL.LedgerAccCode \r\n,GLD.GenLedgerDescr \r\n,AL1.Allocation1Code \r\n,ALD1.Allocation1Descr \r\n,AL2.Allocation2Code \r\n,ALD2.Allocation2Descr \r\n,AL3.Allocation3Code \r\n,ALD3.Allocation3Descr \r\n,AL4.Allocation4Code \r\n,ALD4.Allocation4Descr \r\n,AL5.Allocation5Code \r\n,ALD5.Allocation5Descr \r\n,AL6.Allocation6Code \r\n,ALD6.Allocation6Descr \r\nUNION ALL \r\nSELECT GL.LedgerAccCode \r\n,GLD.GenLedgerDescr \r\n,ROUND(SUM(GLT.DebitAmtAdm) - SUM(GLT.CreditAmtAdm),2) as Saldo \r\n,AL1.Allocation1Code \r\n,ALD1.Allocation1Descr \r\n,AL2.Allocation2Code \r\n,ALD2.Allocation2Descr \r\n,AL3.Allocation3Code \r\n,ALD3.Allocation3Descr \r\n,AL4.Allocation4Code \r\n,ALD4.Allocation4Descr \r\n,AL5.Allocation5Code \r\n,ALD5.Allocation5Descr \r\n,AL6.Allocation6Code \r\n,ALD6.Allocation6Descr \r\nFROM PUB.fbt_GenLedgerTotal GLT \r\nJOIN PUB.fbm_GenLedger GL ON GL.GenLedger_obj = GLT.GenLedger_obj \r\nJOIN PUB.fbm_GenLedgerDescr GLD ON GL.GenLedger_obj = GLD.GenLedger_obj AND GLD.ApplLanguage_obj = {3} \r\nJOIN PUB.fbm_FinancialPeriod FP ON GLT.FinancialPeriod_obj = FP.FinancialPeriod_obj \r\nJOIN PUB.fbm_FinancialYear FY ON FP.FinancialYear_obj = FY.FinancialYear_obj \r\nLEFT JOIN PUB.fbm_Allocation1 AL1 ON GLT.Allocation1_obj = AL1.Allocation1_obj \r\nLEFT JOIN PUB.fbm_Allocation1Descr ALD1 ON AL1.Allocation1_obj = ALD1.Allocation1_obj AND ALD1.ApplLanguage_obj = {3} \r\nLEFT JOIN PUB.fbm_Allocation2 AL2 ON GLT.Allocation2_obj = AL2.Allocation2_obj \r\nLEFT JOIN PUB.fbm_Allocation2Descr ALD2 ON AL2.Allocation2_obj = ALD2.Allocation2_obj AND ALD2.ApplLanguage_obj = {3} \r\nLEFT JOIN PUB.fbm_Allocation3 AL3 ON GLT.Allocation3_obj = AL3.Allocation3_obj \r\nLEFT JOIN PUB.fbm_Allocation3Descr ALD3 ON AL3.Allocation3_obj = ALD3.Allocation3_obj AND ALD3.ApplLanguage_obj = {3} \r\nLEFT JOIN PUB.fbm_Allocation4 AL4 ON GLT.Allocation4_obj = AL4.Allocation4_obj \r\nLEFT JOIN PUB.fbm_Allocation4Descr ALD4 ON AL4.Allocation4_obj = ALD4.Allocation4_obj AND ALD4.ApplLanguage_obj = {3} \r\nLEFT JOIN PUB.fbm_Allocation5 AL5 ON GLT.Allocation5_obj = AL5.Allocation5_obj \r\nLEFT JOIN PUB.fbm_Allocation5Descr ALD5 ON AL5.Allocation5_obj = ALD5.Allocation5_obj AND ALD5.ApplLanguage_obj = {3} \r\nLEFT JOIN PUB.fbm_Allocation6 AL6 ON GLT.Allocation6_obj = AL6.Allocation6_obj \r\nLEFT JOIN PUB.fbm_Allocation6Descr ALD6 ON AL6.Allocation6_obj = ALD6.Allocation6_obj AND ALD6.ApplLanguage_obj = {3} \r\nWHERE GLT.Company_obj = {0} \r\nAND BalanceProfLoss = 0 AND FY.FinancialYear = {1} \r\nAND FP.FinancialPeriod <= {2} \r\nGROUP BY GL.LedgerAccCode \r\n,GLD.GenLedgerDescr \r\n,AL1.Allocation1Code \r\n,ALD1.Allocation1Descr \r\n,AL2.Allocation2Code \r\n,ALD2.Allocation2Descr \r\n,AL3.Allocation3Code \r\n,ALD3.Allocation3Descr \r\n,AL4.Allocation4Code \r\n,ALD4.Allocation4Descr \r\n,AL5.Allocation5Code \r\n,ALD5.Allocation5Descr \r\n,AL6.Allocation6Code \r\n,ALD6.Allocation6Descr \r\n";
            // The identifiers are stored as invariant decimal strings, set in GetAdministraties.
            // Parsing them back to decimal means the query gets numeric literals, formatted with
            // the invariant culture.
            var query = string.Format(CultureInfo.InvariantCulture, queryTemplate1,
                decimal.Parse(AdministratieID.Company_obj, CultureInfo.InvariantCulture), jaar, periode,
                decimal.Parse(language.ApplLanguage_obj, CultureInfo.InvariantCulture));
            using (var connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();
                var command = new OdbcCommand(query, connection);
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Only the first three columns are read: the account code as "a", the
                    // description as "b" and the balance. The customer's format templates then
                    // build the account number and description from the codes "a" and "b".
                    List<Opmaakgegeven> gegevens = new List<Opmaakgegeven>();
                    gegevens.Add(new Opmaakgegeven { Code = "a", Waarde = reader[0].ToString().Trim() });
                    gegevens.Add(new Opmaakgegeven { Code = "b", Waarde = reader[1].ToString().Trim() });
                    var rekeningNummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, gegevens);
                    var Rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, gegevens);
                    // Rounded to two decimals before the sign test. A positive balance goes to
                    // Debet and anything else goes to Credit as an absolute value. For example,
                    // -125.50 gives Debet "0" and Credit "125.50", formatted with the current
                    // culture.
                    decimal saldo = TypeHelper.TekstNaarBedrag(reader[2].ToString().Trim());
                    saldo = decimal.Round(saldo, 2);
                    var debet = saldo > 0 ? saldo.ToString() : "0";
                    var credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                    // Balances that round to zero add no row. Rows that share an account but
                    // differ in allocation stay separate.
                    if (saldo != 0)
                    {
                        table.Rows.Add(rekeningNummer, Rekeningomschrijving, debet, credit);
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Returns null when a connection can be opened. Otherwise it returns the message key
        /// "GeenODBC" when no DSN is set, or "GeenODBCVerbinding" when opening fails. The exception
        /// is logged but not thrown.
        /// </summary>
        public override string Validate()
        {
            string melding = null;
            if (string.IsNullOrEmpty(melding) && string.IsNullOrEmpty(formulier.DSN))
            {
                melding = "GeenODBC";
            }
            if (string.IsNullOrEmpty(melding))
            {
                try
                {
                    // Opening and closing a connection is the whole test. It checks the DSN and
                    // the credentials but reads no data.
                    using (var connection = new OdbcConnection(ConnectionString))
                    {
                        connection.Open();
                        connection.Close();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    melding = "GeenODBCVerbinding";
                }
            }
            return melding;
        }

        #endregion

        #region Private Methods

        private void selectTaal()
        {
            // Skips the work when the form has been disposed or was never created.
            if (formulier == null || formulier.IsDisposed)
            {
                return;
            }
            // With a company selected, picks the first language whose identifier matches that
            // company's language. With no company, the predicate compares each language with
            // itself, so the first entry of talen is chosen. If nothing matches, Taal becomes
            // null.
            formulier.Taal = talen
                .Where(taal => taal.Key.ApplLanguage_obj.Equals(AdministratieID == null ? taal.Key.ApplLanguage_obj : AdministratieID.ApplLanguage_obj))
                .Select(taal => taal.Value)
                .FirstOrDefault();
        }

        /// <summary>
        /// Rebuilds both lookups from scratch on every settings change, using one connection for
        /// companies and a second for languages.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            talen.Clear();
            // Any failure, including a duplicate dictionary key, is logged and swallowed. The
            // lists are then left partly filled or empty, and the user sees no message.
            try
            {
                using (var connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();
                    var command =
                        new OdbcCommand(
                            "SELECT Company_obj \r\n       ,CompanyCode \r\n       ,CompanyName \r\n       ,ApplLanguage_obj\t\r\nFROM PUB.gbc_Company",
                            connection);
                    var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // Identifiers are read as decimals and kept as invariant strings, so
                        // Inlezen can parse them back without depending on the culture.
                        var administratie = new Administratie
                        {
                            Company_obj = reader.GetDecimal(0).ToString(CultureInfo.InvariantCulture),
                            CompanyCode = reader[1].ToString(),
                            CompanyName = reader[2].ToString(),
                            ApplLanguage_obj = reader.GetDecimal(3).ToString(CultureInfo.InvariantCulture)
                        };
                        // Dictionary.Add throws when an equal company is already present, which
                        // stops loading at that row.
                        administraties.Add(administratie, administratie.ToString());
                    }
                }
                using (var connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();
                    var command =
                        new OdbcCommand("SELECT ApplLanguage_obj \r\n       ,ApplLanguageCode  \r\n       ,ApplLanguageDescr  \r\nFROM PUB.gbc_ApplLanguage", connection);
                    var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // Language records are built the same way, and their display text is what
                        // the form's Taal selection holds.
                        var language = new XL_Enz.Language
                        {
                            ApplLanguage_obj = reader.GetDecimal(0).ToString(CultureInfo.InvariantCulture),
                            ApplLanguageCode = reader[1].ToString(),
                            ApplLanguageDescr = reader[2].ToString()
                        };
                        talen.Add(language, language.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        #endregion
    }
}
