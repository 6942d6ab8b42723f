/*
 * Reads general-ledger balances from Dynamics 365 Business Central style SQL Server databases and
 * lists their companies for selection. GetAdministraties lists every non-system database on the
 * configured server through master, reads each database's Company table into the administraties
 * map and hands the reachable databases to the settings form. The form's events keep credentials
 * in sync and trigger that reload. Inlezen first finds a reference date and fiscal-year start in
 * the company's Accounting Period table, then sums G/L entries per account up to that date into a
 * Debet/Credit table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using static ObriZa.SettingsDBKoppeling;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;


namespace ObriZa
{
	public class Landatra_MS_Dyn_365_bc : SQLServerPakketkoppeling
	{

		/// <summary>
		/// Maps each company (with its database) to the display text shown to the user; one map
		/// holds companies from every database, so readers filter on the current Database.
		/// </summary>
		private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
		private FrmMs_Dyn_365_bc_OP formulier;

		public Landatra_MS_Dyn_365_bc()
		{
		}

		/// <summary>
		/// Resolves the selected display name back to its company, matching on the current Database
		/// as well because equal display texts may exist in different databases; yields null when
		/// nothing matches.
		/// </summary>
		private MS_Dyn_Nav_Administatie AdministratieID
		{
			get
			{
				return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
			}
		}
		/// <summary>
		/// Creates the form lazily and wires its events once; after the form is disposed the field
		/// is reset, so the next access builds and wires a fresh form with the current credentials.
		/// </summary>
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmMs_Dyn_365_bc_OP();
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
		/// Only notifies listeners, because Administraties filters the already-loaded map by
		/// Database on each read and needs no reload.
		/// </summary>
		private void formulier_OnDatabaseChanged(object sender, EventArgs e)
		{
			AdministratiesChanged();
		}

		/// <summary>
		/// Credentials must be copied before GetAdministraties, because the connection strings it
		/// builds read the Username and Password properties.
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
			formulier = null;
		}

		/// <summary>
		/// Throws with a user-facing message when no company is selected or no server is
		/// configured.
		/// </summary>
		private string ConnectionString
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

		private string Server
		{
			get
			{
				return SettingsDBKoppeling.MS_Dyn_365_bc_Server;
			}
		}

		private string Database
		{
			get
			{
				return SettingsDBKoppeling.MS_Dyn_365_bc_Database;
			}
		}

		/// <summary>
		/// Available only when the license list contains the VSTPDYN365 type.
		/// </summary>
		public override Boolean Beschikbaar
		{
			get
			{
				return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.VSTPDYN365);
			}
		}

		#region Properties
		public override bool? RequieresLogin
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the display names of the current database's companies, sorted alphabetically.
		/// </summary>
		public override List<string> Administraties
		{
			get
			{
				var adminList = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
				return adminList.OrderBy(naam => naam).ToList();
			}
		}

		public override string FinancieelPakket
		{
			get
			{
				return "Microsoft Dynamics 365 bc Landatra";
			}
		}

		public override string PakketID
		{
			get
			{
				return "Landatra_MS_Dyn_365_bc";
			}
		}
		#endregion

		/// <summary>
		/// The Debet and Credit columns hold text, not numbers; each row carries one non-zero side
		/// at most.
		/// </summary>
		public override System.Data.DataTable Inlezen(int periode, int jaar)
		{
			DataTable result = new DataTable();
			result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)), 
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string))});
			// Reads periods from the year before to the year after, so the fiscal-year start flag
			// that precedes the requested year and the row after its last period are both in
			// range.
			string boekjaaren = string.Format("SELECT [Starting Date]" +
				"        ,[New Fiscal Year] " +
				"FROM   [{0}$Accounting Period] " +
				"WHERE Year([Starting Date]) >= {1} " +
				"AND Year([Starting Date]) <= {2} " +
				"ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);
			// periodeND counts period rows of the requested fiscal year; peilDatum becomes the
			// start date of the row after the requested period, and beginBoek the start of that
			// fiscal year.
			DateTime? peilDatum = null;
			DateTime? beginBoek = null;
			int periodeND = 0;
			Boolean startperiode = false;
			DateTime boekjaar = DateTime.MinValue;
			try
			{
				using (SqlConnection cnBoekAantal = new SqlConnection(ConnectionString))
				{
					cnBoekAantal.Open();
					SqlCommand cmdBoekAantal = new SqlCommand(boekjaaren, cnBoekAantal)
					{
						CommandTimeout = SQLTimeout
					};
					SqlDataReader rdBoekjaaren = cmdBoekAantal.ExecuteReader();
					while (rdBoekjaaren.Read())
					{
						boekjaar = Convert.ToDateTime(rdBoekjaaren[0]);
						// startperiode still holds the previous row's New Fiscal Year flag here,
						// so counting begins at the row after a flagged row in year jaar. Example,
						// monthly periods and jaar 2023: the flagged Jan 1 row sets beginBoek, Feb
						// 1 becomes 1, Mar 1 becomes 2 and Apr 1 becomes 3, so periode 3 gives
						// peilDatum Apr 1.
						if (periodeND > 0 || (startperiode && boekjaar.Year == jaar))
						{
							periodeND++;
						}
						if (periodeND == periode)
							peilDatum = boekjaar;
						startperiode = Convert.ToBoolean(rdBoekjaaren[1]);
						// beginBoek is overwritten by each flagged row read before counting
						// starts, so it ends at the last fiscal-year start before the requested
						// year's periods.
						if (startperiode && periodeND == 0)
						{
							beginBoek = boekjaar;
						}
					}
					cnBoekAantal.Close();
				}
				if (!peilDatum.HasValue)
				{
					// When the table ends right after the requested period, there is no following
					// row, so the date is extrapolated from the last row by the customer's period
					// length. Example: periode 12 monthly with Dec 1 as last row gives Jan 1.
					if (periodeND > 0 && periodeND == (periode - 1))
					{
						switch (KlantRelatie.AantalPeriodes.Key)
						{
							case (int)PeriodeTypes.KWARTAAL:
								peilDatum = boekjaar.AddMonths(3);
								break;
							case (int)PeriodeTypes.MAND:
								peilDatum = boekjaar.AddMonths(1);
								break;
							case (int)PeriodeTypes.PER_4WEKEN:
								peilDatum = boekjaar.AddDays(28);
								break;
							default:
								peilDatum = DateTime.MinValue;
								break;
						}
					}
					else
					{
						throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
					}
					if (!beginBoek.HasValue)
					{
						throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
					}
				}
			}
			catch (Exception ex)
			{
				// Every failure here, including the two DBExceptions above, is rewrapped under the
				// Bepalen_Periode key.
				throw new DBException(ex, "Bepalen_Periode");
			}
			// Rows whose Income_Balance is 1 compare Posting Date to itself, so they are summed
			// from the first entry; other accounts start at beginBoek. The upper bound is the day
			// before peilDatum at 23:59:59, e.g. Mar 31 for peilDatum Apr 1.
			string sql = string.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]" +
				"        ,[{0}$G_L Account].[Name] AS [Omschrijving]" +
				"        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] " +
				"FROM   [{0}$G_L Entry] " +
				"JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] " +
				"WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] " +
				"WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END" +
				"        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) " +
				"GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] " +
				"ORDER BY [{0}$G_L Account].[No_]", AdministratieID.BedrijfsnaamDB, peilDatum.Value.AddDays(-1), beginBoek.Value);
			using (SqlConnection cnBalans = new SqlConnection(ConnectionString))
			{
				cnBalans.Open();
				SqlCommand cmdBalans = new SqlCommand(sql, cnBalans)
				{
					CommandTimeout = SQLTimeout
				};
				SqlDataReader rdBalans = cmdBalans.ExecuteReader();
				while (rdBalans.Read())
				{
					string bedrag = rdBalans[2].ToString();
					decimal saldo = 0;
					// The sum is read back as text and parsed with the current culture; an
					// unparsable amount aborts the whole import.
					if (!decimal.TryParse(bedrag, NumberStyles.Any, CultureInfo.CurrentCulture, out saldo))
					{
						throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", bedrag)), "Saldo_Error");
					}
					// Positive sums go to Debet, negative ones to Credit as a positive number,
					// both rounded to 2 decimals; -1234.567 becomes Credit 1234.57 and Debet 0.
					result.Rows.Add(new object[]{
						rdBalans[0].ToString().Trim(),
						rdBalans[1].ToString().Trim(),
						saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
						saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0"
					});
				}
			}
			return result;
		}

		public override string Validate()
		{
			string result = null;

			if (string.IsNullOrEmpty(Server))
			{
				result = "GeenMSDynamics365bcServer";
			}

			return result;
		}

		#region Help Methods
		/// <summary>
		/// Rebuilds the map from scratch on each call; with no server configured it stays empty.
		/// </summary>
		private void GetAdministraties()
		{
			administraties.Clear();
			try
			{
				if (!string.IsNullOrEmpty(Server))
				{
					using (SqlConnection cn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
					{
						cn.Open();
						System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("sp_databases", cn)
						{
							CommandTimeout = SQLTimeout
						};
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						SqlDataReader reader = cmd.ExecuteReader();
						var dblist = new List<string>();
						while (reader.Read())
						{
							var dbName = reader[0].ToString();

							// The four SQL Server system databases are skipped; every other
							// database is probed for a Company table.
							if (!(dbName.Equals("master", StringComparison.InvariantCultureIgnoreCase) ||
								  dbName.Equals("model", StringComparison.InvariantCultureIgnoreCase) ||
								  dbName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) ||
								  dbName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
							{
								try
								{
									var Bedrijfsnaam = string.Empty;
									var AdministratieNummer = string.Empty;
									using (var cnAdmin = new SqlConnection(GetConnectionString(Server, dbName, Username, Password)))
									{
										if (cnAdmin.State == ConnectionState.Closed)
										{
											cnAdmin.Open();
										}
										var cmdAdmin = new SqlCommand("SELECT * FROM Company", cnAdmin)
										{
											CommandTimeout = SQLTimeout
										};
										var rdAdmin = cmdAdmin.ExecuteReader();
										// A database is listed on the form only once its Company
										// query has run, so databases without that table are
										// logged and left out.
										dblist.Add(dbName);
										while (rdAdmin.Read())
										{
											Bedrijfsnaam = rdAdmin["Name"].ToString().Trim();
											// When the Relatienr_ column does not exist, reading
											// it throws and the number stays empty.
											try
											{
												AdministratieNummer = rdAdmin["Relatienr_"].ToString().Trim();
											}
											catch
											{
											}
											var administratie = new MS_Dyn_Nav_Administatie()
											{
												AdministratieNummer = AdministratieNummer,
												Bedrijfsnaam = Bedrijfsnaam,
												Database = dbName
											};
											administraties.Add(administratie, administratie.ToString());
										}
									}

								}
								catch (Exception ex)
								{
									Logger.Write(ex);
								}
							}
						}
						formulier.Databases = dblist;
					}
				}
			}
			catch (Exception ex)
			{
				// Connection or listing failures are shown as a warning owned by the form and
				// logged, without rethrowing.
				MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Logger.Write(ex);
			}

			// The first listed company is preselected only when the user has not chosen one yet.
			if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
			{
				Administratie = Administraties.First();
			}
		}

		/// <summary>
		/// Returns null when server or database is empty; uses SQL authentication only when both
		/// the Username and Password properties are set, otherwise integrated security.
		/// </summary>
		private string GetConnectionString(string server, string database, string username = null, string password = null)
		{
			if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
			{
				return null;
			}

			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			builder.DataSource = server;
			builder.InitialCatalog = database;
			builder.PersistSecurityInfo = true;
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
