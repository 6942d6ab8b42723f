/*
 * Reads ledger account balances of an Ascensio company stored in a SQL Server database and returns
 * them as a table of account, description, debit and credit. When the form reports changed
 * settings, its credentials are copied in and GetAdministraties runs. It lists the server's
 * databases through sp_databases on master, skips the four system databases, and reads each other
 * database's _company table into a dictionary keyed "database/companyid". ConnectionString maps
 * the selected Administratie display value back to that key to choose the database, and Inlezen
 * sums journal lines for that company. SQL login is used when both a username and a password are
 * set; otherwise integrated security is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using ValbeVel;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;

namespace ObriZa
{
	/// <summary>
	///  Ascensio
	/// </summary>
	public class Ascensio : SQLServerPakketkoppeling
	{
		
		#region |  Local vars  |
		/// <summary>
		/// Set back to null on Disposed, so the next Formulier get creates a new form.
		/// </summary>
		private FrmAscensio formulier;
		/// <summary>
		/// The key is "database/companyid" and the value is "description (database/companyid)".
		/// Administratie holds one of the values.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>(); // lijst van beschikbare administraties en de bijbehorende filename (fysieke locatie)
		#endregion

		#region |  Eigenschappen  |
		/// <summary>
		/// de formulier van deze methode
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmAscensio();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
					// The form opens with the stored credentials.
					formulier.Gebruikersnaam = Username;
					formulier.Wachtwoord = Password;
				}
				return formulier;
			}
		}

		private void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			// The credentials are copied back before reloading, because GetAdministraties builds
			// its connections from Username and Password.
			Username = formulier.Gebruikersnaam;
			Password = formulier.Wachtwoord;
			GetAdministraties();
			AdministratiesChanged();
		}

		private void formulier_Disposed(object sender, EventArgs e)
		{
			this.formulier = null;
		}

		/// <summary>
		/// Dik de connectionstring van deze methode
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		private string ConnectionString
		{
			get
			{
				// Throws before building anything when no administration is selected or no server
				// is configured.
				if (string.IsNullOrEmpty(Administratie))
				{
					throw new Exception("Selecteer eerst een administratie");
				}
				if (string.IsNullOrEmpty(DBServer))
				{
					throw new Exception("Er is geen Sql-server opgegeven");
				}
				SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
				sb.DataSource = DBServer;
				// First throws when Administratie matches no stored value. The key "Fin/2" gives
				// catalog "Fin", and a key without '/' leaves the catalog empty.
				string sql_database = administraties.First(a => a.Value.Equals(Administratie)).Key;
				var subset = string.Empty;
				if (sql_database.Contains('/')) subset = sql_database.Split(new char[] { '/' }).First();
				sb.InitialCatalog = subset;
				sb.PersistSecurityInfo = true;
				// SQL login needs both values to be non-empty; with either one missing, integrated
				// security is used.
				if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
				{
					sb.UserID = Username;
					sb.Password = Password;
				}
				else
				{
					sb.IntegratedSecurity = true;
				}
				sb.ConnectTimeout = SQLTimeout;
				return sb.ConnectionString;
			}
		}
		/// <summary>
		/// naam van de sql-server uit de instellingen
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		private string DBServer
		{
			// When this is empty, Validate reports it and GetAdministraties skips loading.
			get { return SettingsDBKoppeling.AscensioSQLServer; }
		}
		public override bool Beschikbaar
		{
			get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBASCENSIO || t == SettingsDBKoppeling.LicentieType.DBALLES); }
		}
		public override bool? RequieresLogin
		{
			get { return null; }
		}
		/// <summary>
		/// administraties, alfabetisch gesorteerd
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		public override List<string> Administraties
		{
			get { return administraties.Values.OrderBy(naam => naam).ToList(); }
		}
		public override string FinancieelPakket
		{
			get { return "Ascensio"; }
		}
		public override string PakketID
		{
			get { return "Ascensio_sql"; }
		}
		#endregion
		 
		#region |  Publieke Methodes  |
		//  Fouten handling is afwezig
		public override DataTable Inlezen(int periode, int jaar)
		{
			DataTable result = new DataTable();
			result.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });
			// The company id is the part after the last '/'; for example, "Fin/2" gives "2".
			string[] splitID = administraties.First(a => a.Value.Equals(Administratie)).Key.Split(new char[] { '/' });
			string refData = string.Empty;
			if (splitID.Count() > 1) refData = splitID.Last();
			// Year and zero-padded period; for example, 2024 and 3 give "2024-03". This is passed
			// as @maand, with the year passed separately as @jaar.
			string p1 = jaar.ToString() + '-' + periode.ToString().PadLeft(2, '0');
			// Per account, sums debit minus credit of each journal line, each rounded to 2
			// decimals with nulls counted as 0. Lines are limited by company, year and month
			// through the joined journal and dates tables.
			string sGrootbook = "SELECT t2.number, t2.descr," +
											" SUM(ROUND(ISNULL(t1.debitamnt, 0), 2) - ROUND(ISNULL(t1.creditamnt, 0), 2))" +
											" FROM journaltransline t1" +
											" LEFT JOIN genledgeracc t2 ON t2.id = t1.genledgeraccid" +
											" LEFT JOIN journaltrans t3 ON t3.id = t1.journaltransid" +
											" LEFT JOIN journal t4 ON t4.id = t3.journalid" +
											" LEFT JOIN dates t5 ON t5.date = t3.bookdate" +
											" WHERE t4.companyid = @companyid AND t5.month <= @maand AND t5.year = @jaar" +
											" GROUP BY t2.number, t2.descr ORDER BY t2.number ";
			using (SqlConnection cn = new SqlConnection(ConnectionString))
			{
				cn.Open();
				SqlCommand sqlCmdGrootbook = new SqlCommand(sGrootbook, cn) { CommandTimeout = SQLTimeout };
				sqlCmdGrootbook.Parameters.AddWithValue("@companyid", refData);
				sqlCmdGrootbook.Parameters.AddWithValue("@maand", p1);
				sqlCmdGrootbook.Parameters.AddWithValue("@jaar", jaar);
				SqlDataReader sqlRdrGrootbook = sqlCmdGrootbook.ExecuteReader();
				while (sqlRdrGrootbook.Read())
				{
					string GrootboekNr = sqlRdrGrootbook[0].ToString().Trim();
					string Oms = sqlRdrGrootbook[1].ToString().Trim();
					string Saldo = sqlRdrGrootbook[2].ToString().Trim();
					decimal dSaldo = new decimal(0);
					decimal.TryParse(Saldo, out dSaldo);
					dSaldo = Math.Round(dSaldo, 2);
					// A positive balance goes to Debet; otherwise its absolute value goes to
					// Credit. Rows with a zero balance are still added.
					string Debet = dSaldo > 0 ? dSaldo.ToString() : "0";
					string Credit = dSaldo > 0 ? "0" : Math.Abs(dSaldo).ToString();
					result.Rows.Add(new object[] { GrootboekNr, Oms, Debet, Credit });
				}
			}
			return result;
		}
		/// <summary>
		/// Valideert deze Koppeling
		/// </summary>
		/// <returns></returns>
		public override string Validate()
		{
			// Only checks that a server name is configured; no connection is opened.
			string ret = null;
			if (string.IsNullOrEmpty(DBServer))
			{
				ret = "GeenAscensioServerOpgegeven";
			}
			return ret;
		}
		#endregion
		 
		#region |  Private Methodes  |


		#region |  Administraties / Applicatie-file zoeken  |
		private void GetAdministraties()
		{
			administraties.Clear();
			try
			{
				if (!string.IsNullOrEmpty(DBServer))
				{
					// Both builders get the same server and credentials. The master one lists the
					// databases, and the other is pointed at each candidate database in turn.
					SqlConnectionStringBuilder sbMaster = new SqlConnectionStringBuilder();
					SqlConnectionStringBuilder sbAscensio = new SqlConnectionStringBuilder();
					sbMaster.DataSource = DBServer;
					sbMaster.InitialCatalog = "master";
					sbMaster.PersistSecurityInfo = true;
					sbAscensio.DataSource = DBServer;
					sbAscensio.PersistSecurityInfo = true;
					if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
					{
						sbMaster.UserID = Username;
						sbMaster.Password = Password;
						sbAscensio.UserID = Username;
						sbAscensio.Password = Password;
					}
					else
					{
						sbMaster.IntegratedSecurity = true;
						sbAscensio.IntegratedSecurity = true;
					}
					sbMaster.ConnectTimeout = SQLTimeout;
					sbAscensio.ConnectTimeout = SQLTimeout;
					using (SqlConnection cn = new SqlConnection(sbMaster.ConnectionString))
					{
						cn.Open();
						SqlCommand cmdDB = new SqlCommand("sp_databases", cn) { CommandTimeout = SQLTimeout };
						cmdDB.CommandType = CommandType.StoredProcedure;
						SqlDataReader rdrDB = cmdDB.ExecuteReader();
						int intAscensioDatabase = 0;
						string strRapportTekst = "gevonden databases: ";
						while (rdrDB.Read())
						{
							intAscensioDatabase++;
							var sAD = rdrDB[0].ToString();
							strRapportTekst += sAD + ", ";
							// Other databases are probed one by one. A database where the _company
							// query fails is logged and skipped, and the scan goes on.
							if (!sAD.Equals("master", StringComparison.InvariantCultureIgnoreCase)
							&& !sAD.Equals("model", StringComparison.InvariantCultureIgnoreCase)
							&& !sAD.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
							&& !sAD.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
							{
								try
								{
									var sAdministratienr = string.Empty;
									var sAdministratienaam = string.Empty;
									sbAscensio.InitialCatalog = sAD;
									using (SqlConnection cnA = new SqlConnection(sbAscensio.ConnectionString))
									{
									if (cnA.State == ConnectionState.Closed)
									{
										cnA.Open();
									}
									SqlCommand cmdAdmin = new SqlCommand("SELECT id, descr FROM _company", cnA) { CommandTimeout = SQLTimeout };
									SqlDataReader rdrAdmin = cmdAdmin.ExecuteReader();
									while (rdrAdmin.Read())
									{
										sAdministratienr = rdrAdmin[0].ToString().Trim();
										sAdministratienaam = rdrAdmin[1].ToString().Trim();
										var edpID = string.Format("{0}/{1}", sAD, sAdministratienr);
										var sID = string.Format("{0} ({1})", sAdministratienaam, edpID);
										// A duplicate key makes Add throw into the inner catch,
										// which logs it and skips the rest of that database.
										administraties.Add(edpID, sID);
									} // while rdrAdmin.Read 
									} // using cnA
								} // try cnA
								catch (Exception exa)
								{
									Logger.Write(exa);
								}
							}
						}   // while rdrDB.Read 
					}      // using cn 
				}         // if DBServer is niet leeg 
			}             // try cn1
			catch (Exception ext)
			{
				// Failures reaching master are shown in a message box owned by the form, which
				// Formulier creates if needed, and then logged.
				MessageBox.Show(Formulier, ext.Message, string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				Logger.Write(ext);
			}
			// When nothing is selected yet, the alphabetically first display value becomes the
			// selection.
			if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
			{
				Administratie = Administraties.First(); // Set the first element as the default
			}
		}
		#endregion

		#endregion
	}
}
