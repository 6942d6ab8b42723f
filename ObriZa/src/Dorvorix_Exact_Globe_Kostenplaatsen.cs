/*
 * Connects to an Exact Globe SQL Server, lists the company databases on it as administrations, and
 * reads ledger balances per cost centre for one period into a DataTable. The settings form is
 * created on first access. When its settings change, the credentials are copied back and the
 * administration list is rebuilt. Inlezen first maps the year to a fiscal year code through
 * BepaalBoekjaar and reads the period dates from Perdat. It then runs one of two balance queries
 * and builds each output value from a KlantRelatie template. ConnectionString finds the database
 * through the administraties dictionary, so GetAdministraties must have filled it before any read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValbeVel;
using ObriZa.Forms;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using System.Data.SqlClient;
using BelvaRix;

namespace ObriZa
{
    public class Dorvorix_Exact_Globe_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        public enum ExactGlobeDatumKostenplaatsen { Datum, Rapportagedatum }

        /// <summary>
        /// Holds the form created on first access to Formulier. The Disposed handler sets it back
        /// to null, so the next access builds a new form with fresh handlers instead of returning a
        /// disposed one.
        /// </summary>
        private FrmExactGlobe formulier;
        public override Form Formulier
        {
            get
            {
                // Handlers are attached only when a new form is built, so each form instance gets
                // one subscription to each event. The stored credentials are pushed into it so it
                // opens with the current values.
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
        /// Credentials are copied from the form before GetAdministraties runs, because that method
        /// builds its connections from Username and Password. AdministratiesChanged is called only
        /// after the list has been refilled.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Key is the database name and value is the display text "company (database)".
        /// Administratie stores the display text, and ConnectionString maps it back to the key.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Throws when no administration is selected or no server is configured. A SQL login is
        /// used only when both Username and Password are non-empty; otherwise Windows integrated
        /// security is used. Example: with Administratie "X (DB1)" the catalog becomes "DB1".
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                var builder = new SqlConnectionStringBuilder();
                builder.DataSource = DBServer;
                // First searches the values linearly and throws InvalidOperationException when the
                // selected display text is not in the dictionary, for example after a reload that
                // no longer lists it. Values are unique because each one contains its unique key.
                builder.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                builder.PersistSecurityInfo = true;
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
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
        }

        private string DBServer
        {
            get { return SettingsDBKoppeling.ExactGlobeSQLServer; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // True only when the licence list contains the LUBEXGLOBE entry.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.LUBEXGLOBE);
            }
        }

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
                // Returns a new list sorted by display text on every call, so changing that list
                // does not affect the dictionary.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Exact Globe Dorvorix"; }
        }

        public override string PakketID
        {
            get
            {
                return "Dorvorix_Exact_Globe_sql";
            }
        }

        /// <summary>
        /// Returns six string columns. Debet and Credit stay as the text formatted by SQL, and the
        /// other four come from the KlantRelatie templates.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var dt = new DataTable();
            dt.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), 
                                        new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                        new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });


            DateTime? periodeBegin = null;
            DateTime? periodeEinde = null;
            try
            {

                // The fiscal year is remapped only when there are at most 12 periods and a start
                // month is set. BepaalBoekjaar runs twice: if the first call moves the year
                // forward, the second call checks the shifted code, and a second forward move
                // means the start month is inconsistent, which raises StartMaand_Onjuist. Example:
                // jaar 2023, StartPeriode 6, code 2023 starts 2023-04-01, so 4 < 7 gives 2024 and
                // true. Code 2024 starts 2024-04-01, whose year is not 2023, so the check returns
                // false and jaar becomes 2024.
                if (KlantRelatie.AantalPeriodes.Key <= 12 && KlantRelatie.StartPeriode > 0)
                {
                    var exactjaar = jaar;
                    if (BepaalBoekjaar(jaar, ref exactjaar))
                    {
                        int controleJaar = exactjaar;
                        if (BepaalBoekjaar(jaar, ref controleJaar))
                        {
                            throw new DBException(null, "StartMaand_Onjuist");
                        }
                    }
                    jaar = exactjaar;
                }
                using (SqlConnection con = new SqlConnection(ConnectionString))
                {
                    con.Open();
                    // Reads the begin date of the lowest financial period of the fiscal year.
                    // Style 120 yields "yyyy-mm-dd hh:mi:ss", which DateTime.Parse reads. If there
                    // is no row, ExecuteScalar returns null, ToString throws, and the catch wraps
                    // the error.
                    string sql = string.Format("SELECT TOP(1) convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} ORDER BY Per_fin ASC", jaar);
                    SqlCommand com = new SqlCommand(sql, con);
                    com.CommandTimeout = SQLTimeout;
                    var waardePeriodeBegin = com.ExecuteScalar();
                    periodeBegin = DateTime.Parse(waardePeriodeBegin.ToString());
                    con.Close();
                }
                using (SqlConnection con = new SqlConnection(ConnectionString))
                {
                    con.Open();
                    // Reads the end date of the requested period. When there is no row,
                    // periodeEinde stays null and the calendar fallback below is used.
                    string sql = string.Format("SELECT convert(varchar, Eddatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = {1}", jaar, periode);
                    SqlCommand com = new SqlCommand(sql, con);
                    com.CommandTimeout = SQLTimeout;
                    var waardePeriodeEinde = com.ExecuteScalar();
                    if (waardePeriodeEinde != null)
                        periodeEinde = DateTime.Parse(waardePeriodeEinde.ToString());
                    con.Close();
                }

            }
            catch (Exception ex)
            {
                // Every failure in this block, including the exceptions from ConnectionString and
                // BepaalBoekjaar, is rethrown as a DBException with key Bepalen_Periode and the
                // original as inner exception. That includes StartMaand_Onjuist.
                throw new DBException(ex, "Bepalen_Periode");

            }
            if (!periodeBegin.HasValue)
                periodeBegin = new DateTime(jaar, 1, 1);
            // Falls back to the last day of calendar month periode in jaar. Periods above 12 are
            // capped so the DateTime constructor gets a valid month. Example: periode 13, jaar
            // 2024 gives 2024-12-01, plus one month, minus one day, which is 2024-12-31. A periode
            // below 1 makes the constructor throw.
            if (!periodeEinde.HasValue)
            {
                //overrule eindmaand
                if (periode > 12)
                    periode = 12;
                periodeEinde = new DateTime(jaar, periode, 1).AddMonths(1).AddDays(-1);
            }

            // Both dates are passed by ref, so this call may replace them before they are
            // formatted into the query.
            SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref periodeBegin, ref periodeEinde);
            var query = string.Empty;
            // The cast goes through Formulier, which creates the form if none exists. DatumType
            // selects the date column: DocDate for Rapportagedatum and Datum for Datum. Any other
            // value leaves query empty.
            switch (((FrmExactGlobe)Formulier).DatumType)
            {
                case ExactGlobeDatum.Rapportagedatum:
                    // The outer select splits the signed saldo into two columns: a positive saldo
                    // goes to Debet and a negative one goes, negated, to Credit. STR(...,53,2)
                    // formats with two decimals and LTRIM removes the left padding. Example: saldo
                    // -125.5 gives Debet "0.00" and Credit "125.50".
                    query = @"Select GrootboekNr 
		                        , Omschrijving 
		                        , Kostenplaatscode 
		                        , KostenplaatsOmschrijving 
		                        , KostenplaatsCategorie01 
		                        , KostenplaatsCategorieOmschrijving01 
		                        , KostenplaatsCategorie02 
		                        , KostenplaatsCategorieOmschrijving02 
		                        , KostenplaatsCategorie03 
		                        , KostenplaatsCategorieOmschrijving03 
		                        , KostenplaatsCategorie04 
		                        , KostenplaatsCategorieOmschrijving04 
		                        , Kostendragercode 
		                        , KostendragerOmschrijving 
		                        , LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet 
		                        , LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit FROM ";
                    // Totals gbkmut per ledger account, cost centre with its four classes, and
                    // cost unit, up to the end of the last day. BalanceCY sums N and C lines from
                    // the begin date and P lines inside the range that are not subtype X.
                    // openBalCY1 sums N, C and P lines before the begin date. Balance accounts
                    // (bal_vw 'B') use both sums and profit-and-loss accounts ('W') use BalanceCY
                    // only. Totals within 0.0001 of zero are dropped. The doubled braces are
                    // string.Format escapes that leave the ODBC literals {d '...'} and {ts '...'}.
                    query += string.Format(@"( SELECT grtbk.reknr as GrootboekNr 
				                        ,grtbk.oms25_0 as Omschrijving 
				                        ,kstpl.kstplcode as Kostenplaatscode 
				                        ,kstpl.oms25_0 as KostenplaatsOmschrijving 
				                        ,c1.costcenterclasscode as KostenplaatsCategorie01 
				                        ,c1.description as KostenplaatsCategorieOmschrijving01 
				                        ,c2.costcenterclasscode as KostenplaatsCategorie02 
				                        ,c2.description as KostenplaatsCategorieOmschrijving02 
				                        ,c3.costcenterclasscode as KostenplaatsCategorie03 
				                        ,c3.description as KostenplaatsCategorieOmschrijving03 
				                        ,c4.costcenterclasscode as KostenplaatsCategorie04 
				                        ,c4.description as KostenplaatsCategorieOmschrijving04 
				                        ,kstdr.kstdrcode as Kostendragercode 
				                        ,kstdr.oms25_0 as KostendragerOmschrijving 
				                        ,CASE WHEN grtbk.bal_vw = 'B' 
					                        THEN BalanceCY + openBalCY1 
					                        ELSE BalanceCY 
					                        END AS Saldo FROM 
				                        ( 
				                        SELECT	gbkmut.reknr 
						                        ,gbkmut.kstplcode 
						                        ,kstpl.class_01 
						                        ,kstpl.class_02 
						                        ,kstpl.class_03 
						                        ,kstpl.class_04 
						                        ,gbkmut.kstdrcode 
						                        ,SUM( CASE WHEN DocDate>={{d '{0}'}} AND (transtype  IN ('N','C')) 
							                        THEN gbkmut.bdr_hfl / 1 
							                        ELSE CASE WHEN DocDate>={{d '{0}'}} AND DocDate <={{ts '{1} 23:59:59'}} AND transtype = 'P' AND ISNULL(Transsubtype,'') <> 'X' 
								                        THEN gbkmut.bdr_hfl / 1 
								                        ELSE 0 
								                        END 
							                        END ) AS BalanceCY 
						                        ,SUM( CASE WHEN DocDate <{{d '{0}'}} AND transtype  IN ('N','C','P') 
							                        THEN gbkmut.bdr_hfl / 1 
							                        ELSE 0 
							                        END) AS openBalCY1 
						                        FROM gbkmut 
						                        LEFT JOIN kstpl ON gbkmut.kstplcode = kstpl.kstplcode 
						                        WHERE DocDate <={{ts '{1} 23:59:59'}} AND gbkmut.ReminderCount < 999 
						                        GROUP BY gbkmut.reknr, gbkmut.kstplcode, kstpl.class_01, kstpl.class_02, kstpl.class_03, kstpl.class_04, gbkmut.kstdrcode
				                        ) t 
				                        JOIN grtbk ON (t.reknr = grtbk.reknr) 
				                        LEFT JOIN kstpl on t.kstplcode = kstpl.kstplcode 
				                        LEFT JOIN costcenterclasses c1 on c1.classid = 1 AND t.class_01 = c1.costcenterclasscode 
				                        LEFT JOIN costcenterclasses c2 on c2.classid = 2 AND t.class_02 = c2.costcenterclasscode 
				                        LEFT JOIN costcenterclasses c3 on c3.classid = 3 AND t.class_03 = c3.costcenterclasscode 
				                        LEFT JOIN costcenterclasses c4 on c4.classid = 4 AND t.class_04 = c4.costcenterclasscode 
				                        LEFT JOIN kstdr on t.kstdrcode = kstdr.kstdrcode 
				                        WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1) >  0.0001 ) OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY ) >  0.0001 )
		                        ) balansVW WHERE saldo <> 0 ORDER BY Grootboeknr, Kostenplaatscode, Kostendragercode"
                        , periodeBegin.Value.ToString("yyyy-MM-dd"), periodeEinde.Value.ToString("yyyy-MM-dd"));
                    break;
                case ExactGlobeDatum.Datum:
                    // Same query as the Rapportagedatum branch, except that filtering and
                    // bucketing use the Datum column instead of DocDate.
                    query = @"Select GrootboekNr 
		                        , Omschrijving 
		                        , Kostenplaatscode 
		                        , KostenplaatsOmschrijving 
		                        , KostenplaatsCategorie01 
		                        , KostenplaatsCategorieOmschrijving01 
		                        , KostenplaatsCategorie02 
		                        , KostenplaatsCategorieOmschrijving02 
		                        , KostenplaatsCategorie03 
		                        , KostenplaatsCategorieOmschrijving03 
		                        , KostenplaatsCategorie04 
		                        , KostenplaatsCategorieOmschrijving04 
		                        , Kostendragercode 
		                        , KostendragerOmschrijving 
		                        , LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet 
		                        , LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit ";
                    query += string.Format(@"FROM ( SELECT grtbk.reknr as GrootboekNr 
				                        ,grtbk.oms25_0 as Omschrijving 
				                        ,kstpl.kstplcode as Kostenplaatscode 
				                        ,kstpl.oms25_0 as KostenplaatsOmschrijving 
				                        ,c1.costcenterclasscode as KostenplaatsCategorie01 
				                        ,c1.description as KostenplaatsCategorieOmschrijving01 
				                        ,c2.costcenterclasscode as KostenplaatsCategorie02 
				                        ,c2.description as KostenplaatsCategorieOmschrijving02 
				                        ,c3.costcenterclasscode as KostenplaatsCategorie03 
				                        ,c3.description as KostenplaatsCategorieOmschrijving03 
				                        ,c4.costcenterclasscode as KostenplaatsCategorie04 
				                        ,c4.description as KostenplaatsCategorieOmschrijving04 
				                        ,kstdr.kstdrcode as Kostendragercode 
				                        ,kstdr.oms25_0 as KostendragerOmschrijving 
				                        ,CASE WHEN grtbk.bal_vw = 'B' 
					                        THEN BalanceCY + openBalCY1 
					                        ELSE BalanceCY 
					                        END AS Saldo FROM 
				                        ( 
				                        SELECT	gbkmut.reknr 
						                        ,gbkmut.kstplcode 
						                        ,kstpl.class_01 
						                        ,kstpl.class_02 
						                        ,kstpl.class_03 
						                        ,kstpl.class_04 
						                        ,gbkmut.kstdrcode 
						                        ,SUM( CASE WHEN Datum>={{d '{0}'}} AND (transtype  IN ('N','C')) 
							                        THEN gbkmut.bdr_hfl / 1 
							                        ELSE CASE WHEN Datum>={{d '{0}'}} AND Datum <={{ts '{1} 23:59:59'}} AND transtype = 'P' AND ISNULL(Transsubtype,'') <> 'X' 
								                        THEN gbkmut.bdr_hfl / 1 
								                        ELSE 0 
								                        END 
							                        END ) AS BalanceCY 
						                        ,SUM( CASE WHEN Datum <{{d '{0}'}} AND transtype  IN ('N','C','P') 
							                        THEN gbkmut.bdr_hfl / 1 
							                        ELSE 0 
							                        END) AS openBalCY1 
						                        FROM gbkmut 
						                        LEFT JOIN kstpl ON gbkmut.kstplcode = kstpl.kstplcode 
						                        WHERE Datum <={{ts '{1} 23:59:59'}} AND gbkmut.ReminderCount < 999 
						                        GROUP BY gbkmut.reknr, gbkmut.kstplcode, kstpl.class_01, kstpl.class_02, kstpl.class_03, kstpl.class_04, gbkmut.kstdrcode
				                        ) t 
				                        JOIN grtbk ON t.reknr = grtbk.reknr 
				                        LEFT JOIN kstpl on t.kstplcode = kstpl.kstplcode 
				                        LEFT JOIN costcenterclasses c1 on c1.classid = 1 AND t.class_01 = c1.costcenterclasscode 
				                        LEFT JOIN costcenterclasses c2 on c2.classid = 2 AND t.class_02 = c2.costcenterclasscode 
				                        LEFT JOIN costcenterclasses c3 on c3.classid = 3 AND t.class_03 = c3.costcenterclasscode 
				                        LEFT JOIN costcenterclasses c4 on c4.classid = 4 AND t.class_04 = c4.costcenterclasscode 
				                        LEFT JOIN kstdr on t.kstdrcode = kstdr.kstdrcode 
				                        WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 ) >  0.0001 ) OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY ) >  0.0001 )
		                        ) balansVW WHERE saldo <> 0 ORDER BY Grootboeknr, Kostenplaatscode, Kostendragercode"
                        , periodeBegin.Value.ToString("yyyy-MM-dd"), periodeEinde.Value.ToString("yyyy-MM-dd"));
                    break;
            }



            // Runs on a third connection; each connection in this method is opened and released
            // separately.
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                SqlCommand com = new SqlCommand(query, con);
                com.CommandTimeout = SQLTimeout;
                var adp = com.ExecuteReader();
                while (adp.Read())
                {
                    var opmaakgegevens = new List<Opmaakgegeven>();
                    // Columns 0 to 13 are exposed to the templates under short codes: a and b for
                    // the account, c and d for the cost centre, cc and co 1 to 4 for the class
                    // code and description, and e and f for the cost unit. NULLs from the left
                    // joins become empty strings, because DBNull converts to an empty string.
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = adp[0].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = adp[1].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = adp[2].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = adp[3].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "cc1", Waarde = adp[4].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "co1", Waarde = adp[5].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "cc2", Waarde = adp[6].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "co2", Waarde = adp[7].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "cc3", Waarde = adp[8].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "co3", Waarde = adp[9].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "cc4", Waarde = adp[10].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "co4", Waarde = adp[11].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "e", Waarde = adp[12].ToString().Trim() });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "f", Waarde = adp[13].ToString().Trim() });

                    // Each of the four output values is produced from its own KlantRelatie
                    // template, applied to the same list of codes.
                    var grootboeknummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                    var grootboekomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                    var kpl = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                    var kplomschr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);
                    // Values follow the column order created at the start. Debet and Credit
                    // (reader columns 14 and 15) skip the templates and keep the two-decimal SQL
                    // text.
                    dt.Rows.Add(new object[] { grootboeknummer, grootboekomschrijving, kpl, kplomschr, adp[14].ToString().Trim(), adp[15].ToString().Trim() });
                }
            }


            return dt;
        }
        /// <summary>
        /// Maps the reporting year onto the Exact fiscal year code using the begin date of period 1
        /// in Perdat for exactBoekjaar. It returns true only when the year must move forward
        /// because the fiscal year starts within the configured start month or earlier. The other
        /// branches step the code one year toward lanlerixBoekjaar and return false. An empty Perdat
        /// result throws at ToString.
        /// </summary>
        private bool BepaalBoekjaar(int lanlerixBoekjaar, ref int exactBoekjaar)
        {
            DateTime? periodeBegin = null;
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                // Expects a Per_fin 1 row for the given code. With no row the scalar is null and
                // the ToString call below throws.
                string sql = string.Format("SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = 1", exactBoekjaar);
                SqlCommand com = new SqlCommand(sql, con);
                com.CommandTimeout = SQLTimeout;
                var waardePeriodeBegin = com.ExecuteScalar();
                periodeBegin = DateTime.Parse(waardePeriodeBegin.ToString());
                con.Close();
                if (periodeBegin.HasValue)
                {
                    // Example: lanlerixBoekjaar 2023 and StartPeriode 3. If period 1 starts
                    // 2023-02-01, then 2 < 4 sets the code to 2024 and returns true. A start of
                    // 2023-05-01 matches no branch.
                    if (periodeBegin.Value.Year == lanlerixBoekjaar && periodeBegin.Value.Month < (KlantRelatie.StartPeriode + 1))
                    {
                        exactBoekjaar = lanlerixBoekjaar + 1;
                        return true;
                    }
                    else if (lanlerixBoekjaar > periodeBegin.Value.Year)
                    {
                        exactBoekjaar = lanlerixBoekjaar + 1;
                        return false;
                    }
                    else if (lanlerixBoekjaar < periodeBegin.Value.Year)
                    {
                        exactBoekjaar = lanlerixBoekjaar - 1;
                        return false;
                    }
                }
            }
            // Reached when the begin year equals lanlerixBoekjaar but its month is after the start
            // month. exactBoekjaar is left unchanged.
            return false;
        }


        /// <summary>
        /// Returns null when a server is configured, otherwise a message key. The selected
        /// administration and the credentials are not checked here.
        /// </summary>
        public override string Validate()
        {
            string melding = null;
            if (string.IsNullOrEmpty(DBServer))
            {
                melding = "GeenExactGlobeServerOpgegeven";
            }
            return melding;
        }

        private void GetAdministraties()
        {
            // Cleared first, so entries from an earlier server or login disappear even when no
            // server is set or the connection fails.
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    // systemBuilder targets master to enumerate databases. dataBuilder gets the
                    // same server, credentials and timeout, and its catalog is set per database in
                    // the loop below.
                    var systemBuilder = new SqlConnectionStringBuilder();
                    var dataBuilder = new SqlConnectionStringBuilder();
                    systemBuilder.DataSource = DBServer;
                    systemBuilder.InitialCatalog = "master";
                    systemBuilder.PersistSecurityInfo = true;
                    dataBuilder.DataSource = DBServer;
                    dataBuilder.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        systemBuilder.UserID = Username;
                        systemBuilder.Password = Password;
                        dataBuilder.UserID = Username;
                        dataBuilder.Password = Password;
                    }
                    else
                    {
                        systemBuilder.IntegratedSecurity = true;
                        dataBuilder.IntegratedSecurity = true;
                    }
                    systemBuilder.ConnectTimeout = SQLTimeout;
                    dataBuilder.ConnectTimeout = SQLTimeout;

                    using (SqlConnection systemcon = new SqlConnection(systemBuilder.ConnectionString))
                    {
                    systemcon.Open();
                    // sp_databases returns one row per database with the name in the first column.
                    // The four system databases are skipped.
                    SqlCommand systemcom = new SqlCommand("sp_databases", systemcon);
                    systemcom.CommandTimeout = SQLTimeout;
                    systemcom.CommandType = CommandType.StoredProcedure;

                    SqlDataReader reader = systemcom.ExecuteReader();
                    while (reader.Read())
                    {
                        string database = reader[0].ToString();
                        if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                            && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                            && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                            && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {

                            // Each database is probed separately. A database without a readable
                            // bedryf table throws, is logged and skipped, so only databases that
                            // answer this query are listed.
                            try
                            {
                                var bedrijfsnaam = string.Empty;
                                dataBuilder.InitialCatalog = database;
                                using (SqlConnection datacon = new SqlConnection(dataBuilder.ConnectionString))
                                {
                                    if (datacon.State == ConnectionState.Closed)
                                    {
                                        datacon.Open();
                                    }
                                    SqlCommand datacom = new SqlCommand("SELECT bedrnm FROM bedryf", datacon);
                                    datacom.CommandTimeout = SQLTimeout;
                                    using (SqlDataReader datareader = datacom.ExecuteReader())
                                    {
                                        while (datareader.Read())
                                        {
                                            // If bedryf has several rows the last name read wins.
                                            // With no rows the display text becomes " (database)".
                                            bedrijfsnaam = datareader[0].ToString().Trim();
                                        }
                                    }
                                }
                                // Added only after the query succeeded, so a failing probe leaves
                                // no entry behind.
                                administraties.Add(database, string.Format("{0} ({1})", bedrijfsnaam, database));
                            }
                            catch (Exception exc)
                            {
                                Logger.Write(exc);

                            }
                        }
                    }
                    }

                }
            }
            catch (Exception exc)
            {
                // Failures to reach master or run sp_databases are shown and logged instead of
                // thrown, leaving the list empty. Using Formulier as owner creates the form if
                // none exists.
                System.Windows.Forms.MessageBox.Show(Formulier, exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(exc);

            }
            // A first selection is taken from dictionary enumeration, not from the sorted
            // Administraties list. An existing selection is kept even when the reload no longer
            // contains it, and ConnectionString then throws at First.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
