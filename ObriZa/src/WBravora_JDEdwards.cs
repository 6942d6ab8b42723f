/*
 * Reads general ledger balances from a JD Edwards database over ODBC, using the DSN, user name and
 * password kept on a settings form. When settings change they are validated by opening a test
 * connection, and the companies are then loaded as "DSN/company" keys. Inlezen finds the selected
 * company, looks up the account number that decides which accounts carry their opening balance,
 * then sums the period columns up to the requested period and splits each non-zero balance into
 * debit or credit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;

namespace ObriZa
{
    public class WBravora_JDEdwards : PakketKoppelingBase
    {
        /// <summary>
        /// ConnectionString and Validate read this field directly, so Formulier must have been
        /// accessed before either is used.
        /// </summary>
        private ObriZa.Forms.FrmJDEdwards formulier = null;

        /// <summary>
        /// Maps "DSN/company" keys to display names of the form "CompanyName (DSN/company)".
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        string administratie;

        public override System.Windows.Forms.Form Formulier
        { 
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmJDEdwards();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    // Restores the DSN from the saved display name, taking the text between the
                    // last '(' and the last '/', e.g. "Sales (PROD/00100)" gives "PROD".
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        int startNaam = Administratie.LastIndexOf('(');
                        int endNaam = Administratie.LastIndexOf('/');
                        if (startNaam != 0 && endNaam > startNaam)
                            formulier.JDEdwardsDSN = Administratie.Substring(startNaam + 1, endNaam - startNaam - 1);
                    }
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key or null; with a key the message is shown and the
            // administration list is left unchanged.
            string sErrorMessage = Validate();

            if (!string.IsNullOrEmpty(sErrorMessage))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, sErrorMessage),
                        string.Empty,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Built from the form's current DSN, user name and password on every read.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return string.Format("DSN={0};UID={1};PWD={2};", formulier.JDEdwardsDSN, formulier.JDEdwardsGebruikersnaam, formulier.JDEdwardsWachtwoord);                
            }
        }

        #region IPakketkoppeling Members

        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "JD Edwards W. Bravora"; }
        }

        public override string PakketID
        {
            get { return "WBravora_JDEdwards_db"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.WHEEMSJDED);                
            }
        }

        /// <summary>
        /// Expects the selected Administratie to be present among the loaded administrations,
        /// because First has no fallback.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tbl = new DataTable();
            tbl.Columns.AddRange(new DataColumn[] 
                                     { 
                                        new DataColumn("GrootboekNr", typeof(string)), 
                                        new DataColumn("Omschrijving", typeof(string)), 
                                        new DataColumn("Debet", typeof(string)), 
                                        new DataColumn("Credit", typeof(string)) 
                                     });           

            var contextBranch = administraties.First(a => a.Value.Equals(Administratie)).Key;
            var CB = contextBranch.Split('/');
            string branch = "";
            // For "PROD/00100" the company is "00100"; a key without exactly one '/' leaves it
            // empty.
            if (CB.Count() == 2) branch = CB[1];

            // Splits the year into its first two digits and last two digits, e.g. 2024 gives 20
            // and 24, matched against gbctry and gbfy.
            int iCalendarYear = int.Parse(jaar.ToString().Substring(0, 2));
            int iFinancialYear = jaar % 100;

            // Reads the GLG5 account for the company and for the default company '00000'; the
            // ORDER BY puts the company's own row first, so only the default is used when the
            // company has none.
            string sCommand = "SELECT kgobj FROM proddta.f0012 WHERE kgitem = 'GLG5' AND (kgco = '00000' OR kgco = ?) ORDER BY CASE WHEN kgco = '00000' THEN 1 ELSE 0 END";
            string sEigenVermogen = "";

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(sCommand, conn);
                cmd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                cmd.Parameters.AddWithValue("?", branch);

                OdbcDataReader reader = cmd.ExecuteReader();

                // Only the first row is used; with no rows the value stays empty, and then no
                // non-empty account number sorts before it, so no opening balance is added
                // anywhere.
                if (reader.Read())
                    sEigenVermogen = reader[0].ToString().Trim(); // Eigen Vermogen
            }

            // Sums the period columns 1 through periode, e.g. periode 3 gives "SUM( + t1.gban01 +
            // t1.gban02 + t1.gban03)", where the leading '+' is a unary plus.
            sCommand = "SELECT t2.gmobj, t2.gmdl01, SUM(t1.gbapyc), SUM(";
            for (int i = 1; i <= periode; i++)
            {
                sCommand = sCommand + " + t1.gban" + i.ToString("00");
            }
            sCommand = sCommand + ") FROM proddta.f0902 t1 JOIN proddta.f0901 t2 ON t2.gmaid = t1.gbaid JOIN proddta.f0025 t3 ON t3.lhlt = t1.gblt WHERE t1.gbco = ? AND t1.gbctry = {0} AND t1.gbfy = {1} AND t3.lhglga = '1' GROUP BY t2.gmobj, t2.gmdl01 ORDER BY t2.gmobj " ;
            // Year values are inserted as text while the company is a parameter; the format
            // placeholders must stay {0} and {1} to match this call.
            sCommand = string.Format(sCommand, iCalendarYear, iFinancialYear);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(sCommand, conn);
                cmd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                cmd.Parameters.AddWithValue("?", branch);
                
                OdbcDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    String sGrootboekrekeningNr = reader[0].ToString().Trim();
                    String sOmschrijving = reader[1].ToString().Trim(); 
                    Decimal dBeginBalans = decimal.Zero;
                    String sBeginBalans = reader[2].ToString().Trim();
                    decimal.TryParse(sBeginBalans, out dBeginBalans);  // Begin balans                                       
                    // Both sums are divided by 100 and rounded to two decimals; a value that fails
                    // to parse counts as 0.
                    dBeginBalans = Math.Round(dBeginBalans / 100, 2);
                    Decimal dPeriodeStand = decimal.Zero;                    
                    String sPeriodeStand = reader[3].ToString().Trim();
                    decimal.TryParse(sPeriodeStand, out dPeriodeStand);  // Periode stand
                    dPeriodeStand = Math.Round(dPeriodeStand / 100, 2);
                    Decimal dBalans = dPeriodeStand;

                    // Accounts whose number sorts before the GLG5 account add their opening
                    // balance to the period total; the others report only the summed periods.
                    // string.Compare uses culture-aware ordering.
                    if (string.Compare(sGrootboekrekeningNr, sEigenVermogen) < 0)
                        dBalans += dBeginBalans;

                    // Positive balances go to Debet, negative ones to Credit as the absolute
                    // value, e.g. -1234.50 gives "0" and "1234.50".
                    String sDebit = dBalans > 0 ? dBalans.ToString() : "0"; //DEBET
                    String sCredit = dBalans > 0 ? "0" : Math.Abs(dBalans).ToString(); //CREDIT
                    // Accounts with a zero balance are left out. Here that differs from the
                    // Galbemex.Net reader.
                    if (dBalans!=0)
                    {
                        tbl.Rows.Add(new object[] 
                                     {
                                         sGrootboekrekeningNr,
                                         sOmschrijving,
                                         sDebit,
                                         sCredit
                                     });
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Returns "GeenJDEdwardsServer" when no DSN is set, "GeenJDEdwardsVerbinding" when a test
        /// connection cannot be opened, otherwise null.
        /// </summary>
        public override string Validate()
        {
            string sValidation = null;

            if (string.IsNullOrEmpty(sValidation) && string.IsNullOrEmpty(formulier.JDEdwardsDSN))
            {
                sValidation = "GeenJDEdwardsServer";
            }

            // The connection test runs only when the DSN check passed, so only one message key is
            // returned.
            if (string.IsNullOrEmpty(sValidation))
            {
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    sValidation = "GeenJDEdwardsVerbinding";
                }
            }
            
            return sValidation;
        }        

        #endregion

        private void GetAdministraties()
        {
            // The dictionary is cleared in place and any exception is swallowed, so a failure
            // leaves it empty or holding the companies read before the error.
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();

                    String sCommand = "SELECT ccco, ccname FROM proddta.f0010";

                    OdbcCommand cmd = new OdbcCommand(sCommand, conn);
                    cmd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                    OdbcDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        String sIDA = reader[0].ToString().Trim(); // businessunit
                        String sNaam = reader[1].ToString().Trim(); // description

                        // Prefixing the DSN lets Formulier recover it from the display name and
                        // Inlezen take the company from after the '/'.
                        string key = string.Format("{0}/{1}", formulier.JDEdwardsDSN, sIDA);

                        administraties.Add(key, string.Format("{0} ({1})", sNaam, key));
                    }                                        
                }
            }
            catch 
            {
            }            
        }        
    }
}
