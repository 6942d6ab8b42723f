/*
 * Reads cumulative general-ledger balances per account, cost centre and cost carrier from a
 * Microsoft Dynamics NAV SQL Server database and returns them as debit/credit rows for the
 * selected company. The settings form is created on demand and passes credentials back. Its
 * settings event rebuilds the company list by scanning every user database on the server for a
 * Company table. The chosen display name is resolved through the administraties dictionary to a
 * company object, whose BedrijfsnaamDB becomes the table prefix in the balance query. Inlezen
 * therefore needs a server, a selected company and a database matching the configured one.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using BelvaRix;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;

namespace ObriZa
{
    public class Galvara_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        #region (private) Properties

        /// <summary>
        /// Cached settings form; it is reset to null when disposed, so Formulier creates and wires
        /// a new one on the next access.
        /// </summary>
        private FrmMS_Dyn_Nav formulier;
        /// <summary>
        /// Finds the company whose display text equals the selected Administratie and whose
        /// database is the configured one, or null when no entry matches both.
        /// </summary>
        protected MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault<MS_Dyn_Nav_Administatie>();
            }
        }
        /// <summary>
        /// Companies found on the server, keyed by company object with its ToString text as value;
        /// it holds every scanned database, and the getters filter it by the configured Database.
        /// </summary>
        Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        #endregion

        #region PakketKoppelingsBase implementatie

        /// <summary>
        /// Builds the form lazily, hooks its events once per instance and seeds it with the current
        /// credentials.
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
        /// Only listeners are notified, because the company list is already filtered by the
        /// Database setting at read time.
        /// </summary>
        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Copies the edited credentials back before rescanning, because GetAdministraties connects
        /// with Username and Password.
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

        #endregion

        #region PakketKoppelingBase implementatie

        /// <summary>
        /// Throws when no company is selected or no server is set; otherwise builds a connection to
        /// the configured database.
        /// </summary>
        protected string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (String.IsNullOrEmpty(Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        protected string Server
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

        /// <summary>
        /// Available only when the licence list contains the INTECONAV licence type.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.INTECONAV); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Only companies of the configured database are offered, sorted by display text.
                IEnumerable<string> list = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
                return list.OrderBy(naam => naam).ToList<string>();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Navision Galvara"; }
        }

        public override string PakketID
        {
            get { return "MS_Dyn_Nav_Galvara"; }
        }

        public override bool InclusiefKostendragers
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Builds the same six-column table as the other cost-centre links, with amounts stored as
        /// strings.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable data = new DataTable();
            data.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)),
            });

            // The range runs from the first day of the year to the last day of the period month;
            // periode 2 gives month "02" and day 28 or 29 from DaysInMonth, and a periode outside
            // 1 to 12 makes DaysInMonth throw.
            string datumVan = jaar.ToString() + "-01-01",
                datumTot = jaar.ToString() + "-" + periode.ToString("00") + "-" + DateTime.DaysInMonth(jaar, periode).ToString("00");

            // Checked before the query is built, because the company object supplies the table
            // prefix.
            if (AdministratieID == null)
            {
                throw new Exception("Selecteer eerst een administratie");
            }

            // Accounts with Income_Balance 1 get no lower date bound and so add up all entries up
            // to the end date, while other accounts only count entries from the start of the year;
            // the amounts are summed per account, cost centre and cost carrier, with both
            // dimension names joined on their global dimension number.
            string sqlQuery = String.Format(@"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr] 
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
WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2}', 121) END 
       AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1} 23:59:59', 121) 
GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$Dimension Value].[Name], [{0}$G_L Entry].[Global Dimension 2 Code], t2.[Name] 
ORDER BY [{0}$G_L Account].[No_], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$G_L Entry].[Global Dimension 2 Code]",
                AdministratieID.BedrijfsnaamDB == null ? null : AdministratieID.BedrijfsnaamDB.Replace("]", "]]"),
                datumTot,
                datumVan);

            // ConnectionString can throw here when no company or server is set.
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                SqlCommand command = new SqlCommand(sqlQuery, conn);
                command.CommandTimeout = SQLTimeout;

                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // The six text columns are trimmed and handed in the same order to every
                    // format call below.
                    string grootboekNr = reader[0].ToString().Trim(),
                                grootboekOmschr = reader[1].ToString().Trim(),
                                kostenplaatscode = reader[2].ToString().Trim(),
                                kostenplaatsOmschr = reader[3].ToString().Trim(),
                                kostendragercode = reader[4].ToString().Trim(),
                                kostendragerOmschr = reader[5].ToString().Trim();
                    // Each output column is produced from the customer's format string for that
                    // column, so one row can combine account, cost centre and cost carrier fields.
                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer,
                                    grootboekNr,
                                    grootboekOmschr,
                                    kostenplaatscode,
                                    kostenplaatsOmschr,
                                    kostendragercode,
                                    kostendragerOmschr);
                    string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving,
                                    grootboekNr,
                                    grootboekOmschr,
                                    kostenplaatscode,
                                    kostenplaatsOmschr,
                                    kostendragercode,
                                    kostendragerOmschr);
                    string kostenplaats = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode,
                                    grootboekNr,
                                    grootboekOmschr,
                                    kostenplaatscode,
                                    kostenplaatsOmschr,
                                    kostendragercode,
                                    kostendragerOmschr);
                    string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving,
                                    grootboekNr,
                                    grootboekOmschr,
                                    kostenplaatscode,
                                    kostenplaatsOmschr,
                                    kostendragercode,
                                    kostendragerOmschr);
                    // The SUM is read back as text and parsed with the current culture; an empty
                    // value fails the parse and stops the whole read with a Saldo_Error exception.
                    string saldoString = reader[6].ToString();
                    decimal saldo = 0;
                    if (!Decimal.TryParse(saldoString, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out saldo))
                    {
                        throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", saldoString)), "Saldo_Error");
                    }
                    // A positive balance goes to Debet and a negative one to Credit as its
                    // absolute value, both rounded to two decimals; a balance of -150.25 gives
                    // Debet "0" and Credit "150.25", and zero gives "0" in both.
                    data.Rows.Add(new object[] {
                        rekeningnummer,
                        rekeningomschrijving,
                        kostenplaats,
                        kostenplaatsomschrijving,
                        saldo > 0 ? Math.Round(saldo,2).ToString() : "0",
                        saldo < 0 ? (Math.Round(saldo,2)*-1).ToString() : "0"
                    });
                }
            }
            return data;
        }

        /// <summary>
        /// Valideer de configuratie op de koppeling
        /// </summary>
        public override string Validate()
        {
            // Returns an error key only when no server is configured; null means the settings
            // pass.
            string error = null;

            if (String.IsNullOrEmpty(Server))
            {
                error = "GeenMSDynamicsNavServer";
            }

            return error;
        }

        /// <summary>
        /// Rebuilds the company list from scratch and fills the form's database list with every
        /// database whose Company table could be read.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!String.IsNullOrEmpty(Server))
                {
                    // Database names come from sp_databases run on master with the current
                    // credentials.
                    using (SqlConnection masterConn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        masterConn.Open();
                        SqlCommand command = new SqlCommand("sp_databases", masterConn);
                        command.CommandTimeout = SQLTimeout;
                        command.CommandType = CommandType.StoredProcedure;
                        SqlDataReader Reader = command.ExecuteReader();
                        List<string> validDatabases = new List<string>();
                        while (Reader.Read())
                        {
                            string Database = Reader[0].ToString();
                            // The four SQL Server system databases are skipped by case-insensitive
                            // name comparison.
                            if (!Database.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                && !Database.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                && !Database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                && !Database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A failure in one database is logged and skips only that
                                // database, so the scan carries on with the next one.
                                try
                                {
                                    string bedrijfsnaam = String.Empty,
                                        administratienr = String.Empty;
                                    using (SqlConnection dbConn = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                                    {
                                        if (dbConn.State == ConnectionState.Closed) dbConn.Open();
                                        SqlCommand dbCommand = new SqlCommand("SELECT * FROM Company", dbConn);
                                        dbCommand.CommandTimeout = SQLTimeout;
                                        SqlDataReader dbReader = dbCommand.ExecuteReader();

                                        // Reached only after the Company query has run, so a
                                        // database without a readable Company table is neither
                                        // offered on the form nor searched for companies.
                                        validDatabases.Add(Database);

                                        while (dbReader.Read())
                                        {
                                            bedrijfsnaam = dbReader["Name"].ToString().Trim();
                                            // When the Relatienr_ column does not exist the lookup
                                            // throws and the company number stays empty.
                                            try
                                            {
                                                administratienr = dbReader["Relatienr_"].ToString().Trim();
                                            }
                                            catch
                                            {
                                            }

                                            MS_Dyn_Nav_Administatie administratie = new MS_Dyn_Nav_Administatie()
                                            {
                                                AdministratieNummer = administratienr,
                                                Bedrijfsnaam = bedrijfsnaam,
                                                Database = Database
                                            };

                                            // Each Company row becomes one entry, and its ToString
                                            // text is what the user later selects as
                                            // Administratie.
                                            administraties.Add(administratie, administratie.ToString());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                                }
                            }
                        }

                        formulier.Databases = validDatabases;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure to reach the server or master is shown in a warning owned by the
                // settings form and then logged.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            // Preselects the first listed company of the configured database when none is chosen
            // yet.
            if (Administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First<string>();
            }
        }

        /// <summary>
        /// Returns null when server or database is empty; otherwise SQL authentication is used when
        /// both Username and Password are set, and integrated Windows security when either is
        /// empty.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (String.IsNullOrEmpty(server) || String.IsNullOrEmpty(database))
            {
                return null;
            }

            SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder();
            sqlBuilder.DataSource = server;
            sqlBuilder.InitialCatalog = database;
            sqlBuilder.PersistSecurityInfo = true;

            if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
            {
                sqlBuilder.UserID = Username;
                sqlBuilder.Password = Password;
            }
            else
            {
                sqlBuilder.IntegratedSecurity = true;
            }
            sqlBuilder.ConnectTimeout = SQLTimeout;

            return sqlBuilder.ConnectionString;
        }

        #endregion
    }
}
