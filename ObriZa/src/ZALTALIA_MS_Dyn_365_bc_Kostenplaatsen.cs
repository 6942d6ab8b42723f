/*
 * Reads general-ledger balances per cost-centre dimension from SQL Server staging tables and
 * returns them as a debit/credit table. It also supplies the settings form and the list of
 * administrations to choose from. The settings form holds the credentials and dimension codes.
 * Changing them reloads the administrations by scanning every non-system database on the
 * configured server. Each administration is keyed as "database/bedrijfsId"; ConnectionString takes
 * the database from that key and Inlezen takes the company id from it. GetAdministraties must have
 * filled the dictionary before an administration is selected or data is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using ValbeVel;

namespace ObriZa
{
    public class ZALTALIA_MS_Dyn_365_bc_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
		#region Public properties
		/// <summary>
		/// Backing field for the lazily built settings form; the Disposed handler resets it to
		/// null.
		/// </summary>
		private ObriZa.Forms.FrmMS_Dyn_365_bc_ZALTALIA_Kostenplaatsen formulier;
        /// <summary>
        /// Builds the form on first access and wires its events. After the form is closed and
        /// disposed, the next access builds a fresh one, so handlers never stay attached to a dead
        /// form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmMS_Dyn_365_bc_ZALTALIA_Kostenplaatsen();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Copies the credentials from the form first, because GetAdministraties connects with
        /// them. It then rebuilds the list and notifies listeners.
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
        /// Throws when no administration or server is set. First throws if the selected name
        /// matches no dictionary value, for example after a reload dropped it. For a key "DbA/42"
        /// the catalog is "DbA".
        /// </summary>
        private string ConnectionString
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

                var key = administraties.First(a => a.Value.Equals(Administratie)).Key;
                var database = key.Split('/').First();
                return GetConnectionString(Server, database, Username, Password);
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

        public override bool Beschikbaar
        {
            // Available only when the licence list contains the MSQNAV licence type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.MSQNAV); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            // Returns the display names sorted alphabetically, not the keys.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc ZALTALIA"; }
        }

        public override string PakketID
        {
            get { return "ZALTALIA_MS_Dyn_365_bc"; }
        }
      
        /// <summary>
        /// Returns one row per account and cost-centre combination with columns a–f formatted
        /// through the customer's layout settings. The balance is split into separate Debet and
        /// Credit strings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            var uuid = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // The company id is the part after the last slash of the key, so "DbA/42" gives "42".
            var bedrijfsId = uuid.Split('/').Last();

            // The range runs from the start of jaar to the end of month periode. For example,
            // periode 3 covers 1 January through the last day of March. A periode outside 1–12
            // makes the DateTime constructor throw.
            var van = new DateTime(jaar, 1, 1);
            var tot = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
            // Accounts whose Income_Balance is 1 have no lower date bound, so their sum covers
            // every posting up to the end date. Other accounts sum only from the start of the
            // year. The upper bound stops just before 23:59:59 on the end date.
            var sql = @"SELECT [stagingG_L Account{5}].[No_] AS [GrootboekNr]
                               ,[stagingG_L Account{5}].[Name] AS [Omschrijving]
	                            ,t1.[Dimension Value Code] AS [Kostenplaatscode]
                               ,t2.[Name] AS [Kostenplaatsomschrijving]
		                        ,t3.[Dimension Value Code] AS [Kostendragercode]
                               ,t4.[Name] AS [Kostendrageromschrijving]
                               ,SUM([stagingG_L Entry{5}].[Amount]) AS [Saldo]
                              FROM [stagingG_L Entry{5}]
                              JOIN [stagingG_L Account{5}]
                              ON [stagingG_L Entry{5}].[bedrijfsId] = [stagingG_L Account{5}].[bedrijfsId]
                              AND [stagingG_L Entry{5}].[G_L Account No_] = [stagingG_L Account{5}].[No_]
                              LEFT JOIN [stagingDimension Set Entry{5}] t1
                              ON   [stagingG_L Entry{5}].[bedrijfsId] = t1.[bedrijfsId]
                              AND [stagingG_L Entry{5}].[Dimension Set ID] = t1.[Dimension Set ID]
                              AND  t1.[Dimension Code] = @dimensieKostenplaats
                              LEFT JOIN [stagingDimension Value{5}] t2
	                            ON [stagingG_L Entry{5}].[bedrijfsId] = t2.[bedrijfsId]
                              AND  t1.[Dimension Code] = t2.[Dimension Code]
                              AND  t1.[Dimension Value Code] = t2.[Code] 
	                            LEFT JOIN [stagingDimension Set Entry{5}] t3
                              ON [stagingG_L Entry{5}].[bedrijfsId] = t3.[bedrijfsId]
                              AND [stagingG_L Entry{5}].[Dimension Set ID] = t3.[Dimension Set ID]
                              AND t3.[Dimension Code] = @dimensieKostendrager
                              LEFT JOIN [stagingDimension Value{5}] t4
	                            ON [stagingG_L Entry{5}].[bedrijfsId] = t4.[bedrijfsId]
                              AND t3.[Dimension Code] = t4.[Dimension Code]
                              AND t3.[Dimension Value Code] = t4.[Code] 
                              WHERE [stagingG_L Entry{5}].[bedrijfsId] = @bedrijfsId
	                            AND  [stagingG_L Entry{5}].[Posting Date] >= CASE [stagingG_L Account{5}].[Income_Balance] WHEN 1  THEN [stagingG_L Entry{5}].[Posting Date] ELSE	CONVERT(Datetime, '{1:yyyy-MM-dd}', 121) END
	                            AND [stagingG_L Entry{5}].[Posting Date] < CONVERT(Datetime, '{2:yyyy-MM-dd} 23:59:59', 121)
                              GROUP BY [stagingG_L Account{5}].[No_], [stagingG_L Account{5}].[Name], t1.[Dimension Value Code], t2.[Name], t3.[Dimension Value Code], t4.[Name]
                              ORDER BY [stagingG_L Account{5}].[No_], t1.[Dimension Value Code], t3.[Dimension Value Code]";

            var instellingen = (ObriZa.Forms.FrmMS_Dyn_365_bc_ZALTALIA_Kostenplaatsen)Formulier;
            // Placeholders {1} and {2} become the dates in yyyy-MM-dd form. The sixth argument
            // fills {5} in every staging table name. Company id and dimension codes are bound as
            // parameters below.
            var query = String.Format(sql, bedrijfsId, van, tot, instellingen.DimensieKostenplaats, instellingen.DimensieKostendrager, "$d809cdc6-44fd-485c-b9ed-2841276bbf32");

			using (var cnn = new SqlConnection(ConnectionString))
			{
				cnn.Open();
			    var cmd = new SqlCommand(query, cnn) {CommandTimeout = SQLTimeout};
			    cmd.Parameters.AddWithValue("@bedrijfsId", bedrijfsId);
			    cmd.Parameters.AddWithValue("@dimensieKostenplaats", String.Format("{0}", instellingen.DimensieKostenplaats));
			    cmd.Parameters.AddWithValue("@dimensieKostendrager", String.Format("{0}", instellingen.DimensieKostendrager));
                SqlDataReader drd = cmd.ExecuteReader();
				while (drd.Read())
				{
					List<Opmaakgegeven> opmaakgevens = new List<Opmaakgegeven>();
					// Codes a–f map to reader columns 0–5: account, account name, cost-centre code
					// and name, cost-carrier code and name. The layout strings in KlantRelatie
					// refer to these codes.
					opmaakgevens.Add(new Opmaakgegeven { Code = "a", Waarde = drd[0].ToString().Trim() });
					opmaakgevens.Add(new Opmaakgegeven { Code = "b", Waarde = drd[1].ToString().Trim() });
					opmaakgevens.Add(new Opmaakgegeven { Code = "c", Waarde = drd[2].ToString().Trim() });
					opmaakgevens.Add(new Opmaakgegeven { Code = "d", Waarde = drd[3].ToString().Trim() });
					opmaakgevens.Add(new Opmaakgegeven { Code = "e", Waarde = drd[4].ToString().Trim() });
					opmaakgevens.Add(new Opmaakgegeven { Code = "f", Waarde = drd[5].ToString().Trim() });

					var rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgevens);
					var rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgevens);
					var kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgevens);
					var kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgevens);
					
					// Column 6 is the summed Saldo. It is turned into text and parsed back with
					// the current culture, so both steps use the same number format. A value that
					// cannot be parsed aborts the whole read with a Saldo_Error exception.
					string s = drd[6].ToString();
					decimal dbBedrag = 0;
					if (!Decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out dbBedrag))
					{
						throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", s)), "Saldo_Error");
					}

					// A positive balance goes to Debet and a negative one to Credit as its
					// absolute value, each rounded to two decimals. The other column gets "0". For
					// example, -7.25 gives Debet "0" and Credit "7.25" in the current culture's
					// format, and zero gives "0" in both.
					dt.Rows.Add(rekeningnummer,
						rekeningomschrijving,
						kostenplaatscode,
						kostenplaatsomschrijving,
						dbBedrag > 0 ? Math.Round(dbBedrag, 2).ToString() : "0",
						dbBedrag < 0 ? (Math.Round(dbBedrag, 2) * -1).ToString() : "0"
						);
				}
			}
	        return dt;
        }

        /// <summary>
        /// Returns null when the settings are usable; otherwise it returns a message key rather
        /// than text.
        /// </summary>
        public override string Validate()
        {
            string fout = null;

            if (String.IsNullOrEmpty(Server))
            {
                fout = "GeenMSDynamicsNavServer";
            }

            return fout;
        }
		#endregion

		#region Private methods
		/// <summary>
		/// Maps "database/bedrijfsId" to the display text "bedrijfsNaam (database/bedrijfsId)". The
		/// display text is what Administratie stores.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>();
		/// <summary>
		/// Lists the server's databases through sp_databases on master. It skips the four system
		/// databases and reads dimBedrijf from each remaining one.
		/// </summary>
		private void GetAdministraties()
		{
			administraties.Clear();
			try
			{
				if (!String.IsNullOrEmpty(Server))
				{
					using (SqlConnection cnn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
					{
						cnn.Open();

						SqlCommand cmd = new SqlCommand("sp_databases", cnn) {CommandTimeout = SQLTimeout};
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						SqlDataReader drd = cmd.ExecuteReader();
						while (drd.Read())
						{
							var databaseNaam = drd[0].ToString();
							if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase)
								&& !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase)
								&& !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
								&& !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
							{
								// A database without a readable dimBedrijf, or one that yields a
								// duplicate key from Add, is only logged. Entries already added
								// from it stay, and the scan moves on to the next database.
								try
								{
									using (var cnnMSDyn = new SqlConnection(GetConnectionString(Server, databaseNaam, Username, Password)))
									{
										if (cnnMSDyn.State == ConnectionState.Closed)
										{
											cnnMSDyn.Open();
										}

										var cmdMSDyn = new SqlCommand("SELECT bedrijfsId, bedrijfsNaam, bedrijfsNaamImport FROM dimBedrijf", cnnMSDyn) {CommandTimeout = SQLTimeout};
										var rdrDyn = cmdMSDyn.ExecuteReader();
										while (rdrDyn.Read())
										{
											var uuid = String.Format("{0}/{1}", databaseNaam, rdrDyn[0].ToString().Trim());
										
											var omschrijving = String.Format("{0} ({1})", rdrDyn[1].ToString().Trim(), uuid);
										
											administraties.Add(uuid, omschrijving);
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
				// Reading Formulier here creates the form if it does not exist yet, so the warning
				// always has an owner window.
				MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
				Logger.Write(ex);
			}
			// Selects the first entry in dictionary order, not the alphabetical order shown by
			// Administraties, and only when nothing is selected yet.
			if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
			{
				Administratie = administraties.Values.First();
			}
		}

        /// <summary>
        /// Returns null when server or database is empty. SQL authentication is used only when both
        /// Username and Password are set; otherwise Windows integrated security is used. The
        /// connect timeout follows SQLTimeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (String.IsNullOrEmpty(server) || String.IsNullOrEmpty(database))
            {
                return null;
            }

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;

            if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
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
