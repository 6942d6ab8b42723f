/*
 * Connects to a Minox RAD Venture SQL Server to list its company databases and to read a
 * year-to-date trial balance. When the settings form reports a change, the credentials are copied
 * from the form, the dictionary of database names and display labels is rebuilt by querying each
 * non-system database, and listeners are told the list changed. The selected Administratie holds a
 * display label, which ConnectionString maps back to a database name through that dictionary, so
 * GetAdministraties must have filled it before Inlezen runs. Inlezen sums the postings per ledger
 * account and splits each net amount into a debit or credit string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;

namespace ObriZa {
  /// <summary>
  /// Pakketkoppeling voor RAD Venture
  /// </summary>
  public class RADVenture_Minox : SQLServerPakketkoppeling {

    /// <summary>
    /// Created on first access to Formulier and set back to null when the form is disposed, so a
    /// later access builds a fresh form instead of returning a disposed one.
    /// </summary>
    private FrmMinox_RADVenture formulier;
    /// <summary>
    /// Keys are database names and values are labels of the form "company (database)"; the
    /// selection stores a label, and ConnectionString searches the values to find the matching key.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();

    /// <summary>
    /// Geeft het windows form (Object) terug dat getoond moet worden in de instellingen van Lanlerix
    /// </summary>
    public override Form Formulier {
      get {
        if (formulier == null) {
          formulier = new FrmMinox_RADVenture();
          formulier.Disposed += new EventHandler(formulier_Disposed);
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
          // The form is seeded with the current credentials only when it is created; later edits
          // come back through OnSettingsChanged.
          formulier.Gebruikersnaam = Username;
          formulier.Wachtwoord = Password;
        }
        return formulier;
      }
    }
    /// <summary>
    /// Wanneer er iets is gewijzigd in het formulier
    /// </summary>
    private void formulier_OnSettingsChanged(object sender, EventArgs e) {
      Username = formulier.Gebruikersnaam;
      Password = formulier.Wachtwoord;
      // Credentials must be copied before this call because GetAdministraties builds its
      // connection strings from them, and AdministratiesChanged comes last so listeners see the
      // refreshed list.
      GetAdministraties();
      AdministratiesChanged();
    }
    /// <summary>
    /// Wanneer het formulier opgedoekt wordt
    /// </summary>
    private void formulier_Disposed(object sender, EventArgs e) {
      formulier = null;
    }

    /// <summary>
    /// Geeft de connectionString terug
    /// </summary>
    private string ConnectionString {
      get {
        if (string.IsNullOrEmpty(Administratie)) { throw new Exception("Selecteer eerst een administratie"); }
        if (string.IsNullOrEmpty(DBServer)) { throw new Exception("Er is geen Sql-server opgegeven"); }

        SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
        csb.DataSource = DBServer;
        // First throws if no label matches the selection, for example when the dictionary has not
        // been filled yet in this session.
        csb.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
        csb.PersistSecurityInfo = true;
        // SQL authentication is used only when both username and password are filled; otherwise
        // Windows integrated security is used.
        if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password)) {
          csb.UserID = Username;
          csb.Password = Password;
        } else {
          csb.IntegratedSecurity = true;
        }
        csb.ConnectTimeout = SQLTimeout;

        return csb.ConnectionString;
      }
    }

    /// <summary>
    /// Geeft de databaseserver terug
    /// </summary>
    private string DBServer {
      get { return SettingsDBKoppeling.MinoxSQLServer; }
    }
    /// <summary>
    /// Meldt het systeem of dit pakket dat gebruikersnaam/wachtwoord nodig heeft om in te loggen
    /// </summary>
    public override bool? RequieresLogin => null;
    /// <summary>
    /// Geeft de administraties terug die gevonden zijn in een List-Object met het type string
    /// </summary>
    public override List<string> Administraties { get { return administraties.Values.OrderBy((naam) => naam).ToList(); } }

    /// <summary>
    /// Geeft de benaming van het pakket terug
    /// </summary>
    public override string FinancieelPakket => "Minox RADVenture";

    /// <summary>
    /// Geeft de naam terug die afwijkt van de FinancieelPakket waarde
    /// </summary>
    public override string PakketID => "RADVenture_Minox_sql";

    /// <summary>
    /// Geeft aan of deze pakketkoppeling in de gebruikte licentie zit.
    /// </summary>
    public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.RADVRMINOX);

    /// <summary>
    /// Methode om de balanslijst in te lezen.
    /// Maakt een datatabel op met grootboekrekeningen
    /// </summary>
    public override DataTable Inlezen(int periode, int jaar) {
      DataTable output = new DataTable();

      output.Columns.AddRange(new[] {
                                    new DataColumn("GrootboekNr", typeof (string)),
                                    new DataColumn("Omschrijving", typeof (string)),
                                    new DataColumn("Debet", typeof (string)),
                                    new DataColumn("Credit", typeof (string))
                                  });
      // The range always starts on 1 January, so the result is year to date: periode 3 of 2023
      // gives 2023-01-01 to 2023-03-31; a periode outside 1 to 12 makes the DateTime constructor
      // throw.
      DateTime van = new DateTime(jaar, 1, 1);
      DateTime tot = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
      // A posting with reknr 0 is booked on its verzamelreknr and takes that account's description
      // from t3; rows whose resulting description is missing in grootbk are left out, and each sum
      // is debit minus credit.
      string sql = "SELECT CASE WHEN t1.reknr = 0 THEN t1.verzamelreknr ELSE t1.reknr END, CASE WHEN t1.reknr = 0 THEN t3.omschrijving ELSE t2.omschrijving END, SUM (t1.debetbedrag - t1.creditbedrag) " +
                   "FROM mutboek t1 LEFT JOIN grootbk t2 ON t2.grbreknr = t1.reknr LEFT JOIN grootbk t3 ON t3.GRBREKNR = t1.verzamelreknr " +
                   "WHERE NOT (CASE WHEN t1.reknr = 0 THEN t3.omschrijving ELSE t2.omschrijving END IS NULL) AND t1.boekdatum >= @van AND t1.boekdatum <= @tot " +
                   "GROUP BY CASE WHEN t1.reknr = 0 THEN t1.verzamelreknr ELSE t1.reknr END, CASE WHEN t1.reknr = 0 THEN t3.omschrijving ELSE t2.omschrijving END " +
                   "ORDER BY CASE WHEN t1.reknr = 0 THEN t1.verzamelreknr ELSE t1.reknr END";

      SqlConnection con = new SqlConnection(ConnectionString);
      using (con) {
        con.Open();
        SqlCommand cmd = new SqlCommand(sql, con)
                                              {
                                                CommandTimeout = SQLTimeout
                                              };
        cmd.Parameters.AddWithValue("@van", van.ToString("yyyy-MM-dd"));
        cmd.Parameters.AddWithValue("@tot", tot.ToString("yyyy-MM-dd"));

        SqlDataReader reader = cmd.ExecuteReader();
        while (reader.Read()) {
          string grootboekNr = reader[0].ToString().Trim();
          string omschrijving = reader[1].ToString().Trim();
          decimal saldo = 0;
          string saldoText = reader[2].ToString().Trim();

          // If the text does not parse, saldo is 0, so the row is still added with "0" in both
          // columns.
          decimal.TryParse(saldoText, out saldo);
          // Math.Round on a decimal rounds half to even by default, so 2.345 becomes 2.34 and
          // 2.355 becomes 2.36.
          saldo = Math.Round(saldo, 2);
          // A positive saldo goes to Debet and anything else to Credit as an absolute value:
          // -1234.57 gives Debet "0" and Credit "1234.57", and 0 gives "0" in both.
          string debet = saldo > 0 ? saldo.ToString() : "0";
          string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
          output.Rows.Add(grootboekNr, omschrijving, debet, credit);
        }

        return output;
      }
    }
    /// <summary>
    /// Geeft de validatie-resultaat terug
    /// </summary>
    public override string Validate() {
      string errorKey = null;

      // Returns a message key when the server is missing, or null when the settings pass.
      if (string.IsNullOrEmpty(DBServer)) { errorKey = "GeenMinoxServerOpgegeven"; }
      return errorKey;
    }
    /// <summary>
    /// Vult de administraties aan
    /// </summary>
    private void GetAdministraties() {

      // Emptied first so that a failed lookup leaves no stale entries behind.
      administraties.Clear();

      try {
        if (!string.IsNullOrEmpty(DBServer)) {
          SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
          SqlConnectionStringBuilder csbDatabase = new SqlConnectionStringBuilder();
          csb.DataSource = DBServer;
          // The master catalog is used only to run sp_databases; csbDatabase shares the server and
          // credentials and receives a catalog per database inside the loop.
          csb.InitialCatalog = "master";
          csb.PersistSecurityInfo = true;

          csbDatabase.DataSource = DBServer;
          csbDatabase.PersistSecurityInfo = true;

          if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password)) {
            csb.UserID = Username;
            csb.Password = Password;

            csbDatabase.UserID = Username;
            csbDatabase.Password = Password;
          } else {
            csb.IntegratedSecurity = true;

            csbDatabase.IntegratedSecurity = true;
          }
          csb.ConnectTimeout = SQLTimeout;
          csbDatabase.ConnectTimeout = SQLTimeout;

          using (SqlConnection con = new SqlConnection(csb.ConnectionString)) {
            con.Open();
            SqlCommand cmdGetDatabases = new SqlCommand("sp_databases", con)
                                           {
                                             CommandTimeout = SQLTimeout
                                           };
            cmdGetDatabases.CommandType = CommandType.StoredProcedure;
            SqlDataReader reader = cmdGetDatabases.ExecuteReader();

            while (reader.Read()) {
              string databaseName = reader[0].ToString();
              // The four system databases are skipped so only company databases are probed.
              if (!databaseName.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                  !databaseName.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                  !databaseName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                  !databaseName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)) {
                // Each database has its own try block, so one without a basgadm table or without
                // access is logged and skipped while the others are still listed.
                try {
                  string bedrijfsnaam = string.Empty;

                  csbDatabase.InitialCatalog = databaseName;

                  using (var con1 = new SqlConnection(csbDatabase.ConnectionString)) {
                    if (con1.State == ConnectionState.Closed) con1.Open();

                    var cmd = new SqlCommand("SELECT bedrijfsnaam FROM basgadm", con1)
                                     {
                                       CommandTimeout = SQLTimeout
                                     };
                    var basgadm = cmd.ExecuteReader();
                    // If basgadm has several rows, the last one wins; with none, the label becomes
                    // " (databasename)".
                    while (basgadm.Read()) {
                      bedrijfsnaam = basgadm[0].ToString().Trim();
                    }
                  }

                  administraties.Add(databaseName, string.Format("{0} ({1})", bedrijfsnaam, databaseName));
                } catch (Exception ex) {
                  Logger.Write(ex);
                }
              }
            }
          }
        }
      } catch (Exception ex) {
        // Reading Formulier here creates the form if none exists, so the message box always has an
        // owner window.
        MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        Logger.Write(ex);
      }
      // Only an empty selection is filled, with the first entry of the dictionary, which need not
      // be the first entry of the sorted Administraties list.
      if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
        Administratie = administraties.Values.First();
    }
  }
}
