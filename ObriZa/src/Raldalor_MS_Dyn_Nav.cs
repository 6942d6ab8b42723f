/*
 * Reads a general-ledger trial balance for one company and one period from a Microsoft Dynamics
 * NAV database on SQL Server. A settings form supplies the login. When the form reports a change,
 * the class lists the non-system databases on the server, reads each one's Company table, and
 * keeps the companies it finds in a dictionary of company record to display text. The selected
 * display text and the configured database together pick the company whose name prefixes the table
 * names. Inlezen first walks the accounting-period table to find the period end and the
 * fiscal-year start, then sums ledger entries per account and splits each sum into debit or
 * credit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;

namespace ObriZa
{
	public class Raldalor_MS_Dyn_Nav : SQLServerPakketkoppeling
	{
		/// <summary>
		/// Filled only by GetAdministraties, and always filtered by the configured database when
		/// read.
		/// </summary>
		private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
		private FrmMS_Dyn_Nav formulier;

		private MS_Dyn_Nav_Administatie AdministratieID
		{
			get
			{
				// Yields null when no record has both the selected display text and the configured
				// database, for example before GetAdministraties has run.
				return administraties
					.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database))
					.Select(admin => admin.Key)
					.FirstOrDefault();
			}
		}

		public override Form Formulier
		{
			get
			{
				// Built once and reused; the Disposed handler clears the field, so the next access
				// builds a new form with the current credentials.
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

		void formulier_OnDatabaseChanged(object sender, EventArgs e)
		{
			AdministratiesChanged();
		}

		void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			// Credentials are copied before GetAdministraties because it builds every connection
			// string from these properties.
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
				// Both checks run before building the string, because GetConnectionString returns
				// null rather than throwing when Server or Database is blank.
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

		private string Server { get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; } }

		private string Database { get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; } }

		public override bool Beschikbaar
		{
			get
			{
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.NANOGTNAV);
			}
		}

		public override bool? RequieresLogin { get { return null; } }

		public override List<string> Administraties
		{
			get
			{
				// Only companies in the configured database are offered, sorted by display text.
				var admins = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
				return admins.OrderBy(naam => naam).ToList();
			}
		}

		public override string FinancieelPakket
		{
			get { return "Microsoft Navision Raldalor"; }
		}

		public override string PakketID
		{
			get { return "Raldalor_MS_Dyn_Nav"; }
		}

		public override DataTable Inlezen(int periode, int jaar)
		{
			var result = new DataTable();
			result.Columns.AddRange(new[]
                        {
                            new DataColumn("GrootboekNr", typeof (string)), 
                            new DataColumn("Omschrijving", typeof (string)), 
                            new DataColumn("Debet", typeof (string)), 
                            new DataColumn("Credit", typeof (string))
                        });

			// Starting dates from the year before to the year after are read in date order, so for
			// jaar 2024 rows from 2023 to 2025 are read and the year boundary at either end is
			// visible.
			var query = string.Format(@"SELECT [Starting Date] 
       ,[New Fiscal Year] 
FROM   [{0}$Accounting Period]
WHERE Year([Starting Date]) >= {1} 
AND Year([Starting Date]) <= {2}
ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);
			DateTime? startDatum = null;
			DateTime? startBoekjaar = null;
			// Counts periods of jaar's fiscal year; it stays 0 until the year start has been
			// passed.
			int counter = 0; //periodes
			bool newYear = false;
			var datum = DateTime.MinValue;

			try
			{
				using (var verbinding = new SqlConnection(ConnectionString))
				{
					verbinding.Open();
					var cmd = new SqlCommand(query, verbinding) { CommandTimeout = SQLTimeout };
					var reader = cmd.ExecuteReader();

					while (reader.Read())
					{
						datum = Convert.ToDateTime(reader[0]);
						// newYear still holds the flag of the previous row here, so counting
						// begins on the row after the fiscal-year start. For example, after
						// 2024-01-01 flagged as a new year, the row 2024-02-01 makes counter 1.
						// Once counting has started it never stops, and later year flags are
						// ignored.
						if (counter > 0 || (newYear && datum.Year == jaar))
						{
							counter++;
						}

						// Because counting starts one row late, startDatum is the start of the
						// period after periode. For periode 3 in a monthly year beginning
						// 2024-01-01, it is 2024-04-01, which serves as the exclusive end.
						if (counter == periode)
						{
							startDatum = datum;
						}

						// While counter is still 0, each flagged row overwrites startBoekjaar, so
						// the last year start before counting began is kept.
						newYear = Convert.ToBoolean(reader[1]);
						if (newYear && counter == 0)
						{
							startBoekjaar = datum;
						}
					}

					verbinding.Close();
				}

				//Als de laatste periode niet specifiek opgegeven is, dan wordt deze berekend.
				if (!startDatum.HasValue)
				{
					// counter equals periode-1 when the table ends right after the requested
					// period, so datum is that period's own start and the next start is computed.
					// For example, quarterly with datum 2024-10-01 gives 2025-01-01.
					if (counter > 0 && counter == (periode - 1))
					{
						switch (KlantRelatie.AantalPeriodes.Key)
						{
							case (int)PeriodeTypes.KWARTAAL:
								startDatum = datum.AddMonths(3);
								break;
							case (int)PeriodeTypes.MAND:
								startDatum = datum.AddMonths(1);
								break;
							case (int)PeriodeTypes.PER_4WEKEN:
								startDatum = datum.AddDays(28);
								break;
							default:
								startDatum = DateTime.MinValue;
								break;
						}
					}
					else
					{
						throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}",
														periode, jaar)), "Bepalen_Periode");
					}

					if (!startBoekjaar.HasValue)
					{
						throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}",
																		 jaar)), "Bepalen_Start_Boekjaar");
					}
				}
			}
			catch (Exception e)
			{
				// Every failure in this phase, including the DBExceptions above, is wrapped again
				// under the same key.
				throw new DBException(e, "Bepalen_Periode");
			}

			// When Income_Balance is 1 the CASE compares the posting date with itself, so those
			// accounts have no lower bound and sum all history. Other accounts start at
			// startBoekjaar. The upper bound is the day before startDatum, for example '2024-03-31
			// 23:59:59' for 2024-04-01.
			var queryBB = string.Format(@"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]
        ,[{0}$G_L Account].[Name] AS [Omschrijving]
        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo]
FROM   [{0}$G_L Entry]
JOIN   [{0}$G_L Account]
ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_]
WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END
        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121)
GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name]
ORDER BY [{0}$G_L Account].[No_]", AdministratieID.BedrijfsnaamDB, startDatum.Value.AddDays(-1), startBoekjaar.Value);

			using (var verbinding = new SqlConnection(ConnectionString))
			{
				verbinding.Open();
				var cmd = new SqlCommand(queryBB, verbinding) { CommandTimeout = SQLTimeout };
				var reader = cmd.ExecuteReader();

				while (reader.Read())
				{
					var odbcSaldo = reader[2].ToString();
					var sqlSaldo = 0m;
					// The sum is rendered with ToString and parsed back in the current culture.
					if (!decimal.TryParse(odbcSaldo, NumberStyles.Any, CultureInfo.CurrentCulture, out sqlSaldo))
					{
						throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", odbcSaldo)), "Saldo_Error");
					}

					// A positive sum goes to Debet, and a negative one goes to Credit as a
					// positive number; for example, -150.456 gives Debet "0" and Credit "150.46".
					// A zero sum still adds a row with "0" in both columns.
					result.Rows.Add(reader[0].ToString().Trim(),
							  reader[1].ToString().Trim(),
							  sqlSaldo > 0 ? Math.Round(sqlSaldo, 2).ToString() : "0",
							  sqlSaldo < 0 ? (Math.Round(sqlSaldo, 2) * -1).ToString() : "0");
				}
			}

			return result;
		}

		public override String Validate()
		{
			// Returns a message key, or null when a server is configured.
			string foutmelding = null;

			if (string.IsNullOrEmpty(Server))
			{
				foutmelding = "GeenMSDynamicsNavServer";
			}

			return foutmelding;
		}

		private void GetAdministraties()
		{
			// Cleared first, so a failed server connection leaves no companies at all.
			administraties.Clear();
			try
			{
				if (!string.IsNullOrEmpty(Server))
				{
					// Connects to master only to enumerate the databases.
					using (var verbinding = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
					{
						verbinding.Open();
						var cmd = new SqlCommand("sp_databases", verbinding) { CommandTimeout = SQLTimeout };
						cmd.CommandType = CommandType.StoredProcedure;
						var reader = cmd.ExecuteReader();

						var databases = new List<string>();
						while (reader.Read())
						{
							var database = reader[0].ToString();
							if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
								!database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
								!database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
								!database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
							{
								// Each database is probed on its own connection. One whose Company
								// query fails is logged and skipped, and the loop continues.
								try
								{
									var naam = string.Empty;
									var nummer = string.Empty;
									using (var verbindingAdmin = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
									{
										if (verbindingAdmin.State == ConnectionState.Closed)
										{
											verbindingAdmin.Open();
										}

										var cmdAdmin = new SqlCommand("SELECT * FROM Company", verbindingAdmin) { CommandTimeout = SQLTimeout };
										var readerAdmin = cmdAdmin.ExecuteReader();
										// A database is offered only after its Company query has
										// started successfully.
										databases.Add(database);
										while (readerAdmin.Read())
										{
											naam = readerAdmin["Name"].ToString().Trim();
											// When the Relatienr_ column is absent, reading it
											// throws every time, so nummer stays empty for that
											// database.
											try
											{
												nummer = readerAdmin["Relatienr_"].ToString().Trim();
											}
											catch
											{ }
											var admin = new MS_Dyn_Nav_Administatie { AdministratieNummer = nummer, Bedrijfsnaam = naam, Database = database };
											administraties.Add(admin, admin.ToString());
										}
									}
								}
								catch (Exception ex)
								{
									Logger.Write(ex);
								}
							}
						}

						formulier.Databases = databases;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Logger.Write(ex);
			}

			// When nothing is selected yet, the first company found in the configured database
			// becomes the selection.
			if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
			{
				Administratie = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value).FirstOrDefault();
			}
		}

		/// <summary>
		/// Returns null when server or database is blank. Credentials come from the Username and
		/// Password properties; if either is blank, Windows integrated security is used instead.
		/// </summary>
		private string GetConnectionString(string server, string database, string username = null, string password = null)
		{
			if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
			{
				return null;
			}

			var sb = new SqlConnectionStringBuilder();
			sb.DataSource = server;
			sb.InitialCatalog = database;
			sb.PersistSecurityInfo = true;

			if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
			{
				sb.UserID = Username;
				sb.Password = Password;
			}
			else
			{
				sb.IntegratedSecurity = true;
			}

			// The same SQLTimeout value bounds both connecting and each command.
			sb.ConnectTimeout = SQLTimeout;
			return sb.ConnectionString;
		}
	}
}
