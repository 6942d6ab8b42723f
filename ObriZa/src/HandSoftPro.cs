/*
 * Connects the program to Handsoft Pro databases on a SQL Server and reads ledger balances from
 * them. The settings form is created lazily; when its settings change, its credentials are copied
 * into Username and Password and the administraties map is rebuilt from the server. That map links
 * each database name to a display label. The label chosen as Administratie is mapped back to its
 * database to build the connection string that Inlezen uses.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using System.Linq;

namespace ObriZa
{
	public class HandSoftPro : SQLServerPakketkoppeling
	{
		private FrmHandsoftPro formulier;
		/// <summary>
		/// Key is the database name and value is the display label. ConnectionString depends on
		/// labels being unique to find the database again.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>();

		public override Form Formulier
		{
			get
			{
				// A new form is built on first access and again after the previous one was
				// disposed, since formulier_Disposed resets the field. The stored credentials are
				// copied into it at that moment.
				if (formulier == null)
				{
					formulier = new FrmHandsoftPro();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
					formulier.Gebruikersnaam = this.Username;
					formulier.Wachtwoord = this.Password;
				}
				return formulier;
			}
		}

		private void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			// Credentials must be copied before GetAdministraties runs, because it builds its
			// connections from Username and Password.
			this.Username = formulier.Gebruikersnaam;
			this.Password = formulier.Wachtwoord;
			this.GetAdministraties();
			this.AdministratiesChanged();
		}

		private void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
		}

		private string ConnectionString
		{
			get
			{
				if (String.IsNullOrEmpty(this.Administratie))
				{
					throw new Exception("Selecteer eerst een administratie");
				}
				if (String.IsNullOrEmpty(SettingsDBKoppeling.HandsoftProSQLServer))
				{
					throw new Exception("Er is geen Sql-server opgegeven");}
				var builder = new SqlConnectionStringBuilder();
				builder.DataSource = SettingsDBKoppeling.HandsoftProSQLServer;
				// Finds the entry whose label equals Administratie. First throws if no entry
				// matches, for example when the map is empty or was rebuilt without that database.
				builder.InitialCatalog = administraties.First(a => a.Value.Equals(this.Administratie)).Key;
				builder.PersistSecurityInfo = true;
				// Credentials come from the stored Username and Password. Name and password
				// are both required; otherwise Windows authentication is used.
				if (!String.IsNullOrEmpty(this.Username) && !String.IsNullOrEmpty(this.Password))
				{
					builder.UserID = this.Username;
					builder.Password = this.Password;
				}
				else
				{
					builder.IntegratedSecurity = true;
				}
				builder.ConnectTimeout = this.SQLTimeout;

				return builder.ConnectionString;
			}
		}

		public override bool Beschikbaar
		{
			// True when the licence list contains either DBHANDSOFT or DBALLES.
			get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBHANDSOFT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
		}

		public override bool? RequieresLogin
		{
			get { return null; }
		}

		public override List<string> Administraties
		{
			// Returns labels, not database names, sorted alphabetically. Callers pass one of these
			// back through Administratie.
			get { return administraties.Values.OrderBy(a => a).ToList(); }
		}

		public override string FinancieelPakket
		{
			get { return "Handsoft Pro"; }
		}

		public override string PakketID
		{
			get { return "HandsoftPro_sql"; }
		}

		public override System.Data.DataTable Inlezen(int periode, int jaar)
		{
            System.Data.DataTable dt = new System.Data.DataTable();
			dt.Columns.AddRange(new System.Data.DataColumn[] {
				new System.Data.DataColumn("GrootboekNr", typeof(string)),
				new System.Data.DataColumn("Omschrijving", typeof(string)),
				new System.Data.DataColumn("Debet", typeof(string)),
				new System.Data.DataColumn("Credit",typeof(string)) });

			String Tabel = "Grootboekrekeningensaldos";
			// When the customer has 13 periods, balances come from vwPeriodeSaldos instead of
			// Grootboekrekeningensaldos.
			if (KlantRelatie.AantalPeriodes.Key == 13) Tabel = "vwPeriodeSaldos";

            // For jaar 2023 and periode 3, Jaar is 202300 and Periode is 202303. BETWEEN then sums
            // every month value from 202300 through 202303, so the result is cumulative from the
            // start of the year.
            String Jaar = string.Format("{0}00", jaar);
            String Periode = string.Format("{0}{1:00}", jaar, periode);
            // A positive net balance goes into Debet. A negative one is negated and goes into
            // Credit, so for each account exactly one of the two is nonzero.
            String Sql = string.Format("SELECT GrootboekNr, Omschrijving, CASE WHEN Saldo > 0 THEN Saldo ELSE 0 END as Debet, CASE WHEN Saldo < 0 THEN Saldo * -1 ELSE 0 END as Credit FROM ( SELECT S.Rekening as GrootboekNr, KorteTekst as Omschrijving, SUM( ISNULL(Debetsaldo,0)-ISNULL(Creditsaldo,0)+ISNULL(Debet,0)-ISNULL(Credit,0) ) as Saldo FROM [{0}] S JOIN [Grootboekrekeningen] R on R.Rekening = S.Rekening WHERE Maand BETWEEN {1} AND {2}  GROUP BY S.Rekening, KorteTekst ) TBL ORDER BY GrootboekNr",
                                                                                                                                                        Tabel, Jaar, Periode);
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                SqlCommand command = new SqlCommand(Sql, conn);
                command.CommandTimeout = this.SQLTimeout;
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // ISNULL inside the SUM keeps the columns as non-null numbers, which the
                    // decimal casts rely on. Amounts are stored as strings with two decimals in
                    // the current culture.
                    dt.Rows.Add(new object[] {
                        reader[0].ToString()
                        , reader[1].ToString()
                        , ((decimal)reader[2]).ToString("F2")
                        , ((decimal)reader[3]).ToString("F2") });
                }
                reader.Close();
                conn.Close();
            }

            return dt;
        }

        public override string Validate()
        {
            // A null result means valid; any other value is a message key. The formulier field is
            // read directly, so the form must already have been created through Formulier.
            string message = null;
            // Des te meer controles je toevoegt, des te beter het aan de gebruiker kan worden gemeld.
            if (string.IsNullOrEmpty(formulier.SQLServer))
            {
                message = "GeenDatabaseServerOpgegeven";
            }
            return message;
    }

        private void GetAdministraties()
        {
				// SQL GEEF ALLE DB'S: exec sp_databases
				// Daarna de administraties SELECT naam1, naam2, naam3, Nummer FROM  administratie
            administraties.Clear();
            if (!string.IsNullOrEmpty(SettingsDBKoppeling.HandsoftProSQLServer))
            {
                // The master connection lists the databases, while the second builder gets a new
                // InitialCatalog for each database it reads. Both share the server, credentials
                // and timeout.
                SqlConnectionStringBuilder masterBuilder = new SqlConnectionStringBuilder();
                SqlConnectionStringBuilder administratieBuilder = new SqlConnectionStringBuilder();
                masterBuilder.DataSource = SettingsDBKoppeling.HandsoftProSQLServer;
                masterBuilder.InitialCatalog = "master";
                masterBuilder.PersistSecurityInfo = true;
                administratieBuilder.DataSource = SettingsDBKoppeling.HandsoftProSQLServer;
                administratieBuilder.PersistSecurityInfo = true;
                if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
                {
                    masterBuilder.UserID = this.Username;
                    masterBuilder.Password = this.Password;
                    administratieBuilder.UserID = this.Username;
                    administratieBuilder.Password = this.Password;
                }
                else
                {
                    masterBuilder.IntegratedSecurity = true;
                    administratieBuilder.IntegratedSecurity = true;
                }
                masterBuilder.ConnectTimeout = this.SQLTimeout;
                administratieBuilder.ConnectTimeout = this.SQLTimeout;

					using (SqlConnection myConnection = new SqlConnection(masterBuilder.ConnectionString))
					{
						myConnection.Open();
						SqlCommand myCommand = new SqlCommand("sp_databases", myConnection);
						myCommand.CommandTimeout = this.SQLTimeout;
						myCommand.CommandType = System.Data.CommandType.StoredProcedure;
						SqlDataReader myReader = myCommand.ExecuteReader();
						int DBaantal = 0;
						while (myReader.Read())
						{
							DBaantal++;
							string dbname = myReader[0].ToString();
							// The four SQL Server system databases are skipped.
							if (!dbname.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
								!dbname.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
								!dbname.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
								!dbname.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
							{
								// Any database that cannot be opened or has no administratie table
								// is logged and left out, so only Handsoft databases end up in the
								// map.
								try
								{
									string admNaam = string.Empty;
									string admNummer = string.Empty;
									administratieBuilder.InitialCatalog = dbname;
									using (SqlConnection administratieConnection = new SqlConnection(administratieBuilder.ConnectionString))
									{
										if (administratieConnection.State == System.Data.ConnectionState.Closed)
										{
											administratieConnection.Open();
										}
										SqlCommand administratieCommand = new SqlCommand("SELECT naam1, naam2, naam3, Nummer FROM administratie", administratieConnection);
										administratieCommand.CommandTimeout = this.SQLTimeout;
										SqlDataReader administratieReader = administratieCommand.ExecuteReader();
										while (administratieReader.Read())
										{
											// Only naam1 and naam2 are joined, separated by " / ",
											// and empty parts are skipped. If there are several
											// rows, names keep accumulating while the number comes
											// from the last row.
											for (int i = 0; i < 2; i++)
											{
												var val = administratieReader[i].ToString().Trim();
												if (!string.IsNullOrEmpty(val))
												{
													if (!string.IsNullOrEmpty(admNaam))
													{
														admNaam += " / ";
													}
													admNaam += val;
												}
											}
											admNummer = administratieReader[3].ToString().Trim();
										}
										administratieReader.Close();
										administratieConnection.Close();
									}
									// With Nummer "12", naam1 "Noord" and an empty naam2 in
									// database X, the label is "000012 - Noord (X)".
									administraties.Add(dbname, String.Format("{0} - {1} ({2})", admNummer.PadLeft(6, '0'), admNaam, dbname));
								}
								catch (Exception ex1)
								{
									Logger.Write(ex1);
								}
							}
						}
						myConnection.Close();
					}
				}

				// When nothing is selected yet, the first database added is chosen. That follows
				// server listing order, not the sorted Administraties order.
				if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
				{
                    this.Administratie = administraties.First().Value;
                }
			}

    }
}
