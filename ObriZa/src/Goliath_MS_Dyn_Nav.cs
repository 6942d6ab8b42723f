/*
 * Reads general-ledger balances from SQL Server databases that contain an up_accounting_period
 * table, with accounting periods mapped to date ranges. GetAdministraties lists those databases
 * after the settings form raises OnSettingsChanged. VoorbereidenInlezen must run before Inlezen:
 * it loads the period start dates into Periodetabel, and Inlezen turns a year and period into
 * start and end dates from that table. Inlezen returns the same four-column Debet/Credit table of
 * non-zero balances for each account. The connection and credential handling works through the
 * selected Administratie, DBServer, Username and Password.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BelvaRix;
using static ObriZa.SettingsDBKoppeling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;

namespace ObriZa
{
  public class Goliath_MS_Dyn_Nav : SQLServerPakketkoppeling
  {
    #region Inner Classes
    // helper class to hold year and period data
    // accounting period starting dates are stored per year, but there are 13 periods
    // create a list of per period a begin and endate
    private class Periodeitem
    {
      /// <summary>
      /// Year and period numbers are assigned by counting rows in VoorbereidenInlezen, not read
      /// from the database; only the dates come from up_accounting_period.
      /// </summary>
      public int Jaar { get; set; }
      public int Periode { get; set; }
      public DateTime Begindatum { get; set; }
      public DateTime Einddatum { get; set; }
    }
    #endregion

    #region Private fields

    private Forms.FrmMS_Dyn_Nav_Goliath formulier;


    /// <summary>
    /// Both key and value are the database name, so the displayed administration is the database
    /// itself.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();

    // for the conversion of period numbers to dates
    private List<Periodeitem> Periodetabel = null;
    #endregion

    #region Constructors


    #endregion

    #region Public Properties

    public override Form Formulier
    {
        get
        {
            // Built once and seeded with the stored credentials; the Disposed handler clears the
            // cache so a later access creates a fresh form.
            if (this.formulier == null)
            {
                this.formulier = new Forms.FrmMS_Dyn_Nav_Goliath();
                formulier.Disposed += new EventHandler(formulier_Disposed);
                this.formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                formulier.Gebruikersnaam = Username;
                formulier.Wachtwoord = Password;
            }

            return this.formulier;
        }
    }

    /// <summary>
    /// Pushes the form's credentials into Username and Password before Validate and
    /// GetAdministraties use them; a validation failure shows a translated message and leaves the
    /// administration list unchanged.
    /// </summary>
    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      this.Username = formulier.Gebruikersnaam;
      this.Password = formulier.Wachtwoord;
      string fout = this.Validate();
      if (!string.IsNullOrEmpty(fout))
        MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, fout), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      else
      {
        this.GetAdministraties();
        this.AdministratiesChanged();
      }
    }

    void formulier_Disposed(object sender, EventArgs e)
    {
        this.formulier = null;
    }

    private string ConnectionString
    {
        get
        {
            // Throws before connecting when no administration or server is set; the First lookup
            // throws if the selected name is missing from the map.
            if (string.IsNullOrEmpty(Administratie))
                throw new Exception("Selecteer eerst een administratie");

            if (string.IsNullOrEmpty(DBServer))
                throw new Exception("Er is geen Sql-server opgegeven");

            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = DBServer;
            csb.InitialCatalog = administraties.First(a => a.Value.Equals(this.Administratie)).Key;
            csb.PersistSecurityInfo = true;
            // SQL login only when both username and password are filled in; otherwise integrated
            // security.
            if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
            {
                csb.UserID = this.Username;
                csb.Password = this.Password;
            }
            else
                csb.IntegratedSecurity = true;

            csb.ConnectTimeout = SQLTimeout;
            return csb.ConnectionString;
        }
    }

    private string DBServer
    { get { return SettingsDBKoppeling.NavGoliathSQLServer; } }

    public override string FinancieelPakket { get { return "Microsoft Navision Goliath"; } }

    public override string PakketID { get { return "MS_Dyn_Nav_Goliath_sql"; } }

    public override List<string> Administraties { get { return administraties.Values.OrderBy(naam => naam).ToList(); } }

    public override bool? RequieresLogin { get { return null; } }

    public override bool Beschikbaar
    {
        get 
        {
            // Only the GOLIATHNAV licence type makes this package available.
            return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.GOLIATHNAV);
        }
    }

    #endregion

    /// <summary>
    /// The month and year arguments are not used to filter the rows; every accounting period in the
    /// database is loaded. Any error is swallowed, leaving Periodetabel holding whatever was built
    /// before the failure, or an empty list if the connection failed. Periodetabel is null until
    /// this method has run, and Inlezen calls Any on it without a null check.
    /// </summary>
    public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
    {
      // Style 112 renders each starting date as yyyyMMdd, which is the exact format parsed below.
      string query = @"SELECT CONVERT(VARCHAR, [starting date],112) FROM up_accounting_period ORDER BY [starting date]";

      // Replaced on every call, so a second preparation never mixes periods from an earlier run.
      this.Periodetabel = new List<Periodeitem>();

      try
      {
        using (SqlConnection conn = new SqlConnection(ConnectionString))
        {
          conn.Open();
          SqlCommand comm = new SqlCommand(query, conn);
          comm.CommandTimeout = SQLTimeout;
          SqlDataReader reader = comm.ExecuteReader();
          // huidigjaar stays 0 until the first row is read, which marks that no period has been
          // opened yet.
          int huidigjaar = 0;
          int huidigeperiode = 0;
          DateTime vorige = DateTime.Now;
          DateTime huidige = DateTime.Now;
          while (reader.Read())
          {
            huidige = DateTime.Now;
            DateTime.TryParseExact(reader[0].ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out huidige);
            // Each later row closes the previous period: it ends the day before this row's start
            // date, and this row's date becomes the next period's start.
            if (huidigjaar != 0)
            {
              var pi = new Periodeitem();

              pi.Jaar = huidigjaar;
              pi.Periode = huidigeperiode;
              pi.Begindatum = vorige;
              pi.Einddatum = huidige.AddDays(-1d);

              this.Periodetabel.Add(pi);

              vorige = huidige;
            }
            else
            {
              // The first row only opens a period: its date's year becomes the starting year, and
              // the increment below makes it period 1.
              vorige = DateTime.Now;
              DateTime.TryParseExact(reader[0].ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out vorige);
              huidigjaar = vorige.Year;
              huidigeperiode = 0;
            }
            // Periods count 1 to 12 and then roll over to period 1 of the next year. With a start
            // date on the first of each month, row 13 closes period 12 and opens period 1 of the
            // following year.
            huidigeperiode++;
            if (huidigeperiode > 12)
            {
              huidigjaar++;
              huidigeperiode = 1;
            }
          }
          // The last period has no following start date, so it runs from its own start date up to
          // the day before the same date one month later.
          if (huidigjaar != 0)
          {
            var pi = new Periodeitem();

            pi.Jaar = huidigjaar;
            pi.Periode = huidigeperiode;
            pi.Begindatum = vorige;
            pi.Einddatum = vorige.AddMonths(1).AddDays(-1d);

            this.Periodetabel.Add(pi);
          }
        }
      }
      catch
      { }

    }

    /// <summary>
    /// Depends on Periodetabel from VoorbereidenInlezen. When the requested year has no period 1,
    /// the start date stays DateTime.Now; when the requested period is missing, the end date stays
    /// DateTime.Now.
    /// </summary>
    public override DataTable Inlezen(int periode, int jaar)
    {
        DataTable dt = new System.Data.DataTable();
        
        dt.Columns.AddRange(new System.Data.DataColumn[] {
            new System.Data.DataColumn("GrootboekNr", typeof(string)),
            new System.Data.DataColumn("Omschrijving", typeof(string)),
            new System.Data.DataColumn("Debet", typeof(string)),
            new System.Data.DataColumn("Credit", typeof(string))});

        // opstellen van grenzen
        DateTime startdatum = DateTime.Now, einddatum = DateTime.Now;
        // startdatum : het eerste begin van een periode waarvoor rekening `jaar` en `periode` valt
        if (Periodetabel.Any(x => x.Jaar == jaar && x.Periode == 1))
          startdatum = Periodetabel.Where(x => x.Jaar == jaar && x.Periode == 1).First().Begindatum;
        // einddatum : het einde van de periode periode + jaar
        if (Periodetabel.Any(x => x.Jaar == jaar && x.Periode == periode))
          einddatum = Periodetabel.Where(x => x.Jaar == jaar && x.Periode == periode).First().Einddatum;

        // Accounts with income_balance = 1 sum every entry posted up to the end date. Accounts
        // with income_balance = 0 sum only entries from the start of period 1 onward. Dates are
        // passed as yyyy-MM-dd, which CONVERT style 121 reads back. The inner JOIN drops accounts
        // that have no entries.
        string query = string.Format(
          @"SELECT t1.[g_l account no_], t2.name, SUM(t1.[debit amount] - t1.[credit amount]) " +
            "FROM up_g_l_entry t1 " +
            "JOIN up_g_l_account t2 on t2.no_ = t1.[g_l account no_] " +
           "WHERE (t2.income_balance = 1 OR (t2.income_balance = 0 AND t1.[posting date] >= CONVERT(DATETIME, '{0}', 121))) AND " +
                 " t1.[posting date] <= CONVERT(DATETIME, '{1}', 121) " +
           "GROUP BY t1.[g_l account no_], t2.name " +
           "ORDER BY t1.[g_l account no_]", startdatum.ToString("yyyy-MM-dd"), einddatum.ToString("yyyy-MM-dd"));
        using (SqlConnection conn = new SqlConnection(ConnectionString))
        {
            conn.Open();
            SqlCommand comm = new SqlCommand(query, conn);
            comm.CommandTimeout = SQLTimeout;
            SqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                string reknr = reader[0].ToString().Trim();
                string omschr = reader[1].ToString().Trim();
                decimal bedrag = 0.0m;
                string ttlbedr = reader[2].ToString().Trim();
                // An unparsable total leaves bedrag at 0, so that account is not added.
                decimal.TryParse(ttlbedr, out bedrag);
                bedrag = Math.Round(bedrag, 2);
                // Positive goes to Debet and negative to Credit as its absolute value. For
                // example, 1200.005 rounds to 1200.00 with the default midpoint-to-even rule and
                // is written as Debet "1200.00".
                string debit = bedrag > 0 ? bedrag.ToString() : "0";
                string credit = (bedrag > 0 ? "0" : Math.Abs(bedrag).ToString());

                // Zero balances after rounding are omitted.
                if (bedrag != 0)
                {
                    dt.Rows.Add(new object[] { reknr, omschr, debit, credit });
                }
            }
        }
        return dt;
    }

    /// <summary>
    /// Returns a message key for the translation module, or null when a server is set.
    /// </summary>
    public override string Validate()
    {
        string fout = null;
        if (string.IsNullOrEmpty(DBServer))
            fout = "GeenMS_Dyn_Nav_GoliathServerOpgegeven";
        
        return fout;
    }

    private void GetAdministraties()
    {
      // Rebuilt from scratch on each call. Afterwards, if no administration is selected, the first
      // dictionary entry is selected.
      administraties.Clear();
      try
      {
        if (!string.IsNullOrEmpty(DBServer))
        {
          // sbMaster lists databases from master; sb carries the same credentials and is pointed
          // at each candidate database in turn.
          SqlConnectionStringBuilder sbMaster = new SqlConnectionStringBuilder();
          SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();

          sbMaster.DataSource = DBServer;
          sbMaster.InitialCatalog = "master";
          sbMaster.PersistSecurityInfo = true;
          sb.DataSource = DBServer;
          sb.PersistSecurityInfo = true;
          if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
          {
            sbMaster.UserID = Username;
            sbMaster.Password = Password;
            sb.UserID = Username;
            sb.Password = Password;
          }
          else
          {
            sbMaster.IntegratedSecurity = true;
            sb.IntegratedSecurity = true;
          }
          sbMaster.ConnectTimeout = SQLTimeout;
          sb.ConnectTimeout = SQLTimeout;
          // databases ophalen
          using (SqlConnection conn = new SqlConnection(sbMaster.ConnectionString))
          {
            conn.Open();
            SqlCommand comm = new SqlCommand("sp_databases", conn);
            comm.CommandTimeout = SQLTimeout;
            comm.CommandType = CommandType.StoredProcedure;
            SqlDataReader reader = comm.ExecuteReader();
            int i = 0;
            string all = "gevonden databases: ";
            while (reader.Read())
            {
              i++;
              string db = reader[0].ToString();
              all += db + ", ";
              // System databases are skipped before any connection is made to them.
              if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                  && !db.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                  && !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                  && !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
              {
                try
                {
                  string naam = string.Empty;

                  sb.InitialCatalog = db;
                  using (SqlConnection dbconn = new SqlConnection(sb.ConnectionString))
                  {
                    if (dbconn.State == ConnectionState.Closed)
                    {
                      dbconn.Open();
                    }

                    // COUNT(*) always returns exactly one row, so a database is added whenever the
                    // query runs at all, which is whenever up_accounting_period exists and can be
                    // read; an empty table still qualifies.
                    SqlCommand dbcomm = new SqlCommand("SELECT COUNT(*) FROM up_accounting_period", dbconn);
                    dbcomm.CommandTimeout = SQLTimeout;
                    SqlDataReader dbreader = dbcomm.ExecuteReader();
                    if (dbreader.Read()) administraties.Add(db, db);
                  }
                }
                catch (Exception ex)
                {
                  // A database that cannot be opened or lacks the table is logged and skipped,
                  // without stopping the scan of the others.
                  Logger.Write(ex);
                }
              }
            }
          }

        }
      }
      catch (Exception ex)
      {
        // Passing Formulier as the owner creates the settings form if it was not open.
        MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        Logger.Write(ex);
      }

      // eerste administratie mag hier wel done
      if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
        Administratie = administraties.Values.First();
    }
  }
}
