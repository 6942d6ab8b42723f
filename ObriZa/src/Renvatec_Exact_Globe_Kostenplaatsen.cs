/*
 * Reads ledger balances per account and cost centre, and invoice history, from SQL Server
 * accounting databases, and hands them to the base connector as a DataTable or an XML file. The
 * settings form feeds credentials back through formulier_OnSettingsChanged, which rebuilds the
 * administraties map by scanning every database on the configured server. ConnectionString turns
 * the chosen display name back into a database name through that map, so the map must be filled in
 * this instance before any query runs. Inlezen maps the requested year to a book year, finds the
 * period's start and end dates in Perdat, runs one balance query and returns text columns shaped
 * by the client's format settings. VoorbereidenInlezen exports invoice history lines for a month
 * range to an XML file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Xml.Serialization;
using System.Linq;
using ValbeVel;

namespace ObriZa
{
    public class Renvatec_Exact_Globe_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Maps database name (key) to display text "bedrnm (database name)" (value); Administratie
        /// holds a value, so lookups go from value back to key.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Cached settings form; formulier_Disposed resets it to null so the next Formulier read
        /// builds and wires a fresh one.
        /// </summary>
        private ObriZa.Forms.FrmExactGlobe formulier;

        #region override van Basisklasse
        /// <summary>
        /// Creates the form lazily and subscribes its events once per form instance, seeding it
        /// with the stored credentials so the user edits the current values.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmExactGlobe();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Credentials are copied back before GetAdministraties runs, because the scan builds its
        /// connections from Username and Password; the base is notified only after the map has been
        /// rebuilt.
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
        /// Throws when no administration or server is set; otherwise builds a connection string for
        /// the selected database, using SQL login only when both Username and Password are
        /// non-empty and integrated security otherwise (user "x" with an empty password gets
        /// integrated security).
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                    throw new System.Exception("Selecteer eerst een administratie");

                if (String.IsNullOrEmpty(DBServer))
                    throw new System.Exception("Er is geen Sql-server opgegeven");

                System.Data.SqlClient.SqlConnectionStringBuilder connectionStringB = new System.Data.SqlClient.SqlConnectionStringBuilder();

                connectionStringB.DataSource = DBServer;
                // Reverse lookup from display text to database name, e.g. Administratie "Voorbeeld
                // (DB1)" gives catalog "DB1"; First throws InvalidOperationException when no entry
                // matches, as when the map is still empty.
                connectionStringB.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                connectionStringB.PersistSecurityInfo = true;

                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    connectionStringB.UserID = Username;
                    connectionStringB.Password = Password;
                }
                else
                {
                    connectionStringB.IntegratedSecurity = true;
                }

                // timeout verhogen 
                connectionStringB.ConnectTimeout = SQLTimeout;

                return connectionStringB.ConnectionString;
            }
        }

        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.ExactGlobeSQLServer;
            }
        }

        /// <summary>
        /// Available only when the licence list holds the MIVEXGLOB licence type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.MIVEXGLOB);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        public override List<String> Administraties
        {
            get
            {
                // Returns a new list of display texts sorted with the default string comparer; the
                // dictionary's own order stays unchanged.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Exact Globe Renvatec";
            }
        }


        public override string PakketID
        {
            get
            {
                return "Renvatec_Exact_Globe_sql";
            }
        }

        /// <summary>
        /// Ensures the client's folder exists, reads invoice lines for the month range and writes
        /// them as XML under the "Faktuurhistorie" table path. Any failure in the query or the
        /// write is only logged, so the caller gets no signal; if it fails before serializing, no
        /// file is written by this call.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), this.KlantRelatie.Handelsnaam)))
                Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), this.KlantRelatie.Handelsnaam));

            try
            {
                string sql;

                // The WHERE clause selects the range in three branches: start year from maandstart
                // on, whole years strictly in between, end year up to maandtm. Example 2022-10 to
                // 2023-03: branch one gives 2022 months >= 10 (the upper check is skipped because
                // 2022 < 2023), branch two matches nothing, branch three gives 2023 months <= 3.
                // For a single year, 2023-04 to 2023-06, branches one and three both reduce to
                // months 4 to 6. The column order must stay in step with the ordinals read below.
                sql = string.Format("SELECT t1.[invoice year], t1.[invoice month], t1.[invoice date], t1.[invoice number], t1.[journal], t1.[debtor code], t2.[account name], t1.[itemcode],  t3.[description], t1.[numbers], t1.[discountpercentage], t1.[price_net], t1.[price_gross], t1.[price_cost], t1.[margin], t1.[amount revenue], t1.[amount costprice], t1.[amount margin], t1.[amount discount], t3.[class_01] as 'productgroepcode', t11.[description] as 'productgroepomschrijving', t3.[class_02] as 'productsoortcode', t12.[description] as 'productsoortomschrijving', t3.[class_03] as 'productcode', t13.[description] as 'productomschrijving', t3.[class_04] as 'modulecode', t14.[description] as 'moduleomschrijving', t3.[class_05] as 'voertuigcode', t15.[description] as 'voertuigomschrijving' FROM grv_invoicehistorylines t1 JOIN grv_debtors t2 ON t2.[debtor code] = t1.[debtor code] JOIN items t3 ON t3.itemcode = t1.itemcode LEFT JOIN itemclasses t11 ON t11.classid = 1 AND t11.itemclasscode = t3.[class_01] LEFT JOIN itemclasses t12 ON t12.classid = 2 AND t12.itemclasscode = t3.[class_02] LEFT JOIN itemclasses t13 ON t13.classid = 3 AND t13.itemclasscode = t3.[class_03] LEFT JOIN itemclasses t14 ON t14.classid = 4 AND t14.itemclasscode = t3.[class_04] LEFT JOIN itemclasses t15 ON t15.classid = 5 AND t15.itemclasscode = t3.[class_05] WHERE (t1.[invoice year] = {0} AND t1.[invoice month] >= {1} AND ({0} < {2} OR t1.[invoice month] <= {3}))  OR (t1.[invoice year] > {0} AND t1.[invoice year] < {2})  OR (t1.[invoice year] = {2} AND t1.[invoice month] <= {3} AND ({0} < {2} OR t1.[invoice month] >= {1}))", jaarstart, maandstart, jaartm, maandtm);

                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();
                    SqlCommand command = new SqlCommand(sql, conn);
                    SqlDataReader oleREader = command.ExecuteReader();

                    List<Renvatec> miv = new List<Renvatec>();
                    Renvatec renvatec;
                    while (oleREader.Read())
                    {
                        renvatec = new Renvatec();
                        // Ordinals 0 to 28 follow the SELECT list one to one; NULL from the LEFT
                        // JOINed class tables becomes an empty string through ToString.
                        renvatec.Faktuurjaar = oleREader[0].ToString().Trim();
                        renvatec.Factuurmaand = oleREader[1].ToString().Trim();
                        renvatec.Faktuurdatum = oleREader[2].ToString().Trim();
                        renvatec.Faktuurnummer = oleREader[3].ToString().Trim();
                        renvatec.Journaal = oleREader[4].ToString().Trim();
                        renvatec.Debiteurcode = oleREader[5].ToString().Trim();
                        renvatec.Debiteurnaam = oleREader[6].ToString().Trim();
                        renvatec.Artikelcode = oleREader[7].ToString().Trim();
                        renvatec.Artikelnaam = oleREader[8].ToString().Trim();
                        renvatec.Aantal = oleREader[9].ToString().Trim();
                        renvatec.Kortingspercentage = oleREader[10].ToString().Trim();
                        renvatec.Nettoprijs = oleREader[11].ToString().Trim();
                        renvatec.Brutoprijs = oleREader[12].ToString().Trim();
                        renvatec.Kostprijs = oleREader[13].ToString().Trim();
                        renvatec.Marge = oleREader[14].ToString().Trim();
                        renvatec.Omzetbedrag = oleREader[15].ToString().Trim();
                        renvatec.Kostenbedrag = oleREader[16].ToString().Trim();
                        renvatec.Margebedrag = oleREader[17].ToString().Trim();
                        renvatec.Kortingsbedrag = oleREader[18].ToString().Trim();
                        renvatec.Productgroepcode = oleREader[19].ToString().Trim();
                        renvatec.Productgroepomschrijving = oleREader[20].ToString().Trim();
                        renvatec.Productsoortcode = oleREader[21].ToString().Trim();
                        renvatec.Productsoortomschrijving = oleREader[22].ToString().Trim();
                        renvatec.Productcode = oleREader[23].ToString().Trim();
                        renvatec.Productomschrijving = oleREader[24].ToString().Trim();
                        renvatec.Modulecode = oleREader[25].ToString().Trim();
                        renvatec.Moduleomschrijving = oleREader[26].ToString().Trim();
                        renvatec.Voertuigcode = oleREader[27].ToString().Trim();
                        renvatec.Voertuigomschrijving = oleREader[28].ToString().Trim();

                        miv.Add(renvatec);
                    }

                    // Renvatec keeps every value as trimmed text, so the XML holds the database
                    // values exactly as they were read, without number parsing.
                    XmlSerializer serializer = new XmlSerializer(typeof(List<Renvatec>));
                    // StreamWriter with a path creates the file or overwrites an existing one, so
                    // each run replaces the previous export for this client.
                    using (StreamWriter writer = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Faktuurhistorie", this.KlantRelatie)))
                        serializer.Serialize(writer, miv);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// Returns six text columns per account, cost centre and cost carrier balance up to the
        /// requested period: the book year is mapped first, then start and end dates are looked up,
        /// the date-column query chosen on the form is run, and each row is passed through the
        /// client's format settings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        // Inlezen grootboekmutaties Kostenplaatsanalyse
        {
            DataTable outTable = new DataTable();
            // The query returns eight columns, but only the four formatted values plus Debet and
            // Credit reach this table; cost carrier data can appear only through the format
            // strings.
            outTable.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)),  new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            DateTime? datum1 = null;
            DateTime? datum2 = null;

            try
            {
                // Book-year mapping runs only for clients with at most 12 periods and a start
                // period above zero. Example StartPeriode 7, jaar 2023: if book year 2023 begins
                // 2023-07-01, month 7 < 8 gives exactJaar 2024; the check call on book year 2024
                // (begins 2024-07-01) falls in the 2023 < 2024 branch and returns false, so jaar
                // becomes 2024.
                if (KlantRelatie.AantalPeriodes.Key <= 12 && KlantRelatie.StartPeriode > 0)
                {
                    int exactJaar = jaar;
                    if (BepaalBoekjaar(jaar, ref exactJaar))
                    {
                        // controle om oneindige loop te voorkomen.
                        int controleJaar = exactJaar;
                        if (BepaalBoekjaar(jaar, ref controleJaar))
                            throw new DBException(null, "StartMaand_Onjuist");
                    }

                    // jaar takes exactJaar even when BepaalBoekjaar returned false, so its
                    // plus-one or minus-one adjustments for years outside the book year also apply
                    // here.
                    jaar = exactJaar;
                }

                // Bepaal begin datum.
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    // Start date is the begin date of the lowest financial period of the book
                    // year; style 120 yields "yyyy-mm-dd hh:mi:ss", which DateTime.Parse reads.
                    // With no row the scalar is null, the ToString call throws, and the catch
                    // below wraps it.
                    string sql = string.Format("SELECT TOP(1) convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} ORDER BY Per_fin ASC", jaar);

                    using (SqlCommand command = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout })
                    {
                        object scalar = command.ExecuteScalar();
                        datum1 = DateTime.Parse(scalar.ToString());
                    }

                    conn.Close();
                }

                // Bepaal eind datum
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    // End date is the requested period's end date; when periode equals the
                    // client's period count, the maximum end date of that period and every
                    // higher-numbered one is used, so trailing periods in the book year are
                    // included.
                    string sql = string.Format("SELECT convert(varchar, Eddatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = {1}", jaar, periode);
                    if (periode == KlantRelatie.AantalPeriodes.Key)
                        sql = string.Format("SELECT convert(varchar, MAX(Eddatum), 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin >= {1}", jaar, periode);
                    
                    using (SqlCommand command = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout })
                    {
                        object scalar = command.ExecuteScalar();
                        
                        if (scalar != null && scalar != DBNull.Value) // dit kan null zijn bij een nieuw boekjaar waarin nog niet geboekt is
                            datum2 = DateTime.Parse(scalar.ToString());
                    }
                    
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // Every failure in the year mapping and date lookups, including the
                // StartMaand_Onjuist exception raised above, reaches the caller wrapped in a
                // DBException with key "Bepalen_Periode".
                throw new DBException(ex, "Bepalen_Periode");
            }

            // datum1 kan niet null zijn, datum2 wel als dit een nieuw boekjaar is en nog niet geboekt is.
            if (!datum1.HasValue)
                datum1 = new DateTime(jaar, 1, 1);
            if (!datum2.HasValue)
            {
                // DateTime accepts only months 1 to 12, so higher period numbers are capped; a
                // periode below 1 makes the constructor below throw, outside the try block.
                if (periode > 12)
                    periode = 12;	 // begin en eindperiode zijn hetzelfde. dit hoort niet.

                // Last day of the period's month, e.g. jaar 2024, periode 2 gives 2024-02-01, plus
                // one month, minus one day = 2024-02-29.
                datum2 = new DateTime(jaar, periode, 1).AddMonths(1).AddDays(-1);
            }


            // Both dates go by ref, so the base helper may replace them before they are written
            // into the query text.
            SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref datum1, ref datum2);

            string mySql = string.Empty;

            // create sql obv gekozen datum type
            switch (((ObriZa.Forms.FrmExactGlobe)Formulier).DatumType)
            {
                // Filters mutations on DocDate. A DatumType value other than the two cases leaves
                // mySql empty, and the command below then has no text to run.
                case ExactGlobeDatum.Rapportagedatum:
                    // Inner query groups mutations up to datum2 23:59:59 with ReminderCount < 999
                    // by account, cost centre and cost carrier. BalanceCY sums types N and C from
                    // datum1 on, and type P only between datum1 and datum2 with subtype other than
                    // X; openBalCY1 sums N, C and P before datum1. Accounts with bal_vw 'B' use
                    // both sums, 'W' only BalanceCY, and near-zero balances are dropped. Debet and
                    // Credit split the sign into two-decimal text: saldo -125.5 gives Debet
                    // "0.00", Credit "125.50".
                    mySql = @"Select GrootboekNr , Omschrijving , Kostenplaatscode , KostenplaatsOmschrijving , Kostendragercode , KostendragerOmschrijving , LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet , LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit FROM ( SELECT grtbk.reknr as GrootboekNr ,grtbk.oms25_0 as Omschrijving ,kstpl.kstplcode as Kostenplaatscode ,kstpl.oms25_0 as KostenplaatsOmschrijving ,kstdr.kstdrcode as Kostendragercode ,kstdr.oms25_0 as KostendragerOmschrijving ,CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1  ELSE BalanceCY END AS Saldo FROM ( SELECT	gbkmut.reknr ,gbkmut.kstplcode ,gbkmut.kstdrcode ,SUM( CASE WHEN DocDate>={d '" +
                    datum1.Value.ToString("yyyy-MM-dd") +
                    @"'} AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1  ELSE CASE WHEN DocDate>={d '" +
                    datum1.Value.ToString("yyyy-MM-dd") +
                    @"'} AND DocDate <={ts '" +
                    datum2.Value.ToString("yyyy-MM-dd") +
                    @" 23:59:59'} AND transtype = 'P' AND ISNULL(Transsubtype,'') <> 'X' THEN gbkmut.bdr_hfl / 1 ELSE 0 END END ) AS BalanceCY ,SUM( CASE WHEN DocDate <{d '" +
                    datum1.Value.ToString("yyyy-MM-dd") +
                    @"'} AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY1 FROM gbkmut WHERE DocDate <={ts '" +
                    datum2.Value.ToString("yyyy-MM-dd") +
                    @" 23:59:59'} AND gbkmut.ReminderCount < 999 GROUP BY gbkmut.reknr,gbkmut.kstplcode, gbkmut.kstdrcode) t JOIN grtbk ON (t.reknr = grtbk.reknr) LEFT JOIN kstpl on t.kstplcode = kstpl.kstplcode LEFT JOIN kstdr on t.kstdrcode = kstdr.kstdrcode WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1) >  0.0001 ) OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY ) >  0.0001 ) ) balansVW WHERE saldo <> 0 ORDER BY Grootboeknr, Kostenplaatscode, Kostendragercode";
                    break;

                case ExactGlobeDatum.Datum:
                    
                    // Same query as the Rapportagedatum case except that every date test uses the
                    // Datum column instead of DocDate, so a mutation may fall in a different
                    // period depending on which date the form selects.
                    mySql = @"Select GrootboekNr , Omschrijving , Kostenplaatscode , KostenplaatsOmschrijving , Kostendragercode , KostendragerOmschrijving , LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet , LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit FROM ( SELECT grtbk.reknr as GrootboekNr ,grtbk.oms25_0 as Omschrijving ,kstpl.kstplcode as Kostenplaatscode ,kstpl.oms25_0 as KostenplaatsOmschrijving ,kstdr.kstdrcode as Kostendragercode ,kstdr.oms25_0 as KostendragerOmschrijving ,CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1 ELSE BalanceCY END AS Saldo FROM ( SELECT gbkmut.reknr ,gbkmut.kstplcode ,gbkmut.kstdrcode ,SUM( CASE WHEN Datum>={d '" +
                    datum1.Value.ToString("yyyy-MM-dd") +
                    @"'} AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1  ELSE CASE WHEN Datum>={d '" +
                    datum1.Value.ToString("yyyy-MM-dd") +
                    @"'} AND Datum <={ts '" +
                    datum2.Value.ToString("yyyy-MM-dd") +
                    @" 23:59:59'} AND transtype = 'P' AND ISNULL(Transsubtype,'') <> 'X' THEN gbkmut.bdr_hfl / 1 ELSE 0 END END ) AS BalanceCY ,SUM( CASE WHEN Datum <{d '" +
                    datum1.Value.ToString("yyyy-MM-dd") +
                    @"'} AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY1 FROM gbkmut WHERE Datum <={ts '" +
                    datum2.Value.ToString("yyyy-MM-dd") +
                    @" 23:59:59'} AND gbkmut.ReminderCount < 999 GROUP BY gbkmut.reknr, gbkmut.kstplcode, gbkmut.kstdrcode) t JOIN grtbk ON t.reknr = grtbk.reknr LEFT JOIN kstpl on t.kstplcode = kstpl.kstplcode LEFT JOIN kstdr on t.kstdrcode = kstdr.kstdrcode WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 ) >  0.0001 ) OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY ) >  0.0001 ) ) balansVW WHERE saldo <> 0 ORDER BY Grootboeknr, Kostenplaatscode, Kostendragercode";
                    break;
            }

            // A new connection is opened because the date lookups closed theirs; rows arrive
            // sorted by account, cost centre and cost carrier, and that order is kept in the
            // table.
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                using (SqlCommand commandBalans = new SqlCommand(mySql, conn) { CommandTimeout = SQLTimeout })
                {
                    SqlDataReader rBalans = commandBalans.ExecuteReader();

                    while (rBalans.Read())
                    {
                        // The six values are account number and description, cost centre code and
                        // description, and cost carrier code and description, in the SELECT order
                        // of the query.
                        string col1 = rBalans[0].ToString().Trim();
                        string col2 = rBalans[1].ToString().Trim();
                        string col3 = rBalans[2].ToString().Trim();
                        string col4 = rBalans[3].ToString().Trim();
                        string col5 = rBalans[4].ToString().Trim();
                        string col6 = rBalans[5].ToString().Trim();

                        // Each output column comes from the client's format string applied to the
                        // same six values, so one output can combine several source columns.
                        string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, col1, col2, col3, col4, col5, col6);
                        string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, col1, col2, col3, col4, col5, col6);
                        string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, col1, col2, col3, col4, col5, col6);
                        string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, col1, col2, col3, col4, col5, col6);

                        // Debet and Credit are copied as the query formatted them, as text with
                        // two decimals.
                        outTable.Rows.Add(new object[] { rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, rBalans[6].ToString().Trim(), rBalans[7].ToString().Trim() });
                    }
                }
            }
            return outTable;
        }

        /// <summary>
        /// Reads the begin date of period 1 of the candidate book year in exactBoekjaar and
        /// compares it with lanlerixBoekjaar. Returns true only when the year matches and the begin
        /// month is at most StartPeriode, setting exactBoekjaar to the next year; a
        /// lanlerixBoekjaar above the begin year sets it one higher and below sets it one lower,
        /// both returning false. With the same year and a later month (StartPeriode 7, begin
        /// 2023-08-01) nothing changes and it returns false. A missing row makes the ToString call
        /// on the null scalar throw.
        /// </summary>
        private bool BepaalBoekjaar(int lanlerixBoekjaar, ref int exactBoekjaar)
        {
            DateTime? datum1 = null;

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                string sql = string.Format("SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = 1", exactBoekjaar);

                using (SqlCommand command = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout })
                {
                    object scalar = command.ExecuteScalar();
                    datum1 = DateTime.Parse(scalar.ToString());
                }

                conn.Close();

                if (datum1.HasValue)
                {
                    // controle maandnummer, gelijk lanlerixjaar en ouder dan startmaand, aangepaste boekjaar

                    if (datum1.Value.Year == lanlerixBoekjaar && datum1.Value.Month < KlantRelatie.StartPeriode + 1)
                    {
                        exactBoekjaar = lanlerixBoekjaar + 1;
                        return true;
                    }
                    // controle buiten grenzen boekjaren
                    else if (lanlerixBoekjaar > datum1.Value.Year)
                    {
                        exactBoekjaar = lanlerixBoekjaar + 1;
                        return false;
                    }
                    else if (lanlerixBoekjaar < datum1.Value.Year)
                    {
                        exactBoekjaar = lanlerixBoekjaar - 1;
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the key "GeenExactGlobeServerOpgegeven" when no server is configured and null
        /// when validation passes; credentials and the selected administration are not checked
        /// here.
        /// </summary>
        public override string Validate()
        {
            string resultValidated = null;
            if (string.IsNullOrEmpty(DBServer))
            {
                resultValidated = "GeenExactGlobeServerOpgegeven";
            }
            return resultValidated;
        }
        #endregion

        #region overige procedures
        /// <summary>
        /// Clears the map first, so a failed scan leaves it empty or partly filled. Lists databases
        /// through master with the same credentials, skips the four system databases, and for each
        /// remaining one reads bedrnm from bedryf. A database that cannot be opened or has no
        /// bedryf table is logged and left out; only a failure of the master connection or listing
        /// shows a warning to the user.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                if (!String.IsNullOrEmpty(DBServer))
                {
                    // masterConnectionStringen
                    SqlConnectionStringBuilder masterConnectionStringB = new SqlConnectionStringBuilder();

                    // connectionStringen
                    SqlConnectionStringBuilder connectionStringB = new SqlConnectionStringBuilder();

                    // master
                    masterConnectionStringB.DataSource = DBServer;
                    masterConnectionStringB.InitialCatalog = "master";
                    masterConnectionStringB.PersistSecurityInfo = true;

                    connectionStringB.DataSource = DBServer;
                    connectionStringB.PersistSecurityInfo = true;

                    if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                    {
                        masterConnectionStringB.UserID = Username;
                        masterConnectionStringB.Password = Password;

                        connectionStringB.UserID = Username;
                        connectionStringB.Password = Password;
                    }
                    else
                    {
                        masterConnectionStringB.IntegratedSecurity = true;

                        connectionStringB.IntegratedSecurity = true;
                    }

                    // timeouts verhogen 
                    masterConnectionStringB.ConnectTimeout = SQLTimeout;
                    connectionStringB.ConnectTimeout = SQLTimeout;

                    using (SqlConnection connection = new SqlConnection(masterConnectionStringB.ConnectionString))
                    {
                    connection.Open();

                    // sp_databases runs as a stored procedure in master and lists the databases on
                    // the server that this login can see.
                    SqlCommand command = new SqlCommand("sp_databases", connection);
                    command.CommandTimeout = SQLTimeout;
                    command.CommandType = CommandType.StoredProcedure;
                    SqlDataReader dr = command.ExecuteReader();

                    // Tellen aantal te onderzoeken databases
                    int i = 0;

                    string msg = "gevonden databases: ";
                    while (dr.Read())
                    {
                        i++;
                        string dbNaam = dr[0].ToString();
                        msg += dbNaam + ", ";

                        // Controle op databasenamen (excl. systeemdatabases)
                        if (!dbNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                        !dbNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                        !dbNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                        !dbNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            try
                            {
                                String sCompanyname = String.Empty;

                                // One builder is reused, with only the catalog changed per
                                // database, so every database is opened with the same server,
                                // credentials and timeout.
                                connectionStringB.InitialCatalog = dbNaam;
                                using (SqlConnection connection2 = new SqlConnection(connectionStringB.ConnectionString))
                                {

                                if (connection2.State == ConnectionState.Closed)
                                {
                                    connection2.Open();
                                }

                                SqlCommand command2 = new SqlCommand("SELECT bedrnm FROM bedryf", connection2);
                                command2.CommandTimeout = SQLTimeout;

                                SqlDataReader dr2 = command2.ExecuteReader();

                                while (dr2.Read())
                                {
                                    // When bedryf holds several rows, the last name read wins;
                                    // with no rows the name stays empty and the entry reads "
                                    // (database name)".
                                    sCompanyname = dr2[0].ToString().Trim();
                                }
                                }

                                // The key is the database name, which sp_databases returns once
                                // per database; a failing Add would be caught and logged like any
                                // other per-database error.
                                administraties.Add(dbNaam, String.Format("{0} ({1})", sCompanyname, dbNaam));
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
                // Reading Formulier here creates the settings form when none exists, so the
                // warning always has an owner window.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Logger.Write(ex);
            }

            // kies standaard eerste
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                // Picks the dictionary's first value, which need not be the first entry of the
                // sorted Administraties list.
                Administratie = administraties.Values.First();
            }

        }
        #endregion

        /// <summary>
        /// Row type for the XML export: every value is a string with a public getter and setter,
        /// which XmlSerializer needs to write each property as an element named after it, so
        /// renaming a property changes the element names in the file.
        /// </summary>
        public class Renvatec
        {
            string faktuurjaar;
            string factuurmaand;
            string faktuurdatum;
            string faktuurnummer;
            string journaal;
            string debiteurcode;
            string debiteurnaam;
            string artikelcode;
            string artikelnaam;
            string aantal;
            string kortingspercentage;
            string nettoprijs;
            string brutoprijs;
            string kostprijs;
            string marge;
            string omzetbedrag;
            string kostenbedrag;
            string margebedrag;
            string kortingsbedrag;
            string productgroepcode;
            string productgroepomschrijving;
            string productsoortcode;
            string productsoortomschrijving;
            string productcode;
            string productomschrijving;
            string modulecode;
            string moduleomschrijving;
            string voertuigcode;
            string voertuigomschrijving;

            public string Faktuurjaar
            {
                get { return faktuurjaar; }
                set { faktuurjaar = value; }
            }
            public string Factuurmaand
            {
                get { return factuurmaand; }
                set { factuurmaand = value; }
            }
            public string Faktuurdatum
            {
                get { return faktuurdatum; }
                set { faktuurdatum = value; }
            }
            public string Faktuurnummer
            {
                get { return faktuurnummer; }
                set { faktuurnummer = value; }
            }
            public string Journaal
            {
                get { return journaal; }
                set { journaal = value; }
            }
            public string Debiteurcode
            {
                get { return debiteurcode; }
                set { debiteurcode = value; }
            }
            public string Debiteurnaam
            {
                get { return debiteurnaam; }
                set { debiteurnaam = value; }
            }
            public string Artikelcode
            {
                get { return artikelcode; }
                set { artikelcode = value; }
            }
            public string Artikelnaam
            {
                get { return artikelnaam; }
                set { artikelnaam = value; }
            }
            public string Aantal
            {
                get { return aantal; }
                set { aantal = value; }
            }
            public string Kortingspercentage
            {
                get { return kortingspercentage; }
                set { kortingspercentage = value; }
            }
            public string Nettoprijs
            {
                get { return nettoprijs; }
                set { nettoprijs = value; }
            }
            public string Brutoprijs
            {
                get { return brutoprijs; }
                set { brutoprijs = value; }
            }
            public string Kostprijs
            {
                get { return kostprijs; }
                set { kostprijs = value; }
            }
            public string Marge
            {
                get { return marge; }
                set { marge = value; }
            }
            public string Omzetbedrag
            {
                get { return omzetbedrag; }
                set { omzetbedrag = value; }
            }
            public string Kostenbedrag
            {
                get { return kostenbedrag; }
                set { kostenbedrag = value; }
            }
            public string Margebedrag
            {
                get { return margebedrag; }
                set { margebedrag = value; }
            }
            public string Kortingsbedrag
            {
                get { return kortingsbedrag; }
                set { kortingsbedrag = value; }
            }
            public string Productgroepcode
            {
                get { return productgroepcode; }
                set { productgroepcode = value; }
            }
            public string Productgroepomschrijving
            {
                get { return productgroepomschrijving; }
                set { productgroepomschrijving = value; }
            }
            public string Productsoortcode
            {
                get { return productsoortcode; }
                set { productsoortcode = value; }
            }
            public string Productsoortomschrijving
            {
                get { return productsoortomschrijving; }
                set { productsoortomschrijving = value; }
            }
            public string Productcode
            {
                get { return productcode; }
                set { productcode = value; }
            }
            public string Productomschrijving
            {
                get { return productomschrijving; }
                set { productomschrijving = value; }
            }
            public string Modulecode
            {
                get { return modulecode; }
                set { modulecode = value; }
            }
            public string Moduleomschrijving
            {
                get { return moduleomschrijving; }
                set { moduleomschrijving = value; }
            }
            public string Voertuigcode
            {
                get { return voertuigcode; }
                set { voertuigcode = value; }
            }
            public string Voertuigomschrijving
            {
                get { return voertuigomschrijving; }
                set { voertuigomschrijving = value; }
            }

        }

        public enum ExactGlobeDatumKostenplaatsen
        {
            Datum, Rapportagedatum
        }
    }
}
