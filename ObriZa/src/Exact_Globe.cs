/*
 * Connects the application to Exact Globe ledgers stored in SQL Server and turns their mutations
 * into trial-balance rows. Changing settings in the lazily created form copies the credentials
 * back, rescans the server for databases whose bedryf table can be read, and raises
 * AdministratiesChanged. The chosen display name is later mapped back to its database name to
 * build each connection string. Before reading, VoorbereidenInlezen merges Exact's period table
 * into the stored periods when a client has more than 12 periods. Inlezen then converts the year,
 * derives a begin and end date from perdat, and sums gbkmut amounts per account into debit and
 * credit text columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using BelvaRix;
using ObriZa.Forms;
using ValbeVel;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class Exact_Globe : SQLServerPakketkoppeling
    {
        #region Private variables

        // Variabelen
        FrmExactGlobe formulier = null;
        /// <summary>
        /// Maps database name (key) to the display text "company (database)" (value); Administratie
        /// holds a value, so lookups go from the value back to its key.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        #endregion Private variables

        #region PakketKoppelingBase functions

        /// <summary>
        /// Haalt het formulier op zodat eventuele settings gewijzigd kunnen worden
        /// </summary>
        /// <returns>Kan null zijn als geen settings nodig zijn</returns>
        public override Form Formulier
        {
            get
            {
                // The form is created on first access and reused; the Disposed handler clears the
                // field, so a later access builds a fresh form seeded with the current
                // credentials.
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

        // Eventhandlers
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied back before GetAdministraties, because that rescan and
            // ConnectionString read Username and Password; AdministratiesChanged runs last, so its
            // listeners see the rebuilt list.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the Formulier getter create a new form next time
            // instead of returning a disposed one.
            formulier = null;
        }

        /// <summary>
        /// Connectionstringbuilder om met een database te praten
        /// </summary>
        private string ConnectionString
        {
            get
            {
                // Both checks run before anything is built, so every query method fails with a
                // readable message when no administration or server is configured.
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                var ctb = new SqlConnectionStringBuilder();
                ctb.DataSource = DBServer;
                // Administratie holds the display text, so the database name is the key whose
                // value matches it; First throws InvalidOperationException when the dictionary
                // does not contain that text, for example before GetAdministraties has filled it.
                ctb.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                ctb.PersistSecurityInfo = true;
                // SQL Server authentication is used only when both user name and password are
                // filled in; with either one empty the connection falls back to Windows integrated
                // security.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    ctb.UserID = Username;
                    ctb.Password = Password;
                }
                else
                {
                    ctb.IntegratedSecurity = true;
                }
                // The same SQLTimeout value serves as connect timeout here and as CommandTimeout
                // on each command below.
                ctb.ConnectTimeout = SQLTimeout;
                return ctb.ConnectionString;
            }
        }

        /// <summary>
        /// Read on every access, so a changed server setting takes effect on the next connection
        /// without recreating this object.
        /// </summary>
        private string DBServer { get { return SettingsDBKoppeling.ExactGlobeSQLServer; } }

        /// <summary>
        /// true als de koppeling naar dit pakket inlog vereist
        /// </summary>
        public override bool? RequieresLogin { get { return null; } }

        /// <summary>
        /// Lijst van beschikbare administraties
        /// </summary>
        public override List<string> Administraties { get { return administraties.Values.OrderBy(naam => naam).ToList(); } }

        /// <summary>
        /// Geef het administratiepakket
        /// </summary>
        public override string FinancieelPakket { get { return "Exact Globe"; } }
        
        /// <summary>
        /// Geef de ID voor dit pakket, moet exact overeen komen met de ID in PAKKETID van de APPPAKKET tabel 
        /// </summary>
        public override string PakketID    {  get  {  return "Exact_Globe_sql";  } }

        /// <summary>
        /// Als de licentie van een gebruiker dit financiele pakket toelaat
        /// </summary>
        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTGLB || t == SettingsDBKoppeling.LicentieType.DBALLES);} }

        /// <summary>
        /// Deze wordt aangeroepen voordat de inlezing start.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            // Only clients with more than 12 periods need Exact's extra periods; with 12 or fewer
            // the stored periods are left untouched.
            if (KlantRelatie.AantalPeriodes.Key > 12)
            {
                // Starts from the stored list, so existing entries are kept; rows from perdat are
                // only added and never overwrite an existing year and period pair.
                List<PeriodeItem> periodes = DataUtilities.Opvragen_Periodes(KlantRelatie);

                string sql = "SELECT bkjrcode, per_fin, bgdatum, eddatum FROM perdat";

                using (var conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    var cmd = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout };
                    SqlDataReader rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        // int.Parse and DateTime.Parse throw on empty or non-numeric columns,
                        // which aborts the merge before anything is saved.
                        int jaar = int.Parse(rdr[0].ToString());
                        int periode = int.Parse(rdr[1].ToString());
                        DateTime bgdatum = DateTime.Parse(rdr[2].ToString());
                        DateTime eddatum = DateTime.Parse(rdr[3].ToString());

                        // Als deze er nog niet in zit, toevoegen
                        if (!periodes.Any(x => x.Jaar == jaar && x.Periode == periode))
                            periodes.Add(new PeriodeItem() { Jaar = jaar, Periode = periode, Vanaf = bgdatum, TM = eddatum });
                    }

                    // Saved once, after the reader loop, so all perdat rows are merged before a
                    // single write.
                    DataUtilities.Opslaan_Periodes(KlantRelatie, periodes);
                }
            }
        }
        
        /// <summary>
        /// Inlezen van data
        /// </summary>
        /// <param name="periode">De te gebruiken periode</param>
        /// <param name="jaar">Het te gebruiken jaar</param>
        /// <returns>De ingelezen data</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // The four string columns match the reader columns added at the end, in the same
            // order.
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // Bij SQL Server moet de datum in het formaat yyyy-MM-dd meegegeven worden aan de query.
            DateTime? bgdatum = null; // Begin datum
            DateTime? eddatum = null; // Eind datum

            const string DATUM_FORMAAT = "yyyy-MM-dd";

            try
            {
                // With 12 or fewer periods and a start period set, the Lanlerix year is
                // converted to the Exact fiscal year code.
                if (KlantRelatie.AantalPeriodes.Key <= 12 && KlantRelatie.StartPeriode > 0)
                {
                    // Example: Exact year 2023 with period 1 starting 2022-07-01 and Lanlerix year
                    // 2023: the first call sees 2023 > 2022, sets exactBoekjaar to 2024 and
                    // returns false, so 2024 is queried. When the call returns true, the mapped
                    // year is checked once more; if that year's period 1 also starts in the
                    // Lanlerix year before the month after StartPeriode, the start month setting
                    // cannot be right and StartMaand_Onjuist is raised.
                    int exactBoekjaar = jaar;
                    if (BepaalBoekjaar(jaar, ref exactBoekjaar))
                    {
                        int controleJaar = exactBoekjaar;
                        if (BepaalBoekjaar(jaar, ref controleJaar))
                            throw new DBException(null, "StartMaand_Onjuist");
                    }
                    // jaar is replaced even when BepaalBoekjaar returned false, because its false
                    // branches can still move exactBoekjaar one year up or down.
                    jaar = exactBoekjaar;
                }


                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    // TOP(1) with ascending Per_fin gives the start date of the lowest period in
                    // the year; with no row ExecuteScalar returns null and bgdatum stays empty for
                    // the fallback below.
                    string SQLString = string.Format("SELECT TOP(1) convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} ORDER BY Per_fin ASC", jaar);
                    SqlCommand command = new SqlCommand(SQLString, conn) { CommandTimeout = SQLTimeout };
                    object datum = command.ExecuteScalar();

                    if (datum != null)
                        bgdatum = DateTime.Parse(datum.ToString());

                    conn.Close();
                }

                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    string SQLString = string.Format("SELECT convert(varchar, Eddatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = {1}", jaar, periode);
                    // For the last period, MAX over Per_fin >= periode also covers any later
                    // periods in perdat: with 12 periods and periode 12, the end date becomes the
                    // end of the latest period numbered 12 or higher.
                    if (periode == KlantRelatie.AantalPeriodes.Key)
                        SQLString = string.Format("SELECT convert(varchar, MAX(Eddatum), 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin >= {1}", jaar, periode);
                    SqlCommand command = new SqlCommand(SQLString, conn) { CommandTimeout = SQLTimeout };

                    object datum = command.ExecuteScalar();
                    // MAX yields one row holding NULL when nothing matches, so DBNull is checked
                    // as well as null.
                    if (datum != null && datum != DBNull.Value)
                        eddatum = DateTime.Parse(datum.ToString());

                    conn.Close();
                }

            }
            catch (Exception ex)
            {
                // Any failure while mapping the year or reading period dates, including the
                // StartMaand_Onjuist DBException thrown above, is wrapped in a DBException with
                // key Bepalen_Periode.
                throw new DBException(ex, "Bepalen_Periode");
            }


            // Without a perdat row, the year is assumed to start on 1 January of the possibly
            // converted jaar.
            if (!bgdatum.HasValue)
                bgdatum = new DateTime(jaar, 1, 1);

            // Speciaal. De einddatum is altijd op het einde van een maand
            if (!eddatum.HasValue)
            {
                // Periods above 12 are clamped because DateTime months run from 1 to 12; periode
                // 13 in 2023 becomes 12, and 2023-12-01 plus one month minus one day gives
                // 2023-12-31. The clamped periode is also what BepaalDatumsVanuitPeriode receives.
                if (periode > 12)
                    periode = 12;
                eddatum = new DateTime(jaar, periode, 1).AddMonths(1).AddDays(-1);
            }
            // The fallbacks above ensure both dates have a value going in; both are passed by ref,
            // and the query below reads .Value, so they must still hold a value afterwards.
            SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref bgdatum, ref eddatum);


            // Het zoeken van alle grootboekrekeningen tot een bepaalde datum met balans
            string SQLStringB = "";

            // The settings form is created here when it does not exist yet; the setting decides
            // whether DocDate or Datum filters the mutations.
            switch (((FrmExactGlobe)Formulier).DatumType)
            {
                // Both cases build the same query and differ only in the date column that filters
                // mutations: DocDate here, Datum in the other case.
                case ExactGlobeDatum.Rapportagedatum:
                    {
                        // For each account in gbkmut up to the end date, BalanceCY sums types N
                        // and C from the begin date, plus type P inside the range when
                        // ExactGlobeFilter holds; openBalCY1 sums N, C and P before the begin date
                        // when ExactGlobeFilterBeginBalans holds. Balance accounts (bal_vw 'B')
                        // add the opening parts, others keep BalanceCY. Rows with ReminderCount
                        // 999 or more and near-zero totals are dropped. A positive saldo goes to
                        // Debet and a negative one, sign flipped, to Credit as text with two
                        // decimals: -150.5 gives Debet 0.00 and Credit 150.50. Both filter
                        // settings are pasted in as raw SQL conditions.
                        SQLStringB = "Select GrootboekNr " +
                                    ", Omschrijving " +
                                    ", LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet " +
                                    ", LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit " +
                                    "FROM " +
                                        "(SELECT " +
                                        "grtbk.bal_vw " +
                                        ",grtbk.subtotrek " +
                                        ",grtbk.reknr as GrootboekNr " +
                                        ",grtbk.oms25_0 as Omschrijving " +
                                        ",CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1 + openBalCY2 " +
                                        "ELSE BalanceCY END AS Saldo " +
                            // -------------------------------------------------------
                                        "FROM " +
                                        "(SELECT " +
                                        "gbkmut.reknr " +
                            // Berekenen jaar
                                        ",SUM( CASE WHEN DocDate>={d '" + bgdatum.Value.ToString(DATUM_FORMAAT) + "'} AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1 " +
                                            " ELSE CASE WHEN DocDate>={d '" + bgdatum.Value.ToString(DATUM_FORMAAT) + "'} AND DocDate <={ts '" + eddatum.Value.ToString(DATUM_FORMAAT) + " 23:59:59'} AND transtype = 'P' AND " + SettingsDBKoppeling.ExactGlobeFilter + " THEN gbkmut.bdr_hfl / 1 ELSE 0 END END ) AS BalanceCY " +
                                        ",SUM( CASE WHEN DocDate <{d '" + bgdatum.Value.ToString(DATUM_FORMAAT) + "'} AND transtype  IN ('N','C','P') AND " + SettingsDBKoppeling.ExactGlobeFilterBeginBalans + " THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY1 " +
                                        ",SUM( CASE WHEN DocDate >={d '" + bgdatum.Value.ToString(DATUM_FORMAAT) + "'} AND DocDate <{d '" + bgdatum.Value.ToString(DATUM_FORMAAT) + "'} AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY2 " +
                            // -------------------------------------------------------
                                        "FROM gbkmut WITH (NOLOCK) WHERE DocDate <={ts '" + eddatum.Value.ToString(DATUM_FORMAAT) + " 23:59:59'} AND gbkmut.ReminderCount < 999 " +
                                        "GROUP BY gbkmut.reknr) t JOIN grtbk WITH (NOLOCK) ON (t.reknr = grtbk.reknr) " +
                                        "WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 + t.openBalCY2) >  0.0001 ) OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY + t.openBalCY2) >  0.0001 ) " +
                                        "UNION " +
                                        "SELECT " +
                                        "grtbk.bal_vw " +
                                        ",grtbk.subtotrek " +
                                        ",grtbk.reknr " +
                                        ",grtbk.oms25_0 " +
                                        ",0 AS Saldo " +
                                        "FROM grtbk WITH (NOLOCK) WHERE grtbk.subtotrek IN ('L','J') " +
                                    ") balansVW " +
                                    "WHERE saldo <> 0 ORDER BY Grootboeknr";
                    }
                    break;
                case ExactGlobeDatum.Datum:
                    {
                        // This is the same query as the Rapportagedatum case with Datum in place
                        // of DocDate, so keeping the two in step means editing both.
                        SQLStringB = "Select GrootboekNr " +
                                    ", Omschrijving " +
                                    ", LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet " +
                                    ", LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit " +
                                    "FROM " +
                                        "(SELECT " +
                                        "grtbk.bal_vw " +
                                        ",grtbk.subtotrek " +
                                        ",grtbk.reknr as GrootboekNr " +
                                        ",grtbk.oms25_0 as Omschrijving " +
                                        ",CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1 + openBalCY2 " +
                                        "ELSE BalanceCY END AS Saldo " +
                            // -------------------------------------------------------
                                        "FROM " +
                                        "(SELECT " +
                                        "gbkmut.reknr " +
                            // Berekenen jaar
                                        ",SUM( CASE WHEN Datum>={d '" + bgdatum.Value.ToString(DATUM_FORMAAT) + "'} AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1 " +
                                            " ELSE CASE WHEN Datum>={d '" + bgdatum.Value.ToString(DATUM_FORMAAT) + "'} AND Datum <={ts '" + eddatum.Value.ToString(DATUM_FORMAAT) + " 23:59:59'} AND transtype = 'P' AND " + SettingsDBKoppeling.ExactGlobeFilter + " THEN gbkmut.bdr_hfl / 1 ELSE 0 END END ) AS BalanceCY " +
                                        ",SUM( CASE WHEN Datum <{d '" + bgdatum.Value.ToString(DATUM_FORMAAT) + "'} AND transtype  IN ('N','C','P') AND " + SettingsDBKoppeling.ExactGlobeFilterBeginBalans + " THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY1 " +
                                        ",SUM( CASE WHEN Datum >={d '" + bgdatum.Value.ToString(DATUM_FORMAAT) + "'} AND Datum <{d '" + bgdatum.Value.ToString(DATUM_FORMAAT) + "'} AND transtype  IN ('N','C','P') THEN gbkmut.bdr_hfl / 1  ELSE 0 END) AS openBalCY2 " +
                            // -------------------------------------------------------
                                        "FROM gbkmut WITH (NOLOCK) WHERE Datum <={ts '" + eddatum.Value.ToString(DATUM_FORMAAT) + " 23:59:59'} AND gbkmut.ReminderCount < 999 " +
                                        "GROUP BY gbkmut.reknr) t JOIN grtbk WITH (NOLOCK) ON (t.reknr = grtbk.reknr) " +
                                        "WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 + t.openBalCY2) >  0.0001 ) OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY + t.openBalCY2) >  0.0001 ) " +
                                        "UNION " +
                                        "SELECT " +
                                        "grtbk.bal_vw " +
                                        ",grtbk.subtotrek " +
                                        ",grtbk.reknr " +
                                        ",grtbk.oms25_0 " +
                                        ",0 AS Saldo " +
                                        "FROM grtbk WITH (NOLOCK) WHERE grtbk.subtotrek IN ('L','J') " +
                                    ") balansVW " +
                                    "WHERE saldo <> 0 ORDER BY Grootboeknr";
                    }
                    break;
            }

            // The query runs on a fresh connection; each row is trimmed and added as strings, so
            // an empty result yields an empty table that still has the four columns.
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                SqlCommand command = new SqlCommand(SQLStringB, conn) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    dt.Rows.Add(reader[0].ToString().Trim(),
                                    reader[1].ToString().Trim(),
                                    reader[2].ToString().Trim(),
                                    reader[3].ToString().Trim());
                }
            }

            return dt;
        }

        /// <summary>
        /// Valideer instellingen voor databasetype
        /// </summary>
        /// <returns>null als de validatie goed is, foutmelding als dat niet goed is</returns>
        public override string Validate()
        {
            string validatie = null;
            // Only the server is checked; empty credentials are accepted because ConnectionString
            // then uses integrated security.
            if (string.IsNullOrEmpty(DBServer))
            {
                validatie = "GeenExactGlobeServerOpgegeven";
            }
            
            return validatie;
        }

        #endregion PakketKoppelingBase functions

        #region Private functions
        /// <summary>
        /// Finds the Exact fiscal year code that matches a Lanlerix year using the start date of
        /// period 1. It returns true only when that start lies in the given year, in or before the
        /// month after StartPeriode; exactBoekjaar then becomes the next year.
        /// </summary>
        private bool BepaalBoekjaar(int lanlerixBoekjaar, ref int exactBoekjaar)
        {
            DateTime? bgdatum = null;

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                string SQLString = string.Format("SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = 1", exactBoekjaar);
                SqlCommand command = new SqlCommand(SQLString, conn) { CommandTimeout = SQLTimeout };
                object datum = command.ExecuteScalar();
                if (datum != null)
                    bgdatum = DateTime.Parse(datum.ToString());

                conn.Close();

                if (bgdatum.HasValue)
                {
                    // Example: with StartPeriode 3 and period 1 starting in March 2023, Lanlerix
                    // year 2023 maps to Exact year 2024.
                    if (bgdatum.Value.Year == lanlerixBoekjaar && bgdatum.Value.Month < KlantRelatie.StartPeriode + 1)
                    {
                        exactBoekjaar = lanlerixBoekjaar + 1;
                        return true;
                    }
                    // When period 1 starts in an earlier year than the Lanlerix year, the next
                    // Exact year is set as the guess and false is returned.
                    if (lanlerixBoekjaar > bgdatum.Value.Year)
                    {
                        exactBoekjaar = lanlerixBoekjaar + 1;
                        return false;
                    }
                    // When period 1 starts in a later year than the Lanlerix year, the previous
                    // Exact year is set and false is returned.
                    if (lanlerixBoekjaar < bgdatum.Value.Year)
                    {
                        exactBoekjaar = lanlerixBoekjaar - 1;
                        return false;
                    }
                }
            }

            // Reached with exactBoekjaar unchanged when perdat has no period 1 for that year, or
            // when the start lies in the Lanlerix year but in or after the month following
            // StartPeriode.
            return false;
        }

        /// <summary>
        /// Rebuilds the list from scratch: it lists the server's databases through master, skips
        /// the four system databases, and keeps each database where reading bedrnm from bedryf
        /// succeeds.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder sqlConnectionCTB = new SqlConnectionStringBuilder();
                    // A second builder is needed because its InitialCatalog is switched to each
                    // candidate database while the first stays on master.
                    SqlConnectionStringBuilder sqlAdministraties = new SqlConnectionStringBuilder();


                    sqlConnectionCTB.DataSource = DBServer;
                    sqlConnectionCTB.InitialCatalog = "master";
                    sqlConnectionCTB.PersistSecurityInfo = true;

                    sqlAdministraties.DataSource = DBServer;
                    sqlAdministraties.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        sqlConnectionCTB.UserID = Username;
                        sqlConnectionCTB.Password = Password;

                        sqlAdministraties.UserID = Username;
                        sqlAdministraties.Password = Password;
                    }
                    else
                    {
                        sqlConnectionCTB.IntegratedSecurity = true;
                        sqlAdministraties.IntegratedSecurity = true;
                    }

                    sqlConnectionCTB.ConnectTimeout = SQLTimeout;
                    sqlAdministraties.ConnectTimeout = SQLTimeout;

                    using (SqlConnection conn = new SqlConnection(sqlConnectionCTB.ConnectionString))
                    {
                    conn.Open();

                    SqlCommand command = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                    command.CommandType = CommandType.StoredProcedure;

                    SqlDataReader reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        string databaseNaam = reader[0].ToString();


                        if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) && 
                            !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && 
                            !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // aanvullende check dat het een tabel BEDRYF bevat

                            try
                            {
                                // bedrijfNaam stays empty when bedryf has no rows, which gives a
                                // display text of " (dbname)"; when there are several rows, the
                                // last one read wins.
                                string bedrijfNaam = string.Empty;

                                sqlAdministraties.InitialCatalog = databaseNaam;
                                using (SqlConnection conn2 = new SqlConnection(sqlAdministraties.ConnectionString))
                                {
                                    if (conn2.State == ConnectionState.Closed)
                                    {
                                        conn2.Open();
                                    }

                                    SqlCommand commandbedryf = new SqlCommand("SELECT bedrnm FROM bedryf", conn2) { CommandTimeout = SQLTimeout };
                                    using (SqlDataReader readerbedrf = commandbedryf.ExecuteReader())
                                    {
                                        while (readerbedrf.Read())
                                        {
                                            bedrijfNaam = readerbedrf[0].ToString().Trim();
                                        }
                                    }
                                }

                                administraties.Add(databaseNaam,
                                    string.Format("{0} ({1})", bedrijfNaam, databaseNaam));
                            }
                            catch (Exception ex)
                            {
                                // Databases without a readable bedryf table throw inside this try,
                                // are logged and left out, and the scan continues with the next
                                // database.
                                Logger.Write(ex);
                            }
                        }
                    }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure outside the per-database try, such as opening master, shows a message
                // box owned by Formulier, which creates the form if it does not exist yet; entries
                // added before the failure stay in the list.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }
            // When nothing is selected yet, the first value the dictionary enumerates becomes the
            // selection, so ConnectionString can resolve a database right after a scan.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }

        }
        #endregion Private functions
    }
}
