/*
 * Reads budget amounts from an Exact Globe SQL Server database into a DataTable for one period and
 * year. The settings form supplies the credentials. When its settings change, the class scans the
 * configured server's databases (other than master, model, msdb and tempdb) for company names and
 * budget versions, and builds a map from "database/version" keys to display names. Inlezen looks
 * up the key of the selected display name and splits it into the catalog and the budget version.
 * It then derives a date range from the Perdat period table and sums budget mutations per account,
 * cost centre and cost unit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using BelvaRix;
using System.Collections.Generic;
using ValbeVel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Linq;
using ObriZa.Forms;

namespace ObriZa
{
 public class Exact_Globe_Budget: SQLServerPakketkoppelingBudget
 {
  /// <summary>
  /// Created lazily by Formulier and reset to null when the form is disposed, so the next access
  /// builds a fresh form with the current credentials.
  /// </summary>
  private FrmExactGlobe formulier;
  public override Form Formulier
  {
   get
   {
    if (this.formulier ==  null)
    {
     this.formulier = new FrmExactGlobe();
     this.formulier.Disposed += new EventHandler(this.formulier_Disposed);
     this.formulier.OnSettingsChanged += new EventHandler(this.formulier_OnSettingsChanged);
     this.formulier.Gebruikersnaam = base.Username;
     this.formulier.Wachtwoord = base.Password;
    }
    return this.formulier;
   }
  }

  private void formulier_OnSettingsChanged(object sender, EventArgs e)
  {
   // Credentials must be copied back before GetAdministraties runs, because that method builds its
   // connection strings from Username and Password.
   base.Username = this.formulier.Gebruikersnaam;
   base.Password = this.formulier.Wachtwoord;
   this.GetAdministraties();
   this.AdministratiesChanged();
  }

  private void formulier_Disposed(object sender, EventArgs e)
  {
   this.formulier = null;
  }

  /// <summary>
  /// Keys are "database/budget version" and values are "company / (key)". Administratie holds a
  /// value, so lookups search by value. Each value embeds its key, which keeps values distinct.
  /// </summary>
  private Dictionary<string, string> administraties = new Dictionary<string, string>();

  /// <summary>
  /// Throws when no administration is selected or no server is configured. When both Username and
  /// Password are non-empty, SQL login is used; otherwise integrated security is used.
  /// </summary>
  private string ConnectionString
  {
   get
   {
    if (string.IsNullOrEmpty(this.Administratie))
    {
     throw new Exception("Selecteer eerst een administratie");
    }

    if (string.IsNullOrEmpty(this.DBServer))
    {
     throw new Exception("Er is geen Sql-server opgegeven");
    }
    SqlConnectionStringBuilder sqlBldr = new SqlConnectionStringBuilder();
    string administratie = administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(admin => admin.Key).FirstOrDefault();

    sqlBldr.DataSource = this.DBServer;
    // Keeps the part before the slash, so the key "DB001/2" gives the catalog "DB001".
    sqlBldr.InitialCatalog = administratie.Split('/').First();

    sqlBldr.PersistSecurityInfo = true;
    if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
    {
     sqlBldr.UserID = this.Username;
     sqlBldr.Password = this.Password;
    }
    else
    {
     sqlBldr.IntegratedSecurity = true;
    }
    // The same SQLTimeout value serves as both the connect timeout and, in the callers, the
    // command timeout.
    sqlBldr.ConnectTimeout = this.SQLTimeout;
    return sqlBldr.ConnectionString;
   }
  }

  private string DBServer
  {
   get
   {
    return SettingsDBKoppeling.ExactGlobeSQLServer;
   }
  }

  public override bool Beschikbaar
  {
   get
   {
    // Available when the licence list contains either the Exact Globe licence or the all-packages
    // licence.
    return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTGLB || t == SettingsDBKoppeling.LicentieType.DBALLES);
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
    // Returns a new alphabetically sorted list of the display names on each call.
    return this.administraties.Values.OrderBy(naam => naam).ToList();
   }
  }

  public override string FinancieelPakket
  {
   get { return "Exact Globe"; }
  }

  public override string PakketID
  {
   get { return "Exact_Globe_sql"; }
  }

  public override DataTable Inlezen(int periode, int jaar)
  {
   DataTable dt = new DataTable();
   // Debet and Credit are stored as text, taken directly from the rounded SQL sums.
   dt.Columns.AddRange(new DataColumn[] 
    { 
     new DataColumn("GrootboekNr", typeof(string)), 
     new DataColumn("Omschrijving", typeof(string)), 
     new DataColumn("Kostenplaatscode", typeof(string)),
     new DataColumn("Kostenplaatsomschrijving", typeof(string)),
     new DataColumn("Debet", typeof(string)), 
     new DataColumn("Credit", typeof(string))
    });
   string administratie = administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(admin => admin.Key).FirstOrDefault();
   int slashInd = administratie.IndexOf('/');
   // Takes the text after the first slash as the budget version, so "DB001/2" gives "2". It is
   // later bound to @budVers.
   string schema = administratie.Substring(slashInd + 1);
   
   //Veld 'Per_Oms' is in grote aantallen databases leeg, daarom zelf aantal periodes vaststellen:
   int aantalPeriodes = 0;
   DateTime? datumVan = null;
   DateTime? datumTot = null;
   try
   {
    using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
    {
     sqlcon.Open();
     String sql = String.Format("SELECT count(*) FROM Perdat WHERE Bkjrcode = {0}", jaar);
     SqlCommand cmd = new SqlCommand(sql, sqlcon) { CommandTimeout = this.SQLTimeout };
     Object res = cmd.ExecuteScalar();
     aantalPeriodes = int.Parse(res.ToString());
     sqlcon.Close();
    }

    //Bepalen van juiste jaar op aanwezigheid 13e periode en begin-datum van eerste periode.
    if (aantalPeriodes <= 12) //er is géén 13e periode
    {
     DateTime? begindatumBoekjaar;
     using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
     {
      sqlcon.Open();
      String sql = String.Format("SELECT convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = 1", jaar);
      SqlCommand cmd = new SqlCommand(sql, sqlcon) { CommandTimeout = this.SQLTimeout };
      Object res = cmd.ExecuteScalar();
      begindatumBoekjaar = DateTime.Parse(res.ToString());
      sqlcon.Close();
      if (jaar > begindatumBoekjaar.Value.Year)
       jaar += 1;
      if (jaar < begindatumBoekjaar.Value.Year)
       jaar -= 1;
     }
    }
    using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
    {
     sqlcon.Open();
     // The start date is the begin date of the lowest-numbered period of the possibly shifted
     // year.
     String sql = String.Format("SELECT TOP(1) convert(varchar, Bgdatum, 120) FROM Perdat WHERE Bkjrcode = {0} ORDER BY Per_fin ASC", jaar);
     SqlCommand cmd = new SqlCommand(sql, sqlcon) { CommandTimeout = this.SQLTimeout };
     Object res = cmd.ExecuteScalar();
     datumVan = DateTime.Parse(res.ToString());
     sqlcon.Close();
    }
    using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
    {
     sqlcon.Open();
     string sql = String.Format("SELECT convert(varchar, Eddatum, 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin = {1}", jaar, periode);
     // When the requested period is the relation's last period number, the end date is the latest
     // end date of that period and all later ones. For example, with a Key of 12 in a year that
     // has a 13th period, the end of period 13 is used, so that period's budget is included.
     if (periode == base.KlantRelatie.AantalPeriodes.Key)
      sql = String.Format("SELECT convert(varchar, MAX(Eddatum), 120) FROM Perdat WHERE Bkjrcode = {0} AND Per_fin >= {1}", jaar, periode);
     SqlCommand cmd = new SqlCommand(sql, sqlcon) { CommandTimeout = this.SQLTimeout };

     object value = cmd.ExecuteScalar();
     // If the period is missing, the query returns no row and value is null (or DBNull for MAX);
     // datumTot stays unset and is worked out below.
     if (value != null && value != DBNull.Value)
      datumTot = DateTime.Parse(value.ToString());

     sqlcon.Close();
    }
   }
   catch (Exception ex)
   {
    // Any failure while determining the dates is wrapped with the context "Bepalen_Periode", so
    // the fallbacks below run only when the queries succeed without producing a date.
    throw new DBException(ex, "Bepalen_Periode");
   }
   if (!datumVan.HasValue)
    datumVan = new DateTime(jaar, 1, 1);
   if (!datumTot.HasValue)
   {
    // Clamps periode so it is a valid month. The clamped value also reaches
    // BepaalDatumsVanuitPeriode. Example: periode 2 gives the 1st of February, plus one month
    // minus one day, which is the last day of February.
    if (periode > 12)
     periode = 12;
    datumTot = new DateTime(jaar, periode, 1).AddMonths(1).AddDays(-1);
   }

   //Lokale meeschuif periodes
   SettingsDBKoppeling.BepaalDatumsVanuitPeriode(this.KlantRelatie, periode, jaar, ref datumVan, ref datumTot);


   string sqlStat = string.Empty;
   // Selects budget mutations (transtype B, subtype N, origin U) of the chosen version from the
   // start date through 23:59:59 on the end date. A positive sum goes to the debit column and a
   // negative sum is negated into the credit column, with the other column 0. For example, a sum
   // of -150.5 gives debit 0 and credit 150.5. The doubled braces survive string.Format as ODBC
   // date literals.
   string sqlSel = @"SELECT t1.reknr, t2.oms25_0, t1.kstplcode, t3.oms25_0, t1.kstdrcode, t4.oms25_0, ROUND(CASE WHEN SUM(t1.bdr_hfl) < 0 THEN 0 ELSE SUM(t1.bdr_hfl) END, 2), ROUND(CASE WHEN SUM(t1.bdr_hfl) > 0 THEN 0 ELSE SUM(t1.bdr_hfl) *-1 END, 2) FROM gbkmut t1 WITH (NOLOCK) JOIN grtbk t2 WITH (NOLOCK) ON t2.reknr = t1.reknr LEFT JOIN kstpl t3 WITH (NOLOCK) on t3.kstplcode = t1.kstplcode LEFT JOIN kstdr t4 WITH (NOLOCK) on t4.kstdrcode = t1.kstdrcode WHERE t1.transtype='B' AND t1.transsubtype='N' AND t1.entryorigin='U' AND t1.datum >= {{d '{0}' }} AND t1.datum <= {{ts '{1} 23:59:59' }} AND t1.bud_vers = @budVers GROUP BY t1.reknr, t2.oms25_0, t1.kstplcode, t3.oms25_0, t1.kstdrcode, t4.oms25_0 ORDER BY t1.reknr, t1.kstplcode, t1.kstdrcode";
   // The yyyy-MM-dd format matches the ODBC {d} and {ts} literal syntax.
   sqlStat = string.Format(sqlSel, datumVan.Value.ToString("yyyy-MM-dd"), datumTot.Value.ToString("yyyy-MM-dd"));
   using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
   {
    sqlcon.Open();
    SqlCommand cmd = new SqlCommand(sqlStat, sqlcon) { CommandTimeout = this.SQLTimeout };
    cmd.Parameters.AddWithValue("@budVers", schema);
    SqlDataReader dr = cmd.ExecuteReader();
    while (dr.Read())
    {
     string rekeningCode = dr[0].ToString().Trim();
     string rekeningOmschrijving = dr[1].ToString().Trim();
     string kpCode = dr[2].ToString().Trim();
     string kpOmschrijving = dr[3].ToString().Trim();
     string krCode = dr[4].ToString().Trim();
     string krOmschrijving = dr[5].ToString().Trim();

     // The four descriptive output columns come from the relation's format templates applied to
     // the six raw fields. The cost unit code and description reach the table only through these
     // templates.
     string opmaakHoofdrekening = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakRekeningnummer, rekeningCode, rekeningOmschrijving, kpCode, kpOmschrijving, krCode, krOmschrijving);
     string opmaakRekeningOms = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakRekeningomschrijving, rekeningCode, rekeningOmschrijving, kpCode, kpOmschrijving, krCode, krOmschrijving);
     string opmaakKostenplaatsCode = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakKostenplaatscode, rekeningCode, rekeningOmschrijving, kpCode, kpOmschrijving, krCode, krOmschrijving);
     string opmaakKostenplaatsOms = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakKostenplaatsomschrijving, rekeningCode, rekeningOmschrijving, kpCode, kpOmschrijving, krCode, krOmschrijving);

     // The amounts in result columns 6 and 7 are copied as trimmed text without any template.
     dt.Rows.Add(new object[]
      {
       opmaakHoofdrekening,
       opmaakRekeningOms,
       opmaakKostenplaatsCode, 
       opmaakKostenplaatsOms,
       dr[6].ToString().Trim(),
       dr[7].ToString().Trim()
      });
    }
   }
   return dt;
  }

  public override string Validate()
  {
   string message = null;
   // Returns null when a server is configured; otherwise it returns a message key.
   if (string.IsNullOrEmpty(DBServer))
   {
    message = "GeenExactGlobeServerOpgegeven";
   }
   return message;
  }

  private void GetAdministraties()
  {
   // The map is cleared first, so a failure part-way through leaves it holding only the entries
   // found up to that point.
   this.administraties.Clear();
   try
   {
    if (!string.IsNullOrEmpty(this.DBServer))
    {
     SqlConnectionStringBuilder sqlBldr = new SqlConnectionStringBuilder();
     // The first builder targets master to list databases. The second is pointed at each user
     // database in turn.
     SqlConnectionStringBuilder sqlBldr2 = new SqlConnectionStringBuilder();
     sqlBldr.DataSource = this.DBServer;
     sqlBldr.InitialCatalog = "master";
     sqlBldr.PersistSecurityInfo = true;

     sqlBldr2.DataSource = this.DBServer;
     sqlBldr2.PersistSecurityInfo = true;

     if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
     {
      sqlBldr.UserID = this.Username;
      sqlBldr.Password = this.Password;
      sqlBldr2.UserID = this.Username;
      sqlBldr2.Password = this.Password;
     }
     else
     {
      sqlBldr.IntegratedSecurity = true;
      sqlBldr2.IntegratedSecurity = true;
     }
     sqlBldr.ConnectTimeout = this.SQLTimeout;
     sqlBldr2.ConnectTimeout = this.SQLTimeout;

     using (SqlConnection conn = new SqlConnection(sqlBldr.ConnectionString))
     {
      conn.Open();
      SqlCommand cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = this.SQLTimeout };
      cmd.CommandType = CommandType.StoredProcedure;
      SqlDataReader dr = cmd.ExecuteReader();
      while (dr.Read())
      {
       string dbName = dr[0].ToString();
       if (!dbName.Equals("master", StringComparison.InvariantCultureIgnoreCase) && 
        !dbName.Equals("model", StringComparison.InvariantCultureIgnoreCase) && 
        !dbName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && 
        !dbName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
       {
        // A database without the bedryf or bdgvrs tables throws here. The error is logged and only
        // that database is skipped.
        try
        {
         string bedrijfsnaam = string.Empty;
         sqlBldr2.InitialCatalog = dbName;
         using (SqlConnection sqlcon = new SqlConnection(sqlBldr2.ConnectionString))
         {
          if (sqlcon.State == ConnectionState.Closed)
           sqlcon.Open();

          SqlCommand cmd3 = new SqlCommand("SELECT bedrnm FROM bedryf", sqlcon) { CommandTimeout = this.SQLTimeout };
          SqlDataReader dr3 = cmd3.ExecuteReader();
          // For each company row, a second connection reads all budget versions while dr3 still
          // occupies the first one. For example, database "DB001" with company "X" and version "3"
          // gives the key "DB001/3" and the value "X / (DB001/3)".
          while (dr3.Read())
          {
           bedrijfsnaam = dr3[0].ToString().Trim();
           using (SqlConnection sqlcon1 = new SqlConnection(sqlBldr2.ConnectionString))
           {
            if (sqlcon1.State == ConnectionState.Closed)
             sqlcon1.Open();

            SqlCommand cmd4 = new SqlCommand("SELECT bud_vers FROM bdgvrs", sqlcon1) { CommandTimeout = this.SQLTimeout };
            SqlDataReader dr4 = cmd4.ExecuteReader();
            while (dr4.Read())
            {
             string budgetNummer = dr4[0].ToString().Trim();
             string key = string.Format("{0}/{1}", dbName, budgetNummer);
             string value = string.Format("{0} / ({1})", bedrijfsnaam, key);
             this.administraties.Add(key, value);
            }
           }
          }
         }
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
    // Errors outside the per-database loop, such as a failure to reach master, are shown with the
    // form as owner. Reading Formulier creates that form if none exists.
    MessageBox.Show(this.Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    Logger.Write(ex);
   }
   // When nothing is selected, the first value in the dictionary's enumeration order is chosen.
   // This need not be the first entry of the sorted Administraties list.
   if (this.administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
   {
    this.Administratie = this.administraties.Values.First();
   }
  }
 }
}
