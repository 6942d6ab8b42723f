/*
 * Reads general-ledger balances for one period from a Navision SQL Server database and returns
 * them as rows of account, cost center and debit or credit amount. It also keeps the list of
 * administrations the user can pick from. The settings form, built lazily by Formulier, supplies
 * the SQL credentials and the two dimension codes. Its settings-changed event stores the
 * credentials and calls GetAdministraties, which scans the server's databases for a Company table
 * and fills the administraties dictionary, from which Administratie and Database select one entry
 * through AdministratieID. Inlezen first finds the period's end date and the fiscal-year start in
 * the Accounting Period table, then sums G/L entries per account and dimension values up to that
 * date.
 */
using DocumentFormat.OpenXml.Presentation;
using DotNetOpenAuth.OAuth2;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;


namespace ObriZa
{
  public class Belranor_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
  {
    /// <summary>
    /// Maps each company found on the server to its display text, which is the key's ToString().
    /// That text is what Administratie holds and what Administraties lists, so lookups go from the
    /// text back to the key.
    /// </summary>
    private Dictionary<MS_Dyn_Nav_Administatie_Kostenplaats, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie_Kostenplaats, string>();

    /// <summary>
    /// Returns the key whose display text equals Administratie and whose database is the configured
    /// one. It is null when nothing matches, for instance before GetAdministraties has run or after
    /// the database setting changes, and Inlezen throws in that case.
    /// </summary>
    private MS_Dyn_Nav_Administatie_Kostenplaats AdministratieID => administraties
        .Where(admin => admin.Value.Equals(this.Administratie) && admin.Key.Database.Equals(this.Database))
        .Select(admin => admin.Key).FirstOrDefault();

    private FrmMS_Dyn_Nav_Kostendragers formulier;
    /// <summary>
    /// Builds the settings form on first access and reuses it. The Disposed handler clears the
    /// field, so the next access builds a new form with the current credentials and selections.
    /// </summary>
    public override Form Formulier
    {
      get
      {
        if (formulier == null)
        {
          formulier = new FrmMS_Dyn_Nav_Kostendragers();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
          formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;
          formulier.Gebruikersnaam = Username;
          formulier.Wachtwoord = Password;

          // Both dimension boxes get the same fixed list of dimension codes.
          List<string> diminsies = new List<string>();
          diminsies.Add("BONUSVERKOOP");
          diminsies.Add("KLANTGRP");
          diminsies.Add("KLANTNR");
          diminsies.Add("LEVERANCIER");
          diminsies.Add("LEVERANCIERNR");
          diminsies.Add("POSTCODE");
          diminsies.Add("PRODUCTGRP");
          diminsies.Add("PROJECT");
          diminsies.Add("RAYON");
          diminsies.Add("VERKOPER");
          diminsies.Add("VERTEGENWOORDIGER");
          diminsies.Add("WKR");
          formulier.DiminsieKostenplaatsen.Items.Clear();
          formulier.DiminsieKostenplaatsen.Items.AddRange(diminsies.ToArray());

          formulier.DiminsieKostendragers.Items.Clear();
          formulier.DiminsieKostendragers.Items.AddRange(diminsies.ToArray());

          // Takes the text between the last '(' and the next ')' and splits it on '/'. For "X
          // (KLANTGRP/PROJECT)" the cost-center box gets KLANTGRP and the cost-carrier box gets
          // PROJECT; without a '/' both boxes get the same text.
          if (!string.IsNullOrEmpty(Administratie))
          {
            formulier.DiminsieKostenplaatsen.Text = Administratie.Split('(').Last().Split(')').First().Split('/').First();
            formulier.DiminsieKostendragers.Text = Administratie.Split('(').Last().Split(')').First().Split('/').Last();
          }
          else
          {
            // With no administration chosen yet, both boxes start at the first code, BONUSVERKOOP.
            formulier.DiminsieKostenplaatsen.SelectedIndex = 0;
            formulier.DiminsieKostendragers.SelectedIndex = 0;
          }
        }
        return formulier;
      }
    }

    private void formulier_OnDatabaseChanged(object sender, EventArgs e)
    {
      this.AdministratiesChanged();
    }

    /// <summary>
    /// The credentials typed on the form are stored first, because GetAdministraties connects with
    /// Username and Password. The administrations are then reread and listeners are notified.
    /// </summary>
    private void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      Username = formulier.Gebruikersnaam;
      Password = formulier.Wachtwoord;
      GetAdministraties();
      this.AdministratiesChanged();
    }

    private void formulier_Disposed(object sender, EventArgs e)
    {
      formulier = null;
    }

    /// <summary>
    /// Throws before any connection is tried when no administration is chosen or no server is set.
    /// </summary>
    private string ConnectionString
    {
      get
      {
        if (string.IsNullOrEmpty(Administratie))
          throw new Exception("Selecteer eerst een administratie");
        if (string.IsNullOrEmpty(Server))
          throw new Exception("Er is geen Sql-server opgegeven");
        return GetConnectionString(Server, Database, Username, Password);
      }
    }

    private string Server => SettingsDBKoppeling.MS_Dyn_Nav_Server;
    private string Database => SettingsDBKoppeling.MS_Dyn_Nav_Database;

    /// <summary>
    /// The package is available only when the license list holds the KIWITZNAV type.
    /// </summary>
    public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.KIWITZNAV);
    public override bool? RequieresLogin { get; }
    /// <summary>
    /// Lists only the administrations of the currently configured database, sorted by display text,
    /// so changing the database setting changes this list without a rescan.
    /// </summary>
    public override List<string> Administraties
    {
      get
      {
        var ddr = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
        return ddr.OrderBy(naam => naam).ToList();
      }
    }

    public override string FinancieelPakket => "Microsoft Navision Belranor";
    public override string PakketID => "Belranor_MS_Dyn_Nav";

    #region Methods

    public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm){}

    public override DataTable Inlezen(int periode, int jaar)
    {
      DataTable result = new DataTable();
      result.Columns.AddRange(new DataColumn[] { 
          new DataColumn("GrootboekNr", typeof(string)), 
          new DataColumn("Omschrijving", typeof(string)), 
          new DataColumn("Kostenplaatscode", typeof(string)), 
          new DataColumn("Kostenplaatsomschrijving", typeof(string)), 
          new DataColumn("Debet", typeof(string)), 
          new DataColumn("Credit", typeof(string))
        });

      if (AdministratieID == null)
        throw new Exception("Selecteer eerst een administratie");

      // Reads the accounting periods of three years around jaar. Counting can then start at a
      // fiscal year beginning in jaar and still find the period after the last one, which lies in
      // jaar + 1.
      string selectPeriode = string.Format("SELECT [Starting Date]" +
          "        ,[New Fiscal Year] " +
          "FROM   [{0}$Accounting Period] " +
          "WHERE Year([Starting Date]) >= {1} " +
          "AND Year([Starting Date]) <= {2} " +
          "ORDER BY [Starting Date] ",
        AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);

      DateTime? begindatumPeriode = null;
      DateTime? begindatumBoekJaar = null;

      try
      {
        // teller counts periods from the start of the fiscal year. While the condition below is
        // tested, volgendBoekjaar still holds the New Fiscal Year flag of the previous row, and
        // datum ends as the last start date read.
        int teller = 0;
        bool volgendBoekjaar = false;
        DateTime datum = DateTime.MinValue;
        using (SqlConnection conn = new SqlConnection(ConnectionString))
        {
          conn.Open();
          SqlCommand cmd = new SqlCommand(selectPeriode, conn) { CommandTimeout = SQLTimeout };
          SqlDataReader rdr = cmd.ExecuteReader();
          while (rdr.Read())
          {
            datum = Convert.ToDateTime(rdr[0]);
            // Counting starts on the row after a row flagged New Fiscal Year, when that next row's
            // year is jaar, so begindatumPeriode becomes the start of the period after the
            // requested one. For monthly periods with a fiscal year starting 2024-01-01, jaar 2024
            // and periode 1: the 2024-01-01 row sets begindatumBoekJaar, and the 2024-02-01 row
            // makes teller 1 and becomes begindatumPeriode, so entries are summed up to
            // 2024-01-31.
            if (teller > 0 || (volgendBoekjaar && datum.Year == jaar))
              teller++;
            if (teller == periode)
              begindatumPeriode = datum;
            volgendBoekjaar = Convert.ToBoolean(rdr[1]);
            // begindatumBoekJaar is only updated while teller is still 0, so it keeps the start of
            // the fiscal year being counted and not a later one.
            if (volgendBoekjaar && teller == 0)
              begindatumBoekJaar = datum;
          }
          conn.Close();
        }
        if (!begindatumPeriode.HasValue)
        {
          // When the table ends exactly one period short, the missing start date is computed from
          // the last date read. With monthly periods and no 2025 rows, periode 12 leaves teller at
          // 11 and datum at 2024-12-01, which gives 2025-01-01.
          if (teller > 0 && teller == periode - 1)
          {
            // The step size comes from the customer's period setting, not from the period table.
            switch (KlantRelatie.AantalPeriodes.Key)
            {
              case (int)PeriodeTypes.KWARTAAL:
                begindatumPeriode = datum.AddMonths(3);
                break;
              case (int)PeriodeTypes.MAND:
                begindatumPeriode = datum.AddMonths(1);
                break;
              case (int)PeriodeTypes.PER_4WEKEN:
                begindatumPeriode = datum.AddDays(28);
                break;
              // Any other period count yields DateTime.MinValue, and then no balances are
              // selected.
              default:
                begindatumPeriode = DateTime.MinValue;
                break;
            }
          }
          else
            throw new DBException(
              new Exception(
                string.Format(
                  "Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}",
                  periode,
                  jaar)),
              "Bepalen_Periode");
          if (!begindatumBoekJaar.HasValue)
            throw new DBException(
              new Exception(
                string.Format(
                  "Kan begin van het boekjaar niet bepalen. Jaar: {0}",
                  jaar)),
              "Bepalen_Start_Boekjaar");
        }
      }
      catch (Exception exc)
      {
        // Every failure in this block is rewrapped with the Bepalen_Periode key, including the
        // DBExceptions thrown above and the connection-setting checks.
        throw new DBException(exc, "Bepalen_Periode");
      }
      if (begindatumPeriode.Value == DateTime.MinValue)
        return result;
      // Sums G/L entries per account and per value of the two chosen dimensions, using the Table
      // ID 17 rows of Ledger Entry Dimension. The LEFT JOINs keep entries without those
      // dimensions, with NULL codes that read as empty strings below. Accounts whose
      // Income_Balance is 1 compare the posting date with itself, so all their history counts;
      // other accounts start at the fiscal-year start. The upper bound is the day before
      // begindatumPeriode, which is the last day of the requested period.
      string selectBoekingen = string.Format(
        "SELECT [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], PDD.[Dimension Value Code], DV.Name, "
        + "PDD2.[Dimension Value Code], DV2.Name, ISNULL(ROUND(SUM([{0}$G_L Entry].[Amount]), 2), 0.00) "
        + "FROM [{0}$G_L Entry] "
        + "JOIN [{0}$G_L Account] ON [{0}$G_L Account].[No_] = [{0}$G_L Entry].[G_L Account No_] "
        + "LEFT JOIN [{0}$Ledger Entry Dimension] PDD on [{0}$G_L Entry].[Entry No_] = PDD.[Entry No_] AND PDD.[Table ID] = 17 AND PDD.[Dimension Code]=@kostenplaats "
        + "LEFT JOIN [{0}$Dimension Value] DV ON PDD.[Dimension Code] = DV.[Dimension Code] AND PDD.[Dimension Value Code] = DV.[Code] "
        + "LEFT JOIN [{0}$Ledger Entry Dimension] PDD2 on [{0}$G_L Entry].[Entry No_] = PDD2.[Entry No_] AND PDD2.[Table ID] = 17 AND PDD2.[Dimension Code]=@kostendrager "
        + "LEFT JOIN [{0}$Dimension Value] DV2 ON PDD2.[Dimension Code] = DV2.[Dimension Code] AND PDD2.[Dimension Value Code] = DV2.[Code] "
        + "WHERE  [{0}$G_L Entry].[Posting Date] >= "
        + "CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] "
        + "ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END "
        + "AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) "
        + "GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], PDD.[Dimension Value Code], DV.Name, "
        + "PDD2.[Dimension Value Code], DV2.Name "
        + "ORDER BY [{0}$G_L Account].[No_], PDD.[Dimension Value Code], PDD2.[Dimension Value Code]",
        AdministratieID.BedrijfsnaamDB, begindatumPeriode.Value.AddDays(-1), begindatumBoekJaar.Value);
      using (SqlConnection conn = new SqlConnection(ConnectionString))
      {
        conn.Open();
        SqlCommand cmd = new SqlCommand(selectBoekingen, conn) { CommandTimeout = SQLTimeout };
        // The dimension codes are read from the settings form. Formulier builds that form when it
        // does not exist yet.
        cmd.Parameters.AddWithValue("@kostenplaats", ((FrmMS_Dyn_Nav_Kostendragers)Formulier).DiminsieKostenplaatsen.Text);
        cmd.Parameters.AddWithValue("@kostendrager", ((FrmMS_Dyn_Nav_Kostendragers)Formulier).DiminsieKostendragers.Text);
        SqlDataReader rdr = cmd.ExecuteReader();
        // The summed amount in column 6 is split over the Debet and Credit columns. A positive sum
        // goes to Debet, a negative sum goes negated to Credit, and the other column gets "0". For
        // -125.5, Debet is "0" and Credit is 125.50 formatted in the current culture. Text that
        // does not parse with the current culture throws a DBException with the key Saldo_Error.
        while (rdr.Read())
        {
          var rekeningnummer = rdr[0].ToString().Trim();
          var rekeningomschr = rdr[1].ToString().Trim();
          var kostenplaatscode = rdr[2].ToString().Trim();
          var kostenplaatsomschrijving = rdr[3].ToString().Trim();
          var kostendragercode = rdr[4].ToString().Trim();
          var kostendragerOmschrijving = rdr[5].ToString().Trim();
          // Each of the four text columns comes from BepaalWaardeViaOpmaak with the customer's
          // layout setting for that column and all six values of the row. The cost-carrier code
          // and name reach the result only through those layouts.
          result.Rows.Add(
          ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer,
            rekeningnummer,
            rekeningomschr,
            kostenplaatscode,
            kostenplaatsomschrijving,
            kostendragercode,
            kostendragerOmschrijving),
          ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving,
            rekeningnummer,
            rekeningomschr,
            kostenplaatscode,
            kostenplaatsomschrijving,
            kostendragercode,
            kostendragerOmschrijving),
          ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode,
            rekeningnummer,
            rekeningomschr,
            kostenplaatscode,
            kostenplaatsomschrijving,
            kostendragercode,
            kostendragerOmschrijving),
          ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving,
            rekeningnummer,
            rekeningomschr,
            kostenplaatscode,
            kostenplaatsomschrijving,
            kostendragercode,
            kostendragerOmschrijving),
            ((Func<string>)(() => { var ex = rdr[6].ToString(); decimal t = 0; if (!Decimal.TryParse(ex, NumberStyles.Any, CultureInfo.CurrentCulture, out t)) { throw new DBException(new Exception($"ongeldige conversie van bedrag: {ex}"), "Saldo_Error"); } return t > 0 ? Math.Round(t, 2).ToString() : "0"; }))(),
            ((Func<string>)(() => { var ex = rdr[6].ToString(); decimal t = 0; if (!Decimal.TryParse(ex, NumberStyles.Any, CultureInfo.CurrentCulture, out t)) { throw new DBException(new Exception($"ongeldige conversie van bedrag: {ex}"), "Saldo_Error"); } return t < 0 ? Math.Round(t, 2) * -1 + "" : "0"; }))()
        );
        }
        conn.Close();
      }
      return result;
    }

    /// <summary>
    /// Returns null when a server is configured, otherwise the status key GeenMSDynamicsNavServer.
    /// </summary>
    public override string Validate()
    {
      string status = null;
      if (string.IsNullOrEmpty(Server))
        status = "GeenMSDynamicsNavServer";
      return status;
    }

    /// <summary>
    /// Rebuilds the dictionary from scratch. It lists the server's databases through master, skips
    /// the four system databases, and reads the Company table of each remaining one, adding one
    /// entry per company. It reads the dimension selections from the formulier field, so the form
    /// must exist; in this class it runs only from the form's settings-changed handler.
    /// </summary>
    private void GetAdministraties()
    {
      administraties.Clear();
      try
      {
        if (!string.IsNullOrEmpty(Server))
        {
          using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
          {
            conn.Open();

            SqlCommand selectAdm = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
            selectAdm.CommandType = CommandType.StoredProcedure;
            SqlDataReader readerAdm = selectAdm.ExecuteReader();
            List<string> databases = new List<string>();
            while (readerAdm.Read())
            {
              
              string database = readerAdm[0].ToString();
              if (!(database.Equals("master", StringComparison.InvariantCultureIgnoreCase) || 
                database.Equals("model", StringComparison.InvariantCultureIgnoreCase) || 
                database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) ||
                database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
              {
                try
                {
                  string naam;
                  using (SqlConnection conn2 = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                  {
                  if (conn2.State == ConnectionState.Closed)
                    conn2.Open();
                  
                  SqlCommand selectComp = new SqlCommand("SELECT * FROM Company", conn2) { CommandTimeout = SQLTimeout };
                  SqlDataReader reader2 = selectComp.ExecuteReader();
                  // A database is listed on the form only once its Company query has executed. One
                  // that fails, for example because it has no Company table, is logged in the
                  // catch below and left out.
                  databases.Add(database);
                  while (reader2.Read())
                  {
                    naam = reader2["Name"].ToString().Trim();
                    // Each key records the dimension codes that were selected when it was read.
                    var admkp = new MS_Dyn_Nav_Administatie_Kostenplaats { Bedrijfsnaam = naam, Database = database, Kostenplaats = formulier.DiminsieKostenplaatsen.Text, Kostendrager = formulier.DiminsieKostendragers.Text };
                    administraties.Add(admkp, admkp.ToString());
                  }
                  }
                }
                catch (Exception exc)
                {
                  Logger.Write(exc);
                }
              }
            }
            formulier.Databases = databases;
          }
        }
      }
      catch (Exception exc)
      {
        // A failure outside the per-database block, such as on the master connection, shows its
        // message over the form and is logged. Entries found before the failure remain in the
        // dictionary.
        MessageBox.Show(Formulier, exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        Logger.Write(exc);
      }
      // The first administration of the configured database, in name order, is only chosen when
      // none was set before, so an existing choice is kept.
      if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
        Administratie = Administraties.First();
    }

    /// <summary>
    /// Returns null when the server or database is empty. It uses a SQL login when both the
    /// Username and Password properties are set, and Windows integrated security otherwise.
    /// </summary>
    private string GetConnectionString(string server, string database, string username = null, string password = null)
    {
      if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
        return null;

      SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
      csb.DataSource = server;
      csb.InitialCatalog = database;
      csb.PersistSecurityInfo = true;
      if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
      {
        csb.UserID = Username;
        csb.Password = Password;
      }
      else
        csb.IntegratedSecurity = true;
      // The connect timeout is the same SQLTimeout value used for the commands.
      csb.ConnectTimeout = SQLTimeout;
      return csb.ConnectionString;
    }
    #endregion
  }
}
