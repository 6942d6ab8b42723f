/*
 * Reads ledger balances from company-specific tables in SQL Server databases and returns them as a
 * table with account number, description, debit and credit columns. On a settings change,
 * GetAdministraties connects to master and lists the databases. For each database that has a
 * Company table, it records one entry per company row, keyed by an object that holds the database,
 * company name and number. Administraties and AdministratieID show only entries from the database
 * set in shared settings. Inlezen first reads the accounting-period table to find the end of the
 * requested period and the start of the fiscal year, and then sums ledger entries within those
 * bounds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using BelvaRix;
using TorroNia;
using ValbeVel;

using ObriZa.Microsoft_Dynamics_Nav;

namespace ObriZa
{
    public class Velnorel_MS_Dyn_Nav : SQLServerPakketkoppeling
    {
        private Forms.FrmMS_Dyn_Nav formulier;

        /// <summary>
        /// Values are key.ToString(). The key also holds the database, so companies with the same
        /// name in different databases stay apart.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // Matches on both the display text and the configured database, because the same
                // text can occur in several databases. The result is null when nothing matches.
                return administraties.Where(admin => admin.Value.Equals(this.Administratie)
                                               && admin.Key.Database.Equals(this.Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                // The form is created once and reused. The Disposed handler clears the field, so a
                // later access builds a new form with the current credentials.
                if (formulier == null)
                {
                    formulier = new Forms.FrmMS_Dyn_Nav();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }
                return formulier;
            }
        }

        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            // No reload is needed here: the list already covers every database and is filtered by
            // Database whenever it is read.
            AdministratiesChanged();
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;

            // Reloads on every settings change, including empty credentials, which
            // GetConnectionString turns into integrated security.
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
                // These checks throw before any connection is made. In Inlezen's period lookup
                // they come back wrapped in a DBException tagged "Bepalen_Periode".
                if (String.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (String.IsNullOrEmpty(Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                return GetConnectionString(this.Server, this.Database, this.Username, this.Password);
            }
        }

        private string Server
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Nav_Server;
            }
        }

		private string Database
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Nav_Database;
            }
        }


		public override bool Beschikbaar
		{
			get
			{
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.VOGELBNAV);
			}

		}

		public override bool? RequieresLogin
        {
            get { return (null); }
        }

        public override List<string> Administraties
        {
			get
			{
				// Shows only companies of the configured database, sorted with the default string
				// comparer.
				IEnumerable<string> tempAdministraties = administraties
												.Where(admin => (admin.Key.Database.Equals(this.Database)))
													.Select(admin => admin.Value);
				return tempAdministraties.OrderBy(naam => naam).ToList();
			}                
        }

        public override string FinancieelPakket
        {
            get { return ("Microsoft Navision Velnorel"); }
        }

        public override string PakketID
        {
            get 
            { 
                return ("Velnorel_MS_Dyn_Nav");
            }
        }

        private static string QuoteIdentifierPart(string naam)
        {
            // Doubles closing brackets so a company name can sit inside [...] identifiers; for
            // example, "A]B" becomes "A]]B". Null passes through unchanged.
            return naam == null ? null : naam.Replace("]", "]]");
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtTable = new DataTable();
            dtTable.Columns.AddRange(new DataColumn[] 
						            { 
							            new DataColumn("GrootboekNr", typeof(string)),
							            new DataColumn("Omschrijving", typeof(string)),
							            new DataColumn("Debet", typeof(string)),
							            new DataColumn("Credit", typeof(string))
						            }        
                                );
            #region steduneer data
            // Takes periods from one calendar year before to one after the requested year, so the
            // fiscal-year start and the period after the requested one are in range. Rows are
            // ordered by start date.
            string periodeQuery = string.Format("SELECT [Starting Date]        ,[New Fiscal Year] " +
                     "FROM   [{0}$Accounting Period] " +
                     "WHERE Year([Starting Date]) >= {1} " +
                     "AND Year([Starting Date]) <= {2} " +
                     "ORDER BY [Starting Date] ",
                     QuoteIdentifierPart(AdministratieID.BedrijfsnaamDB),
                     jaar - 1,
                     jaar + 1);

            DateTime? startPeriode = null;
            DateTime? startboekjaar = null;

            // continuPeriode counts rows after a fiscal-year start. nietAfgesloten holds the
            // previous row's new-fiscal-year flag, and date holds the last row read.
            int continuPeriode = 0;
            bool nietAfgesloten = false;
            DateTime date = DateTime.MinValue;
            try
            {
                #region periode ophalen
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    conn.Open();
                    SqlCommand dbCommando = new SqlCommand(periodeQuery, conn)
                    {
                        CommandTimeout = SQLTimeout,
                    };
                    SqlDataReader reader = dbCommando.ExecuteReader();

                    while (reader.Read())
                    {
                        date = Convert.ToDateTime(reader[0]);
                        // Counting starts only at the row right after a fiscal-year start, and
                        // only when that row falls in calendar year jaar. Once started, it keeps
                        // running past later fiscal-year starts.
                        if (continuPeriode > 0 || (nietAfgesloten && date.Year == jaar))
                        {
                            continuPeriode++;
                        }
                        // The row counted as periode is the start of the period after the
                        // requested one. For monthly periods with periode 3, the fourth row of the
                        // fiscal year matches, and the ledger query later ends one day before it.
                        if (continuPeriode == periode)
                        {
                            startPeriode = date;
                        }
                        nietAfgesloten = Convert.ToBoolean(reader[1]);
                        // Overwritten by each fiscal-year start seen before counting begins, so
                        // the start just before the counted rows wins.
                        if (nietAfgesloten && continuPeriode == 0)
                        {
                            startboekjaar = date;
                        }
                    }
                    conn.Close();
                }

                // When the table has no row after the requested period, the count stops at periode
                // - 1. The next start is then estimated from the last row's date plus one period
                // length for the client's period type.
                if (!startPeriode.HasValue)
                {
                    if (continuPeriode > 0 && continuPeriode == periode - 1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                //laatste periode + 3 maanden
                                startPeriode = date.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                startPeriode = date.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                //laatste periode + 1 periode
                                startPeriode = date.AddDays(28d);
                                break;
                            default:
                                startPeriode = DateTime.MinValue;
                                break;

                        }
                    }
                    else
                    {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }

                    // When the loop did find startPeriode, startboekjaar is already set, because
                    // counting only begins after a fiscal-year-start row has set it.
                    if (!startboekjaar.HasValue)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception exc)
            {
                // Every failure in the period lookup, including the DBExceptions above, is
                // rewrapped under the tag "Bepalen_Periode".
                throw new DBException(exc, "Bepalen_Periode");
            } 
            #endregion

            #endregion
            // For accounts whose Income_Balance is 1, the lower bound compares the posting date
            // with itself, so all entries up to the end date count. Other accounts count only from
            // the fiscal-year start. The upper bound is the day before startPeriode, which is the
            // last day of the requested period.
            string glquery = String.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]" +
                "        ,[{0}$G_L Account].[Name] AS [Omschrijving]" +
                "        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] " +
                "FROM   [{0}$G_L Entry] " +
                "JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] " +
                "WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] " +
                "WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE" +
		        "	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END " +
                "       AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) " +
                "GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] ORDER BY [{0}$G_L Account].[No_]",
                QuoteIdentifierPart(AdministratieID.BedrijfsnaamDB), startPeriode.Value.AddDays(-1), startboekjaar.Value);
            #region saldolijst wegschrijven
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                SqlCommand dbCommando = new SqlCommand(glquery, conn)
                {
                    CommandTimeout = SQLTimeout,
                };
                SqlDataReader reader = dbCommando.ExecuteReader();

                while (reader.Read())
                {
                    #region saldoDebCre bepalen
                    string saldo = reader[2].ToString();
                    decimal decSaldo = 0;
                    // The text comes from a decimal formatted in the current culture and is parsed
                    // back in that culture. Any unparsable value stops the whole read with
                    // "Saldo_Error".
                    if (!Decimal.TryParse(saldo, NumberStyles.Any, CultureInfo.CurrentCulture, out decSaldo))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", saldo)), "Saldo_Error");
                    }
                    #endregion
                    // Positive balances go to Debet and negative ones go to Credit after sign
                    // flipping. Rounding is to even, so -12.345 gives Credit "12.34". Zero gives
                    // "0" in both columns.
                    dtTable.Rows.Add(reader[0].ToString().Trim(), reader[1].ToString().Trim(), decSaldo > 0 ? Math.Round(decSaldo, 2).ToString() : "0", decSaldo < 0 ? (Math.Round(decSaldo, 2) * (-1)).ToString() : "0");
                }
            }
            #endregion
            return dtTable;
        }

        public override string Validate()
        {
            string errorCode = null;
            // Only the server setting is checked. The result is an error key, or null when valid.
            if (String.IsNullOrEmpty(this.Server))
            {
                errorCode = "GeenMSDynamicsNavServer";
            }
            return errorCode;
        }

        private void GetAdministraties()
        {
            // Clearing happens first, so after a failure the list holds only what was added before
            // it.
            administraties.Clear();

            try
            {
                #region databases
                if (!String.IsNullOrEmpty(this.Server))
                {
                    // The master database is used only to enumerate databases through
                    // sp_databases.
                    using (SqlConnection connection = new SqlConnection(GetConnectionString(this.Server, "master", this.Username, this.Password)))
                    {
                        connection.Open();

                        SqlCommand cmd = new SqlCommand("sp_databases", connection)
                        {
                            CommandTimeout = SQLTimeout,
                        };
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        SqlDataReader reader = cmd.ExecuteReader();

                        List<string> databases = new List<string>();
                        while (reader.Read())
                        {
                            string database = reader[0].ToString();
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Each database has its own try block. A database whose Company
                                // query fails is logged, skipped and left out of the form's
                                // database list, because databases.Add comes after ExecuteReader.
                                try
                                {
                                    string bedrijfsnaam = string.Empty;
                                    string nr = string.Empty;

                                    using (SqlConnection sqlConn1 = new SqlConnection(GetConnectionString(this.Server, database, this.Username,this.Password)))
                                    {
                                        if (sqlConn1.State == System.Data.ConnectionState.Closed)
                                        {
                                            sqlConn1.Open();
                                        }
                                        SqlCommand cmd1 = new SqlCommand("SELECT * FROM Company", sqlConn1)
                                        {
                                            CommandTimeout = SQLTimeout,      
                                        };
                                        SqlDataReader reader1 = cmd1.ExecuteReader();

                                        databases.Add(database);
                                        while (reader1.Read())
                                        {
                                            bedrijfsnaam = reader1["Name"].ToString().Trim();
                                            try
                                            {
                                                // If the column is absent, the indexer throws and nr
                                                // stays empty for that database.
                                                nr = reader1["Relatienr_"].ToString().Trim();
                                            }
                                            catch { }

                                            var administratie = new MS_Dyn_Nav_Administatie
                                            {
                                                AdministratieNummer = nr,
                                                Bedrijfsnaam = bedrijfsnaam,
                                                Database = database
                                            };

                                            administraties.Add(administratie, administratie.ToString());
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    Logger.Write(exc);
                                }
                            }
                        }
                        // The form is offered only databases whose Company query succeeded.
                        formulier.Databases = databases;
                    }
                }
                #endregion
            }
            catch (Exception exc)
            {
                // Outer failures, such as the master connection, are shown over the form, which is
                // created here if needed. They are also logged. The default selection below still
                // runs.
                MessageBox.Show(this.Formulier, exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(exc);
            }
            // Uses the filtered and sorted public list, so the default is the first company name
            // of the configured database.
            if (Administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
        }

        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returns null when the server or database is empty.
            if (String.IsNullOrEmpty(server) || String.IsNullOrEmpty(database))
            {
                return null;
            }

            SqlConnectionStringBuilder cnnSB = new SqlConnectionStringBuilder();
            cnnSB.DataSource = server;
            cnnSB.InitialCatalog = database;
            cnnSB.PersistSecurityInfo = true;
            // Credentials are read from the instance properties, which are the values every caller
            // passes. If either one is empty, Windows integrated security is used instead.
            if (!String.IsNullOrEmpty(this.Username) && !String.IsNullOrEmpty(this.Password))
            {
                cnnSB.UserID = this.Username;
                cnnSB.Password = this.Password;
            }
            else
            {
                cnnSB.IntegratedSecurity = true;
            }
            // The connect timeout reuses SQLTimeout, the same value the commands use.
            cnnSB.ConnectTimeout = SQLTimeout;

            return cnnSB.ConnectionString;
        }
    }
}
