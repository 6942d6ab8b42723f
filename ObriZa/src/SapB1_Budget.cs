using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValbeVel;

using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
	/// <summary>
	/// Importeert een budget uit een SQL-Server met SapB1
	/// </summary>
	public class SapB1_Budget : SQLServerPakketkoppelingBudget
	{
		private ObriZa.Forms.FrmSapB1 formulier;

		/// <summary>
		/// Hangt een 'tool' (userinterface) aan de abstracte class
		/// </summary>
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new ObriZa.Forms.FrmSapB1();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;

					formulier.Gebruikersnaam = Username;
					formulier.Wachtwoord = Password;
				}

				return formulier;
			}
		}

		/// <summary>
		/// Bewaar alle parameters in de settingsobjecten en haal de administraties op...
		/// </summary>
		private void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			Username = formulier.Gebruikersnaam;
			Password = formulier.Wachtwoord;
			GetAdministraties();

			AdministratiesChanged();
		}

		/// <summary>
		/// Maak de verwijzingnaar de vorm null
		/// </summary>
		private void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
		}


		/// <summary>
		/// Bouwt de connectionstring op met de ingestelde parameters
		/// </summary>
		private string ConnectionString
		{
			get
			{
				// Kijk of er een administratie gekozen is, en een server...
				if (string.IsNullOrEmpty(Administratie))
					throw new Exception("Selecteer eerst een administratie");

				if (string.IsNullOrEmpty(DBServer))
					throw new Exception("Er is geen Sql-server opgegeven");


				// Zoek de database op uit het gegeven in Administratie. Dit gegeven is een combinatie van DatabaseNaam en Administratienummer...
				string databaseVanAdministratie = administraties.First(a => a.Value.Equals(Administratie)).Key;
				string[] databaseArr = databaseVanAdministratie.Split('/');
				// Only the database part is used here; the absid part is read again in Inlezen.
				string databaseNaam = databaseArr[0];


				var connectionStringBuilder = new SqlConnectionStringBuilder();
				connectionStringBuilder.DataSource = DBServer;
				connectionStringBuilder.InitialCatalog = databaseNaam;
				// The builder only applies SQL authentication when both a username and a password
				// are present, otherwise it falls back to the Windows account.
				connectionStringBuilder.PersistSecurityInfo = true;

				// Alleen wachtwoord gebruiken als beide ingevuld zijn...
				if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
				{
					connectionStringBuilder.UserID = Username;
					connectionStringBuilder.Password = Password;
				}
				else
					connectionStringBuilder.IntegratedSecurity = true;

				// The same timeout value is used for connecting and, in Inlezen, for running the
				// command.
				connectionStringBuilder.ConnectTimeout = SQLTimeout;

				return connectionStringBuilder.ConnectionString;
			}
		}

		private string DBServer
		{
			get
			{
                return SettingsDBKoppeling.SapSQLServer;
			}
		}

		/// <summary>
		/// De eigenschap Beschikbaar wordt gebruikt om te kijken of de interface-class
		/// beschikbaar moet worden gemaakt. Het toestaan om deze class te gebruiken kan
		/// bijvoorbeeld afhangen van het al dan niet bestaan van bestanden-mappen.
		/// Dit verschilt per class.
		/// </summary>
		public override bool Beschikbaar
		{
			get
			{
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSAPB1 || t == SettingsDBKoppeling.LicentieType.DBALLES);
			}
		}

		/// <summary>
		/// RequiresLogin geeft aan dat inloggen (al dan niet) verplicht is.
		/// Als een class null weergeeft, kan inloggen niet worden aangegeven en
		/// inloggen is dan dus niet mogelijk.
		/// </summary>
		public override bool? RequieresLogin
		{
			get { return null; }
		}

		/// <summary>
		/// Zorgt dat er een lijst van administraties opgehaald wordt
		/// </summary>
		private Dictionary<string, string> administraties
			= new Dictionary<string, string>();

		/// <summary>
		/// Geeft een lijst van administraties
		/// </summary>
		public override List<string> Administraties
		{
			// Een rechtstreeks gebaseerde waarde op de lijst van de administraties
			get
			{
				// Sorted by display text so the list does not depend on the order in which
				// databases or scenarios were read.
				return administraties.Values.OrderBy(naam => naam).ToList();
			}
		}


		/// <summary>
		/// De enige string die gebruikt wordt voor het definieren van het financiele pakket
		/// </summary>
		public override string FinancieelPakket
		{
			// Vertel het programma welk pakket aan de hand van een ID gebruikt wordt. Zodat het
			// programma weet wat het prefix moet bevatten.
			get { return "Sap B1"; }
		}

        public override string PakketID
        {
            // Vertel het programma welk pakket aan de hand van een ID gebruikt wordt. Zodat het
            // programma weet wat het prefix moet bevatten.
            get { return "SapB1_sql"; }
        }

		/// <summary>
		/// Inladen van het opgegeven periode big-picture
		/// </summary>
		public override DataTable Inlezen(int periode, int jaar)
		{
			var res = new DataTable();

            // De kolomen toevoegen
            res.Columns.AddRange(new DataColumn[] {
				new DataColumn("GrootboekNr", typeof(string)),				
				new DataColumn("Omschrijving", typeof(string)),
				new DataColumn("Kostenplaatscode", typeof(string)),
				new DataColumn("Kostenplaatsomschrijving", typeof(string)),
				new DataColumn("Debet", typeof(string)),
				new DataColumn("Credit", typeof(string)),
			});


			// Op basis van de gebruiker-keuze wordt de juiste administratie gekozen. Het keuzeobject administratie
			// wordt hiervoor geraadpleegd. Ook hierin staat de databasenaam en het administratie-ID opgeslagen.
			// We halen de keuze op, en verbreken de samenvoeging op basis van een splitmethode.
			string databaseVanAdministratie = administraties.First(a => a.Value.Equals(Administratie)).Key;
			string[] databaseArr = databaseVanAdministratie.Split('/');
			// Index 1 is the absid of the chosen budget scenario, which the query filters on as
			// t1.instance.
			string administratieID = databaseArr[1];


			// Maken van een geldige sql-query. Het is de bedoeling dat de budgetregels
			// van 0 t/m de gekozen periode-1 opgehaald worden.

			// Per record/rij van de opgehaalde tabel wordt deze dan gemapped naar onze eigen tabellen-opbouw in de
			// resultaat-tabel res (hierboven aangemaakt).
            string sql =
                "SELECT t1.acctcode, t2.acctname, SUM(t1.debltotal - t1.credltotal) " +
                "FROM bgt1 t1 " +
	                "JOIN oact t2 ON t2.acctcode = t1.acctcode " +
	                "JOIN obgs t3 ON t3.absid = t1.instance " +
                "WHERE t1.instance = @instance AND " +
	                "YEAR(t3.financyear) = @jaar AND " +
	                "t1.line_id < @periode " +
                "GROUP BY t1.acctcode, t2.acctname " +
                "ORDER BY t1.acctcode";

			using (var connection = new SqlConnection(ConnectionString))
			{
				connection.Open();

				var command = new SqlCommand(sql, connection)
				{ CommandTimeout = SQLTimeout };

				// The instance value is passed as the string from the key, so SQL Server compares
				// it against the absid column.
				command.Parameters.AddWithValue("@instance", administratieID);
				command.Parameters.AddWithValue("@jaar", jaar);
				command.Parameters.AddWithValue("@periode", periode);

				var reader = command.ExecuteReader();

				while (reader.Read())
				{
					// Opgemaakt nummer ophalen, gebruik de Opmaakgegeven.Code en
					// het resultaat van de ophaling uit SAP B1
					var opmaakgegevens = new List<Opmaakgegeven>();
					// Codes a to d are the placeholders that the format strings on KlantRelatie
					// can refer to; c and d stay empty because the query has no cost centre.
					opmaakgegevens.Add(new Opmaakgegeven { Code = "a", Waarde = reader[0].ToString().Trim() }); // Acctcode
					opmaakgegevens.Add(new Opmaakgegeven { Code = "b", Waarde = reader[1].ToString().Trim() }); // Acctname
					opmaakgegevens.Add(new Opmaakgegeven { Code = "c", Waarde = "" }); // OcrCode
					opmaakgegevens.Add(new Opmaakgegeven { Code = "d", Waarde = "" }); // OcrName

					string pRekeningnummer = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens),
						pRekeningomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens),
						pKostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens),
						pKostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

					// Bedrag naar decimal, en bepalen of het bedrag positief ofwel naar Debet
					// of negatief ofwel naar Credit gaat.
					decimal bedrag = 0m;
					string basis = reader[2].ToString().Trim(); // DebLTotal - CredLTotal
					// When the value cannot be parsed, bedrag stays 0 and the row is dropped
					// further down.
					decimal.TryParse(basis, out bedrag);
					// Rounding happens before the zero test, so a sum such as 0.004 counts as zero
					// and is skipped.
					bedrag = Math.Round(bedrag, 2);

					// A positive amount goes to Debet and anything else to Credit as an absolute
					// value, so -12.50 gives Debet "0" and Credit "12.50". The strings are
					// formatted with the current culture.
					string bedragDebet = ( bedrag > 0m ? bedrag.ToString() : "0");
					string bedragCredit = ( bedrag > 0m ? "0" : Math.Abs(bedrag).ToString() );

					// ....alleen posten opnemen als het bedrag ongelijk aan nul...
					if (bedrag != 0m)
						res.Rows.Add(new object[]
						{
						    pRekeningnummer, //rekeningnummer,
						    pRekeningomschrijving, //rekeningomschrijving,
						    pKostenplaatscode, //kostenplaatscode,
						    pKostenplaatsomschrijving, //kostenplaatsomschrijving,

						    bedragDebet,
						    bedragCredit
						});
				}
			}

			return res;
		}

		

		/// <summary>
		/// Controle op de mogelijkheid om verbinding te kunnen maken met het pakket
		/// </summary>
		public override string Validate()
		{
			string res = null;

			if (string.IsNullOrEmpty(DBServer))
				res = "GeenSapServerOpgegeven";

			return res;

		}


		/// <summary>
		/// Haal een lijst met administraties op die aan de opgegeven sql-server hangen...
		/// </summary>
		private void GetAdministraties()
		{
			// The dictionary is emptied first, so a failed lookup leaves an empty list rather than
			// stale entries.
			administraties.Clear();

			try
			{
				if (!string.IsNullOrEmpty(DBServer))
				{

					var connectionStringBuilder = new SqlConnectionStringBuilder();
					var connectionStringBuilder2 = new SqlConnectionStringBuilder();

                    connectionStringBuilder.DataSource = DBServer;
					// The first connection runs against master only to list the databases; the
					// second builder is given each database name in turn.
					connectionStringBuilder.InitialCatalog = "master";
					connectionStringBuilder.PersistSecurityInfo = true;

					connectionStringBuilder2.DataSource = DBServer;
					connectionStringBuilder2.PersistSecurityInfo = true;

					// Alleen wachtwoord gebruiken als beide ingevuld zijn...
					if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
					{
						connectionStringBuilder.UserID = Username;
						connectionStringBuilder.Password = Password;

						connectionStringBuilder2.UserID = Username;
						connectionStringBuilder2.Password = Password;
					}
					else
					{
						connectionStringBuilder.IntegratedSecurity = true;
						connectionStringBuilder2.IntegratedSecurity = true;
					}

					connectionStringBuilder.ConnectTimeout = SQLTimeout;
					connectionStringBuilder2.ConnectTimeout = SQLTimeout;

					using (var connection = new SqlConnection(connectionStringBuilder.ConnectionString))
					{

						connection.Open();

						// Systeem-procedure om de namen van de databases op te halen
						var command = new SqlCommand("sp_databases", connection)
						{ CommandTimeout = SQLTimeout };

						command.CommandType = System.Data.CommandType.StoredProcedure;

						using (var reader = command.ExecuteReader())
						{
							while (reader.Read())
							{
								string database_naam = reader[0].ToString();

								// De volgende databases moeten genegeerd worden:
								if (!database_naam.Equals("master", StringComparison.InvariantCultureIgnoreCase)
									&& !database_naam.Equals("model", StringComparison.InvariantCultureIgnoreCase)
									&& !database_naam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
									&& !database_naam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
								{
									try
									{
										string administratieNaam = string.Empty;

										// Sla onderstaande instaties over als de 
										// relevante tabellen niet gevonden kunnen worden.

										connectionStringBuilder2.InitialCatalog = database_naam;
							
										using (var connection2 = new SqlConnection(connectionStringBuilder2.ConnectionString ))
										{

											if (connection2.State == ConnectionState.Closed)
												connection2.Open();

											var command2 = new SqlCommand("SELECT compnyname FROM oadm", connection2) { CommandTimeout = SQLTimeout };

											using (command2)
											{
												var reader2 = command2.ExecuteReader();

												// When oadm has more than one row, the last company name read
												// wins.
												while (reader2.Read())
												{
													administratieNaam = reader2[0].ToString().Trim();
												}
												reader2.Close();
											}

											// Haal alle gevonden sapframeworks op...
											var command3 = new SqlCommand("SELECT absid, name FROM obgs", connection2) { CommandTimeout = SQLTimeout };

											using (command3)
											{
												var reader3 = command3.ExecuteReader();

												while (reader3.Read())
												{
													string administratieNr = reader3[0].ToString();
													string sapFramework = reader3[1].ToString();

													// An absid is only unique within its own database, so the
													// key combines database and absid; Add throws on a
													// duplicate key, which the catch below logs.
													string databaseVanAdministratie = string.Format("{0}/{1}", database_naam, administratieNr);

													// Toevoegen aan de gedefinieerde subdictionary-variable
													administraties.Add(databaseVanAdministratie, string.Format("{0} ({1}/{2})", administratieNaam, database_naam, sapFramework));
												}
												reader3.Close();
											}
										}
									}
									catch (Exception ex)
									{
										// De gekozen database is een database zonder de juiste SAPB1-tabellen,
		                                // negeer de fout in zo'n geval.
										Logger.Write(ex);
									}
								}

							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Formulier creates the form again if it has been closed, so the message box
				// always has an owner.
				MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Logger.Write(ex);
			}

			// Op basis van een lijst alle administraties laten zien...
			if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
				Administratie = administraties.Values.First();
		}


	}
}
