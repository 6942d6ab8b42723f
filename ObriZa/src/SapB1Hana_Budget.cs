using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

using ValbeVel;

using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
	public class SapB1Hana_Budget : PakketKoppelingBaseBudget
	{
        /// <summary>
        /// Bevat de administraties verkregen uit de DSN met SAP-Hana
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
		private ObriZa.Forms.FrmSapB1Hana formulier;

        /// <summary>
        /// The key is returned in its "schema/absid" form; the result is null when no value
        /// matches.
        /// </summary>
        protected string AdministratieID
        {
            get 
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie))
                    .Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSAPB1HAN || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new ObriZa.Forms.FrmSapB1Hana();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    // The stored Administratie is put into the DSN field of the form.
                    if (!string.IsNullOrEmpty(Administratie))
                        formulier.SapB1HanaDSN = Administratie;
				}
				return formulier;
			}
		}

		private void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
            // Administraties are only reloaded when Validate returns no message code; otherwise
            // the code is shown as a translated message.
            string msg = Validate();
            if (!string.IsNullOrEmpty(msg))
				MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, msg), string.Empty,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0x0);
			else
			{
				GetAdministraties();

				AdministratiesChanged();
			}
		}

		private void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
		}


		private string ConnectionString
		{
			// Values are concatenated as they are, so a ';' in any field would change the meaning
			// of the string. The form is created again if it was never opened or has been closed.
			get { var form = (ObriZa.Forms.FrmSapB1Hana)Formulier;
				return "DSN=" + form.SapB1HanaDSN + ";" +
							"UID=" + form.Gebruiker + ";" +
							"PWD=" + form.Wachtwoord + ";"; }
		}

		/// <summary>
		/// Zet een schemanaam tussen aanhalingstekens voor gebruik in een sql-query
		/// </summary>
		private static string SchemaNaamSql(string schemanaam)
		{
			// Inner double quotes are doubled, so a name such as a"b becomes "a""b" and can be
			// placed into the query text as one identifier.
			return "\"" + schemanaam.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// RequiresLogin geeft aan dat inloggen (al dan niet) verplicht is.
		/// Als een class null weergeeft, kan inloggen niet worden aangegeven en
		/// inloggen is dan dus niet mogelijk.
		/// </summary>
		public override bool? RequieresLogin { get { return true; } }

		/// <summary>
		/// Geeft een lijst van administraties
		/// </summary>
		public override List<string> Administraties
		{
			// Een rechtstreeks gebaseerde waarde op de lijst van de administraties
			get
			{
				// The order follows the order of insertion in the dictionary; unlike the SQL
				// Server variant, the values are not sorted.
				return administraties.Select(admin => admin.Value).ToList();
			}
		}

		
		/// <summary>
		/// De enige string die gebruikt wordt voor het definieren van het financiele pakket
		/// </summary>
		public override string FinancieelPakket
		{
			// Vertel het programma welk pakket aan de hand van een ID gebruikt wordt. Zodat het
			// programma weet wat het prefix moet bevatten.
			get { return "Sap B1 (Hana)"; }
		}

		public override string PakketID
		{
			// Vertel het programma welk pakket aan de hand van een ID gebruikt wordt. Zodat het
			// programma weet wat het prefix moet bevatten.
            get { return "SapB1Hana_db"; }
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
            string schemaName = databaseArr[0];
            // The schema is the part before '/', the absid the part after it; a key without '/'
            // makes index 1 throw.
            string administratieID = databaseArr[1];

			// Maken van een geldige sql-query. Het is de bedoeling dat de budgetregels
			// van 0 t/m de gekozen periode-1 opgehaald worden.

			// Per record/rij van de opgehaalde tabel wordt deze dan gemapped naar onze eigen tabellen-opbouw in de
			// resultaat-tabel res (hierboven aangemaakt).
            string sql = string.Format(
                "SELECT t1.\"AcctCode\", t2.\"AcctName\", SUM(t1.\"DebLTotal\" - t1.\"CredLTotal\") " +
                "FROM {0}.bgt1 t1 " +
                    "JOIN {0}.oact t2 ON t2.\"AcctCode\" = t1.\"AcctCode\" " +
                    "JOIN {0}.obgs t3 ON t3.\"AbsId\" = t1.\"Instance\" " +
                "WHERE t1.\"Instance\" = ? AND " +
                    "YEAR(t3.\"FinancYear\") = ? AND " +
                    "t1.\"Line_ID\" < ? " +
                "GROUP BY t1.\"AcctCode\", t2.\"AcctName\" " +
                "ORDER BY t1.\"AcctCode\"", SchemaNaamSql(schemaName));

            using (var connection = new OdbcConnection(ConnectionString))
            {
				connection.Open();

				var command = new OdbcCommand(sql, connection);

				command.Parameters.AddWithValue("@instance", administratieID);
				command.Parameters.AddWithValue("@jaar", jaar);
				command.Parameters.AddWithValue("@periode", periode);

				var reader = command.ExecuteReader();

				while (reader.Read())
				{
					// Opgemaakt nummer ophalen, gebruik de Opmaakgegeven.Code en
					// het resultaat van de ophaling uit SAP B1
					var opmaakgegevens = new List<Opmaakgegeven>();
					opmaakgegevens.Add(new Opmaakgegeven { Code = "a", Waarde = reader[0].ToString().Trim() }); // Acctcode
					opmaakgegevens.Add(new Opmaakgegeven { Code = "b", Waarde = reader[1].ToString().Trim() }); // Acctname
					opmaakgegevens.Add(new Opmaakgegeven { Code = "c", Waarde = "" }); // OcrCode
					opmaakgegevens.Add(new Opmaakgegeven { Code = "d", Waarde = "" }); // OcrName

					string pRekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens),
						pRekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens),
						pKostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens),
						pKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);
                       
					// Bedrag naar decimal, en bepalen of het bedrag positief ofwel naar Debet
					// of negatief ofwel naar Credit gaat.
					decimal bedrag = 0m;
					string basis = reader[2].ToString().Trim(); // DebLTotal - CredLTotal
					decimal.TryParse(basis, out bedrag);
					// Rounding happens before the zero test, so a sum such as 0.004 counts as zero
					// and is skipped.
					bedrag = Math.Round(bedrag, 2);

					// A positive amount goes to Debet and anything else to Credit as an absolute
					// value.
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

		

		public override string Validate()

		{
			string res = null;

			// A missing DSN gives a message code right away. The connection is only tested when
			// both a user and a password are filled in.
			if (string.IsNullOrEmpty(res) && string.IsNullOrEmpty(formulier.SapB1HanaDSN))
				res = "GeenSapB1HanaServer";

			if (string.IsNullOrEmpty(res) && !string.IsNullOrEmpty(formulier.Gebruiker) && !string.IsNullOrEmpty(formulier.Wachtwoord))
			{
				try
				{
					// Any exception while opening the connection or running the test query turns
					// into the single code GeenSapB1HanaVerbinding.
					using (OdbcConnection conn = new OdbcConnection(ConnectionString))
					{
						conn.Open();

						// Controleer de verbinding door de schemanamen op te halen.
						const string sqlLaatsteBijwerking = "SELECT schema_name FROM sys.schemas";

						var command = new OdbcCommand(sqlLaatsteBijwerking, conn);

						var reader = command.ExecuteReader();
					}
				}
				catch
				{
					res = "GeenSapB1HanaVerbinding";
				}
			}

			return res;
		}


		private void GetAdministraties()
		{
			administraties.Clear();
			try
			{
				using (var conn = new OdbcConnection(ConnectionString))
				{
					conn.Open();

                    // De Sap B1 Hana databases worden aan de schemanamen herkend. Haal de lijst op van schemanamen...
                    var command_schemalijst = new OdbcCommand("SELECT schema_name FROM sys.schemas", conn);

                    var reader_schemalijst = command_schemalijst.ExecuteReader();

                    // Every schema is tried in turn; schemas without the company tables fail
                    // inside the inner try block and are silently skipped.
                    while (reader_schemalijst.Read())
                    {
                        string schemanaam = reader_schemalijst.GetString(0).Trim();

                        string sqlSelect = string.Format("SELECT \"CompnyName\" FROM {0}.oadm", SchemaNaamSql(schemanaam));
                        
                        try
                        {
                            using (var command1 = new OdbcCommand(sqlSelect, conn))
                            {
                                var reader = command1.ExecuteReader();

                                // A schema whose oadm has no rows is skipped without any scenarios
                                // being added.
                                if (!reader.Read()) continue;

                                string administratieNaam = reader[0].ToString();

                                // Haal alle gevonden sapframeworks op...
                                string sqlSelect1 = string.Format("SELECT \"AbsId\", \"Name\" FROM {0}.obgs", SchemaNaamSql(schemanaam));

                                using (var command2 = new OdbcCommand(sqlSelect1, conn))
                                {
                                    var reader1 = command2.ExecuteReader();

                                    while (reader1.Read())
                                    {
                                        string administratieNr = reader1[0].ToString();
                                        string sapFramework = reader1[1].ToString();

                                        string databaseVanAdministratie = string.Format("{0}/{1}", schemanaam, administratieNr);

                                        // Toevoegen aan de gedefinieerde subdictionary-variable
                                        administraties.Add(databaseVanAdministratie, string.Format("{0} ({1}/{2})", administratieNaam, schemanaam, sapFramework));
                                    }
                                }
                            }
                        }
                        catch 
                        { 
                        }
                    }
                }
            }
            catch (Exception e)
            {
				Logger.Write(e);
            }
		}
	}
}
