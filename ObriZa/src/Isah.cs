/*
 * Connects to an Isah SQL Server, finds the companies in the server's user databases, lets the
 * user pick one, and reads a trial balance up to a period from that company's journal tables.
 * GetAdministraties fills the administraties dictionary with keys of the form
 * "database/companycode". ConnectionString uses the database half of the selected entry's key, and
 * Inlezen uses the code half as the company filter. The settings form supplies the credentials,
 * and each settings change rebuilds the company list and raises AdministratiesChanged. Inlezen and
 * ConnectionString need a selected Administratie that matches a value in the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using BelvaRix;

namespace ObriZa
{
	public class Isah : SQLServerPakketkoppeling
	{
		/// <summary>
		/// Maps "database/companycode" keys to display text "name (database/companycode)".
		/// Administratie holds a display value, so lookups search by value and then split the key.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>();

		#region Properties
		Forms.FrmIsah formulier;
		public override Form Formulier
		{
			// The form is created lazily and preloaded with the current credentials. When it is
			// disposed the field is reset, so the next access builds a fresh form.
			get
			{
				if(formulier == null)
				{
					formulier = new Forms.FrmIsah();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
					formulier.Gebruikersnaam = Username;
					formulier.Wachtwoord = Password;
				}
				return formulier;
			}
		}

		/// <summary>
		/// Credentials are copied back from the form before rebuilding, so GetAdministraties
		/// connects with what the user just entered.
		/// </summary>
		private void formulier_OnSettingsChanged(object sender, EventArgs e)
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

		private string ConnectionString
		{
			get
			{
				// Both checks come first, so the user gets a readable message instead of a lookup
				// or connection failure.
				if(string.IsNullOrEmpty(Administratie))
				{
					throw new Exception("Selecteer eerst een administratie");
				}
				if(string.IsNullOrEmpty(DBServer))
				{
					throw new Exception("Er is geen Sql-server opgegeven");
				}

				SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
				builder.DataSource = DBServer;
				// Takes the part before the slash, so key "FINDB/01" gives catalog FINDB. First
				// throws if no entry's value equals Administratie, for example after the list was
				// rebuilt without it.
				builder.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key.Split(new char[] { '/' }).First();
				builder.PersistSecurityInfo = true;
				// Uses a SQL Server login only when both username and password are filled in;
				// otherwise it uses Windows authentication.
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
		private string DBServer { get { return SettingsDBKoppeling.IsahSQLServer; } }

		public override bool? RequieresLogin { get { return null; } }
		/// <summary>
		/// Sorted by display text, so this order can differ from the dictionary order used to pick
		/// a default in GetAdministraties.
		/// </summary>
		public override List<string> Administraties { get { return administraties.Values.OrderBy(naam => naam).ToList(); } }

		public override string FinancieelPakket { get { return "Isah"; } }
		public override string PakketID { get { return "Isah_sql"; } }
		public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBISAH || t == SettingsDBKoppeling.LicentieType.DBALLES); } }
		#endregion

		#region Methods
		/// <summary>
		/// Builds a four-column string table of ledger balances up to periode of jaar. It first
		/// queries the journal's own fiscal year and period columns; if anything in that attempt
		/// throws, it repeats with periods derived from transaction dates.
		/// </summary>
		public override DataTable Inlezen(int periode, int jaar)
		{
			DataTable tabel = new DataTable();
			tabel.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
			// Takes the part after the slash, which is passed as @bedrijf; "FINDB/01" gives "01".
			string database = administraties.First(a => a.Value.Equals(Administratie)).Key.Split(new char[] { '/' }).Last();

			string sql;
			SqlConnection conn;
			SqlCommand cmd;
			SqlDataReader reader;
			string code, omschrijving, saldo;
			decimal saldoNum;
			string debet, credit;
			try
			{
				// The first part sums journal amounts per ledger: type 1 accounts over all earlier
				// fiscal years, plus every account's entries in jaar up to periode. The second
				// part, appended by UNION ALL, returns the ledger named UnprocessedResult in that
				// year's settings, with the previous year's summed type 2 amounts. jaar and
				// periode are ints, so formatting them into the text only inserts digits.
				sql = string.Format(@"(SELECT t1.LedgerCode, t2.LedgerDescription, SUM(t1.TransactionAmount) FROM T_FinCompFYJournal t1 JOIN T_FinCompFYLedger t2 ON t2.FinancialCompanyCd = t1.FinancialCompanyCd  AND t2.FiscalYear = t1.FiscalYear AND t2.LedgerCode = t1.LedgerCode WHERE t1.FinancialCompanyCd = @bedrijf AND ((t2.AccountType = 1 AND t1.FiscalYear < {0}) OR (t1.FiscalYear = {0} AND t1.CompFiscalYearPeriod <= {1})) GROUP BY t1.LedgerCode, t2.LedgerDescription) UNION ALL (SELECT t1.UnprocessedResult, t2.LedgerDescription, ( SELECT SUM(s1.TransactionAmount) FROM T_FinCompFYJournal s1 JOIN T_FinCompFYLedger s2 ON s2.FinancialCompanyCd = s1.FinancialCompanyCd  AND s2.FiscalYear = s1.FiscalYear AND s2.LedgerCode = s1.LedgerCode WHERE s1.FinancialCompanyCd = @bedrijf AND s1.FiscalYear = {0} - 1 AND s2.AccountType = 2 ) FROM T_FinCompFYSettings t1 JOIN T_FinCompFYLedger t2 ON t2.FinancialCompanyCd = t1.FinancialCompanyCd  AND t2.FiscalYear = t1.FiscalYear AND t2.LedgerCode = t1.UnprocessedResult WHERE t1.FinancialCompanyCd = @bedrijf AND t1.FiscalYear = {0})", jaar, periode);
				using (conn = new SqlConnection(ConnectionString))
				{
					conn.Open();
					cmd = new SqlCommand(sql, conn);
					cmd.CommandTimeout = SQLTimeout;
					cmd.Parameters.AddWithValue("@bedrijf", database);
					reader = cmd.ExecuteReader();
					while (reader.Read())
					{
						code = reader[0].ToString().Trim();
						omschrijving = reader[1].ToString().Trim();
						saldoNum = new decimal(0);
						saldo = reader[2].ToString().Trim();
						// When the sum is NULL, ToString gives an empty string, TryParse fails and
						// the balance stays 0.
						decimal.TryParse(saldo, out saldoNum);
						saldoNum = Math.Round(saldoNum, 2);

						// Positive balances go to Debet; all others go to Credit as an absolute
						// value. For example, -125.456 rounds to -125.46 and yields Debet "0",
						// Credit "125.46", while 0 yields "0" in both.
						debet = saldoNum > new decimal(0) ? saldoNum.ToString() : "0";
						credit = saldoNum > new decimal(0) ? "0" : Math.Abs(saldoNum).ToString();

						tabel.Rows.Add(code, omschrijving, debet, credit);
					}
				}
			}
			catch
			{
				// Rows added by the failed attempt are dropped so the fallback's results are not
				// mixed with partial ones.
				tabel.Rows.Clear();
				// Same shape as the first query, but fiscal year and period come from
				// T_FinCompFYPeriod rows whose start and end dates enclose each transaction date.
				// Any exception here goes to the caller.
				sql = string.Format(@"(SELECT t1.LedgerCode, t2.LedgerDescription, SUM(t1.TransactionAmount) FROM T_FinCompFYJournal t1 JOIN T_FinCompFYLedger t2 ON t2.FinancialCompanyCd = t1.FinancialCompanyCd  AND t2.FiscalYear = t1.FiscalYear AND t2.LedgerCode = t1.LedgerCode JOIN T_FinCompFYPeriod t3 ON t3.FinancialCompanyCd = t1.FinancialCompanyCd AND t1.TransactionDate >= t3.PeriodStartDate AND t1.TransactionDate <= t3.PeriodEndDate WHERE t1.FinancialCompanyCd = @bedrijf AND ((t2.AccountType = 1 AND t3.FiscalYear < {0}) OR (t3.FiscalYear = {0} AND t3.PeriodNr <= {1})) GROUP BY t1.LedgerCode, t2.LedgerDescription) UNION ALL (SELECT t1.UnprocessedResult, t2.LedgerDescription, ( SELECT SUM(s1.TransactionAmount) FROM T_FinCompFYJournal s1 JOIN T_FinCompFYLedger s2 ON s2.FinancialCompanyCd = s1.FinancialCompanyCd  AND s2.FiscalYear = s1.FiscalYear AND s2.LedgerCode = s1.LedgerCode WHERE s1.FinancialCompanyCd = @bedrijf AND s1.FiscalYear = {0} - 1 AND s2.AccountType = 2 ) FROM T_FinCompFYSettings t1 JOIN T_FinCompFYLedger t2 ON t2.FinancialCompanyCd = t1.FinancialCompanyCd  AND t2.FiscalYear = t1.FiscalYear AND t2.LedgerCode = t1.UnprocessedResult WHERE t1.FinancialCompanyCd = @bedrijf AND t1.FiscalYear = {0})", jaar, periode);
				using (conn = new SqlConnection(ConnectionString))
				{
					conn.Open();
					cmd = new SqlCommand(sql, conn);
					cmd.CommandTimeout = SQLTimeout;
					cmd.Parameters.AddWithValue("@bedrijf", database);
					reader = cmd.ExecuteReader();
					while (reader.Read())
					{
						code = reader[0].ToString().Trim();
						omschrijving = reader[1].ToString().Trim();
						saldoNum = new decimal(0);
						saldo = reader[2].ToString().Trim();
						decimal.TryParse(saldo, out saldoNum);
						saldoNum = Math.Round(saldoNum, 2);

						debet = saldoNum > new decimal(0) ? saldoNum.ToString() : "0";
						credit = saldoNum > new decimal(0) ? "0" : Math.Abs(saldoNum).ToString();

						tabel.Rows.Add(code, omschrijving, debet, credit);
					}
				}
			}
			return tabel;
		}

		/// <summary>
		/// Returns null when settings are usable, otherwise a message key. Only the server setting
		/// is checked.
		/// </summary>
		public override string Validate()
		{
			string acc = null;
			if (string.IsNullOrEmpty(DBServer))
			{
				acc = "GeenIsahServerOpgegeven";
			}
			return acc;
		}

		/// <summary>
		/// Rebuilds the company list. It lists databases through sp_databases on master, skips the
		/// four system databases, and queries T_FinCompany in each remaining one. A second builder
		/// shares the same server, credentials and timeout.
		/// </summary>
		private void GetAdministraties()
		{
			administraties.Clear();
			try
			{
				if (!string.IsNullOrEmpty(DBServer))
				{
					SqlConnectionStringBuilder builderMaster = new SqlConnectionStringBuilder();
					SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
					builderMaster.DataSource = DBServer;
					builderMaster.InitialCatalog = "master";
					builderMaster.PersistSecurityInfo = true;
					builder.DataSource = DBServer;
					builder.PersistSecurityInfo = true;
					if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
					{
						builderMaster.UserID = Username;
						builderMaster.Password = Password;
						builder.UserID = Username;
						builder.Password = Password;
					}
					else
					{
						builderMaster.IntegratedSecurity = true;
						builder.IntegratedSecurity = true;
					}
					builderMaster.ConnectTimeout = SQLTimeout;
					builder.ConnectTimeout = SQLTimeout;

					using (SqlConnection conn = new SqlConnection(builderMaster.ConnectionString))
					{
						conn.Open();
						SqlCommand cmd = new SqlCommand("sp_databases", conn);
						cmd.CommandTimeout = SQLTimeout;
						cmd.CommandType = CommandType.StoredProcedure;
						SqlDataReader reader = cmd.ExecuteReader();
						int aantal = 0;
						string debugString = "gevonden databases: ";
						while (reader.Read())
						{
							aantal++;

							string database = reader[0].ToString();
							debugString += database + ", ";

							if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
								 !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
							{
								// Each database is tried separately, so one that lacks
								// T_FinCompany, refuses the login or yields a duplicate key only
								// drops out instead of ending the scan; entries it added before
								// failing remain.
								try
								{
									builder.InitialCatalog = database;
									using (SqlConnection conn2 = new SqlConnection(builder.ConnectionString))
									{
										if (conn2.State == ConnectionState.Closed)
										{
											conn2.Open();
										}
										SqlCommand cmd2 = new SqlCommand("SELECT FinancialCompanyCd, CompanyDescription FROM T_FinCompany", conn2);
										cmd2.CommandTimeout = SQLTimeout;
										using (SqlDataReader reader2 = cmd2.ExecuteReader())
										{
											while (reader2.Read())
											{
												string code = reader2[0].ToString().Trim();
												string naam = reader2[1].ToString().Trim();
												// Prefixing the database name keeps keys unique when
												// several databases use the same company code, as
												// with "FINDB/01" and "TESTDB/01".
												string sleutel = string.Format("{0}/{1}", database, code);
												administraties.Add(sleutel, string.Format("{0} ({1})", naam, sleutel));
											}
										}
									}
								}
								catch (Exception ex)
								{
									Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
									// Omdat het hier niet mag mislukken, is geen MsgBox getoond
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
                // Errors outside the per-database loop, such as failing to reach master, are shown
                // over Formulier, which creates the form if none is open.
                System.Windows.Forms.MessageBox.Show(this.Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
			}
			// A default is picked only when nothing is selected. It is the first value the
			// dictionary enumerates, not the first of the sorted Administraties list.
			if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
			{
				Administratie = administraties.Values.First();
			}
		}
		#endregion
	}
}
