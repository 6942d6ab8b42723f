/*
 * Reads cost-centre balances from CSB databases on a SQL Server. When the settings form reports a
 * change, GetAdministraties lists the non-system databases and records each one's relevant table
 * names in tabellen. It also fills administraties from each database's SY9005_ table. Inlezen maps
 * the selected Administratie back to its "database/number" key, picks that administration's tables
 * for the year and runs one grouped query into debit/credit rows. Inlezen depends on
 * GetAdministraties having run first, because tabellen starts as null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using System.Linq;
using System.Data.SqlClient;

namespace ObriZa
{
	public class CSB_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
	{
		/// <summary>
		/// Maps the key "database/number" to the display text "name (database/number)". For
		/// database CSB1, number 5 and name N, this gives key "CSB1/5" and value "N (CSB1/5)".
		/// Administratie holds display text, so code finds the key by searching the values.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string,string>();
		/// <summary>
		/// For each database, the upper-cased names of its matching tables, sorted ascending. It
		/// stays null until GetAdministraties runs.
		/// </summary>
		private Dictionary<string, List<string>> tabellen = null;

		private Forms.FrmCSB formulier;
		/// <summary>
		/// Creates the form on first access and gives it the current credentials. The Disposed
		/// handler clears the field, so the next access builds a fresh form.
		/// </summary>
		public override System.Windows.Forms.Form Formulier
		{
			get 
			{
				if (formulier == null)
				{
					formulier = new Forms.FrmCSB();
					formulier.Disposed += new EventHandler(formulier_Disposed);
					formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
				}
				return formulier;
			}
		}

		/// <summary>
		/// Takes the edited credentials back and rebuilds both dictionaries before
		/// AdministratiesChanged is raised, so listeners see the new list.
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
		/// Throws if no administration or server is set. First() also throws if Administratie
		/// matches no display value. The catalog is the part of the key before '/'.
		/// </summary>
		private string ConnectionString
		{
			get 
			{
				if (string.IsNullOrEmpty(Administratie))
				{
					throw new Exception("Selecteer eerst een administratie");
				}
				if (string.IsNullOrEmpty(DBServer))
				{
					throw new Exception("Er is geen Sql-server opgegeven");
				}
				SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
				builder.DataSource = DBServer;
				string key = administraties.First(a => a.Value.Equals(Administratie)).Key;
				string[] splitKey = key.Split('/');
				string db = splitKey[0];
				builder.InitialCatalog = db;
				builder.PersistSecurityInfo = true;
				// SQL authentication is used only when both username and password are filled in;
				// otherwise the connection falls back to Windows integrated security.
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
		private string DBServer
		{
			get { return SettingsDBKoppeling.CSB_SQLServer; }
		}

		public override bool?RequieresLogin
		{
			get { return null; }
		}

		/// <summary>
		/// Exposes only the display texts, sorted alphabetically; the keys stay internal.
		/// </summary>
		public override List<string> Administraties
		{
			get
			{
				return administraties.Values.OrderBy(naam => naam).ToList();
			}
		}

		public override string FinancieelPakket
		{
			get { return "CSB"; }
		}

		public override string PakketID
		{
			get { return "CSB_sql"; }
		}

		public override bool Beschikbaar
		{
			get
			{
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBCSB || t == SettingsDBKoppeling.LicentieType.DBALLES);
			}
		}

		/// <summary>
		/// Returns six string columns. If any of the four tables is missing for this administration
		/// and year, it returns the table with no rows.
		/// </summary>
		public override System.Data.DataTable Inlezen(int periode, int jaar)
		{
			DataTable dtBalans = new DataTable();
			dtBalans.Columns.AddRange(new DataColumn[]{
				new DataColumn("GrootboekNr", typeof(string)),
				new DataColumn("Omschrijving", typeof(string)),
				new DataColumn("Kostenplaatscode", typeof(string)),
				new DataColumn("Kostenplaatsomschrijving", typeof(string)),
				new DataColumn("Debet", typeof(string)),
				new DataColumn("Credit", typeof(string))
			});
			string key = administraties.First(a => a.Value.Equals(Administratie)).Key;
			string[] splitKey = key.Split('/');
			string db = splitKey[0];
			// int.Parse throws if the part after '/' is not a whole number.
			int dbNummer = int.Parse(splitKey[1]);

			// With dbNummer 7 and jaar 2023, this yields "FB1160_007_23", and the next line yields
			// "FB1110_007". Only two prefixes include the year.
			string zoekfb1160 = string.Format("FB1160_{0:000}_{1:00}", dbNummer, jaar % 100);
			string zoekfb1110 = string.Format("FB1110_{0:000}", dbNummer);
			string zoekkr1380 = string.Format("KR1380_{0:000}_{1:00}", dbNummer, jaar % 100);
			string zoeksy0315 = string.Format("SY0315_{0:000}", dbNummer);

			// The list is sorted ascending, so LastOrDefault picks the highest-sorting name that
			// shares the prefix. The lookup throws if tabellen is null or has no entry for db.
			string fb1160 = tabellen[db].LastOrDefault(x => x.StartsWith(zoekfb1160));
			string fb1110 = tabellen[db].LastOrDefault(x => x.StartsWith(zoekfb1110));
			string kr1380 = tabellen[db].LastOrDefault(x => x.StartsWith(zoekkr1380));
			string sy0315 = tabellen[db].LastOrDefault(x => x.StartsWith(zoeksy0315));

			if (string.IsNullOrEmpty(fb1160) || string.IsNullOrEmpty(fb1110) || string.IsNullOrEmpty(kr1380) || string.IsNullOrEmpty(sy0315))
			{
				return dtBalans;
			}

			// Sums the amounts as positive when FB1160_SH is 'S' and negative otherwise, for
			// FB1160_ART = 1 and periods up to periode, grouped per account and cost centre. The
			// left joins keep bookings without a cost centre, which come back with empty code and
			// description. Table names can't be SQL parameters, so they are inserted by string
			// formatting.
			string query = @"SELECT 
									FB1160_KTO_NR,
									FB1110_BEZ1,
									KR1380_KST_NR, 
									SY0315_KST_BEZ1,
									SUM(FB1160_BETRAG * CASE WHEN FB1160_SH = 'S' THEN 1 ELSE -1 END) 
								FROM 
									{0} 
									JOIN {1} ON FB1110_NR = FB1160_KTO_NR
									LEFT JOIN {2} ON KR1380_1160_BEL_NR = FB1160_BEL_NR AND KR1380_1160_ISN = FB1160_ISN
									LEFT JOIN {3} ON SY0315_NR = KR1380_KST_NR
								WHERE 
									FB1160_ART = 1 
									AND FB1160_PER <= {4}
								GROUP BY 
									FB1160_KTO_NR,
									FB1110_BEZ1,
									KR1380_KST_NR, 
									SY0315_KST_BEZ1";

			string totaalQuery = string.Format(query, fb1160, fb1110, kr1380, sy0315, periode);
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			{
				conn.Open();
				SqlCommand command = new SqlCommand(totaalQuery, conn);
				command.CommandTimeout = SQLTimeout;
				SqlDataReader reader = command.ExecuteReader();
				while (reader.Read())
				{
					string grootboekNr = reader[0].ToString().Trim();
					string naam = reader[1].ToString().Trim();
					string kostenplaatsNr = reader[2].ToString().Trim();
					string kostenplaatsNaam = reader[3].ToString().Trim();
					decimal bedrag = 0;
					// A NULL sum gives an empty string, and TryParse then leaves bedrag at 0.
					string s = reader[4].ToString().Trim();
					decimal.TryParse(s, out bedrag);
					bedrag = Math.Round(bedrag, 2);
					// Math.Round rounds half to even. For example, -12.345 becomes -12.34, which
					// gives debet "0" and credit 12.34. A zero amount puts "0" in both columns.
					string debet = bedrag > 0 ? bedrag.ToString() : "0";
					string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
					dtBalans.Rows.Add(grootboekNr, naam, kostenplaatsNr, kostenplaatsNaam, debet, credit);
				}
			}
			return dtBalans;
		}

		/// <summary>
		/// Returns null when the settings are usable; otherwise it returns a message key.
		/// </summary>
		public override string Validate()
		{
			string resultString = null;
			if (string.IsNullOrEmpty(DBServer))
			{
				resultString = "GeenCSBServerOpgegeven";
			}
			return resultString;
		}

		/// <summary>
		/// Replaces both dictionaries before connecting, so any failure leaves them empty or only
		/// partly filled, never holding old data.
		/// </summary>
		void GetAdministraties()
		{
			tabellen = new Dictionary<string,List<string>>();
			administraties = new Dictionary<string, string>();
			try
			{
				if (!string.IsNullOrEmpty(DBServer))
				{
					SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
					// builder connects to master to list databases. dbBuilder gets its
					// InitialCatalog reset for each user database.
					SqlConnectionStringBuilder dbBuilder = new SqlConnectionStringBuilder();
					builder.DataSource = DBServer;
					builder.InitialCatalog = "master";
					builder.PersistSecurityInfo = true;

					dbBuilder.DataSource = DBServer;
					dbBuilder.PersistSecurityInfo = true;

					if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
					{
						builder.UserID = Username;
						builder.Password = Password;
						dbBuilder.UserID = Username;
						dbBuilder.Password = Password;
					}
					else
					{
						builder.IntegratedSecurity = true;
						dbBuilder.IntegratedSecurity = true;
					}
					builder.ConnectTimeout = SQLTimeout;
					dbBuilder.ConnectTimeout = SQLTimeout;
					using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
					{
					conn.Open();
					SqlCommand command = new SqlCommand("sp_databases", conn);
					command.CommandTimeout = SQLTimeout;
					command.CommandType = CommandType.StoredProcedure;
					SqlDataReader reader = command.ExecuteReader();
					int count = 0;
					var logmsg = "gevonden databases: ";
					while (reader.Read())
					{
						count++;
						string databaseName = reader[0].ToString();
						logmsg += databaseName + ", ";
						// Skips the four SQL Server system databases, comparing names without
						// regard to case.
						if (
							!databaseName.Equals("master", StringComparison.InvariantCultureIgnoreCase)
						&&
							!databaseName.Equals("model", StringComparison.InvariantCultureIgnoreCase)
						&&
							!databaseName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
						&&
							!databaseName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)
						)
						{
							// The entry is added before its query, so the SY9005_ lookup below
							// still finds a list even if reading table names fails.
							tabellen.Add(databaseName, new List<string>());
							// Failures for one database are logged and skipped, so the remaining
							// databases are still read.
							try
							{
								dbBuilder.InitialCatalog = databaseName;
								using (SqlConnection conn2 = new SqlConnection(dbBuilder.ConnectionString))
								{
								if (conn2.State == ConnectionState.Closed)
								{
									conn2.Open();
								}
								// Upper-casing matches the upper-case prefixes used with
								// StartsWith. The ordering is what the LastOrDefault calls rely
								// on.
								string query = "SELECT UPPER(table_name) FROM INFORMATION_SCHEMA.TABLES WHERE table_catalog = @catalog AND (table_name  LIKE 'FB1160%' OR table_name  LIKE 'FB1110%' OR table_name  LIKE 'KR1380%' OR table_name  LIKE 'SY0315%' OR table_name  LIKE 'SY9005%') ORDER BY UPPER(table_name)";
								SqlCommand command2 = new SqlCommand(query, conn2);
								command2.Parameters.AddWithValue("@catalog", databaseName);
								command2.CommandTimeout = SQLTimeout;
								SqlDataReader reader3 = command2.ExecuteReader();
								while (reader3.Read())
								{
									string tabelnaam = reader3[0].ToString().Trim();
									tabellen[databaseName].Add(tabelnaam);
								}
								}
							}
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                            }
							try
							{
								// If no SY9005_ table was found, sy9005 is null and the query
								// fails. The catch logs that, so the database contributes no
								// administrations.
								string sy9005 = tabellen[databaseName].LastOrDefault(x => x.StartsWith("SY9005_"));
								dbBuilder.InitialCatalog = databaseName;
								using (SqlConnection conn2 = new SqlConnection(dbBuilder.ConnectionString))
								{
								if (conn2.State == ConnectionState.Closed)
								{
									conn2.Open();
								}
								SqlCommand command2 = new SqlCommand(string.Format("SELECT sy9005_nr,sy9005_name1 FROM {0}", sy9005), conn2);
								command2.CommandTimeout = SQLTimeout;
								SqlDataReader reader3 = command2.ExecuteReader();
								
								while (reader3.Read())
								{
									string number = reader3[0].ToString().Trim();
									string name = reader3[1].ToString().Trim();
									
									string key = string.Format("{0}/{1}", databaseName, number);
									
									// A duplicate key makes Add throw. The catch logs it, and that
									// database's remaining rows are not read.
									administraties.Add(key, string.Format("{0} ({1})", name, key));
								}
								}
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
				// Failures outside the per-database blocks, such as master being unreachable, are
				// shown over the form and logged.
				MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Logger.Write(ex);
			}
			// If nothing is selected yet, this picks the first value the dictionary enumerates,
			// which need not be the first entry in the sorted Administraties list.
			if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
		}

	}
}
