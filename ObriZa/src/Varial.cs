/*
 * Reads ledger balances from SQL Server and returns the same four string columns: account,
 * description, debit and credit. GetAdministraties scans the user databases on the configured
 * server and builds "database/company" keys. ConnectionString connects to the database part of the
 * selected key, and Inlezen filters on the company part. Inlezen finds the first date of period 1
 * and the last date of the chosen period, sums balances per account, and books the negated total
 * on the result account. Integrated security is used unless both user name and password are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using TorroNia;
using ValbeVel;
using ObriZa.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    /// <summary>
    /// Connector whose settings are the server from SettingsDBKoppeling plus the inherited Username
    /// and Password, which the form edits.
    /// </summary>
    public class Varial : SQLServerPakketkoppeling
    {
        FrmVarial formulier;
        /// <summary>
        /// Maps "database/company" to "name (database/company)". Sorted values are what callers
        /// select, and the key is found again by value.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region Publieke eigenschappen

        /// <summary>
        /// Creates and wires the form once, copying the current credentials into it. Later calls
        /// return the same instance until the form is disposed.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmVarial();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Copies the credentials back before reloading, because ConnectionString and
        /// GetAdministraties read Username and Password rather than the form.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Throws when no Administratie is selected or no server is configured. The database comes
        /// from the part of the key before the first '/'. For example, "VarDb/100" selects catalog
        /// "VarDb", and a key without '/' leaves the catalog empty.
        /// </summary>
        string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");

                if (String.IsNullOrEmpty(DBServer))
                    throw new Exception("Er is geen Sql-server opgegeven");

                SqlConnectionStringBuilder db = new SqlConnectionStringBuilder();
                db.DataSource = DBServer;

                string syscode = administraties.First(a => a.Value.Equals(Administratie)).Key;

                string afdeling = String.Empty;
                if (syscode.Contains('/'))
                    afdeling = syscode.Split('/').First();

                //zet op de juiste DataBase
                db.InitialCatalog = afdeling;
                db.PersistSecurityInfo = true;

                // SQL authentication is used only when both values are non-empty. Otherwise the
                // Windows identity of the process is used.
                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    db.UserID = Username;
                    db.Password = Password;
                }
                else
                    db.IntegratedSecurity = true;

                db.ConnectTimeout = SQLTimeout;

                return db.ConnectionString;
            }
        }

        string DBServer
        {
            get { return SettingsDBKoppeling.VarialSQLServer; }
        }

        public override bool? RequieresLogin
        {
            // Returns null, unlike the connector that returns true.
            get { return null; }
        }

        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Varial"; }
        }

        public override string PakketID
        {
            get { return "Varial_sql"; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBVARIAL || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        #endregion

        #region Publieke methoden

        /// <summary>
        /// Opens one connection to the selected database, determines the start and end dates, finds
        /// the result account and then reads the per-account balances. The result of all balances
        /// is booked on the result account, with its sign reversed.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tbl = new DataTable();
            tbl.Columns.AddRange(new DataColumn[]
                                     {
                                         new DataColumn("GrootboekNr", typeof (string)),
                                         new DataColumn("Omschrijving", typeof (string)),
                                         new DataColumn("Debet", typeof (string)),
                                         new DataColumn("Credit", typeof (string))
                                     }
                );

            // The company code is the part after the last '/'. For example, "VarDb/100" gives
            // afdeling "100". A key without '/' leaves it empty.
            string syscode = administraties.First(a => a.Value.Equals(Administratie)).Key;
            string afdeling = String.Empty;
            if (syscode.Contains('/'))
                afdeling = syscode.Split('/').Last();

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                // aanvang administratie ophalen
                string qry = string.Format("SELECT CONVERT(nvarchar, MIN(t1.validfrom), 105) FROM varial.financialperiodb_v t1 JOIN varial.financialyearb_v t2 ON t1.validfrom >= t2.validfrom AND t1.validuntil <= t2.validuntil WHERE t2.code ='{0}' AND t1.code = '{1}'", jaar, 1);

                // Stays DateTime.Now only when the query returns no row at all.
                DateTime aanvang = DateTime.Now;
                SqlCommand cmd = new SqlCommand(qry, conn) { CommandTimeout = SQLTimeout };
                using (SqlDataReader rdr = cmd.ExecuteReader())
                    if (rdr.Read())
                    {
                        // Style 105 gives dd-mm-yyyy. A NULL MIN comes back as an empty string,
                        // and the start date of the financial year itself is then used.
                        string datum = rdr[0].ToString().Trim().Replace("\0", "");
                        if (datum.Length == 0)
                        {
                            // The reader must be closed before another command runs on the same
                            // connection, because SQL Server allows one open reader per connection
                            // unless multiple result sets are enabled.
                            rdr.Close();
                            SqlCommand jaarCmd = new SqlCommand(string.Format("SELECT CONVERT(nvarchar, MIN(validfrom), 105) FROM varial.financialyearb_v WHERE code ='{0}'", jaar), conn) { CommandTimeout = SQLTimeout };
                            datum = Convert.ToString(jaarCmd.ExecuteScalar()).Trim().Replace("\0", "");
                        }
                        // Takes the first ten characters as day-month-year. For example,
                        // "01-01-2023" becomes 1 January 2023. If both queries return no date, the
                        // empty string makes Substring throw.
                        aanvang = DateTime.ParseExact(datum.Substring(0, 10), "dd-MM-yyyy", new System.Globalization.CultureInfo("nl-NL"));
                    }

                // The end date is the end of the chosen period. For example, jaar 2023 with
                // periode 3 gives the validuntil of period 3 in that year. A period not defined for
                // that year gives a NULL MAX, and the end date of the financial year is then used.
                qry = string.Format("SELECT CONVERT(nvarchar, MAX(t1.validuntil), 105) FROM varial.financialperiodb_v t1 JOIN varial.financialyearb_v t2 ON t1.validfrom >= t2.validfrom AND t1.validuntil <= t2.validuntil WHERE t2.code ='{0}' AND t1.code = '{1}'", jaar, periode);

                // einde administratie ophalen
                DateTime einde = DateTime.Now;
                cmd = new SqlCommand(qry, conn) { CommandTimeout = SQLTimeout };
                using (SqlDataReader rdr = cmd.ExecuteReader())
                    if (rdr.Read())
                    {
                        string datum = rdr[0].ToString().Trim().Replace("\0", "");
                        if (datum.Length == 0)
                        {
                            rdr.Close();
                            // The fallback takes the last validuntil of the whole financial year
                            // whose code equals the year text.
                            SqlCommand jaarCmd = new SqlCommand("SELECT CONVERT(nvarchar, MAX(validuntil), 105) FROM varial.financialyearb_v WHERE code = @jaar", conn) { CommandTimeout = SQLTimeout };
                            jaarCmd.Parameters.AddWithValue("@jaar", jaar.ToString());
                            datum = Convert.ToString(jaarCmd.ExecuteScalar()).Trim().Replace("\0", "");
                        }
                        einde = DateTime.ParseExact(datum.Substring(0, 10), "dd-MM-yyyy", new System.Globalization.CultureInfo("nl-NL"));
                    }

                // resultaatrekening ophalen
                qry = "SELECT t3.code, t3.shortname FROM varial.financesetup_t t1 " +
                      "JOIN varial.company_t t2 ON t2.objectid = t1.oidcompany " +
                      "JOIN varial.nomledgeritem_t t3 ON t3.objectid = t1.oidaccount " +
                      "WHERE t2.code = @afdeling";


                // Both stay empty when the company has no financesetup_t row. Only the first row
                // is used when there are several.
                string resAccount = "";
                string resAccountText = "";

                cmd = new SqlCommand(qry, conn) { CommandTimeout = SQLTimeout };
                cmd.Parameters.AddWithValue("@afdeling", afdeling);
                using (SqlDataReader rdr = cmd.ExecuteReader())
                    if (rdr.Read())
                    {
                        resAccount = rdr[0].ToString().Trim().Replace("\0", "");
                        resAccountText = rdr[1].ToString().Trim().Replace("\0", "");
                    }

                // gegevens inlezen uit database
                string sql = "SELECT accountcode, nlaccshortname, SUM(amountdebit - amountcredit) " +
                             "FROM varial.pubbalance_v " +
                             "WHERE companycode = @afdeling " +
                             "AND (nlacctype < 2 OR (nlacctype > 1 AND balancedate >= @aanvang)) " +
                             "AND balancedate <= @einde " +
                             "AND accountcode <> @resAccount " +
                             "GROUP BY accountcode, nlaccshortname " +
                             "ORDER BY accountcode";

                // Running total of every account read, including those with a zero balance. It
                // becomes the amount booked on the result account.
                decimal resaldo = new decimal(0);

                // Accounts with nlacctype 0 or 1 take all balances up to einde. Higher types take
                // only balances from aanvang onward. The result account itself is excluded so that
                // it is not counted twice.
                cmd = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout };
                cmd.Parameters.AddWithValue("@afdeling", afdeling);
                // Dates are sent as text in month/day/year order. For example, 31 March 2023
                // becomes "03/31/2023".
                cmd.Parameters.AddWithValue("@aanvang", aanvang.ToString("MM/dd/yyyy"));
                cmd.Parameters.AddWithValue("@einde", einde.ToString("MM/dd/yyyy"));
                cmd.Parameters.AddWithValue("@resAccount", resAccount);
                using (SqlDataReader rdr = cmd.ExecuteReader())
                    while (rdr.Read())
                    {
                        string reknr = rdr[0].ToString().Trim().Replace("\0", "");
                        string rekomschr = rdr[1].ToString().Trim().Replace("\0", ""); ;
                        decimal rekSaldo = new decimal(0);

                        string saldoRead = rdr[2].ToString().Trim().Replace("\0", "");
                        decimal.TryParse(saldoRead, out rekSaldo);

                        // Amounts are used as stored and only rounded to two decimals.
                        rekSaldo = Math.Round(rekSaldo, 2);

                        string debSaldo = rekSaldo > 0 ? rekSaldo.ToString() : "0";
                        string credSaldo = rekSaldo > 0 ? "0" : Math.Abs(rekSaldo).ToString();

                        // rekeningen zonder mutaties in de geselecteerde periode niet opnemen
                        if (rekSaldo != 0)
                            tbl.Rows.Add(reknr, rekomschr, debSaldo, credSaldo);

                        // Added before the zero check, although a zero balance does not change the
                        // total.
                        resaldo = resaldo + rekSaldo;
                    }

                // resultaat verwerken op rekening
                if (resaldo != 0)
                {
                    // Reversing the sign balances the table. For example, accounts totalling
                    // 1500.00 debit give a Credit of 1500.00 on the result account, so debits and
                    // credits cancel out.
                    resaldo = resaldo * -1;

                    string debSaldo = resaldo > 0 ? resaldo.ToString() : "0";
                    string credSaldo = resaldo > 0 ? "0" : Math.Abs(resaldo).ToString();

                    tbl.Rows.Add(resAccount, resAccountText, debSaldo, credSaldo);
                }
            }

            return tbl;
        }

        /// <summary>
        /// Only checks that a server is configured. No connection is attempted, so credential
        /// problems surface later in GetAdministraties or Inlezen.
        /// </summary>
        public override string Validate()
        {
            string message = null;

            if (String.IsNullOrEmpty(DBServer))
            {
                message = "GeenVarialServerOpgegeven";
            }
            return message;
        }

        #endregion

        #region Privé methoden

        /// <summary>
        /// Lists databases through master, then queries each user database for company rows. The
        /// display name is paired with the database name so that ConnectionString can connect to it
        /// later.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                if (!String.IsNullOrEmpty(DBServer))
                {
                    // db stays on master for the database listing. db2 is reused with its catalog
                    // switched to each scanned database in turn.
                    SqlConnectionStringBuilder db = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder db2 = new SqlConnectionStringBuilder();
                    db.DataSource = DBServer;
                    db.InitialCatalog = "master";
                    db.PersistSecurityInfo = true;

                    db2.DataSource = DBServer;
                    db2.PersistSecurityInfo = true;

                    if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                    {
                        db.UserID = Username;
                        db.Password = Password;

                        db2.UserID = Username;
                        db2.Password = Password;
                    }
                    else
                    {
                        db.IntegratedSecurity = true;
                        db2.IntegratedSecurity = true;
                    }

                    db.ConnectTimeout = SQLTimeout;
                    db2.ConnectTimeout = SQLTimeout;

                    using (SqlConnection conn = new SqlConnection(db.ConnectionString))
                    {
                        conn.Open();
                        SqlCommand dbCmd = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                        dbCmd.CommandType = CommandType.StoredProcedure;
                        SqlDataReader rdr = dbCmd.ExecuteReader();

                        while (rdr.Read())
                        {
                            string dbName = rdr[0].ToString();

                            // The four system databases are skipped by name, compared
                            // case-insensitively.
                            if (!dbName.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !dbName.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !dbName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !dbName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A database without the expected tables, or one that cannot be
                                // opened, throws here. The error is logged and the scan moves on
                                // to the next database.
                                try
                                {
                                    string code = string.Empty;
                                    string naam = string.Empty;

                                    db2.InitialCatalog = dbName;

                                    // conn2 and its reader are disposed after each database
                                    // scanned.
                                    using (SqlConnection conn2 = new SqlConnection(db2.ConnectionString))
                                    {
                                        if (conn2.State == ConnectionState.Closed)
                                            conn2.Open();

                                        string qry = "SELECT t1.code, t2.name FROM varial.company_t t1 JOIN varial.companyaddress_t t2 ON t2.oidcompany = t1.objectid";
                                        SqlCommand cmd = new SqlCommand(qry, conn2) { CommandTimeout = SQLTimeout };

                                        using (SqlDataReader rdr2 = cmd.ExecuteReader())
                                        {
                                            while (rdr2.Read())
                                            {
                                                code = rdr2[0].ToString().Trim();
                                                naam = rdr2[1].ToString().Trim();

                                                string administratieKey = String.Format("{0}/{1}", dbName, code);
                                                // A company with several address rows keeps the name of
                                                // its first row.
                                                if (!administraties.ContainsKey(administratieKey))
                                                    administraties.Add(administratieKey, String.Format("{0} ({1})", naam, administratieKey));
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Write(ex);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure of the outer connection or listing is shown over the form and logged.
                // Entries added before the failure are kept.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }

            // When companies were found and none is selected yet, the first display text in sorted
            // order becomes the selection.
            if (administraties.Count > 0 && String.IsNullOrEmpty(this.Administratie))
                Administratie = this.Administraties.First();
        }

        #endregion
    }
}
