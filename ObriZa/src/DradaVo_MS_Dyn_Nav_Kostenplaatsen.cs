/*
 * Reads general-ledger balances per account and cost centre for one chosen administration and
 * period from a Microsoft Dynamics NAV SQL Server database, returning them as a DataTable. The
 * settings form, built on demand by Formulier, supplies server, database and credentials, and its
 * events push changes back and refresh the company list. GetAdministraties fills the
 * administraties dictionary from the Company table of one database or of every user database.
 * Inlezen first finds the start dates of the requested period and of the fiscal year in the
 * Accounting Period table. It then sums ledger entries up to the day before that period, gives
 * each cost-centre code a number from the stored code list, and saves that list again.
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
using ObriZa.Microsoft_Dynamics_Nav;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
  public class DradaVo_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
  {
    private FrmMS_Dyn_Nav formulier;
    /// <summary>
    /// Maps each company object to its display string from md.ToString(); GetAdministraties clears
    /// and rebuilds it, and it can hold companies of several databases, so every lookup also
    /// filters on Database.
    /// </summary>
    private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

    private MS_Dyn_Nav_Administatie AdministratieID
    {
      // Finds the company whose display string equals the selected Administratie and whose
      // database is the form's current Database; yields null when the list is empty or nothing
      // matches.
      get { return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault(); }
    }

    #region IPakketkoppeling Members

    /// <summary>
    /// Creates the form once and reuses it; formulier_Disposed clears the field, so the next access
    /// builds a fresh form and seeds it with the stored Username and Password.
    /// </summary>
    public override Form Formulier
    {
      get
      {
        if (formulier == null)
        {
          formulier = new FrmMS_Dyn_Nav();
          formulier.Disposed += new EventHandler(formulier_Disposed);
          formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
          formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);

          formulier.Gebruikersnaam = Username;
          formulier.Wachtwoord = Password;
        }

        return formulier;
      }
    }

    void formulier_OnDatabaseChanged(object sender, EventArgs e)
    {
      // Only signals a change without reloading, so Administraties and AdministratieID, which
      // filter on the new Database, see just the companies already loaded for it.
      AdministratiesChanged();
    }

    private void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      // The credentials are copied back before reloading, because GetAdministraties builds its
      // connection strings from Username and Password.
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
    /// Throws when no administration is selected or no server is set; with an empty Database,
    /// GetConnectionString returns null instead.
    /// </summary>
    private string ConnectionString
    {
      get
      {
        if (string.IsNullOrEmpty(Administratie))
          throw new Exception("Selecteer eerst een administratie");
        if (string.IsNullOrEmpty(this.Server))
          throw new Exception("Er is geen Sql-server opgegeven");

        return GetConnectionString(Server, Database, Username, Password);
      }
    }

    private string Server
    {
      // Server and Database are read through Formulier, so reading either one creates the form if
      // none exists yet.
      get { return ((FrmMS_Dyn_Nav)Formulier).SQLServer; }
    }

    private string Database
    {
      get { return ((FrmMS_Dyn_Nav)Formulier).Database; }
    }

    public override bool Beschikbaar
    {
      get
      {
        // The link counts as available only when the licence list contains TAILSTLNAV.
        return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.TAILSTLNAV);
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
        // Only display names of companies in the current database are listed, sorted with the
        // default string ordering.
        var names = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
        return names.OrderBy(naam => naam).ToList();
      }
    }


    public override string FinancieelPakket
    {
      get { return "Microsoft Navision 247DradaVo"; }
    }

    public override string PakketID
    {
      get { return "247DradaVo_MS_Dyn_Nav"; }
    }

    #endregion // IPakketkoppeling Members

    public override DataTable Inlezen(int periode, int jaar)
    {
      // Resultstabel aanmaken
      DataTable dt = new DataTable();
      dt.Columns.AddRange(new DataColumn[]{   new DataColumn("GrootboekNr", typeof(string)),
                                              new DataColumn("Omschrijving", typeof(string)),
                                              new DataColumn("Kostenplaatscode", typeof(string)),
                                              new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                              new DataColumn("Debet" ,typeof(string)),
                                              new DataColumn("Credit", typeof(string))});

      // A missing match triggers one reload of the company list; if there is still no match,
      // reading stops with an error.
      if (AdministratieID == null)
        GetAdministraties();
      if (AdministratieID == null)
        throw new Exception("Selecteer eerst een administratie");
      // Reads period rows whose starting date falls in years jaar-1 through jaar+1, so a fiscal
      // year that begins in the previous calendar year can still be found. The company name is
      // escaped because it sits inside a bracketed table name.
      string query = string.Format("SELECT " +
                                                 "[Starting Date]" +
                                                 "        ,[New Fiscal Year] " +
                                            "FROM   [{0}$Accounting Period] " +
                                            "WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} " +
                                            "ORDER BY [Starting Date] ",
                                     EscapeIdentifier(AdministratieID.BedrijfsnaamDB),
                                     jaar - 1, jaar + 1);
      DateTime? startdatumPeriode = null;
      DateTime? startdatumBoekjaar = null;
      int cPeriode = 0;
      bool newFiscalYear = false;
      // After the loop this holds the starting date of the last row read, which the extrapolation
      // below builds on.
      DateTime lastDate = DateTime.MinValue;
      try
      {
        using (SqlConnection sqlConn = new SqlConnection(ConnectionString))
        {
          sqlConn.Open();
          SqlCommand cmd = new SqlCommand(query, sqlConn);
          cmd.CommandTimeout = SQLTimeout;
          SqlDataReader reader = cmd.ExecuteReader();

          while (reader.Read())
          {
            lastDate = Convert.ToDateTime(reader[0]);
            
            // Counting starts on the row after one flagged New Fiscal Year, provided that row's
            // date lies in jaar. From then on every row adds one, so with periode 3 the third
            // counted row supplies the period start.
            if (cPeriode > 0 || (newFiscalYear && lastDate.Year == jaar))
              cPeriode++; // Vanaf het eerste datarecord van de volgende 
            
            if (cPeriode == periode)
              startdatumPeriode = lastDate;

            // The flag is stored after the counter check, so the check above always sees the
            // previous row's flag.
            newFiscalYear = Convert.ToBoolean(reader[1]);

            // Keeps the date of the latest flagged row before counting begins; flagged rows after
            // that point no longer overwrite it.
            if (newFiscalYear && cPeriode == 0)
              startdatumBoekjaar = lastDate;
          }

          sqlConn.Close();
        }

        // Startdatum periode is onbekend
        if (!startdatumPeriode.HasValue)
        {
          // When the rows ran out exactly one period short, the start is projected from the last
          // row. For example, with periode 13, 12 rows counted and 4-weekly periods, it becomes
          // lastDate plus 28 days.
          if (cPeriode > 0 && cPeriode == periode - 1)    // Laatste periode tot en met de vorige periode zijn gevonden, nieuwe periode berekenen mbv het aantal periodes
          {
            switch (KlantRelatie.AantalPeriodes.Key)
            {
              case (int)PeriodeTypes.KWARTAAL:
                startdatumPeriode = lastDate.AddMonths(3);
                break;
              case (int)PeriodeTypes.MAND:
                startdatumPeriode = lastDate.AddMonths(1);
                break;
              case (int)PeriodeTypes.PER_4WEKEN:
                startdatumPeriode = lastDate.AddDays(28);
                break;
              default:
                // Any other period count cannot be extrapolated, so it is reported as an error.
                throw new DBException(new Exception(string.Format("Aantal periodes niet ondersteund voor berekening. Aantal: {0} Periode: {1} Jaar: {2}",
                                                                    KlantRelatie.AantalPeriodes.Key,
                                                                    periode,
                                                                    jaar)),
                                      "Bepalen_Periode");
            }
          }
          else
            throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", 
                                                                periode, 
                                                                jaar)), 
                                  "Bepalen_Periode");

          // Startdatum boekjaar niet gevonden, dit is niet per se een fout. Het gevonden periodenummer hoeft niet het periodenummer van het lopend boekjaar te zijn
          if (!startdatumBoekjaar.HasValue)
            throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
        }
      }
      catch (Exception ex)
      {
        // Every failure in this stage, including the DBExceptions raised above, is wrapped once
        // more under the tag Bepalen_Periode.
        throw new DBException(ex, "Bepalen_Periode");
      }

      // Neem de reeds toegewezen kostenplaatsnummers in
      List<KostenplaatsItem> kostenplaatscodes = SettingsDBKoppeling.Opvragen_Kostenplaatscodes(this.KlantRelatie);

      // Eerst alle grootboekrekeningen en bijbehorende kostenplaatsen ophalen
      query = string.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr] " +
                     "       ,[{0}$G_L Account].[Name] AS [Omschrijving] " +
                     "       ,[{0}$G_L Entry].[Global Dimension 1 Code] AS [Kostenplaatscode] " +
                     "       ,[{0}$Dimension Value].[Name] AS [Kostenplaatsomschrijving] " +
                     "       ,[{0}$G_L Entry].[Global Dimension 2 Code] AS [Kostendragercode] " +
                     "       ,t2.[Name] AS [Kostendrageromschrijving] " +
                     "       ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] " +
                     "FROM   [{0}$G_L Entry] " +
                     "JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] " +
                   "LEFT JOIN [{0}$Dimension Value] ON [{0}$G_L Entry].[Global Dimension 1 Code] = [{0}$Dimension Value].[Code] AND [{0}$Dimension Value].[Global Dimension No_] = 1 " +
                   "LEFT JOIN [{0}$Dimension Value] t2 ON [{0}$G_L Entry].[Global Dimension 2 Code] = t2.[Code] AND t2.[Global Dimension No_] = 2 " +
                     "WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END " +
                     "       AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) " +
                     "GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$Dimension Value].[Name], [{0}$G_L Entry].[Global Dimension 2 Code], t2.[Name] " +
                    "ORDER BY [{0}$G_L Account].[No_], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$G_L Entry].[Global Dimension 2 Code] ",
                         EscapeIdentifier(AdministratieID.BedrijfsnaamDB),
                         startdatumPeriode.Value.AddDays(-1),
                         startdatumBoekjaar.Value);
      // The query sums Amount per account, cost centre (global dimension 1) and cost carrier
      // (dimension 2). For accounts with Income_Balance 1 the CASE compares Posting Date with
      // itself, so they have no lower bound; other accounts count only entries from the
      // fiscal-year start. The upper bound is 23:59:59 on the day before the period starts.
      using (SqlConnection sqlConn = new SqlConnection(ConnectionString))
      {
        sqlConn.Open();
        SqlCommand cmd = new SqlCommand(query, sqlConn);
        cmd.CommandTimeout = SQLTimeout;
        SqlDataReader reader = cmd.ExecuteReader();

        while (reader.Read())
        {
          string grootboekNr = reader[0].ToString().Trim();
          string omschrijving = reader[1].ToString().Trim();
          string kostenplaatscode = reader[2].ToString().Trim();
          string kostenplaatsomschrijving = reader[3].ToString().Trim();

          string kostendragercode = reader[4].ToString().Trim();
          string kostendragerOmschrijving = reader[5].ToString().Trim();
          // The SqlDecimal is turned into text and parsed back through ConvertTextToAmount to get
          // the balance.
          Decimal saldo = BelvaRix.DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(6).ToString());
          string code = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboekNr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendragerOmschrijving);
          string naam = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboekNr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendragerOmschrijving);
          // The cost-centre code is overwritten with its formatted value, so the name format on
          // the next line receives this formatted code, while code and naam were built from the
          // raw one.
          kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboekNr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendragerOmschrijving);

          string kostenplaatsnaam = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboekNr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendragerOmschrijving);
          // Only rows whose formatted cost-centre code is non-empty get the name suffix and a
          // number; other rows keep the plain account code and name.
          if (!string.IsNullOrEmpty(kostenplaatscode))
          {
            naam = naam.Trim() + " - " + kostenplaatsnaam; // 28-02-2013 PC10032: Grootboeknaam wordt altijd concatenneerd met kostenplaatsnaam

            // 09-08-2011 PC5042: Zet van kostenplaats een uniek getal, zodat deze zonder Lanlerix-kostenplaats-nummertabel kunnen worden geboekt
            KostenplaatsItem gevKostenplaats = kostenplaatscodes.FirstOrDefault(x => x.Code == kostenplaatscode);
            if (gevKostenplaats == null)
            {
              // A code not yet in the list gets the list length plus one. With 7 stored codes a
              // new code gets 8, and the row code becomes the account code followed by 0008.
              gevKostenplaats = new KostenplaatsItem() { Nr = kostenplaatscodes.Count() + 1, Code = kostenplaatscode };
              kostenplaatscodes.Add(gevKostenplaats);
            }

            // The format pads to four digits; numbers above 9999 simply print with more digits.
            code = code + gevKostenplaats.Nr.ToString("0000");
          }
          // A positive balance goes to Debet and a negative one to Credit as its absolute value,
          // each rounded to two decimals; the other column, or both for zero, gets "0".
          dt.Rows.Add(new object[]{   code, 
                                      naam,
                                      kostenplaatscode,
                                      kostenplaatsnaam,
                                      saldo > 0m ? Math.Round(saldo, 2).ToString() : "0", 
                                      saldo < 0m ? (Math.Round(saldo, 2) * -1).ToString() : "0"});
        }

        sqlConn.Close();
      }

      // Sla de kostenplaatscodes op
      SettingsDBKoppeling.Opslaan_Kostenplaatscodes(this.KlantRelatie, kostenplaatscodes);

      // The list saved just before includes the codes added in this read, so later reads reuse
      // their numbers.
      return dt;
    }

    private static string EscapeIdentifier(string naam)
    {
      // Doubles each closing bracket, so A]B becomes A]]B and stays one bracketed identifier; null
      // passes through unchanged.
      return naam == null ? null : naam.Replace("]", "]]");
    }

    public override string Validate()
    {
      // Returns an error code string only when no server is set; null means the settings pass.
      string error = null;

      if (string.IsNullOrEmpty(Server))
        error = "GeenMSDynamicsNavServer";

      return error;
    }

    private void GetAdministraties()
    {
      administraties.Clear();

      // Haal eerst alle databases vanuit Server op
      try
      {
        // With a server but no database chosen, every database on the server is scanned. Once a
        // database is set, only its own Company table is read below.
        if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database))
        {
          using (SqlConnection sqlConn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
          {
          sqlConn.Open();

          SqlCommand cmd = new SqlCommand("sp_databases", sqlConn);
          cmd.CommandTimeout = SQLTimeout;
          cmd.CommandType = CommandType.StoredProcedure;
          SqlDataReader reader = cmd.ExecuteReader();

          List<string> databases = new List<string>();
          while (reader.Read())
          {
            string database = reader[0].ToString();
            
            // The four system databases are skipped; every other database is probed for a Company
            // table.
            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) && 
                !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) && 
                !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && 
                !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
            {
              try
              {
                string admNaam = string.Empty;
                string relNr = string.Empty;

                using (SqlConnection sqlConn2 = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                {
                if (sqlConn2.State == ConnectionState.Closed)
                  sqlConn2.Open();

                SqlCommand cmd2 = new SqlCommand("SELECT * FROM Company", sqlConn2);
                cmd2.CommandTimeout = SQLTimeout;
                SqlDataReader reader2 = cmd2.ExecuteReader();
                // Added only after the Company query has run, so the form lists just the databases
                // where that table could be read; failures are logged and the scan continues.
                databases.Add(database);
                while (reader2.Read())
                {
                  admNaam = reader2["Name"].ToString().Trim();

                  try
                  {
                    // When the Relatienr_ column is absent the lookup throws and relNr stays
                    // empty, so companies still load without it.
                    relNr = reader2["Relatienr_"].ToString().Trim();
                  }
                  catch {}

                  MS_Dyn_Nav_Administatie md = new MS_Dyn_Nav_Administatie { AdministratieNummer = relNr, Bedrijfsnaam = admNaam, Database = database };
                  administraties.Add(md, md.ToString());
                }
                }
              }
              catch (Exception ex)
              {
                Logger.Write(ex);
              }
            }
          }

          // The field is not null here, because reading Server above went through Formulier, which
          // creates the form.
          formulier.Databases = databases;
          }
        }

        if (!string.IsNullOrEmpty(Database))
        {
          string admNaam = string.Empty;
          string relNr = string.Empty;

          using (SqlConnection sqlConn = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
          {
          if (sqlConn.State == ConnectionState.Closed)
            sqlConn.Open();

          SqlCommand cmd = new SqlCommand("SELECT * FROM Company", sqlConn);
          cmd.CommandTimeout = SQLTimeout;
          SqlDataReader reader = cmd.ExecuteReader();
          while (reader.Read())
          {
            admNaam = reader["Name"].ToString().Trim();

            try
            {
              relNr = reader["Relatienr_"].ToString().Trim();
            }
            catch {}

            MS_Dyn_Nav_Administatie md = new MS_Dyn_Nav_Administatie { AdministratieNummer = relNr, Bedrijfsnaam = admNaam, Database = Database };
            administraties.Add(md, md.ToString());
          }
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure outside the per-database catch is shown to the user and logged, and the list
        // keeps whatever companies were added before it.
        MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        Logger.Write(ex);
      }

      // The first listed company becomes the default only when none was chosen yet.
      if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
        Administratie = Administraties.First();
    }

    private string GetConnectionString(string server, string database, string username = null, string password = null)
    {
      // Returns null for an empty server or database, which SqlConnection then receives as its
      // connection string.
      if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
        return null;

      SqlConnectionStringBuilder connString = new SqlConnectionStringBuilder();
      connString.DataSource = server;
      connString.InitialCatalog = database;
      connString.PersistSecurityInfo = true;

      // Credentials come from the Username and Password properties: a SQL login when both are set,
      // otherwise Windows integrated security.
      if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
      {
        connString.UserID = Username;
        connString.Password = Password;
      }
      else
        connString.IntegratedSecurity = true;

      // The same SQLTimeout value serves as the connect timeout here and as the command timeout at
      // each query.
      connString.ConnectTimeout = SQLTimeout;

      return connString.ConnectionString;
    }
  }
}
