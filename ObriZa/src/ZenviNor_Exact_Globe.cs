/*
 * Connects to a SQL Server bookkeeping database: it lists the administrations on a server, copies
 * exchange rates and period definitions into local storage, and reads a trial balance for one
 * period. The settings form supplies the credentials, and each settings change runs
 * GetAdministraties. That method fills the administraties dictionary, which maps database names to
 * display texts. ConnectionString uses the selected Administratie display text to pick the
 * database. VoorbereidenInlezen stores rates and periods through DataUtilities. Inlezen works out
 * a date range from the perdat table and returns one row per ledger account, with the debit and
 * credit amounts as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ValbeVel;
using BelvaRix;

using ObriZa.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    /// <summary>
    /// Koppeling met Torvevik de Ralbera
    /// </summary>
    public class ZenviNor_Exact_Globe : SQLServerPakketkoppeling
    {        
        /// <summary>
        /// Maps each database name (key) to its display text "name (database)" (value).
        /// Administraties exposes the values, and ConnectionString maps a value back to its key, so
        /// two databases that give the same display text make that lookup pick only the first
        /// match.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Holds the form only while it is open: the Disposed handler clears it, so the next
        /// Formulier access builds and wires a new one.
        /// </summary>
        private FrmExactGlobe formulier;

        #region Properties

        /// <summary>
        /// Geef formulier om de parameters van deze instantie in te stellen
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The handlers are attached only when the form is created, so each form instance
                // has exactly one subscription per event.
                if (formulier == null)
                {
                    formulier = new FrmExactGlobe();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// The credentials are copied before GetAdministraties runs, because that method builds its
        /// connection strings from Username and Password. The list is reloaded before
        /// AdministratiesChanged fires, so listeners read the refreshed list.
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

        private string ConnectionString
        {
            get
            {
                // The administration is checked before the server, so a caller with neither set
                // gets the administration message first.
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                SqlConnectionStringBuilder cs = new SqlConnectionStringBuilder();
                cs.DataSource = DBServer;
                // Turns the selected display text back into its database. For example, "Firma
                // (ADM1)" gives catalog "ADM1". First throws when the text is not a value in the
                // dictionary, for example when GetAdministraties has not filled it yet.
                cs.InitialCatalog = administraties.First(a=>a.Value.Equals(Administratie)).Key;
                cs.PersistSecurityInfo = true;
                // SQL authentication is used only when both the name and the password are
                // non-empty. Otherwise the connection falls back to Windows integrated security.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    cs.UserID = Username;
                    cs.Password = Password;
                }
                else
                {
                    cs.IntegratedSecurity = true;
                }
                cs.ConnectTimeout = this.SQLTimeout;
                return cs.ConnectionString;
            }
        }

        private string DBServer
        {
            get { return SettingsDBKoppeling.ExactGlobeSQLServer; }
        }

        /// <summary>
        /// Inlog vereist
        /// Is die vereist, null reageert op 'Even geduld'
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }


        public override List<string> Administraties
        {
            get
            {
                // Returns a new list sorted by display text on each call, so changes to the list
                // never reach the dictionary.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// Naam van de financiele pakket
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "Exact Globe Torvevik Ralbera"; }
        }

        /// <summary>
        /// Unieke naam van dit pakket
        /// </summary>
        public override string PakketID
        {
            get { return "Exact_Globe_sql"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // The package counts as available only when the licence list holds that licence
                // type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.WLTKPEXGLB);
            }
        }

        #endregion Properties



        /// <summary>
        /// Hiermee wordt aangegeven dat het pakket een voorbereiding nodig heeft voordat het inlezen plaatsvindt
        /// Dit is bijvoorbeeld het geval als gegevens pas opgehaald moeten worden die uit de API uit onderliggende
        /// elementen bestaan waarvan het aantal niet van te voren bekend is
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            // Merges the stored currencies and rates with the database's EUR-based rates and saves
            // both lists afterwards, so existing entries are updated and not duplicated.
            List<MW_Valuta> valutas = DataUtilities.Opvragen_MW_Valutas(KlantRelatie);
            List<MW_Koers> koersen = DataUtilities.Opvragen_MW_Koersen(KlantRelatie);

            string query = "SELECT target_currency, date_l, rate_exchange FROM rates WHERE source_currency = 'EUR'";
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                SqlCommand sqlExec = new SqlCommand(query, cn);
                sqlExec.CommandTimeout = this.SQLTimeout;
                SqlDataReader rdr = sqlExec.ExecuteReader();
                
                while (rdr.Read())
                {
                    var code = rdr[0].ToString();
                    var datum = DateTime.Parse(rdr[1].ToString());
                    var koers = DataConverter.ConvertTextToAmount(rdr[2].ToString());
                    var valuta = valutas.FirstOrDefault(x => x.Code == code);
                    // A currency code not seen before is added with Dagen 0.
                    if (valuta == null)
                    {
                        valuta = new MW_Valuta()
                        {
                            Code = code,
                            Dagen = 0
                        };
                        valutas.Add(valuta);
                    }
                    // A rate is matched on both code and exact date. The value of an existing
                    // entry is overwritten, so running this again refreshes rates instead of
                    // adding copies.
                    var tariefkoers = koersen.FirstOrDefault(x => x.Code == code && x.Datum == datum);
                    if (tariefkoers == null)
                    {
                        tariefkoers = new MW_Koers()
                        {
                            Code = code,
                            Datum = datum
                        };
                        koersen.Add(tariefkoers);
                    }
                    tariefkoers.Koers = koers;
                }
            }
            DataUtilities.Opslaan_MW_Valutas(KlantRelatie, valutas);
            DataUtilities.Opslaan_MW_Koersen(KlantRelatie, koersen);

            // Period definitions are imported only when the customer uses more than 12 periods.
            // Periods are matched on year and period number, and existing ones are left unchanged.
            if (KlantRelatie.AantalPeriodes.Key > 12)
            {
                List<PeriodeItem> periodes = DataUtilities.Opvragen_Periodes(KlantRelatie);
                query = "SELECT bkjrcode, per_fin, bgdatum, eddatum FROM perdat";
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    cn.Open();
                    SqlCommand sqlExec = new SqlCommand(query, cn);
                    sqlExec.CommandTimeout = this.SQLTimeout;
                    SqlDataReader rdr = sqlExec.ExecuteReader();

                    while (rdr.Read())
                    {
                        int jaar = int.Parse(rdr[0].ToString());
                        int periode = int.Parse(rdr[1].ToString());
                        DateTime vanaf = DateTime.Parse(rdr[2].ToString());
                        DateTime tm = DateTime.Parse(rdr[3].ToString());
                        // The if without braces controls only the Add that follows, so only
                        // combinations not yet stored are appended.
                        if (!periodes.Any(x => x.Jaar == jaar && x.Periode == periode))
                        periodes.Add(new PeriodeItem()
                        {
                            Jaar = jaar,
                            Periode = periode,
                            Vanaf = vanaf,
                            TM = tm
                        });
                    }
                    DataUtilities.Opslaan_Periodes(KlantRelatie, periodes);
                }
            }
        }

        /// <summary>
        /// Inlezen geselecteerde administratie
        /// Wordt tegenwoordig als laatste aangeroepen om de data op te halen
        /// De te gebruiken administrate is de waarde van de Administratie-property
        /// Als de gekoppelde systeem een Login vereist wordt eerst Login aangeroepen
        /// </summary>
        /// <param name="periode">Huidige periode</param>
        /// <param name="jaar">Huidige jaar</param>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // All four columns are strings, so the debit and credit amounts leave here as
            // formatted text and not as numbers.
            var dt = new DataTable();
            dt.Columns.AddRange(new[]{
                new DataColumn("GrootboekNr",typeof(string)),
                new DataColumn("Omschrijving",typeof(string)),
                new DataColumn("Debet",typeof(string)),
                new DataColumn("Credit",typeof(string))});

            DateTime? vanafDat = null;
            DateTime? totDat = null;

            // Every exception in this block, the StartMaand_Onjuist one included, comes out as the
            // inner exception of a DBException keyed Bepalen_Periode.
            try
            {
                // The year is remapped only for at most 12 periods with a start period above zero.
                // BepaalBoekjaar may move the year, and a second call with the moved year acts as
                // a check: if it moves the year again, the start month setting cannot be right.
                if (KlantRelatie.AantalPeriodes.Key <= 12 && KlantRelatie.StartPeriode > 0)
                {
                    int exactBoekjaar = jaar;
                    if (BepaalBoekjaar(jaar, ref exactBoekjaar))
                    {
                        int controleJaar = exactBoekjaar;
                        if (BepaalBoekjaar(jaar, ref controleJaar))
                        {
                            throw new DBException(null, "StartMaand_Onjuist");
                        }
                    }
                    // The year is replaced by whatever BepaalBoekjaar left in exactBoekjaar, even
                    // when it returned false. In that case the year may still have moved one up or
                    // one down.
                    jaar = exactBoekjaar;
                }
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    cn.Open();
                    // The start date is the begin date of the lowest period of that year code.
                    // Style 120 gives the text form yyyy-mm-dd hh:mi:ss, which DateTime.Parse
                    // reads back.
                    string query = string.Format("SELECT TOP(1) convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} ORDER BY Per_fin ASC", jaar);
                    SqlCommand sqlExec = new SqlCommand(query, cn);
                    sqlExec.CommandTimeout = this.SQLTimeout;
                    object vanaf = sqlExec.ExecuteScalar();
                    vanafDat = DateTime.Parse(vanaf.ToString());
                    cn.Close();
                }

                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    cn.Open();
                    // Normally takes the end date of the requested period. For the last period it
                    // takes the latest end date of that and any higher period numbers, so later
                    // periods fall inside the range. For example, with 12 periods and periode 12,
                    // the query reads MAX(Eddatum) over Per_fin >= 12.
                    string query = string.Format("SELECT convert(varchar, Eddatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = {1}", jaar, periode);
                    if (periode == KlantRelatie.AantalPeriodes.Key)
                        query = string.Format("SELECT convert(varchar, MAX(Eddatum), 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin >= {1}", jaar, periode);
                    SqlCommand sqlExec = new SqlCommand(query, cn);
                    sqlExec.CommandTimeout = this.SQLTimeout;
                    object tot = sqlExec.ExecuteScalar();
                    // A query with no matching row gives null, and the month-based default below
                    // then supplies the end date; so does MAX over no rows, which gives DBNull.
                    if (tot != null && tot != DBNull.Value)
                        totDat = DateTime.Parse(tot.ToString());
                    cn.Close();
                }
            }
            catch (Exception exc)
            {
                throw new DBException(exc, "Bepalen_Periode");
            }

            // Fallback start date: 1 January of the (possibly remapped) year.
            if (vanafDat == null)
                vanafDat = new DateTime(jaar, 1, 1);
            if (totDat == null)
            {
                // The period is capped at 12 so it is a valid month, and the end date becomes the
                // last day of that month. For example, periode 5 gives the first day of month 5,
                // plus one month, minus one day. Periode 14 is capped to 12, which gives 31
                // December.
                if (periode > 12) periode = 12;
                totDat = new DateTime(jaar, periode, 1).AddMonths(1).AddDays(-1);
            }

            // The settings may still change both dates by reference, so the query below uses these
            // adjusted values.
            SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref vanafDat, ref totDat);

            string InlezenQuery = string.Empty;
            //Datum rapportage
            switch (((FrmExactGlobe)Formulier).DatumType)
            {
                case ExactGlobeDatum.Rapportagedatum:
                    // Per account, gbkmut entries up to the end date's last second with
                    // ReminderCount below 999 are summed. BalanceCY takes N and C entries from the
                    // start date on, plus P entries in the range that meet the ExactGlobeFilter
                    // SQL text, which must be a valid boolean condition. openBalCY1 takes all N, C
                    // and P entries before the start. Balance accounts (bal_vw 'B') add all three
                    // sums; other accounts use BalanceCY. A positive saldo goes to Debet and a
                    // negative one to Credit as its absolute value, with two decimals. For
                    // example, saldo -150.5 gives Debet "0.00" and Credit "150.50".
                    InlezenQuery = "Select GrootboekNr , Omschrijving , LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet , LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit FROM ( " +
                                        "SELECT\tgrtbk.bal_vw ,grtbk.subtotrek ,grtbk.reknr as GrootboekNr ,grtbk.oms25_0 as Omschrijving ,CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1 + openBalCY2  ELSE BalanceCY END AS Saldo FROM ( " +
                                            "SELECT\tgbkmut.reknr " +
                                                   ",SUM( CASE WHEN DocDate>=" + $"{{d '{vanafDat.Value.ToString("yyyy-MM-dd")}'}}" + " AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1  ELSE CASE WHEN DocDate>=" + $"{{d '{vanafDat.Value.ToString("yyyy-MM-dd")}'}}" + " AND DocDate <=" + $"{{ts '{totDat.Value.ToString("yyyy-MM-dd")} 23:59:59'}}" + " AND transtype = 'P' AND " + SettingsDBKoppeling.ExactGlobeFilter + " THEN gbkmut.bdr_hfl / 1 ELSE 0 END END ) AS BalanceCY " +
                                                   ",SUM( CASE WHEN DocDate <" + $"{{d '{vanafDat.Value.ToString("yyyy-MM-dd")}'}}" + " AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY1 " +
                                                   ",SUM( CASE WHEN DocDate >=" + $"{{d '{vanafDat.Value.ToString("yyyy-MM-dd")}'}}" + " AND DocDate <" + $"{{d '{vanafDat.Value.ToString("yyyy-MM-dd")}'}}" + " AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY2 " +
                                            "FROM gbkmut WITH (NOLOCK) WHERE DocDate <=" + $"{{ts '{totDat.Value.ToString("yyyy-MM-dd")} 23:59:59'}}" + " AND gbkmut.ReminderCount < 999 " +
                                            "GROUP BY gbkmut.reknr) t JOIN grtbk WITH (NOLOCK) ON (t.reknr = grtbk.reknr) WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 + t.openBalCY2) >  0.0001 ) OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY + t.openBalCY2) >  0.0001 ) UNION SELECT\tgrtbk.bal_vw ,grtbk.subtotrek ,grtbk.reknr ,grtbk.oms25_0 ,0 AS Saldo FROM grtbk WITH (NOLOCK) WHERE grtbk.subtotrek IN ('L','J') " +
                                            ") balansVW WHERE saldo <> 0 ORDER BY Grootboeknr";
                    break;
                
                    //Datum boeking
                case ExactGlobeDatum.Datum:
                    // Same query as the report-date case, but it filters and splits on the Datum
                    // column instead of DocDate.
                    InlezenQuery = "Select GrootboekNr , Omschrijving , LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet , LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit FROM ( " +
                                       "SELECT\tgrtbk.bal_vw ,grtbk.subtotrek ,grtbk.reknr as GrootboekNr ,grtbk.oms25_0 as Omschrijving ,CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1 + openBalCY2  ELSE BalanceCY END AS Saldo FROM ( " +
                                           "SELECT\tgbkmut.reknr " +
                                                  ",SUM( CASE WHEN Datum>=" + $"{{d '{vanafDat.Value.ToString("yyyy-MM-dd")}'}}" + " AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1  ELSE CASE WHEN Datum>=" + $"{{d '{vanafDat.Value.ToString("yyyy-MM-dd")}'}}" + " AND Datum <=" + $"{{ts '{totDat.Value.ToString("yyyy-MM-dd")} 23:59:59'}}" + " AND transtype = 'P' AND " + SettingsDBKoppeling.ExactGlobeFilter + " THEN gbkmut.bdr_hfl / 1 ELSE 0 END END ) AS BalanceCY " +
                                                  ",SUM( CASE WHEN Datum <" + $"{{d '{vanafDat.Value.ToString("yyyy-MM-dd")}'}}" + " AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY1 " +
                                                  ",SUM( CASE WHEN Datum >=" + $"{{d '{vanafDat.Value.ToString("yyyy-MM-dd")}'}}" + " AND Datum <" + $"{{d '{vanafDat.Value.ToString("yyyy-MM-dd")}'}}" + " AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY2 " +
                                           "FROM gbkmut WITH (NOLOCK) WHERE Datum <=" + $"{{ts '{totDat.Value.ToString("yyyy-MM-dd")} 23:59:59'}}" + " AND gbkmut.ReminderCount < 999 GROUP BY gbkmut.reknr) t JOIN grtbk WITH (NOLOCK) ON (t.reknr = grtbk.reknr) WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 + t.openBalCY2) >  0.0001 ) OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY + t.openBalCY2) >  0.0001 ) UNION SELECT\tgrtbk.bal_vw ,grtbk.subtotrek ,grtbk.reknr ,grtbk.oms25_0 ,0 AS Saldo FROM grtbk WITH (NOLOCK) WHERE grtbk.subtotrek IN ('L','J') " +
                                           ") balansVW WHERE saldo <> 0 ORDER BY Grootboeknr";
                    break;
            }

            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();

                SqlCommand sqlExec = new SqlCommand(InlezenQuery, cn);
                sqlExec.CommandTimeout = this.SQLTimeout;
                SqlDataReader rdr = sqlExec.ExecuteReader();
                while (rdr.Read())
                {
                    // Each field is trimmed, because STR and the fixed-width account columns can
                    // carry padding.
                    dt.Rows.Add(rdr[0].ToString().Trim(), rdr[1].ToString().Trim(), rdr[2].ToString().Trim(), rdr[3].ToString().Trim());
                }
            }

            return dt;
        }

        public override string Validate()
        {
            // Null means the settings pass. Otherwise a message key comes back, here only when no
            // server is set.
            string feedback = null;
            if (string.IsNullOrEmpty(DBServer))
            {
                feedback = "GeenExactGlobeServerOpgegeven";
            }

            return feedback;
        }

        /// <summary>
        /// Reads the begin date of period 1 for year code exactBoekjaar and moves that code by
        /// comparing the start's year and month with lanlerixBoekjaar and StartPeriode. It returns
        /// true only when the code starts in the requested year at or before month StartPeriode.
        /// </summary>
        private bool BepaalBoekjaar(int lanlerixBoekjaar, ref int exactBoekjaar)
        {
            DateTime? boekjaarStart = null;

            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                string query = string.Format("SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = 1", exactBoekjaar);
                SqlCommand sqlExec = new SqlCommand(query, cn);
                sqlExec.CommandTimeout = this.SQLTimeout;
                object bgDatum = sqlExec.ExecuteScalar();
                boekjaarStart = DateTime.Parse(bgDatum.ToString());
                cn.Close();

                if (boekjaarStart.HasValue)
                {
                    // Month < StartPeriode+1 means the start month is at most StartPeriode. For
                    // example, with StartPeriode 6, a year Y code that starts in month 4 of Y
                    // gives 4 < 7, so the code becomes Y+1 and true is returned.
                    if (boekjaarStart.Value.Year == lanlerixBoekjaar && boekjaarStart.Value.Month < KlantRelatie.StartPeriode+1)
                    {
                        exactBoekjaar = lanlerixBoekjaar + 1;
                        return true;
                    }
                    // The code starts in an earlier calendar year, so the code is set to one above
                    // the requested year.
                    if (lanlerixBoekjaar > boekjaarStart.Value.Year)
                    {
                        exactBoekjaar = lanlerixBoekjaar + 1;
                        return false;
                    }
                    // The code starts in a later calendar year, so the code is set to one below
                    // the requested year.
                    if (lanlerixBoekjaar < boekjaarStart.Value.Year)
                    {
                        exactBoekjaar = lanlerixBoekjaar - 1;
                        return false;
                    }
                }
            }

            // Reached when the start lies in the requested year but after month StartPeriode;
            // exactBoekjaar is then left unchanged.
            return false;
        }

        #region Sqlspul
        /// <summary>
        /// Lees alle beschikbare administraties in
        /// </summary>
        private void GetAdministraties()
        {
            // The dictionary is cleared first, so a failed lookup leaves an empty list and not a
            // stale one.
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    // cs1 points at master to list the databases. cs2 is reused for each database,
                    // with only its catalog changed per iteration.
                    SqlConnectionStringBuilder cs1 = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder cs2 = new SqlConnectionStringBuilder();

                    cs1.DataSource = DBServer;
                    cs1.InitialCatalog = "master";
                    cs1.PersistSecurityInfo = true;

                    cs2.DataSource = DBServer;
                    cs2.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        cs1.UserID = Username;
                        cs1.Password = Password;

                        cs2.UserID = Username;
                        cs2.Password = Password;
                    }
                    else
                    {
                        cs1.IntegratedSecurity = true;
                        cs2.IntegratedSecurity = true;
                    }
                    cs1.ConnectTimeout = this.SQLTimeout;
                    cs2.ConnectTimeout = this.SQLTimeout;

                    SqlConnection cn1 = new SqlConnection(cs1.ConnectionString);
                    cn1.Open();

                    SqlCommand sqlExec = new SqlCommand("sp_databases", cn1);
                    sqlExec.CommandTimeout = this.SQLTimeout;
                    sqlExec.CommandType = CommandType.StoredProcedure;

                    SqlDataReader rdr = sqlExec.ExecuteReader();
                    int aantal = 0;
                    string debugInfo = "gevonden databases: ";

                    while (rdr.Read())
                    {
                        aantal++;
                        string database = rdr[0].ToString();
                        debugInfo += database + ", ";
                        // The system databases master, model, msdb and tempdb are skipped,
                        // compared case-insensitively.
                        if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Each database has its own try, so one that cannot be opened or has
                            // no bedryf table is only logged and left out of the list. The other
                            // databases are still read.
                            try
                            {
                                string name = string.Empty;
                                cs2.InitialCatalog = database;
                                using (SqlConnection cn = new SqlConnection(cs2.ConnectionString))
                                {
                                    if (cn.State == ConnectionState.Closed)
                                    {
                                        cn.Open();
                                    }
                                    SqlCommand sqlExecAdmin = new SqlCommand("SELECT bedrnm FROM bedryf", cn);
                                    sqlExecAdmin.CommandTimeout = this.SQLTimeout;
                                    SqlDataReader rdrAdmin = sqlExecAdmin.ExecuteReader();

                                    // When bedryf has several rows, the last name wins. When it
                                    // has none, the name stays empty and the display text becomes
                                    // " (database)".
                                    while (rdrAdmin.Read())
                                    {
                                        name = rdrAdmin[0].ToString().Trim();
                                    }

                                    administraties.Add(database, string.Format("{0} ({1})", name, database));
                                }
                            }
                            catch (Exception exc2)
                            {
                                Logger.Write(exc2);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures outside the per-database try are shown as a warning owned by Formulier,
                // which creates the form if it is not open, and are then logged.
                MessageBox.Show(Formulier, exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(exc);
            }

            if (administraties.Count > 0)
            {
                // An administration is chosen automatically only when none is selected. It is the
                // first value in dictionary order, which need not be the first entry of the sorted
                // Administraties list.
                if (string.IsNullOrEmpty(Administratie))
                {
                    Administratie = administraties.Values.First();
                }
            }
        }

        #endregion Sqlspul
    }
}
