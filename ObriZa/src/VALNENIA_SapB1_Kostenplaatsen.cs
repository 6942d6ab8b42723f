/*
 * Reads, for one selected company database on a SQL Server, invoice and credit-note item
 * quantities, and journal-line balances per account and cost center, for one year up to a given
 * period. Both result sets go into a single table of debit/credit rows. The settings form supplies
 * a username and password; its settings-changed event stores them, rebuilds the company list
 * through GetAdministraties, and notifies the base class. GetAdministraties keys each database
 * that answers a company-name query by its database name, and ConnectionString maps the selected
 * display name back to that key. Inlezen therefore needs the list built and Administratie set to
 * one of its values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;

using BelvaRix;
using ValbeVel;
using ObriZa.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    /// <summary>
    /// Inlezen gegevens SapB1VALNENIA kostenplaatsen
    /// </summary>
    public class VALNENIA_SapB1_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        #region FIELDS

        /// <summary>
        /// Cached settings form; formulier_Disposed clears it so the next Formulier get builds a
        /// fresh one.
        /// </summary>
        private FrmSapB1 formulier;
        /// <summary>
        /// The key is the database name, and the value is the display text "company (database)";
        /// Administratie holds one of these display values.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Is deze module beschikbaar voor gebruik
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // Available only with the matching license type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.AMACSAP);
            }
        }

        /// <summary>
        /// Het instellingenformulier
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmSapB1();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // The stored credentials are pushed into the form only when it is created.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials are stored before the list is rebuilt, so that GetAdministraties
            // connects with the new values.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Both checks throw a plain Exception whose message is meant for the user, before
                // any connection is attempted.
                if (string.IsNullOrEmpty(Administratie)) throw new Exception("Selecteer eerst een administratie");
                if (string.IsNullOrEmpty(DBServer)) throw new Exception("Er is geen Sql-server opgegeven");

                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = DBServer;
                // Maps the display value back to its database name; for example, "X (db1)" gives
                // catalog "db1". First throws InvalidOperationException when Administratie is not
                // among the current values.
                builder.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                builder.PersistSecurityInfo = true;
                // SQL login is used only when both username and password are set; otherwise
                // integrated Windows security is used.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    builder.UserID = Username;
                    builder.Password = Password;
                }
                else
                {
                    builder.IntegratedSecurity = true;
                }
                builder.ConnectTimeout = SQLTimeout;

                return builder.ConnectionString;
            }
        }

        private string DBServer
        {
            get
            {
                // The server name comes from the shared settings, so it is the same for every
                // company database.
                return SettingsDBKoppeling.SapSQLServer;
            }
        }

        #region PAKKETKOPPLING BASE

        public override bool? RequieresLogin
        {
            get 
            {
                // Returns null, unlike the other packages, which return true or false here.
                return null;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }
        public override string FinancieelPakket
        {
            get { return "Sap B1 Valnenia"; }
        }
        public override string PakketID
        {
            get { return "SapB1Valnenia_sql"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] {
                        new DataColumn("GrootboekNr",typeof(string)),
                        new DataColumn("Omschrijving",typeof(string)),
                        new DataColumn("Kostenplaatscode",typeof(string)),
                        new DataColumn("Kostenplaatsomschrijving",typeof(string)),
                        new DataColumn("Debet",typeof(string)),
                        new DataColumn("Credit",typeof(string))});

            int p = periode;
            // When the requested period equals the customer's configured number of periods, the
            // upper period code is raised to 16 instead of that number.
            if (KlantRelatie.AantalPeriodes.Key == periode) p = 16;

            string firstPackperiodSapDate = jaar.ToString() + "-01";
            // Period codes are compared as strings, so PadLeft makes 3 into "03". Periode 3 then
            // gives a range from "<jaar>-01" to "<jaar>-03".
            string lastPackperiodSapDate = jaar.ToString() + "-" + p.ToString().PadLeft(2, '0');

            using (SqlConnection myCon = new SqlConnection(ConnectionString))
            {
                {
                    // These keep DateTime.MinValue only if the query returns no row at all.
                    DateTime minimalDateReferenceDate = DateTime.MinValue;
                    DateTime maximumDateReferenceDate = DateTime.MinValue;

                    // Finds the earliest start date and the latest end date of all periods whose
                    // code lies in the range; these dates bound the document dates in the next
                    // query.
                    string sql = string.Format("SELECT MIN(f_refdate), MAX(t_refdate) FROM ofpr WHERE code >= '{0}' AND code <= '{1}' "
                    , firstPackperiodSapDate
                    , lastPackperiodSapDate);

                    myCon.Open();
                    SqlCommand myCmd = new SqlCommand(sql, myCon) { CommandTimeout = SQLTimeout };
                    SqlDataReader myReader = myCmd.ExecuteReader();
                    // When no period code falls in the range, MIN and MAX return NULL, ToString
                    // gives an empty string, and DateTime.Parse throws, so Inlezen ends with that
                    // exception.
                    if (myReader.Read())
                    {
                        minimalDateReferenceDate = DateTime.Parse(myReader[0].ToString().Trim());
                        maximumDateReferenceDate = DateTime.Parse(myReader[1].ToString().Trim());
                    }
                    // The reader is closed before the next ExecuteReader because a connection
                    // without multiple active result sets allows only one open reader.
                    myReader.Close(); myReader = null;
                    // Invoice lines count as positive quantities and credit note lines as
                    // negative, for target types -1 and 14 only. The inner joins drop lines
                    // without both distribution rule codes. Dates are written as yyyyMMdd.
                    sql = string.Format("SELECT itmsgrpcod, itmsgrpnam, prccode, prcname, prccode2, prcname2, SUM(aantal) "
                                    + "FROM (SELECT t2.itmsgrpcod, t3.itmsgrpnam, t5.prccode, t6.prcname, t7.prccode AS prccode2, t8.prcname AS prcname2, "
                                    + "t1.quantity AS aantal "
                                    + "FROM inv1 t1 WITH (NOLOCK) "
                                    + "JOIN oitm t2 ON t2.itemcode = t1.itemcode "
                                    + "JOIN oitb t3 ON t3.itmsgrpcod = t2.itmsgrpcod "
                                    + "JOIN oinv t4 ON t4.docentry = t1.docentry "
                                    + "JOIN ocr1 t5 ON t5.ocrcode = t1.ocrcode "
                                    + "JOIN oprc t6 ON t6.prccode = t5.prccode "
                                    + "JOIN ocr1 t7 ON t7.ocrcode = t1.ocrcode2 "
                                    + "JOIN oprc t8 ON t8.prccode = t7.prccode "
                                    + "WHERE t4.docdate >= '{0}' AND t4.docdate <= '{1}' AND (t1.targettype = -1 OR t1.targettype = 14) "
                                    + "UNION ALL "
                                    + "SELECT t2.itmsgrpcod, t3.itmsgrpnam, t5.prccode, t6.prcname, t7.prccode AS prccode2, t8.prcname AS prcname2, "
                                    + "t1.quantity * -1 AS aantal "
                                    + "FROM rin1 t1 WITH (NOLOCK) "
                                    + "JOIN oitm t2 ON t2.itemcode = t1.itemcode "
                                    + "JOIN oitb t3 ON t3.itmsgrpcod = t2.itmsgrpcod "
                                    + "JOIN orin t4 ON t4.docentry = t1.docentry "
                                    + "JOIN ocr1 t5 ON t5.ocrcode = t1.ocrcode "
                                    + "JOIN oprc t6 ON t6.prccode = t5.prccode "
                                    + "JOIN ocr1 t7 ON t7.ocrcode = t1.ocrcode2 "
                                    + "JOIN oprc t8 ON t8.prccode = t7.prccode "
                                    + "WHERE t4.docdate >= '{0}' AND t4.docdate <= '{1}' AND (t1.targettype = -1 OR t1.targettype = 14)) "
                                    + "AS totaal "
                                    + "GROUP BY itmsgrpcod, itmsgrpnam, prccode, prcname, prccode2, prcname2 "
                                    + "ORDER BY itmsgrpcod, prccode, prccode2"
                                    , minimalDateReferenceDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)
                                    , maximumDateReferenceDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

                    myCmd = new SqlCommand(sql, myCon) { CommandTimeout = SQLTimeout };

                    myReader = myCmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        // Slots a to f carry the item group code (prefixed with seven zeros), the
                        // group name, the first cost-center code and name, and the second
                        // cost-center code and name; the customer's format templates refer to
                        // these codes. Group 105 becomes "0000000105".
                        List<Opmaakgegeven> d = new List<Opmaakgegeven>();
                        d.Add(new Opmaakgegeven() { Code = "a", Waarde = "0000000" + myReader[0].ToString().Trim() });
                        d.Add(new Opmaakgegeven() { Code = "b", Waarde = myReader[1].ToString().Trim() });
                        d.Add(new Opmaakgegeven() { Code = "c", Waarde = myReader[2].ToString().Trim() });
                        d.Add(new Opmaakgegeven() { Code = "d", Waarde = myReader[3].ToString().Trim() });
                        d.Add(new Opmaakgegeven() { Code = "e", Waarde = myReader[4].ToString().Trim() });
                        d.Add(new Opmaakgegeven() { Code = "f", Waarde = myReader[5].ToString().Trim() });

                        // Each of the four output columns comes from its own template, applied to
                        // the same six slots.
                        string grootboeknr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, d);
                        string rekomschr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, d);
                        string kpcod = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, d);
                        string kpcodoms = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, d);

                        decimal saldo = 0.0M;
                        // Column 6 holds the net quantity, so these rows carry item counts rather
                        // than amounts.
                        string saldostr = myReader[6].ToString().Trim();
                        decimal.TryParse(saldostr, out saldo);

                        // afronden op twee decimalen
                        saldo = Math.Round(saldo, 2);

                        // A net quantity of -3, meaning more credited than invoiced, gives Debet
                        // "0" and Credit "3"; groups that net to zero are skipped.
                        string deb = saldo > 0 ? saldo.ToString() : "0";
                        string cred = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                        if (saldo != 0)
                            result.Rows.Add(grootboeknr, rekomschr, kpcod, kpcodoms, deb, cred);
                    }

                    myReader.Close(); myReader = null;
                    // Sums debit minus credit per account and cost-center pair, treating NULL as
                    // 0. Accounts of type 'N' take every line in a period whose code is at most
                    // the last code, with no lower bound. Other accounts take only lines within
                    // the range that have a transtype above 0. The LEFT JOINs keep lines without a
                    // profit center or second rule, which then give empty names.
                    sql = string.Format("SELECT t1.account, t2.acctName, t1.profitcode, t4.prcname, t1.ocrcode2, t6.prcname, SUM(ISNULL(t1.debit, 0) - ISNULL(t1.credit, 0)) "
                                        + "FROM jdt1 t1 WITH (NOLOCK) "
                                        + "JOIN oact t2 ON t2.acctcode = t1.Account "
                                        + "JOIN ofpr t3 ON t3.absentry = t1.finncpriod "
                                        + "LEFT JOIN oprc t4 ON t4.prccode = t1.profitcode "
                                        + "LEFT JOIN ocr1 t5 ON t5.ocrcode = t1.ocrcode2 "
                                        + "LEFT JOIN oprc t6 ON t6.prccode = t5.prccode "
                                        + "WHERE (t2.acttype = 'N' AND t3.code <= '{1}') "
                                        + "OR (t2.acttype <> 'N' AND t3.code >= '{0}' AND t3.code <= '{1}' AND t1.transtype > 0) "
                                        + "GROUP BY t1.account, t2.acctname, t1.profitcode, t4.prcname, t1.ocrcode2, t6.prcname "
                                        + "ORDER BY t1.account, t1.profitcode, t1.ocrcode2"
                                        , firstPackperiodSapDate
                                        , lastPackperiodSapDate);
                    myCmd = new SqlCommand(sql, myCon) { CommandTimeout = SQLTimeout };
                    myReader = myCmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        List<Opmaakgegeven> d = new List<Opmaakgegeven>();
                        // Here the slots hold the account number without a zero prefix, the
                        // account name, the profit-center code and name, and the second rule code
                        // and its name.
                        d.Add(new Opmaakgegeven() { Code = "a", Waarde = myReader[0].ToString().Trim() });
                        d.Add(new Opmaakgegeven() { Code = "b", Waarde = myReader[1].ToString().Trim() });
                        d.Add(new Opmaakgegeven() { Code = "c", Waarde = myReader[2].ToString().Trim() });
                        d.Add(new Opmaakgegeven() { Code = "d", Waarde = myReader[3].ToString().Trim() });
                        d.Add(new Opmaakgegeven() { Code = "e", Waarde = myReader[4].ToString().Trim() });
                        d.Add(new Opmaakgegeven() { Code = "f", Waarde = myReader[5].ToString().Trim() });

                        string grootboeknr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, d);
                        string rekomschr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, d);
                        string kpcod = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, d);
                        string kpcodoms = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, d);

                        decimal saldo = 0.0M;
                        string saldostr = myReader[6].ToString().Trim();
                        // A value that does not parse leaves saldo at 0, so the row is skipped
                        // below.
                        decimal.TryParse(saldostr, out saldo);

                        // afronden op twee decimalen
                        saldo = Math.Round(saldo, 2);

                        // A balance of 1250.456 rounds to 1250.46 and goes to Debet; a negative
                        // balance goes to Credit as its absolute value.
                        string deb = saldo > 0 ? saldo.ToString() : "0";
                        string cred = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                        if (saldo != 0)
                            result.Rows.Add(grootboeknr, rekomschr, kpcod, kpcodoms, deb, cred);
                    }

                    // After this reader closes, the using block disposes the connection, and the
                    // table holds the quantity rows followed by the journal rows.
                    myReader.Close(); myReader = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Valideert de databaseinstellingen kostenplaatsen
        /// </summary>
        /// <returns>string teruggave in geval van een fout anders null</returns>
        public override string Validate()
        {
            // Checks only that a server is configured and returns the message key, or null; the
            // connection is not tested here.
            string result = null;
            if (string.IsNullOrEmpty(DBServer)) result = "GeenSapServerOpgegeven";
            return result;
        }

        /// <summary>
        /// Connects to master to list the databases, then uses builder2, which has the same server,
        /// credentials and timeout, to open each candidate database in turn. Any failure outside
        /// the per-database loop is shown in a message box owned by the settings form and then
        /// logged.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {


                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder builder2 = new SqlConnectionStringBuilder();

                    builder.DataSource = DBServer;
                    builder.InitialCatalog = "master";
                    builder.PersistSecurityInfo = true;
                    builder2.DataSource = DBServer;
                    builder2.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        builder.UserID = Username;
                        builder.Password = Password;
                        builder2.UserID = Username;
                        builder2.Password = Password;
                    }
                    else
                    {

                        builder.IntegratedSecurity = true;
                        builder2.IntegratedSecurity = true;
                    }
                    builder.ConnectTimeout = SQLTimeout;
                    builder2.ConnectTimeout = SQLTimeout;

                    SqlConnection conn = new SqlConnection(builder.ConnectionString);
                    conn.Open();
                    // sp_databases returns one row per database, with the name in the first
                    // column.
                    SqlCommand command = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                    command.CommandType = CommandType.StoredProcedure;

                    SqlDataReader reader = command.ExecuteReader();
                    int rows = 0;
                    string databasenamen = "gevonden databases: ";
                    while (reader.Read())
                    {
                        rows++;
                        string dbnaam = reader[0].ToString();
                        databasenamen += dbnaam + ", ";

                        // The four system databases are skipped; every other database is tried.
                        if (!dbnaam.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                            && !dbnaam.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                            && !dbnaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                            && !dbnaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A database that cannot be opened or has no oadm table throws here.
                            // The exception is logged and only that database is left out, so the
                            // loop goes on.
                            try
                            {
                                string naam = string.Empty;
                                builder2.InitialCatalog = dbnaam;
                                using (SqlConnection conn2 = new SqlConnection(builder2.ConnectionString))
                                {
                                    if (conn2.State == ConnectionState.Closed)
                                    {
                                        conn2.Open();
                                    }
                                    SqlCommand command2 = new SqlCommand("SELECT compnyname FROM oadm", conn2) { CommandTimeout = SQLTimeout };

                                    using (SqlDataReader reader2 = command2.ExecuteReader())
                                    {
                                        // If oadm returns several rows, the last name wins; if it
                                        // returns none, the display text becomes " (database)".
                                        while (reader2.Read())
                                        {
                                            naam = reader2[0].ToString().Trim();
                                        }
                                    }
                                }
                                // For company "Foo" in database "db1", the entry is "db1" → "Foo
                                // (db1)".
                                administraties.Add(dbnaam, string.Format("{0} ({1})", naam, dbnaam));
                            }
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Formulier, ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Picks a default only when nothing was selected. It takes the first value as the
            // dictionary enumerates it, which need not be the first entry of the sorted
            // Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }

        #endregion

        #endregion

    }
}
