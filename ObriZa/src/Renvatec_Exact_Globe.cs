/*
 * Connects the application to accounting databases on a configured SQL Server. It lists the
 * server's databases, writes a client's invoice history to an XML file, and builds a ledger
 * balance table for one period. The settings form sends the credentials back and triggers
 * GetAdministraties, which fills the administraties dictionary. ConnectionString then maps the
 * chosen Administratie back to its database. VoorbereidenInlezen reads invoice lines for a month
 * range and serializes them as Renvatec objects. Inlezen first works out the book year and a date
 * range from the Perdat table, then sums gbkmut mutations per ledger account into Debet and Credit
 * strings. A database must be selected and DBServer set before any query runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class Renvatec_Exact_Globe : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Settings form, created on first access to Formulier and set back to null when it is
        /// disposed, so the next access builds a new instance.
        /// </summary>
        private FrmExactGlobe formulier;
		/// <summary>
		/// Maps a database name to the text shown to the user, "description (database)".
		/// GetAdministraties fills it, ConnectionString does the reverse lookup, and Administraties
		/// returns its sorted values.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>();
		
        /// <summary>
		/// Formulier om de instellingen door de gebruiker te laten opgeven
		/// </summary>
		public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The event handlers and the copied credentials are set only once per form
                // instance. A disposed form is replaced by a new one that gets them again.
                if (this.formulier == null)
                {
                    this.formulier = new FrmExactGlobe();
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
					this.formulier.Gebruikersnaam = Username;
					this.formulier.Wachtwoord = Password;
				}

                return this.formulier;
            }
        }
		
		/// <summary>
		/// Copies the credentials from the form and rebuilds the database list with them before
		/// telling the implementer. The list is therefore already current when
		/// AdministratiesChanged runs.
		/// </summary>
		private void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			Username = this.formulier.Gebruikersnaam;
			Password = this.formulier.Wachtwoord;
			GetAdministraties();
			// Administraties lijst veranderd, dus implementeerder informeren
			AdministratiesChanged(); // Zal ook de administraties combobox te vullen


		}

        private void formulier_Disposed(object sender, System.EventArgs e)
        {
            // Clearing the field lets the Formulier getter build a fresh form after the user has
            // closed the old one.
            this.formulier = null;
        }
		/// <summary>
		/// Builds the connection for the selected database. It throws when no database is selected
		/// or no server is configured, so every query method depends on both being set.
		/// </summary>
		private string ConnectionString
		{
			get
			{
				if (String.IsNullOrEmpty(Administratie))
				{
					throw new Exception("Selecteer eerst een administratie");
				}

				if (String.IsNullOrEmpty(DBServer))
				{
					throw new Exception("Er is geen Sql-server opgegeven");
				}

				var conbuild = new SqlConnectionStringBuilder();

				conbuild.DataSource = DBServer;
				// Administratie holds the display text, so the database is found by matching the
				// value: "Firma (db01)" gives catalog "db01". First throws when the text is not
				// among the current values.
				conbuild.InitialCatalog = this.administraties.First(a => a.Value.Equals(this.Administratie)).Key;
				conbuild.PersistSecurityInfo = true;
				// SQL authentication is used only when both username and password are filled. With
				// either one empty, the connection falls back to Windows integrated security.
				if (!String.IsNullOrEmpty(this.Username) &&  !String.IsNullOrEmpty(this.Password))
				{
					conbuild.UserID = this.Username;
					conbuild.Password = this.Password;
				}
				else
				{
					conbuild.IntegratedSecurity = true;
				}
				conbuild.ConnectTimeout = SQLTimeout;

				return conbuild.ConnectionString;
			}
		}
        private string DBServer => SettingsDBKoppeling.ExactGlobeSQLServer;

        public override bool? RequieresLogin => null;
        /// <summary>
        /// Returns a new list sorted alphabetically by display text on every call, so changing it
        /// does not touch the dictionary.
        /// </summary>
        public override List<string> Administraties => this.administraties.Values.OrderBy(naam => naam).ToList();

		public override string FinancieelPakket => "Exact Globe Renvatec";
		public override string PakketID => "Renvatec_Exact_Globe_sql"; //Duidelijk maken wat het om welk pakket gaat
        /// <summary>
        /// The package counts as available only when the licence list contains MIVEXGLOB.
        /// </summary>
        public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.MIVEXGLOB);

        /// <summary>
        /// Exports the invoice history for the month range to an XML file in the client's folder.
        /// The folder is named after the client's trade name and is created when missing. Every
        /// exception is logged and swallowed, so the caller gets no signal. If the failure comes
        /// before serialization, no file is written.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            if (!Directory.Exists(Path.Combine(ValbeVel.DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(),KlantRelatie.Handelsnaam)))
                Directory.CreateDirectory(Path.Combine(ValbeVel.DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam));
            try
            {

                // The month filter covers a range that can span years. Example: 11/2022 to 2/2024
                // takes months 11 and 12 of 2022, all of 2023, and months 1 and 2 of 2024. When
                // start and end year are the same, only the months from the start month up to the
                // end month are taken.
                string sql =
                                    string.Format(@"SELECT t1.[invoice year]
	                                    , t1.[invoice month]
	                                    , t1.[invoice date]
	                                    , t1.[invoice number]
	                                    , t1.[journal]
	                                    , t1.[debtor code]
	                                    , t2.[account name]
	                                    , t1.[itemcode] 
	                                    , t3.[description]
	                                    , t1.[numbers]
	                                    , t1.[discountpercentage]
	                                    , t1.[price_net]
	                                    , t1.[price_gross]
	                                    , t1.[price_cost]
	                                    , t1.[margin]
	                                    , t1.[amount revenue]
	                                    , t1.[amount costprice]
	                                    , t1.[amount margin]
	                                    , t1.[amount discount]
	                                    , t3.[class_01] as 'productgroepcode'
	                                    , t11.[description] as 'productgroepomschrijving'
	                                    , t3.[class_02] as 'productsoortcode'
	                                    , t12.[description] as 'productsoortomschrijving'
	                                    , t3.[class_03] as 'productcode'
	                                    , t13.[description] as 'productomschrijving'
	                                    , t3.[class_04] as 'modulecode'
	                                    , t14.[description] as 'moduleomschrijving'
	                                    , t3.[class_05] as 'voertuigcode'
	                                    , t15.[description] as 'voertuigomschrijving'
                                    FROM grv_invoicehistorylines t1
                                    JOIN grv_debtors t2 ON t2.[debtor code] = t1.[debtor code]
                                    JOIN items t3 ON t3.itemcode = t1.itemcode
                                    LEFT JOIN itemclasses t11 ON t11.classid = 1 AND t11.itemclasscode = t3.[class_01]
                                    LEFT JOIN itemclasses t12 ON t12.classid = 2 AND t12.itemclasscode = t3.[class_02]
                                    LEFT JOIN itemclasses t13 ON t13.classid = 3 AND t13.itemclasscode = t3.[class_03]
                                    LEFT JOIN itemclasses t14 ON t14.classid = 4 AND t14.itemclasscode = t3.[class_04]
                                    LEFT JOIN itemclasses t15 ON t15.classid = 5 AND t15.itemclasscode = t3.[class_05]
                                    WHERE (t1.[invoice year] = {0} AND t1.[invoice month] >= {1} AND ({0} < {2} OR t1.[invoice month] <= {3})) 
                                    OR (t1.[invoice year] > {0} AND t1.[invoice year] < {2}) 
                                    OR (t1.[invoice year] = {2} AND t1.[invoice month] <= {3} AND ({0} < {2} OR t1.[invoice month] >= {1}))"
                                     ,jaarstart, maandstart, jaartm, maandtm);


                // The inner joins drop invoice lines whose debtor or item is missing. Class
                // descriptions come from left joins and can be DBNull, which ToString turns into
                // an empty string.
                List<Renvatec> faktuurhistorie = new List<Renvatec>();
                // ConnectionString is read inside the try, so a missing database or server
                // selection ends up in the log instead of reaching the caller.
                using (SqlConnection verbinding = new SqlConnection(ConnectionString))
                {
                    verbinding.Open();
                    SqlCommand command = new SqlCommand(sql, verbinding);
                    SqlDataReader reader = command.ExecuteReader();
                    Renvatec renvatec;
                    while (reader.Read())
                    {
                        renvatec = new Renvatec();

                        // Columns are read by position, so this order must stay in step with the
                        // SELECT list. Every value, dates and amounts included, is stored as
                        // trimmed text in its default ToString form.
                        renvatec.Faktuurjaar = reader[0].ToString().Trim();
                        renvatec.Factuurmaand = reader[1].ToString().Trim();
                        renvatec.Faktuurdatum = reader[2].ToString().Trim();
                        renvatec.Faktuurnummer = reader[3].ToString().Trim();

                        renvatec.Journaal = reader[4].ToString().Trim();
                        renvatec.Debiteurcode = reader[5].ToString().Trim();
                        renvatec.Debiteurnaam = reader[6].ToString().Trim();

                        renvatec.Artikelcode = reader[7].ToString().Trim();
                        renvatec.Artikelnaam = reader[8].ToString().Trim();

                        renvatec.Aantal = reader[9].ToString().Trim();
                        renvatec.Kortingspercentage = reader[10].ToString().Trim();
                        renvatec.Nettoprijs = reader[11].ToString().Trim();
                        renvatec.Brutoprijs = reader[12].ToString().Trim();
                        renvatec.Kostprijs = reader[13].ToString().Trim();
                        renvatec.Marge = reader[14].ToString().Trim();

                        renvatec.Omzetbedrag = reader[15].ToString().Trim();
                        renvatec.Kostenbedrag = reader[16].ToString().Trim();
                        renvatec.Margebedrag = reader[17].ToString().Trim();
                        renvatec.Kortingsbedrag = reader[18].ToString().Trim();

                        renvatec.Productgroepcode = reader[19].ToString().Trim();
                        renvatec.Productgroepomschrijving = reader[20].ToString().Trim();
                        renvatec.Productsoortcode = reader[21].ToString().Trim();
                        renvatec.Productsoortomschrijving = reader[22].ToString().Trim();
                        renvatec.Productcode = reader[23].ToString().Trim();
                        renvatec.Productomschrijving = reader[24].ToString().Trim();
                        renvatec.Modulecode = reader[25].ToString().Trim();
                        renvatec.Moduleomschrijving = reader[26].ToString().Trim();
                        renvatec.Voertuigcode = reader[27].ToString().Trim();
                        renvatec.Voertuigomschrijving = reader[28].ToString().Trim();

                        faktuurhistorie.Add(renvatec);
                    }
                }
                // The path is built from the table name "Faktuurhistorie" and the client.
                // StreamWriter replaces any existing file at that path.
                XmlSerializer serializer = new XmlSerializer(typeof(List<Renvatec>));
                using (StreamWriter writer = new StreamWriter(ValbeVel.DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Faktuurhistorie", KlantRelatie)))
                {
                    serializer.Serialize(writer, faktuurhistorie);
                }
                
                
            }
            catch (Exception ex)
            {
            	Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
        }

        /// <summary>
        /// Returns one row per ledger account with a non-zero balance, holding account number,
        /// description, and debit and credit as text with two decimals. It first fixes the book
        /// year, then the start and end dates, then runs one of two aggregate queries picked by the
        /// form's DatumType.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.Columns.AddRange(new System.Data.DataColumn[]
			{
				new System.Data.DataColumn("GrootboekNr", typeof(string)),
				new System.Data.DataColumn("Omschrijving", typeof(string)),
				new System.Data.DataColumn("Debet", typeof(string)),
				new System.Data.DataColumn("Credit", typeof(string))
			});
            
			//Default waardes zetten
			DateTime? datumVan = null;
			DateTime? datumTover = null;

			try
			{
				// bepalen of er al af is gewerkt met het boekjaar en kijken wat het startjaar van Exact is mocht dat nog niet zo zijn.
				if (KlantRelatie.AantalPeriodes.Key <= 12 && KlantRelatie.StartPeriode > 0)
				{
					int boekjaarLanlerix = jaar;
					int boekjaarExact = jaar;

					// extra actie wanneer de startperiode is begonnen in de administratie en er overeen word gelopen.
					if (this.BepaalBoekjaar(boekjaarLanlerix, ref boekjaarExact))
					{
						// The second call works on a copy, so boekjaarExact keeps the value from
						// the first call whatever the check does.
						int controleJaar = boekjaarExact;
						if (this.BepaalBoekjaar(boekjaarLanlerix, ref controleJaar))
						{
							throw new DBException(null, "StartMaand_Onjuist");
						}
					}
					jaar = boekjaarExact;
				}

				using (var verbinding = new SqlConnection(this.ConnectionString)) //Aanmaken verbinding
				{
					verbinding.Open(); //Openen verbinding

					// datumVan becomes the begin date of the book year's earliest financial
					// period. With no Perdat row for the year, the scalar is null and the parse
					// throws, which surfaces as the Bepalen_Periode DBException.
					var sql = String.Format("SELECT TOP(1) convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} ORDER BY Per_fin ASC", jaar);
					var command = new SqlCommand(sql, verbinding) { CommandTimeout = SQLTimeout };
					var output = command.ExecuteScalar();
					datumVan = DateTime.Parse(output.ToString());
									
					verbinding.Close();
				}
	
				// selecteren gegevens
				using (var verbinding = new SqlConnection(this.ConnectionString)) //Aanmaken verbinding
				{
					verbinding.Open(); //Openen verbinding

					// For an ordinary period the end date is that period's own end date.
					var sql = String.Format("SELECT convert(varchar, Eddatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = {1}", jaar, periode);
					// In geval van de laatste periode, neem voor het 12e boekjaar de maand december meenemen
					if (periode == KlantRelatie.AantalPeriodes.Key)
						sql = String.Format("SELECT convert(varchar, MAX(Eddatum), 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin >= {1}", jaar, periode);

					var command = new SqlCommand(sql, verbinding) { CommandTimeout = SQLTimeout };
					var output = command.ExecuteScalar();
					// MAX over no rows returns a DBNull, no row at all returns null; both leave
					// datumTover empty.
					if (output != null && output != DBNull.Value)
						datumTover = DateTime.Parse(output.ToString());
					
					verbinding.Close();
				}
			}
			catch (Exception ex)
			{
				// Every failure in this block is wrapped, including the StartMaand_Onjuist
				// DBException, which then becomes the inner exception of Bepalen_Periode.
				throw new DBException(ex,"Bepalen_Periode");
			}

			///Wanneer het niet gelukt is om het aantal jaren op te halen, dan wordt de resultaat van de default waardes 
			/// gebruikt om warde te geven aan deze variabelene
			if (datumVan == null)
				datumVan = new DateTime(jaar, 1, 1);
			// Fallback when Perdat has no end date: the last day of the period taken as a calendar
			// month. For periode 14 and jaar 2023, periode is clamped to 12; 1 Dec 2023 plus one
			// month minus one day gives 31 Dec 2023. The clamped periode is also what gets passed
			// on to BepaalDatumsVanuitPeriode.
			if (datumTover == null)
			{
				if (periode > 12)
					periode = 12;

				datumTover = new DateTime(jaar, periode, 1);
				datumTover = datumTover.Value.AddMonths(1);
				datumTover = datumTover.Value.AddDays(-1);
			}

			/// Speciale additionele bepalingen wanneer het geen normale 12 perioden normale administratie betreft.
			SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref datumVan, ref datumTover);
			
			var sqlString = String.Empty;
            
				// The settings form is created here when it does not exist yet. If DatumType matches
				// neither case, sqlString stays empty and the command fails.
				switch (((FrmExactGlobe)this.Formulier).DatumType)
				{
					// Filters on DocDate. Per account it sums bdr_hfl over mutations up to the end
					// of datumTover with ReminderCount < 999. BalanceCY takes types N and C from
					// datumVan and type P inside the range, except subtype X. openBalCY1 takes
					// everything before datumVan. Balance accounts ('B') add the opening sums; 'W'
					// accounts use BalanceCY. A saldo of -150.5 gives Debet "0.00" and Credit
					// "150.50".
					case ExactGlobeDatum.Rapportagedatum:
						sqlString = "Select GrootboekNr , Omschrijving , "+
						  "LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet  , "+  
						  "LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit "	+  
						  "FROM (SELECT	"+
						  "grtbk.bal_vw ,grtbk.subtotrek ,grtbk.reknr as GrootboekNr ,grtbk.oms25_0 as Omschrijving " +
						  ",CASE WHEN grtbk.bal_vw = 'B' "+     
											"THEN BalanceCY + openBalCY1 + openBalCY2  "+
											"ELSE BalanceCY END AS Saldo " +

						 "FROM ( " +
						  "SELECT	gbkmut.reknr " +
						  ",SUM( CASE WHEN DocDate>={d '" + datumVan.Value.ToString("yyyy-MM-dd")
						  + "'} AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1  " +
						  "ELSE CASE WHEN DocDate>={d '" + datumVan.Value.ToString("yyyy-MM-dd")
						  + "'} AND DocDate <={ts '" + datumTover.Value.ToString("yyyy-MM-dd") + " 23:59:59'}" +
						  " AND transtype = 'P' AND ISNULL(Transsubtype,'') <> 'X' THEN gbkmut.bdr_hfl / 1 ELSE 0 END "+
						   "END ) AS BalanceCY " +
					   ",SUM( CASE WHEN DocDate <{d '" + datumVan.Value.ToString("yyyy-MM-dd") +
						  "'} AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY1 " +
					   ",SUM( CASE WHEN DocDate >={d '" + datumVan.Value.ToString("yyyy-MM-dd")
						+ "'} AND DocDate <{d '" +datumVan.Value.ToString("yyyy-MM-dd")+
						"'} AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY2 " +
					   "FROM gbkmut WHERE DocDate <={ts '" + datumTover.Value.ToString("yyyy-MM-dd") +
						" 23:59:59'} AND gbkmut.ReminderCount < 999 GROUP BY gbkmut.reknr) t " +

					   "JOIN grtbk ON (t.reknr = grtbk.reknr) " +
					   "WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 + t.openBalCY2) >  0.0001 ) OR " +
					   "(grtbk.bal_vw = 'W' AND abs(t.BalanceCY + t.openBalCY2) >  0.0001 ) " +

					   "UNION SELECT	grtbk.bal_vw ,grtbk.subtotrek ,grtbk.reknr ,grtbk.oms25_0 " +
						 ",0 AS Saldo FROM grtbk WHERE grtbk.subtotrek IN ('L','J') " +
						 ") balansVW WHERE saldo <> 0 ORDER BY Grootboeknr";
						break;
					// Same calculation as the Rapportagedatum case, but it filters on the Datum
					// column instead of DocDate. Changes to one query usually need the same change
					// in the other.
					case ExactGlobeDatum.Datum:
						sqlString = "Select GrootboekNr , Omschrijving ,"+
						  "LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet  , "+  
						  "LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit "+ 
						  "FROM (SELECT	"+
						  "grtbk.bal_vw ,grtbk.subtotrek ,grtbk.reknr as GrootboekNr ,grtbk.oms25_0 as Omschrijving " +
							",CASE WHEN grtbk.bal_vw = 'B' "+     
											"THEN BalanceCY + openBalCY1 + openBalCY2  "+
											"ELSE BalanceCY END AS Saldo "+
						 "FROM ("+
						  "SELECT	gbkmut.reknr " +
						  ",SUM( CASE WHEN Datum>={d '" + datumVan.Value.ToString("yyyy-MM-dd") +
						  "'} AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1  " +
						  "ELSE CASE WHEN Datum>={d '" + datumVan.Value.ToString("yyyy-MM-dd") 
						  + "'} AND Datum <={ts '" + datumTover.Value.ToString("yyyy-MM-dd") + " 23:59:59'}" +
						  " AND transtype = 'P' AND ISNULL(Transsubtype,'') <> 'X' THEN gbkmut.bdr_hfl / 1 ELSE 0 END "+
						   "END ) AS BalanceCY " +
					   ",SUM( CASE WHEN Datum <{d '" +datumVan.Value.ToString("yyyy-MM-dd") +
						  "'} AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY1 " +
					   ",SUM( CASE WHEN Datum >={d '" +datumVan.Value.ToString("yyyy-MM-dd")
						  +"'} AND Datum <{d '" +datumVan.Value.ToString("yyyy-MM-dd")+
						  "'} AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY2 " +
					   "FROM gbkmut WHERE Datum <={ts '" + datumTover.Value.ToString("yyyy-MM-dd") + " 23:59:59'} " +
					   "AND gbkmut.ReminderCount < 999 GROUP BY gbkmut.reknr) t " +

					   "JOIN grtbk ON (t.reknr = grtbk.reknr) " +
					   "WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 + t.openBalCY2) >  0.0001 ) OR " +
					   "(grtbk.bal_vw = 'W' AND abs(t.BalanceCY + t.openBalCY2) >  0.0001 ) " +

					   "UNION SELECT	grtbk.bal_vw ,grtbk.subtotrek ,grtbk.reknr ,grtbk.oms25_0 " +
						",0 AS Saldo "+
						 "FROM grtbk "+ 
						 "WHERE grtbk.subtotrek IN ('L','J') " +
						 ") balansVW WHERE saldo <> 0 ORDER BY Grootboeknr";
						break;
				}
			
            // Reads the four query columns into the table as trimmed strings, so callers receive
            // amounts as text with two decimals.
            using (var verbinding = new SqlConnection(this.ConnectionString)) //Aanmaken verbinding
            {
                verbinding.Open(); //Openen verbinding

				var command = new SqlCommand(sqlString, verbinding) { CommandTimeout = SQLTimeout };
				var dataReader = command.ExecuteReader();
            
                while (dataReader.Read())
                {
                    dataTable.Rows.Add(new Object[]
                    {
                        dataReader[0].ToString().Trim(),
                        dataReader[1].ToString().Trim(),
                        dataReader[2].ToString().Trim(),
                        dataReader[3].ToString().Trim(),
                    }); 
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Returns null when a server is configured, otherwise a message key; the database
        /// selection is not checked here.
        /// </summary>
        public override string Validate()
        {
            string mess = null;
            if (String.IsNullOrEmpty(DBServer))
            {
                mess = "GeenExactGlobeServerOpgegeven";
            }

            return mess;
        }

        /// <summary>
        /// Reads the begin date of period 1 of book year exactBoekjaar and shifts that year
        /// relative to lanlerixBoekjaar. It returns true only when the year was moved because the
        /// start month falls at or before StartPeriode; Inlezen uses that to decide on a second
        /// check. If no Perdat row exists, the parse throws.
        /// </summary>
        private bool BepaalBoekjaar(int lanlerixBoekjaar, ref int exactBoekjaar)
        {
			using (var verbinding = new SqlConnection(this.ConnectionString)) //Aanmaken verbinding
			{
				verbinding.Open(); //Openen verbinding

				var sql = String.Format("SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = 1", exactBoekjaar);
				var command = new SqlCommand(sql, verbinding) { CommandTimeout = SQLTimeout };
				var output = command.ExecuteScalar();
				DateTime? datumVan = DateTime.Parse(output.ToString());
				
				verbinding.Close();

				if (datumVan.HasValue)
				{

					// wanneer het jaar gelijk is aan het jaar van exact en de maanden na de geselcteerde begin maand zijn dan :
					if (datumVan.Value.Year == lanlerixBoekjaar && datumVan.Value.Month < (this.KlantRelatie.StartPeriode+1))
					{
						// The Exact book year begins in the chosen Lanlerix year at or before
						// its start period, so the periods belong to the next Exact book year;
						// returning true asks the caller to check that year again.
						exactBoekjaar = lanlerixBoekjaar + 1;
						return true;
					}
					// wanneer er nog niet afgewerkt is
					if (lanlerixBoekjaar > datumVan.Value.Year)
					{
						// A Lanlerix year later than the Exact start year shifts forward one
						// year; returning false ends the caller's check without the second pass.
						exactBoekjaar = lanlerixBoekjaar + 1;
						return false;
					}
					// A chosen year earlier than the begin year moves back one year: 2023 against
					// a begin date in 2024 gives 2022. When the years are equal but the month is
					// after StartPeriode, exactBoekjaar stays unchanged and the result is false.
					if (lanlerixBoekjaar < datumVan.Value.Year)
					{
						exactBoekjaar = lanlerixBoekjaar - 1;
						return false;
					}
				}
			}
            return false;
        }

        /// <summary>
        /// Rebuilds the database list. It queries master with sp_databases, skips the four system
        /// databases, and opens each remaining database to read its name from bedryf. The
        /// dictionary is cleared first, so any failure leaves it empty or partial. Without a
        /// configured server the list stays empty.
        /// </summary>
        private void GetAdministraties()
        {
            this.administraties.Clear();
            try
            {
                if (!String.IsNullOrEmpty(this.DBServer))
                {
                    var conbuildMASTER = new SqlConnectionStringBuilder();
                    var conbuild = new SqlConnectionStringBuilder();

                    conbuildMASTER.DataSource = DBServer;
                    conbuildMASTER.InitialCatalog = "master";
                    conbuildMASTER.PersistSecurityInfo = true;

                    conbuild.DataSource = DBServer;
                    conbuild.PersistSecurityInfo = true;

                    if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                    {
                        conbuildMASTER.UserID = Username;
                        conbuildMASTER.Password = Password;

                        conbuild.UserID = Username;
                        conbuild.Password = Password;
                    }
                    else
                    {
                        conbuildMASTER.IntegratedSecurity = true;
                        conbuild.IntegratedSecurity = true;
                    }

					conbuildMASTER.ConnectTimeout = SQLTimeout;
					conbuild.ConnectTimeout = SQLTimeout;


                    using (var conMASTER = new SqlConnection(conbuildMASTER.ConnectionString))
                    {
                    conMASTER.Open();

                    var comm = new SqlCommand("sp_databases", conMASTER) { CommandTimeout = SQLTimeout };
                    comm.CommandType = System.Data.CommandType.StoredProcedure;
                    var dr = comm.ExecuteReader();

                    int i = 0;
                    string t ="gevonden databases: ";
                    while (dr.Read())
                    {
                        i++;
                        string cat = dr[0].ToString();
                        t += cat + ", ";
                        if (!cat.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !cat.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !cat.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !cat.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A database without a readable bedryf table throws here. The error is
                            // logged and that database is left out, while the loop goes on with
                            // the next one.
                            try
                            {
                        	    var desc = String.Empty;
                                conbuild.InitialCatalog = cat;
                                using (var con = new SqlConnection(conbuild.ConnectionString))
                                {
                                if (con.State == System.Data.ConnectionState.Closed)
                                {
                                    con.Open();
                                }
                                var com = new SqlCommand("SELECT bedrnm FROM bedryf", con) { CommandTimeout = SQLTimeout };
                                var re = com.ExecuteReader();
                                // Keeps the last row read. With no rows, desc stays empty and the
                                // entry reads " (database)".
                                while (re.Read())
                                {
                                	desc = re[0].ToString().Trim();
                                }
                                }
								
                                // Keys are database names from sp_databases, which are unique on
                                // one server, so Add does not meet a duplicate key.
                                this.administraties.Add(cat, String.Format("{0} ({1})",desc,cat));
                            }
                            catch (Exception ex)
                            {
                            	Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                            }
                        }
                    }
                    }
                }
            }
            catch (Exception ex)
            {
				// Passing Formulier as the owner creates the settings form when none exists yet.
				System.Windows.Forms.MessageBox.Show(Formulier, ex.Message, String.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            	Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }

            // A selection made earlier is kept even when that database is no longer in the list.
            // Only an empty selection is filled, with the first value the dictionary enumerates,
            // which is not necessarily the first in sorted order.
            if (this.administraties.Count > 0 && String.IsNullOrEmpty(this.Administratie))
            {
                this.Administratie = this.administraties.Values.First();
            }
        }

		/// <summary>
		/// One invoice line as written to the Faktuurhistorie XML file. XmlSerializer needs its
		/// public parameterless constructor and public settable properties; all values are strings
		/// copied as read from the database.
		/// </summary>
		public class Renvatec
		{
			public string Faktuurjaar { get; set; }
			public string Factuurmaand { get; set; }
			public string Faktuurdatum { get; set; }
			public string Faktuurnummer { get; set; }

			public string Journaal { get; set; }
			public string Debiteurcode { get; set; }
			public string Debiteurnaam { get; set; }

			public string Artikelcode { get; set; }
			public string Artikelnaam { get; set; }

			public string Aantal { get; set; }
			public string Kortingspercentage { get; set; }
			public string Nettoprijs { get; set; }
			public string Brutoprijs { get; set; }
			public string Kostprijs { get; set; }
			public string Marge { get; set; }

			public string Omzetbedrag { get; set; }
			public string Kostenbedrag { get; set; }
			public string Margebedrag { get; set; }
			public string Kortingsbedrag { get; set; }

			public string Productgroepcode { get; set; }
			public string Productgroepomschrijving { get; set; }
			public string Productsoortcode { get; set; }
			public string Productsoortomschrijving { get; set; }
			public string Productcode { get; set; }
			public string Productomschrijving { get; set; }
			public string Modulecode { get; set; }
			public string Moduleomschrijving { get; set; }
			public string Voertuigcode { get; set; }
			public string Voertuigomschrijving { get; set; }
		}
	}
}
