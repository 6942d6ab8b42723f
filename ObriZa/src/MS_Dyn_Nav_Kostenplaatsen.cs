/*
 * Reads general-ledger balances per account, cost centre and cost carrier from a Microsoft
 * Dynamics NAV SQL Server database and returns them as a debit/credit table. A settings form,
 * created lazily, supplies the server, database and credentials. Its change events make the class
 * rebuild a dictionary of companies found in each database's Company table, and the selected
 * administration is looked up in that dictionary. Inlezen first walks the Accounting Period table
 * to find the fiscal-year start and the date that closes the requested period. It then sums G/L
 * entries up to that date and formats each row through the customer's layout strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;
using TorroNia;

namespace ObriZa
{
    public class MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {

        /// <summary>
        /// Settings form instance; set to null when the form is disposed, so Formulier builds a new
        /// one on the next access.
        /// </summary>
        private FrmMS_Dyn_Nav formulier;

        /// <summary>
        /// Resolves the selected administration by matching its display string (the dictionary
        /// value) and the form's current database. Returns null when nothing matches, for example
        /// before GetAdministraties has run or after the database has changed.
        /// </summary>
        protected MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                return administraties
                    .Where(admin => (admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)))
                    .Select(admin => admin.Key)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Creates the form on first access, wires its three events and seeds it with the stored
        /// credentials. Later accesses return the same instance until it is disposed.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Only a notification is needed here: Administraties filters the stored dictionary by the
        /// current database each time it is read, so nothing is reloaded.
        /// </summary>
        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Copies the edited credentials back before GetAdministraties runs, because connection
        /// strings are built from Username and Password. It then rebuilds the company list and
        /// notifies listeners.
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
        /// Maps each company found to its display string. It can hold companies from every scanned
        /// database, which Administraties and AdministratieID narrow down by the current database.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        /// <summary>
        /// Throws when no administration or server is chosen; otherwise builds a connection string
        /// for the form's server and database with the stored credentials.
        /// </summary>
        protected string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        /// <summary>
        /// Server and Database are read straight from the settings form, so the form must have been
        /// created through Formulier before they are used.
        /// </summary>
        protected string Server
        {
            get { return formulier.SQLServer; }
        }

        private string Database
        {
            get { return formulier.Database; }
        }

        /// <summary>
        /// Available when the license list holds either the NAV-specific type or the all-packages
        /// type.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMSDYNNAV || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Display names of the companies in the currently selected database, sorted
        /// alphabetically; empty when none were loaded for it.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                IEnumerable<string> query = administraties
                    .Where(admin => admin.Key.Database.Equals(Database))
                    .Select(admin => admin.Value);

                return query.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics Nav"; }
        }

        public override string PakketID
        {
            get { return "MS_Dyn_Nav"; }
        }

        public override bool InclusiefKostendragers
        {
            get { return true; }
        }

        /// <summary>
        /// Returns one row per G/L account, cost-centre code and cost-carrier code. A positive
        /// balance goes into Debet and the absolute value of a negative balance into Credit; the
        /// other column holds "0".
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new[]
	            {
	                new DataColumn("GrootboekNr", typeof (string)), 
	                new DataColumn("Omschrijving", typeof (string)), 
	                new DataColumn("Kostenplaatscode", typeof (string)), 
	                new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                    new DataColumn("Debet", typeof (string)),
                    new DataColumn("Credit", typeof (string))
	            });

            #region Periode informatie bepalen

            // Both queries prefix table names with the company's name, so an administration must
            // be resolved first.
            if (AdministratieID == null)
            {
                throw new Exception("Selecteer eerst een administratie");
            }

            // Reads periods from the year before to the year after the requested one, so both the
            // fiscal-year start in the previous year and the first period of the next year are
            // available. Closing brackets in the company name are doubled so the name stays inside
            // the bracketed identifier.
            string bepaalDatumQuery = string.Format(@"SELECT [Starting Date]
        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB.Replace("]", "]]"), jaar - 1, jaar + 1);

            DateTime? begindatum_periode = null;
            DateTime? begindatum_boekjaar = null;

            // tellerperiode counts the periods after the fiscal-year start in jaar. When the count
            // check runs, nfy still holds the New Fiscal Year flag of the previous row.
            int tellerperiode = 0;
            bool nfy = false;

            DateTime startingdate = DateTime.MinValue;

            try
            {
                using (SqlConnection con = new SqlConnection(ConnectionString))
                {
                    con.Open();

                    SqlCommand cmd = new SqlCommand(bepaalDatumQuery, con) { CommandTimeout = SQLTimeout };
                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        startingdate = Convert.ToDateTime(reader[0]);

                        // Counting starts on the row that follows a fiscal-year-start row,
                        // provided that row is dated in jaar, and then continues for every later
                        // row. Example with monthly periods and January flagged: the February row
                        // of jaar gets count 1, March gets count 2, and so on.
                        if (tellerperiode > 0 || (nfy && startingdate.Year == jaar))
                        {
                            tellerperiode++;
                        }

                        // The row whose count equals periode is the start of the next period, so
                        // begindatum_periode marks the first day after the requested period. With
                        // periode 3 and monthly periods it is 1 April.
                        if (tellerperiode == periode)
                        {
                            begindatum_periode = startingdate;
                        }

                        nfy = Convert.ToBoolean(reader[1]);

                        // Records each fiscal-year start seen before counting begins, so the value
                        // kept is the start of the fiscal year in which counting began.
                        if (nfy && tellerperiode == 0)
                        {
                            begindatum_boekjaar = startingdate;
                        }
                    }

                    con.Close();
                }

                // No matching row means the table ends too early. When only the final period is
                // missing (the count reached periode - 1), its closing date is derived from the
                // last starting date read plus one period length of the configured period type.
                if (!begindatum_periode.HasValue)
                {
                    if (tellerperiode > 0 && tellerperiode == (periode - 1))
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                begindatum_periode = startingdate.AddMonths(3);
                                break;

                            case (int)PeriodeTypes.MAND:
                                begindatum_periode = startingdate.AddMonths(1);
                                break;

                            case (int)PeriodeTypes.PER_4WEKEN:
                                begindatum_periode = startingdate.AddDays(28);
                                break;

                            default:
                                begindatum_periode = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        throw new DBException(
                            new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)),
                            "Bepalen_Periode");
                    }

                    if (!begindatum_boekjaar.HasValue)
                    {
                        throw new DBException(
                            new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)),
                            "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in this block is rewrapped as a DBException tagged
                // Bepalen_Periode, including the DBExceptions thrown above.
                throw new DBException(ex, "Bepalen_Periode");
            }


            #endregion


            // Sums G/L entry amounts posted before 23:59:59 on the day before begindatum_periode,
            // which is the last day of the requested period. Accounts with Income_Balance 1 get no
            // lower bound, because the CASE compares the posting date with itself, so their
            // balance is cumulative; all other accounts are summed from the fiscal-year start.
            // Cost-centre and cost-carrier names come from Dimension Value rows for global
            // dimensions 1 and 2 through left joins, so entries without a matching name still
            // appear.
            string q = string.Format(@"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr] 
       ,[{0}$G_L Account].[Name] AS [Omschrijving] 
       ,[{0}$G_L Entry].[Global Dimension 1 Code] AS [Kostenplaatscode] 
       ,[{0}$Dimension Value].[Name] AS [Kostenplaatsomschrijving] 
       ,[{0}$G_L Entry].[Global Dimension 2 Code] AS [Kostendragercode] 
       ,t2.[Name] AS [Kostendrageromschrijving] 
       ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] 
FROM   [{0}$G_L Entry] 
JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] 
LEFT JOIN [{0}$Dimension Value] ON [{0}$G_L Entry].[Global Dimension 1 Code] = [{0}$Dimension Value].[Code] AND [{0}$Dimension Value].[Global Dimension No_] = 1 
LEFT JOIN [{0}$Dimension Value] t2 ON [{0}$G_L Entry].[Global Dimension 2 Code] = t2.[Code] AND t2.[Global Dimension No_] = 2 
WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END 
       AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) 
GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$Dimension Value].[Name], [{0}$G_L Entry].[Global Dimension 2 Code], t2.[Name] 
ORDER BY [{0}$G_L Account].[No_], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$G_L Entry].[Global Dimension 2 Code]", AdministratieID.BedrijfsnaamDB.Replace("]", "]]"), begindatum_periode.Value.AddDays(-1), begindatum_boekjaar.Value);

            using (SqlConnection cnn = new SqlConnection(ConnectionString))
            {
                cnn.Open();

                SqlCommand cmd = new SqlCommand(q, cnn) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string grootboekNr = reader[0].ToString().Trim();
                    string grootboekOms = reader[1].ToString().Trim();
                    string kostenplaatsCode = reader[2].ToString().Trim();
                    string kostenplaatsOms = reader[3].ToString().Trim();
                    string kostendragerCode = reader[4].ToString().Trim();
                    string kostendragerOms = reader[5].ToString().Trim();

                    // Each output field is produced by applying a customer-configured layout
                    // string to the same six raw values. The cost-carrier values reach the result
                    // only through these layouts, since the table has no column for them.
                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(
                            KlantRelatie.OpmaakRekeningnummer,
                            grootboekNr,
                            grootboekOms,
                            kostenplaatsCode,
                            kostenplaatsOms,
                            kostendragerCode,
                            kostendragerOms);

                    string rekeningOms = DataUtilities.BepaalWaardeViaOpmaak(
                            KlantRelatie.OpmaakRekeningomschrijving,
                            grootboekNr,
                            grootboekOms,
                            kostenplaatsCode,
                            kostenplaatsOms,
                            kostendragerCode,
                            kostendragerOms);

                    string outputKostenplaatsCode = DataUtilities.BepaalWaardeViaOpmaak(
                           KlantRelatie.OpmaakKostenplaatscode,
                           grootboekNr,
                           grootboekOms,
                           kostenplaatsCode,
                           kostenplaatsOms,
                           kostendragerCode,
                           kostendragerOms);

                    string outputKostenplaatsOms = DataUtilities.BepaalWaardeViaOpmaak(
                          KlantRelatie.OpmaakKostenplaatsomschrijving,
                          grootboekNr,
                          grootboekOms,
                          kostenplaatsCode,
                          kostenplaatsOms,
                          kostendragerCode,
                          kostendragerOms);

                    // Saldo is read as a SqlDecimal and converted through its text form by the
                    // shared amount parser.
                    decimal saldo = DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(6).ToString());

                    // Rounds to two decimals before choosing the column. A saldo of -125.456 gives
                    // Debet "0" and Credit "125.46"; a zero saldo gives "0" in both.
                    dt.Rows.Add(new object[] { rekeningnummer, rekeningOms, outputKostenplaatsCode, outputKostenplaatsOms, saldo > 0 ? Math.Round(saldo, 2).ToString() : "0", saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0" });
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns a message key when no server is set, otherwise null.
        /// </summary>
        public override string Validate()
        {
            string ret = null;

            if (string.IsNullOrEmpty(Server))
            {
                ret = "GeenMSDynamicsNavServer";
            }

            return ret;
        }

        /// <summary>
        /// Rebuilds the company dictionary. With a server but no database chosen, it scans every
        /// non-system database on the server, keeps those whose Company table can be read and
        /// passes their names to the form. With a database chosen, it reads only that database's
        /// companies. Afterwards it preselects the first listed company when none is selected.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                SqlCommand cmd;
                SqlDataReader reader;
                List<string> Databases;
                if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database))
                {
                    using (SqlConnection cnn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        cnn.Open();

                        // sp_databases lists the server's databases; the four system databases are
                        // skipped below.
                        cmd = new SqlCommand("sp_databases", cnn) { CommandTimeout = SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;
                        reader = cmd.ExecuteReader();

                        Databases = new List<string>();

                        while (reader.Read())
                        {
                            string dbname = reader[0].ToString();

                            if (!dbname.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !dbname.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !dbname.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !dbname.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string bedrijfsnaam = String.Empty;
                                    string bedrijfsnr = String.Empty;

                                    using (SqlConnection cnn2 = new SqlConnection(GetConnectionString(Server, dbname, Username, Password)))
                                    {
                                        if (cnn2.State == System.Data.ConnectionState.Closed)
                                        {
                                            cnn2.Open();
                                        }

                                        SqlCommand cmd2 = new SqlCommand(string.Format("SELECT * FROM Company"), cnn2) { CommandTimeout = SQLTimeout };
                                        SqlDataReader reader2 = cmd2.ExecuteReader();
                                        // A database is added only after its Company query has
                                        // run, so databases without a readable Company table never
                                        // reach the form's list.
                                        Databases.Add(dbname);

                                        while (reader2.Read())
                                        {
                                            bedrijfsnaam = reader2["Name"].ToString().Trim();
                                            try
                                            {
                                                // Relatienr_ is optional; when the column is absent
                                                // the indexer throws, the exception is swallowed and
                                                // the number keeps its previous value.
                                                bedrijfsnr = reader2["Relatienr_"].ToString().Trim();
                                            }
                                            catch { }

                                            MS_Dyn_Nav_Administatie Administratie = new MS_Dyn_Nav_Administatie()
                                            {
                                                AdministratieNummer = bedrijfsnr,
                                                Bedrijfsnaam = bedrijfsnaam,
                                                Database = dbname,
                                            };
                                            // Dictionary.Add throws on a key it already holds.
                                            // Here the catch below logs that exception, and the
                                            // remaining companies of that database are skipped.
                                            administraties.Add(Administratie, Administratie.ToString());
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    // Errors for a single database are only logged, so one
                                    // unreadable database does not stop the scan of the others.
                                    Logger.Write(exception);
                                }
                            }
                        }
                        formulier.Databases = Databases;
                    }
                }
                // Reads the companies of the selected database only, using the same Company query
                // and key construction as the scan above.
                if (!string.IsNullOrEmpty(Database))
                {
                    string bedrijfsnaam = String.Empty;
                    string bedrijfsnr = String.Empty;

                    using (SqlConnection cnn2 = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                    {
                        if (cnn2.State == System.Data.ConnectionState.Closed)
                        {
                            cnn2.Open();
                        }

                        SqlCommand cmd2 = new SqlCommand(string.Format("SELECT * FROM Company"), cnn2) { CommandTimeout = SQLTimeout };
                        SqlDataReader reader2 = cmd2.ExecuteReader();

                        while (reader2.Read())
                        {
                            bedrijfsnaam = reader2["Name"].ToString().Trim();
                            try
                            {
                                bedrijfsnr = reader2["Relatienr_"].ToString().Trim();
                            }
                            catch { }

                            MS_Dyn_Nav_Administatie Administratie = new MS_Dyn_Nav_Administatie()
                            {
                                AdministratieNummer = bedrijfsnr,
                                Bedrijfsnaam = bedrijfsnaam,
                                Database = Database,
                            };
                            administraties.Add(Administratie, Administratie.ToString());
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any other failure is shown in a message box owned by the form and then logged.
                // The dictionary keeps whatever was added before the failure.
                MessageBox.Show(Formulier, exception.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(exception);
            }

            // Preselects the first listed company of the configured database when none is chosen
            // yet.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
        }

        /// <summary>
        /// Returns null when the server or database is missing. It uses SQL Server authentication
        /// only when both the Username and Password properties are non-empty; otherwise it uses
        /// Windows integrated security.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder
                                                {
                                                    DataSource = server,
                                                    InitialCatalog = database,
                                                    PersistSecurityInfo = true,
                                                };
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                sb.UserID = Username;
                sb.Password = Password;
            }
            else
            {
                sb.IntegratedSecurity = true;
            }

            // The connect timeout uses the same SQLTimeout value as the command timeouts.
            sb.ConnectTimeout = SQLTimeout;

            return sb.ConnectionString;
        }
    }
}
