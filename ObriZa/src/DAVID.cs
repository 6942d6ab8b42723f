/*
 * Connects to a SQL Server holding David accounting databases and reads per-account balances for a
 * chosen month. GetAdministraties finds the candidate databases and fills the administraties map.
 * The settings form's OnSettingsChanged event runs Validate, then GetAdministraties, then
 * AdministratiesChanged. ConnectionString turns the selected Administratie back into a database
 * name. Inlezen uses that connection and returns a four-column table of non-zero balances, split
 * into Debet and Credit.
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
  public class David : SQLServerPakketkoppeling
  {
    #region Private fields

    /// <summary>
    /// Settings form cached by Formulier; formulier_Disposed resets it to null so the next access
    /// builds a new one.
    /// </summary>
    private Forms.FrmDavid formulier;

    /// <summary>
    /// Key is the database name, value is the display text "naam (database)"; Administraties
    /// exposes the values sorted, and ConnectionString maps a value back to its key.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();
    #endregion

    #region Constructors


    #endregion

    #region Public Properties

    public override Form Formulier
    {
        get
        {
            // The form is created once and seeded with the stored credentials, so it opens showing
            // the current login.
            if (this.formulier == null)
            {
                this.formulier = new Forms.FrmDavid();
                formulier.Disposed += new EventHandler(formulier_Disposed);
                this.formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                formulier.Gebruikersnaam = Username;
                formulier.Wachtwoord = Password;
            }

            return this.formulier;
        }
    }

    /// <summary>
    /// Copies the form's credentials back before validating, so Validate and GetAdministraties work
    /// with what the user just entered; a non-empty result from Validate is a message key that is
    /// translated for this PakketID.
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
            // Both checks throw before any lookup, so callers get a readable message instead of a
            // failed connection.
            if (string.IsNullOrEmpty(Administratie))
                throw new Exception("Selecteer eerst een administratie");

            if (string.IsNullOrEmpty(DBServer))
                throw new Exception("Er is geen Sql-server opgegeven");

            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = DBServer;
            // First throws InvalidOperationException if the selected display text is no longer in
            // the map, for example after GetAdministraties has cleared it.
            csb.InitialCatalog = administraties.First(a => a.Value.Equals(this.Administratie)).Key;
            csb.PersistSecurityInfo = true;
            // SQL login is used only when both username and password are filled in; if either is
            // empty, Windows integrated security is used.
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
    { get { return SettingsDBKoppeling.DavidSQLServer; } }

    public override string FinancieelPakket { get { return "David"; } }

    public override string PakketID { get { return "David_sql"; } }

    public override List<string> Administraties { get { return administraties.Values.OrderBy(naam => naam).ToList(); } }

    public override bool? RequieresLogin { get { return null; } }

    public override bool Beschikbaar
    {
        get 
        {
            return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBDAVID || t == LicentieType.DBALLES);
        }
    }

    #endregion

    public override DataTable Inlezen(int periode, int jaar)
    {
        DataTable dt = new System.Data.DataTable();

        dt.Columns.AddRange(new System.Data.DataColumn[] {
            new System.Data.DataColumn("GrootboekNr", typeof(string)),
            new System.Data.DataColumn("Omschrijving", typeof(string)),
            new System.Data.DataColumn("Debet", typeof(string)),
            new System.Data.DataColumn("Credit", typeof(string))});

        // When periode equals the Key of KlantRelatie.AantalPeriodes, month 13 is queried instead,
        // so the boekmaand filter also takes in bookings with month 13.
        int maand = periode;
        if (KlantRelatie.AantalPeriodes.Key == periode) maand = 13;

        // The current year reads the unsuffixed tables; any other year Y reads boekingenY and
        // rekeningenY. RIGHT JOIN keeps accounts that have no bookings, and ISNULL turns their
        // missing month and amount into 0, so they still return their beginsaldo. MAX only
        // collapses the beginsaldo, which repeats on every joined row of an account.
        string query = string.Format(
        "SELECT t2.reknummer, t2.omschrijving, " +
               "MAX(t2.beginsaldo) + SUM(CASE WHEN ISNULL(t1.boekmaand, 0) <= {1} THEN ISNULL(t1.bedrag, 0) ELSE 0 END) " +
          "FROM boekingen{0} t1 " +
         "RIGHT JOIN rekeningen{0} t2 ON t2.reknummer = t1.rekening " +
      "GROUP BY t2.reknummer, t2.omschrijving " +
      "ORDER BY t2.reknummer", jaar == DateTime.Now.Year ? "" : jaar.ToString(), maand);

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
                // If the text does not parse, TryParse leaves bedrag at 0, and the row is skipped
                // below.
                decimal.TryParse(ttlbedr, out bedrag);
                bedrag = Math.Round(bedrag, 2);
                // Positive totals go to Debet and negative ones to Credit as absolute values:
                // -150.456 rounds to -150.46, giving Debet "0" and Credit "150.46".
                string debit = bedrag > 0 ? bedrag.ToString() : "0";
                string credit = (bedrag > 0 ? "0" : Math.Abs(bedrag).ToString());

                // Accounts whose rounded balance is exactly zero are left out of the result.
                if (bedrag != 0)
                {
                    dt.Rows.Add(new object[] { reknr, omschr, debit, credit });
                }
            }
        }
        return dt;
    }

    /// <summary>
    /// Returns a message key rather than display text, or null when a server is configured.
    /// </summary>
    public override string Validate()
    {
        string fout = null;
        if (string.IsNullOrEmpty(DBServer))
            fout = "GeenDavidServerOpgegeven";
        
        return fout;
    }

    private void GetAdministraties()
    {
      // The map is rebuilt from scratch on every call. Afterwards, if nothing is selected yet, the
      // first entry in dictionary order is selected, which need not be the first name in the
      // sorted Administraties list.
      administraties.Clear();
      try
      {
        if (!string.IsNullOrEmpty(DBServer))
        {
          // Two builders with the same credentials: sbMaster is used to list databases, and sb is
          // retargeted at each candidate database in turn.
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
            // The four SQL Server system databases are never offered as administrations.
            if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                && !db.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                && !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                && !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
            {
              // A database is listed only if querying its algdavid table succeeds. Any failure is
              // logged and only that database is skipped.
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

                SqlCommand dbcomm = new SqlCommand("SELECT naam FROM algdavid", dbconn);
                dbcomm.CommandTimeout = SQLTimeout;
                SqlDataReader dbreader = dbcomm.ExecuteReader();
                while (dbreader.Read())
                {
                  // If algdavid has several rows, the last one read supplies the name; if it has
                  // none, the name stays empty and the entry shows as " (database)".
                  naam = dbreader[0].ToString().Trim();
                }
                }
                administraties.Add(db, string.Format("{0} ({1})", naam, db));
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
        // Uses Formulier as the owner window, which creates the form if it does not exist yet.
        MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        Logger.Write(ex);
      }

      // eerste administratie mag hier wel done
      if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
        Administratie = administraties.Values.First();
    }
  }
}
