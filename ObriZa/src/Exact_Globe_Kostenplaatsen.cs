/*
 * Reads ledger balances per general-ledger account, cost center and cost carrier from SQL Server
 * databases, treating each database on the configured server as one administration.
 * GetAdministraties builds a map from database name to a display text, and ConnectionString maps
 * the selected display text back to its database. Inlezen first fixes a begin and end date for the
 * requested period and year from the Perdat table, then runs one aggregate query and turns each
 * row into formatted text columns. The settings form feeds credentials back into this object, and
 * every change reloads the administration list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BelvaRix;
using ValbeVel;
using ObriZa.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class Exact_Globe_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        //weergave formulier
        private FrmExactGlobe formulier;
        /// <summary>
        /// Creates the form on first access and wires its events, so any read of this property,
        /// including the owner argument of the warning box in GetAdministraties and the date choice
        /// in Inlezen, may construct it.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmExactGlobe();
                    // After the form is disposed the field is reset, so the next access builds a
                    // fresh form that again carries the current credentials.
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Takes the credentials typed in the form, rebuilds the administration list with them, and
        /// only then signals that the administrations changed, so listeners see the new list.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        /// <summary>
        /// Key is the database name and value is the display text "company name (database)".
        /// Administratie holds such a display text, not the key.
        /// </summary>
        private Dictionary<String, String> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Both guards throw before the builder is used, so every database call in Inlezen,
        /// BepaalBoekjaar and VoorbereidenInlezen needs a selected administration and a configured
        /// server.
        /// </summary>
        private String ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(this.Administratie)) { throw new Exception("Selecteer eerst een administratie"); }
                if (String.IsNullOrEmpty(DBServer)) { throw new Exception("Er is geen Sql-server opgegeven"); }

                SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder();
                connectionStringBuilder.DataSource = DBServer;
                // Looks up the database by display text. If the selected text is not in the
                // current map, for example after a reload, First throws InvalidOperationException.
                connectionStringBuilder.InitialCatalog = this.administraties.First(a => a.Value.Equals(this.Administratie)).Key;
                connectionStringBuilder.PersistSecurityInfo = true;

                // Credentials are used only when both user name and password are filled in; if
                // either is empty the connection falls back to Windows integrated security.
                if (!String.IsNullOrEmpty(this.Username) && !String.IsNullOrEmpty(this.Password))
                {
                    connectionStringBuilder.UserID = this.Username;
                    connectionStringBuilder.Password = this.Password;
                }
                else
                {
                    connectionStringBuilder.IntegratedSecurity = true;
                }

                connectionStringBuilder.ConnectTimeout = SQLTimeout;

                return connectionStringBuilder.ConnectionString;
            }
        }
        private String DBServer
        {
            get { return SettingsDBKoppeling.ExactGlobeSQLServer; }
        }

        public enum ExactGlobeDatumKostenplaatsen { Datum, Rapportagedatum }

        //PakketKoppeling

        public override Boolean Beschikbaar
        {
            // Available when the license list holds either the Exact Globe license or the
            // all-packages license.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTGLB || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override Boolean? RequieresLogin
        {
            get { return null; }
        }
        public override List<String> Administraties
        {
            // The map's values sorted by name; the keys never leave this class.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }
        public override String FinancieelPakket
        {
            get { return "Exact Globe"; }
        }
        public override String PakketID
        {
            get { return "Exact_Globe_sql"; }
        }
        public override bool InclusiefKostendragers
        {
            get { return true; }
        }

        //UI
        public override void VoorbereidenInlezen()
        {
            //niet alle administraties gebruiken periodes voor boekhousingsperioden (is per administratie en verschilt dus ook per jaar), daarvoor kunnen de inlezenperiodes worden gebruikt.
            if (KlantRelatie.AantalPeriodes.Key > 12)
            {
                // Starts from the stored period list and only adds to it, so manually entered
                // periods are never overwritten by the database values.
                List<PeriodeItem> periodeItems = DataUtilities.Opvragen_Periodes(KlantRelatie); //eerder bepaalde periodeItems blijven staan
                //haal nu extra periodesgegeven op, wijzig de handenmatig onlangs vastgelegde lijst hieraan
                String query =
                    "SELECT bkjrcode, per_fin, bgdatum, eddatum FROM perdat";


                using (SqlConnection connectie = new SqlConnection(this.ConnectionString))
                {
                    connectie.Open();
                    SqlCommand command = new SqlCommand(query, connectie) { CommandTimeout = SQLTimeout };
                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // Columns are read by position from the SELECT above: year, period number,
                        // begin date and end date. A value that does not parse throws out of the
                        // method.
                        int jaar = int.Parse(reader[0].ToString());
                        int periode = int.Parse(reader[1].ToString());
                        DateTime bgdatum = DateTime.Parse(reader[2].ToString());
                        DateTime eddatum = DateTime.Parse(reader[3].ToString());

                        // A year and period pair already in the list is skipped. For example, a
                        // stored entry for 2023 period 13 keeps its own dates even when perdat has
                        // different ones.
                        if (!periodeItems.Any(x => x.Jaar == jaar && x.Periode == periode))
                            periodeItems.Add(new PeriodeItem() { Jaar = jaar, Periode = periode, Vanaf = bgdatum, TM = eddatum });
                    }

                    // Saved inside the using block, so the list is stored only when the whole read
                    // succeeded.
                    DataUtilities.Opslaan_Periodes(KlantRelatie, periodeItems);
                }
            }
        }

        /// <summary>
        /// Returns one row per account, cost center and cost carrier whose balance is not zero,
        /// with the debit and credit amounts as text that has two decimals.
        /// </summary>
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {
            DataTable financieel = new DataTable();
            // The table has six string columns. The cost carrier code and name from the query are
            // not stored here; they only serve as inputs to the formatting step.
            financieel.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)), new DataColumn("Omschrijving", typeof(String)), new DataColumn("Kostenplaatscode", typeof(String)), new DataColumn("Kostenplaatsomschrijving", typeof(String)), new DataColumn("Debet", typeof(String)), new DataColumn("Credit", typeof(String)) });

            // bepaal de periode
            DateTime? begindatum = null;
            DateTime? einddatum = null;
            try
            {
                // The year shift only applies to clients with at most 12 periods and a start month
                // set. Longer period schemes use the requested year as it is.
                if (KlantRelatie.AantalPeriodes.Key <= 12 && KlantRelatie.StartPeriode > 0)
                {
                    int boekjaar = jaar;
                    // When the first call moves the year forward, a second call checks the
                    // following year as well. If that also reports a shift, the start month cannot
                    // be matched to the books and the read stops with StartMaand_Onjuist.
                    if (BepaalBoekjaar(jaar, ref boekjaar))
                    {
                        int controleJaar = boekjaar;
                        if (BepaalBoekjaar(jaar, ref controleJaar))
                        {
                            throw new DBException(null, "StartMaand_Onjuist");
                        }
                    }
                    // From here on jaar is the year of the books, used in every Perdat query and
                    // in the fallbacks below.
                    jaar = boekjaar;
                }
                using (SqlConnection connectie = new SqlConnection(this.ConnectionString))
                {
                    connectie.Open();

                    // The begin date is the start of the lowest period of the year, so a year
                    // whose periods begin on 1 July starts on 1 July.
                    String query = String.Format("SELECT TOP(1) convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} ORDER BY Per_fin ASC", jaar);

                    SqlCommand command = new SqlCommand(query, connectie) { CommandTimeout = SQLTimeout };
                    Object result = command.ExecuteScalar();
                    // When no row exists, ExecuteScalar returns null and ToString throws. The
                    // catch below then rethrows it as a Bepalen_Periode error, so the read stops
                    // there.
                    begindatum = DateTime.Parse(result.ToString());

                    connectie.Close();
                }

                using (SqlConnection connectie = new SqlConnection(this.ConnectionString))
                {
                    connectie.Open();
                
                    String query = String.Format("SELECT convert(varchar, Eddatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = {1}", jaar, periode);

                    // For the last period the end date is the latest end over that period and all
                    // higher ones. For example, with 12 periods and period 12 asked, a period 13
                    // in Perdat moves the end date to the end of period 13.
                    if (periode == this.KlantRelatie.AantalPeriodes.Key)
                        query = String.Format("SELECT convert(varchar, MAX(Eddatum), 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin >= {1}", jaar, periode);

                    SqlCommand command = new SqlCommand(query, connectie) { CommandTimeout = SQLTimeout };
                    Object result = command.ExecuteScalar();
                    // A missing row (or a DBNull from MAX) leaves einddatum null, and the
                    // month-based fallback below then applies.
                    if (result != null && result != DBNull.Value)
                        einddatum = DateTime.Parse(result.ToString());

                    connectie.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the year or date steps, including the StartMaand_Onjuist error,
                // is wrapped here under the Bepalen_Periode key with the original exception
                // attached.
                throw new DBException(ex, "Bepalen_Periode");
            }

            //Fallback
            if (begindatum == null)
                begindatum = new DateTime(jaar, 1, 1);

            //Fallback
            if (einddatum == null)
            {
                // The end of the month numbered by the period, capped at 12. For example, period 2
                // of 2024 gives 1 February, then 1 March, then 29 February.
                if (periode > 12) periode = 12;
                System.DateTime tempDateTime = new DateTime(jaar, periode, 1);
                tempDateTime = tempDateTime.AddMonths(1);
                tempDateTime = tempDateTime.AddDays(-1);
                einddatum = tempDateTime;
            }

            //SC-49853 statische methode om de datums te bepalen.
            SettingsDBKoppeling.BepaalDatumsVanuitPeriode(this.KlantRelatie, periode, jaar, ref begindatum, ref einddatum);

            // bepaal de query        
            String query2 = String.Empty;
            // The date column used for filtering comes from the form's choice. Any other value
            // leaves the query empty.
            switch (((FrmExactGlobe)Formulier).DatumType)
            {
                case ExactGlobeDatum.Rapportagedatum:
                    // The inner query groups mutations up to the end date by account, cost center
                    // and cost carrier. BalanceCY takes N and C rows from the begin date on, plus
                    // P rows inside the period that pass the configured filter. openBalCY1 takes
                    // N, C and P rows before the begin date that pass the opening-balance filter.
                    // Balance accounts ('B') add both, while profit-and-loss accounts ('W') use
                    // only BalanceCY. For example, a balance of -150.5 gives Debet "0.00" and
                    // Credit "150.50".
                    query2 = "Select GrootboekNr " +
                           ", Omschrijving " +
                           ", Kostenplaatscode " +
                           ", KostenplaatsOmschrijving " +
                           ", Kostendragercode " +
                           ", KostendragerOmschrijving " +
                           ", LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet " +
                           ", LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit " +
                " FROM ( " +
                " SELECT grtbk.reknr as GrootboekNr " +
                " ,grtbk.oms25_0 as Omschrijving " +
                " ,kstpl.kstplcode as Kostenplaatscode " +
                " ,kstpl.oms25_0 as KostenplaatsOmschrijving " +
                " ,kstdr.kstdrcode as Kostendragercode " +
                " ,kstdr.oms25_0 as KostendragerOmschrijving " +
                " ,CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1 " +
                                                 " ELSE BalanceCY " +
                " END AS Saldo " +
                " FROM ( " +
                " SELECT\t" +
                "gbkmut.reknr" +
                " ,gbkmut.kstplcode" +
                " ,gbkmut.kstdrcode" +
                " ,SUM( CASE WHEN DocDate>={d '" + begindatum.Value.ToString("yyyy-MM-dd") + "'} AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1 " +
                            " ELSE CASE WHEN DocDate>={d '" + begindatum.Value.ToString("yyyy-MM-dd") + "'} AND DocDate <={ts '" + einddatum.Value.ToString("yyyy-MM-dd") + " 23:59:59'} AND transtype = 'P' AND " + SettingsDBKoppeling.ExactGlobeFilter + " THEN gbkmut.bdr_hfl / 1" +
                                        " ELSE 0" +
                                        " END" +
                            " END ) AS BalanceCY" +
                " ,SUM( CASE WHEN DocDate <{d '" + begindatum.Value.ToString("yyyy-MM-dd") + "'} AND transtype  IN ('N','C','P') AND " + SettingsDBKoppeling.ExactGlobeFilterBeginBalans + " THEN gbkmut.bdr_hfl / 1 " +
                                        " ELSE 0" +
                            " END) AS openBalCY1" +
                " FROM gbkmut WITH (NOLOCK)" +
                " WHERE DocDate <={ts '" + einddatum.Value.ToString("yyyy-MM-dd") + " 23:59:59'} AND gbkmut.ReminderCount < 999" +
                " GROUP BY gbkmut.reknr,gbkmut.kstplcode, gbkmut.kstdrcode) t" + // cijfers overgenomen uit exact
                " JOIN grtbk WITH (NOLOCK) ON (t.reknr = grtbk.reknr)" +
                " LEFT JOIN kstpl WITH (NOLOCK) on t.kstplcode = kstpl.kstplcode" +
                " LEFT JOIN kstdr WITH (NOLOCK) on t.kstdrcode = kstdr.kstdrcode" +
                " WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1) >  0.0001 )" +
                " OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY ) >  0.0001 )" +
                " ) balansVW" +
                " WHERE saldo <> 0" +
                " ORDER BY Grootboeknr, Kostenplaatscode, Kostendragercode";
                    break;
                // The same query as above, but it filters on the Datum column instead of DocDate.
                case ExactGlobeDatum.Datum:
                    query2 = "Select GrootboekNr " +
                     ", Omschrijving " +
                     ", Kostenplaatscode " +
                     ", KostenplaatsOmschrijving " +
                     ", Kostendragercode " +
                     ", KostendragerOmschrijving " +
                     ", LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet " +
                     ", LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit " +
                    "FROM ( " +
                    "SELECT grtbk.reknr as GrootboekNr " +
                    ",grtbk.oms25_0 as Omschrijving " +
                    ",kstpl.kstplcode as Kostenplaatscode " +
                    ",kstpl.oms25_0 as KostenplaatsOmschrijving " +
                    ",kstdr.kstdrcode as Kostendragercode " +
                    ",kstdr.oms25_0 as KostendragerOmschrijving " +
                    ",CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1 " +
                    "ELSE BalanceCY " +
                    "END AS Saldo " +
                    "FROM ( " +
                    "SELECT gbkmut.reknr " +
                    ",gbkmut.kstplcode" +
                    " ,gbkmut.kstdrcode" +
                    " ,SUM( CASE WHEN Datum>={d '" + begindatum.Value.ToString("yyyy-MM-dd") + "'} AND (transtype  IN ('N','C')) THEN gbkmut.bdr_hfl / 1 " +
                                " ELSE CASE WHEN Datum>={d '" + begindatum.Value.ToString("yyyy-MM-dd") + "'} AND Datum <={ts '" + einddatum.Value.ToString("yyyy-MM-dd") + " 23:59:59'} AND transtype = 'P' AND " + SettingsDBKoppeling.ExactGlobeFilter + " THEN gbkmut.bdr_hfl / 1" +
                                            " ELSE 0" +
                                            " END" +
                                " END ) AS BalanceCY" +
                    " ,SUM( CASE WHEN Datum <{d '" + begindatum.Value.ToString("yyyy-MM-dd") + "'} AND transtype  IN ('N','C','P') AND " + SettingsDBKoppeling.ExactGlobeFilterBeginBalans+ " THEN gbkmut.bdr_hfl / 1 " +
                                                                " ELSE 0" +
                                " END) AS openBalCY1" +
                    " FROM gbkmut WITH (NOLOCK)" +
                    " WHERE Datum <={ts '" + einddatum.Value.ToString("yyyy-MM-dd") + " 23:59:59'} AND gbkmut.ReminderCount < 999" +
                    " GROUP BY gbkmut.reknr, gbkmut.kstplcode, gbkmut.kstdrcode) t" + // cijfers overgenomen uit exact
                    " JOIN grtbk WITH (NOLOCK) ON t.reknr = grtbk.reknr" +
                    " LEFT JOIN kstpl WITH (NOLOCK) on t.kstplcode = kstpl.kstplcode" +
                    " LEFT JOIN kstdr WITH (NOLOCK) on t.kstdrcode = kstdr.kstdrcode" +
                    " WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 ) >  0.0001 )" +
                    " OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY ) >  0.0001 )" +
                    " ) balansVW" +
                    " WHERE saldo <> 0" +
                    " ORDER BY Grootboeknr, Kostenplaatscode, Kostendragercode";
                    break;
                // With no matching case, query2 stays empty and executing it below fails.
                default:
                    break;
            }

            // voer de query uit
            using (SqlConnection connectie = new SqlConnection(this.ConnectionString))
            {
                connectie.Open();
                // The reader is read by column position in the order of the outer SELECT: account,
                // account name, cost center, cost center name, cost carrier, cost carrier name,
                // debit, credit.
                SqlCommand command = new SqlCommand(query2, connectie) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    String grootboeknummer_brut = reader[0].ToString().Trim();
                    String grootboekoms_brut = reader[1].ToString().Trim();
                    String kostenpltscode_brut = reader[2].ToString().Trim();
                    String kostenpltoms_brut = reader[3].ToString().Trim();
                    String kostendrgrcode_brut = reader[4].ToString().Trim();
                    String kostendrgroms_brut = reader[5].ToString().Trim();
                    
                    // Each output text comes from the client's format pattern, which can combine
                    // any of the six raw values, so the stored account number can include, for
                    // example, the cost center code.
                    String grootboeknummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboeknummer_brut, grootboekoms_brut, kostenpltscode_brut, kostenpltoms_brut, kostendrgrcode_brut, kostendrgroms_brut);
                    String grootboekoms = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboeknummer_brut, grootboekoms_brut, kostenpltscode_brut, kostenpltoms_brut, kostendrgrcode_brut, kostendrgroms_brut);
                    String kostenpltscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboeknummer_brut, grootboekoms_brut, kostenpltscode_brut, kostenpltoms_brut, kostendrgrcode_brut, kostendrgroms_brut);
                    String kostenpltoms = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboeknummer_brut, grootboekoms_brut, kostenpltscode_brut, kostenpltoms_brut, kostendrgrcode_brut, kostendrgroms_brut);
                    // Debet and credit are taken as the query formatted them, only trimmed.
                    financieel.Rows.Add(new Object[] { grootboeknummer, grootboekoms, kostenpltscode, kostenpltoms, reader[6].ToString().Trim(), reader[7].ToString().Trim() });
                }
            }

            return financieel;
        }
        //retourneert true als Lanlerixboekjaar niet overeenkomt met het exactboekjaar geven door de gebruiker
        //met StartMaand maakt met een periode uit een vorig boekjaar gezien kan worden en dus boekjaartwaarde kan bepalen
        private Boolean BepaalBoekjaar(int lanlerixBoekjaar, ref int exactBoekjaar)
        {
            // This returns true and sets exactBoekjaar to lanlerixBoekjaar + 1 when period 1 of the
            // given year starts in lanlerixBoekjaar no later than month StartPeriode. Example:
            // StartPeriode 7 and a first period beginning in April 2023 for year 2023 gives 4 < 8,
            // so exactBoekjaar becomes 2024. When the years differ, it shifts the year one step
            // toward that start year and returns false.
            DateTime? BegindatumEersteperiode = null;
            // The query uses ConnectionString, so it throws the same way when no administration is
            // selected.
            using (SqlConnection connectie = new SqlConnection(this.ConnectionString))
            {
                connectie.Open();

                //geef datum van eerste periode van gekozen boekjaar
                String query = String.Format("SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = {1}", exactBoekjaar, 1);

                SqlCommand command = new SqlCommand(query, connectie) { CommandTimeout = SQLTimeout };
                Object result = command.ExecuteScalar();
                // A year with no period 1 in Perdat makes ExecuteScalar return null, and ToString
                // then throws here.
                BegindatumEersteperiode = DateTime.Parse(result.ToString());

                connectie.Close();
            }

            if (BegindatumEersteperiode != null)
            {
                //komt het boekjaar overeen?
                if ((BegindatumEersteperiode.Value.Year == lanlerixBoekjaar) && (BegindatumEersteperiode.Value.Month < this.KlantRelatie.StartPeriode + 1))
                {
                    exactBoekjaar = lanlerixBoekjaar + 1;
                    return true;
                }
                // These two branches only apply when the calendar year of period 1 differs from
                // the requested year.
                if (lanlerixBoekjaar > BegindatumEersteperiode.Value.Year)
                {
                    exactBoekjaar = lanlerixBoekjaar + 1;
                    return false;
                }
                if (lanlerixBoekjaar < BegindatumEersteperiode.Value.Year)
                {
                    exactBoekjaar = lanlerixBoekjaar - 1;
                    return false;
                }
            }

            // Also reached when the years match but period 1 starts after the start month, and
            // then exactBoekjaar keeps its value.
            return false;
        }

        //overig
        public override string Validate()
        {
            // Returns a resource key on error and null when the settings are usable. Only the
            // server setting is checked.
            String foutmelding = null;
            if (String.IsNullOrEmpty(DBServer))
            {
                foutmelding = "GeenExactGlobeServerOpgegeven";
            }
            return foutmelding;
        }

        /// <summary>
        /// Rebuilds the map from scratch with the current credentials. If no server is set, the map
        /// is simply left empty.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!String.IsNullOrEmpty(this.DBServer))
                {
                    SqlConnectionStringBuilder connectionStringBuilderA = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder connectionStringBuilderB = new SqlConnectionStringBuilder();

                    connectionStringBuilderA.DataSource = this.DBServer;
                    // The list of databases is read from master, while builder B is pointed at
                    // each user database in turn.
                    connectionStringBuilderA.InitialCatalog = "master";
                    connectionStringBuilderA.PersistSecurityInfo = true;

                    connectionStringBuilderB.DataSource = this.DBServer;
                    connectionStringBuilderB.PersistSecurityInfo = true;

                    if (!String.IsNullOrEmpty(this.Username) && !String.IsNullOrEmpty(this.Password))
                    {
                        connectionStringBuilderA.UserID = this.Username;
                        connectionStringBuilderA.Password = this.Password;
                        connectionStringBuilderB.UserID = this.Username;
                        connectionStringBuilderB.Password = this.Password;
                    }
                    else
                    {
                        connectionStringBuilderA.IntegratedSecurity = true;
                        connectionStringBuilderB.IntegratedSecurity = true;
                    }

                    connectionStringBuilderA.ConnectTimeout = SQLTimeout;
                    connectionStringBuilderB.ConnectTimeout = SQLTimeout;

                    using (SqlConnection connectie = new SqlConnection(connectionStringBuilderA.ConnectionString))
                    {
                    connectie.Open();
                    SqlCommand command = new SqlCommand("sp_databases", connectie) { CommandTimeout = SQLTimeout };
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        String database = reader[0].ToString();

                        // The four system databases are skipped, and each other database is tried
                        // as an administration.
                        if ((!database.Equals("master", StringComparison.InvariantCultureIgnoreCase)) &&
                            (!database.Equals("model", StringComparison.InvariantCultureIgnoreCase)) &&
                            (!database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)) &&
                            (!database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            try
                            {
                                String omschrijving = String.Empty;
                                connectionStringBuilderB.InitialCatalog = database;
                                using (SqlConnection database_connectie = new SqlConnection(connectionStringBuilderB.ConnectionString))
                                {
                                if (database_connectie.State == ConnectionState.Closed)
                                {
                                    database_connectie.Open();
                                }

                                SqlCommand database_command = new SqlCommand("SELECT bedrnm FROM bedryf", database_connectie) { CommandTimeout = SQLTimeout };
                                SqlDataReader database_reader = database_command.ExecuteReader();
                                // Only the last row of bedryf is kept as the company name. An
                                // empty table leaves the name empty, so the display text becomes "
                                // (database)".
                                while (database_reader.Read())
                                {
                                    omschrijving = database_reader[0].ToString().Trim();
                                }
                                }

                                // A database only gets here when the bedryf query succeeded. A
                                // database without that table throws, is logged by the catch below
                                // and is left out of the map.
                                administraties.Add(database, String.Format("{0} ({1})", omschrijving, database));
                            }
                            catch (Exception e)
                            {
                                Logger.Write(e);
                            }
                        }
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside a single database, such as failing to reach master, are shown to
                // the user with the form as owner, then logged, and the map keeps what was added
                // so far.
                MessageBox.Show(this.Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // An existing choice is kept even when it is no longer in the map. Only an empty
            // choice is filled, with the first value in the dictionary's own order, not the sorted
            // order of Administraties.
            if (administraties.Count > 0 && String.IsNullOrEmpty(this.Administratie))
            {
                this.Administratie = administraties.Values.First();
            }
        }
    }
}
