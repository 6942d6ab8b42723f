/*
 * Reads trial balances from Assistance PSO databases on a configured SQL Server. On a settings
 * change the entered credentials are stored and the server is scanned. Every user database that
 * has a BEDRYF table adds one administration for each company in it. The visible list is limited
 * to the configured database, and the selected display name is mapped back to its company number.
 * Inlezen then runs one aggregate query per period for that company and splits each balance into
 * debit and credit. Connection strings use a SQL login when user name and password are both set,
 * and Windows authentication otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Assistance_PSO;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
	public class AssistancePSO : SQLServerPakketkoppeling
	{
	    #region Fields
		private FrmAssitancePSO formulier = null;
        /// <summary>
        /// Holds companies from every scanned database; the value is the display text, and several
        /// entries can belong to different databases.
        /// </summary>
        private Dictionary<AssistancePsoAdministratie, string> administraties = new Dictionary<AssistancePsoAdministratie, string>();
        #endregion

	    public override System.Windows.Forms.Form Formulier
	    {
	        get
	        {
	            if (formulier == null)
	            {
	                formulier = new FrmAssitancePSO();
	                formulier.Disposed += formulier_Disposed;
	                formulier.OnSettingsChanged += formulier_OnSettingsChanged;
	                formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;
	                // The form starts with the stored credentials so that the user sees them
	                // again.
	                formulier.Gebruikersnaam = Username;
	                formulier.Wachtwoord = Password;
	            }
	            return formulier;
	        }
	    }

	    private void formulier_OnDatabaseChanged(object sender, EventArgs e)
	    {
            // A change of database only announces a new list; Administraties already filters the
            // existing scan by Database, so no rescan is needed.
            AdministratiesChanged();
	    }

	    private void formulier_OnSettingsChanged(object sender, EventArgs e)
	    {
	        // The credentials are copied back before the scan, because every connection string is
	        // built from these properties.
	        Username = formulier.Gebruikersnaam;
	        Password = formulier.Wachtwoord;

            GetAdministraties();
            AdministratiesChanged();
	    }

	    private void formulier_Disposed(object sender, EventArgs e)
	    {
	        formulier = null;
	    }

        #region Sql
        /// <summary>
        /// Finds the company whose display text equals the selected Administratie within the
        /// configured database; the same name in another database does not match.
        /// </summary>
        private AssistancePsoAdministratie AdministratieID => administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
        
        private string ConnectionString
        {
            get
            {
                // Throws before connecting if no administration or server has been chosen; an
                // empty Database makes GetConnectionString return null.
                if (string.IsNullOrEmpty(Administratie)) { throw new Exception("Selecteer eerst een administratie"); }
                if (string.IsNullOrEmpty(Server)) { throw new Exception("Er is geen Sql-server opgegeven"); }
                
                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server => SettingsDBKoppeling.Assistance_PSO_Server;

        private string Database => SettingsDBKoppeling.Assistance_PSO_Database;

        #endregion

        #region Overrides

        public override bool Beschikbaar
	    {
	        get
	        {
	            // Available only with a licence for this package or with the all-packages licence.
	            return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBASSPSO || t == SettingsDBKoppeling.LicentieType.DBALLES);
	        }
	    }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

	    public override List<string> Administraties {
	        get
	        {
	            // Only companies found in the configured database are offered, sorted by display
	            // text.
	            IEnumerable<string> values = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
                return values.OrderBy(naam => naam).ToList();
	        }
	    }
	    public override string FinancieelPakket => "Assistance PSO";

	    public override string PakketID => "Assistance_PSO";

	    public override DataTable Inlezen(int periode, int jaar)
	    {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
	        
            // Three parts are unioned per account: debit and credit of the open JOURNAAL up to the
            // period in this year, an opening balance from earlier years for accounts marked
            // WINST_BAL 'B', and the same period sums from JOU_AFGESLOTEN. The outer query adds
            // the account name and computes opening balance plus debit minus credit for each
            // account of the company.
            string qry = $@"SELECT DISTINCT B.rek_numm, 
     GB.rek_naam, 
     SUM(Beginsaldo) + SUM(B.debet)-SUM(B.credit) as Saldo 
FROM( 
   SELECT	GRTBOEK.REK_NUMM 
       , 0 AS Beginsaldo 
       , SUM(CASE WHEN (JOURNAAL.PERIODE BETWEEN 0 AND {periode}) AND (JOURNAAL.BOEKJAAR = {jaar}) THEN (JOURNAAL.DEBET) ELSE (0.00) END) AS debet 
       , SUM(CASE WHEN (JOURNAAL.PERIODE BETWEEN 0 AND {periode}) AND (JOURNAAL.BOEKJAAR = {jaar}) THEN (JOURNAAL.CREDIT) ELSE (0.00) END) AS credit 
   FROM GRTBOEK 
       LEFT OUTER JOIN JOURNAAL ON GRTBOEK.REK_NUMM = JOURNAAL.REK_NUMM AND GRTBOEK.BEDRYF = JOURNAAL.BEDRYF 
   WHERE PERIODE >= 0 
       AND PERIODE <= {periode} 
       AND BOEKJAAR = {jaar} 
       AND RTRIM(JOURNAAL.BEDRYF)= @bedrijf 
   GROUP BY GRTBOEK.REK_NUMM, GRTBOEK.REK_NAAM 
   
   UNION ALL
   
   SELECT	JOURNAAL.REK_NUMM 
      , SUM(JOURNAAL.DEBET) - SUM(JOURNAAL.CREDIT) as Beginsaldo 
      , 0.00 as debet 
      , 0.00 as credit 
   FROM JOURNAAL 
      LEFT OUTER JOIN GRTBOEK ON JOURNAAL.REK_NUMM = GRTBOEK.REK_NUMM AND GRTBOEK.BEDRYF = JOURNAAL.BEDRYF 
   WHERE GRTBOEK.WINST_BAL='B' 
      AND JOURNAAL.BOEKJAAR < {jaar} 
      AND RTRIM(JOURNAAL.BEDRYF)=@bedrijf 
   GROUP BY JOURNAAL.REK_NUMM 
   
   UNION ALL
   
   SELECT	GRTBOEK.REK_NUMM 
       , 0 AS Beginsaldo 
       , SUM(CASE WHEN (JOU_AFGESLOTEN.PERIODE BETWEEN 0 AND {periode}) AND (JOU_AFGESLOTEN.BOEKJAAR = {jaar}) THEN (JOU_AFGESLOTEN.DEBET) ELSE (0.00) END) AS debet 
       , SUM(CASE WHEN (JOU_AFGESLOTEN.PERIODE BETWEEN 0 AND {periode}) AND (JOU_AFGESLOTEN.BOEKJAAR = {jaar}) THEN (JOU_AFGESLOTEN.CREDIT) ELSE (0.00) END) AS credit 
   FROM GRTBOEK 
       LEFT OUTER JOIN JOU_AFGESLOTEN ON GRTBOEK.REK_NUMM = JOU_AFGESLOTEN.REK_NUMM AND GRTBOEK.BEDRYF = JOU_AFGESLOTEN.BEDRYF 
   WHERE PERIODE >= 0 
       AND PERIODE <= {periode} 
       AND BOEKJAAR = {jaar} 
       AND RTRIM(JOU_AFGESLOTEN.BEDRYF)= @bedrijf 
   GROUP BY GRTBOEK.REK_NUMM, GRTBOEK.REK_NAAM 
) B 
JOIN GRTBOEK GB on GB.REK_NUMM = B.REK_NUMM 
WHERE GB.Bedryf= @bedrijf 
GROUP BY B.REK_NUMM, GB.REK_NAAM 
ORDER BY REK_NUMM";

            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand(qry, connection) { CommandTimeout = SQLTimeout };
                    // The query compares against RTRIM(BEDRYF), and the stored number was trimmed
                    // during the scan, so the two match; a missing number is sent as an empty
                    // string.
                    command.Parameters.AddWithValue("@bedrijf", AdministratieID.AdministratieNummer ?? string.Empty);
                    SqlDataReader dr = command.ExecuteReader();

                    while (dr.Read())
                    {
                        string saldostring = dr[2].ToString();
                        decimal saldo = 0;
                        // The reader value is turned into text with the current culture and parsed
                        // back with the same culture, so decimal separators survive the round
                        // trip.
                        if (!decimal.TryParse(saldostring, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out saldo))
                        {
                            throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", saldostring)), "Saldo_Error");
                        }

                        // A positive balance goes to Debet and a negative one to Credit, both
                        // rounded to two decimals; -1234.567 becomes Credit 1234.57. Zero balances
                        // are still added, with "0" in both columns.
                        dt.Rows.Add(dr[0].ToString().Trim(), dr[1].ToString().Trim(), (saldo > 0 ? Math.Round(saldo, 2).ToString() : "0"), (saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the Saldo_Error above, comes back to the caller wrapped
                // as Inlezen_Error.
                throw new DBException(ex, "Inlezen_Error");
            }
            return dt;
	    }

	    public override string Validate()
	    {
            string melding = null;

            if (string.IsNullOrEmpty(Server))
            {
                melding = "GeenSQLServer";
            }
            
            return melding;
	    }

	    private void GetAdministraties()
        {
            administraties.Clear();

            // Without a server the list stays empty after the Clear above.
            if (!string.IsNullOrEmpty(Server))
            {
                try
                {
                    // The database list is fetched through master, because the configured database
                    // may not be set yet.
                    using (SqlConnection connection = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        connection.Open();

                        SqlCommand command = new SqlCommand("sp_databases", connection) { CommandTimeout = SQLTimeout };
                        command.CommandType = CommandType.StoredProcedure;
                        SqlDataReader result = command.ExecuteReader();

                        List<string> databases = new List<string>();

                        // With no visible databases the method returns early, so the form's
                        // database list and the preselection below are not updated.
                        if (!result.HasRows)
                        {
                            Logger.Write($"Stored Procedure sp_databases geeft 0 resultaten. Controleer securitysettings voor {(string.IsNullOrEmpty(Username) ? "de ingelogde gebruiker" : Username)}, Server: {Server}");
                            MessageBox.Show("Geen administraties gevonden.\r\nControleer a.u.b. de beveiligingsinstellingen van de server.");
                            return;
                        }

                        while (result.Read())
                        {
                            string database = result[0].ToString();
                            // System databases are skipped; every other database is tried as a
                            // possible Assistance PSO database.
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    // Each database gets its own connection and error handling, so
                                    // one database without a BEDRYF table does not stop the scan.
                                    string name = string.Empty, administratieId = string.Empty;

                                    using (SqlConnection connection2 =
                                        new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                    {
                                        if (connection2.State == ConnectionState.Closed)
                                            connection2.Open();

                                        SqlCommand command2 = new SqlCommand("SELECT [BEDRYF], [BEDR_NAAM] FROM [BEDRYF]", connection2) { CommandTimeout = SQLTimeout };
                                        SqlDataReader data = command2.ExecuteReader();

                                        // A database is offered in the form only after its BEDRYF
                                        // query has run without error.
                                        databases.Add(database);
                                        while (data.Read())
                                        {
                                            name = data["BEDR_NAAM"].ToString().Trim();
                                            try
                                            {
                                                // If the company number cannot be read, the value
                                                // from the previous row is kept, or an empty string
                                                // on the first row.
                                                administratieId = data["BEDRYF"].ToString().Trim();
                                            }
                                            catch
                                            {
                                                //Do nothing nomatter the error
                                            }

                                            var admin = new AssistancePsoAdministratie { AdministratieNummer = administratieId, Bedrijfsnaam = name, Database = database };
                                            // The object is both the key and, through its text,
                                            // the display value that AdministratieID later
                                            // matches.
                                            administraties.Add(admin, admin.ToString());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A database that fails is logged and left out; the scan goes
                                    // on with the next one.
                                    Logger.Write(ex);
                                }

                            }
                        }

                        // The form receives every database in which a BEDRYF table was found, for
                        // the user to choose from.
                        formulier.Databases = databases;
                    }

                }
                catch (SqlException ex)
                {
                    // Only SQL errors are caught here; the message box shows the server that
                    // reported the error.
                    Logger.Write(ex);
                    MessageBox.Show(ex.Message, ex.Server);
                }
                
                // When nothing is selected yet, the first company of the configured database, in
                // name order, is preselected.
                if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
                {
                    Administratie = Administraties.First();
                }
            }
        }

	    /// <summary>
	    /// Returns null when the server or database is empty. The connect timeout reuses
	    /// SQLTimeout, the same value the commands use.
	    /// </summary>
	    private string GetConnectionString(string server, string database, string username = null, string password = null)
	    {
	        if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
	        {
	            return null;
	        }
            
	        var builder = new SqlConnectionStringBuilder
	        {
	            DataSource = server,
	            InitialCatalog = database,
	            PersistSecurityInfo = true
	        };
	        // A SQL login is used only when both the Username and Password properties are filled;
	        // otherwise the current Windows account connects.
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

	    #endregion
	}
}
