/*
 * Connects to a SQL Server that hosts package databases, offers each readable database as an
 * administration, and reads a trial balance for a period into a four-column string table. Inlezen
 * first maps the requested year to the package's book-year code through BepaalBoekjaar, then reads
 * the period's begin and end dates from Perdat, and finally runs one of two balance queries chosen
 * by the DatumType setting on the settings form. Credentials travel from the form through
 * OnSettingsChanged into Username and Password, and the handler then rebuilds the administraties
 * dictionary. Every query opens its own connection from ConnectionString, so an administration
 * must be selected beforehand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ObriZa.Forms;
using BelvaRix;
using static ObriZa.SettingsDBKoppeling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Windows.Forms;

namespace ObriZa
{
    public class MIVOTRA_Exact_Globe : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Cached settings form. It is built lazily, and Inlezen reads DatumType from it, so
        /// reading data also creates the form if it is not open.
        /// </summary>
        FrmExactGlobe formulier;

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // Event handlers are attached once for each new form; user name and password are
                // pushed into the form only at creation time.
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
        /// Username and Password are updated before the list is rebuilt because GetAdministraties
        /// builds its connections from them. AdministratiesChanged fires after the rebuild.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }


        /// <summary>
        /// Clearing the cache lets Formulier build a new form after the old one has been closed.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Throws when no administration is selected or no server is set. The selected display text
        /// is looked up among the dictionary values to find the database name; an unknown text
        /// makes First throw InvalidOperationException.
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
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                b.DataSource = DBServer;
                b.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                b.PersistSecurityInfo = true;


                // Uses SQL login only when both fields are filled; otherwise it uses integrated
                // security.
                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    b.UserID = Username;
                    b.Password = Password;
                }
                else
                    b.IntegratedSecurity = true;
                b.ConnectTimeout = SQLTimeout;
                return b.ConnectionString;
            }
        }

        private string DBServer
        {
            get { return SettingsDBKoppeling.ExactGlobeSQLServer; }
        }


        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Maps database name to the display text "company name (database name)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override List<string> Administraties
        {
            get
            {
                // Sorted copy of the display texts; changing it does not affect the dictionary.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Exact Globe Maatwerk Wandenservice"; }
        }

        public override string PakketID
        {
            get { return "MIVOTRA_Exact_Globe_sql"; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.SWBEXGLOBE); }
        }

        /// <summary>
        /// Returns one row per account with the balance already formatted by SQL as Debet and
        /// Credit strings with two decimals.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable temp = new DataTable();
            temp.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            DateTime? begin = null;
            DateTime? eind = null;

            // Any failure while working out the book year or the dates, including the
            // StartMaand_Onjuist DBException thrown below, is rethrown as the inner exception of a
            // DBException with key Bepalen_Periode.
            try
            {
                // The book year is remapped only for clients with at most 12 periods and a
                // StartPeriode above zero. Example with StartPeriode 4 and jaar 2024: if code 2024
                // starts on 2024-03-01, the first call returns true and sets 2025. The control
                // call checks code 2025; if it starts on 2025-03-01, it returns false, so jaar
                // becomes 2025. If code 2025 also started in 2024 no later than April, the control
                // call would return true and StartMaand_Onjuist would be thrown.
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
                    jaar = exactBoekjaar;
                }


                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    // Begin date is the start of the lowest financial period of the book year. If
                    // Perdat has no row for that year, ExecuteScalar yields null and ToString
                    // throws.
                    string cmdText = "SELECT TOP(1) convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = @jaar ORDER BY Per_fin ASC";
                    SqlCommand cmd = new SqlCommand(cmdText, conn) { CommandTimeout = SQLTimeout };
                    cmd.Parameters.AddWithValue("@jaar", jaar);
                    Object ojb = cmd.ExecuteScalar();
                    begin = DateTime.Parse(ojb.ToString());
                    conn.Close();
                }

                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    // For the last period, one exact Per_fin match is replaced by the latest end
                    // date of all periods numbered at or above it, so any extra periods after it
                    // count towards the year end. If nothing is found, eind stays null.
                    string cmdText = "SELECT convert(varchar, Eddatum, 120) FROM Perdat WHERE Bkjrcode = @jaar AND Per_fin = @periode";
                    if (periode == KlantRelatie.AantalPeriodes.Key) //Speciale keren aangezien de query niets gaat vinden van wegens onregelmatigheden
                        cmdText = "SELECT convert(varchar, MAX(Eddatum), 120) FROM Perdat WHERE Bkjrcode = @jaar AND Per_fin >= @periode";
                    SqlCommand cmd = new SqlCommand(cmdText, conn) { CommandTimeout = SQLTimeout };
                    cmd.Parameters.AddWithValue("@jaar", jaar);
                    cmd.Parameters.AddWithValue("@periode", periode);
                    Object ojb = cmd.ExecuteScalar();
                    if (ojb != null && ojb != DBNull.Value)
                        eind = DateTime.Parse(ojb.ToString());
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                throw new DBException(ex, "Bepalen_Periode");
            }

            if (!begin.HasValue)
                begin = new DateTime(jaar, 1, 1);

            // Fallback when Perdat gave no end date: the last day of month periode, capped at 12.
            // For periode 14 and jaar 2024: 2024-12-01, plus one month is 2025-01-01, minus one
            // day is 2024-12-31. A periode below 1 makes the DateTime constructor throw.
            if (!eind.HasValue)
            {
                if (periode > 12)
                    periode = 12;

                eind = new DateTime(jaar, periode, 1);
                eind = eind.Value.AddMonths(1);
                eind = eind.Value.AddDays(-1);
            }

            // Both dates are passed by reference, so the values used in the query are the ones
            // this call leaves in begin and eind.
            SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref begin, ref eind);

            string cmdExactText = string.Empty;
            // The settings form is created here when it does not exist yet (or was closed).
            switch (((FrmExactGlobe)Formulier).DatumType)
            {
                case ExactGlobeDatum.Rapportagedatum:   // ook wel transacties genoemd
                    // Sums gbkmut amounts per account up to @eind, based on DocDate. BalanceCY
                    // takes N and C entries from @begin onward. It also takes P entries between
                    // @begin and @eind, except those with Transsubtype R or S, and only when they
                    // pass the account-range test on regelcode or oms25. openBalCY1 holds every N,
                    // C and P entry before @begin. Accounts with bal_vw 'B' get all sums added
                    // together; others get BalanceCY only. The outer select drops zero balances
                    // and formats positives as Debet and negatives, sign removed, as Credit with
                    // two decimals.
                    cmdExactText = "Select GrootboekNr , Omschrijving , " +
                                        " LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet , " +
                                        " LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit " +
                                        "FROM ( SELECT " +
                                        "	grtbk.bal_vw " +
                                        "	,grtbk.subtotrek " +
                                        "	,grtbk.reknr as GrootboekNr " +
                                        "	,grtbk.oms25_0 as Omschrijving " +
                                        "	,CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1 + openBalCY2 " +
                                        "		ELSE BalanceCY " +
                                        "		END AS Saldo " +
                                        "	FROM ( SELECT " +
                                        "		gbkmut.reknr " +
                                        "		,SUM( " +
                                        "			CASE WHEN DocDate>=@begin AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1  " +
                                        "				ELSE CASE WHEN DocDate>=@begin AND DocDate <=@eind AND transtype = 'P' AND ISNULL(Transsubtype,'') NOT IN ('R','S') " +
                                        "					AND (((gbkmut.reknr < 1500 or gbkmut.reknr > 1599) AND regelcode <> 'B') " +
                                        "					OR (gbkmut.reknr > 1499 AND gbkmut.reknr < 1600 AND gbkmut.oms25 <> 'Eindbalans')) THEN gbkmut.bdr_hfl / 1 " +
                                        "				ELSE 0 " +
                                        "				END " +
                                        "			END " +
                                        "		) AS BalanceCY " +
                                        "		,SUM( " +
                                        "            CASE WHEN DocDate <@begin AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1 " +
                                        "		ELSE 0 " +
                                        "		END) AS openBalCY1 " +
                                        "		,SUM( " +
                                        "			CASE WHEN DocDate >=@begin AND DocDate <@begin AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1 " +
                                        "				ELSE 0 " +
                                        "				END) AS openBalCY2 " +
                                        "		FROM gbkmut WHERE DocDate <=@eind AND gbkmut.ReminderCount < 999 " +
                                        "		GROUP BY gbkmut.reknr) t " +
                                        "		JOIN grtbk ON (t.reknr = grtbk.reknr) " +
                                        "WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 + t.openBalCY2) >  0.0001 ) " +
                                        "	OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY + t.openBalCY2) >  0.0001 ) " +
                                        "UNION " +
                                        "SELECT	grtbk.bal_vw ,grtbk.subtotrek ,grtbk.reknr ,grtbk.oms25_0 ,0 AS Saldo " +
                                        "FROM grtbk WHERE grtbk.subtotrek IN ('L','J') " +
                                        ") balansVW WHERE saldo <> 0 ORDER BY Grootboeknr";
                    break;
                case ExactGlobeDatum.Datum:  // ook wel boekingsdatum genoemd
                    // Same query as the Rapportagedatum case, except that every date test uses the
                    // Datum column instead of DocDate. Any other DatumType value leaves
                    // cmdExactText empty.
                    cmdExactText = "Select GrootboekNr , Omschrijving , " +
                                        " LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet , " +
                                        " LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit " +
                                        "FROM ( SELECT " +
                                        "	grtbk.bal_vw " +
                                        "	,grtbk.subtotrek " +
                                        "	,grtbk.reknr as GrootboekNr " +
                                        "	,grtbk.oms25_0 as Omschrijving " +
                                        "	,CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1 + openBalCY2 " +
                                        "		ELSE BalanceCY " +
                                        "		END AS Saldo " +
                                        "	FROM ( SELECT " +
                                        "		gbkmut.reknr " +
                                        "		,SUM( " +
                                        "			CASE WHEN Datum>=@begin AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1  " +
                                        "				ELSE CASE WHEN Datum>=@begin AND Datum <=@eind AND transtype = 'P' AND ISNULL(Transsubtype,'') NOT IN ('R','S') " +
                                        "					AND (((gbkmut.reknr < 1500 or gbkmut.reknr > 1599) AND regelcode <> 'B') " +
                                        "					OR (gbkmut.reknr > 1499 AND gbkmut.reknr < 1600 AND gbkmut.oms25 <> 'Eindbalans')) THEN gbkmut.bdr_hfl / 1 " +
                                        "				ELSE 0 " +
                                        "				END " +
                                        "			END " +
                                        "		) AS BalanceCY " +
                                        "		,SUM( " +
                                        "            CASE WHEN Datum <@begin AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1 " +
                                        "		ELSE 0 " +
                                        "		END) AS openBalCY1 " +
                                        "		,SUM( " +
                                        "			CASE WHEN Datum >=@begin AND Datum <@begin AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1 " +
                                        "				ELSE 0 " +
                                        "				END) AS openBalCY2 " +
                                        "		FROM gbkmut WHERE Datum <=@eind AND gbkmut.ReminderCount < 999 " +
                                        "		GROUP BY gbkmut.reknr) t " +
                                        "		JOIN grtbk ON (t.reknr = grtbk.reknr) " +
                                        "WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 + t.openBalCY2) >  0.0001 ) " +
                                        "	OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY + t.openBalCY2) >  0.0001 ) " +
                                        "UNION " +
                                        "SELECT	grtbk.bal_vw ,grtbk.subtotrek ,grtbk.reknr ,grtbk.oms25_0 ,0 AS Saldo " +
                                        "FROM grtbk WHERE grtbk.subtotrek IN ('L','J') " +
                                        ") balansVW WHERE saldo <> 0 ORDER BY Grootboeknr";
                    break;
            }



            using (SqlConnection connExlPakket = new SqlConnection(ConnectionString))
            {
                connExlPakket.Open();
                SqlCommand cmdExlPakket =
                    new SqlCommand(cmdExactText, connExlPakket) { CommandTimeout = SQLTimeout };
                // @begin is passed at midnight and @eind is pushed to 23:59:59, so entries with a
                // time part on the last day are still counted: eind 2024-03-31 becomes 2024-03-31
                // 23:59:59.
                cmdExlPakket.Parameters.AddWithValue("@begin", begin.Value.Date);
                cmdExlPakket.Parameters.AddWithValue("@eind", eind.Value.Date.Add(new TimeSpan(23, 59, 59)));

                SqlDataReader dataExlPakket = cmdExlPakket.ExecuteReader();
                while (dataExlPakket.Read())
                {
                    // All four columns come from SQL already formatted, so they are only trimmed;
                    // no rounding or sign handling happens here.
                    temp.Rows.Add(dataExlPakket[0].ToString().Trim(), dataExlPakket[1].ToString().Trim(), dataExlPakket[2].ToString().Trim(), dataExlPakket[3].ToString().Trim());
                }
            }

            return temp;
        }

        /// <summary>
        /// Returns null when a server is configured, otherwise the message key.
        /// </summary>
        public override string Validate()
        {
            string problemen = null;
            if (String.IsNullOrEmpty(DBServer))
            {
                problemen = "GeenExactGlobeServerOpgegeven";
            }

            return problemen;
        }

        /// <summary>
        /// Returns true when the book year whose code is exactBoekjaar begins in lanlerixBoekjaar
        /// no later than month StartPeriode; the code is then moved one year up. Otherwise it moves
        /// the code towards the requested year and returns false.
        /// </summary>
        private bool BepaalBoekjaar(int lanlerixBoekjaar, ref int exactBoekjaar)
        {
            DateTime? begin;

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                // Reads the start date of period 1 of the given book-year code. A missing row
                // gives a null scalar, and ToString then throws.
                string cmdText = "SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = @boekjaar AND Per_fin = 1";
                SqlCommand cmd = new SqlCommand(cmdText, conn) { CommandTimeout = SQLTimeout };
                cmd.Parameters.AddWithValue("@boekjaar", exactBoekjaar);
                Object ojb = cmd.ExecuteScalar();
                begin = DateTime.Parse(ojb.ToString());
                conn.Close();

                if (begin.HasValue)
                {
                    // The month test accepts start months up to and including StartPeriode: with
                    // StartPeriode 4, a book year starting in April of lanlerixBoekjaar returns
                    // true, and one starting in May falls through.
                    if (begin.Value.Year == lanlerixBoekjaar && begin.Value.Month < (KlantRelatie.StartPeriode + 1))
                    { exactBoekjaar = lanlerixBoekjaar + 1; return true; }
                    else if (lanlerixBoekjaar > begin.Value.Year)
                    { exactBoekjaar = lanlerixBoekjaar + 1; return false; }
                    else if (lanlerixBoekjaar < begin.Value.Year)
                    { exactBoekjaar = lanlerixBoekjaar - 1; return false; }
                }
            }
            // Reached when the book year starts in lanlerixBoekjaar but after month StartPeriode;
            // exactBoekjaar keeps the value it came in with.
            return false;
        }

        /// <summary>
        /// Rebuilds administraties from scratch. An unreachable server leaves the list empty, shows
        /// the error on the settings form and logs it.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (string.IsNullOrEmpty(DBServer))
                    return;
                // bMaster targets master to list databases; b shares the credentials and is
                // pointed at each database in turn to read its company name.
                SqlConnectionStringBuilder bMaster = new SqlConnectionStringBuilder();
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                bMaster.DataSource = DBServer;
                bMaster.InitialCatalog = "master";
                bMaster.PersistSecurityInfo = true;
                b.DataSource = DBServer;
                b.PersistSecurityInfo = true;
                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    bMaster.UserID = Username;
                    bMaster.Password = Password;
                    b.UserID = Username;
                    b.Password = Password;
                }
                else
                {
                    bMaster.IntegratedSecurity = true;
                    b.IntegratedSecurity = true;
                }
                bMaster.ConnectTimeout = SQLTimeout;
                b.ConnectTimeout = SQLTimeout;

                #region Ophalen administraties
                using (SqlConnection conn = new SqlConnection(bMaster.ConnectionString))
                {
                    conn.Open();
                    SqlCommand cmdUser = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                    cmdUser.CommandType = CommandType.StoredProcedure;
                    SqlDataReader data = cmdUser.ExecuteReader();
                    int count = 0;
                    string foundDBNames = "gevonden databases: ";
                    while (data.Read())
                    {
                        count++;
                        string databaseName = data[0].ToString();
                        foundDBNames += databaseName + ", ";

                        // The four system databases are excluded, ignoring case.
                        if (!databaseName.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !databaseName.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !databaseName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !databaseName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Databases that cannot be opened, or that lack a bedryf table, are
                            // logged and skipped, so only readable company databases are listed.
                            try
                            {
                                #region Ophalen te synchroniseren administraties
                                string bedrijfNaam = string.Empty;

                                b.InitialCatalog = databaseName;

                                using (SqlConnection connLanlerix = new SqlConnection(b.ConnectionString))
                                {
                                    if (connLanlerix.State == ConnectionState.Closed)
                                    {
                                        connLanlerix.Open();
                                    }
                                    SqlCommand cmdUserDb = new SqlCommand("SELECT bedrnm FROM bedryf", connLanlerix) { CommandTimeout = SQLTimeout };
                                    SqlDataReader dataDb = cmdUserDb.ExecuteReader();
                                    // With several rows in bedryf the last name read is kept; with
                                    // none the name stays empty.
                                    while (dataDb.Read())
                                    {
                                        bedrijfNaam = dataDb[0].ToString().Trim();
                                    }
                                }

                                administraties.Add(databaseName, string.Format("{0} ({1})", bedrijfNaam, databaseName));
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                            }
                        }

                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Auto-selects an administration only when none is chosen yet. It takes the first
            // value in dictionary enumeration order, which need not match the sorted order of
            // Administraties.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
