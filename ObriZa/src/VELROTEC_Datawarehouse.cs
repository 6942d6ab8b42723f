/*
 * Reads general-ledger balances from a SQL Server database holding exact.* tables and returns them
 * as a trial-balance table for one period. The settings form supplies the server and database
 * names, and the user name and password are copied to and from it; a settings change reloads the
 * administrations from exact.admdat. VoorbereidenInlezen must run before Inlezen: it loads the
 * chart of accounts and per-year, per-period, per-account sums for the selected administration
 * into fields. Inlezen then totals those in memory. DBServer and Database read the form field
 * directly, so Formulier must have been read once before either is used.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
  public class VELROTEC_Datawarehouse : SQLServerPakketkoppeling
  {
    private FrmDatawarehouse_VELROTEC formulier;
    /// <summary>
    /// Maps adm_nr to the display text "name (nr)"; Administraties exposes the display texts, and
    /// VoorbereidenInlezen maps the selected display text back to its key.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();
    /// <summary>
    /// Null until VoorbereidenInlezen fills this and conversietabel; Inlezen reads both.
    /// </summary>
    private List<Rekening> rekeningschema = null;
    private List<Conversierecord> conversietabel = null;

    public override Form Formulier
    {
      get
      {
        // Built on first access; the Disposed handler clears the field, so the next access builds
        // a new form seeded with the current credentials.
        if (formulier == null)
        {
          formulier = new FrmDatawarehouse_VELROTEC();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
          formulier.Gebruikersnaam = Username;
          formulier.Wachtwoord = Password;
        }
        return formulier;
      }
    }

    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      // The credentials are copied back before GetAdministraties, so that call's connection string
      // uses the new values.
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
    /// Throws when the server or database is empty; it uses a SQL login only when both user name
    /// and password are filled, otherwise integrated security.
    /// </summary>
    string ConnectionString
    {
      get
      {
        if (string.IsNullOrEmpty(DBServer))
          throw new Exception("Er is geen Sql-server opgegeven");
        if (string.IsNullOrEmpty(Database))
          throw new Exception("Er is geen database opgegeven");
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
        builder.DataSource = DBServer;
        builder.InitialCatalog = Database;
        builder.PersistSecurityInfo = true;
        if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
        {
          builder.UserID = Username;
          builder.Password = Password;
        }
        else
          builder.IntegratedSecurity = true;
        builder.ConnectTimeout = SQLTimeout;
        return builder.ConnectionString;
      }
    }

    string DBServer
    {
      get { return formulier.SQLServer; }
    }

    string Database
    {
      get { return formulier.SQLDatabase; }
    }

    public override bool? RequieresLogin
    {
      get { return null; }
    }

    public override List<string> Administraties
    {
      // Sorted by display text, so the order follows the administration name before the number.
      get { return administraties.Values.OrderBy(naam => naam).ToList(); }
    }

    public override string FinancieelPakket
    {
      get { return "Datawarehouse VELROTEC"; }
    }

    public override string PakketID
    {
      get { return "VELROTEC_Datawarehouse_sql"; }
    }

    public override bool Beschikbaar
    {
      get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.AHKDATAWHS); }
    }

    public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
    {
      try
      {
        // First throws when the selected name is not among the loaded administrations; the catch
        // below logs it and passes it on to the caller.
        string adm_nr = administraties.First(x => x.Value == Administratie).Key;
        //** rekeningschema bepalen ***************************************************
        rekeningschema = new List<Rekening>();
        // Returns one row per account number, taking the description from the newest ledger row by
        // date_lc, then time_lc; this query has no administration filter.
        string sql = "SELECT t1.acc_nr, (SELECT TOP 1 t2.description FROM exact.ledger t2 WHERE t2.acc_nr = t1.acc_nr ORDER BY t2.date_lc DESC, t2.time_lc DESC) FROM exact.ledger t1 GROUP BY t1.acc_nr";
        using (SqlConnection Connection = new SqlConnection(ConnectionString))
        {
          Connection.Open();
          SqlCommand command = new SqlCommand(sql, Connection) { CommandTimeout = SQLTimeout };
          SqlDataReader reader = command.ExecuteReader();
          while (reader.Read())
          {
            rekeningschema.Add(new Rekening()
              {
                GrootboekNr = reader[0].ToString().Trim(),
                Omschrijving = reader[1].ToString().Trim(),
              });
          }
          reader.Close();

          //** conversietabel samenstellen *********************************************
          sql = "SELECT fin_yr, period, acc_nr, SUM(amt_def_cur) FROM exact.ledtrs WHERE adm_nr = @adm_nr AND fin_yr >= @jaarstart AND fin_yr <= @jaartm GROUP BY fin_yr, period, acc_nr";
          conversietabel = new List<Conversierecord>();
          // Sums amt_def_cur per year, period and account for whole years from jaarstart to
          // jaartm; narrowing to a period is left to Inlezen.
          command = new SqlCommand(sql, Connection) { CommandTimeout = SQLTimeout };
          command.Parameters.AddWithValue("@adm_nr", adm_nr);
          command.Parameters.AddWithValue("@jaarstart", jaarstart);
          command.Parameters.AddWithValue("@jaartm", jaartm);
          reader = command.ExecuteReader();
          while (reader.Read())
          {
            // Year and period must parse as integers, or int.Parse throws; that error reaches the
            // catch, which logs it and rethrows.
            conversietabel.Add(new Conversierecord()
              {
                Jaar = int.Parse(reader[0].ToString().Trim()),
                Periode = int.Parse(reader[1].ToString().Trim()),
                GrootboekNr = reader[2].ToString().Trim(),
                Saldo = DataConverter.ConvertTextToAmount(reader[3].ToString()),
              });
          }
          reader.Close();
        }
      }
      catch (Exception ex)
      {
        Logger.Write(ex);
        // A bare throw passes the original exception on with its stack trace after logging.
        throw;
      }

    }

    private class Rekening
    {
      public string GrootboekNr { get; set; }
      public string Omschrijving { get; set; }
    }

    private class Conversierecord
    {
      public int Jaar { get; set; }
      public int Periode { get; set; }
      public string GrootboekNr { get; set; }
      public decimal Saldo { get; set; }
    }

    public override DataTable Inlezen(int periode, int jaar)
    {
      int speriode = periode;
      // For the last period, speriode becomes 13 so that period-13 rows are included; for example,
      // if AantalPeriodes.Key is 12 and periode is 12, periods 1 to 13 are summed.
      if (periode == KlantRelatie.AantalPeriodes.Key)
        speriode = 13;

      DataTable retVal = new DataTable();
      retVal.Columns.AddRange(new DataColumn[] { 
        new DataColumn("GrootboekNr", typeof( string )),
        new DataColumn("Omschrijving", typeof( string )),
        new DataColumn("Debet", typeof( string )),
        new DataColumn("Credit", typeof( string )),
      });

      // Gives a year-to-date balance: for the given year it sums every period up to speriode per
      // account. Account numbers are ordered as strings, so "100" comes before "20".
      var query = from x in conversietabel
                  where x.Jaar == jaar && x.Periode <= speriode
                  group x by new { x.GrootboekNr } into g
                  orderby g.Key.GrootboekNr ascending
                  select new { grootboek = g.Key.GrootboekNr, saldo = g.Sum(x => x.Saldo) };

      foreach (var saldiregel in query)
      {
        string grootboekNr = saldiregel.grootboek;
        // An account missing from rekeningschema gets an empty description instead of failing.
        Rekening rekeningRec = rekeningschema.FirstOrDefault(x => x.GrootboekNr == saldiregel.grootboek);
        string omschrijvingGrbk = rekeningRec == null ? "" : rekeningRec.Omschrijving;

        decimal saldoGrbk = saldiregel.saldo;
        // A positive sum goes to Debet, and zero or negative goes to Credit as an absolute value;
        // for example, -250.00 gives Debet "0" and Credit "250.00". Amounts are written as text
        // with the current culture's ToString.
        var debet = saldoGrbk > 0 ? saldoGrbk.ToString() : "0";
        var credit = saldoGrbk > 0 ? "0" : Math.Abs(saldoGrbk).ToString();

        // Accounts whose balance nets to zero are left out of the result.
        if (saldiregel.saldo != 0)
        {
          retVal.Rows.Add(grootboekNr, omschrijvingGrbk, debet, credit);
        }
      }
      return retVal;
    }

    public override string Validate()
    {
      string errorId = null;

      // Null means valid; when both names are empty, the database error is returned because it is
      // checked second.
      if (string.IsNullOrEmpty(DBServer))
        errorId = "GeenServerOpgegeven";
      if (string.IsNullOrEmpty(Database))
        errorId = "GeenDatabaseOpgegeven";

      return errorId;
    }

    /// <summary>
    /// Reads the start date of financial period 1 for the exactBoekjaar code from Perdat (style 120
    /// text, parsed back to a DateTime) and adjusts exactBoekjaar by comparing its year with
    /// lanlerixBoekjaar. For example, with StartPeriode 3 and a start in month 2 of year Y where
    /// lanlerixBoekjaar is Y, 2 &lt; 4, so it sets Y+1 and returns true. A start year earlier than
    /// lanlerixBoekjaar sets lanlerixBoekjaar+1 and a later one sets lanlerixBoekjaar-1, both
    /// returning false. The same year with a later month leaves exactBoekjaar unchanged and returns
    /// false.
    /// </summary>
    private bool BepaalBoekjaar(int lanlerixBoekjaar, ref int exactBoekjaar)
    {
      DateTime? dtEerste;
      using (SqlConnection Connection = new SqlConnection(ConnectionString))
      {
        Connection.Open();
        string sql = "SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = @bkjrcode AND Per_fin = 1";
        SqlCommand cmd = new SqlCommand(sql, Connection) { CommandTimeout = SQLTimeout };
        cmd.Parameters.AddWithValue("@bkjrcode", exactBoekjaar);
        var retVal = cmd.ExecuteScalar();
        dtEerste = DateTime.Parse(retVal.ToString());
        Connection.Close();
        if (dtEerste.HasValue)
        {
          if (dtEerste.Value.Year == lanlerixBoekjaar && dtEerste.Value.Month < KlantRelatie.StartPeriode + 1)
          {
            exactBoekjaar = lanlerixBoekjaar + 1;
            return true;
          }
          else if (lanlerixBoekjaar > dtEerste.Value.Year)
          {
            exactBoekjaar = lanlerixBoekjaar + 1;
            return false;
          }
          else if (lanlerixBoekjaar < dtEerste.Value.Year)
          {
            exactBoekjaar = lanlerixBoekjaar - 1;
            return false;
          }
        }
      }
      return false;
    }

    private void GetAdministraties()
    {
      // Cleared first, so a failed reload leaves an empty list and not stale entries.
      administraties.Clear();
      try
      {
        // Without a server and a database, no query runs and the list stays empty.
        if (!string.IsNullOrEmpty(DBServer) && !string.IsNullOrEmpty(Database))
        {
          using (SqlConnection Connection = new SqlConnection(ConnectionString))
          {
            if (Connection.State == ConnectionState.Closed)
            {
              Connection.Open();
            }
            SqlCommand command = new SqlCommand("SELECT adm_nr, adm_name FROM exact.admdat", Connection) { CommandTimeout = SQLTimeout };
            using (SqlDataReader reader = command.ExecuteReader())
            {
              while (reader.Read())
              {
                string adm_nr = reader[0].ToString().Trim();
                string adm_name = reader[1].ToString().Trim();
                // Dictionary.Add throws on a repeated adm_nr; the catch below then keeps the
                // entries read so far.
                administraties.Add(adm_nr, string.Format("{0} ({1})", adm_name, adm_nr));
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Errors are shown to the user and logged but not rethrown, so the caller carries on with
        // whatever was loaded.
        MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        Logger.Write(ex);
      }
      // The default is the first value in dictionary enumeration order, which need not be the
      // first entry of the sorted Administraties list.
      if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
        Administratie = administraties.Values.First();
    }
  }
}
