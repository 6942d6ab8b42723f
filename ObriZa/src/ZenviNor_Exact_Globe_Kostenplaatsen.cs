using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using ValbeVel;
using BelvaRix;

namespace ObriZa
{
  public class ZenviNor_Exact_Globe_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
  {
    /// <summary>
    /// Het formulier met alle instellingen
    /// </summary>
    private Forms.FrmExactGlobe formulier;
    /// <summary>
    /// De instellingen (en meer) zoals getoond in het formulier
    /// </summary>
    public override System.Windows.Forms.Form Formulier
    {
      get
      {
        // The form is created lazily and the current credentials are copied into it. After Dispose
        // the field is cleared, so the next access builds a fresh form.
        if (formulier == null)
        {
          formulier = new Forms.FrmExactGlobe();
          formulier.Disposed += new EventHandler(formulier_Disposed);
          formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
          formulier.Gebruikersnaam = Username;
          formulier.Wachtwoord = Password;
        }
        return formulier;
      }
    }

    /// <summary>
    /// De waarden zijn ingevuld/gewijzigd, gebruik deze op het moment dat het formulier
    /// wordt afgesloten en de settings opnieuw moeten worden opgehaald
    /// </summary>
    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      // The credentials must be stored before GetAdministraties, because that method builds its
      // connections from them. Listeners are notified only after the list has been refreshed.
      Username = formulier.Gebruikersnaam;
      Password = formulier.Wachtwoord;
      GetAdministraties();

      AdministratiesChanged();
    }

    /// <summary>
    /// Het formulier wordt afgesloten, laat los
    /// </summary>
    void formulier_Disposed(object sender, EventArgs e)
    {
      formulier = null;
    }

    /// <summary>
    /// Deze koppeling moet met een SQL-server communiceren, bouw de connectiestring op
    /// </summary>
    private string ConnectionString
    {
      get
      {
        //Er moet een administratie bekend zijn
        if (string.IsNullOrEmpty(Administratie))
        {
          throw new Exception("Selecteer eerst een administratie");
        }

        //Een gegeven SQL-server is verplicht
        if (string.IsNullOrEmpty(DBServer))
        {
          throw new Exception("Er is geen Sql-server opgegeven");
        }

        //Bepaal de metadata die met de server wordt opgeroepen
        System.Data.SqlClient.SqlConnectionStringBuilder connectionString = new System.Data.SqlClient.SqlConnectionStringBuilder();
        connectionString.DataSource = DBServer;
        //Omdat wordt gekoppeld aan een administratie is het volledig bepaald welke database gebruikt gaat worden
        connectionString.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
        connectionString.PersistSecurityInfo = true;

        //Gebruik zonodig een gebruikersnaam en wachtwoord, anders wordt gebruik gemaakt van de huidige windows login
        if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
        {
          connectionString.UserID = Username;
          connectionString.Password = Password;
        }
        else
        {
          connectionString.IntegratedSecurity = true;
        }

        //Gebruik de gekozen timeout
        connectionString.ConnectTimeout = SQLTimeout;

        return connectionString.ConnectionString;
      }
    }

    /// <summary>
    /// Adres+poort van de server
    /// </summary>
    private string DBServer
    {
      get
      {
        return SettingsDBKoppeling.ExactGlobeSQLServer;
      }
    }

    /// <summary>
    /// Is deze koppeling beschikbaar
    /// </summary>
    public override bool Beschikbaar
    {
      get
      {
        // This link is available only when the license list contains this license type.
        return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.WLTKPEXGLB);
      }
    }

    /// <summary>
    /// Niet gecodeerd
    /// </summary>
    public override bool? RequieresLogin
    {
      get
      {
        // Null means that no login requirement applies.
        return null;
      }
    }

    /// <summary>
    /// Alle administraties, dus alle gevonden databases
    /// </summary>
    public override List<string> Administraties
    {
      get
      {
        // The list is sorted by display name, which has the form "company name (database)".
        return administraties.Values.OrderBy(naam => naam).ToList();
      }
    }

    /// <summary>
    /// Officiele naam/omschrijving van het pakket
    /// </summary>
    public override string FinancieelPakket
    {
      get
      {
        return "Exact Globe ZenviNor";
      }
    }

    /// <summary>
    /// Uniek pakketid, maximaal 30 tekens
    /// </summary>
    public override string PakketID
    {
      get
      {
        return "Exact_Globe_sql";
      }
    }

    /// <summary>
    /// De koppeling leest de kostenplaatsen zelf in, het is niet nodig om dat in de systeemtabellen
    /// te doen, behalve dat daar de waarden worden gebruikt die worden ingevuld bij het aanmaken van
    /// een boeking, dit geldt zowel voor Speedcash als Speedledger
    /// </summary>
    public override bool InclusiefKostendragers
    {
      get
      {
        // True means cost centres are read by this link itself.
        return true;
      }
    }

    /// <summary>
    /// Updaten van de RAND-tabel Valuta's en Periodes
    /// </summary>
    public override void VoorbereidenInlezen()
    {
      //Vul eerst de valuta-tabel en de koers-tabel aan
      var valuta = DataUtilities.Opvragen_MW_Valutas(KlantRelatie);
      var koers = DataUtilities.Opvragen_MW_Koersen(KlantRelatie);
      // Only rates with EUR as the source are read. An existing rate for the same currency and
      // date is overwritten, and a new one is added.
      const string SQL_SELECT_EXGLOB = "SELECT target_currency, date_l, rate_exchange FROM rates WHERE source_currency = 'EUR'";
      using (var connection = new SqlConnection(ConnectionString))
      {
        connection.Open();
        SqlCommand loGetCmd = new SqlCommand(SQL_SELECT_EXGLOB, connection);
        loGetCmd.CommandTimeout = SQLTimeout;
        SqlDataReader loSqlRdr = loGetCmd.ExecuteReader();
        while (loSqlRdr.Read())
        {
          var code = loSqlRdr[0].ToString();
          // The date and amount are parsed from their string form, so the result depends on how
          // the values convert to text.
          var datum = DateTime.Parse(loSqlRdr[1].ToString());
          var waarde = loSqlRdr[2].ToString().ConvertTextToAmount();

          var d = valuta.FirstOrDefault(x => x.Code == code);
          if (d == null)
          {
            // A currency that is not yet known is added with Dagen 0.
            d = new MW_Valuta() { Code = code, Dagen = 0 }; //Kan precies op 0 dagen EUR->andere munt
            valuta.Add(d);
          }

          var k = koers.FirstOrDefault(x => x.Code == code && x.Datum == datum);
          if (k == null)
          {
            k = new MW_Koers() { Code = code, Datum = datum };
            koers.Add(k);
          }

          k.Koers = waarde;
        }
      }

      // The currency and rate lists are saved only after the reader has finished. An exception
      // while reading saves nothing.
      DataUtilities.Opslaan_MW_Valutas(KlantRelatie, valuta);
      DataUtilities.Opslaan_MW_Koersen(KlantRelatie, koers);

      // Periods are only copied for customers with more than 12 periods. Existing year and period
      // pairs are left as they are, so changed dates are not taken over.
      if (KlantRelatie.AantalPeriodes.Key > 12)
      {
        //Vul ook de periodes-tabel aan
        var periodes = DataUtilities.Opvragen_Periodes(KlantRelatie);
        const string SQL_SELECT_EXGLOB_PERIODE = "SELECT bkjrcode, per_fin, bgdatum, eddatum FROM perdat";
        using (var connection = new SqlConnection(ConnectionString))
        {
          connection.Open();
          SqlCommand getCmd = new SqlCommand(SQL_SELECT_EXGLOB_PERIODE, connection);
          getCmd.CommandTimeout = SQLTimeout;
          SqlDataReader sqlRdr = getCmd.ExecuteReader();
          while (sqlRdr.Read())
          {
            var jaar = int.Parse(sqlRdr[0].ToString());
            var periode = int.Parse(sqlRdr[1].ToString());
            var vanaf = DateTime.Parse(sqlRdr[2].ToString());
            var tm = DateTime.Parse(sqlRdr[3].ToString());

            if (!periodes.Any(x => x.Jaar == jaar && x.Periode == periode))
              periodes.Add(new PeriodeItem() { Jaar = jaar, Periode = periode, Vanaf = vanaf, TM = tm });
          }
        }

        DataUtilities.Opslaan_Periodes(KlantRelatie, periodes);
      }
    }

    /// <summary>
    /// Lees een bepaalde periode in
    /// </summary>
    public override DataTable Inlezen(int periode, int jaar)
    {
      DataTable resultaat = new DataTable();

      //Maak de tabel met de juiste opmaak
      resultaat.Columns.AddRange(new DataColumn[] {
        new DataColumn("GrootboekNr",typeof(string)),
        new DataColumn("Omschrijving",typeof(string)),
        new DataColumn("Kostenplaatscode",typeof(string)),
        new DataColumn("Kostenplaatsomschrijving",typeof(string)),
        new DataColumn("Debet",typeof(string)),
        new DataColumn("Credit",typeof(string))
      });

      //bepaal de start en datum
      DateTime? datVan = null, datTm = null; //de periode die in wordt gelezen, bepaald met een query

      try
      {
        // The book year is only corrected for customers with at most 12 periods and a start period
        // set. Otherwise the requested year is used as the Bkjrcode unchanged.
        if (KlantRelatie.AantalPeriodes.Key <= 12 && KlantRelatie.StartPeriode > 0)
        {
          int exactJaar = jaar;
          // The first call may shift exactJaar by one year. A second true on the shifted year
          // means no consistent year was found, so the start month is reported as wrong instead of
          // shifting again.
          if (BepaalBoekjaar(jaar, ref exactJaar))
          {
            int controleJaar = exactJaar;
            if (BepaalBoekjaar(jaar, ref controleJaar))
            {
              throw new DBException(null, "StartMaand_Onjuist");
            }
          }

          // From here on, jaar is the book year code in Perdat, not the year the caller asked for.
          // The fallback dates below are also built from this value.
          jaar = exactJaar;
        }

        //Bepaal van + tm-datum aan de hand van het jaar en het boekjaar in het financieel pakket
        string SQL_SELECT_VAN = string.Empty;
        string SQL_SELECT_TM = string.Empty;
        using (var connection = new SqlConnection(ConnectionString))
        {
          connection.Open();

          //De laagste datum mag het begin van het boekjaar zijn
          SQL_SELECT_VAN = $"SELECT TOP(1) convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {jaar} ORDER BY Per_fin ASC";
          SqlCommand cmdTr = new SqlCommand(SQL_SELECT_VAN, connection);
          cmdTr.CommandTimeout = SQLTimeout;
          var result = cmdTr.ExecuteScalar();
          // The start date is taken from the lowest Per_fin of the year, so a period 0 row, if
          // present, sets the start.
          datVan = DateTime.Parse(result.ToString());

          connection.Close();
        }

        using (var connection = new SqlConnection(ConnectionString))
        {
          connection.Open();

          //De hoogste datum is het einde van de gekozen periode
          SQL_SELECT_TM = $"SELECT convert(varchar, Eddatum, 120) FROM Perdat WHERE Bkjrcode = {jaar} AND Per_fin = {periode}";
          // When the last period is chosen, every later period of the same year (for example a
          // closing period 13) is included by taking the highest end date.
          if (periode == KlantRelatie.AantalPeriodes.Key) //Het laatste jaar (dus eigenlijk het volgende) periode 1 en de rest op eind maand periode wordt gekozen als alles (ook) bij wordt gevoegd
            SQL_SELECT_TM = $"SELECT convert(varchar, MAX(Eddatum), 120) FROM Perdat WHERE Bkjrcode = {jaar} AND Per_fin >= {periode}";
          SqlCommand cmdTr = new SqlCommand(SQL_SELECT_TM, connection);
          cmdTr.CommandTimeout = SQLTimeout;
          var result = cmdTr.ExecuteScalar();
          if (result != null && result != DBNull.Value)
            datTm = DateTime.Parse(result.ToString());

          connection.Close();
        }
      }
      catch(Exception ex)
      {
        // Any failure while resolving the year or the dates, including a missing row, reaches the
        // caller as Bepalen_Periode. The original exception is kept as the inner exception.
        throw new DBException(ex, "Bepalen_Periode");
      }

      //Als de datum niet is bepaald dan maar een harde
      if (!datVan.HasValue)
        datVan = new DateTime(jaar, 1, 1);

      if (!datTm.HasValue) //Die kan in die query ook null zijn geweest als het laatste jaar werd gepakt
      {
        // This clamp keeps the month within the range DateTime accepts. Periods above 12 fall back
        // to December.
        if (periode > 12) //13 = foutmelding, komt uit andere queries
          periode = 12;
        // This gives the last day of the month. For example, jaar 2017 and periode 2 give
        // 2017-02-28.
        datTm = new DateTime(jaar, periode, 1).AddMonths(1).AddDays(-1); //eind van de maand
      }

      // The settings may still move both dates by ref, so the query below uses the values as they
      // are after this call.
      SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref datVan, ref datTm);

      //dan in te lezen data
      string SQL_SELECT = string.Empty;

      //Er zijn twee datumtypen waarop beide een event is gebouwd die verschillen

      switch (((Forms.FrmExactGlobe)Formulier).DatumType)
      {
        // In both queries, 'B' ledgers (balance) add the opening balance built from all mutations
        // before datVan. 'W' ledgers only sum the current range.
        case ExactGlobeDatum.Rapportagedatum:
            // N and C transactions count from datVan onward. P transactions only count inside the
            // range and when they match ExactGlobeFilter. Rows with ReminderCount of 999 or more
            // are left out.
            SQL_SELECT = "Select "+
                             "GrootboekNr " +
                             ", Omschrijving " +
                             ", Kostenplaatscode " +
                             ", KostenplaatsOmschrijving " +
                             ", Kostendragercode " +
                             ", KostendragerOmschrijving " +
                             ", LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet " +
                             ", LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit " +
                          "FROM ( " +
                              "SELECT " +
                              "grtbk.reknr as GrootboekNr " +
                              ",grtbk.oms25_0 as Omschrijving " +
                              ",kstpl.kstplcode as Kostenplaatscode " +
                              ",kstpl.oms25_0 as KostenplaatsOmschrijving " +
                              ",kstdr.kstdrcode as Kostendragercode " +
                              ",kstdr.oms25_0 as KostendragerOmschrijving " +
                              ",CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1 " +
                              " ELSE BalanceCY END AS Saldo " +
                              "FROM ( " +
                                      "SELECT" +
                                        "\tgbkmut.reknr " +
                                        ",gbkmut.kstplcode " +
                                        ",gbkmut.kstdrcode " +
                                        ",SUM( " +
                                        "CASE WHEN DocDate>={d '" + datVan.Value.ToString("yyyy-MM-dd") + "'} AND (transtype " +
                                        " IN ('N','C')) " +
                                        "THEN gbkmut.bdr_hfl / 1  ELSE" +
                                        " CASE WHEN DocDate>={d '" + datVan.Value.ToString("yyyy-MM-dd") + "'} AND DocDate <={ts '" + datTm.Value.ToString("yyyy-MM-dd") + " 23:59:59'}" +
                                        " AND transtype = 'P' AND " + SettingsDBKoppeling.ExactGlobeFilter +
                                        " THEN gbkmut.bdr_hfl / 1" +
                                        " ELSE 0 END END" +
                                        " ) AS BalanceCY " +
                                        ",SUM( " +
                                        "CASE WHEN DocDate <{d '" + datVan.Value.ToString("yyyy-MM-dd") + "'} AND transtype " +
                                        " IN ('N','C','P') " +
                                        "THEN gbkmut.bdr_hfl / 1 " +
                                        " ELSE 0" +
                                        " END) AS openBalCY1 " +
                                      "FROM gbkmut WITH (NOLOCK) " +
                                    "WHERE DocDate <={ts '" + datTm.Value.ToString("yyyy-MM-dd") + " 23:59:59'} AND gbkmut.ReminderCount < 999 GROUP BY gbkmut.reknr,gbkmut.kstplcode, gbkmut.kstdrcode) t " +
                              "JOIN grtbk WITH (NOLOCK) ON (t.reknr = grtbk.reknr) " +              
                              "LEFT JOIN kstpl WITH (NOLOCK) on t.kstplcode = kstpl.kstplcode " +
                              "LEFT JOIN kstdr WITH (NOLOCK) on t.kstdrcode = kstdr.kstdrcode " +
                              "WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1) > "+ " 0.0001 ) OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY ) > "+ " 0.0001 ) "+
                        ") " +
                          "balansVW" +
                          " WHERE saldo <> 0" +
                          " ORDER BY Grootboeknr, Kostenplaatscode, Kostendragercode";
            break;
        // This query is the same as the one above, except that it filters on Datum instead of
        // DocDate.
        case ExactGlobeDatum.Datum:
            SQL_SELECT = "Select "+
                             "GrootboekNr " +
                             ", Omschrijving " +
                             ", Kostenplaatscode " +
                             ", KostenplaatsOmschrijving " +
                             ", Kostendragercode " +
                             ", KostendragerOmschrijving " +
                             ", LTRIM(STR(CASE WHEN saldo > 0 THEN saldo ELSE 0 END,53,2)) as Debet " +
                             ", LTRIM(STR(CASE WHEN saldo < 0 THEN saldo * -1 ELSE 0 END,53,2)) as Credit " +
                          "FROM ( " +
                              "SELECT " +
                              "grtbk.reknr as GrootboekNr " +
                              ",grtbk.oms25_0 as Omschrijving " +
                              ",kstpl.kstplcode as Kostenplaatscode " +
                              ",kstpl.oms25_0 as KostenplaatsOmschrijving " +
                              ",kstdr.kstdrcode as Kostendragercode " +
                              ",kstdr.oms25_0 as KostendragerOmschrijving " +
                              ",CASE WHEN grtbk.bal_vw = 'B' THEN BalanceCY + openBalCY1" +
                              " ELSE BalanceCY END AS Saldo " +
                                      "FROM ( " +
                                      "SELECT" +
                                        " gbkmut.reknr " +
                                        ",gbkmut.kstplcode " +
                                        ",gbkmut.kstdrcode " +
                                        ",SUM( " +
                                        "CASE WHEN Datum>={d '" + datVan.Value.ToString("yyyy-MM-dd") + "'} AND (transtype " +
                                        " IN ('N','C')) " +
                                        "THEN gbkmut.bdr_hfl / 1  ELSE" +
                                        " CASE WHEN Datum>={d '" + datVan.Value.ToString("yyyy-MM-dd") + "'} AND Datum <={ts '" + datTm.Value.ToString("yyyy-MM-dd") + " 23:59:59'}" +
                                        " AND transtype = 'P' AND " + SettingsDBKoppeling.ExactGlobeFilter +
                                        " THEN gbkmut.bdr_hfl / 1" +
                                        " ELSE 0 END END" +
                                        " ) AS BalanceCY " +
                                        ",SUM( " +
                                        "CASE WHEN Datum <{d '" + datVan.Value.ToString("yyyy-MM-dd") + "'} AND transtype " +
                                        " IN ('N','C','P') " +
                                        "THEN gbkmut.bdr_hfl / 1 " +
                                        " ELSE 0" +
                                        " END) AS openBalCY1 " +
                                      "FROM gbkmut WITH (NOLOCK) " +
                                    "WHERE Datum <={ts '" + datTm.Value.ToString("yyyy-MM-dd") + " 23:59:59'} AND gbkmut.ReminderCount < 999 GROUP BY gbkmut.reknr, gbkmut.kstplcode, gbkmut.kstdrcode) t " +
                              "JOIN grtbk WITH (NOLOCK) ON t.reknr = grtbk.reknr " +
                              "LEFT JOIN kstpl WITH (NOLOCK) on t.kstplcode = kstpl.kstplcode " +
                              "LEFT JOIN kstdr WITH (NOLOCK) on t.kstdrcode = kstdr.kstdrcode " +
                              "WHERE (grtbk.bal_vw = 'B' AND abs(t.BalanceCY + t.openBalCY1 ) >  0.0001 ) OR (grtbk.bal_vw = 'W' AND abs(t.BalanceCY ) >  0.0001 ) "+
                              ") " +
                          "balansVW" +
                          " WHERE saldo <> 0" +
                          " ORDER BY Grootboeknr, Kostenplaatscode, Kostendragercode";
            break;
      }
        
      using (var connection = new SqlConnection(ConnectionString))
      {
        connection.Open();

        SqlCommand cmd = new SqlCommand(SQL_SELECT, connection);
        cmd.CommandTimeout = SQLTimeout;
        SqlDataReader reader = cmd.ExecuteReader();

        while (reader.Read())
        {
          //Voer de opmaak door
          var rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, reader[0].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), reader[3].ToString().Trim(), reader[4].ToString().Trim(), reader[5].ToString().Trim());
          var rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, reader[0].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), reader[3].ToString().Trim(), reader[4].ToString().Trim(), reader[5].ToString().Trim());
          var kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, reader[0].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), reader[3].ToString().Trim(), reader[4].ToString().Trim(), reader[5].ToString().Trim());
          var kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, reader[0].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), reader[3].ToString().Trim(), reader[4].ToString().Trim(), reader[5].ToString().Trim());

          //Rij toevoegen met alle kolommen
          resultaat.Rows.Add(
            new object[] { rekeningnummer/*grootboek*/,
            rekeningomschrijving,
            kostenplaatscode/*kstpl.kstplcode as Kostenplaatscode*/,
            kostenplaatsomschrijving /*kstpl.oms25_0 as KostenplaatsOmschrijving*/,
            reader[6].ToString().Trim() /*Debet*/,
            reader[7].ToString().Trim() /*Credit*/ });
        }
      }

      return resultaat;
    }

    /// <summary>
    /// Doel is om te bepalen of exactBotekjaar correct is, en zo niet, te corrigeren met 1 jaar (bijv. 2017 wordt 2016)
    /// Dit is alleen nodig als er met afwijkende boekjaren wordt gewerkt
    /// </summary>
    private bool BepaalBoekjaar(int lanlerixBoekjaar, ref int exactBoekjaar)
    {
      DateTime? dt;

      using (var connection = new SqlConnection(ConnectionString))
      {
        connection.Open();

        string SQL_SELECT = string.Format("SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = 1", exactBoekjaar);
        SqlCommand cmdTr = new SqlCommand(SQL_SELECT, connection);
        cmdTr.CommandTimeout = SQLTimeout;
        var result = cmdTr.ExecuteScalar();
        // If no row has Per_fin 1 for this year, result is null and ToString throws. Inside
        // Inlezen that error is wrapped as Bepalen_Periode.
        dt = DateTime.Parse(result.ToString());

        connection.Close();
      }

      if (dt.HasValue)
      {
        // The requested year only moves one year forward when period 1 of the looked-up year
        // starts in that same calendar year and before the customer's start month. For example,
        // with a request for 2017, StartPeriode 7 and Bgdatum 2017-01-01, month 1 < 8, so
        // exactBoekjaar becomes 2018 and the method returns true.
        if (dt.Value.Year == lanlerixBoekjaar && dt.Value.Month < KlantRelatie.StartPeriode + 1) //dus bijvoorbeeld boekjaar 2016 (window) gestart 1 juli 2016 (sql) terwijl boekjaar 2017 wordt gevraagd en daar dan januari tm juni bij wordt gevoegd, dan klopt het boekjaar in exact niet, meer, zou moeten zijn ingestelt op 2016 in plaats van 2017,
                                                                    //je vraagt boekjaar 2017, de bgdatum van periode 1 leert dat dat 2016 is, dan moet er met boekjaar 2017 worden gezocht in plaats van 2016
                                                                    //het comparen van de winddow-start-periode is omdat er standaard wordt gewerkt met de systeem instelling start boekjaar,
                                                                    //als bijv. de administratie startet op 16-1 terwijl op systeem wordt gewerkt met 1-1, dan zou het wel direct correct zijn
        {
          exactBoekjaar = lanlerixBoekjaar + 1; //en je ziet toch maar de helft van boekjaar exact window met boekjaar lanlerix
          return true;
        }
        else if (lanlerixBoekjaar > dt.Value.Year) //dus exact zit achter bijvoorbeeld 2016 (window) gestart jan 2016 (sql) terwijl boekjaar 2017 wordt gevraagd, dan klopt het boekjaar niet, meer, zou moeten zijn ingestelt op 2016
        {
          exactBoekjaar = lanlerixBoekjaar + 1;
          return false;
        }
        else if (lanlerixBoekjaar < dt.Value.Year) //dus exact zit voor op bijvoorbeeld 2016 (window) gestart jan 2016 (sql) terwijl boekjaar 2015 wordt gevraagd, dan klopt het boekjaar niet, meer, zou moeten zijn ingestelt op 2014
        {
          exactBoekjaar = lanlerixBoekjaar - 1;
          return false;
        }
      }

      return false;
    }

    /// <summary>
    /// Bedenk eens een validatie
    /// </summary>
    public override string Validate()
    {
      string failed = null;
      if (string.IsNullOrEmpty(DBServer))
      {
        // This returns a resource key on failure and null when valid.
        failed = "GeenExactGlobeServerOpgegeven";
      }

      return failed;
    }

    #region Inlezen Administraties

    /// <summary>
    /// De administratie wordt echt ingelezen uit de database, daarom is er een Dictionary gemaakt die dit simuleert,
    /// en wordt de procedure aangeroepen die de administraties ophaalt, als aan de minimale parameters is voldaan
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();

    private void GetAdministraties()
    {
      // The list is cleared first, so databases that are no longer reachable disappear from it.
      administraties.Clear(); //opnieuw ophalen

      try
      {
        //Leg de koppeling --> (server in acceptatie/integratietest: .\SQLEXPRESS)
        if (!string.IsNullOrEmpty(DBServer))
        {
          SqlConnectionStringBuilder dbConnectionString = new SqlConnectionStringBuilder();
          dbConnectionString.DataSource = DBServer;
          dbConnectionString.InitialCatalog = "master";
          dbConnectionString.PersistSecurityInfo = true;

          //Ook voor de database-kiezen-actie
          System.Data.SqlClient.SqlConnectionStringBuilder databaseConnectionString = new SqlConnectionStringBuilder();
          databaseConnectionString.DataSource = DBServer;
          databaseConnectionString.PersistSecurityInfo = true;

          //Gebruik zonodig een gebruikersnaam en wachtwoord, anders wordt gebruik gemaakt van de huidige windows login
          if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
          {
            dbConnectionString.UserID = Username;
            dbConnectionString.Password = Password;

            databaseConnectionString.UserID = Username;
            databaseConnectionString.Password = Password;
          }
          else
          {
            dbConnectionString.IntegratedSecurity = true;
            databaseConnectionString.IntegratedSecurity = true;
          }

          //Gebruik de gekozen timeout
          dbConnectionString.ConnectTimeout = SQLTimeout;
          databaseConnectionString.ConnectTimeout = SQLTimeout;

          //Haal op de master-sql al databases
          using (var loMasterConnection = new SqlConnection(dbConnectionString.ConnectionString))
          {
            loMasterConnection.Open();
            SqlCommand cmd = new SqlCommand("sp_databases", loMasterConnection);
            cmd.CommandTimeout = SQLTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            SqlDataReader loSqlRdr = cmd.ExecuteReader();
            var teller = 0;
            var sAanwezigeDatabases = "gevonden databases: ";
            while (loSqlRdr.Read())
            {
              teller = teller + 1;
              
              var databasenaam = loSqlRdr[0].ToString();

              sAanwezigeDatabases = sAanwezigeDatabases + databasenaam + ", ";
              
              // System databases are skipped. Every other database is tried as an administration.
              if (!databasenaam.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                && !databasenaam.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                && !databasenaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                && !databasenaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
              {
                try
                {
                  string sAdministratieNaam = string.Empty;
                  databaseConnectionString.InitialCatalog = databasenaam;
                  var databaseconnectie = new SqlConnection(databaseConnectionString.ConnectionString);
                  if (databaseconnectie.State == System.Data.ConnectionState.Closed)
                  {
                    databaseconnectie.Open();
                  }

                  SqlCommand databasecmd = new SqlCommand("SELECT bedrnm FROM bedryf",databaseconnectie);
                  databasecmd.CommandTimeout = SQLTimeout;

                  SqlDataReader reader = databasecmd.ExecuteReader();
                  while (reader.Read())
                  {
                    // If bedryf holds more than one row, the last name read is used. If it holds
                    // none, the name stays empty.
                    sAdministratieNaam = reader[0].ToString().Trim();
                  }

                  // A database that cannot be opened, lacks bedryf, or is already in the list
                  // throws here. It is logged and skipped, so the remaining databases are still
                  // listed.
                  administraties.Add(databasenaam, string.Format("{0} ({1})", sAdministratieNaam, databasenaam));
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
        // Errors outside a single database, such as an unreachable server, are shown to the user
        // on the settings form. That form is created if it does not exist yet.
        System.Windows.Forms.MessageBox.Show(this.Formulier, ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
      }

      //Als er minimaal 1 administratie is maar echter geen administratie is gekozen, kies dan de eerste administratie
      if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
        Administratie = administraties.First().Value;
    }

    #endregion
  }
}
