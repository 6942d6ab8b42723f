using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web; 
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;

namespace ObriZa
{
	/// <summary>
	/// Koppelt lanlerix met Exact Globe.
	/// </summary>
	public class Dorvorix_Exact_Globe_Budget : SQLServerPakketkoppelingBudget
	{
		// De administraties die aangeboden moeten worden
		private Dictionary<string, string> administraties = new Dictionary<string, string>();
		
		/// <summary>
		/// Het scherm met de gebruikersinstellingen
		/// </summary>
		private Forms.FrmExactGlobe formulier;

		/// <summary>
		/// Creates an instance of type Dorvorix_Exact_Globe_Budget
		/// </summary>
		public Dorvorix_Exact_Globe_Budget()
		{
			
		}
		
		/// <summary>
		/// Gets the form that should be shown in Lanlerix
		/// </summary>
		public override Form Formulier
		{
			get
			{
				// The form is created lazily and reused until it is disposed.
				if (formulier == null)
				{
					formulier = new ObriZa.Forms.FrmExactGlobe();
					formulier.Disposed += new EventHandler(formulier_Disposed);
					formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

					formulier.Gebruikersnaam = Username;
					formulier.Wachtwoord = Password;
				}

				return formulier;
			}
		}
		
		/// <summary>
		/// Handles the event that occurs when the settings in the form are changed
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="e">The related eventargs if any</param>
		void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			// De settings zijn in het formulier gewijzigd. Dit kan veranderingen geven in de beschikbare administraties.
			Username = formulier.Gebruikersnaam;
			// The credentials must be copied before GetAdministraties runs, because that method
			// builds its connections from Username and Password.
			Password = formulier.Wachtwoord;
			GetAdministraties();
			// Listeners are told only after the list has been refilled.
			AdministratiesChanged();
		}

		/// <summary>
		/// Handles the event that occurs when the form is disposed
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="e">The related eventargs if any</param>
		void formulier_Disposed(object sender, EventArgs e)
		{
			// Clearing the field makes the next call to Formulier create a new form instead of
			// returning the disposed one.
			formulier = null;
		}
		
		/// <summary>
		/// Gets the full connectionstring to the selected administration
		/// </summary>
		private string ConnectionString
		{
			get 
			{
				if (string.IsNullOrEmpty(Administratie))
					throw new Exception("Selecteer eerst een administratie");
				if (string.IsNullOrEmpty(DBServer))
					throw new Exception("Er is geen Sql-server opgegeven");
				
				SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
				
				// Administratie holds the display name, so the key is found by its value. The key
				// has the form "database/budgetversion", and this getter needs Administratie to
				// match an entry built by GetAdministraties.
				string adminKey = administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
				
				sb.DataSource = DBServer;
				// The part before the slash is the database name. The part after it is the budget
				// version, which Inlezen reads.
				sb.InitialCatalog = adminKey.Split('/').First();
				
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
				
				sb.ConnectTimeout = SQLTimeout;
				
				return sb.ConnectionString; 
			}
		}
		
		#region SQL servergegevens
		
		private string DBServer
		{
			get { return SettingsDBKoppeling.ExactGlobeSQLServer; }
		}
		#endregion

		/// <summary>
		/// Laat weten of het mogelijk is om van deze koppeling gebruik te maken. Indien deze is uitgeschakeld dan moet de koppeling gaan informeren hoe dit kan.
		/// </summary>
		public override bool Beschikbaar 
		{
			get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.LUBEXGLOBE); }
		}
		
		/// <summary>
		/// Geeft aan of er een login voor het pakket nodig is. Null = controle nog niet uitgevoerd dus nog niet bekend
		/// </summary>
		public override bool? RequieresLogin
		{
			// Null means the login check has not been done, so it is still unknown whether a login
			// is required.
			get { return null; }
		}
		
		/// <summary>
		/// Gets the available administrations
		/// </summary>
		public override List<string> Administraties
		{ 
			get 
			{
				// The names are returned sorted alphabetically. This order can differ from the
				// insertion order that line 494 uses when picking a default.
				return administraties.Values.OrderBy(naam => naam).ToList();
			}
		}
		
		/// <summary>
		/// Gets the name of this financial package
		/// </summary>
		public override string FinancieelPakket
		{
			get { return "Exact Globe Dorvorix"; }
		}
		
		/// <summary>
		/// Gets the identifier of this package koppeling
		/// </summary>
		public override string PakketID
		{
			get { return "Dorvorix_Exact_Globe_sql"; }
		}
		
		/// <summary>
		/// Controleert of de periode binnen het boekjaar valt. 
		/// Wanneer het boekjaar bijvoorbeeld loopt van 01-08-2013 tot 31-07-2014 en de periode is boekmaand 1 en gevraagd voor 2014 dan is deboekperiode voor lanlerix aug-2014. 
		/// Wanneer het boekjaar loopt van 01-08-2013 tot 28-02-2014 en de periode boekmaand 7 is en gevraagd voor 2013 dan is de boekperiode voor lanlerix jan-2014
		/// </summary>
		/// <param name="periode">De te gebruiken periode</param>
		/// <param name="jaar">Het te gebruiken jaar</param>
		/// <returns>Tabel met de resultaten</returns>
		public override DataTable Inlezen(int periode, int jaar)
		{
			// Verwerk de niet-financiele gegevens
			DataTable dtNietFinancieel = new DataTable();
			dtNietFinancieel.Columns.AddRange(new [] 
			                                  {
			                                  	new DataColumn("GrootboekNr", typeof(string)),
			                                  	new DataColumn("Omschrijving", typeof(string)),
			                                  	new DataColumn("Kostenplaatscode", typeof(string)),
			                                  	new DataColumn("Kostenplaatsomschrijving", typeof(string)),
			                                  	new DataColumn("Debet", typeof(string)),
			                                  	new DataColumn("Credit", typeof(string))
			                                  });

			string adminKey = administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
			if (adminKey == null)
				throw new DBException(new Exception("Selecteer eerst een administratie"), "Bepalen_Periode");
			
			// From here on adminKey holds only the budget version code from bdgvrs. It is passed
			// as @budgetversie, not as a database name.
			adminKey = adminKey.Split('/').Last();
			
			// #MAN-153 Controleer op welke manier het boekjaar in Exact Globe Dorvorix is ingericht
			int aantalPeriodesInJaar = 0;
			try
			{
				// Each lookup opens its own connection from ConnectionString. An empty
				// Administratie or DBServer therefore throws before any query runs, and that
				// exception is wrapped in DBException.
				using(SqlConnection conn = new SqlConnection(this.ConnectionString))
				{
					conn.Open();
					string query = string.Format("SELECT count(*) FROM Perdat WHERE Bkjrcode = {0}", jaar);
					SqlCommand cmd = new SqlCommand(query, conn) {CommandTimeout = SQLTimeout};
					Object result = cmd.ExecuteScalar();
					aantalPeriodesInJaar = int.Parse(result.ToString());
					conn.Close();
				}
				
				//Wanneer het boekjaar ten minste 13 periodes heeft dan is het niet nodig verder te kijken
				if(aantalPeriodesInJaar <= 12)
				{
					// Bepaal de eerste periode van dit boekjaar
					using(SqlConnection conn = new SqlConnection(this.ConnectionString))
					{
						conn.Open();
						string query = string.Format("SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = 1", jaar);
						SqlCommand cmd = new SqlCommand(query, conn) {CommandTimeout = SQLTimeout};
						Object result = cmd.ExecuteScalar();
						DateTime? eerstePeriodeDatum = DateTime.Parse(result.ToString());
	
						if(jaar > eerstePeriodeDatum.Value.Year)
							jaar++;
						
						if(jaar < eerstePeriodeDatum.Value.Year)
							jaar--;
						
						conn.Close();
					}
				}
			}
			catch(Exception ex)
			{
				throw new DBException(ex, "Bepalen_Periode");
			}
			
			// Pas indien nodig de begin en einddatum aan aan de hand van de ingestelde koppeling per klant
			DateTime? begindatum = null;
			DateTime? einddatum = null;
			
			// Pas de periode aan de hand van de gegevens in exact voor dit boekjaar
			try
			{
				using (SqlConnection conn = new SqlConnection(this.ConnectionString))
				{
					conn.Open();
					// The start date is the Bgdatum of the lowest Per_fin in the (possibly
					// adjusted) year. It is not taken from the requested period.
					string query = string.Format("SELECT TOP(1) convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} ORDER BY Per_fin ASC", jaar);
					SqlCommand cmd = new SqlCommand(query, conn) {CommandTimeout = SQLTimeout};
					Object result = cmd.ExecuteScalar();
					begindatum = DateTime.Parse(result.ToString());
					conn.Close();
				}

				// Pas de periode aan de hand van de gegevens in exact voor dit boekjaar
				using (SqlConnection conn = new SqlConnection(this.ConnectionString))
				{
					conn.Open();
					string query = string.Format("SELECT convert(varchar, Eddatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = {1}", jaar, periode);
					SqlCommand cmd = new SqlCommand(query, conn) {CommandTimeout = SQLTimeout};
					Object result = cmd.ExecuteScalar();
					// A null result means the year has no row for this period. The end date is
					// then derived from the calendar below.
					if(result != null)
						einddatum = DateTime.Parse(result.ToString());
					conn.Close();
				}
				
			}
			catch (Exception ex)
			{
				throw new DBException(ex, "Bepalen_Periode");
			}
			
			if(!begindatum.HasValue)
				begindatum = new DateTime(jaar, 1, 1);
			// Fallback when Exact gives no end date. A period number above 12 is capped because a
			// DateTime month must be 1 to 12. For example, periode 3 and jaar 2014 give
			// 2014-03-31, and periode 13 is treated as December.
			if(!einddatum.HasValue)
			{
				if(periode > 12)
					periode = 12;
				einddatum = new DateTime(jaar, periode, 1).AddMonths(1).AddDays(-1);
			}
			
			// Bepaal de datums. Doorgaans wordt begin- en einddatum ingevuld door deze
			// functie, maar soms ook niet, dan wordt begin- en einddatum bepaald aan
			// de hand van de periode.
			SettingsDBKoppeling.BepaalDatumsVanuitPeriode(this.KlantRelatie, periode, jaar, ref begindatum, ref einddatum);
			
			#region Financiele gegevens verwerken
			
			string query2 = string.Empty;
			// The SQL keeps only budget lines of the given budget version. Amounts are summed per
			// ledger account, cost centre, cost centre classes 1 to 4 and cost unit. A positive
			// sum goes to the debit column and a negative sum, with its sign flipped, to the
			// credit column. For example, a sum of -150 gives Debet 0 and Credit 150.
			query2 = @"SELECT 
	t1.reknr, t2.oms25_0, 
	t1.kstplcode, t3.oms25_0, 
	c1.costcenterclasscode, c1.description, 
	c2.costcenterclasscode, c2.description, 
	c3.costcenterclasscode, c3.description, 
	c4.costcenterclasscode, c4.description, 
	t1.kstdrcode, t4.oms25_0,
	CASE WHEN SUM(t1.bdr_hfl) < 0 THEN 0 ELSE  SUM(t1.bdr_hfl) END,
	CASE WHEN SUM(t1.bdr_hfl) > 0 THEN 0 ELSE  SUM(t1.bdr_hfl) * -1 END
FROM gbkmut t1 
JOIN grtbk      t2 ON t2.reknr = t1.reknr
LEFT JOIN kstpl t3 on t3.kstplcode = t1.kstplcode
LEFT JOIN costcenterclasses c1 on c1.classid = 1 AND t3.class_01 = c1.costcenterclasscode
LEFT JOIN costcenterclasses c2 on c2.classid = 2 AND t3.class_02 = c2.costcenterclasscode
LEFT JOIN costcenterclasses c3 on c3.classid = 3 AND t3.class_03 = c3.costcenterclasscode
LEFT JOIN costcenterclasses c4 on c4.classid = 4 AND t3.class_04 = c4.costcenterclasscode
LEFT JOIN kstdr t4 on t4.kstdrcode = t1.kstdrcode
WHERE t1.transtype='B' AND t1.transsubtype='N' AND t1.entryorigin='U'
AND t1.datum >= @begindatum AND t1.datum <= @einddatum AND t1.bud_vers = @budgetversie
GROUP BY t1.reknr, t2.oms25_0, 
	t1.kstplcode, t3.oms25_0, 
	c1.costcenterclasscode, c1.description, 
	c2.costcenterclasscode, c2.description, 
	c3.costcenterclasscode, c3.description, 
	c4.costcenterclasscode, c4.description, 
	t1.kstdrcode, t4.oms25_0
ORDER BY t1.reknr, t1.kstplcode, c1.costcenterclasscode, c2.costcenterclasscode, c3.costcenterclasscode, c4.costcenterclasscode, t1.kstdrcode";
			
			// Haal de eerste set met gegevens op
			using (SqlConnection conn = new SqlConnection(this.ConnectionString))
			{
				conn.Open();
				SqlCommand cmd = new SqlCommand(query2, conn) {CommandTimeout = SQLTimeout};
				cmd.Parameters.AddWithValue("@begindatum", begindatum.Value.Date);
				// The end date is given as 23:59 so that entries on the last day that carry a time
				// still fall inside the range.
				cmd.Parameters.AddWithValue("@einddatum", einddatum.Value.Date.AddHours(23).AddMinutes(59));
				// The budget version, i.e. the part of the key after the slash, selects which
				// budget set is read.
				cmd.Parameters.AddWithValue("@budgetversie", adminKey);
				SqlDataReader dr = cmd.ExecuteReader();
				// Haal uit de records het lijstje met mogelijke opmaakgegevens
				while (dr.Read())
				{
					// Maak het lijstje met de per record opgehaalde opmaakgegevens
					List<Opmaakgegeven> lstOpmaakgegevens = new List<Opmaakgegeven>();
					// These codes (a to f, cc1 to cc4, co1 to co4) are the placeholders the
					// customer's layout strings refer to. Renaming a code breaks existing layouts.
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "a", Waarde = dr[0].ToString().Trim() }); // Rekeningnummer
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "b", Waarde = dr[1].ToString().Trim() }); // Rekeningomschrijving
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "c", Waarde = dr[2].ToString().Trim() }); // Opmaakgegeven kostenplaatscode
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "d", Waarde = dr[3].ToString().Trim() }); // Opmaakgegeven kostenplaatsomschrijving
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "cc1", Waarde = dr[4].ToString().Trim() }); // Opmaakgegeven kostenplaatsklassecode
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "co1", Waarde = dr[5].ToString().Trim() }); // Opmaakgegeven kostenplaatsklasseomschrijving
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "cc2", Waarde = dr[6].ToString().Trim() }); // Opmaakgegeven kostenplaatsklassecode
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "co2", Waarde = dr[7].ToString().Trim() }); // Opmaakgegeven kostenplaatsklasseomschrijving
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "cc3", Waarde = dr[8].ToString().Trim() }); // Opmaakgegeven kostenplaatsklassecode
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "co3", Waarde = dr[9].ToString().Trim() }); // Opmaakgegeven kostenplaatsklasseomschrijving
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "cc4", Waarde = dr[10].ToString().Trim() }); // Opmaakgegeven kostenplaatsklassecode
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "co4", Waarde = dr[11].ToString().Trim() }); // Opmaakgegeven kostenplaatsklasseomschrijving
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "e", Waarde = dr[12].ToString().Trim() }); // Opmaakgegeven kostendragercode
					lstOpmaakgegevens.Add(new Opmaakgegeven { Code = "f", Waarde = dr[13].ToString().Trim() }); // Opmaakgegeven kostendrageromschrijving

					// Hier worden de velden aan de hand van de ingestelde opmaak
					// gevuld met de opmaakgegevens van het record.
					string rekeningnr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, lstOpmaakgegevens);
					string rekeningoms = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, lstOpmaakgegevens);
					string kpc = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, lstOpmaakgegevens);
					string kpo = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, lstOpmaakgegevens);
					
					// Debet and Credit are copied as text, straight from columns 14 and 15 of the
					// query.
					dtNietFinancieel.Rows.Add(rekeningnr, rekeningoms, kpc, kpo, dr[14].ToString().Trim(), dr[15].ToString().Trim());
				}
			}
			return dtNietFinancieel;
			#endregion
		}
		
		/// <summary>
		/// Voert een validatie op eigenschappen uit
		/// </summary>
		/// <returns>Foutmelding</returns>
		public override string Validate()
		{
			string ret = null;
			if (string.IsNullOrEmpty(this.DBServer))
				ret = "GeenExactGlobeServerOpgegeven";
			return ret;
		}
		
		/// <summary>
		/// Haalt de beschikbare administraties op en vult deze als administraties in het lokale object
		/// </summary>
		private void GetAdministraties()
		{
			// The list is rebuilt from scratch, so a reload after a settings change does not keep
			// entries from an earlier server or login.
			administraties.Clear();
			
			try
			{
				if(!string.IsNullOrEmpty(this.DBServer))
				{
					#region ALLE DATABASES IN DE SERVER OPHALEN
					
					#region Verbindingsstrings opbouwen
					// Haal eerst alle databases phalen we de gebruiker sa (of heeft systeemrechten) is 
					// Dit is nodig omdat er mee verbonden moet worden voordat de vereiste database bekend is
					SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
					SqlConnectionStringBuilder sbTemp = new SqlConnectionStringBuilder();
					
					sb.DataSource = DBServer;
					// The list of databases comes from master, because the company database is not
					// known yet at this point.
					sb.InitialCatalog = "master";
					sb.PersistSecurityInfo = true;
					
					sbTemp.DataSource = DBServer;
					sbTemp.PersistSecurityInfo = true;

					// A login and a password are both needed for SQL authentication. If either one
					// is empty, Windows authentication is used instead.
					if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
					{
						sb.UserID = Username;
						sb.Password = Password;
						sbTemp.UserID = Username;
						sbTemp.Password = Password;
					}
					else
					{
						sb.IntegratedSecurity = true;
						sbTemp.IntegratedSecurity = true;
					}

					sb.ConnectTimeout = SQLTimeout;
					sbTemp.ConnectTimeout = SQLTimeout;

					#endregion
					
					// De gebruiker is ingelogd dus vragen we de administratielijst op
					using(SqlConnection conn = new SqlConnection(sb.ConnectionString))
					{
						conn.Open();
						
						SqlCommand cmd = new SqlCommand("sp_databases", conn) {CommandTimeout = SQLTimeout};
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						SqlDataReader dr = cmd.ExecuteReader();
						
						int aantalDatabases = 0;
						string test = "gevonden databases: ";
						// Controleer de gevonden databases
						while (dr.Read())
						{
							aantalDatabases++;
							string tempDB = dr[0].ToString();
							test = test + tempDB + ", ";
							// The SQL Server system databases are skipped. Every other database is
							// tried as a possible Exact Globe company.
							if (!tempDB.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !tempDB.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !tempDB.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !tempDB.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)) 
							{
								// A database without the bedryf or bdgvrs tables, or without
								// access rights, throws here. The error is only logged and the
								// loop moves on to the next database.
								try
								{
									string bedrijf = string.Empty;
									sbTemp.InitialCatalog = tempDB;
									using (SqlConnection conn2 = new SqlConnection(sbTemp.ConnectionString))
									{
										if (conn2.State == System.Data.ConnectionState.Closed)
										{
											conn2.Open();
										}
										
										SqlCommand cmd2 = new SqlCommand("SELECT bedrnm FROM bedryf", conn2) {CommandTimeout = SQLTimeout};
										SqlDataReader dr2 = cmd2.ExecuteReader();

										while (dr2.Read())
										{
											bedrijf = dr2[0].ToString().Trim();

											using (SqlConnection conn3 = new SqlConnection(sbTemp.ConnectionString))
											{
												if (conn3.State == System.Data.ConnectionState.Closed)
												{
													conn3.Open();
												}

												SqlCommand cmd3 = new SqlCommand("SELECT bud_vers FROM bdgvrs", conn3) {CommandTimeout = SQLTimeout};
												SqlDataReader dr3 = cmd3.ExecuteReader();

												while (dr3.Read())
												{
													string code = dr3[0].ToString().Trim();
													// Each budget version of each company becomes one
													// entry. The key "database/budgetversion" is what
													// ConnectionString and Inlezen later split on the
													// slash.
													string key = string.Format("{0}/{1}", tempDB, code);
													// The display name reads "company /
													// (database/budgetversion)". The selected
													// Administratie is matched against this text.
													string naam = string.Format("{0} / ({1})", bedrijf, key);
													administraties.Add(key, naam);
												}
											}
										}
									}
								}
								catch (Exception ex)
								{
									Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
								}

							}
						}
					}
  				#endregion
				}
			}
			catch (Exception ex)
			{
				// Only errors outside the per-database loop reach this point, such as being unable
				// to reach master. They are shown to the user and logged.
				MessageBox.Show(this.Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
			}
			
			// If nothing has been selected yet, the first found entry is chosen so that a
			// connection can be built straight away.
			if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
				this.Administratie = administraties.Values.First();
		}
	}
}
