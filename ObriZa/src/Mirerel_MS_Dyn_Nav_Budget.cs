/*
 * Reads year-to-date budget totals per ledger account and cost dimensions from a SQL Server
 * accounting database and returns them as a six-column DataTable with separate debit and credit
 * text. The settings form supplies the credentials. Changing settings scans every non-system
 * database on the server and fills a dictionary with one entry per company and budget code. The
 * selected display name plus the configured database picks the entry whose company name prefixes
 * the table names and whose budget code filters the entries. Inlezen first resolves the period
 * boundaries from the accounting period table, then runs the aggregate budget query over that date
 * range.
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
using BelvaRix;

// ReSharper disable once CheckNamespace

namespace ObriZa
{
	/// <summary>
	///     Klasse voor Mirerel versie pakketkoppeling Microsoft Dynamics Nav
	/// </summary>
	public class Mirerel_MS_Dyn_Nav_Budget : SQLServerPakketkoppelingBudget
	{
        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed.
        /// </summary>
        FrmMS_Dyn_Nav formulier;

		/// <summary>
		///     Geselecteerde administratie
		/// </summary>
		private Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie AdministratieID
		{
			get
			{
				// Matches on both display name and database because the dictionary holds entries
				// from every scanned database. Returns null when nothing matches, for example
				// before GetAdministraties has run.
				return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database))
					.Select(admin => admin.Key)
					.FirstOrDefault();
			}
		}

		/// <summary>
		///     Formulier
		/// </summary>
		public override Form Formulier
		{
			get
			{
				// The form is built once and reused until it is disposed. The handlers are wired
				// only here, so each form instance is subscribed exactly once.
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
		/// A different database only changes which dictionary entries Administraties exposes, so no
		/// rescan of the server is needed.
		/// </summary>
		private void formulier_OnDatabaseChanged(object sender, EventArgs e)
		{
			AdministratiesChanged();
		}

		private void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			// Credentials are copied back before the rescan because GetAdministraties connects
			// with Username and Password.
			Username = formulier.Gebruikersnaam;
			Password = formulier.Wachtwoord;
			GetAdministraties();
			AdministratiesChanged();
		}

		private void formulier_Disposed(object sender, EventArgs e)
		{
			// Clearing the reference makes the next Formulier access create and wire a fresh form.
			formulier = null;
		}

		/// <summary>
		///     Connectionstring
		/// </summary>
		private string ConnectionString
		{
			get
			{
				// Both checks come before building the string. A missing selection or server fails
				// with a readable message rather than an unclear connection error.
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
		///     SQL-server
		/// </summary>
		private string Server
		{
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; }
		}

		/// <summary>
		///     SQL-database (administratie)
		/// </summary>
		private string Database
		{
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; }
		}

		/// <summary>
		///     Bepaalt of deze pakketkoppeling gebruikt kan worden voor de ingestelde licentie
		/// </summary>
		public override bool Beschikbaar
		{
			get
			{
				// True as soon as any licence entry in the settings has the matching licence type.
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SEALMSNAV);
			}
		}

		/// <summary>
		///     Geeft aan of deze pakketkoppeling afhankelijk is van inloggen met een wachtwoord/gebruikersnaam. NULL als dit nog niet bekend is
		/// </summary>
		public override bool? RequieresLogin
		{
			// Null signals that the login dependency is not known in advance.
			get { return null; }
		}

		/// <summary>
		///     Lijst met administraties waaruit gekozen kan worden
		/// </summary>
		public override List<string> Administraties
		{
			get
			{
				// Only entries from the configured database are offered, sorted by display name.
				// The same name can appear more than once if two entries render to the same text.
				IEnumerable<string> temp =
					administraties.Where(admin => admin.Key.Database.Equals(Database))
						.Select(admin => admin.Value);
				return temp.OrderBy(naam => naam).ToList();
			}
		}

		/// <summary>
		///     Beschrijving van het pakket waarvoor deze koppeling gebruikt kan worden
		/// </summary>
		public override string FinancieelPakket
		{
			get { return "Microsoft Dynamics Nav Mirerel"; }
		}

		/// <summary>
		///     Unieke beschrijving van de koppeling
		/// </summary>
		public override string PakketID
		{
            get { return "Mirerel_MS_Dyn_Nav"; }
		}

        /// <summary>
		///     Inlezen van een bestand van het te kiezen boekhoudpakket
		/// </summary>
		/// <param name="periode">Periode die ingelezen moet worden</param>
		/// <param name="jaar">Jaar welke ingelezen moet worden</param>
		/// <returns>DataTable met specifieke kolommen</returns>
		public override DataTable Inlezen(int periode, int jaar)
        {
            var dtGegevens = new DataTable();
            dtGegevens.Columns.AddRange(new[]
				{
					new DataColumn("GrootboekNr", typeof (string)),
					new DataColumn("Omschrijving", typeof (string)),
					new DataColumn("Kostenplaatscode", typeof (string)),
					new DataColumn("Kostenplaatsomschrijving", typeof (string)),
					new DataColumn("Debet", typeof (string)),
					new DataColumn("Credit", typeof (string)),
				});
            // Bepaal de periodes voor dit boekjaar
            var queryStart =
                String.Format(
                              @"SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ",
                              AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"), jaar-1, jaar+1);
            // startDatum ends up as the start of the period after the requested one, so the
            // query's upper bound, one day earlier, is the last day of the requested period.
            DateTime? startDatum =  null;//periode 1
            DateTime? startBoekjaar = null;
            int teller = 0;
            Boolean newFiscalYearFound = false;
            DateTime tempDate = DateTime.MinValue;
            try
            {
                using (var connectionStart = new SqlConnection(ConnectionString))
                {
                    connectionStart.Open();
                    SqlCommand sqlCommandStart = new SqlCommand(queryStart, connectionStart)
                        {CommandTimeout = SQLTimeout};
                    SqlDataReader sqlDataReaderStart = sqlCommandStart.ExecuteReader();
                    while (sqlDataReaderStart.Read())
                    {
                        tempDate = Convert.ToDateTime(sqlDataReaderStart[0]);
                        // newFiscalYearFound still holds the previous row's flag here, so counting
                        // begins on the row after a fiscal-year start, provided that row falls in
                        // jaar. Example with monthly periods and a fiscal year starting 1 Jan
                        // 2024: the 1 Feb 2024 row makes teller 1, so periode 1 gives startDatum 1
                        // Feb 2024 and an upper bound of 31 Jan 2024.
                        if (teller > 0 || (newFiscalYearFound && tempDate.Year == jaar)) teller++;
                        if (teller == periode) startDatum = tempDate;
                        newFiscalYearFound = Convert.ToBoolean(sqlDataReaderStart[1]);
                        // Only fiscal-year starts seen before counting begins are kept, so
                        // startBoekjaar is the start of the fiscal year being counted. It becomes
                        // the query's lower bound.
                        if(newFiscalYearFound && teller == 0) startBoekjaar = tempDate;
                    }
                    connectionStart.Close();
                }

                // This branch is reached when the table ends before the boundary row. For periode
                // 12 that happens when there is no row for the first period of the next year.
                if (startDatum == null)
                {
                    // When exactly one row is missing, its start is derived from the last row
                    // read. For monthly periods, a last row of 1 Dec 2024 gives startDatum 1 Jan
                    // 2025. Period types outside the three listed yield DateTime.MinValue.
                    if(teller > 0 && teller == periode-1) // toegevoegde periode wordt opgehaald
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL: startDatum = tempDate.AddMonths(3); break;
                            case (int)PeriodeTypes.MAND: startDatum = tempDate.AddMonths(1); break;
                            case (int)PeriodeTypes.PER_4WEKEN: startDatum = tempDate.AddDays(28); break;
                            default: startDatum = DateTime.MinValue; break;
                        }
                    }
                    else
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");

                    // This check is only made in the fallback path. When startDatum was found in
                    // the loop, startBoekjaar was already set by an earlier row.
                    if (startBoekjaar == null)
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}",
                        jaar)), "Bepalen_Start_Boekjaar");
                }
            }
            catch (Exception ex)
            {
                // Every failure in this block is wrapped again under Bepalen_Periode, including
                // the DBExceptions thrown above, which become the inner exception.
                throw new DBException(ex, "Bepalen_Periode");
            }
            // Dots in the company name become underscores and closing brackets are doubled so the
            // name fits inside the bracketed table identifiers. Style 121 with the yyyy-MM-dd text
            // makes the date conversion independent of the server's language setting.
            string query =
                String.Format(
                              @"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]        ,[{0}$G_L Account].[Name] AS [Omschrijving]        ,[{0}$G_L Budget Entry$VSIFT$2].[Global Dimension 1 Code] AS [Kostenplaatscode]        ,[{0}$Dimension Value].[Name] AS [Kostenplaatsomschrijving]        ,[{0}$G_L Budget Entry$VSIFT$2].[Global Dimension 2 Code] AS [Kostendragercode]        ,t2.[Name] AS [Kostendrageromschrijving]        ,SUM([{0}$G_L Budget Entry$VSIFT$2].[SUM$Amount]) AS [Saldo] FROM   [{0}$G_L Budget Entry$VSIFT$2] JOIN   [{0}$G_L Account] ON [{0}$G_L Budget Entry$VSIFT$2].[G_L Account No_] = [{0}$G_L Account].[No_] LEFT JOIN [{0}$Dimension Value] ON [{0}$G_L Budget Entry$VSIFT$2].[Global Dimension 1 Code] = [{0}$Dimension Value].[Code] AND [{0}$Dimension Value].[Global Dimension No_] = 1 LEFT JOIN [{0}$Dimension Value] t2 ON [{0}$G_L Budget Entry$VSIFT$2].[Global Dimension 2 Code] = t2.[Code] AND t2.[Global Dimension No_] = 2  WHERE  [{0}$G_L Budget Entry$VSIFT$2].[Date] >= CONVERT(Datetime, '{2:yyyy-MM-dd}', 121)    AND [{0}$G_L Budget Entry$VSIFT$2].[Date] <= CONVERT(Datetime, '{1:yyyy-MM-dd}', 121)    AND [{0}$G_L Budget Entry$VSIFT$2].[Budget Name] = @Budgetcode GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Budget Entry$VSIFT$2].[Global Dimension 1 Code], [{0}$Dimension Value].[Name], [{0}$G_L Budget Entry$VSIFT$2].[Global Dimension 2 Code], t2.[Name] ORDER BY [{0}$G_L Account].[No_], [{0}$G_L Budget Entry$VSIFT$2].[Global Dimension 1 Code], [{0}$G_L Budget Entry$VSIFT$2].[Global Dimension 2 Code]",
                              AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"), ((DateTime)startDatum).AddDays(-1), startBoekjaar);

            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                SqlCommand sqlCommand = new SqlCommand(query, connection) { CommandTimeout = SQLTimeout };
                // A null budget code is sent as an empty string, which then matches only entries
                // whose Budget Name is empty.
                sqlCommand.Parameters.AddWithValue("@Budgetcode", AdministratieID.Budgetcode ?? string.Empty);
                SqlDataReader myReader = sqlCommand.ExecuteReader();
                while (myReader.Read())
                {
                    string grootboekNummer = myReader[0].ToString().Trim();
                    string omschrijving = myReader[1].ToString().Trim();
                    string kostenplaatscode = myReader[2].ToString().Trim();
                    string kostenplaatsomschrijving = myReader[3].ToString().Trim();
                    string kostendragercode = myReader[4].ToString().Trim();
                    string kostendrageromschrijving = myReader[5].ToString().Trim();
                    // Each output field is built from a per-client format template. The template
                    // can draw on all six raw columns, including the cost-carrier code and name,
                    // which have no column of their own in the table.
                    var grootboekrekening = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboekNummer, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                    var grootboekomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboekNummer, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                    var kostenplaats = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboekNummer, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                    var kostenplaatsomschrijv =DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboekNummer, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                    decimal saldoPeriode = 0;
                    string saldo = myReader[6].ToString().Trim();
                    // A value that fails to parse, such as an empty text from a database NULL,
                    // leaves the balance at 0. Both parsing and the later ToString use the current
                    // culture.
                    Decimal.TryParse(saldo, out saldoPeriode);
                    saldoPeriode = Math.Round(saldoPeriode, 2);
                    // A positive balance goes to debit and anything else to credit as an absolute
                    // value. For example, -150.456 rounds to -150.46 and gives debet "0" and
                    // credit "150.46". A zero balance gives "0" in both columns.
                    var debet = saldoPeriode > 0 ? saldoPeriode.ToString() : "0";
                    var credit = saldoPeriode > 0 ? "0" : Math.Abs(saldoPeriode).ToString();

                    dtGegevens.Rows.Add(grootboekrekening, grootboekomschrijving, kostenplaats, kostenplaatsomschrijv,debet,credit);
                }
            }
			return dtGegevens;
		}

		/// <summary>
		///     Extra validatie van instellingen van deze pakketkoppeling
		/// </summary>
		/// <returns>Fouttekst indien iets niet klopt, NULL als er geen problemen zijn</returns>
		public override string Validate()
		{
			// Only the server is checked here and the result is a message key, not display text. A
			// missing company is reported later, by ConnectionString.
			string result = null;
            if (string.IsNullOrEmpty(Server))
            {
                result = "GeenMSDynamicsNavServer";
            }
			return result;
		}

		/// <summary>
		///     Lijst met administraties
		/// </summary>
        private readonly Dictionary<Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie, string> administraties =
            new Dictionary<Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie, string>();

		private void GetAdministraties()
		{
			// The dictionary is emptied before scanning, so a failed scan leaves no choices at all
			// instead of stale ones.
			administraties.Clear();
			try
			{
				if (!string.IsNullOrEmpty(Server))
				{
					// The master database is used only to list the databases through sp_databases.
					// Each listed database is then opened separately.
					using (SqlConnection connection = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
					{
						connection.Open();
						SqlCommand sqlCommand = new SqlCommand("sp_databases", connection) {CommandTimeout = SQLTimeout};
						sqlCommand.CommandType = CommandType.StoredProcedure;
						SqlDataReader mySqlDataReader = sqlCommand.ExecuteReader();
						List<string> databases = new List<string>();
					    while (mySqlDataReader.Read())
						{
							string database = mySqlDataReader[0].ToString();
							// System databases are skipped. Every other database is probed, and
							// one that lacks the expected tables fails inside the inner try and is
							// only logged.
							if (!(database.Equals("master", StringComparison.InvariantCultureIgnoreCase) ||
								  database.Equals("model", StringComparison.InvariantCultureIgnoreCase) ||
								  database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) ||
								  database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
							{
								try
								{
									string administratieNaam = string.Empty;
									string administratieNummer = string.Empty;
									// Two connections are opened because the Company reader keeps
									// its connection busy while the budget-code query runs for
									// each company row.
									using (
										SqlConnection connectionOmschrijving =
											new SqlConnection(GetConnectionString(Server, database, Username, Password)))
									{
										if (connectionOmschrijving.State == ConnectionState.Closed)
										{
											connectionOmschrijving.Open();
										}
										using (
											SqlConnection connectionBudget =
												new SqlConnection(GetConnectionString(Server, database, Username, Password)))
										{
											if (connectionBudget.State == ConnectionState.Closed)
											{
												connectionBudget.Open();
											}
											SqlCommand mySqlCommand = new SqlCommand("SELECT * FROM Company",
												connectionOmschrijving) {CommandTimeout = SQLTimeout};
											SqlDataReader myReader = mySqlCommand.ExecuteReader();
											
                                            // A database is added to the form's list only after
                                            // its Company query has executed, so databases that
                                            // fail before this point are left out.
                                            databases.Add(database);
										    while (myReader.Read())
											{
												administratieNaam = myReader["Name"].ToString().Trim();
												try
												{
													// When the Relatienr_ column is absent the indexer
													// throws and the error is ignored. The number keeps
													// its previous value, which is empty for the first
													// company.
													administratieNummer = myReader["Relatienr_"].ToString().Trim();
												}
												catch
												{
												}
											    // The query yields the distinct budget names in this
											    // company's budget entry table. Each one becomes a
											    // separate selectable entry.
											    string queryCodes = string.Format("SELECT [{0}$G_L Budget Entry$VSIFT$2].[Budget Name] FROM   [{0}$G_L Budget Entry$VSIFT$2] GROUP BY [{0}$G_L Budget Entry$VSIFT$2].[Budget Name] ORDER BY [{0}$G_L Budget Entry$VSIFT$2].[Budget Name]", administratieNaam.Replace(".", "_").Replace("]", "]]"));
											    SqlCommand sqlCommandBudgetCodes = new SqlCommand(queryCodes, connectionBudget){CommandTimeout = SQLTimeout};
											    try
											    {
											        SqlDataReader sqlDataReaderBudgets = sqlCommandBudgetCodes.ExecuteReader();
											        while (sqlDataReaderBudgets.Read())
											        {
											            string budgetcode = sqlDataReaderBudgets[0].ToString();
                                                        // The entry's ToString result is stored as the
                                                        // dictionary value and serves as the display name
                                                        // that Administratie is compared against.
                                                        Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie administratie = new Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie() { AdministratieNummer = administratieNummer, Bedrijfsnaam = administratieNaam, Database = database, Budgetcode = budgetcode };
                                                        administraties.Add(administratie, administratie.ToString());
											        }
											        sqlDataReaderBudgets.Close();
											    }
											    finally
											    {
											        if (sqlCommandBudgetCodes != null)
											            (sqlCommandBudgetCodes as IDisposable).Dispose();
											    }
                                            }
										}
									}
								}
								catch (Exception ex)
								{
									// A failure in one database is logged and the scan continues
									// with the next one.
									Logger.Write(ex);
								}
							}
						}
						// The database list from this scan replaces the form's list.
						formulier.Databases = databases;
					}
				}
			}
			catch (Exception ex)
			{
				// Failures outside the per-database loop, such as being unable to reach master,
				// are shown to the user over the settings form and also logged.
				MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Logger.Write(ex);
			}
            // A default company is chosen only when none was set yet; the first listed company
            // of the configured database is taken.
            if(Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
		}

		/// <summary>
		///     Maakt een Connection string van de opgegeven parameters. Indien alleen de parameters server en database van belang
		///     zijn kan combinatie van username en password weggelaten worden.
		/// </summary>
		/// <param name="server">Sql server</param>
		/// <param name="database">Database</param>
		/// <param name="username">Gebruikersnaam</param>
		/// <param name="password">Wachtwoord</param>
		/// <returns>Connection string bgebaseerd op de ingevoerde waarden. NULL als de parameters niet compleet zijn</returns>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returning null lets callers pass partial settings without an exception being raised
            // here.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database)) return null;
            // PersistSecurityInfo keeps the password readable in the connection's ConnectionString
            // after the connection is opened.
            SqlConnectionStringBuilder connectionBuilder = new SqlConnectionStringBuilder
            {
                DataSource = server,
                InitialCatalog = database,
                PersistSecurityInfo = true
            };
            // SQL authentication is used only when both a username and a password are given. If
            // either is empty, Windows integrated security is used, so a username without a
            // password still logs in with the process account.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                connectionBuilder.UserID = username;
                connectionBuilder.Password = password;
            }
            else
                connectionBuilder.IntegratedSecurity = true;

            // The same SQLTimeout value serves as both the connect timeout and the command
            // timeout.
            connectionBuilder.ConnectTimeout = SQLTimeout;
            return connectionBuilder.ConnectionString;
        }
	}
}
