/*
 * Reads general-ledger balances from company databases on a SQL Server and returns them as rows of
 * account number, description, debit and credit. The settings form supplies the server, database
 * and credentials. When the settings change, the credentials are copied back and GetAdministraties
 * reloads the companies into a dictionary keyed per database. Inlezen needs a selected company and
 * a server, otherwise ConnectionString throws. It first finds the period end and the fiscal-year
 * start in the Accounting Period table, then sums ledger entries per account and two dimensions,
 * numbering cost-center codes and saving them back to settings.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System;
using System.Linq;
using ObriZa.Forms;
using DataUtilities = ValbeVel.DataUtilities;
using System.Windows.Forms;
using BelvaRix;
using ObriZa.Microsoft_Dynamics_Nav;

namespace ObriZa {
	public class DradaVo_MS_Dyn_Nav : SQLServerPakketkoppeling {
		/// <summary>
		/// Created lazily by Formulier and reset to null on Disposed, so the next access builds a
		/// fresh form with new handlers.
		/// </summary>
		private Forms.FrmMS_Dyn_Nav formulier;
		/// <summary>
		/// Keys are company objects and values their ToString text, which is the form that
		/// Administratie holds; GetAdministraties clears it before each reload.
		/// </summary>
		private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

		/// <summary>
		/// Matches the selected display text within the form's current database, so it returns null
		/// before the list is loaded or after switching to a database whose companies weren't read.
		/// </summary>
		private MS_Dyn_Nav_Administatie AdministratieID {
			get {
				return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
			}
		}

		/// <summary>
		/// Server and Database read through this property, so reading either one creates the form;
		/// the credentials are copied into it only once, at creation.
		/// </summary>
		public override Form Formulier {
			get {
				if (formulier == null) {
					formulier = new Forms.FrmMS_Dyn_Nav();
					formulier.Disposed += new EventHandler(formulier_Disposed);
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
					formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;

					formulier.Gebruikersnaam = Username;
					formulier.Wachtwoord = Password;
				}
				return formulier;
			}
		}

		/// <summary>
		/// Only raises the change notification; Administraties refilters the already loaded
		/// dictionary by the new database without querying again.
		/// </summary>
		private void formulier_OnDatabaseChanged(object sender, EventArgs e) {
			AdministratiesChanged();
		}

		/// <summary>
		/// Credentials must be copied back before reloading, because GetConnectionString takes them
		/// from the Username and Password properties.
		/// </summary>
		private void formulier_OnSettingsChanged(object sender, EventArgs e) {
			Username = formulier.Gebruikersnaam;
			Password = formulier.Wachtwoord;
			GetAdministraties();
			AdministratiesChanged();
		}

		private void formulier_Disposed(object sender, EventArgs e) {
			formulier = null;
		}

		public override bool Beschikbaar {
			get {
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SYDEREXNAV);
			}
		}

		public override bool? RequieresLogin {
			get {
				return null;
			}
		}

		/// <summary>
		/// Throws when no company is selected or no server is set; an empty Database is not checked
		/// here and makes GetConnectionString return null.
		/// </summary>
		private string ConnectionString {
			get {
				if (string.IsNullOrEmpty(Administratie)) {
					throw new Exception("Selecteer eerst een administratie");
				}

				if (string.IsNullOrEmpty(Server)) {
					throw new Exception("Er is geen Sql-server opgegeven");
				}

				return GetConnectionString(Server, Database, Username, Password);
			}
		}

		private string Server {
			get {
				return ((Forms.FrmMS_Dyn_Nav)Formulier).SQLServer;
			}
		}

		private string Database {
			get {
				return ((Forms.FrmMS_Dyn_Nav)Formulier).Database;
			}
		}

		/// <summary>
		/// Display names of the companies in the current database, sorted alphabetically; empty
		/// when nothing matching has been loaded.
		/// </summary>
		public override List<string> Administraties {
			get {
				var adminNamen = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
				return adminNamen.OrderBy(naam => naam).ToList();
			}
		}

		public override string FinancieelPakket {
			get {
				return "Microsoft Navision 247DradaVo";
			}
		}

		public override string PakketID {
			get {
				return "247DradaVo_MS_Dyn_Nav";
			}
		}

		public override DataTable Inlezen(int periode, int jaar) {
			DataTable dt = new DataTable();
			dt.Columns.AddRange(new DataColumn[] {
				new DataColumn("GrootboekNr", typeof(String)),
				new DataColumn("Omschrijving", typeof(String)),
				new DataColumn("Debet", typeof(String)),
				new DataColumn("Credit", typeof(String))
			});

			// One reload is tried when the selection doesn't resolve, e.g. right after startup; a
			// second miss is an error.
			if (AdministratieID == null)
				GetAdministraties();
			if (AdministratieID == null)
				throw new Exception("Selecteer eerst een administratie");
			// The range jaar-1 to jaar+1 (for 2023: 2022 to 2024) lets the fiscal-year start
			// before the year and the period following the last one be found.
			string queryPerioden = string.Format(@"SELECT [Starting Date]
        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ",
			AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);

			DateTime? periodStart = null;
			DateTime? boekjaarStart = null;

			// perNr counts periods: counting starts at the row after one flagged as new fiscal
			// year, if that row falls in year jaar. With a flagged 1 Jan row, 1 Feb becomes period
			// 1, so periodStart is the start of the period after the requested one, and the query
			// ends one day earlier (31 Jan for period 1).
			int perNr = 0;
			bool nieuwBoekjaar = false;
			DateTime x = DateTime.MinValue;
			try {
				using (SqlConnection conn = new SqlConnection(ConnectionString)) {
					conn.Open();
					SqlCommand cmd = new SqlCommand(queryPerioden, conn) {
						CommandTimeout = SQLTimeout
					};
					SqlDataReader reader = cmd.ExecuteReader();
					while (reader.Read()) {
						x = Convert.ToDateTime(reader[0]);
						if (perNr > 0 || (nieuwBoekjaar && x.Year == jaar)) {
							perNr++;
						}

						if (perNr == periode) {
							periodStart = x;
						}

						nieuwBoekjaar = Convert.ToBoolean(reader[1]);
						// boekjaarStart keeps the latest flagged start seen before counting began.
						if (nieuwBoekjaar && perNr == 0) {
							boekjaarStart = x;
						}
					}
					conn.Close();
				}

				// When the table stops right after the requested period's predecessor, the next
				// start is extrapolated from the last row x. Example, monthly: 1 Dec counted as
				// 11, periode 12, so periodStart is 1 Jan and the query ends 31 Dec.
				if (!periodStart.HasValue) {
					if (perNr > 0 && perNr == periode - 1) {
						switch (KlantRelatie.AantalPeriodes.Key) {
							case (int)PeriodeTypes.KWARTAAL:
								periodStart = x.AddMonths(3);
								break;
							case (int)PeriodeTypes.MAND:
								periodStart = x.AddMonths(1);
								break;
							case (int)PeriodeTypes.PER_4WEKEN:
								periodStart = x.AddDays(28);
								break;
							default:
								// Any other period count cannot be extrapolated, so it is reported as an error.
								throw new DBException(new Exception(string.Format("Aantal periodes niet ondersteund voor berekening. Aantal: {0} Periode: {1} Jaar: {2}", KlantRelatie.AantalPeriodes.Key, periode, jaar)), "Bepalen_Periode");
						}
					} else {
						throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
					}

					// The fiscal-year start is the query's lower bound for accounts that are not
					// cumulative.
					if (!boekjaarStart.HasValue) {
						throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
					}
				}
			} catch (Exception ex) {
				// Every failure here is wrapped again under Bepalen_Periode, including the
				// DBExceptions thrown above and the exceptions from ConnectionString.
				throw new DBException(ex, "Bepalen_Periode");
			}

			// Codes are extended while reading and saved only after the whole read completes.
			List<KostenplaatsItem> kostenplaatsItems = SettingsDBKoppeling.Opvragen_Kostenplaatscodes(KlantRelatie);
			// Entries are summed per account and both global dimensions, up to but excluding
			// 23:59:59 on the period's last day. For accounts whose Income_Balance is 1, the CASE
			// compares the posting date with itself, so all history counts; other accounts start
			// at the fiscal-year start.
			string query = string.Format(@"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr] 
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
ORDER BY [{0}$G_L Account].[No_], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$G_L Entry].[Global Dimension 2 Code]",
			AdministratieID.BedrijfsnaamDB, periodStart.Value.AddDays(-1), boekjaarStart.Value);

			using (SqlConnection conn = new SqlConnection(ConnectionString)) {
				conn.Open();
				SqlCommand cmd = new SqlCommand(query, conn) {
					CommandTimeout = SQLTimeout
				};
				SqlDataReader reader = cmd.ExecuteReader();
				while (reader.Read()) {
					KostenplaatsItem kostenplaatsItem = null;
					// Columns by position: 0 account number, 1 name, 2 and 3 dimension-1 code and
					// name, 4 and 5 dimension-2 code and name, 6 summed amount.
					var grootboekNummer = reader[0].ToString().Trim();
					var grootboekRekening = reader[1].ToString().Trim();
					var globalDimensie1 = reader[2].ToString().Trim();
					var globalDimensie2 = reader[4].ToString().Trim();
					var saldo = DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(6).ToString());

					// Each output field comes from the relation's own format pattern applied to
					// the same six values.
					var rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboekNummer, grootboekRekening, globalDimensie1, reader[3].ToString().Trim(), globalDimensie2, reader[5].ToString().Trim());
					var omschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboekNummer, grootboekRekening, globalDimensie1, reader[3].ToString().Trim(), globalDimensie2, reader[5].ToString().Trim());
					var kostenplaatscodeExport = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboekNummer, grootboekRekening, globalDimensie1, reader[3].ToString().Trim(), globalDimensie2, reader[5].ToString().Trim());
					var kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboekNummer, grootboekRekening, globalDimensie1, reader[3].ToString().Trim(), globalDimensie2, reader[5].ToString().Trim());

					// A non-empty cost-center code gets a sequential number: existing codes reuse
					// theirs, new ones get count+1. Example: account 8000 and a new code with
					// three known items gives Nr 4 and account 80000004.
					if (!string.IsNullOrEmpty(kostenplaatscodeExport)) {
						omschrijving = string.Concat(omschrijving.Trim(), " - ", kostenplaatsomschrijving);
						kostenplaatsItem = kostenplaatsItems.FirstOrDefault(item => item.Code == kostenplaatscodeExport);
						if (kostenplaatsItem == null) {
							kostenplaatsItem = new KostenplaatsItem() {
								Nr = kostenplaatsItems.Count() + 1,
								Code = kostenplaatscodeExport
							};
							kostenplaatsItems.Add(kostenplaatsItem);
						}

						rekeningnummer += kostenplaatsItem.Nr.ToString("0000");
					}

					// Positive balances go to Debet and negative ones to Credit as positive
					// values, rounded to two decimals; zero yields "0" in both.
					dt.Rows.Add(new object[] {
						rekeningnummer,
						omschrijving,
						saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
						saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0"
					});
				}
			}

			SettingsDBKoppeling.Opslaan_Kostenplaatscodes(KlantRelatie, kostenplaatsItems);
			return dt;
		}

		/// <summary>
		/// Returns an error key when no server is set, otherwise null.
		/// </summary>
		public override string Validate() {
			string errorstring = null;
			if (string.IsNullOrEmpty(Server)) {
				errorstring = "GeenMSDynamicsNavServer";
			}
			return errorstring;
		}

		/// <summary>
		/// Runs in two steps. With a server but no database, every non-system database from
		/// sp_databases is probed for a Company table. With a database chosen, only that database's
		/// companies are loaded.
		/// </summary>
		private void GetAdministraties() {
			administraties.Clear();

			try {
				if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database)) {
					using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password))) {
					conn.Open();
					SqlCommand cmd = new SqlCommand("sp_databases", conn) {
						CommandTimeout = SQLTimeout
					};
					cmd.CommandType = CommandType.StoredProcedure;
					SqlDataReader reader = cmd.ExecuteReader();
					var databases = new List<string>();
					while (reader.Read()) {
						var database = reader[0].ToString();
						if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)) {
							try {
								var name = string.Empty;
								var adminnumber = string.Empty;
								using (var readConn = new SqlConnection(GetConnectionString(Server, database, Username, Password))) {
								if (readConn.State == ConnectionState.Closed) {
									readConn.Open();
								}
								var readCmd = new SqlCommand("SELECT * FROM Company", readConn) {
									CommandTimeout = SQLTimeout
								};
								var readReader = readCmd.ExecuteReader();
								// Added only after the Company query succeeds, so databases
								// without a readable Company table stay off the form's list; their
								// errors are logged.
								databases.Add(database);
								while (readReader.Read()) {
									name = readReader["Name"].ToString().Trim();
									try {
										// A missing Relatienr_ column throws and is ignored,
										// leaving the number empty.
										adminnumber = readReader["Relatienr_"].ToString().Trim();
									} catch { }

									var adminatie = new MS_Dyn_Nav_Administatie() {
										AdministratieNummer = adminnumber,
										Bedrijfsnaam = name,
										Database = database
									};
									administraties.Add(adminatie, adminatie.ToString());
								}
								}
							} catch (Exception ex) {
								Logger.Write(ex);
							}
						}
					}
					// The form exists here because reading Server created it through Formulier.
					formulier.Databases = databases;
					}
				}

				if (!string.IsNullOrEmpty(Database)) {
					var name = string.Empty;
					var adminnumber = string.Empty;
					using (var readConn = new SqlConnection(GetConnectionString(Server, Database, Username, Password))) {
					if (readConn.State == ConnectionState.Closed) {
						readConn.Open();
					}
					var readCmd = new SqlCommand("SELECT * FROM Company", readConn) {
						CommandTimeout = SQLTimeout
					};
					var readReader = readCmd.ExecuteReader();
					while (readReader.Read()) {
						name = readReader["Name"].ToString().Trim();
						try {
							adminnumber = readReader["Relatienr_"].ToString().Trim();
						} catch { }

						var adminatie = new MS_Dyn_Nav_Administatie() {
							AdministratieNummer = adminnumber,
							Bedrijfsnaam = name,
							Database = Database
						};
						administraties.Add(adminatie, adminatie.ToString());
					}
					}
				}
			} catch (Exception ex) {
				// Failures are shown as a warning and logged; companies read before the error stay
				// in the dictionary.
				MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Logger.Write(ex);
			}

			// The first listed company is selected only when none is selected yet.
			if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie)) {
				Administratie = Administraties.First();
			}
		}

		/// <summary>
		/// Returns null when server or database is empty. SQL login is used only when both the
		/// Username and Password properties are set, otherwise integrated security; SQLTimeout is
		/// also the connect timeout.
		/// </summary>
		private string GetConnectionString(string server, string database, string username = null, string password = null) {
			if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database)) {
				return null;
			}

			var sb = new System.Data.SqlClient.SqlConnectionStringBuilder();
			sb.DataSource = server;
			sb.InitialCatalog = database;
			sb.PersistSecurityInfo = true;
			if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password)) {
				sb.UserID = Username;
				sb.Password = Password;

			} else {
				sb.IntegratedSecurity = true;
			}
			sb.ConnectTimeout = SQLTimeout;
			return sb.ConnectionString;
		}
	}
}
