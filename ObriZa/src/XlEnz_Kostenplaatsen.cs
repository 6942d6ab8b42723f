/*
 * Reads ledger balances per cost allocation from an XL-Enz database over ODBC and turns them into
 * a table of debit and credit rows for each account and cost centre. The settings form supplies
 * the DSN, user name, password and chosen language text. When those settings change, the
 * connection is checked and then companies and languages are loaded into two dictionaries that map
 * each object to its display text. Administratie holds the chosen company as display text, and
 * AdministratieID maps it back to the company object, whose Company_obj feeds the query in
 * Inlezen. Inlezen therefore needs the form to exist and GetAdministraties to have filled both
 * dictionaries.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;
using System.Linq;
using ObriZa.Forms;
using Noogen.Validation;

using ObriZa.XL_Enz;
using BelvaRix;
using ValbeVel;
using System.Windows.Forms;

namespace ObriZa
{
    /// <summary>
    /// Cost-centre coupling for XL-Enz, built on PakketKoppelingBaseKostenplaatsen; all database
    /// access goes through ConnectionString, which reads the current form fields.
    /// </summary>
    public class XlEnz_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        #region Member variables

        /// <summary>
        /// Created on first access to Formulier and reset to null when the form is disposed, so the
        /// next access builds and wires a fresh form.
        /// </summary>
        private ObriZa.Forms.FrmXLEnz formulier;
        /// <summary>
        /// Display text of the selected company; it is matched against the values of
        /// administraties, so it must equal an Administratie ToString result.
        /// </summary>
        private string administratie;

        /// <summary>
        /// Company object mapped to its ToString text, filled by GetAdministraties; lookups by text
        /// scan the values linearly.
        /// </summary>
        private Dictionary<Administratie, string> administraties = new Dictionary<Administratie, string>();
        /// <summary>
        /// Language object mapped to its ToString text; the texts fill the form's language list,
        /// and Inlezen maps the chosen text back to the key.
        /// </summary>
        private Dictionary<XL_Enz.Language, string> talen = new Dictionary<XL_Enz.Language, string>();

        #endregion

        #region Database extra config

        protected ObriZa.XL_Enz.Administratie AdministratieID
        {
            get
            {
                // Returns the first key whose text equals Administratie, or null when nothing
                // matches, including before the dictionary has been loaded.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        #endregion

        #region Interface methods

        #region IPakketKoppelingPlugin Members

        public override Form Formulier
        {
            get
            {
                // The handlers are attached only once, when the form is created, so repeated reads
                // do not add duplicate subscriptions.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmXLEnz();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    // Load database settings
                    formulier.DSN = SettingsDBKoppeling.XLEnzDSN;

                }
                return formulier;
            }
        }

        /// <summary>
        /// Runs when the form reports changed settings; a failed check shows a message looked up by
        /// PakketID and the validation id, and nothing is reloaded.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string validatieId = Validate();
            if (!string.IsNullOrEmpty(validatieId))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, validatieId), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Get administraties
                GetAdministraties();

                formulier.LaadTalen(talen);
                selectTaal();

                // Load dependencies
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes Formulier build a new form next time instead of returning a
            // disposed one.
            formulier = null;
        }

        #endregion

        #endregion


        /// <summary>
        /// Built on every read from the form's current DSN, user name and password, so it needs
        /// formulier to be set; reading it before Formulier has been accessed dereferences a null
        /// field.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return "DSN=" + formulier.DSN
                + ";UID=" + formulier.Gebruikersnaam
                + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }

        #region Abstract class implementation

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

        public override bool Beschikbaar
        {
            // True only when the licence list contains DBXLENZ.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBXLENZ); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override System.Collections.Generic.List<string> Administraties
        {
            get
            {
                // Display texts sorted alphabetically; empty until GetAdministraties has run.
                return administraties.Values
                    .OrderBy(naam => naam)
                    .ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "XL-Enz"; }
        }

        public override string PakketID
        {
            get { return "XL-Enz_db"; }
        }

        /// <summary>
        /// Returns one row per account and allocation combination with a nonzero balance up to the
        /// given period, split into Debet and Credit text columns.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string))
                ,new DataColumn("Omschrijving", typeof(string))
                ,new DataColumn("Kostenplaatscode", typeof(string))
                ,new DataColumn("Kostenplaatsomschrijving", typeof(string))
                ,new DataColumn("Debet", typeof(string))
                ,new DataColumn("Credit", typeof(string)) 
            });

            // Maps the language text chosen on the form back to its language object; with no match
            // the result is null and a DBException with id XLEnz_Taal is thrown before any query
            // runs.
            XL_Enz.Language taal = talen.Where(taal => taal.Value.Equals(formulier.Taal))
                .Select(taal => taal.Key)
                .FirstOrDefault();
            if (taal == null)
            {
                throw new DBException(new NullReferenceException("Ongeldige taal geselecteerd"), "XLEnz_Taal");
            }

            // Two halves joined by UNION ALL: rows with BalanceProfLoss 1 are summed over all
            // years before jaar plus periods 1 to periode of jaar, period 0 excluded; rows with
            // BalanceProfLoss 0 only over jaar up to periode, period 0 included. For jaar J and
            // periode 3, the first half covers every earlier year plus J periods 1 to 3, the
            // second J periods 0 to 3. Saldo is debit minus credit rounded to two decimals, and
            // the LEFT JOINs keep rows without allocations. Placeholders: {0} company, {1} year,
            // {2} period, {3} language for each description join.
            string sql = string.Format(@"SELECT GL.LedgerAccCode 
,GLD.GenLedgerDescr 
,ROUND(SUM(GLT.DebitAmtAdm) - SUM(GLT.CreditAmtAdm),2) as Saldo 
,AL1.Allocation1Code 
,ALD1.Allocation1Descr 
,AL2.Allocation2Code 
,ALD2.Allocation2Descr 
,AL3.Allocation3Code 
,ALD3.Allocation3Descr 
,AL4.Allocation4Code 
,ALD4.Allocation4Descr 
,AL5.Allocation5Code 
,ALD5.Allocation5Descr 
,AL6.Allocation6Code 
,ALD6.Allocation6Descr 
FROM PUB.fbt_GenLedgerTotal GLT 
JOIN PUB.fbm_GenLedger GL ON GL.GenLedger_obj = GLT.GenLedger_obj 
JOIN PUB.fbm_GenLedgerDescr GLD ON GL.GenLedger_obj = GLD.GenLedger_obj AND GLD.ApplLanguage_obj = {3} 
JOIN PUB.fbm_FinancialPeriod FP ON GLT.FinancialPeriod_obj = FP.FinancialPeriod_obj 
JOIN PUB.fbm_FinancialYear FY ON FP.FinancialYear_obj = FY.FinancialYear_obj 
LEFT JOIN PUB.fbm_Allocation1 AL1 ON GLT.Allocation1_obj = AL1.Allocation1_obj 
LEFT JOIN PUB.fbm_Allocation1Descr ALD1 ON AL1.Allocation1_obj = ALD1.Allocation1_obj AND ALD1.ApplLanguage_obj = {3} 
LEFT JOIN PUB.fbm_Allocation2 AL2 ON GLT.Allocation2_obj = AL2.Allocation2_obj 
LEFT JOIN PUB.fbm_Allocation2Descr ALD2 ON AL2.Allocation2_obj = ALD2.Allocation2_obj AND ALD2.ApplLanguage_obj = {3} 
LEFT JOIN PUB.fbm_Allocation3 AL3 ON GLT.Allocation3_obj = AL3.Allocation3_obj 
LEFT JOIN PUB.fbm_Allocation3Descr ALD3 ON AL3.Allocation3_obj = ALD3.Allocation3_obj AND ALD3.ApplLanguage_obj = {3} 
LEFT JOIN PUB.fbm_Allocation4 AL4 ON GLT.Allocation4_obj = AL4.Allocation4_obj 
LEFT JOIN PUB.fbm_Allocation4Descr ALD4 ON AL4.Allocation4_obj = ALD4.Allocation4_obj AND ALD4.ApplLanguage_obj = {3} 
LEFT JOIN PUB.fbm_Allocation5 AL5 ON GLT.Allocation5_obj = AL5.Allocation5_obj 
LEFT JOIN PUB.fbm_Allocation5Descr ALD5 ON AL5.Allocation5_obj = ALD5.Allocation5_obj AND ALD5.ApplLanguage_obj = {3} 
LEFT JOIN PUB.fbm_Allocation6 AL6 ON GLT.Allocation6_obj = AL6.Allocation6_obj 
LEFT JOIN PUB.fbm_Allocation6Descr ALD6 ON AL6.Allocation6_obj = ALD6.Allocation6_obj AND ALD6.ApplLanguage_obj = {3} 
WHERE GLT.Company_obj = {0} 
AND BalanceProfLoss = 1 AND (FY.FinancialYear < {1} OR (FY.FinancialYear = {1} 
AND FP.FinancialPeriod > 0 
AND FP.FinancialPeriod <= {2})) 
GROUP BY GL.LedgerAccCode 
,GLD.GenLedgerDescr 
,AL1.Allocation1Code 
,ALD1.Allocation1Descr 
,AL2.Allocation2Code 
,ALD2.Allocation2Descr 
,AL3.Allocation3Code 
,ALD3.Allocation3Descr 
,AL4.Allocation4Code 
,ALD4.Allocation4Descr 
,AL5.Allocation5Code 
,ALD5.Allocation5Descr 
,AL6.Allocation6Code 
,ALD6.Allocation6Descr 
UNION ALL 
SELECT GL.LedgerAccCode 
,GLD.GenLedgerDescr 
,ROUND(SUM(GLT.DebitAmtAdm) - SUM(GLT.CreditAmtAdm),2) as Saldo 
,AL1.Allocation1Code 
,ALD1.Allocation1Descr 
,AL2.Allocation2Code 
,ALD2.Allocation2Descr 
,AL3.Allocation3Code 
,ALD3.Allocation3Descr 
,AL4.Allocation4Code 
,ALD4.Allocation4Descr 
,AL5.Allocation5Code 
,ALD5.Allocation5Descr 
,AL6.Allocation6Code 
,ALD6.Allocation6Descr 
FROM PUB.fbt_GenLedgerTotal GLT 
JOIN PUB.fbm_GenLedger GL ON GL.GenLedger_obj = GLT.GenLedger_obj 
JOIN PUB.fbm_GenLedgerDescr GLD ON GL.GenLedger_obj = GLD.GenLedger_obj AND GLD.ApplLanguage_obj = {3} 
JOIN PUB.fbm_FinancialPeriod FP ON GLT.FinancialPeriod_obj = FP.FinancialPeriod_obj 
JOIN PUB.fbm_FinancialYear FY ON FP.FinancialYear_obj = FY.FinancialYear_obj 
LEFT JOIN PUB.fbm_Allocation1 AL1 ON GLT.Allocation1_obj = AL1.Allocation1_obj 
LEFT JOIN PUB.fbm_Allocation1Descr ALD1 ON AL1.Allocation1_obj = ALD1.Allocation1_obj AND ALD1.ApplLanguage_obj = {3} 
LEFT JOIN PUB.fbm_Allocation2 AL2 ON GLT.Allocation2_obj = AL2.Allocation2_obj 
LEFT JOIN PUB.fbm_Allocation2Descr ALD2 ON AL2.Allocation2_obj = ALD2.Allocation2_obj AND ALD2.ApplLanguage_obj = {3} 
LEFT JOIN PUB.fbm_Allocation3 AL3 ON GLT.Allocation3_obj = AL3.Allocation3_obj 
LEFT JOIN PUB.fbm_Allocation3Descr ALD3 ON AL3.Allocation3_obj = ALD3.Allocation3_obj AND ALD3.ApplLanguage_obj = {3} 
LEFT JOIN PUB.fbm_Allocation4 AL4 ON GLT.Allocation4_obj = AL4.Allocation4_obj 
LEFT JOIN PUB.fbm_Allocation4Descr ALD4 ON AL4.Allocation4_obj = ALD4.Allocation4_obj AND ALD4.ApplLanguage_obj = {3} 
LEFT JOIN PUB.fbm_Allocation5 AL5 ON GLT.Allocation5_obj = AL5.Allocation5_obj 
LEFT JOIN PUB.fbm_Allocation5Descr ALD5 ON AL5.Allocation5_obj = ALD5.Allocation5_obj AND ALD5.ApplLanguage_obj = {3} 
LEFT JOIN PUB.fbm_Allocation6 AL6 ON GLT.Allocation6_obj = AL6.Allocation6_obj 
LEFT JOIN PUB.fbm_Allocation6Descr ALD6 ON AL6.Allocation6_obj = ALD6.Allocation6_obj AND ALD6.ApplLanguage_obj = {3} 
WHERE GLT.Company_obj = {0} 
AND BalanceProfLoss = 0 AND FY.FinancialYear = {1} 
AND FP.FinancialPeriod <= {2} 
GROUP BY GL.LedgerAccCode 
,GLD.GenLedgerDescr 
,AL1.Allocation1Code 
,ALD1.Allocation1Descr 
,AL2.Allocation2Code 
,ALD2.Allocation2Descr 
,AL3.Allocation3Code 
,ALD3.Allocation3Descr 
,AL4.Allocation4Code 
,ALD4.Allocation4Descr 
,AL5.Allocation5Code 
,ALD5.Allocation5Descr 
,AL6.Allocation6Code 
,ALD6.Allocation6Descr 
", AdministratieID.Company_obj, jaar, periode, taal.ApplLanguage_obj);

            using (OdbcConnection dbCon = new OdbcConnection(ConnectionString))
            {
                dbCon.Open();

                OdbcCommand dbCom = new OdbcCommand(sql, dbCon);
                // Columns are read by position, so the order must match the SELECT: 0 account
                // code, 1 description, 2 Saldo, then code and description pairs for allocations 1
                // to 6 in columns 3 to 14.
                OdbcDataReader reader = dbCom.ExecuteReader();

                while (reader.Read())
                {
                    // Builds the code and value pairs a, b, ac1 to ac6 and ad1 to ad6 that the
                    // configured formats refer to; a missing allocation becomes an empty string
                    // rather than DBNull.
                    List<Opmaakgegeven> extra_koppeling_code = new List<Opmaakgegeven>();
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "a", Waarde = reader[0].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "b", Waarde = reader[1].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ac1", Waarde = reader[3] == DBNull.Value ? "" : reader[3].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ad1", Waarde = reader[4] == DBNull.Value ? "" : reader[4].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ac2", Waarde = reader[5] == DBNull.Value ? "" : reader[5].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ad2", Waarde = reader[6] == DBNull.Value ? "" : reader[6].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ac3", Waarde = reader[7] == DBNull.Value ? "" : reader[7].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ad3", Waarde = reader[8] == DBNull.Value ? "" : reader[8].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ac4", Waarde = reader[9] == DBNull.Value ? "" : reader[9].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ad4", Waarde = reader[10] == DBNull.Value ? "" : reader[10].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ac5", Waarde = reader[11] == DBNull.Value ? "" : reader[11].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ad5", Waarde = reader[12] == DBNull.Value ? "" : reader[12].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ac6", Waarde = reader[13] == DBNull.Value ? "" : reader[13].ToString().Trim() });
                    extra_koppeling_code.Add(new Opmaakgegeven() { Code = "ad6", Waarde = reader[14] == DBNull.Value ? "" : reader[14].ToString().Trim() });

                    // Each output column is produced by resolving the format configured in
                    // KlantRelatie against these pairs.
                    string Rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, extra_koppeling_code);
                    string Rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, extra_koppeling_code);
                    string Kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, extra_koppeling_code);
                    string Kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, extra_koppeling_code);

                    // Saldo comes back as text from the reader, is parsed with TypeHelper and
                    // rounded to two decimals again.
                    decimal Saldo = TypeHelper.TekstNaarBedrag(reader[2].ToString().Trim());
                    Saldo = Math.Round(Saldo, 2);
					
					// A positive balance goes to Debet; otherwise Credit gets the absolute value,
					// so a Saldo of -12.5 gives Debet "0" and Credit "12.5".
					string Debet = Saldo > 0 ? Saldo.ToString() : "0";
                    string Credit = Saldo > 0 ? "0" : Math.Abs(Saldo).ToString();

                    // Balances that cancel out to zero produce no row.
                    if (Saldo != 0)
                    {
                        tabel.Rows.Add(new object[] { 
                                Rekeningnummer
                                ,Rekeningomschrijving
                                ,Kostenplaatscode
                                ,Kostenplaatsomschrijving
                                ,Debet
                                ,Credit 
                            });
                    }
                }
            }
            return tabel;
        }

        /// <summary>
        /// Returns null when the settings work, otherwise a message id; each later check runs only
        /// while no id is set, so the first failure wins.
        /// </summary>
        public override string Validate()
        {
            string validatieId = null;

            // Checks on database

            // Is DSN ingevoerd?
            if (string.IsNullOrEmpty(validatieId) && string.IsNullOrEmpty(formulier.DSN))
            {
                // An empty DSN is reported before any connection attempt is made.
                validatieId = "GeenODBC";
            }


            // Validate if database can be opened
            if (string.IsNullOrEmpty(validatieId))
            {

                try
                {
                    // Opens and closes a connection only to prove the DSN and credentials work;
                    // any exception is logged and reported as GeenODBCVerbinding.
                    using (OdbcConnection dbConnection = new OdbcConnection(ConnectionString))
                    {
                        dbConnection.Open();
                        dbConnection.Close();
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                    validatieId = "GeenODBCVerbinding";
                }
            }


            return validatieId;
        }

        #endregion

        #region Werkinstructies

        /// <summary>
        /// Sets the form's language to the one whose ApplLanguage_obj matches the selected
        /// company's; with no company selected the predicate compares each key with itself, so the
        /// first language is picked, and with no languages the form gets null.
        /// </summary>
        void selectTaal()
        {
            if (formulier != null && !formulier.IsDisposed)
            {
				formulier.Taal = talen.Where(taal => taal.Key.ApplLanguage_obj.Equals(AdministratieID == null ? taal.Key.ApplLanguage_obj : AdministratieID.ApplLanguage_obj))
					.Select(taal => taal.Value).FirstOrDefault();
            }
        }

        /// <summary>
        /// Clears both dictionaries and reloads them over two separate connections, companies
        /// first, then languages.
        /// </summary>
        void GetAdministraties()
        {
            administraties.Clear();
            talen.Clear();

            try
            {
                using (OdbcConnection dbConCompanies = new OdbcConnection(ConnectionString))
                {
                    //Haal de administraties op
                    dbConCompanies.Open();

                    // Company_obj and ApplLanguage_obj are read as decimals and stored as
                    // invariant-culture text, so the decimal separator does not depend on the
                    // machine's locale when the values are placed into the SQL text in Inlezen.
                    OdbcCommand dbComCompanies = new OdbcCommand(@"SELECT Company_obj 
       ,CompanyCode 
       ,CompanyName 
       ,ApplLanguage_obj	
FROM PUB.gbc_Company", dbConCompanies);

                    OdbcDataReader reader = dbComCompanies.ExecuteReader();
                    while (reader.Read())
                    {
                        Administratie adm = new Administratie() { 
                            Company_obj = reader.GetDecimal(0).ToString(System.Globalization.CultureInfo.InvariantCulture),
                            CompanyCode = reader[1].ToString(),
                            CompanyName = reader[2].ToString(), 
                            ApplLanguage_obj = reader.GetDecimal(3).ToString(System.Globalization.CultureInfo.InvariantCulture)
                        };
                        // An exception while adding or reading ends the loading through the catch
                        // below, keeping only the entries added before it.
                        administraties.Add(adm, adm.ToString());
                    }
                }

                // Taal ophalen
                using (OdbcConnection dbConLanguages = new OdbcConnection(ConnectionString))
                {
                    dbConLanguages.Open();

                    OdbcCommand dbComLanguages = new OdbcCommand(@"SELECT ApplLanguage_obj 
       ,ApplLanguageCode  
       ,ApplLanguageDescr  
FROM PUB.gbc_ApplLanguage", dbConLanguages);

                    OdbcDataReader reader = dbComLanguages.ExecuteReader();
                    while (reader.Read())
                    {
                        XL_Enz.Language taal = new XL_Enz.Language() 
                        {
                            ApplLanguage_obj = reader.GetDecimal(0).ToString(System.Globalization.CultureInfo.InvariantCulture),
                            ApplLanguageCode = reader[1].ToString(),
                            ApplLanguageDescr = reader[2].ToString()
                        };
                        talen.Add(taal, taal.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; callers carry on with whatever was loaded, which may be
                // an empty list of companies or languages.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
        }

        #endregion
    }
}
