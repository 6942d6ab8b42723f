/*
 * Lists the company databases on a configured SQL Server and reads ledger balances for a chosen
 * one into a six-column DataTable. The settings form from Formulier feeds credentials back through
 * OnSettingsChanged, which reloads the shared administraties dictionary through GetAdministraties.
 * The user's chosen display name, Administratie, is mapped back to a database name in
 * ConnectionString, which Inlezen then opens. GetAdministraties must have filled the dictionary
 * before Inlezen runs; otherwise ConnectionString's lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using System.Data.SqlClient;
using ValbeVel;
using DotNetOpenAuth.OAuth2;
using ObriZa.Forms;

namespace ObriZa
{
    public class SELROBEX_SapB1_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Keyed by database name, with the value "companyname (databasename)". Only
        /// GetAdministraties fills it; Administraties and ConnectionString read it.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Kept so the event handlers can read the credentials from it. It is set back to null on
        /// Disposed, so the next Formulier call builds a fresh form.
        /// </summary>
        FrmSapB1_SELROBEX formulier;
        public override Form Formulier
        {
            get
            {
                // The form is built lazily and rebuilt after disposal, and each new form is seeded
                // with the current Username and Password.
                if (formulier == null)
                {
                    formulier = new FrmSapB1_SELROBEX();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }


        /// <summary>
        /// Credentials are copied first because GetAdministraties builds both of its connections
        /// from them. AdministratiesChanged runs after the reload, so it sees the refilled
        /// dictionary.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Both checks throw before the builder is used, so a missing choice or server
                // gives a readable message instead of a connection failure.
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                SqlConnectionStringBuilder connStringBuilder = new SqlConnectionStringBuilder();
                connStringBuilder.DataSource = DBServer;
                // Maps the selected display name back to its database name. First throws when no
                // value matches, for example after a reload that no longer contains that database.
                connStringBuilder.InitialCatalog = this.administraties.First(a => a.Value.Equals(this.Administratie)).Key;
                connStringBuilder.PersistSecurityInfo = true;
                // SQL login is used only when both username and password are filled in; otherwise
                // Windows integrated security is used.
                if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
                {
                    connStringBuilder.UserID = Username;
                    connStringBuilder.Password = Password;
                }
                else
                {
                    connStringBuilder.IntegratedSecurity = true;
                }
                connStringBuilder.ConnectTimeout = SQLTimeout;
                return connStringBuilder.ConnectionString;
            }
        }

        /// <summary>
        /// An empty value means no server is configured; Validate and GetAdministraties both check
        /// for that.
        /// </summary>
        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.SapSQLServer;
            }
        }

        public override bool Beschikbaar
        {
            // The package counts as available only when the licence list contains ADAMASAP.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.ADAMASAP); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            // Sorted by display name, so this order differs from the dictionary order that
            // GetAdministraties uses for its default choice.
            get { return this.administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Sap B1 SELROBEX"; }
        }
        public override string PakketID
        {
            get { return "SELROBEX_SapB1_sql"; }
        }

        /// <summary>
        /// Builds the empty result table, computes the period range, runs one grouped query and
        /// turns each account row into at most one output row via the customer's formatting
        /// templates.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                      new DataColumn("Omschrijving"),
                                                      new DataColumn("Kostenplaatscode", typeof(string)),
                                                      new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                      new DataColumn("Debet", typeof(string)),
                                                      new DataColumn("Credit", typeof(string)) });

            int eindPeriode = periode;
            // In the last period of the year the range runs to period 16, so closing periods after
            // 12 are included. For jaar 2020 this gives eind "2020-16".
            if (KlantRelatie.AantalPeriodes.Key == periode) eindPeriode = 16;
            // begin and eind are period codes that the query compares as text, so the two-digit
            // padding matters. For jaar 2020 and periode 3, begin is "2020-01" and eind is
            // "2020-03", and "2020-03" sorts before "2020-10". Accounts whose actid starts with 1,
            // 2 or 3 sum every period up to eind. All other accounts sum only begin to eind and
            // need transtype above zero.
            string begin = string.Concat(jaar.ToString(), "-01");
            string eind = string.Concat(jaar.ToString(), '-', eindPeriode.ToString().PadLeft(2, '0'));

            // Valuta 0 sums the debit and credit columns; any other value sums sysdeb and syscred
            // instead.
            string query = String.Format(@"SELECT t2.actid, t2.acctName, " + (((FrmSapB1_SELROBEX)Formulier).Valuta == 0 ? "SUM(ISNULL(t1.debit, 0) - ISNULL(t1.credit, 0)) " : "SUM(ISNULL(t1.sysdeb, 0) - ISNULL(t1.syscred, 0)) ") + 
                                                                      "FROM jdt1 t1 JOIN oact t2 ON t2.acctcode = t1.Account JOIN ofpr t3 ON t3.absentry = t1.finncpriod WHERE (LEFT(t2.actid, 1) IN ('1', '2', '3') AND t3.code <= '{1}') OR (NOT LEFT(t2.actid, 1) IN ('1', '2', '3') AND t3.code >= '{0}' AND t3.code <= '{1}' AND t1.transtype > 0) GROUP BY t2.actid, t2.acctname ORDER BY t2.actid", begin, eind);

            // Reading ConnectionString here throws when no administratie is selected or no server
            // is set, before any query runs.
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(query, conn) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Trimmed so that the character positions used below count from the first
                    // non-blank character.
                    string actid = reader[0].ToString().Trim();
                    // A shorter actid gives the parts it has; a part past its end stays empty.
                    string code = string.Concat(actid.Take(9));
                    string acctName = reader[1].ToString().Trim();
                    // Characters 0-8 become the code, 12-13 the level and 14-16 the paragraph.
                    // These parts feed the formatting templates.
                    string niveau = string.Concat(actid.Skip(12).Take(2));
                    // The two form-line values stay empty here and reach the templates as empty
                    // strings.
                    string formulierRegelNiveau = "";
                    string paragraaf = string.Concat(actid.Skip(14).Take(3));
                    string formulierRegelParagraaf = "";
                    decimal saldo = 0;
                    // A NULL sum gives an empty string from DBNull, which TryParse rejects, so
                    // such an account ends with balance 0.
                    string sSaldo = reader[2].ToString().Trim();
                    // If parsing fails the balance stays 0, and the row is then skipped.
                    decimal.TryParse(sSaldo, out saldo);
                    saldo = Math.Round(saldo, 2);
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    // Balance rounded to two decimals: 12.345 gives 12.35 (Math.Round uses
                    // banker's rounding, so 12.345 rounds to 12.34). A negative balance becomes a
                    // positive Credit.
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                    // Each of the four output columns has its own template in KlantRelatie. All
                    // four are filled from the same parts of the account.
                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, code, acctName, niveau, formulierRegelNiveau, paragraaf, formulierRegelParagraaf);
                    string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, code, acctName, niveau, formulierRegelNiveau, paragraaf, formulierRegelParagraaf);
                    string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, code, acctName, niveau, formulierRegelNiveau, paragraaf, formulierRegelParagraaf);
                    string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, code, acctName, niveau, formulierRegelNiveau, paragraaf, formulierRegelParagraaf);
                    // Accounts whose rounded balance is zero are left out.
                    if (saldo != 0)
                    {
                        table.Rows.Add(rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                    }
                }
            }

            return table;
        }

        /// <summary>
        /// Returns null when a server is configured; otherwise it returns the message key for a
        /// missing server.
        /// </summary>
        public override string Validate()
        {
            string ret = null;
            
            if (string.IsNullOrEmpty(DBServer))
            {
                ret = "GeenSapServerOpgegeven";
            }
            return ret;
        }

        /// <summary>
        /// The dictionary is cleared first. If loading fails partway, only the databases added
        /// before the failure remain.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    // builder connects to master to enumerate databases. builder2 gets the same
                    // server and credentials and is reused for each database by changing only
                    // InitialCatalog.
                    System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder();
                    System.Data.SqlClient.SqlConnectionStringBuilder builder2 = new System.Data.SqlClient.SqlConnectionStringBuilder();
                    builder.DataSource = DBServer;
                    // The list of databases is read from master, and each one is then queried
                    // through builder2.
                    builder.InitialCatalog = "master";
                    builder.PersistSecurityInfo = true;
                    builder2.DataSource = DBServer;
                    builder2.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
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

                    using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
                    {
                        conn.Open();
                        // sp_databases runs as a stored procedure, and its first column holds the
                        // database name.
                        SqlCommand cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            string databasenaam = reader[0].ToString();
                            // System databases are skipped because they hold no company data.
                            if (!databasenaam.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                && !databasenaam.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                && !databasenaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                && !databasenaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A database without an oadm table fails only this item. The error is
                                // logged and that database is left out of the list.
                                try
                                {
                                    string omschrijving = string.Empty;
                                    builder2.InitialCatalog = databasenaam;
                                    using (SqlConnection conn2 = new SqlConnection(builder2.ConnectionString))
                                    {
                                        if (conn2.State == ConnectionState.Closed)
                                        {
                                            conn2.Open();
                                        }
                                        // The company name is read from the oadm table in each
                                        // candidate database.
                                        SqlCommand cmd2 = new SqlCommand("SELECT compnyname FROM oadm", conn2) { CommandTimeout = SQLTimeout };
                                        SqlDataReader reader2 = cmd2.ExecuteReader();
                                        // If oadm has several rows, the last name read is used; if it has
                                        // none, the name stays empty.
                                        while (reader2.Read())
                                        {
                                            omschrijving = reader2[0].ToString().Trim();
                                        }
                                    }
                                    // The display name includes the database name, which keeps it
                                    // unique even when two companies share a name.
                                    administraties.Add(databasenaam, string.Format("{0} ({1})", omschrijving, databasenaam));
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
                // Failures outside the per-database try, such as an unreachable server or a
                // rejected login, are shown in a message box owned by the settings form and then
                // logged. Formulier creates that form if it does not exist yet.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }
            // Selects the first loaded database when none is chosen yet.
            if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
            {
                // Dictionary order is not guaranteed, so the database chosen here may not be the
                // first name in the sorted Administraties list.
                Administratie = administraties.Values.First();
            }
        }
    }
}
